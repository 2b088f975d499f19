namespace SimDefinitions
{
    /// <summary>
    /// Identify each data request with an Enum
    /// </summary>
    public enum DataRequest
    {
        GenRequest, PlaneRequest, MCP_Request,
        MIP_Request, FOH_Request, AOH_Request, PED_Request,
        ThrottleRequest, SeveralModsRequest,
        /// <summary>
        /// The first nine members take 0 to 8 implicitly, so explicit values start at 9 to continue
        /// the sequence without a clash.
        /// </summary>
        EVENTID_SLEW_ON = 9,
        EVENTID_AXIS_SLEW_HEADING_SET = 10,
        EVENTID_AXIS_SLEW_ALT_SET = 11,
        EVENTID_AXIS_SLEW_BANK_SET = 12,
        EVENTID_AXIS_SLEW_PITCH_SET = 13,
        EVENTID_AXIS_SLEW_AHEAD_SET = 14,
        EVENTID_DEFINITION_AI_MOVE = 15,
        EVENTID_SLEW_RESET = 16,
        EVENTID_STROBES_ON = 17,
        EVENTID_TOGGLE_BEACON_LIGHTS = 18,
        EVENTID_TOGGLE_TAXI_LIGHTS = 19,
        EVENTID_TOGGLE_WING_LIGHTS = 20,
        /// <summary>
        /// These two sit far above the rest so they cannot collide with any implicit value if
        /// members are added before them.
        /// </summary>
        EVENTID_SETAIAC = 100000,
        EVENTID_POSITIONREPORT_FOR_AIUPDATE = 200000
    }

    /// <summary>
    /// Give each data type in the simconnect packets a unique enum.
    /// It can be used to address a field in the packet.
    /// </summary>
    enum DataRequestID
    {
        /// <summary>
        /// Values are implicit from 0, so inserting or reordering members shifts every later id.
        /// </summary>
        MIP, MCP, EFIS, FWDOVER, AFTOVER, PEDESTAL, Data, Control, Plane,
        Boeing, B737NG, PMDG_737NGX, Douglas,
        Extra300S,
        Truck,
        ReleaseAI_Aircraft,
        AirPath, UserAircraft, UserPath, UserPreditiction,
        AI_Plane, AI_Boat, Ai_Ground,
        ThrottleLever
    }

#pragma warning disable CS0169, CS0649
    /// <summary>
    /// Definition ids of structures as we request them from simconnect one by one
    /// </summary>
    enum DefineID
    {
        /// <summary>
        /// Implicit numbering: each id's value depends on its position, so new definitions belong
        /// at the end.
        /// </summary>
        PMDG_737NGX_Data,
        MIP,
        MCP,
        EFIS,
        FWDOVER,
        AFTOVER,
        PEDESTAL,
        Throttle,
        Flaps,
        Aileron,
        Elevator,
        Rudder,
        Extra300SWaypoints,
        FuelTruckWaypoints,
        ExtraSmoke,
        PositionData
    }
}
