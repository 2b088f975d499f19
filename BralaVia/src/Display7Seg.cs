/*
 * Models a seven-segment display component: the subtype picks one ordered table of pin
 * designations, and the pin at table position k gets number k+1. The constructor sizes PinsQuant
 * from that table, clears the pin list and lets AddPins create the pins, so the table length is
 * also the pin count. The text shown is held in msDisplayVal behind a lock of its own, separate
 * from the base pin lock, and is set through SetState and read through DisplayValue.
 */
using System;
using System.Linq;

using SimDefinitions;

namespace BralaVia
{
    public class Display7Seg : Component
    {
        protected string msDisplayVal = string.Empty;
        /// <summary>
        /// Guards msDisplayVal only; pin state stays under the base class lock, so the two locks
        /// never nest here.
        /// </summary>
        private readonly object moStateLock = new object();

        /// <summary>
        /// Ten entries, giving pins 1 to 10; P appears at positions 1 and 6, so FindPinByDen on P
        /// returns pin 1.
        /// </summary>
        private static readonly CompPinDen[] LayoutSC36Single =
        {
            CompPinDen.P,
            CompPinDen.A,
            CompPinDen.F,
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.P,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.E,
            CompPinDen.GND
        };

        /// <summary>
        /// Used for SC39_CUF_SCORPION and the two CSCAM subtypes; P sits at pins 3 and 8 and GND is
        /// pin 10.
        /// </summary>
        private static readonly CompPinDen[] LayoutSC39Single =
        {
            CompPinDen.F,
            CompPinDen.A,
            CompPinDen.P,
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.P,
            CompPinDen.E,
            CompPinDen.GND
        };

        /// <summary>
        /// Example: SC39_COMM_2_DIGIT_LOWA gives ten pins, with pin 1 C, pin 8 A, pin 9 GND and pin
        /// 10 P.
        /// </summary>
        private static readonly CompPinDen[] Layout2Digits =
        {
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.F,
            CompPinDen.E,
            CompPinDen.P2,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P
        };

        /// <summary>
        /// Eleven entries; LayoutSC39ThreeDigits holds the same sequence.
        /// </summary>
        private static readonly CompPinDen[] Layout3Digits =
        {
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.F,
            CompPinDen.E,
            CompPinDen.P3,
            CompPinDen.P2,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P
        };

        /// <summary>
        /// Twelve entries, chosen only for SC39_COMM_LL.
        /// </summary>
        private static readonly CompPinDen[] Layout4Digits =
        {
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.F,
            CompPinDen.P1,
            CompPinDen.E,
            CompPinDen.P3,
            CompPinDen.P2,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P
        };

        /// <summary>
        /// Thirteen entries, shared by both SC39_COMM_2_DIGIT subtypes and SC36_COMM_5_DIGIT.
        /// </summary>
        private static readonly CompPinDen[] Layout5Digits =
        {
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.F,
            CompPinDen.P1,
            CompPinDen.P4,
            CompPinDen.E,
            CompPinDen.P3,
            CompPinDen.P2,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P
        };

        /// <summary>
        /// Fourteen entries; returned for SC39_COMM_3_DIGIT and SC36_COMM_6_DIGIT_YELLOW, with A as
        /// pin 14 and GND as pin 13.
        /// </summary>
        private static readonly CompPinDen[] Layout6Digits =
        {
            CompPinDen.P,
            CompPinDen.P2,
            CompPinDen.P3,
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.Dd,
            CompPinDen.G,
            CompPinDen.P6,
            CompPinDen.P4,
            CompPinDen.P1,
            CompPinDen.F,
            CompPinDen.E,
            CompPinDen.GND,
            CompPinDen.A
        };

        /// <summary>
        /// Fourteen entries, returned only for SC36_COMM_6_DIGIT_LOWA; GND is pin 9 here.
        /// </summary>
        private static readonly CompPinDen[] Layout6DigitsYellow =
        {
            CompPinDen.C,
            CompPinDen.P2,
            CompPinDen.P3,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.P6,
            CompPinDen.P4,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P1,
            CompPinDen.F,
            CompPinDen.Dd,
            CompPinDen.E,
            CompPinDen.P
        };

        /// <summary>
        /// Fifteen entries, the largest table, so PinsQuant never exceeds 15 and the checked byte
        /// casts cannot overflow.
        /// </summary>
        private static readonly CompPinDen[] Layout7Digits =
        {
            CompPinDen.P,
            CompPinDen.P2,
            CompPinDen.P3,
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.Dd,
            CompPinDen.G,
            CompPinDen.P5,
            CompPinDen.P6,
            CompPinDen.P4,
            CompPinDen.P1,
            CompPinDen.F,
            CompPinDen.E,
            CompPinDen.GND,
            CompPinDen.A
        };

        private static readonly CompPinDen[] LayoutSC39ThreeDigits =
        {
            CompPinDen.C,
            CompPinDen.D,
            CompPinDen.G,
            CompPinDen.Dd,
            CompPinDen.F,
            CompPinDen.E,
            CompPinDen.P3,
            CompPinDen.P2,
            CompPinDen.A,
            CompPinDen.GND,
            CompPinDen.P
        };

