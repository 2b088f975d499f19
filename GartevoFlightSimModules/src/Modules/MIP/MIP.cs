/*
 * Declares the main instrument panel module as one IDC, and exposes its pots as iFly commands
 * keyed by component name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SimCards;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules.MIP
{
    /// <summary>
    /// Main instrument panel: gear lever and lights, DU brightness, chronometer.
    /// </summary>
    public class MIP : SimMod_SCEth
    {
        public MIP(GartevoFlightSimModsMger mger, SimCardMother board, ModLine line, string version)
            : base(mger, SimModPF.MIP, board, line, version)
        {
            // The pot writes to one element of an X-Plane array data ref, marked by the [2] index.
            // The chronometer display gets a two-place data ref but a null lambda, so it has no
            // mapping from snapshot fields.
            AddIDC(new SimMod_IDC(SimModType.MIP, ModLoc.NA,
                Ctl.Switch(CompDen.GEAR, 1, PMDGEvents.EVT_GEAR_LEVER, "sim/flight_controls/landing_gear_down", "sim/flight_controls/landing_gear_up", 1201),
                Ctl.Pot(CompDen.INBD_DU_BRT, 1, PMDGEvents.EVT_MAIN_INBD_DU_BRIGHTNESS, "sim/cockpit2/switches/instrument_brightness_ratio[2]", 1202),
                Ctl.Led(CompDen.LEFT_GEAR_G, 1, "MAIN_annunGEAR_locked_L", ZiboDataRefs.B738_annunciator_left_gear_safe, d => d.LEFT_GEAR_GreenLight_Status),
                Ctl.Display(CompDen.CHRONO, 1, 2, "MAIN_ChronoElapsedMin", new DataRefElement { DataRef = "sim/cockpit2/clock_timer/elapsed_time_minutes", Units = "minutes", Frequency = 5 }, null))
                { Version = version });
        }

        /// <summary>
        /// The iFly commands for the panel's pots, keyed by component name.
        /// </summary>
        public IEnumerable<Tuple<SimMod_IDC, string, IFlyPanelCommand>> ReadIFlyAnalogInputs()
        {
            // Returns the same tuples as ReadIFlyPots with the component turned into its enum
            // name; for example, CompDen.INBD_DU_BRT becomes "INBD_DU_BRT".
            return ReadIFlyPots().Select(t => Tuple.Create(t.Item1, t.Item2.Comp.ToString(), t.Item3));
        }
    }
}
