namespace GartevoFlightSimModules
{
    /// <summary>
    /// The plug-and-fly panels. The speedNG*PF names (the Save code's) are distinct members, since
    /// owners are matched by name; Panel() maps each to the panel it names.
    /// </summary>
    public enum SimModPF : byte
    {
        None, MCP, MIP, Pedestal, FWD_Overhead, AFT_Overhead,
        speedNGmcpPF, speedNGmipPF, speedNGpedPF, speedNGfohPF, speedNGaohPF
    }

    public static class SimModPFExtensions
    {
        public static SimModPF Panel(this SimModPF pf)
        {
            switch (pf)
            {
                case SimModPF.speedNGmcpPF: return SimModPF.MCP;
                case SimModPF.speedNGmipPF: return SimModPF.MIP;
                case SimModPF.speedNGpedPF: return SimModPF.Pedestal;
                case SimModPF.speedNGfohPF: return SimModPF.FWD_Overhead;
                case SimModPF.speedNGaohPF: return SimModPF.AFT_Overhead;
                default: return pf;
            }
        }
    }
}
