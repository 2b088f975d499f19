using System;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules
{
    /// <summary>
    /// One row of a module's wiring table: a cockpit component on the board and what it is in
    /// each simulator. Inputs: IO is the digital input (an encoder's B phase is IO + 1) or, for a
    /// pot, the analog channel from 1. Outputs: Out is the digital output, or the first 7-segment
    /// display of Digits. PMDG: Evt (input) or Pmdg field name (output). X-Plane: XpOn/XpOff
    /// commands (encoder up/down), XpDref (written by a pot) or XpData (subscribed by an output).
    /// iFly: IFly command number (an encoder's down step is IFly + 1) or IFlyOut (output value).
    /// </summary>
    public class Ctl
    {
        public CompDen Comp { get; set; }
        public CompType Type { get; set; }
        public byte IO { get; set; }
        public byte Out { get; set; }
        public byte Digits { get; set; }
        public PMDGEvents Evt { get; set; }
        public string XpOn { get; set; }
        public string XpOff { get; set; }
        public string XpDref { get; set; }
        public int IFly { get; set; }
        public string Pmdg { get; set; }
        public DataRefElement XpData { get; set; }
        public Func<IFlyData, double> IFlyOut { get; set; }

        /// <summary>
        /// Last pot reading sent to the simulator; -1 = not sent yet.
        /// </summary>
        internal int LastSent = -1;

        public bool IsInput
        {
            get { return Type == CompType.ToggleSwitch || Type == CompType.PushButton || Type == CompType.Encoder || Type == CompType.Pot; }
        }

        public static Ctl Switch(CompDen comp, byte io, PMDGEvents evt, string xpOn, string xpOff, int ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.ToggleSwitch, IO = io, Evt = evt, XpOn = xpOn, XpOff = xpOff, IFly = ifly };
        }

        public static Ctl Push(CompDen comp, byte io, PMDGEvents evt, string xpCmd, int ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.PushButton, IO = io, Evt = evt, XpOn = xpCmd, IFly = ifly };
        }

        public static Ctl Encoder(CompDen comp, byte io, PMDGEvents evt, string xpUp, string xpDown, int ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.Encoder, IO = io, Evt = evt, XpOn = xpUp, XpOff = xpDown, IFly = ifly };
        }

        public static Ctl Pot(CompDen comp, byte channel, PMDGEvents evt, string xpDref, int ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.Pot, IO = channel, Evt = evt, XpDref = xpDref, IFly = ifly };
        }

        public static Ctl Led(CompDen comp, byte output, string pmdg, DataRefElement xp, Func<IFlyData, double> ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.Led, Out = output, Pmdg = pmdg, XpData = xp, IFlyOut = ifly };
        }

        public static Ctl Display(CompDen comp, byte firstDisp, byte digits, string pmdg, DataRefElement xp, Func<IFlyData, double> ifly)
        {
            return new Ctl { Comp = comp, Type = CompType.Display7S, Out = firstDisp, Digits = digits, Pmdg = pmdg, XpData = xp, IFlyOut = ifly };
        }

        /// <summary>
        /// One element of an iFly array field (0 when the array is missing).
        /// </summary>
        public static byte At(byte[] values, int index)
        {
            return values != null && values.Length > index ? values[index] : (byte)0;
        }

        /// <summary>
        /// Joins per-place digit bytes (most significant first) into one number.
        /// </summary>
        public static double Places(params byte[] places)
        {
            double value = 0;
            foreach (byte place in places)
                value = value * 10 + place;
            return value;
        }
    }
}
