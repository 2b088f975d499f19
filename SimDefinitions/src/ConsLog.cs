/*
 * Holds the fixed text of startup, network scan and simulator connection log messages as numbered
 * string constants. Entries with {0} or {1} follow .NET composite formatting, so when passed to
 * string.Format they need at least that many arguments or a FormatException is thrown; entries
 * without placeholders can be written as they are.
 */
namespace SimDefinitions
{
    public static class ConsLog
    {
        // Starting the Application     
        public const string LOG_MESS_0000 = "10000;";
        public const string LOG_MESS_0001 = "Starting the application";
        public const string LOG_MESS_0002 = "Read Config file";
        public const string LOG_MESS_0003 = "Config file read OK";
        public const string LOG_MESS_0004 = "Selected Flight Simulator: {0}";
        public const string LOG_MESS_0005 = "Unknown Flight Simulator Model: {0}";
        public const string LOG_MESS_0006 = "Scanning UDP servers (SimCards Mother Boards), please wait...";
        public const string LOG_MESS_0007 = "Ping to IP: {0}";
        public const string LOG_MESS_0008 = "Gartevo Module P&F Ethernet found & added: {0}";
        public const string LOG_MESS_0009 = "SimCard Daughter Board found: {0}";
        public const string LOG_MESS_0010 = "UDP ports scanned and SimCards found";
        public const string LOG_MESS_0011 = "Connection to MSFS 2020 successfully established";
        public const string LOG_MESS_0012 = "Connection to MSFS 2020 disconnected";
        /// <summary>
        /// Unlike the neighbouring connection messages, this one covers both MSFS 2020 and 2024 in
        /// one text.
        /// </summary>
        public const string LOG_MESS_0013 = "The connection to MSFS 2020/2024 cannot be established, please check that MSFS 2020/2024 is running...";
        /// <summary>
        /// The quotes around Connect are typographic Unicode characters, not ASCII, so the log's
        /// output encoding must support them.
        /// </summary>
        public const string LOG_MESS_0014 = "Press the “Connect” button to establish the connection to the MSFS 2020";
        public const string LOG_MESS_0015 = "Press the “Connect” button to establish the connection to the MS Flight Simulator";
        public const string LOG_MESS_0021 = "Connection to MSFS 2024 successfully established";
        public const string LOG_MESS_0022 = "Connection to MSFS 2024 disconnected";
        public const string LOG_MESS_0024 = "Press the “Connect” button to establish the connection to the MSFS 2024";
        public const string LOG_MESS_0025 = "UDP ports scanned and SimCards not found";
        public const string LOG_MESS_0026 = "Nothing found in {0}";
        /// <summary>
        /// Takes two arguments in order: the first goes inside the first pair of quotes and the
        /// second inside the quotes after the word message.
        /// </summary>
        public const string LOG_MESS_0027 = "Internal error '{0}' message '{1}'";
        public const string LOG_MESS_0028 = "";
    }
}
