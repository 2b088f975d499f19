/*
 * Runs the main window against two StandInBoards or an X-Plane listener, and checks what the user
 * sees. That covers the title per mode, the scan tree and its boxes, and the pin window. It also
 * covers saving the config, the options and about dialogs, the update check, the log, the activity
 * lamps, the tray and the release of boards on close. The nested Window owns the boards and the
 * form for one test: the boards exist before the form opens and are disposed after it closes.
 * Dialogs are answered by handlers that set their result or close them, so no test waits on a
 * user.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using SimCardBoard;
using SimCards;
using Xunit;
using XPlaneStub;
using H = RalmeRo.Tests.RalmeRo.Harness;

namespace RalmeRo.Tests.RalmeRo
{
    /// <summary>
    /// The main window against two stand-in boards (MCP 0130 with an output and a display daughter
    /// on host port 34200, MIP 0131 with an input daughter on 34201) or the X-Plane stand-in.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Every window starts from a Boeing 737-NG config with the module lines appended.
        /// </summary>
        private const string Config = "SIM_MODEL = \"Boeing 737-NG\"\n" + H.Modules;

        private sealed class Window : IDisposable
        {
            /// <summary>
            /// The MCP board has an output and a display daughter, so its tree node gets OUT1 and
            /// DISPLAY1 children.
            /// </summary>
            public readonly StandInBoard Mcp = new StandInBoard("127.0.0.36", 34200, "0130", "MCP", "do1,disp1");
            /// <summary>
            /// The MIP board has one input daughter, which yields the 0131-IN1 node.
            /// </summary>
            public readonly StandInBoard Mip = new StandInBoard("127.0.0.37", 34201, "0131", "MIP", "di1");
            public readonly MainFrm Frm;

            public Window(SimulatorMode mode = SimulatorMode.Pmdg, string config = Config, Action<MainFrm> beforeShow = null)
            {
                Frm = H.Open(mode, config, beforeShow);
            }

            public T Get<T>(string field) => H.Get<T>(Frm, field);
            /// <summary>
            /// Searches the whole tree by node name and gives null while the node is not there yet.
            /// </summary>
            public TreeNode Node(string name) => Get<TreeView>("treeView1").Nodes.Find(name, true).FirstOrDefault();
            /// <summary>Waits for the end of the start-up scan, with both boards and their daughters.</summary>
            public void Scanned() => H.Assert(() => Get<Panel>("panelSC_Sim").Enabled && Node("0130-DISPLAY1") != null && Node("0131-IN1") != null);

            public void Dispose()
            {
                // Some tests close the form themselves, so it is closed here only if it is still
                // open.
                if (!Frm.IsDisposed) H.Close(Frm);
                Mcp.Dispose();
                Mip.Dispose();
            }
        }

        [Fact]
        public void TitleFollowsTheMode()
        {
            using (Window w = new Window()) Assert.EndsWith("Gartevo Hardware Connector for MSFS 2020/2024 & PMDG 737", w.Frm.Text);
            using (Window w = new Window(SimulatorMode.IFly)) Assert.Contains(" - iFly 737 MAX / MSFS 2020-2024", w.Frm.Text);
            using (Window w = new Window(SimulatorMode.Zibo))
            {
                // In Zibo mode the title ends with the X-Plane text rather than the MSFS one.
                Assert.EndsWith(" - X-Plane 12 / Zibo 737-800X", w.Frm.Text);
                // X-Plane starts by itself: nothing asks to connect to MSFS.
                Assert.DoesNotContain("MS Flight Simulator", w.Get<Label>("labAcfDes").Text);
            }
        }

        [Fact]
        public void ScanShowsModuleMotherBoardAndDaughters()
        {
            using (Window w = new Window())
            {
                w.Scanned();
                // Mother board 0130 sits under its module node MCP.
                Assert.Equal("MCP", w.Node("0130").Parent.Name);
                // The children follow the order of the daughter list "do1,disp1".
                Assert.Equal(new[] { "0130-OUT1", "0130-DISPLAY1" }, w.Node("0130").Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal("MIP", w.Node("0131").Parent.Name);
                // Finding both boards ticks the matching module boxes.
                Assert.True(w.Get<CheckBox>("cbMcpNG").Checked && w.Get<CheckBox>("cbMipNG").Checked);
            }
        }

        [Fact]
        public void CancellingTheScanLeavesScanningOn()
        {
            using (Window w = new Window())
            {
                // The scan dialog must be open and visible before it can be cancelled.
                H.Assert(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "ScanSimCardsDlg" && f.Visible));
                Form scan = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "ScanSimCardsDlg");
                H.Find<Button>(scan, "butCancel").PerformClick();
                H.Assert(() => w.Get<ToolStripButton>("tsbScanPorts").Enabled);
                // The cancellation is also written to the runtime log file.
                Assert.Contains("SimCard scan cancelled.", File.ReadAllText(H.RuntimeLog));
                // The panel stays disabled, since the scan never completed.
                Assert.False(w.Get<Panel>("panelSC_Sim").Enabled);
            }
        }

        [Fact]
        public void SelectingABoardFillsItsBoxes()
        {
            using (Window w = new Window())
            {
                w.Scanned();
                TextBox tbSC = w.Get<TextBox>("tbSC");
                // The daughter configuration fills the box too, with the name the tree shows.
                H.Assert(() => tbSC.Text.Length > 0);
                Assert.StartsWith("SC-MB", tbSC.Text);
                w.Get<TreeView>("treeView1").SelectedNode = w.Node("0131-IN1");
                // Selecting the daughter shows its mother's name, the daughter's name, the MIP
                // board's IP and host port, and local port 1024.
                Assert.Equal(new[] { "SC-MB0131", "0131-IN1", "127.0.0.37", "34201", "1024" },
                    new[] { "tbSC", "tbDaughterSC", "tbIP", "tbHostPort", "tbLocalPort" }.Select(b => w.Get<TextBox>(b).Text));
                Assert.True(w.Get<Button>("butSC_Config").Enabled);
            }
        }

        [Fact]
        public void BoardWindowShowsLivePinsAndCloseAllClosesIt()
        {
            using (Window w = new Window())
            {
                w.Scanned();
                w.Get<TreeView>("treeView1").SelectedNode = w.Node("0131");
                H.Get<ToolStripButton>(w.Frm, "tsbShowSCWindow").PerformClick();
                // Single fails if the pin window opened twice or not at all.
                Form board = Application.OpenForms.Cast<Form>().Single(f => f.Name == "SimCardPinsFrm");
                Assert.Equal("MIP - SimCard SC-MB0131 - 127.0.0.37", board.Text);
                // The row with "5" in its third column is input 5, whose fifth column shows the
                // pin state.
                ListViewItem input5 = H.Find<ListView>(board, "lvPins").Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == "5");
                // Turning on input 5 of the mother board must reach the open window as "ON".
                w.Mip.SetInput("mb", 5, true);
                H.Assert(() => input5.SubItems[4].Text == "ON");

                ToolStripButton closeAll = H.Get<ToolStripButton>(w.Frm, "tsbCloseAllWindows");
                Assert.True(closeAll.Enabled);
                closeAll.PerformClick();
                H.Assert(() => board.IsDisposed);
                // With no board window left, Close All is disabled again.
                Assert.False(closeAll.Enabled);
            }
        }

        [Fact]
        public void SaveWritesTheModuleLinesAndAsksToRestart()
        {
            using (Window w = new Window())
            {
                w.Scanned();
                string question = null;
                Button save = w.Get<Button>("butConfigFileSave");
                H.Assert(() => save.Enabled);
                // The handler records the question and answers Yes.
                using (H.OnDialog("MessageBoxForm", f => { question = H.Text(f); f.DialogResult = DialogResult.Yes; }))
                {
                    save.PerformClick();
                }
                Assert.Equal("Do you want to restart the application for the changes to take effect?", question);
                string config = File.ReadAllText(H.UserConfig);
                // Each saved line carries the IP the scan found for that board.
                Assert.Contains("SIMMOD737_MCP = \"NG;MCP;ALPHA;1.0;127.0.0.36\"", config);
                Assert.Contains("SIMMOD737_MIP = \"NG;MIP;BRAVO;1.1;127.0.0.37\"", config);
                // Answering Yes closes the window and sets the restart flag; up to 20000 ms is
                // allowed for this.
                H.Assert(() => w.Frm.IsDisposed, 20000);
                Assert.True(Program.RestartRequested);
                // RestartRequested is static, so it is cleared here to leave later tests
                // unaffected.
                Program.RestartRequested = false;
            }
        }

        [Fact]
        public void OptionsChangesTheModeAndOffersARestart()
        {
            using (Window w = new Window())
            {
                string prompt = null;
                // The mode dialog picks Zibo and confirms, and the restart prompt is answered No,
                // so the window stays open.
                using (H.OnDialog("SimulatorModeFrm", f => { H.Find<RadioButton>(f, "rbZibo").Checked = true; H.Find<Button>(f, "butOK").PerformClick(); }))
                using (H.OnDialog("MessageBoxForm", f => { prompt = H.Text(f); f.DialogResult = DialogResult.No; }))
                {
                    H.Get<ToolStripMenuItem>(w.Frm, "optionsToolStripMenuItem").PerformClick();
                }
                Assert.StartsWith("Simulator selection saved. Do you want to restart RalmeRo now?", prompt);
                // The choice is saved to the user config even though no restart happened.
                Assert.Equal(SimulatorMode.Zibo, SimulatorSettings.Read(H.UserConfig));
                Assert.Equal("Saved · restart to apply", w.Get<Label>("simulatorSelectionStatus").Text);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (Window w = new Window())
            {
                H.Get<ToolStripMenuItem>(w.Frm, "aboutToolStripMenuItem").PerformClick();
                Form about = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "AboutFrm");
                Assert.StartsWith("RalmeRo V1.0.0\r\n", H.Find<Label>(about, "labAbout").Text);
                // Closed here, since Window's Dispose only closes the main form.
                about.Close();
            }
        }

        [Fact]
        public void CheckForUpdatesWithoutNetworkSaysItCouldNotCheck()
        {
            using (Window w = new Window())
            {
                // Waits until the start-up release check has finished or was never started: a null
                // task makes the test null != false, which is true.
                H.Assert(() => w.Get<Task>("moReleaseCheckTask")?.IsCompleted != false);
                string answer = null;
                // The handler records the answer and closes the message box.
                using (H.OnDialog("MessageBoxForm", f => { answer = H.Text(f); f.Close(); }))
                {
                    // The first item of the Help menu is the update check.
                    H.Get<ToolStripMenuItem>(w.Frm, "helpToolStripMenuItem").DropDownItems[0].PerformClick();
                    H.Assert(() => answer != null);
                }
                Assert.Equal("Could not check for updates. Check your Internet connection and try again later.", answer);
            }
        }

        [Fact]
        public void LogAndActivityLampFollowBoardInput()
        {
            int ui = Environment.CurrentManagedThreadId;
            var writers = new System.Collections.Concurrent.ConcurrentBag<int>();
            // Attached before the form is shown, so start-up log lines are counted too.
            using (Window w = new Window(beforeShow: f => H.Get<TextBox>(f, "tbLog").TextChanged += (s, e) => writers.Add(Environment.CurrentManagedThreadId)))
            {
                w.Scanned();
                Assert.Contains("SimCard Daughter Board found: 0131-IN1", w.Get<TextBox>("tbLog").Text);
                // Every line, the boards' own ones too, is written on the UI thread.
                Assert.All(writers, id => Assert.Equal(ui, id));
                // Index 1 reacts to MIP input; index 0 must stay null because nothing else moves.
                bool?[] lamps = w.Get<bool?[]>("moInputActivityStates");
                // The lamp follows the input both ways: on when pressed, off when released.
                w.Mip.SetInput("mb", 9, true);
                H.Assert(() => lamps[1] == true);
                w.Mip.SetInput("mb", 9, false);
                H.Assert(() => lamps[1] == false);
                // A daughter's input blinks its module's lamp too.
                w.Mip.SetInput("di1", 5, true);
                H.Assert(() => lamps[1] == true);
                Assert.Null(lamps[0]);
            }
        }

        [Fact]
        public void MinimiseGoesToTheTray()
        {
            // Minimising needs a window manager on the display: openbox plays the desktop's.
            using (Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Gives openbox time to take the display before the window opens.
                System.Threading.Thread.Sleep(1500);
                // The window manager is killed in finally, even when the window check fails.
                try
                {
                    using (Window w = new Window())
                    {
                        w.Frm.WindowState = FormWindowState.Minimized;
                        // A minimised window hides itself and shows the tray icon instead.
                        H.Assert(() => !w.Frm.Visible && w.Get<NotifyIcon>("notifyIcon1").Visible);
                    }
                }
                finally { wm.Kill(); }
            }
        }

        [Fact]
        public void ZiboConnectsToXPlaneAndShowsTheAircraft()
        {
            using (XPlaneStandIn xplane = new XPlaneStandIn(31011, s => { }))
            {
                // Values are set before the window opens, so the first connection reads them.
                xplane.Set("sim/time/total_running_time_sec", 12);
                xplane.SetString("sim/aircraft/view/acf_descrip", "Boeing 737-800X");
                xplane.SetString("sim/aircraft/view/acf_tailnum", "ZB738");
                // The appended XP lines point the window at the listener on port 31011.
                using (Window w = new Window(SimulatorMode.Zibo, Config + "XP_SERVER_IP = \"127.0.0.1\"\nXP_PORT = \"31011\"\n"))
                {
                    H.Assert(() => w.Get<Label>("labAcfDes").Text == "Aircraft: Boeing 737-800X" && w.Get<Label>("labArfTail").Text == "Tail: ZB738");
                    Assert.Equal("X-Plane connected / Zibo mode", w.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                }
            }
        }

        [Fact]
        public void ClosingReleasesTheBoards()
        {
            using (Window w = new Window())
            {
                w.Scanned();
                // The MIP board comes back with a second input daughter, and the window is closed
                // while the board's thread, inside that telegram, waits on the UI thread to add
                // the daughter's node (the UI thread does not pump until it closes).
                w.Mip.Dispose();
                // Same IP, port and ID as the MIP board, but with a second input daughter, so its
                // telegram needs a new tree node.
                using (new StandInBoard("127.0.0.37", 34201, "0131", "MIP", "di1,di2"))
                {
                    // Gives the board time to send that telegram before the window closes.
                    System.Threading.Thread.Sleep(500);
                    H.Close(w.Frm);
                }
                // Both a null and an empty list pass.
                Assert.Empty(SimCardsMger.MotherBoardsList ?? new System.Collections.Generic.List<SimCardMother>());
                // Binding host port 34200 throws SocketException if the MCP mother board still
                // held it, so this proves the port was released.
                new UdpClient(34200).Dispose();
            }
        }
    }
}
