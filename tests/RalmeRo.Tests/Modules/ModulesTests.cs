/*
 * Drives the five-panel Cockpit through each simulator path. It checks the plug-and-fly scan
 * result and board inputs turned into PMDG events, X-Plane commands or iFly commands. It also
 * checks simulator data turned back into LEDs and digits on every board. Each test builds its own
 * Cockpit inside a using, so boards and ports are released before the next test starts. Arrival is
 * checked by polling, so event order and extra events do not fail a test.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using GartevoFlightSimModules;
using GartevoFlightSimModules.Modules;
using GartevoFlightSimModules.Modules.MIP;
using GartevoFlightSimModules.Modules.Pedestal;
using SimCards;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using XPlaneStub;
using Xunit;

namespace RalmeRo.Tests.Modules
{
    public class ModulesTests
    {
        private const int XPlanePort = 32100;

        /// <summary>
        /// One input per panel: MCP CMD A push, MIP gear lever, pedestal NAV knob step, forward
        /// overhead logo switch, aft overhead horn cutout push; and the MIP's DU brightness pot.
        /// </summary>
        private static void MoveOneInputOnEachPanel(Cockpit c)
        {
            // Input 1 on each mother board is the one switch per panel listed above; on the MCP it
            // is the pin wired to CMDA, as the scan test checks.
            foreach (string owner in Cockpit.Owners)
                c.Boards[owner].SetInput("mb", 1, true);
            // Analog 0 at 512 must come back as 512 in the PMDG and iFly tests and as a 0.50 ratio
            // in X-Plane.
            c.Boards["MIP"].SetAnalog("mb", 0, 512);
        }

        [Fact]
        public void ScannedBoardBecomesItsModuleWithDaughters()
        {
            var daughters = new ConcurrentQueue<DaughterEventArgs>();
            using (var c = new Cockpit(() =>
            {
                var m = Cockpit.Pmdg();
                m.DaughterConnected += (s, e) => daughters.Enqueue(e);
                return m;
            }))
            {
                // The MCP is looked up by speedNGmcpPF here and by SimModPF.MCP below, so both
                // keys must lead to the same module.
                Assert.IsType<GartevoFlightSimModules.Modules.MCP.MCP>(c.Mger.FindModPlugAndFly(SimModPF.speedNGmcpPF));
                Assert.IsType<MIP>(c.Mger.FindModPlugAndFly(SimModPF.MIP));
                Assert.IsType<Pedestal>(c.Mger.FindModPlugAndFly(SimModPF.speedNGpedPF));
                Assert.IsType<GartevoFlightSimModules.Modules.FOVER.FWD_Overhead>(c.Mger.FindModPlugAndFly(SimModPF.FWD_Overhead));
                Assert.IsType<GartevoFlightSimModules.Modules.AOVER.AFT_Overhead>(c.Mger.FindModPlugAndFly(SimModPF.AFT_Overhead));
                // Exactly five: one per scanned board and no extras.
                Assert.Equal(5, c.Mger.PlugFlyModsList.Count());

                var mcp = (SimMod_SCEth)c.Mger.FindModPlugAndFly(SimModPF.MCP);
                // The MCP module holds three sub-modules in this order: the MCP itself, then both
                // EFIS panels.
                Assert.Equal(new[] { SimModType.MCP, SimModType.EFIS_Capt, SimModType.EFIS_FO }, mcp.ModulesList.Select(m => m.Type).ToArray());
                Assert.Equal(CompDen.CMDA, mcp.Board.FindIOPin(1, "DI").ConnectedCompID);
                Assert.Equal("127.0.0.23", ModulesCfg.Find(SimModPF.speedNGfohPF).IP);
                Assert.IsType<RudderTrimIDC>(c.Mger.FindIDCMod(SimModPF.speedNGpedPF, SimModType.rudderTrimIDC, ModLoc.none));
                Assert.IsType<NAV_IDC>(((Pedestal)c.Mger.FindModPlugAndFly(SimModPF.Pedestal)).FindMod_IDC(SimModType.NAv_1_2, ModLoc.CENTER));

                // Two daughters per board from the default "do1,disp1", times five boards, gives
                // the 10 awaited here.
                Assert.True(Cockpit.WaitFor(() => daughters.Count >= 10));
                // Every panel must report at least one daughter; Distinct drops each board's
                // second one.
                Assert.Equal(Cockpit.Owners.OrderBy(o => o), daughters.Select(d => d.Owner).Distinct().OrderBy(o => o));
            }
        }

        [Fact]
        public void PmdgModeInputOnEachModuleRaisesPmdgEvent()
        {
            var events = new ConcurrentQueue<PmdgEvtArgs>();
            using (var c = new Cockpit(() =>
            {
                var m = Cockpit.Pmdg();
                m.PmdgEvt += (s, e) => events.Enqueue(e);
                return m;
            }))
            {
                MoveOneInputOnEachPanel(c);
                // Each pair is an event and the exact value it must carry.
                var expected = new[]
                {
                    Tuple.Create(PMDGEvents.EVT_MCP_CMD_A_SWITCH, 0x20000000u),
                    Tuple.Create(PMDGEvents.EVT_GEAR_LEVER, 1u),
                    Tuple.Create(PMDGEvents.EVT_MAIN_INBD_DU_BRIGHTNESS, 512u),
                    Tuple.Create(PMDGEvents.EVT_NAV1_INNER_SELECTOR, 0x4000u),
                    Tuple.Create(PMDGEvents.EVT_OH_LIGHTS_LOGO, 1u),
                    Tuple.Create(PMDGEvents.EVT_OH_ALT_HORN_CUTOUT, 0x20000000u),
                };
                // Matches every expected pair in any order; the failure message lists each event
                // that did arrive.
                Assert.True(Cockpit.WaitFor(() => expected.All(x => events.Any(e => e.miEvt == x.Item1 && e.miVal == x.Item2))),
                    string.Join(", ", events.Select(e => e.miEvt + "=" + e.miVal)));
            }
        }

        [Fact]
        public void ZiboModeInputOnEachModuleReachesXPlane()
        {
            var printed = new ConcurrentQueue<string>();
            // The X-Plane listener queues every printed line, and the manager is pointed at it by
            // address and XPlanePort.
            using (var xplane = new XPlaneStandIn(XPlanePort, printed.Enqueue))
            using (var c = new Cockpit(() => new GartevoFlightSimModsMger(GartevoApp.XPlaneSimModsMger, Aircraft.DHC2, "127.0.0.1", XPlanePort)))
            {
                // Started before the inputs move, so their commands have a connection to go out
                // on.
                c.Mger.XPConnector.Start();
                MoveOneInputOnEachPanel(c);
                var expected = new[]
                {
                    "CMND laminar/B738/autopilot/cmd_a_press",
                    "CMND sim/flight_controls/landing_gear_down",
                    "DREF sim/cockpit2/switches/instrument_brightness_ratio[2] = 0.50",
                    "CMND sim/radios/stby_nav1_fine_up",
                    "CMND laminar/B738/switch/logo_light_on",
                    "CMND laminar/B738/alert/alt_horn_cutout",
                };
                // A prefix match only, so whatever is printed after the command or value does not
                // fail it.
                Assert.True(Cockpit.WaitFor(() => expected.All(x => printed.Any(p => p.StartsWith(x)))), string.Join("\n", printed));
                // Stopped here, before the listener is disposed at the end of its using.
                c.Mger.XPConnector.Stop(1000);
            }
        }

        [Fact]
        public void IFlyModeInputOnEachModuleRaisesExternalEvents()
        {
            var commands = new ConcurrentQueue<IFlyPanelCommand>();
            var pmdg = new ConcurrentQueue<PmdgEvtArgs>();
            using (var c = new Cockpit(() =>
            {
                var m = Cockpit.Pmdg();
                // With routing off, inputs go only to the external handlers; the test ends by
                // requiring that no PMDG event was raised.
                m.SimulatorInputRoutingEnabled = false;
                m.PmdgEvt += (s, e) => pmdg.Enqueue(e);
                m.ExternalDigitalInputWithSnapshot += (idc, pin, initial) =>
                {
                    bool release;
                    IFlyPanelCommand command = idc.ReadIFlyInput(pin, out release);
                    // Reads flagged as the initial snapshot are skipped, so only real input
                    // changes are queued.
                    if (command != null && !initial)
                        commands.Enqueue(command);
                };
                m.ExternalAnalogInput += mod =>
                {
                    // Only a MIP yields analog commands; any other module gives an empty sequence.
                    foreach (var t in (mod as MIP)?.ReadIFlyAnalogInputs() ?? Enumerable.Empty<Tuple<SimMod_IDC, string, IFlyPanelCommand>>())
                        commands.Enqueue(t.Item3);
                };
                return m;
            }))
            {
                MoveOneInputOnEachPanel(c);
                // Each pair is a command number and its Value2; 1202 carries the 512 pot reading.
                var expected = new[] { Tuple.Create(1101, 0), Tuple.Create(1201, 1), Tuple.Create(1202, 512), Tuple.Create(1301, 0), Tuple.Create(1401, 1), Tuple.Create(1501, 0) };
                Assert.True(Cockpit.WaitFor(() => expected.All(x => commands.Any(k => k.Command == x.Item1 && k.Value2 == x.Item2))),
                    string.Join(", ", commands.Select(k => k.Command + "/" + k.Value2)));
                // Checked after the waits, so any PMDG event caused by the moved inputs would
                // already be queued.
                Assert.Empty(pmdg);
            }
        }

        [Fact]
        public void PmdgDataLightsLedAndShowsDigitsOnEachModule()
        {
            using (var c = new Cockpit(Cockpit.Pmdg))
            {
                // Each tuple holds the owner, an LED field and its value, a display field and its
                // value, and the text that display must show.
                var fields = new[]
                {
                    Tuple.Create("MCP", "MCP_annunCMD_A", (object)(byte)1, "MCP_Course", (object)(ushort)123, "\"123"),
                    Tuple.Create("MIP", "MAIN_annunGEAR_locked_L", (object)(byte)1, "MAIN_ChronoElapsedMin", (object)(ushort)42, "\"42"),
                    Tuple.Create("Pedestal", "FIRE_annunENG_OVERHEAT_1", (object)(byte)1, "NAV1_ActiveFreq", (object)11030u, "\"11030"),
                    Tuple.Create("FWD_Overhead", "AIR_annunAUTO_FAIL", (object)(byte)1, "AIR_LandAltWindow", (object)2500, "\"02500"),
                    Tuple.Create("AFT_Overhead", "IRS_annunALIGN_L", (object)(byte)1, "IRS_DisplayLeft", (object)123456u, "\"123456"),
                };
                foreach (var f in fields)
                {
                    // LED fields are sent with SimModPF.None, while display fields name a module
                    // parsed from the owner string, so each owner must also be a SimModPF name.
                    Assert.True(c.Mger.ApplyPmdgField(f.Item2, f.Item3, SimModPF.None));
                    Assert.True(c.Mger.ApplyPmdgField(f.Item4, f.Item5, (SimModPF)Enum.Parse(typeof(SimModPF), f.Item1)));
                }
                foreach (var f in fields)
                {
                    c.Expect(f.Item1, "mother outputs on: 1");
                    // Display text is padded per field: 2500 shows as "02500", while 123456 fills
                    // six digits.
                    c.Expect(f.Item1, "mother displays 1-8 " + f.Item6);
                }
                // ApplyPmdgField returns false for a field sent to the wrong module and for a
                // field that no module shows.
                Assert.False(c.Mger.ApplyPmdgField("MCP_Course", (ushort)5, SimModPF.MIP));
                Assert.False(c.Mger.ApplyPmdgField("AircraftModel", (ushort)1, SimModPF.None));
            }
        }

        [Fact]
        public void XPlaneDataLightsLedAndShowsDigitsOnEachModule()
        {
            using (var xplane = new XPlaneStandIn(XPlanePort, s => { }))
            using (var c = new Cockpit(() => new GartevoFlightSimModsMger(GartevoApp.XPlaneSimModsMger, Aircraft.DHC2, "127.0.0.1", XPlanePort)))
            {
                var values = new[]
                {
                    Tuple.Create("MCP", "laminar/B738/autopilot/cmd_a_status", "laminar/B738/autopilot/course_pilot", 95f, "\"095"),
                    Tuple.Create("MIP", "laminar/B738/annunciator/left_gear_safe", "sim/cockpit2/clock_timer/elapsed_time_minutes", 7f, "\"07"),
                    Tuple.Create("Pedestal", "laminar/B738/annunciator/engine1_ovht", "sim/cockpit2/radios/actuators/nav1_frequency_hz", 10850f, "\"10850"),
                    Tuple.Create("FWD_Overhead", "laminar/B738/annunciator/autofail", "laminar/B738/pressurization/knobs/landing_alt", 1500f, "\"01500"),
                    Tuple.Create("AFT_Overhead", "laminar/B738/annunciator/irs_align_left", "laminar/B738/irs_left1", 3412f, "\"003412"),
                };
                foreach (var v in values)
                {
                    // Values are set before the connector starts, so the first reads after
                    // subscribing already see them.
                    xplane.Set(v.Item2, 1f);
                    xplane.Set(v.Item3, v.Item4);
                }
                c.Mger.XPConnector.Start();
                // Each module subscribes its own datarefs once the connector is running.
                foreach (SimMod_PlugAndFly mod in c.Mger.PlugFlyModsList)
                    mod.SubscribeXP();
                foreach (var v in values)
                {
                    c.Expect(v.Item1, "mother outputs on: 1");
                    // Floats are padded to the display width: 95 shows as "095" and 3412 as
                    // "003412".
                    c.Expect(v.Item1, "mother displays 1-8 " + v.Item5);
                }
                c.Mger.XPConnector.Stop(1000);
            }
        }

        [Fact]
        public void IFlySnapshotDrivesOutputsAndNullSwitchesThemOff()
        {
            // Only the MCP board is built for this test.
            using (var c = new Cockpit(Cockpit.Pmdg, "do1,disp1", "MCP"))
            {
                // The three course digit fields 2, 7 and 0 make the display read "270".
                c.Mger.ReceiveIFlyData(new IFlyData { CMD_A_Switch_Status = 1, Course_1_100_Status = 2, Course_1_10_Status = 7, Course_1_1_Status = 0 });
                c.Expect("MCP", "mother outputs on: 1");
                c.Expect("MCP", "mother displays 1-8 \"270");
                // Null data turns the LED off and blanks all three course digits.
                c.Mger.ReceiveIFlyData(null);
                c.Expect("MCP", "mother outputs on: none");
                c.Expect("MCP", "mother displays 1-8 \"   ");
            }
        }

        [Fact]
        public void FS2020SynchronizationResendsSwitchesAndResetSwitchesOutputsOff()
        {
            var events = new ConcurrentQueue<PmdgEvtArgs>();
            using (var c = new Cockpit(() =>
            {
                var m = Cockpit.Pmdg();
                m.PmdgEvt += (s, e) => events.Enqueue(e);
                return m;
            }, "do1,disp1", "MIP"))
            {
                c.Boards["MIP"].SetInput("mb", 1, true);
                Assert.True(Cockpit.WaitFor(() => events.Any(e => e.miEvt == PMDGEvents.EVT_GEAR_LEVER && e.miVal == 1)));
                // Draining the queue means the gear event found below can only come from the
                // resend.
                while (events.TryDequeue(out _)) { }
                // Reset followed by synchronize resends the current switch positions without any
                // new board input.
                c.Mger.ResetDigitalSynchronizationFS2020();
                c.Mger.SynchronizeDigitalInputsFS2020();
                Assert.Contains(events, e => e.miEvt == PMDGEvents.EVT_GEAR_LEVER && e.miVal == 1);

                // The value is passed as a bool here, where the data test passes a byte.
                c.Mger.ApplyPmdgField("MAIN_annunGEAR_locked_L", true, SimModPF.None);
                c.Expect("MIP", "mother outputs on: 1");
                // A hardware reset must switch the lit LED back off.
                c.Mger.ResetHardwareStateFS2020();
                c.Expect("MIP", "mother outputs on: none");
            }
        }

        [Fact]
        public void RudderTrimOpt2SwapsLeftAndRight()
        {
            var events = new ConcurrentQueue<PmdgEvtArgs>();
            using (var c = new Cockpit(() =>
            {
                var m = Cockpit.Pmdg();
                m.PmdgEvt += (s, e) => events.Enqueue(e);
                return m;
            }, "do1,disp1", "Pedestal"))
            {
                ((RudderTrimIDC)c.Mger.FindIDCMod(SimModPF.speedNGpedPF, SimModType.rudderTrimIDC, ModLoc.none)).SetDir("OPT2");
                // After SetDir("OPT2") above, input 4 on the pedestal mother board must raise the
                // right-trim event.
                c.Boards["Pedestal"].SetInput("mb", 4, true);
                Assert.True(Cockpit.WaitFor(() => events.Any(e => e.miEvt == PMDGEvents.EVT_PED_RUDDER_TRIM_RIGHT)));
                // Checked after the right event arrived, so a left event raised alongside it would
                // already be queued.
                Assert.DoesNotContain(events, e => e.miEvt == PMDGEvents.EVT_PED_RUDDER_TRIM_LEFT);
            }
        }
    }
}
