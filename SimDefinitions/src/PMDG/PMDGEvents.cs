namespace SimDefinitions.PMDG
{
    /// <summary>
    /// PMDG 737 control events the hardware modules send (third-party event ids from 0x11000 up).
    /// </summary>
    public enum PMDGEvents : uint
    {
        None = 0,
        EVT_MCP_CMD_A_SWITCH = 0x11001,
        EVT_MCP_AT_ARM_SWITCH = 0x11002,
        EVT_MCP_COURSE_SELECTOR_L = 0x11003,
        EVT_EFIS_CPT_BARO_STD = 0x11004,
        EVT_EFIS_FO_BARO_STD = 0x11005,
        EVT_GEAR_LEVER = 0x11006,
        EVT_MAIN_INBD_DU_BRIGHTNESS = 0x11007,
        EVT_NAV1_INNER_SELECTOR = 0x11008,
        EVT_NAV1_TRANSFER_SWITCH = 0x11009,
        EVT_PED_RUDDER_TRIM_LEFT = 0x1100A,
        EVT_PED_RUDDER_TRIM_RIGHT = 0x1100B,
        EVT_OH_LIGHTS_LOGO = 0x1100C,
        EVT_OH_AIRCOND_TEMP_SELECTOR_CONT = 0x1100D,
        EVT_OH_ALT_HORN_CUTOUT = 0x1100E
    }
}
