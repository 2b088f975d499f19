/*
 * Tests for SimulatorSettings, which reads and writes SIMULATOR_MODE, the X-Plane endpoint keys
 * and IFLY_PLATFORM in an ini file given by path. Each test uses its own temporary file, which
 * Dispose removes. The saves are checked to change only their own keys and to keep every other
 * line and the file's line endings.
 */
using System;
using System.IO;
using RalmeRo;
using RalmeRo.IFly;
using Xunit;

namespace RalmeRo.Tests.Config
{
    public class SimulatorSettingsTests : IDisposable
    {
        private readonly string msPath = Path.Combine(Path.GetTempPath(), "p5sim-" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            File.Delete(msPath);
        }

        [Fact]
        public void ModeOnlySaveKeepsEveryOtherLine()
        {
            File.WriteAllText(msPath, "SIM_MODEL = \"Boeing 737-NG\"\nXP_SERVER_IP = \"127.0.0.1\"\nSIMULATOR_MODE = \"None\"\n");
            Assert.Equal(SimulatorMode.None, SimulatorSettings.Read(msPath));

            // Only the SIMULATOR_MODE value changes; the other lines and the LF endings come back
            // exactly as written.
            SimulatorSettings.Save(msPath, SimulatorMode.Pmdg);

            Assert.Equal("SIM_MODEL = \"Boeing 737-NG\"\nXP_SERVER_IP = \"127.0.0.1\"\nSIMULATOR_MODE = \"Pmdg\"\n", File.ReadAllText(msPath));
            Assert.Equal(SimulatorMode.Pmdg, SimulatorSettings.Read(msPath));
        }

        [Fact]
        public void FullSaveWritesOnlyTheGivenEndpointFields()
        {
            File.WriteAllText(msPath, "XP_SERVER_IP = \"127.0.0.5\"\r\n");

            // A null address leaves the existing XP_SERVER_IP line alone; the port and the
            // platform are stored as the text "31000" and "FS2024".
            SimulatorSettings.Save(msPath, SimulatorMode.IFly, null, 31000, IFlyPlatform.FS2024);

            Assert.Equal("127.0.0.5", SimulatorSettings.ReadOptional(msPath, "XP_SERVER_IP", null));
            Assert.Equal("31000", SimulatorSettings.ReadOptional(msPath, "XP_PORT", null));
            // The third argument is returned only when the key is absent; here the key exists, so
            // "AUTO" is not used.
            Assert.Equal("FS2024", SimulatorSettings.ReadOptional(msPath, "IFLY_PLATFORM", "AUTO"));
            Assert.Equal(SimulatorMode.IFly, SimulatorSettings.Read(msPath));
        }

        [Fact]
        public void AbsentKeysGiveTheDefaultAndUnknownModesThrow()
        {
            File.WriteAllText(msPath, "SIM_MODEL = \"Boeing 737-NG\"\r\n");
            // A missing SIMULATOR_MODE reads as None, but a name with no SimulatorMode member
            // throws InvalidDataException instead of falling back.
            Assert.Equal(SimulatorMode.None, SimulatorSettings.Read(msPath));
            Assert.Null(SimulatorSettings.ReadOptional(msPath, "XP_PORT", null));

            File.WriteAllText(msPath, "SIMULATOR_MODE = \"Falcon\"\r\n");
            Assert.Throws<InvalidDataException>(() => SimulatorSettings.Read(msPath));
        }

        [Theory]
        [InlineData("127.0.0.1", true)]
        [InlineData("::1", false)]
        [InlineData("localhost", false)]
        public void OnlyIPv4IsAnXPlaneAddress(string address, bool valid)
        {
            // Only dotted IPv4 literals pass; the IPv6 loopback and host names are refused.
            Assert.Equal(valid, SimulatorSettings.IsValidXPlaneAddress(address));
        }
    }
}
