/*
 * Declares the forward overhead module as one IDC of controls, and exposes its pots as iFly
 * commands for callers that handle analog inputs themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SimCards;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules.FOVER
{
    /// <summary>
    /// Forward overhead: logo light, cabin temperature selector, pressurization panel.
    /// </summary>
    public class FWD_Overhead : SimMod_SCEth
    {
        public FWD_Overhead(GartevoFlightSimModsMger mger, SimCardMother board, ModLine line, string version)
            : base(mger, SimModPF.FWD_Overhead, board, line, version)
        {
            // The switch carries separate on and off X-Plane commands, and the pot passes only the
            // data ref string of its Zibo element. The AUTO_FAIL LED builds its own data ref
            // element with a frequency of 5 instead of using a ZiboDataRefs entry.
            AddIDC(new SimMod_IDC(SimModType.FWD_Overhead, ModLoc.NA,
                Ctl.Switch(CompDen.LOGO_LIGHT, 1, PMDGEvents.EVT_OH_LIGHTS_LOGO, "laminar/B738/switch/logo_light_on", "laminar/B738/switch/logo_light_off", 1401),
                Ctl.Pot(CompDen.CONT_CAB, 1, PMDGEvents.EVT_OH_AIRCOND_TEMP_SELECTOR_CONT, ZiboDataRefs.B738_air_cont_cab_temp_rheostat.DataRef, 1402),
                Ctl.Led(CompDen.AUTO_FAIL, 1, "AIR_annunAUTO_FAIL", new DataRefElement { DataRef = "laminar/B738/annunciator/autofail", Units = "bool", Frequency = 5 }, d => d.AUTO_FAIL_Light_Status),
                Ctl.Display(CompDen.LAND_ALT, 1, 5, "AIR_LandAltWindow", ZiboDataRefs.B738_pressurization_knobs_landing_alt,
                    d => Ctl.Places(d.Landing_Altitude_Indicator_10000_Status, d.Landing_Altitude_Indicator_1000_Status, d.Landing_Altitude_Indicator_100_Status,
                        d.Landing_Altitude_Indicator_10_Status, d.Landing_Altitude_Indicator_1_Status)))
                { Version = version });
        }

        /// <summary>
        /// The iFly commands for the panel's pots, with their components.
        /// </summary>
        public IEnumerable<Tuple<SimMod_IDC, CompDen, IFlyPanelCommand>> ReadIFlyAnalogInputs()
        {
            // Drops the control itself from each ReadIFlyPots tuple and keeps its CompDen, unlike
            // MIP, which turns the component into a string.
            return ReadIFlyPots().Select(t => Tuple.Create(t.Item1, t.Item2.Comp, t.Item3));
        }
    }
}
