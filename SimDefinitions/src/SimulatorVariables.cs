/*
 * Fixed, unpadded layouts: Flaps holds two doubles (16 bytes), while ExtraSmoke's bool marshals by
 * default as a 4-byte Win32 BOOL.
 */
using System.Runtime.InteropServices;

namespace SimDefinitions
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct ExtraSmoke
    {
        public bool smokeEnable;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct Flaps
    {
        public double Left;
        public double Right;
    }

#pragma warning restore CS0169, CS0649


    #region AICASE2
    #endregion

    #region 777_SIMVARIABLES
    #endregion

    #region EXTRA100
    #endregion

    #region EXTRA300
    #endregion
}
