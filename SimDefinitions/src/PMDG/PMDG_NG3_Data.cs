using System.Runtime.InteropServices;

namespace SimDefinitions.PMDG
{
    /// <summary>
    /// The PMDG 737 NG3 client-data block as this program reads it: the aircraft model and the
    /// fields the hardware modules drive their LEDs and displays from. PMDG_DataAnalysis compares
    /// the fields by name and hands each changed one to GartevoFlightSimModsMger.ApplyPmdgField.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PMDG_NG3_Data
    {
        public ushort AircraftModel;

        // MCP
        public byte MCP_annunCMD_A;
        public byte MCP_annunATArm;
        public ushort MCP_Course;

        // MIP
        public byte MAIN_annunGEAR_locked_L;
        public ushort MAIN_ChronoElapsedMin;

        // Pedestal
        public byte FIRE_annunENG_OVERHEAT_1;
        public uint NAV1_ActiveFreq;

        // Forward overhead
        public byte AIR_annunAUTO_FAIL;
        public int AIR_LandAltWindow;

        // Aft overhead
        public byte IRS_annunALIGN_L;
        public uint IRS_DisplayLeft;
    }
}
