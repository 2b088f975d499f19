/*
 * Parses config lines into a fresh CfgData and swaps it in whole under a lock, so the static
 * properties read one consistent snapshot. A load is all or nothing: any invalid value fails the
 * whole parse. Find and AddFound read and change that snapshot's module dictionary under the same
 * lock, keyed by the panel that Panel() maps a name to. WriteConfigField writes straight to the
 * file, so the loaded values stay as they are until ReadConfigData runs again.
 */
using SimDefinitions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace GartevoFlightSimModules
{
    /// <summary>
    /// The config.ini the program runs on: <c>KEY = "value"</c> lines. ReadConfigData loads the
    /// values below; a file that fails validation leaves the loaded values as they were.
    /// </summary>
    public class ModulesCfg
    {
        /// <summary>
        /// Guards both the replacement of moData and every read or change of its module dictionary.
        /// </summary>
        private static readonly object moLock = new object();
        /// <summary>
        /// Holds the CfgData defaults until the first successful load, then the whole object is
        /// replaced on each reload.
        /// </summary>
        private static CfgData moData = new CfgData();

        /// <summary>
        /// The config key of each plug-and-fly panel.
        /// </summary>
        private static readonly ReadOnlyDictionary<SimModPF, string> moModKeys = new ReadOnlyDictionary<SimModPF, string>(new Dictionary<SimModPF, string>
        {
            { SimModPF.MCP, "SIMMOD737_MCP" },
            { SimModPF.MIP, "SIMMOD737_MIP" },
            { SimModPF.Pedestal, "SIMMOD737_PED" },
            { SimModPF.FWD_Overhead, "SIMMOD737_FOH" },
            { SimModPF.AFT_Overhead, "SIMMOD737_AOH" }
        });

        /// <summary>
        /// Stays empty until a path is set, and ReadConfigData returns false while it is empty.
        /// </summary>
        public static string ConfigFilePath { get; private set; } = string.Empty;

        /// <summary>
        /// Each property reads from whichever CfgData is current, so after a reload it shows the
        /// new value.
        /// </summary>
        public static string SimModel => moData.msSimModel;
        public static string XPServerIP => moData.msXPServerIP;
        public static int XPPort => moData.miXPPort;
        public static string IFlyPlatform => moData.msIFlyPlatform;
        public static string McpEfis => moData.msMcpEfis;
        public static bool CapEfis => moData.mbCapEfis;
        public static bool FoEfis => moData.mbFoEfis;
        public static string RudderTrimVer => moData.msRudderTrimVer;
        public static string RudderTrimDir => moData.msRudderTrimDir;
        public static string CapCommType => moData.msCapCommType;
        public static string FoCommType => moData.msFoCommType;
        public static int NavDigits => moData.miNavDigits;
        /// <summary>
        /// The first host UDP port the board scan listens on (SCAN_FIRST_PORT).
        /// </summary>
        public static int ScanFirstPort => moData.miScanFirstPort;

        /// <summary>
        /// A non-empty path also becomes the config file path.
        /// </summary>
        public ModulesCfg(string sPath)
        {
            // The path is static, so a null or empty argument keeps the path an earlier instance
            // or call set.
            if (!string.IsNullOrEmpty(sPath))
            {
                SetConfigFilePath(sPath);
            }
        }

        public static void SetConfigFilePath(string sPath)
        {
            ConfigFilePath = sPath;
        }

        /// <summary>
        /// Loads the config file. False when it is missing or fails validation; the values loaded
        /// before stay then.
        /// </summary>
        public static bool ReadConfigData(GartevoApp app)
        {
            if (string.IsNullOrWhiteSpace(ConfigFilePath) || !File.Exists(ConfigFilePath))
            {
                return false;
            }

            // The file is parsed into a new object, and moData is replaced only after that parse
            // succeeds.
            if (!TryParse(File.ReadAllLines(ConfigFilePath).ToList(), app, out CfgData oData))
            {
                return false;
            }

            lock (moLock)
            {
                // The file alone builds the new object, so modules that AddFound registered
                // earlier are not in it unless the file names them.
                moData = oData;
            }
            return true;
        }

        /// <summary>
        /// Validates the lines as a config file for the application; changes no state.
        /// </summary>
        public static bool ReadSimMods_Data(List<string> lines, GartevoApp app)
        {
            return TryParse(lines, app, out _);
        }

        /// <summary>
        /// The module of the panel (a speedNG*PF name maps to its panel): the one the scan found, or
        /// else the one the config file names; null when neither exists.
        /// </summary>
        public static EthModCfg Find(SimModPF panel)
        {
            lock (moLock)
            {
                // Panel() lets either name reach the same entry, for example speedNGpedPF and
                // Pedestal both look up Pedestal.
                return moData.moMods.TryGetValue(panel.Panel(), out EthModCfg oMod) ? oMod : null;
            }
        }

        /// <summary>
        /// Registers a module the scan found at the IP: the configured entry takes that IP, or a
        /// new entry (line NA, no version) is added.
        /// </summary>
        public static EthModCfg AddFound(SimModPF panel, string ip)
        {
            lock (moLock)
            {
                SimModPF ePanel = panel.Panel();
                // An entry already configured keeps its line and version, and only its IP is
                // replaced.
                if (moData.moMods.TryGetValue(ePanel, out EthModCfg oMod))
                {
                    oMod.IP = ip;
                    return oMod;
                }

                oMod = new EthModCfg(ePanel, ModLine.NA, string.Empty, ip);
                moData.moMods[ePanel] = oMod;
                return oMod;
            }
        }

        public static void WriteConfigField(string key, string value)
        {
            // Only the file changes here, and the values in memory stay as loaded.
            ConfigFields.WriteFields(ConfigFilePath, new KeyValuePair<string, string>(key, value));
        }

        public static void WriteConfigField(string key, bool value)
        {
            // bool.ToString writes "True" or "False", which the bool.TryParse in Flag reads back.
            WriteConfigField(key, value.ToString());
        }

        /// <summary>
        /// Values start from the CfgData defaults, not from the loaded ones, so a key missing from
        /// the file resets to its default.
        /// </summary>
        private static bool TryParse(List<string> lines, GartevoApp app, out CfgData oData)
        {
            oData = null;
            if (lines == null)
            {
                return false;
            }

            CfgData data = new CfgData();
            // An absent or empty panel key is skipped. A present one must parse and name its own
            // panel, so SIMMOD737_MIP holding "NG;MCP;..." fails the whole file.
            foreach (KeyValuePair<SimModPF, string> oKey in moModKeys)
            {
                string sValue = ConfigFields.ReadField(lines, oKey.Value);
                if (string.IsNullOrEmpty(sValue))
                {
                    continue;
                }

                EthModCfg oMod = ParseEthMod(sValue);
                if (oMod == null || oMod.Panel != oKey.Key)
                {
                    return false;
                }
                data.moMods[oMod.Panel] = oMod;
            }

            // A missing SIM_MODEL becomes an empty string, since its default is also empty.
            data.msSimModel = ConfigFields.ReadField(lines, "SIM_MODEL") ?? string.Empty;
            data.msIFlyPlatform = Text(lines, "IFLY_PLATFORM", data.msIFlyPlatform);
            data.msMcpEfis = Text(lines, "MCP_EFIS", data.msMcpEfis);
            data.msRudderTrimVer = Text(lines, "RUDDER_TRIM_VER", data.msRudderTrimVer);
            data.msRudderTrimDir = Text(lines, "RUDDER_TRIM_DIR", data.msRudderTrimDir);
            data.msCapCommType = Text(lines, "CAP_COMM_TYPE", data.msCapCommType);
            data.msFoCommType = Text(lines, "FO_COMM_TYPE", data.msFoCommType);
            // The check also applies when the key is absent, where the default OPT1 passes.
            if (data.msRudderTrimDir != "OPT1" && data.msRudderTrimDir != "OPT2" && data.msRudderTrimDir != "OPT3")
            {
                return false;
            }

            // An absent key keeps its default. Text that does not parse, or a number out of range
            // such as NAV_DIGITS "12", fails the file.
            if (!Flag(lines, "CAP_EFIS", ref data.mbCapEfis) || !Flag(lines, "FO_EFIS", ref data.mbFoEfis)
                || !Number(lines, "NAV_DIGITS", 1, 9, ref data.miNavDigits)
                || !Number(lines, "SCAN_FIRST_PORT", 1, 65535, ref data.miScanFirstPort))
            {
                return false;
            }

            // Only X-Plane runs on the X-Plane endpoint, so only its config must hold a valid one.
            data.msXPServerIP = Text(lines, "XP_SERVER_IP", data.msXPServerIP);
            // For other applications a bad XP_PORT is ignored, because Number returns false
            // without assigning, so the port stays 49000.
            if (!Number(lines, "XP_PORT", 1, 65535, ref data.miXPPort) && app == GartevoApp.XPlane)
            {
                return false;
            }
            if (app == GartevoApp.XPlane && !IsIPv4(data.msXPServerIP))
            {
                return false;
            }

            oData = data;
            return true;
        }

        /// <summary>
        /// "NG;&lt;panel&gt;;&lt;line&gt;;&lt;ver&gt;;&lt;ip&gt;"; an empty line means NA. Null when malformed.
        /// </summary>
        private static EthModCfg ParseEthMod(string sValue)
        {
            string[] asFields = sValue.Split(';').Select(s => s.Trim()).ToArray();
            // Only the five keyed panels pass, so None and the speedNG names are rejected.
            // Enum.TryParse also accepts a numeric string whose value is one of those panels.
            if (asFields.Length != 5 || asFields[0] != "NG"
                || !Enum.TryParse(asFields[1], out SimModPF ePanel) || !moModKeys.ContainsKey(ePanel)
                || !IsIPv4(asFields[4]))
            {
                return null;
            }

            ModLine eLine = ModLine.NA;
            // IsDefined rejects a numeric line that parses but matches no ModLine member.
            if (asFields[2].Length > 0 && (!Enum.TryParse(asFields[2], out eLine) || !Enum.IsDefined(typeof(ModLine), eLine)))
            {
                return null;
            }
            return new EthModCfg(ePanel, eLine, asFields[3], asFields[4]);
        }

        private static string Text(List<string> lines, string key, string sDefault)
        {
            string sValue = ConfigFields.ReadField(lines, key);
            // An absent or empty value returns the default unchanged.
            return string.IsNullOrEmpty(sValue) ? sDefault : sValue;
        }

        private static bool Flag(List<string> lines, string key, ref bool bValue)
        {
            string sValue = ConfigFields.ReadField(lines, key);
            // An absent key passes and leaves bValue alone. An unparsable value fails, and
            // bool.TryParse then sets bValue to false on an object that is thrown away.
            return string.IsNullOrEmpty(sValue) || bool.TryParse(sValue, out bValue);
        }

        private static bool Number(List<string> lines, string key, int iMin, int iMax, ref int iValue)
        {
            string sValue = ConfigFields.ReadField(lines, key);
            if (string.IsNullOrEmpty(sValue))
            {
                return true;
            }
            // Both bounds are inclusive, so SCAN_FIRST_PORT "0" fails and "1150" is accepted.
            if (!int.TryParse(sValue, out int iParsed) || iParsed < iMin || iParsed > iMax)
            {
                return false;
            }
            iValue = iParsed;
            return true;
        }

        private static bool IsIPv4(string sIP)
        {
            // IPv6 addresses parse but fail the address family check.
            return IPAddress.TryParse(sIP, out IPAddress oIP) && oIP.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>
        /// These initializers are the values used for every key the file leaves out.
        /// </summary>
        private class CfgData
        {
            public readonly Dictionary<SimModPF, EthModCfg> moMods = new Dictionary<SimModPF, EthModCfg>();
            public string msSimModel = string.Empty;
            public string msXPServerIP = "127.0.0.1";
            public int miXPPort = 49000;
            public string msIFlyPlatform = "AUTO";
            public string msMcpEfis = string.Empty;
            public bool mbCapEfis;
            public bool mbFoEfis;
            public string msRudderTrimVer = string.Empty;
            public string msRudderTrimDir = "OPT1";
            public string msCapCommType = string.Empty;
            public string msFoCommType = string.Empty;
            public int miNavDigits = 5;
            public int miScanFirstPort = 1150;
        }
    }
}
