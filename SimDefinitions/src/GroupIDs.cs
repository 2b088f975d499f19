namespace SimDefinitions
{
    /// <summary>
    /// Identify each notification event group with an Enum
    /// </summary>
    enum GroupID
    {
        /// <summary>
        /// Values are fixed explicitly so each group keeps its number regardless of member order.
        /// </summary>
        MIP = 0x00,
        MCP = 0x01,
        EFIS = 0x02,
        FWDOVER = 0x03,
        AFTOVER = 0x04,
        PEDESTAL = 0x05,
        Control = 0x06,
        Throttle = 0x07,
        Aileron = 0x08,
        Elevator = 0x09,
        Rudder = 0x0A,
        GROUP_KEYBOARD = 0x0B,
        MENU = 0x0C,
        /// <summary>
        /// A large value kept well apart from the panel group numbers 0x00 to 0x0C.
        /// </summary>
        Flag = 2000000000
    };

    enum INPUT_ID
    {
        INPUT0
    };
}
