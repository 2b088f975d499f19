// Stand-in for the MSFS SDK's managed SimConnect wrapper (Microsoft.FlightSimulator.SimConnect):
// the received-message types and the enums RalmeRo and MireFen use. Only the members they call.
namespace Microsoft.FlightSimulator.SimConnect
{
    public enum SIMCONNECT_CLIENT_DATA_PERIOD
    {
        ON_SET = 3
    }

    public enum SIMCONNECT_CLIENT_DATA_REQUEST_FLAG
    {
        CHANGED = 1
    }

    public enum SIMCONNECT_GROUP_PRIORITY : uint
    {
        HIGHEST = 1
    }

    public enum SIMCONNECT_EVENT_FLAG
    {
        GROUPID_IS_PRIORITY = 0x10
    }

    public enum SIMCONNECT_DATATYPE
    {
        STRING256 = 9
    }

    public enum SIMCONNECT_SIMOBJECT_TYPE
    {
        USER = 0
    }

    /// <summary>
    /// The SDK's SIMCONNECT_RECV has dwSize, dwVersion and dwID, and SIMCONNECT_RECV_EVENT adds
    /// uGroupID and dwData; this stub has none of them.
    /// </summary>
    public class SIMCONNECT_RECV
    {
    }

    public class SIMCONNECT_RECV_OPEN : SIMCONNECT_RECV
    {
        public uint dwApplicationVersionMajor;
    }

    public class SIMCONNECT_RECV_EVENT : SIMCONNECT_RECV
    {
        public uint uEventID;
    }

    public class SIMCONNECT_RECV_EVENT_FILENAME : SIMCONNECT_RECV_EVENT
    {
        public string szFileName;
    }

    public class SIMCONNECT_RECV_EVENT_FRAME : SIMCONNECT_RECV_EVENT
    {
    }

    public class SIMCONNECT_RECV_EVENT_OBJECT_ADDREMOVE : SIMCONNECT_RECV_EVENT
    {
    }

    public class SIMCONNECT_RECV_CUSTOM_ACTION : SIMCONNECT_RECV_EVENT
    {
    }

    public class SIMCONNECT_RECV_ASSIGNED_OBJECT_ID : SIMCONNECT_RECV
    {
    }

    public class SIMCONNECT_RECV_SYSTEM_STATE : SIMCONNECT_RECV
    {
    }

    public class SIMCONNECT_RECV_SIMOBJECT_DATA : SIMCONNECT_RECV
    {
        public uint dwRequestID;
        /// <summary>dwData[0] is the struct registered for the definition, boxed.</summary>
        public object[] dwData;
    }

    public class SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE : SIMCONNECT_RECV_SIMOBJECT_DATA
    {
    }

    public class SIMCONNECT_RECV_CLIENT_DATA : SIMCONNECT_RECV_SIMOBJECT_DATA
    {
    }
}
