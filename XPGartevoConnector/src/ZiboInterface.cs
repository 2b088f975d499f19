/*
 * Declares two enums: BeginEndCmd, which mixes implicitly numbered members with explicitly
 * numbered groups, and BankAnglePos, a byte-backed enum of five positions.
 */
namespace XPGartevoConnector
{
    public enum BeginEndCmd
    {
        /// <summary>
        /// NN is 0 and the unnumbered members count up to FltDkDoorRight = 7. Values 8 and 9, and
        /// the other gaps between groups, belong to no member.
        /// </summary>
        NN,
        CargoTest,
        AileronTrimLeft,
        AileronTrimRight,
        RudderTrimLeft,
        RudderTrimRight,
        FltDkDoorLeft,
        FltDkDoorRight,
        FireTestLft = 10,
        FireTestRgt = 11,
        FireExistingTestLft = 12,
        FireExistingTestRgt = 13,
        AfdsTest1Dn = 20,
        AfdsTest1Up = 21,
        AfdsTest2Dn = 22,
        AfdsTest2Up = 23,
        AfdsLightPilot = 24,
        FuelFlowDn = 25,
        FuelFlowUp = 26,
        SixPackCheck = 27,
        AltFlapsCtrlDn = 40,
        Maint = 41,
        Gen1Dn = 42,
        Gen1Up = 43,
        Gen2Dn = 44,
        Gen2Up = 45,
        ApuGen1Dn = 46,
        ApuGen1Up = 47,
        ApuGen2Dn = 48,
        ApuGen2Up = 49,
        GpuDn = 50,
        GpuUp = 51,
        AltHornCutout = 52,
        TatTest = 53,
        OvhtDn = 54,
        OvhtUp = 55,
        ValveClosed = 56,
        ValveOpen = 57,
        Trip = 58,
        OvhtTest = 59,
        Attend = 60,
        GrdCall = 61,
        Apu = 62,
        Test = 70,
        swtNo1 = 71,
        swtNo2 = 72,
        mawtNo1 = 73,
        mawtNo2 = 74,
        IRS_TestPos = 75
    }

    public enum BankAnglePos : byte
    {
        /// <summary>
        /// Underlying values are positions 0 to 4, not the number in the name:
        /// (byte)BankAnglePos._25 is 3.
        /// </summary>
        _10,
        _15,
        _20,
        _25,
        _30
    }
}
