/*
 * Tests for the static ModulesCfg reader and writer. Each test works on its own temporary ini
 * file, which Dispose deletes. SetConfigFilePath has to come before ReadConfigData or
 * WriteConfigField, because both act on that path. Load writes the given lines, points ModulesCfg
 * at them and requires a successful read. ModulesCfg keeps its state between tests, so each test
 * first loads the state it checks, and the rejection test confirms that a failed read leaves
 * earlier values in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GartevoFlightSimModules;
using SimDefinitions;
using Xunit;

namespace RalmeRo.Tests.Config
{
    public class ModulesCfgTests : IDisposable
    {
        /// <summary>
        /// The GUID gives every test instance its own file.
        /// </summary>
        private readonly string msPath = Path.Combine(Path.GetTempPath(), "p5cfg-" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(msPath);
        }

        private static string ShippedConfig([CallerFilePath] string sSource = "")
        {
            // CallerFilePath supplies this source file's path; going three folders up from Config
            // reaches the folder that holds RalmeRo/config.ini.
            return Path.Combine(Path.GetDirectoryName(sSource), "..", "..", "..", "RalmeRo", "config.ini");
        }

        private void Load(params string[] lines)
        {
            File.WriteAllLines(msPath, lines);
            ModulesCfg.SetConfigFilePath(msPath);
            Assert.True(ModulesCfg.ReadConfigData(GartevoApp.FSLINK));
        }

        [Fact]
        public void ShippedConfigIsReadInEveryMode()
        {
            File.Copy(ShippedConfig(), msPath);
            ModulesCfg.SetConfigFilePath(msPath);

            Assert.True(ModulesCfg.ReadConfigData(GartevoApp.FSLINK));
            // The same shipped file must pass the FSLINK read and also ReadSimMods_Data in XPlane
            // mode, where the X-Plane endpoint is checked as well.
            Assert.True(ModulesCfg.ReadSimMods_Data(File.ReadAllLines(msPath).ToList(), GartevoApp.XPlane));
            Assert.Equal("Boeing 737-NG", ModulesCfg.SimModel);
            Assert.Equal("127.0.0.31", ModulesCfg.Find(SimModPF.speedNGmipPF).IP);
            Assert.Equal(SimModPF.Pedestal, ModulesCfg.Find(SimModPF.Pedestal).Panel);
            Assert.True(ModulesCfg.CapEfis);
            Assert.Equal(1150, ModulesCfg.ScanFirstPort);
        }

        [Theory]
        [InlineData("SIMMOD737_MCP = \"NG;MIP;NA;1.0;127.0.0.20\"")]
        [InlineData("SIMMOD737_MCP = \"NG;MCP;NA;1.0;host\"")]
        [InlineData("SIMMOD737_MCP = \"NG;MCP;ZULU;1.0;127.0.0.20\"")]
        [InlineData("CAP_EFIS = \"yes\"")]
        [InlineData("RUDDER_TRIM_DIR = \"OPT9\"")]
        public void BadLineIsRejectedAndKeepsTheLoadedConfig(string badLine)
        {
            // A good state is loaded first. Each bad line must then fail both readers and leave
            // these values: a MIP panel under the MCP key, a host name instead of an IP, an
            // unknown line ZULU, a non-boolean CAP_EFIS and an unrecognised RUDDER_TRIM_DIR value.
            Load("SIMMOD737_MCP = \"NG;MCP;ALPHA;2.1;127.0.0.20\"", "CAP_EFIS = \"True\"");

            File.WriteAllLines(msPath, new[] { "SIM_MODEL = \"Boeing 737-NG\"", badLine });
            Assert.False(ModulesCfg.ReadSimMods_Data(File.ReadAllLines(msPath).ToList(), GartevoApp.FSLINK));
            Assert.False(ModulesCfg.ReadConfigData(GartevoApp.FSLINK));

            EthModCfg oMod = ModulesCfg.Find(SimModPF.speedNGmcpPF);
            Assert.Equal("127.0.0.20", oMod.IP);
            Assert.Equal(ModLine.ALPHA, oMod.Line);
            Assert.True(ModulesCfg.CapEfis);
        }

        [Fact]
        public void XPlaneEndpointIsCheckedOnlyForXPlane()
        {
            // 70000 is above the largest TCP port, 65535. Only XPlane mode checks the endpoint, so
            // FSLINK accepts these lines.
            var lines = new List<string> { "XP_SERVER_IP = \"127.0.0.1\"", "XP_PORT = \"70000\"" };

            Assert.True(ModulesCfg.ReadSimMods_Data(lines, GartevoApp.FSLINK));
            Assert.False(ModulesCfg.ReadSimMods_Data(lines, GartevoApp.XPlane));
        }

        [Fact]
        public void WriteConfigFieldUpdatesOneLineAndAppendsMissingKeys()
        {
            File.WriteAllText(msPath, "; comment = kept\r\nSIM_MODEL = \"Boeing 737 MAX\"\r\nCAP_EFIS = \"False\"\r\nNAV_DIGITS = \"5\"\r\n");
            ModulesCfg.SetConfigFilePath(msPath);

            // The existing CAP_EFIS line is rewritten in place with "True", and the absent
            // SIMMOD737_MIP key is appended with the file's CRLF ending. The comment line and the
            // other keys are left as they were.
            ModulesCfg.WriteConfigField("CAP_EFIS", true);
            ModulesCfg.WriteConfigField("SIMMOD737_MIP", "NG;MIP;BRAVO;1.2;127.0.0.21");

            Assert.Equal("; comment = kept\r\nSIM_MODEL = \"Boeing 737 MAX\"\r\nCAP_EFIS = \"True\"\r\nNAV_DIGITS = \"5\"\r\nSIMMOD737_MIP = \"NG;MIP;BRAVO;1.2;127.0.0.21\"\r\n",
                File.ReadAllText(msPath));
            Assert.True(ModulesCfg.ReadConfigData(GartevoApp.FSLINK));
            Assert.Equal(ModLine.BRAVO, ModulesCfg.Find(SimModPF.speedNGmipPF).Line);
        }

        [Fact]
        public void FindCoversModulesTheScanFound()
        {
            // AddFound registers modules found by the scan by panel, and Find maps the PF id to
            // them, e.g. AFT_Overhead answers speedNGaohPF. For the MCP, already in the file, the
            // scanned IP replaces the old one but version 2.1 from the file stays.
            Load("SIMMOD737_MCP = \"NG;MCP;ALPHA;2.1;127.0.0.20\"");
            Assert.Null(ModulesCfg.Find(SimModPF.speedNGaohPF));

            ModulesCfg.AddFound(SimModPF.AFT_Overhead, "127.0.0.24");
            ModulesCfg.AddFound(SimModPF.MCP, "127.0.0.25");

            Assert.Equal("127.0.0.24", ModulesCfg.Find(SimModPF.speedNGaohPF).IP);
            EthModCfg oMcp = ModulesCfg.Find(SimModPF.speedNGmcpPF);
            Assert.Equal("127.0.0.25", oMcp.IP);
            Assert.Equal("2.1", oMcp.Version);
        }

        [Fact]
        public void FieldIsReadByItsExactKeyWithoutQuotes()
        {
            // The whole key must match, ignoring case: "xp_port" matches but "OLD_XP_PORT" does
            // not, and "PORT" matches neither line. The value loses its quotes and the spaces
            // inside them.
            var lines = new List<string> { "OLD_XP_PORT = \"1\"", "xp_port =  \" 49001 \" " };

            Assert.True(ConfigFields.TryReadField(lines, "XP_PORT", out string value));
            Assert.Equal("49001", value);
            Assert.False(ConfigFields.TryReadField(lines, "PORT", out _));
        }
    }
}
