/*
 * Defines the enumerations that describe component pins, component kinds, and connector kinds and
 * positions, plus int-based identifiers for data requests and data definitions. The first five are
 * byte-backed, so each value fits in one byte. Several members share a value with another name
 * (NONE and NoData, Relay and Rele, Display7Seg and Display7S, Potenciometer and Pot); such pairs
 * compare equal, and ToString on a shared value may give either name.
 */
namespace SimDefinitions
{
    public enum CompPinDen : byte
    {
        /// <summary>
        /// NoData is 0, the default of any unset CompPinDen, and NONE is just another name for it.
        /// </summary>
        NoData = 0, NONE = NoData,
        GND = 1,
        _5V = 2,
        _12V = 3,
        Pin = 4,
        ON = 5,
        OFF = 6,
        A = 7,
        B = 8,
        Anode = 9,
        Cathode = 10,
        PWD = 11,
        W = 12,
        SegA = 13,
        SegB = 14,
        SegC = 15,
        SegD = 16,
        SegE = 17,
        SegF = 18,
        SegG = 19,
        DP = 20,
        /// <summary>
        /// Display selectors run consecutively from 21, so DispN equals 21 + N, e.g. Disp3 is 24.
        /// </summary>
        Disp0 = 21,
        Disp1 = 22,
        Disp2 = 23,
        Disp3 = 24,
        Disp4 = 25,
        Disp5 = 26,
        Disp6 = 27,
        Base = 28,
        /// <summary>
        /// Numbered pins follow on from Base, so _N equals 28 + N, e.g. _5 is 33 and _12 is 40.
        /// </summary>
        _1 = 29,
        _2 = 30,
        _3 = 31,
        _4 = 32,
        _5 = 33,
        _6 = 34,
        _7 = 35,
        _8 = 36,
        _9 = 37,
        _10 = 38,
        _11 = 39,
        _12 = 40,
        COM = 41,
        N_O = 42,
        COIL = 43,
        AnnCom = 44,
        AnnAlm = 45,
        C = 46,
        D = 47,
        E = 48,
        F = 49,
        G = 50,
        Dd = 51,
        P = 52,
        P1 = 53,
        P2 = 54,
        P3 = 55,
        P4 = 56,
        P5 = 57,
        P6 = 58,
    }

    public enum CompType : byte
    {
        NN = 0,
        NA = 1,
        PCB = 2,
        ToggleSwitch = 3,
        PushButton = 4,
        Led = 5,
        Annunciator = 6,
        Resistor = 7,
        Battery = 8,
        Pack = 9,
        Solenoid = 10,
        Rele = 11,
        Display7S = 12,
        Rotary = 13,
        Encoder = 14,
        Casing = 15,
        Comp = 16,
        Frame = 17,
        GartevoComp = 18,
        Servo = 19,
        MicroSwitch = 20,
        Terminal = 21,
        Connector = 22,
        Diode = 23,
        Capacitator = 24,
        Pot = 25,
        Chip = 26,
        RawMat = 27,
        NetComp = 28,
        Hardware = 29,
        Cable = 30,
        PCComp = 31,
        InjPlastic = 32,
        Rack = 33,
        Tool = 34,
        Fusible = 35,
        Sticker = 36,
        CockpitComp = 37,
        Motor = 38,
        PowerSupply = 39,
        SimCard = 40,
        Board = 41,
        SwitchGear = 42,
        Varistor = 43,
        Knob = 44,
        Software = 45,
        ArsiCard = 46,
        Transistor = 47,
        Relay = Rele,
        Display7Seg = Display7S,
        Potenciometer = Pot
    }

    public enum ConnLoc : byte
    {
        /// <summary>
        /// Values are zero-based, so CONN1 is 0 and is what an unset ConnLoc holds.
        /// </summary>
        CONN1 = 0,
        CONN2 = 1
    }

    public enum ConnType : byte
    {
        NA = 0,
        IDC10 = 1,
        IDC20 = 2,
        IDC40 = 3,
        // New Screw Terminals
        ScrewTer2 = 4,
        ScrewTer3 = 5,
        Molex2 = 6,
        XH_2P = 7,
        // Arduino Pin Header
        MalePinHeader2x1 = 8,
        MalePinHeader3x1 = 9
    }

    public enum ConnSubtype : byte
    {
        NA = 0, IDC = 1, XH = 2
    }

    public enum DATA_REQUEST_ID : int
    {
        DATA_REQUEST = 0,
        /// <summary>
        /// Gets its value implicitly as 1, one more than DATA_REQUEST.
        /// </summary>
        PMDG_NG3_DATA_REQUEST,
    }
    // Data definitions
    public enum DataDefinition : int
    {
        GenDefinitions = 0,
        PlaneDefinitions = 1,
        MCP_Definitions = 2,
        MIP_Definitions = 3,
        FOH_Definitions = 4,
        AOH_Definitions = 5,
        PED_Definitions = 6,
        ThrottleDefinitions = 7,
        SeveralModsDefinitions = 8
    }
}
