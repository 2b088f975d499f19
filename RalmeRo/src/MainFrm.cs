/*
 * The main window of the hardware connector. It drives one of three simulator links, chosen by the
 * mode fixed at startup: SimConnect for MSFS, an X-Plane connector for Zibo, or an iFly client.
 * Load reads the configuration, builds the module tree and the modules manager, subscribes the
 * manager's events, and then queues the SimCard scan. UnsubscribeApplicationEvents removes the
 * same handlers. Log text from any thread goes through AddLog, which writes a diagnostic record
 * and marshals the text onto the UI thread, where the log box is kept bounded. Restart requests
 * are held in a flag until FormClosing has finished its cleanup.
 */
using GartevoFlightSimModules;
using GartevoFlightSimModules.Modules;
using SimCards;
using SimDefinitions;
using SimDefinitions.Events;
using RalmeRo.IFly;
using RalmeRo.Properties;
using RalmeRo.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.FlightSimulator.SimConnect;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace RalmeRo
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Window-message id in the WM_USER range (0x400 + 2). It is public so code outside the
        /// form can use the same number.
        /// </summary>
        public const int WM_USER_SIMCONNECT = 0x402;
        /// <summary>
        /// When an append would push the log box past this many characters, the oldest lines are
        /// cut so that about UI_LOG_TRIM_TO_CHARS remain. The 50000-character gap means trimming
        /// happens once per burst of logging, not on every append.
        /// </summary>
        private const int MAX_UI_LOG_CHARS = 200000;
        private const int UI_LOG_TRIM_TO_CHARS = 150000;
        /// <summary>
        /// Read once from Program when the form is created and never reassigned. A mode saved later
        /// from the options dialog only takes effect after a restart.
        /// </summary>
        private readonly SimulatorMode activeSimulatorMode = Program.ActiveSimulatorMode;
        private bool IsZibo => activeSimulatorMode == SimulatorMode.Zibo;
        private System.Timers.Timer moAutoConnectTimer;

        private SimConnectionState meSimConnectionState = SimConnectionState.Disconnected;
        private int miAutoConnectUiPending;
        private int miReconnectUiPending;
        private bool mbClosingApplication;
        private long mlConnectAttemptStartedTimestamp;
        private const int SIMCONNECT_OPEN_TIMEOUT_SECONDS = 10;
        public string LocalIPWithSimCards;
        public string LocalIPDen;
        private GartevoFlightSimModules.ModulesCfg oMod;
        private List<string> mlIPsLocals = new List<string>();
        /// <summary>
        /// True when the previous append ended with a line break, so the next text starts a new
        /// line and gets a timestamp prefix.
        /// </summary>
        private bool mbNextDate = true;
        private string msLastPmdgSdkDiagnosticKey = string.Empty;

        private IFlyClient iflyClient;
        private System.Windows.Forms.Timer iflyTimer;
        private string iflyLastStatus;
        private volatile bool iflyAcceptInputs;
        private int iflySession;
        private bool iflyWasConnected;
        private bool iflyReplaySelectors;
        private readonly object iflyInputLock = new object();
        private readonly Dictionary<string, SimDefinitions.IFly.IFlyPanelCommand> iflySelectors = new Dictionary<string, SimDefinitions.IFly.IFlyPanelCommand>();
        private readonly Dictionary<string, SimMod_IDC> iflySelectorOwners = new Dictionary<string, SimMod_IDC>();

        private XPGartevoConnector.XPlaneConnector xpConnector;
        private bool xpStarted;
        private bool xpConnected;
        private int xpGeneration;
        private DateTime xpLastPacket;
        private System.Windows.Forms.Timer xpTimer;
        /// <summary>
        /// Default X-Plane endpoint passed to the modules manager in Zibo mode. 49000 is X-Plane's
        /// standard UDP port.
        /// </summary>
        private string xplaneAddress = "127.0.0.1";
        private int xplanePort = 49000;
        private readonly List<IDisposable> xpSubscriptions = new List<IDisposable>();
        private readonly HashSet<SimMod_PlugAndFly> xpModules = new HashSet<SimMod_PlugAndFly>();
        private bool mbInputActivityPaintSubscribed;
        /// <summary>
        /// One slot per panel, indexed by GetInputActivityIndex. Null draws only the red outline,
        /// true fills the circle green and false fills it red.
        /// </summary>
        private readonly bool?[] moInputActivityStates = new bool?[5];
        private RadioButton radioZibo;
        private RadioButton radioPmdg;
        private RadioButton radioIFly;
        private Label simulatorSelectionStatus;
        private bool updatingSimulatorSelection;
        private SimulatorMode displayedSimulatorMode = SimulatorMode.None;
        private string msCurrentAircraftTitle = string.Empty;
        private GartevoFlightSimModsMger moGartevoFlightSimModsMger;
        private AlbatrossService.AlbatrossMger moAlbatrossMger;
        /// <summary>
        /// TryConnect reads this as a simulator release: 11 or below is reported as MSFS 2020, and
        /// 12 or above as MSFS 2024.
        /// </summary>
        private uint _fsRelease = 0;
        private string msSimModel;
        private SimDefinitions.Aircraft miSimModel;
        private bool mbActiveFSMods = false;
        private CancellationTokenSource moSimCardScanCts;
        private Task moSimCardScanTask;
        private CancellationTokenSource moReleaseCheckCts;
        private Task moReleaseCheckTask;
        private bool mbSimCardInputEventsSubscribed = false;
        private bool mbCloseInProgress = false;
        private bool mbCloseCleanupCompleted = false;
        /// <summary>
        /// Holds a restart request made before close cleanup has completed; FormClosing later
        /// copies it to Program.
        /// </summary>
        private bool mbRestartRequested = false;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStrip toolStrip1;
        private SplitContainer splitContainerMain;
        private TreeView treeView1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private StatusStrip statusStrip1;
        private TextBox tbLog;
        private Panel panelSC_Sim;
        private ImageList imageListGen;
        private CheckBox cbFOverNG;
        private CheckBox cbAOverNG;
        private CheckBox cbMcpNG;
        private CheckBox cbMipNG;
        private TabControl tabCtrlSimMods;
        private TabPage tabNgSimMods;
        private TabPage tabPage2;
        private Label label136;
        private Label label135;
        private TextBox tbLocalPort;
        private Label label129;
        private TextBox tbHostPort;
        private CheckBox cbPedNG;
        private Label label137;
        private Label label174;
        private TextBox tbDaughterSC;
        private ImageList imageListTree24;
        private GroupBox grSimCards;
        private PictureBox pictureBox2;
        private Panel panel3;
        private PictureBox picLogo;
        private GroupBox grSim;
        private PictureBox picSim;
        private RadioButton rb737MAX;
        private RadioButton rb737NG;
        private GroupBox gbFlightSimulator;
        private CheckBox cbLog;
        private TabControl tabControlMods;
        private TabPage tabLog;
        private TabPage tabLocalNet;
        private ListView LocalIpsListView;
        private Button butSC_Config;
        private TextBox tbSC;
        private TextBox tbIP;
        private TabPage tapMods;
        public Label labArfTail;
        public Label labAcfDes;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStripNotify;
        private ToolStripMenuItem tsmiConnectSimConnect;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiExit;
        private ToolStripTextBox tstbGartevo;
        private ToolStripMenuItem showToolStripMenuItem;
        private Button butConfigFileSave;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem ScanGartevoModulesToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private GroupBox groupBoxMcp;
        private ComboBox cbMcpLine;
        private Label label19;
        private Label label24;
        private ComboBox cbAftOverLine;
        private Label label26;
        private ComboBox cbFwdOverLine;
        private Label label25;
        private ComboBox cbPedLine;
        private Label label7;
        private ComboBox cbMipLine;
        private Label label5;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton cutToolStripButton1;
        private ToolStripButton copyToolStripButton1;
        private ToolStripButton pasteToolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbScanPorts;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton helpToolStripButton;
        private ComboBox cbCapCommType;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private Panel panel2;
        private ToolStrip toolStrip2;
        private ToolStripButton tsbShowSCWindow;
        private ToolStripButton tsbCloseAllWindows;
        private ComboBox cbMcpVer;
        private ComboBox cbEfisVer;
        private ComboBox cbRudderVer;
        private ComboBox cbAftOverVer;
        private ComboBox cbFwdOverVer;
        private ComboBox cbPedVer;
        private ComboBox cbMipVer;
        private ComboBox cbRudderDir;
        private Label label6;
        private ComboBox cbFOCommType;
        private Label label8;
        private CheckBox cbFOEfis;
        private CheckBox cbCapEfis;
        public ToolStripStatusLabel toolStripStatusLabel1;
        public Button butConnectSimConnect;
        private ComboBox cbNavDigits;
        private Label label2;

        public MainFrm()
        {
            // InitializeComponent must run first so that the designer controls exist before the
            // simulator selection controls are set up.
            InitializeComponent();
            InitializeSimulatorSelection();

            // The update item is added in code at the top of the Help menu rather than in the
            // designer.
            var updates = new ToolStripMenuItem("Check for updates...");
            helpToolStripMenuItem.DropDownItems.Insert(0, updates);

            updates.Click += async (s, e) =>
            {
                // The token source is only created in Load. A click before Load, or after the
                // token has been cancelled, does nothing.
                if (moReleaseCheckCts == null || moReleaseCheckCts.IsCancellationRequested)
                {
                    return;
                }

                // The startup check launched in Load is stored in the same field, so a click is
                // ignored while that check or an earlier manual check is still running.
                if (moReleaseCheckTask != null && !moReleaseCheckTask.IsCompleted)
                {
                    return;
                }

                // The item stays disabled for the whole await. The finally block re-enables it
                // unless the form was disposed while the check was running.
                updates.Enabled = false;

                try
                {
                    // Passes true for the third argument, where the automatic check in Load passes
                    // false.
                    moReleaseCheckTask = CheckReleaseAsync(Assembly.GetExecutingAssembly().GetName().Version.ToString(), moReleaseCheckCts.Token, true);
                    await moReleaseCheckTask;
                }
                finally
                {
                    if (!this.IsDisposed)
                    {
                        updates.Enabled = true;
                    }
                }
            };
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            // The MSFS/PMDG title is the default; the Zibo and iFly branches below overwrite it.
            this.Text = "RalmeRo V" + Application.ProductVersion + " - Gartevo Hardware Connector for MSFS 2020/2024 & PMDG 737";
            if (IsZibo)
            {
                this.Text = "RalmeRo V" + Application.ProductVersion + " - X-Plane 12 / Zibo 737-800X";
                gbFlightSimulator.Text = "X-Plane 12 / Zibo";
            }
            if (IsIFly)
            {
                this.Text = "RalmeRo V" + Application.ProductVersion + " - iFly 737 MAX / MSFS 2020-2024 (MCP + EFIS + MIP + overheads + pedestal)";
            }

            RefreshSimulatorSelection();

            tstbGartevo.Text = "©" + DateTime.Now.Year.ToString() + " Gartevo";

            // In Zibo mode the label keeps its designer text, because the MSFS connect prompt does
            // not apply.
            if (!IsZibo)
                labAcfDes.Text = "Press the “Connect” button to establish the connection to the MS Flight Simulator";

            AddLog("Starting the application", false, true);

            // The startup release check is not awaited. Its token source and task are kept so the
            // menu handler can see whether it is still running and so it can be cancelled.
            moReleaseCheckCts = new CancellationTokenSource();
            moReleaseCheckTask = CheckReleaseAsync(Assembly.GetExecutingAssembly().GetName().Version.ToString(), moReleaseCheckCts.Token, false);

            // Nothing below runs if ReadConfig fails, which leaves the modules manager null with
            // no handlers attached. UnsubscribeApplicationEvents checks for that null.
            if (ReadConfig())
            {
                LoadMainTree();

                // Zibo mode builds the X-Plane manager with the DHC2 aircraft value and the
                // X-Plane endpoint. Every other mode builds the 737 manager for the aircraft in
                // miSimModel.
                moGartevoFlightSimModsMger = IsZibo
                    ? new GartevoFlightSimModules.GartevoFlightSimModsMger(SimDefinitions.GartevoApp.XPlaneSimModsMger, SimDefinitions.Aircraft.DHC2, xplaneAddress, xplanePort)
                    : new GartevoFlightSimModules.GartevoFlightSimModsMger(SimDefinitions.GartevoApp.GARTEVO_737_SimMods, miSimModel);
                // Input routing in the manager is switched off only in iFly mode.
                moGartevoFlightSimModsMger.SimulatorInputRoutingEnabled = !IsIFly;
                moAlbatrossMger = new AlbatrossService.AlbatrossMger(this, moGartevoFlightSimModsMger);
                moAlbatrossMger.RestartEvt += OnRestart;

                moGartevoFlightSimModsMger.AddEthMod += OnAddEthMod;
                moGartevoFlightSimModsMger.SimMod_RaspberryAdded_Event += AddSimMod_Raspberry;
                moGartevoFlightSimModsMger.SimModEthInputsChanged_Event += DigInputsSimModEth_Changed;
                moGartevoFlightSimModsMger.DaughterConfChanged += OnDaughterConfChanged;
                moGartevoFlightSimModsMger.DaughterConnected += OnDaughterConnected;
                moGartevoFlightSimModsMger.DaughterDisconnected += DaughterDisconnected;
                moGartevoFlightSimModsMger.LogMessage += OnNewLog;

                // Hooks the input-activity circles onto the panel tab before any board can report
                // input.
                CreateCircles();
                if (IsZibo)
                {
                    InitializeXPlane();
                }
                if (IsIFly)
                {
                    ToggleIFly();
                }
                // The scan is not awaited here. Its task is only awaited by FormClosing. It starts
                // once Load has returned: until then Mono's InvokeRequired is false on every
                // thread, and the boards' threads would write the log box themselves.
                BeginInvoke(new MethodInvoker(() => StartSimCardsScanAsync()));
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stays null if the settings file cannot be read, in which case the dialog opens with
            // no preselected mode and shows the warning.
            SimulatorMode? storedMode = null;
            string warning = null;

            try
            {
                storedMode = SimulatorSettings.Read(Program.SettingsFilePath);
            }
            catch (Exception exception)
            {
                warning = "The saved simulator selection is invalid. Please select a mode.";
                RalmeRoDiagnostics.WriteException("Reading simulator options", exception);
            }

            using (var frm = new SimulatorModeFrm(storedMode, false, warning))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    // The X-Plane address is saved only for Zibo and the iFly platform only for
                    // iFly; both are null otherwise. The port is always saved.
                    SimulatorSettings.Save(
                        Program.SettingsFilePath,
                        frm.SelectedMode,
                        frm.SelectedMode == SimulatorMode.Zibo ? frm.XPlaneAddress : null,
                        frm.XPlanePort,
                        frm.SelectedMode == SimulatorMode.IFly ? frm.IFlyPlatform : (IFly.IFlyPlatform?)null);
                    // The label is refreshed first, then the user is asked about a restart,
                    // because the running mode field is readonly.
                    RefreshSimulatorSelection();
                    PromptSimulatorRestart(frm.SelectedMode);
                }
                catch (Exception exception)
                {
                    RalmeRoDiagnostics.WriteException("Saving simulator options", exception);
                    MessageBox.Show(
                        this,
                        "The selection could not be saved.\r\n\r\n" + exception.Message,
                        "RalmeRo Configuration Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }


        public void OnRestart(object sender, bool e)
        {
            // A false argument is ignored; only true starts the restart path.
            if (e)
            {
                RequestApplicationRestart();
            }
        }

        /// <summary>
        /// A restart requested after cleanup has finished goes straight to
        /// Program.RestartRequested. Before that, it is kept in mbRestartRequested, which FormClosing
        /// copies to Program when its cleanup is done. Both paths then close the form.
        /// </summary>
        private void RequestApplicationRestart()
        {
            if (mbCloseCleanupCompleted)
            {
                Program.RestartRequested = true;
                Close();
            }
            else
            {
                mbRestartRequested = true;
                Close();
            }
        }

        private void OnNewLog(object sender, FsLogEventArgs e)
        {
            // A null event argument is dropped without logging.
            if (e == null)
            {
                return;
            }

            AddLog(e.Log, e.Critical, true);
        }

        public void AddLog(string sLog, bool bCritical = false, bool bReturn = true)
        {
            // The diagnostic record is written before the disposal check, so messages still reach
            // it during shutdown and when the UI log checkbox is off.
            RalmeRoDiagnostics.WriteRuntime(sLog, bCritical);

            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            // BeginInvoke posts the append without blocking the calling thread. The two catches
            // swallow the failure when the window handle is gone or is being torn down.
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        AppendLogToUi(sLog, bCritical, bReturn);
                    }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }

                return;
            }

            AppendLogToUi(sLog, bCritical, bReturn);
        }

        private void AppendLogToUi(string log, bool critical, bool addReturn)
        {
            // The checkbox only gates the on-screen log; AddLog has already written the diagnostic
            // record.
            if (this.IsDisposed || this.Disposing || !cbLog.Checked)
            {
                return;
            }

            // The timestamp is added only at the start of a line. For example, AddLog("Scanning",
            // false, false) followed by AddLog("done") produces a single stamped line, "<time>:
            // Scanningdone".
            string value =
                (mbNextDate ? DateTime.Now.ToString() + ": " : string.Empty) +
                (log ?? string.Empty) +
                (addReturn ? "\r\n" : string.Empty);

            // Worked case: with 199990 characters shown and a 20-character entry, 200010 exceeds
            // 200000. trimTo becomes 199990 - 150000 = 49990 and then moves just past the next
            // '\n', so whole lines are removed and about 150000 characters remain.
            if (tbLog.TextLength + value.Length > MAX_UI_LOG_CHARS)
            {
                // If the box holds 150000 characters or fewer (a single very large entry), trimTo
                // is 0. Nothing is removed, and the box may grow past the cap.
                int trimTo = Math.Max(0, tbLog.TextLength - UI_LOG_TRIM_TO_CHARS);

                if (trimTo > 0)
                {
                    int newLine = tbLog.Text.IndexOf('\n', trimTo);

                    if (newLine >= 0)
                    {
                        trimTo = newLine + 1;
                    }

                    // Selecting the head and replacing it with an empty string removes the oldest
                    // text in place, without resetting the whole Text property.
                    tbLog.Select(0, Math.Min(trimTo, tbLog.TextLength));
                    tbLog.SelectedText = string.Empty;
                }
            }

            tbLog.AppendText(value);
            // Records whether this entry ended its line, which decides whether the next append is
            // timestamped.
            mbNextDate = addReturn;
        }

        private void CreateCircles()
        {
            // The flag keeps the Paint handler from being attached twice if this method runs
            // again.
            if (mbInputActivityPaintSubscribed || tabNgSimMods == null || tabNgSimMods.IsDisposed)
            {
                return;
            }

            tabNgSimMods.Paint += TabNgSimMods_Paint;
            mbInputActivityPaintSubscribed = true;
            tabNgSimMods.Invalidate();
        }

        private void TabNgSimMods_Paint(object sender, PaintEventArgs e)
        {
            if (e == null || e.Graphics == null)
            {
                return;
            }

            using (Pen pen = new Pen(Color.Red, 1))
            {
                const int diameter = 10;
                const int x = 150;

                for (int i = 0; i < moInputActivityStates.Length; i++)
                {
                    // The five circles are 10 px across, at x 150 and y 17, 39, 61, 83 and 105,
                    // one per panel row.
                    int y = 17 + i * 22;
                    e.Graphics.DrawEllipse(pen, x, y, diameter, diameter);

                    bool? state = moInputActivityStates[i];
                    if (state.HasValue)
                    {
                        using (SolidBrush brush = new SolidBrush(state.Value ? Color.LightGreen : Color.Red))
                        {
                            // The fill is inset by 1 px on each side, so the red outline stays
                            // visible around it.
                            e.Graphics.FillEllipse(brush, x + 1, y + 1, diameter - 2, diameter - 2);
                        }
                    }
                }
            }
        }

        private int GetInputActivityIndex(string moduleOwner)
        {
            // These keys are the same names as the panel nodes handled in treeView1_AfterSelect.
            // Any other owner returns -1 and is ignored by the caller.
            switch (moduleOwner)
            {
                case "MCP": return 0;
                case "MIP": return 1;
                case "FWD_Overhead": return 2;
                case "AFT_Overhead": return 3;
                case "Pedestal": return 4;
                default: return -1;
            }
        }

        private void ToggleInputActivity(string moduleOwner)
        {
            int index = GetInputActivityIndex(moduleOwner);
            if (index < 0 || index >= moInputActivityStates.Length)
            {
                return;
            }

            bool? state = moInputActivityStates[index];
            // A null state becomes true, then each call flips the value. So the first activity
            // shows green, and later activity alternates green and red.
            moInputActivityStates[index] = !(state.HasValue && state.Value);
            // Only the circle's area is repainted. The 14x14 box at (148, 15 + 22*index) covers
            // the 10 px circle at (150, 17 + 22*index) with a 2 px margin; for index 2 it spans y
            // 59 to 73 around a circle at 61 to 71.
            tabNgSimMods.Invalidate(new Rectangle(148, 15 + index * 22, 14, 14));
        }


        private void butConnectSimConnect_Click(object sender, EventArgs e)
        {
            TryConnect();
        }

        private void TryConnect()
        {
            // iFly and Zibo modes return before the SimConnect state switch, so they never log the
            // label text at the end of this method.
            if (IsIFly)
            {
                ToggleIFly();
                return;
            }

            if (IsZibo)
            {
                // In Zibo mode the same button starts or stops the X-Plane link, depending on
                // xpStarted.
                if (xpStarted)
                {
                    StopXPlane();
                }
                else
                {
                    StartXPlane();
                }

                return;
            }

            try
            {
                switch (meSimConnectionState)
                {
                    case SimConnectionState.Disconnected:
                        // On failure the state is forced back to Disconnected. On success the
                        // label is left as it is, and that text is what gets logged below.
                        if (!ConnectWithServer())
                        {
                            labAcfDes.Text = "The connection to MSFS 2020/2024 cannot be established, please check that MSFS 2020/2024 is running...";
                            SetSimConnectionState(SimConnectionState.Disconnected);
                        }

                        break;
                    case SimConnectionState.Connected:
                        // The auto-connect timer is stopped before the connection is closed.
                        moAutoConnectTimer?.Stop();
                        CloseConnectionWithServer(false);

                        // The two tests cover every uint value: for example 11 is reported as MSFS
                        // 2020 and 12 as MSFS 2024.
                        if (_fsRelease <= 11)
                        {
                            AddLog("Connection to MSFS 2020 disconnected", false, true);
                            labAcfDes.Text = "Press the “Connect” button to establish the connection to the MSFS 2020";
                        }
                        else if (_fsRelease >= 12)
                        {
                            AddLog("Connection to MSFS 2024 disconnected", false, true);
                            labAcfDes.Text = "Press the “Connect” button to establish the connection to the MSFS 2024";
                        }

                        break;
                    case SimConnectionState.Connecting:
                    // A click during a transition is ignored, and nothing is logged.
                    case SimConnectionState.Disconnecting:
                        return;
                }

                // Logs whatever the label now holds, which is either the failure or disconnect
                // message set above or the unchanged label after a successful connect.
                AddLog(labAcfDes.Text, false, true);
            }
            catch (Exception ex)
            {
                AddLog("SimConnect connection error: " + ex.Message, true, true);
            }
        }

        private async void tsbScanPorts_Click(object sender, EventArgs e)
        {
            await StartSimCardsScanAsync();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void butSC_Config_Click(object sender, EventArgs e)
        {
            SimCardsConfigPageFrm scConfFrm = new SimCardsConfigPageFrm();
            // Falls back to DetectLocalIP when no local address has been stored. mbActiveFSMods is
            // true only when the tree root is selected.
            scConfFrm.Show(tbIP.Text, string.IsNullOrWhiteSpace(LocalIPWithSimCards) ? DetectLocalIP() : LocalIPWithSimCards, mbActiveFSMods);
        }

        private void rb737NG_CheckedChanged(object sender, EventArgs e)
        {
            picSim.Image = Resources._737ng2;
        }

        private void rb737MAX_CheckedChanged(object sender, EventArgs e)
        {
            picSim.Image = Resources._737max2;
        }

        private void UnsubscribeApplicationEvents()
        {
            if (moAlbatrossMger != null)
            {
                moAlbatrossMger.RestartEvt -= OnRestart;
            }

            if (moGartevoFlightSimModsMger != null)
            {
                moGartevoFlightSimModsMger.AddEthMod -= OnAddEthMod;
                moGartevoFlightSimModsMger.SimMod_RaspberryAdded_Event -= AddSimMod_Raspberry;
                moGartevoFlightSimModsMger.SimModEthInputsChanged_Event -= DigInputsSimModEth_Changed;

                // The input-changed handlers are subscribed separately from Load. They are removed
                // only when the flag says they were added, and the flag is reset whatever the
                // outcome.
                if (mbSimCardInputEventsSubscribed)
                {
                    moGartevoFlightSimModsMger.AllInputsChanged -= OnAllInputsChanged;
                    moGartevoFlightSimModsMger.DigInputsChanged -= OnDigInputsChanged;
                    moGartevoFlightSimModsMger.AnalogInputsChanged -= OnAnalogInputsChanged;
                }

                moGartevoFlightSimModsMger.DaughterConfChanged -= OnDaughterConfChanged;
                moGartevoFlightSimModsMger.DaughterConnected -= OnDaughterConnected;
                moGartevoFlightSimModsMger.DaughterDisconnected -= DaughterDisconnected;
                moGartevoFlightSimModsMger.LogMessage -= OnNewLog;
            }

            mbSimCardInputEventsSubscribed = false;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SimCardMother scm = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                butSC_Config.Enabled = false;
                // Both buttons and the flag are reset first. Each level below turns back on only
                // what applies to it.
                mbActiveFSMods = false;
                tsbShowSCWindow.Enabled = false;

                switch (e.Node.Level)
                {
                    // Level 0 is the root, level 1 a panel group, level 2 a SimCard mother board,
                    // and level 3 a daughter node whose parent is a mother board.
                    case 0:
                        butSC_Config.Enabled = true;
                        mbActiveFSMods = true;
                        break;
                    case 1:
                        tbSC.Text = "...";
                        tbDaughterSC.Text = "...";
                        tbIP.Text = "...";
                        tbHostPort.Text = "...";
                        tbLocalPort.Text = "...";

                        // Every panel name selects the first tab, so choosing any panel group
                        // shows the same page.
                        switch (treeView1.SelectedNode.Name)
                        {
                            case "MIP":
                                tabControlMods.SelectedIndex = 0;
                                break;
                            case "MCP":
                                tabControlMods.SelectedIndex = 0;
                                break;
                            case "FWD_Overhead":
                                tabControlMods.SelectedIndex = 0;
                                break;
                            case "AFT_Overhead":
                                tabControlMods.SelectedIndex = 0;
                                break;
                            case "Pedestal":
                                tabControlMods.SelectedIndex = 0;
                                break;
                        }
                        break;
                    case 2:
                        // The board is looked up by the node's name. A failed lookup or cast
                        // surfaces in the catch below as a message box.
                        scm = (SimCardMother)SimCardsMger.Find(treeView1.SelectedNode.Name);
                        tbSC.Text = "SC-MB" + scm.Den;
                        tbDaughterSC.Text = "...";
                        tbIP.Text = scm.GetIP();
                        tbHostPort.Text = scm.HostPort.ToString();
                        // The local port shown is the fixed text 1024, not a value read from the
                        // board.
                        tbLocalPort.Text = "1024";
                        butSC_Config.Enabled = true;
                        tsbShowSCWindow.Enabled = true;
                        break;
                    case 3:
                        // A daughter node shows its parent board's address and port, with its own
                        // name in the daughter field.
                        scm = (SimCardMother)SimCardsMger.Find(treeView1.SelectedNode.Parent.Name);
                        tbSC.Text = "SC-MB" + scm.Den;
                        tbDaughterSC.Text = treeView1.SelectedNode.Name;
                        tbIP.Text = scm.GetIP();
                        tbHostPort.Text = scm.HostPort.ToString();
                        tbLocalPort.Text = "1024";
                        butSC_Config.Enabled = true;
                        tsbShowSCWindow.Enabled = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

            // Runs after the try and catch, so the wait cursor is cleared on both the success path
            // and the error path.
            Cursor.Current = Cursors.Default;
        }
    }
}
