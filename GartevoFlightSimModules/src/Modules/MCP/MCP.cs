/*
 * Builds the MCP module from three IDCs: the MCP itself and the captain's and first officer's EFIS
 * panels, each with its own location and configuration.
 */
using SimCards;
using SimDefinitions;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules.Modules.MCP
{
    /// <summary>
    /// Mode control panel with the captain's and first officer's EFIS control panels.
    /// </summary>
    public class MCP : SimMod_SCEth
    {
        public MCP(GartevoFlightSimModsMger mger, SimCardMother board, ModLine line, string version)
            : base(mger, SimModPF.MCP, board, line, version)
        {
            AddIDC(new SimMod_IDC(SimModType.MCP, ModLoc.NA,
                Ctl.Push(CompDen.CMDA, 1, PMDGEvents.EVT_MCP_CMD_A_SWITCH, "laminar/B738/autopilot/cmd_a_press", 1101),
                Ctl.Switch(CompDen.AT, 2, PMDGEvents.EVT_MCP_AT_ARM_SWITCH, "laminar/B738/autopilot/autothrottle_arm_toggle", "laminar/B738/autopilot/autothrottle_arm_toggle", 1102),
                Ctl.Encoder(CompDen.CRS, 3, PMDGEvents.EVT_MCP_COURSE_SELECTOR_L, "laminar/B738/autopilot/course_pilot_up", "laminar/B738/autopilot/course_pilot_dn", 1103),
                Ctl.Led(CompDen.CMDA, 1, "MCP_annunCMD_A", ZiboDataRefs.B738_MCP_LightCMDA, d => d.CMD_A_Switch_Status),
                Ctl.Display(CompDen.CRS, 1, 3, "MCP_Course", ZiboDataRefs.B738_MCP_DispCapCRS, d => Ctl.Places(d.Course_1_100_Status, d.Course_1_10_Status, d.Course_1_1_Status)))
                { Version = version });
            // The EFIS IDCs take their version from ModulesCfg.McpEfis rather than from the
            // module's version, and take Enabled from the per-side configuration flag, so each
            // side is set on its own.
            AddIDC(new SimMod_IDC(SimModType.EFIS_Capt, ModLoc.CAP,
                Ctl.Push(CompDen.STD, 5, PMDGEvents.EVT_EFIS_CPT_BARO_STD, "laminar/B738/EFIS_control/capt/push_button/std_press", 1111))
                { Version = ModulesCfg.McpEfis, Enabled = ModulesCfg.CapEfis });
            AddIDC(new SimMod_IDC(SimModType.EFIS_FO, ModLoc.FO,
                Ctl.Push(CompDen.STD, 6, PMDGEvents.EVT_EFIS_FO_BARO_STD, "laminar/B738/EFIS_control/fo/push_button/std_press", 1112))
                { Version = ModulesCfg.McpEfis, Enabled = ModulesCfg.FoEfis });
        }
    }
}
