namespace SimDefinitions
{
    /// <summary>
    /// Three on/off encodings coexist here, and the same word maps to opposite values depending on
    /// the pair used.
    /// </summary>
    public static class ConsC
    {
        // Software values
        public const bool _OFF = true;
        public const bool _ON = false;
        // UDP, Any comparison is connected to a micro pin, and activated on SimDin, a message is sent "ON" or "OFF" to SimCard  
        public const bool OFF = false;
        public const bool ON = true;
        // Hardware values, when this values are sended to Micros Pins
        public const int HW_OFF = 1;
        public const int HW_ON = 0;
    }
}
