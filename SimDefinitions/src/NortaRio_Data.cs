/*
 * Byte-sized enumerations for hardware boards, daughter-card positions, LEDs, seven-segment
 * displays, encoders, input sources, module kinds and locations, output telegram types and FMC
 * text lines. Most members take implicit consecutive values from 0, while several enums pin values
 * explicitly or add alias names that share a value with an earlier member. Inserting or reordering
 * members changes every later implicit value.
 */
namespace SimDefinitions
{
    #region DIRECT USB COMMUNICATION

    #region NORTARIO

    public enum DaughterPos : byte
    {
        Out64_1, Out64_2, Servos14, Displays32_1, ADO11, ADC11, Displays32_2,
        /// <summary>
        /// The aliases reuse existing values: Pos1 is 0, Pos2 1, Pos3 2, Pos4 3, Pos6 5 and Pos7 6,
        /// while ADO11 (4) has no alias.
        /// </summary>
        Pos1 = Out64_1, Pos2 = Out64_2, Pos3 = Servos14, Pos4 = Displays32_1, Pos6 = ADC11, Pos7 = Displays32_2
    }

    public enum LedType : byte
    {
        NoType, White, WarmWhite, Green, Red, Amber
    }

    public enum Display7SegType : byte
    {
        NoType, SC30x3A, SC30x5A, SC30x6A,
        SC36x1W, SC36x3W, SC36x4W, SC36x5W,
        SC36x1G, SC36x2G, SC36x3G,
        SC36x1Y, SC36x6Y,
        SC36x1A, SC36x2A, SC36x3A, SC36x5A, SC36x6A, SC36x7A,
        SC39x1Y, SC39x1A, SC39x1W, SC39x3W, SC39x4W,
        SC39_IC_1_DIGIT, SC39_BCI_1_DIGIT, SC39_COMM, SC36_COMM,
        SC39_COMM_2_DIGIT, SC39_COMM_2_DIGIT_SC, SC36_COMM_5_DIGIT,
        SC39_COMM_3_DIGIT, SC36_COMM_6_DIGIT_YELLOW,
        SC39_CUF, SC36_CUF, SC36_NC, SC36_NG,
        SC39_COMM_2_DIGIT_LOWA, SC39_COM_2_DIGIT_LOW_7SC, SC39_COMM_LL,
        SC36_COMM_6_DIGIT_LOWA, SC39_COMM_7_DIGITS,
        SC39_CUF_SCORPION, SC39_CUF_CSCAM_048, SC39_CUF_CSCAM_049,
        SC39_CUF_SCORPION_3_DIGIT, SC39_CUF_SCORPION_4_DIGIT
    }

    public enum EncoderType : byte
    {
        NoData, _2BitsGray, _2Bits1809, _2Bits3015,
        _2Bits1212, _2Bits1818, _2Bits1608
    }

    public enum EncRotation : byte
    {
        NA, ClockWise, CounterClockWise
    }

    public enum EncStep : byte
    {
        NA, Normal, Speed1, Speed2
    }

    public enum KnobType : byte
    {
        No, TwoBitsBin
    }

    #endregion NORTARIO

    public enum OutType : byte
    {
        DigOut, Display,
        /// <summary>
        /// OutputsDigital and NORMAL both equal DigOut (0), so they compare equal and a switch
        /// cannot have separate cases for them.
        /// </summary>
        OutputsDigital = DigOut, NORMAL = DigOut
    }

    public enum ElemType : byte
    {
        NoData, Component, Displa7Seg, Led, RotarySwitch, RotEncoder,
        Servo, ToggleSwitch, PushButton, SimModule
    }

    public enum InputsSource : byte
    {
        MotherBoard, Inp64_1, Inp64_2, ADC11,
        InputMother = MotherBoard, InputInp64_1 = Inp64_1, InputInp64_2 = Inp64_2, InputAdc11 = ADC11,
        /// <summary>
        /// The Input aliases equal members 0 to 3, and TCP is pinned at 254, far from the others.
        /// </summary>
        TCP = 0xFE
    }

    public enum OutTelType : byte
    {
        /// <summary>
        /// Every value is explicit rather than sequential, so members compare by these exact
        /// numbers.
        /// </summary>
        NoType = 0x0, Output = 0x1f, Group = 0x2f,
        ConnectorDO1 = 0x3f, ConnectorDO2 = 0x4f, AllOutputs = 0x5f
    }

    /// <summary>
    /// Unlike its neighbours this enum is backed by a 16-bit short, not a byte.
    /// </summary>
    public enum ExtBoardsType : short
    {
        NoType, ExtBoard, ArSiCard, ArSiDO64, ArSiDI64, ArSiDIS32, ArSiDIO64
    }

    public enum ModType : byte
    {
        /// <summary>
        /// Implicit members continue from the last explicit one: Ethernet is 10, SimCard 11, I2C
        /// 22, Expansion 23 and Shield 24.
        /// </summary>
        NA, Gauge = 4, Component = 7, IDC = 9, Ethernet,
        SimCard, ArsiCard = 21, I2C, Expansion, Shield
    }

    public enum ModLine : byte
    {
        NA, ALPHA, BRAVO, CHARLIE, DELTA, ECHO, CUSTOM
    }

    public enum ModModel : byte
    {
        NA, SINGLE, DUAL
    }

    public enum ModLoc : byte
    {
        /// <summary>
        /// NA to D run 0 to 5, after which none is 6, CENTER 7 and BOTTOM 8.
        /// </summary>
        NA, CAP, FO, L, R, D,
        /// <summary>
        /// none means any location in a lookup; CENTER and BOTTOM place a pedestal IDC.
        /// </summary>
        none, CENTER, BOTTOM
    }

    public enum MCPouts : byte
    {
        NoData, Outs,
        /// <summary>
        /// BoardFamily is 252, so BoardType, ExtBoards and ModuleData take 253, 254 and 255; the
        /// byte range is full, and the same numbers recur in MCPinps and MCPdisps.
        /// </summary>
        BoardFamily = 0xFC, BoardType, ExtBoards, ModuleData
    }

    public enum MCPinps : byte
    {
        NoData, Outs,
        BoardFamily = 0xFC, BoardType, ExtBoards, ModuleData
    }

    public enum MCPdisps : byte
    {
        NoData, Outs,
        BoardFamily = 0xFC, BoardType, ExtBoards, ModuleData
    }

    // FMC Low Level API Ansi Chars Lines
    public enum FmcLine : byte
    {
        /// <summary>
        /// Line_entry is 14 and NN 15, one past the last line; in FmcLogicLine NN is likewise 8,
        /// one past LineEn.
        /// </summary>
        Line00_L, Line00_S,
        Line01_X, Line01_LS, Line02_X, Line02_LS, Line03_X, Line03_LS,
        Line04_X, Line04_LS, Line05_X, Line05_LS, Line06_X, Line06_LS,
        Line_entry, NN
    }

    //FMC Logic Line
    public enum FmcLogicLine : byte
    {
        Line00, Line01, Line02, Line03, Line04, Line05, Line06, LineEn, NN
    }

    #endregion DIRECT USB COMMUNICATION
}
