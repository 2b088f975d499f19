using System.Runtime.InteropServices;

namespace SimDefinitions
{
    /// <summary>
    /// Client data ids for the PMDG 737 NG3 block, the values PMDG's SDK header gives them.
    /// </summary>
    public enum CLIENT_DATA_IDS : uint
    {
        PMDG_NG3_DATA_ID = 0x4E477831,
        PMDG_NG3_DATA_DEFINITION = 0x4E477832
    }

    /// <summary>
    /// The user aircraft's data read under DataDefinition.PlaneDefinitions / DataRequest.PlaneRequest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct PlaneData
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Title;
    }
}
