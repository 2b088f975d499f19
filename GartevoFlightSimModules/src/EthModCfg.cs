/*
 * One Ethernet module line parsed from the config file; only IP can be changed after construction,
 * and only from within this assembly.
 */
using SimDefinitions;

namespace GartevoFlightSimModules
{
    /// <summary>
    /// One Ethernet plug-and-fly module of the config file: "NG;&lt;panel&gt;;&lt;line&gt;;&lt;ver&gt;;&lt;ip&gt;".
    /// </summary>
    public class EthModCfg
    {
        public SimModPF Panel { get; }
        public ModLine Line { get; }
        public string Version { get; }
        public string IP { get; internal set; }

        public EthModCfg(SimModPF panel, ModLine line, string version, string ip)
        {
            Panel = panel;
            Line = line;
            Version = version;
            IP = ip;
        }
    }
}
