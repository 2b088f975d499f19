namespace SimDefinitions
{
    /// <summary>
    /// The program a module manager or a config file serves. XPLANE is the same program as XPlane.
    /// </summary>
    public enum GartevoApp : byte
    {
        XPlane, XPLANE = XPlane, XPlaneSimModsMger, GARTEVO_737_SimMods, FSLINK
    }

    public enum Aircraft : byte
    {
        DHC2, B737_NG, B737_MAX
    }

    /// <summary>
    /// Kinds of cockpit module and of the IDC sub-modules a plug-and-fly module holds.
    /// rudderTrimIDC names the same module as RudderTrim; lookups map it (the names are printed,
    /// so the values stay distinct).
    /// </summary>
    public enum SimModType : byte
    {
        NA, MCP, MIP, Pedestal, FWD_Overhead, AFT_Overhead,
        EFIS_Capt, EFIS_FO, NAv_1_2, RudderTrim, rudderTrimIDC
    }
}
