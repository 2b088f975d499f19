/*
 * Builds the pedestal module from three IDCs and defines the two IDC types it needs: a NAV radio
 * whose display size comes from configuration, and a rudder trim whose left and right inputs can
 * be swapped. Configuration is read once in the constructor, and the rudder direction is applied
 * right after the rudder IDC is added.
 */
using System;
using SimCards;
using SimDefinitions;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules.Pedestal
{
    /// <summary>
    /// Pedestal: NAV 1 radio (CENTER), rudder trim (BOTTOM), fire panel, and the comm panel types.
    /// </summary>
    public class Pedestal : SimMod_SCEth
    {
        public string CapCommType { get; set; }
        public string FoCommType { get; set; }

        public Pedestal(GartevoFlightSimModsMger mger, SimCardMother board, ModLine line, string version)
            : base(mger, SimModPF.Pedestal, board, line, version)
        {
            // Copied from ModulesCfg at construction, so later configuration changes don't reach
            // an existing module.
            CapCommType = ModulesCfg.CapCommType;
            FoCommType = ModulesCfg.FoCommType;
            AddIDC(new SimMod_IDC(SimModType.Pedestal, ModLoc.NA,
                Ctl.Led(CompDen.ENG1_OVHT, 1, "FIRE_annunENG_OVERHEAT_1", ZiboDataRefs.B738_annunciator_engine1_ovht, d => d.ENG1_OVERHEAT_Light_Status))
                { Version = version });
            AddIDC(new NAV_IDC(ModLoc.CENTER, ModulesCfg.NavDigits) { Version = version });
            // AddIDC hands back the IDC it was given, typed as RudderTrimIDC, so SetDir can follow
            // it directly.
            RudderTrimIDC rudder = AddIDC(new RudderTrimIDC(ModLoc.BOTTOM) { Version = ModulesCfg.RudderTrimVer });
            rudder.SetDir(ModulesCfg.RudderTrimDir);
        }
    }

    /// <summary>
    /// NAV 1 control head; its active frequency shows on DigitsQuantity displays.
    /// </summary>
    public class NAV_IDC : SimMod_IDC
    {
        public int DigitsQuantity { get; }

        public NAV_IDC(ModLoc iLoc, int digits)
            : base(SimModType.NAv_1_2, iLoc,
                Ctl.Encoder(CompDen.INNER_FREQ, 1, PMDGEvents.EVT_NAV1_INNER_SELECTOR, "sim/radios/stby_nav1_fine_up", "sim/radios/stby_nav1_fine_down", 1301),
                Ctl.Push(CompDen.TFR, 3, PMDGEvents.EVT_NAV1_TRANSFER_SWITCH, "sim/radios/nav1_standy_flip", 1303),
                Ctl.Display(CompDen.ACT_DISP1, 1, (byte)digits, "NAV1_ActiveFreq",
                    new DataRefElement { DataRef = "sim/cockpit2/radios/actuators/nav1_frequency_hz", Units = "10Hz", Frequency = 5 },
                    d => Ctl.Places(Ctl.At(d.NAV_num_100_Status, 0), Ctl.At(d.NAV_num_10_Status, 0), Ctl.At(d.NAV_num_1_Status, 0),
                        Ctl.At(d.NAV_num_01_Status, 0), Ctl.At(d.NAV_num_001_Status, 0))))
        {
            DigitsQuantity = digits;
        }
    }

    /// <summary>
    /// Rudder trim switch; OPT2 wiring has its left and right contacts the other way round.
    /// </summary>
    public class RudderTrimIDC : SimMod_IDC
    {
        /// <summary>
        /// Holds the enum's default value until SetDir accepts a name.
        /// </summary>
        public RudderDir RudTrimDir { get; private set; }

        public RudderTrimIDC(ModLoc iLoc)
            : base(SimModType.RudderTrim, iLoc,
                Ctl.Push(CompDen.RUDDER_LEFT, 4, PMDGEvents.EVT_PED_RUDDER_TRIM_LEFT, "sim/flight_controls/rudder_trim_left", 1311),
                Ctl.Push(CompDen.RUDDER_RIGHT, 5, PMDGEvents.EVT_PED_RUDDER_TRIM_RIGHT, "sim/flight_controls/rudder_trim_right", 1312))
        {
        }

        /// <summary>
        /// "OPT1".."OPT3"; anything else keeps the current direction.
        /// </summary>
        public void SetDir(string sDir)
        {
            RudderDir dir;
            // IsDefined rejects numeric strings that TryParse would accept for undefined values; a
            // null string fails parsing and keeps the current direction.
            if (Enum.TryParse(sDir, true, out dir) && Enum.IsDefined(typeof(RudderDir), dir))
                RudTrimDir = dir;
        }

        protected override Ctl Resolve(Ctl ctl)
        {
            if (ctl == null || RudTrimDir != RudderDir.OPT2)
                return ctl;
            // Example: with OPT2, a press on the RUDDER_LEFT control resolves to the RUDDER_RIGHT
            // control with EVT_PED_RUDDER_TRIM_RIGHT, and the reverse. Find returns null when no
            // control has the component looked for.
            return Controls.Find(c => c.Comp == (ctl.Comp == CompDen.RUDDER_LEFT ? CompDen.RUDDER_RIGHT : CompDen.RUDDER_LEFT));
        }
    }
}
