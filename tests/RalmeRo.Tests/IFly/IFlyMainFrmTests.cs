/*
 * End-to-end tests of MainFrm in iFly mode through IFlyCockpit. Aircraft values must light board
 * LEDs, board inputs must become iFly commands, and losing or disconnecting the aircraft must turn
 * the outputs off. Harness.Pump keeps the form's message loop running until the expected board
 * telegram or command appears, and the latest text is passed as the failure message.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GartevoFlightSimModules.Modules;
using SimDefinitions;
using SimDefinitions.IFly;
using Xunit;
using H = RalmeRo.Tests.RalmeRo.Harness;

namespace RalmeRo.Tests.IFly
{
    public class IFlyMainFrmTests
    {
        [Fact]
        public void SnapshotValueLightsTheMappedLed()
        {
            using (IFlyCockpit c = new IFlyCockpit())
            {
                // CMD_A_Switch_Status at 1 must light mother output 1.
                c.Aircraft.Set("CMD_A_Switch_Status", "1");
                Assert.True(H.Pump(() => c.Last("outputs on") == "MCP mother outputs on: 1"), c.Last("outputs on"));
                Assert.Contains("connected", c.Status);
            }
        }

        [Fact]
        public void BoardSwitchSendsItsCommand()
        {
            using (IFlyCockpit c = new IFlyCockpit())
            {
                // Board input 1 must send command 1101 with click 1 and value 0.
                c.Board.SetInput("mb", 1, true);
                Assert.True(H.Pump(() => c.Commands.Contains("1101 click 1 value 0")), string.Join(", ", c.Commands));
            }
        }

        [Fact]
        public void MaintainedSelectorIsReplayedAfterReconnect()
        {
            using (IFlyCockpit c = new IFlyCockpit())
            {
                // Input 2 is a maintained selector and is sent as 1102 click 1 value 1. When the
                // aircraft goes away the outputs drop to none; when a new aircraft starts, the
                // held position is sent again with click 0.
                c.Board.SetInput("mb", 2, true);
                Assert.True(H.Pump(() => c.Commands.Contains("1102 click 1 value 1")), string.Join(", ", c.Commands));
                c.Aircraft.Dispose();
                Assert.True(H.Pump(() => c.Status.Contains("not found")), c.Status);
                Assert.Equal("MCP mother outputs on: none", c.Last("outputs on"));
                c.StartAircraft();
                Assert.True(H.Pump(() => c.Commands.Contains("1102 click 0 value 1")), string.Join(", ", c.Commands));
            }
        }

        [Fact]
        public void DisconnectStopsIFly()
        {
            using (IFlyCockpit c = new IFlyCockpit())
            {
                c.Aircraft.Set("CMD_A_Switch_Status", "1");
                Assert.True(H.Pump(() => c.Last("outputs on") == "MCP mother outputs on: 1"));
                // In iFly mode this button disconnects: the status reads "iFly disconnected", the
                // outputs are cleared, and during a 500 ms wait a board input sends nothing.
                H.Get<Button>(c.Frm, "butConnectSimConnect").PerformClick();
                Assert.True(H.Pump(() => c.Last("outputs on") == "MCP mother outputs on: none"), c.Last("outputs on"));
                Assert.Equal("iFly disconnected", c.Status);
                c.Board.SetInput("mb", 1, true);
                H.Pump(() => false, 500);
                Assert.DoesNotContain("1101 click 1 value 0", c.Commands);
            }
        }

        [Fact]
        public void UnchangedMaintainedPositionWithReconnectStateIsNotSentAgain()
        {
            using (IFlyCockpit c = new IFlyCockpit())
            {
                // DispatchIFlyInput is private and is reached by reflection. Two calls with
                // identical arguments for a maintained command must send 1190 only once, and the
                // ReconnectState command 1191 must not cause an extra send.
                MethodInfo dispatch = typeof(MainFrm).GetMethod("DispatchIFlyInput", BindingFlags.Instance | BindingFlags.NonPublic);
                SimMod_IDC module = new SimMod_IDC(SimModType.MCP, ModLoc.none);
                IFlyPanelCommand toggle = new IFlyPanelCommand { Command = 1190, Maintained = true, ReconnectState = new IFlyPanelCommand { Command = 1191, Value2 = 1 } };
                dispatch.Invoke(c.Frm, new object[] { module, "SEL", toggle, false });
                dispatch.Invoke(c.Frm, new object[] { module, "SEL", toggle, false });
                H.Pump(() => false, 500);
                Assert.Single(c.Commands, k => k.StartsWith("1190 "));
            }
        }
    }
}
