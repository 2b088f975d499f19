/*
 * Holds compile-time string constants naming aircraft models and cockpit panels; as const values
 * they are copied into referencing assemblies, so a change needs those rebuilt.
 */
namespace SimDefinitions
{
    public static class ConsFS
    {
        // Panels
        public const string B737NG = "Boeing 737-NG";
        public const string B737MAX = "Boeing 737 MAX";
        public const string MCP = "MCP";
        public const string PEDESTAL = "Pedestal";
        public const string MIP = "MIP";
        public const string FWD_OVER = "FWD_Overhead";
        public const string AFT_OVER = "AFT_Overhead";
        public const string CDU = "CDU"; // B737MAX CDU Flight Management Computer Unit Module
    }
}
