/*
 * Holds shared compile-time constants: a registry path, byte flag values, and the names of I/O
 * card models as literal strings.
 */
namespace SimDefinitions
{
    public static class ConsA
    {
        // Constants: Registry and Settings
        public const string szRegKeyRun = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";

        public const byte OFF = 0x00;
        public const byte ON = 0x01;
        /// <summary>
        /// ALL_ON has all eight bits set (255) while ON sets only bit 0, so a bitwise test against
        /// ALL_ON matches any nonzero byte.
        /// </summary>
        public const byte ALL_ON = 0xFF;

        // I/O Cards m_type_cb items
        public const string ARDUINO = "Arduino";
        public const string ARDUINO_UNO = "Arduino UNO";
        public const string ARDUINO_NANO = "Arduino NANO";
        public const string ARDUINO_MEGA = "Arduino MEGA";
        public const string ARSiDO64A = "ArSiDO64A";
        public const string ARSiDO64B = "ArSiDO64B";
        public const string ARSiDI64A = "ArSiDI64A";
        public const string ARSiDI64B = "ArSiDI64B";
        public const string ARSiDIS32A = "ArSiDIS32A";
        public const string ARSiDIS32B = "ArSiDIS32B";
        public const string ARSiDIO64 = "ArSiDIO64";
    }
}
