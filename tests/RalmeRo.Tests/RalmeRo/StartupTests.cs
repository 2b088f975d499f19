/*
 * Calls Program's start-up steps by name against a fresh home directory. It checks that the config
 * is seeded and the simulator question is asked only once. It also checks that --sim=zibo imports
 * the Zibo profile and runs its window, and that a profile for the wrong model opens the recovery
 * dialog instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using H = RalmeRo.Tests.RalmeRo.Harness;

namespace RalmeRo.Tests.RalmeRo
{
    /// <summary>Program's start: config seeding, the simulator choice, the Zibo profile, the run.</summary>
    public class StartupTests
    {
        /// <summary>
        /// Zibo needs SIM_MODEL Boeing 737-NG; the bad-profile test swaps that model out.
        /// </summary>
        private const string Zibo = "SIM_MODEL = \"Boeing 737-NG\"\nXP_SERVER_IP = \"127.0.0.1\"\nXP_PORT = \"31010\"\nSCAN_FIRST_PORT = \"34220\"\n";

        [Fact]
        public void FirstStartSeedsConfigAndAsksForTheSimulatorOnce()
        {
            H.NewHome();
            int asked = 0;
            using (H.OnDialog("SimulatorModeFrm", f => { asked++; H.Find<RadioButton>(f, "rbPmdg").Checked = true; H.Find<Button>(f, "butOK").PerformClick(); }))
            {
                H.Call("InitializeRuntimeConfiguration");
                Assert.True((bool)H.Call("SelectAvailableSimulator"));
            }
            // Asked exactly once on first start, with PMDG chosen.
            Assert.Equal(1, asked);
            Assert.Contains("SIMMOD737_MCP", File.ReadAllText(H.UserConfig));
            Assert.Equal(SimulatorMode.Pmdg, SimulatorSettings.Read(H.UserConfig));

            // Had the dialog appeared again, this handler would bump asked, so asked staying at 1
            // proves it did not.
            using (H.OnDialog("SimulatorModeFrm", f => { asked++; f.Close(); }))
            {
                H.Call("InitializeRuntimeConfiguration");
                Assert.True((bool)H.Call("SelectAvailableSimulator"));
                // Lets any pending dialog open while the handler is still registered.
                Application.DoEvents();
            }
            Assert.Equal(1, asked);
            Assert.Equal(SimulatorMode.Pmdg, SimulatorSettings.Read(H.UserConfig));
        }

        [Fact]
        public void SimZiboImportsTheProfileRunsTheZiboWindowAndLogsTheStop()
        {
            // SIMULATOR_MODE None alone would lead to the question, so the command line has to
            // override it.
            H.NewHome("SIMULATOR_MODE = \"None\"\n" + Zibo);
            string title = null;
            bool asked = false;
            using (H.OnDialog("SimulatorModeFrm", f => { asked = true; f.Close(); }))
            using (H.OnDialog("MainFrm", f => { title = f.Text; f.Close(); }))
            {
                H.Call("Main", new object[] { new[] { "--sim=zibo" } });
            }
            // The --sim argument skips the chooser entirely.
            Assert.False(asked);
            Assert.Contains("X-Plane 12 / Zibo 737-800X", title);
            string profile = Path.Combine(H.UserDir, "Zibo", "config.ini");
            Assert.Contains("XP_PORT = \"31010\"", File.ReadAllText(profile));
            string log = File.ReadAllText(H.RuntimeLog);
            Assert.Contains("Active configuration: " + profile, log);
            Assert.EndsWith("RalmeRo application stopped." + Environment.NewLine, log);
        }

        [Fact]
        public void BadZiboProfileOpensTheRecoveryDialog()
        {
            H.NewHome(Zibo.Replace("737-NG", "737 MAX"));
            string message = null;
            using (H.OnDialog("SimulatorModeFrm", f => { message = H.Find<Label>(f, "labMessage").Text; f.Close(); }))
            {
                H.Call("Main", new object[] { new[] { "--sim=zibo" } });
            }
            Assert.Equal("Profile error: Zibo profile requires Boeing 737-NG.", message);
            // A profile error leaves no Zibo profile file behind.
            Assert.False(File.Exists(Path.Combine(H.UserDir, "Zibo", "config.ini")));
        }
    }
}
