namespace SimDefinitions
{
    /// <summary>
    /// SimCard board IDs; the value goes in byte 2 of every output telegram. Names that stand for
    /// one board share its value.
    /// </summary>
    public enum SimCardBoardID : byte
    {
        MotherID = 0, MotherSC = MotherID, SC1_RL = MotherID,
        ServosID = 3, SC14SERV_IF507 = ServosID, ServoActuatorsSC = ServosID,
        /// <summary>
        /// A display daughter's Den ends in the name of ID - 3, so values 1 and 2 stay unnamed.
        /// </summary>
        DisplayID1 = 4, SC32DIS_IF505 = DisplayID1, DispsLedsSC = DisplayID1,
        DisplayID2 = 5, SC32DIS_IF506 = DisplayID2, DispsLedsOscCoolerSC = DisplayID2,
        AnalogInputsID = 6, SC11AI_IF503 = AnalogInputsID, SensRegisteredSC = AnalogInputsID,
        DInputID1 = 8, SC64DI_IF500 = DInputID1, SensWithDispsSC = DInputID1,
        DInputID2 = 9, SC64DI_IF501 = DInputID2, OtherSimCardBoards = DInputID2,
        SC64DI_IF502 = 10,
        DigOutputsID1 = 16, DIG_OUTPUTS1_ID = DigOutputsID1, OutRelaysOptocouplersSC = DigOutputsID1, SC1_1_RL_8o = DigOutputsID1,
        DigOutputsID2 = 17, DIG_OUTPUTS2_ID = DigOutputsID2, OutRelaysOptocouplersBigSC = DigOutputsID2, SC1_2_RL_8o = DigOutputsID2,
        SC1_3_RL_8o = 18, SC1_4_RL_8o = 19, SC1_5_RL_8o = 20, SC1_6_RL_8o = 21, SC1_7_RL_8o = 22, SC1_8_RL_8o = 23,
        NONE = 0xFE,
        none = 0xFF
    }

    /// <summary>
    /// Display group 1-4 (displays 1-32, 8 per group), as carried in byte 4 of a display telegram.
    /// </summary>
    public enum SimCardDispGroup : byte
    {
        DisplayGr1 = 1, DisplayGr2 = 2, DisplayGr3 = 3, DisplayGr4 = 4,
        Group1 = DisplayGr1, Group2 = DisplayGr2, Group3 = DisplayGr3, Group4 = DisplayGr4
    }

    /// <summary>
    /// Connector IDs. The mother's connectors Conn1..Conn6 are the same kinds of connector as the
    /// daughters' ones, so DI2 of the mother numbers its IOs from 33 like DI_IO2.
    /// </summary>
    public enum BoardConnID : byte
    {
        SIM_INTERF, SERVO, DI_IO1, DI_IO2, DI_IO3, DI_IO4, DA_IO1, DA_IO2, CON_DIG_OUTPUT_1, CON_DIG_OUTPUT_2,
        Conn1 = DI_IO1, Conn2 = DI_IO2, Conn3 = CON_DIG_OUTPUT_1, Conn4 = CON_DIG_OUTPUT_2,
        Conn5 = DA_IO1, Conn6 = DA_IO2, Conn7 = 20
    }

    public enum BoardConnType : byte
    {
        FrontConn, RearConn, SIM_CABLED, SIM_SERVO, CON_DIGITAL
    }

    public enum PinType : byte
    {
        PIN_GND, PIN_VIN, PIN_PWR, PIN_SERVO, PIN_OUT, PIN_IN, PIN_ADCIN
    }

    /// <summary>
    /// Servo number 1-16 on the servo daughter.
    /// </summary>
    public enum ServoNo : byte
    {
        Servo1 = 1, Servo2, Servo3, Servo4, Servo5, Servo6, Servo7, Servo8,
        Servo9, Servo10, Servo11, Servo12, Servo13, Servo14, Servo15, Servo16
    }

    public enum GartevoSim : byte
    {
        TYPE_SISMOMI, GartevoMorro, GartevoSNArenal, GartevoVVerdes
    }

    /// <summary>
    /// SimCard telegram constants.
    /// </summary>
    public static class ConsS
    {
        /// <summary>
        /// "SC"; byte 2 that follows is the board ID.
        /// </summary>
        public static readonly byte[] SCTEL_HEAD = { 0x53, 0x43 };
        /// <summary>
        /// Copied to offset 14 of the 28-byte output telegrams.
        /// </summary>
        public static readonly byte[] SCTEL_FOOT = { 0x45, 0x4E, 0x44 };
        public static readonly byte[] DOUTS_ALLON = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        public static readonly byte[] DOUTS_ALLOFF = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        public const int SCMB_TELEGRAM_LEN = 28;
        public const int INP64_TELEGRAM_LEN = 16;
        public const int ADC_TELEGRAM_LEN = 30;

        /// <summary>
        /// ASCII code to 7-segment byte: bit 0 = segment a ... bit 6 = segment g, bit 7 = point.
        /// Characters a display cannot show are blank.
        /// </summary>
        public static readonly byte[] ConvertAsciiToDisp = BuildAsciiToDisp();

        private static byte[] BuildAsciiToDisp()
        {
            byte[] loTable = new byte[128];
            byte[] loDigits = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
            byte[] loLetters =
            {
                0x77, 0x7C, 0x39, 0x5E, 0x79, 0x71, 0x3D, 0x76, 0x06, 0x1E, 0x75, 0x38, 0x37,
                0x54, 0x3F, 0x73, 0x67, 0x50, 0x6D, 0x78, 0x3E, 0x1C, 0x7E, 0x49, 0x6E, 0x5B
            };
            System.Array.Copy(loDigits, 0, loTable, '0', loDigits.Length);
            System.Array.Copy(loLetters, 0, loTable, 'A', loLetters.Length);
            loTable['-'] = 0x40;
            loTable['_'] = 0x08;
            loTable['='] = 0x48;
            loTable['.'] = 0x80;
            loTable['\''] = 0x02;
            return loTable;
        }
    }
}
