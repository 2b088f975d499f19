/*
 * Describes a seven-segment display component whose pin layout depends on its subtype. The
 * constructor first picks a PinsQuant value from the subtype, creates an empty pin list and then
 * calls AddPins, which appends pins numbered from 1 in the order of the chosen layout. SetState
 * later keeps the value to show as a raw string.
 */
using System;
using System.Collections.Generic;
using SimDefinitions;

namespace BralaVia
{
    public class Display7Seg : Component
    {
        /// <summary>
        /// Last value passed to SetState, kept exactly as given; null until SetState is first
        /// called.
        /// </summary>
        protected string msDisplayVal;

        /// <summary>
        /// Type and Class are the same for every subtype; only PinsQuant and the pin layout vary.
        /// </summary>
        public Display7Seg(msComponent strComp) : base(strComp)
        {
            Type = CompType.comp_display7seg;
            Class = CompClass.comp_disp_linear;
            PinsQuant = 10;

            // PinsQuant stays 10 for every subtype not given its own value below, which covers the
            // ac, bd_bc and ca_com layouts and any unlisted subtype.
            switch (strComp.SubypeId)
            {
                case Display7SegType.d7seg_ac_com:
                   break;
                case Display7SegType.d7seg_ac_none_pin:
                    break;
                case Display7SegType.d7seg_ac_pin_1:
                    break;
                case Display7SegType.d7seg_bd_bc_com:
                    break;
                case Display7SegType.d7seg_bd_bc_none_pin:
                    break;
                case Display7SegType.d7seg_bd_bc_pin_1:
                    break;
                case Display7SegType.d7seg_ca_com:
                     break;
                case Display7SegType.d7seg_cd_com:
                    PinsQuant = 16;
                     break;
                case Display7SegType.d7seg_d_linear:
                    PinsQuant = 12;
                     break;
                case Display7SegType.d7seg_parallel:
                    PinsQuant = 22;
                    break;
                case Display7SegType.d7seg_point_com:
                    PinsQuant = 14;
                    break;
                case Display7SegType.d7seg_point_none_pin:
                    PinsQuant = 14;
                    break;
                default:
                    break;
            }
   
            // The list must exist before AddPins runs, since AddPins only appends to it.
            PinsList = new List<CompPin>();

            AddPins(strComp.SubypeId, PinsQuant);
        }

        /// <summary>
        /// Pin numbers follow the order of the Add calls, so moving a line within a case renumbers
        /// every later pin of that layout.
        /// </summary>
        protected override void AddPins(Enum iSubtype, byte iPinsQuant)
        {
            byte i = 1; 

            // Case labels are Display7SegType constants, so a subtype of any other enum type, even
            // one with the same underlying value, reaches default and adds no pins.
            switch (iSubtype)
            {
                // The ac models and ca_com share one 10-pin layout: common on pins 1 and 6,
                // comp_seg_flat on pin 7 and segment a on pin 10.
                case Display7SegType.d7seg_ac_com:
                case Display7SegType.d7seg_ac_none_pin:
                case Display7SegType.d7seg_ac_pin_1:
                case Display7SegType.d7seg_ca_com:

                    // Each case resets i to 1 so that its first pin is number 1.
                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));

                    break;

                // The three bd_bc models share a 10-pin layout with common on pins 3 and 8.
                case Display7SegType.d7seg_bd_bc_com:
                case Display7SegType.d7seg_bd_bc_none_pin:
                case Display7SegType.d7seg_bd_bc_pin_1:

                    // As in the ac layout, comp_seg_flat sits between d and c, here on pin 6.
                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    break;

                // Thirteen pins: segments a to g, comp_seg_flat and h to k, with common only on
                // the last pin, 13.
                case Display7SegType.d7seg_point_com:

                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_j, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_k, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_i, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_h, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));

                    break;
                
                // Fourteen pins with common on pin 1 and segment f on pin 14; comp_seg_l is
                // included as well as h to k.
                case Display7SegType.d7seg_point_none_pin:

                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_h, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_i, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_l, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_k, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_j, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));

                    break;

                // The same fourteen pin denominations as point_none_pin in a different order, with
                // common moved to the last pin, 14.
                case Display7SegType.d7seg_parallel:

                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_h, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_i, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_l, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_k, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_j, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));

                    break;

                // Eleven pins: segments a to g, comp_seg_flat, h and i, with common last on pin
                // 11.
                case Display7SegType.d7seg_d_linear:

                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_i, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_h, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));

                    break;

                // Thirteen pins with common on pin 1; comp_seg_f occupies both pins 8 and 9, and
                // there is no comp_seg_k.
                case Display7SegType.d7seg_cd_com:

                    i = 1;
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_common, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_h, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_d, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_e, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_i, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_flat, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_j, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_f, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_c, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_a, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_g, ""));
                    PinsList.Add(new CompPin(i++, CompPinDen.comp_seg_b, ""));

                    break;

                // An unlisted subtype adds nothing and leaves PinsList empty.
                default:
                    break;
            }
            
        }


        /// <summary>
        /// Only stores the string; no pin state changes and no event is raised here.
        /// </summary>
        public override void SetState(string sVal)
        {
            msDisplayVal = sVal;
        }


    }
}
