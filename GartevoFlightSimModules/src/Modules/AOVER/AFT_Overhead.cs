/*
 * Builds the aft overhead module: its constructor registers a single IDC holding one push input,
 * one LED and one six-place display, each tied to its simulator names.
 */
using SimCards;
using SimDefinitions;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules.AOVER
{
    /// <summary>
    /// Aft overhead: altitude horn cutout, IRS align light and left display.
    /// </summary>
    public class AFT_Overhead : SimMod_SCEth
    {
        public AFT_Overhead(GartevoFlightSimModsMger mger, SimCardMother board, ModLine line, string version)
            : base(mger, SimModPF.AFT_Overhead, board, line, version)
        {
            // Each control pairs its PMDG event or data field with its Zibo command or data ref.
            // The display lambda lists the six IRS window values in place order, matching the 6
            // passed as its size.
            AddIDC(new SimMod_IDC(SimModType.AFT_Overhead, ModLoc.NA,
                Ctl.Push(CompDen.ALT_HORN_CUTOUT, 1, PMDGEvents.EVT_OH_ALT_HORN_CUTOUT, "laminar/B738/alert/alt_horn_cutout", 1501),
                Ctl.Led(CompDen.ALIGN_L, 1, "IRS_annunALIGN_L", ZiboDataRefs.B738_annunciator_irs_align_left, d => Ctl.At(d.IRS_ALIGN_Light_Status, 0)),
                Ctl.Display(CompDen.IRS_LEFT, 1, 6, "IRS_DisplayLeft", ZiboDataRefs.B738_irs_left1,
                    d => Ctl.Places(d.IRS_Window_L_1_Status, d.IRS_Window_L_2_Status, d.IRS_Window_L_3_Status,
                        d.IRS_Window_L_4_Status, d.IRS_Window_L_5_Status, d.IRS_Window_L_6_Status)))
                { Version = version });
        }
    }
}