        /// <summary>
        /// Thirteen entries with A at positions 8 and 9; both become pins because duplicates are
        /// checked by number, and FindPinByDen on A finds pin 8.
        /// </summary>
        private static readonly CompPinDen[] LayoutSC39FourDigits =
        {
            CompPinDen.P,
            CompPinDen.P2,
            CompPinDen.D,
            CompPinDen.C,
            CompPinDen.P3,
            CompPinDen.G,
            CompPinDen.P1,
            CompPinDen.A,
            CompPinDen.A,
            CompPinDen.Dd,
            CompPinDen.GND,
            CompPinDen.F,
            CompPinDen.E
        };

        public Display7Seg(msComponent strComp) : base(strComp)
        {
            this.Type = CompType.Display7Seg;
            this.Class = CompClass.ClassD;

            // A subtype that is not a Display7SegType falls back to the enum's default value,
            // which still goes through GetPinLayout.
            Display7SegType displayType = strComp.SubypeId is Display7SegType parsedType
                ? parsedType
                : default(Display7SegType);

            CompPinDen[] pinLayout = GetPinLayout(displayType);

            // With an empty table PinsQuant is 0 and no pins are created.
            PinsQuant = checked((byte)pinLayout.Length);

            ResetPins(PinsQuant);
            // AddPins is virtual, so a subclass override runs here, before the subclass
            // constructor body.
            AddPins(displayType, PinsQuant);
        }

        public string DisplayValue
        {
            get
            {
                lock (moStateLock)
                {
                    return msDisplayVal;
                }
            }
        }

        protected override void AddPins(Enum iSubtype, byte iPinsQuant)
        {
            if (!(iSubtype is Display7SegType displaySubtype))
                return;

            CompPinDen[] pinLayout = GetPinLayout(displaySubtype);
            if (pinLayout.Length == 0)
                return;

            // Takes the smaller of table length and iPinsQuant, so a caller passing fewer gets
            // only the first ones, e.g. 3 with Layout2Digits yields pins C, D and G.
            int pinCount = Math.Min(pinLayout.Length, iPinsQuant);
            for (int i = 0; i < pinCount; i++)
            {
                AddComponentPin(new CompPin(checked((byte)(i + 1)), pinLayout[i], string.Empty));
            }
        }

        public override void SetState(string sVal)
        {
            lock (moStateLock)
            {
                // Null is stored as empty, so DisplayValue never returns null.
                msDisplayVal = sVal ?? string.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (moStateLock)
                {
                    // The value is cleared before the base disposes the pins, under the display
                    // lock only.
                    msDisplayVal = string.Empty;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps each known subtype to one shared static table; every caller gets the same array
        /// instance, so it must not be modified. Any other subtype gets an empty array.
        /// </summary>
        private static CompPinDen[] GetPinLayout(Display7SegType subtype)
        {
            switch (subtype)
            {
                case Display7SegType.SC39_IC_1_DIGIT:
                case Display7SegType.SC39_BCI_1_DIGIT:
                case Display7SegType.SC39_COMM:
                case Display7SegType.SC36_COMM:
                    return Layout3Digits;

                case Display7SegType.SC39_COMM_2_DIGIT:
                case Display7SegType.SC39_COMM_2_DIGIT_SC:
                case Display7SegType.SC36_COMM_5_DIGIT:
                    return Layout5Digits;

                case Display7SegType.SC39_COMM_3_DIGIT:
                case Display7SegType.SC36_COMM_6_DIGIT_YELLOW:
                    return Layout6Digits;

                case Display7SegType.SC39_CUF:
                case Display7SegType.SC36_CUF:
                case Display7SegType.SC36_NC:
                case Display7SegType.SC36_NG:
                    return LayoutSC36Single;

                case Display7SegType.SC39_COMM_2_DIGIT_LOWA:
                case Display7SegType.SC39_COM_2_DIGIT_LOW_7SC:
                    return Layout2Digits;

                case Display7SegType.SC39_COMM_LL:
                    return Layout4Digits;

                case Display7SegType.SC36_COMM_6_DIGIT_LOWA:
                    return Layout6DigitsYellow;

                case Display7SegType.SC39_COMM_7_DIGITS:
                    return Layout7Digits;

                case Display7SegType.SC39_CUF_SCORPION:
                case Display7SegType.SC39_CUF_CSCAM_048:
                case Display7SegType.SC39_CUF_CSCAM_049:
                    return LayoutSC39Single;

                case Display7SegType.SC39_CUF_SCORPION_3_DIGIT:
                    return LayoutSC39ThreeDigits;

                case Display7SegType.SC39_CUF_SCORPION_4_DIGIT:
                    return LayoutSC39FourDigits;

                default:
                    return Array.Empty<CompPinDen>();
            }
        }
    }
}
