/*
 * Bridges the form to two simulator back ends and to its simulator selector. For the iFly path, a
 * polling timer tick checks the client, replays remembered selector positions after a reconnect,
 * and pushes the latest snapshot to the module manager. Panel inputs are turned into command
 * paths, remembered when they hold a position, and sent on the UI thread through BeginInvoke. For
 * the X-Plane path, dataref subscriptions act as a heartbeat that a 2-second watchdog timer
 * checks. A generation counter drops callbacks queued before a restart. The selector radio buttons
 * save the chosen mode and offer a restart when it differs from the running mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using SisCon = MireFen;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using System.Runtime.ExceptionServices;
using GartevoFlightSimModules;
using GartevoFlightSimModules.Modules;
using GartevoFlightSimModules.Modules.MIP;
using GartevoFlightSimModules.Modules.FOVER;
using SimCards;
using RalmeRo.IFly;
using WideGartevoConnector = XPGartevoConnector.XPlaneConnector;

namespace RalmeRo
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on each poll-timer tick. It polls the client, tracks connect and disconnect edges
        /// against iflyWasConnected, replays stored selectors, and refreshes outputs and status
        /// labels.
        /// </summary>
        private void IFlyTick(object sender, EventArgs e)
        {
            if (this.mbClosingApplication || this.iflyClient == null)
                return;

            this.iflyClient.Poll();

            bool connected = this.iflyClient.IsConnected;
            // On a connected-to-disconnected edge the session number is bumped, so sends already
            // queued by DispatchIFlyInput see a different session and are dropped.
            if (!connected && this.iflyWasConnected)
                Interlocked.Increment(ref this.iflySession);

            this.iflyAcceptInputs = connected;

            // A rising edge arms a replay of every maintained selector, so the simulator picks up
            // switch positions that changed or were recorded while the link was down.
            if (connected && !this.iflyWasConnected)
                this.iflyReplaySelectors = true;

            if (connected && this.iflyReplaySelectors)
            {
                IFlyPanelCommand[] selectors;
                // The dictionaries are copied under the lock and the sends happen outside it, so
                // input threads are not blocked by client calls.
                lock (this.iflyInputLock)
                {
                    List<IFlyPanelCommand> active = new List<IFlyPanelCommand>();
                    foreach (KeyValuePair<string, IFlyPanelCommand> selector in this.iflySelectors)
                    {
                        SimMod_IDC owner;
                        // A selector is replayed only if its owning module is still registered and
                        // enabled; entries from disabled modules stay stored but are skipped.
                        if (this.iflySelectorOwners.TryGetValue(selector.Key, out owner) && owner.Enabled)
                            active.Add(selector.Value);
                    }
                    selectors = active.ToArray();
                }

                // The flag is cleared before sending. If any send fails, it is set again and the
                // loop stops, so the next tick retries the whole set.
                this.iflyReplaySelectors = false;
                // Replay passes 0.0 as the click-sound argument, while live inputs in
                // DispatchIFlyInput pass 1.0.
                foreach (IFlyPanelCommand selector in selectors)
                    if (!SendIFlyCommand(selector, 0.0))
                    {
                        this.iflyReplaySelectors = true;
                        break;
                    }
            }

            // The connection state is read again so the flags and outputs reflect the state after
            // the replay sends.
            connected = this.iflyClient.IsConnected;
            this.iflyAcceptInputs = connected;
            this.iflyWasConnected = connected;
            // A null snapshot is sent while disconnected so the module manager receives no stale
            // data.
            ApplyIFlyOutputs(connected ? this.iflyClient.Snapshot : null);

            string status = this.iflyClient.Status;
            this.toolStripStatusLabel1.Text = status + " / MCP + EFIS + MIP + overheads + pedestal";
            this.gbFlightSimulator.Text = this.iflyClient.Platform.HasValue
                ? "iFly MAX / " + this.iflyClient.Platform.Value
                : "iFly MAX / MSFS 2020-2024";

            // The status text is logged only when it changes, not on every tick.
            if (status != this.iflyLastStatus)
            {
                this.iflyLastStatus = status;
                AddLog(status, false, true);
            }

            if (this.iflyClient.IsConnected)
            {
                IFlyData data = this.iflyClient.Snapshot.Value;
                // Aircraft_Model indexes this array by position, so 0 shows "737 MAX 7" and 4
                // shows "737 MAX 10".
                string[] names = { "737 MAX 7", "737 MAX 8", "737 MAX 8200", "737 MAX 9", "737 MAX 10" };
                labAcfDes.Text = "iFly " + names[data.Aircraft_Model] + " / MCP + EFIS + MIP + overheads + pedestal connected";
                labArfTail.Text = "SDK tick: " + data.Tick18 + " / FD L: " + data.FD_1_Switch_Status
                    + " / FD R: " + data.FD_2_Switch_Status;
            }
            else
            {
                this.labAcfDes.Text = status;
                this.labArfTail.Text = string.Empty;
            }
        }

        /// <summary>
        /// Tears down the iFly link and resets the UI. ToggleIFly also calls it after a failed
        /// initialization, so every step checks for null first.
        /// </summary>
        private void StopIFly()
        {
            this.iflyAcceptInputs = false;
            this.iflyWasConnected = false;
            // Bumping the session invalidates any BeginInvoke sends already queued, even though
            // the client is disposed just below.
            Interlocked.Increment(ref this.iflySession);
            if (this.iflyTimer != null)
            {
                this.iflyTimer.Stop();
                // The Tick handler is removed before Dispose, so no tick can run against a client
                // that has been nulled.
                this.iflyTimer.Tick -= IFlyTick;
                this.iflyTimer.Dispose();
                this.iflyTimer = null;
            }
            if (this.iflyClient != null)
            {
                this.iflyClient.Dispose();
                this.iflyClient = null;
            }
            // Outputs are cleared with a null snapshot so the modules drop their last iFly state.
            ApplyIFlyOutputs(null);
            this.butConnectSimConnect.Text = "Connect";
            this.tsmiConnectSimConnect.Text = "Connect iFly";
            this.toolStripStatusLabel1.Text = "iFly disconnected";
            this.labAcfDes.Text = "iFly disconnected";
            this.labArfTail.Text = string.Empty;
            this.iflyLastStatus = null;
        }
        /// <summary>
        /// Connects when no client exists and otherwise disconnects. An initialization exception is
        /// logged after StopIFly undoes any partial setup.
        /// </summary>
        private void ToggleIFly()
        {
            if (this.iflyClient == null)
            {
                try
                {
                    InitializeIFly();
                    return;
                }
                catch (Exception e)
                {
                    StopIFly();
                    AddLog("iFly initialization failed: " + e.Message, true, true);
                    return;
                }
            }
            StopIFly();
        }

        /// <summary>
        /// Used for final teardown. Besides stopping, it detaches the input handlers and forgets
        /// all remembered selectors, so nothing can be replayed later.
        /// </summary>
        private void ShutdownIFly()
        {
            StopIFly();
            if (this.moGartevoFlightSimModsMger != null)
            {
                this.moGartevoFlightSimModsMger.ExternalDigitalInputWithSnapshot -= IFlyDigitalInputWithSnapshot;
                this.moGartevoFlightSimModsMger.ExternalAnalogInput -= IFlyAnalogInput;
            }
            lock (this.iflyInputLock)
            {
                this.iflySelectors.Clear();
                this.iflySelectorOwners.Clear();
            }
        }

        private void IFlyDigitalInput(SimMod_IDC module, BoardPin pin)
        {
            IFlyDigitalInputWithSnapshot(module, pin, false);
        }

        /// <summary>
        /// The initial flag marks a reading taken from a snapshot of current pin states. In that
        /// case the command's ReconnectState is used instead of the press action, so the stored
        /// position is set without acting on the switch.
        /// </summary>
        private void IFlyDigitalInputWithSnapshot(SimMod_IDC module, BoardPin pin, bool initial)
        {
            if (!this.IsIFly || this.mbClosingApplication || module == null || !module.Enabled || pin == null)
                return;

            bool release;
            IFlyPanelCommand command = module.ReadIFlyInput(pin, out release);
            if (initial && command != null && command.ReconnectState != null)
                command = command.ReconnectState;
            // The release value from ReadIFlyInput becomes forgetSelector, so releasing a pin
            // removes its stored selector entry.
            DispatchIFlyInput(module, pin.ConnectedCompID.ToString(), command, release);
        }

        /// <summary>
        /// Records maintained selector state, then queues the command to the UI thread. The stored
        /// state feeds the replay in IFlyTick, and the queued send reaches the client only if the
        /// session is unchanged.
        /// </summary>
        private void DispatchIFlyInput(SimMod_IDC module, string componentKey, IFlyPanelCommand command, bool forgetSelector = false)
        {
            if (module == null || !module.Enabled)
                return;

            // The key combines module type, location and either the command's SelectorKey or the
            // component id. For example, with no SelectorKey and component "17", it ends in "/17",
            // so different modules never share an entry.
            string selectorPath = module.Type + "/" + module.Location + "/" + (command?.SelectorKey ?? componentKey);
            lock (this.iflyInputLock)
            {
                // The forget step runs before the null-command check, so a release that maps to no
                // command still clears the stored position.
                if (forgetSelector)
                {
                    this.iflySelectors.Remove(selectorPath);
                    this.iflySelectorOwners.Remove(selectorPath);
                }
            }
            if (command == null)
                return;

            // A command with a ReconnectState is stored under that state. A Maintained command
            // without one is stored as itself. Momentary commands are not stored at all.
            IFlyPanelCommand remembered = command.ReconnectState ?? (command.Maintained ? command : null);
            if (remembered != null)
                lock (this.iflyInputLock)
                {
                    IFlyPanelCommand previous;
                    // For a Maintained command whose stored value already matches, the method
                    // returns here, so repeated readings of an unchanged switch send nothing.
                    if (command.Maintained && this.iflySelectors.TryGetValue(selectorPath, out previous)
                        && SameIFlyCommand(previous, remembered))
                        return;
                    this.iflySelectors[selectorPath] = remembered;
                    this.iflySelectorOwners[selectorPath] = module;
                }

            // When inputs are not accepted, the state recorded above is still kept, so the
            // IFlyTick replay sends it once the link comes back.
            if (!this.iflyAcceptInputs || !this.IsHandleCreated || this.IsDisposed)
                return;

            // The session is captured now and compared on the UI thread, so a disconnect between
            // queueing and running discards this send.
            int session = Volatile.Read(ref this.iflySession);
            try
            {
                this.BeginInvoke(new Action(delegate()
                {
                    if (this.mbClosingApplication || !module.Enabled || !this.iflyAcceptInputs || session != this.iflySession || this.iflyClient == null)
                        return;
                    // If a remembered selector fails to send, replay is armed so the next tick
                    // resends all stored positions.
                    if (!SendIFlyCommand(command, 1.0) && remembered != null)
                        this.iflyReplaySelectors = true;
                }));
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Compares commands field by field and recurses down the Next chain. Two nulls are equal,
        /// and a null against a non-null is not.
        /// </summary>
        private static bool SameIFlyCommand(IFlyPanelCommand a, IFlyPanelCommand b)
        {
            if (a == null || b == null)
                return object.ReferenceEquals(a, b);
            return a.Command == b.Command && a.Value2 == b.Value2 && a.Value3 == b.Value3
                && a.Count == b.Count && SameIFlyCommand(a.Next, b.Next);
        }

        /// <summary>
        /// Handles analog reads for two module kinds: MIP and FWD_Overhead. Each yields tuples of
        /// owning module, component key and command. Any other module type is ignored.
        /// </summary>
        private void IFlyAnalogInput(SimMod_SCEth module)
        {
            if (!this.IsIFly || this.mbClosingApplication || module == null || !module.Enabled)
                return;
            MIP mip = module as MIP;
            if (mip != null)
            {
                // Analog dispatches use the default forgetSelector of false, so they never clear
                // stored entries.
                foreach (Tuple<SimMod_IDC, string, IFlyPanelCommand> command in mip.ReadIFlyAnalogInputs())
                    DispatchIFlyInput(command.Item1, command.Item2, command.Item3);
                return;
            }

            FWD_Overhead overhead = module as FWD_Overhead;
            if (overhead == null)
                return;
            foreach (Tuple<SimMod_IDC, CompDen, IFlyPanelCommand> command in overhead.ReadIFlyAnalogInputs())
                DispatchIFlyInput(command.Item1, command.Item2.ToString(), command.Item3);
        }

        /// <summary>
        /// Walks the Next chain and sends each link Count times. For example, A with Count 2
        /// followed by B with Count 1 sends A, A, B. A link with Count 0 sends nothing.
        /// </summary>
        private bool SendIFlyCommand(IFlyPanelCommand command, double clickSound)
        {
            for (IFlyPanelCommand current = command; current != null; current = current.Next)
                for (int count = 0; count < current.Count; count++)
                    if (!this.iflyClient.Send(current.Command, clickSound, current.Value2, current.Value3))
                        return false;
            return true;
        }

        private void ApplyIFlyOutputs(IFlyData? snapshot)
        {
            if (this.moGartevoFlightSimModsMger != null)
                this.moGartevoFlightSimModsMger.ReceiveIFlyData(snapshot);
        }

        /// <summary>
        /// Reads the endpoint and aircraft model from config lines and throws InvalidDataException
        /// on bad values.
        /// </summary>
        private void ReadXPlaneSettings(List<string> lines)
        {
            string value;
            // When XP_SERVER_IP is absent, the address already in xplaneAddress is kept but still
            // must pass the IPv4 check below.
            if (SimDefinitions.ConfigFields.TryReadField(lines, "XP_SERVER_IP", out value))
                this.xplaneAddress = value.Trim();

            IPAddress parsed;
            if (!IPAddress.TryParse(this.xplaneAddress, out parsed) || parsed.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                throw new InvalidDataException("XP_SERVER_IP must be an IPv4 address.");
            // The port is checked only when XP_PORT is present; otherwise xplanePort keeps its
            // prior value.
            if (SimDefinitions.ConfigFields.TryReadField(lines, "XP_PORT", out value))
            {
                if (!int.TryParse(value, out this.xplanePort) || this.xplanePort < 1 || this.xplanePort > 65535)
                    throw new InvalidDataException("XP_PORT must be between 1 and 65535.");
            }

            string settingsModel;
            // SIM_MODEL must be present and match the quoted text exactly, including case.
            if (!ConfigFields.TryReadField(lines, "SIM_MODEL", out settingsModel) || settingsModel != "Boeing 737-NG")
                throw new InvalidDataException("Zibo requires SIM_MODEL = \"Boeing 737-NG\".");
            AddLog("X-Plane endpoint: " + this.xplaneAddress + ":" + this.xplanePort, false, true);
        }

        /// <summary>
        /// The connector comes from the module manager. Its log and server-closed events are
        /// hooked, and a 2000 ms watchdog timer is created before StartXPlane runs.
        /// </summary>
        private void InitializeXPlane()
        {
            this.xpConnector = this.moGartevoFlightSimModsMger.XPConnector;
            this.xpConnector.LogMessage += new EventHandler<SimDefinitions.Events.FsLogEventArgs>(OnNewLog);
            this.xpConnector.ServerClosed += new EventHandler<bool>(XPlaneServerClosed);
            this.xpTimer = new System.Windows.Forms.Timer { Interval = 2000 };
            this.xpTimer.Tick += new EventHandler(XPlaneTick);
            this.panelSC_Sim.Enabled = true;
            StartXPlane();
        }

        /// <summary>
        /// Moves connector callbacks onto the UI thread. The action runs only if the connection is
        /// still started and no Stop or Start has changed the generation since the callback was
        /// queued.
        /// </summary>
        private void QueueXPlane(int generation, Action action)
        {
            if (this.mbClosingApplication || !this.IsHandleCreated)
                return;
            try
            {
                this.BeginInvoke(new Action(delegate()
                {
                    if (!this.mbClosingApplication && this.xpStarted && generation == this.xpGeneration)
                        action();
                }));
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Starts a new connection generation, registers the dataref subscriptions, and starts the
        /// connector and watchdog. Returns early when the X-Plane mode is not active, while
        /// closing, without a connector, or when already started.
        /// </summary>
        private void StartXPlane()
        {
            if (!this.IsZibo || this.mbClosingApplication || this.xpConnector == null || this.xpStarted)
                return;
            // Each lambda below captures this generation, so callbacks from an earlier start are
            // dropped by QueueXPlane.
            int generation = ++this.xpGeneration;
            this.xpStarted = true;
            // Setting the packet time to now gives the watchdog a 15-second grace period before
            // the first packet.
            this.xpLastPacket = DateTime.UtcNow;
            try
            {
                // The running-time dataref serves as the heartbeat: each value refreshes
                // xpLastPacket, and the first one marks the link connected.
                this.xpSubscriptions.Add(this.xpConnector.Subscribe(XPGartevoConnector.DataRefs.TimeTotalRunningTimeSec, 1,
                    delegate(XPGartevoConnector.DataRefElement element, float value)
                    {
                        QueueXPlane(generation, delegate()
                        {
                            this.xpLastPacket = DateTime.UtcNow;
                            if (!this.xpConnected)
                            {
                                this.xpConnected = true;
                                this.moGartevoFlightSimModsMger.IsConnected = true;
                                AddLog("X-Plane connected. Subscribing Zibo modules.", false, true);
                                this.toolStripStatusLabel1.Text = "X-Plane connected / Zibo mode";
                            }
                            // Called on every heartbeat. It subscribes only modules not yet in
                            // xpModules, so modules added later are picked up.
                            SubscribeXPlaneModules();
                        });
                    }));
                this.xpSubscriptions.Add(this.xpConnector.Subscribe(XPGartevoConnector.DataRefs.AircraftViewAcfDescrip, 25,
                    delegate(XPGartevoConnector.StringDataRefElement element, string value)
                    {
                        QueueXPlane(generation, delegate() { this.labAcfDes.Text = "Aircraft: " + value; });
                    }));
                this.xpSubscriptions.Add(this.xpConnector.Subscribe(XPGartevoConnector.DataRefs.AircraftViewAcfTailnum, 25,
                    delegate(XPGartevoConnector.StringDataRefElement element, string value)
                    {
                        QueueXPlane(generation, delegate() { this.labArfTail.Text = "Tail: " + value; });
                    }));
                this.xpSubscriptions.Add(this.xpConnector.Subscribe(XPGartevoConnector.DataRefs.VersionXplaneInternalVersion, 1,
                    delegate(XPGartevoConnector.DataRefElement element, float value)
                    {
                        QueueXPlane(generation, delegate() { this.gbFlightSimulator.Text = "X-Plane " + value + " / Zibo mode"; });
                    }));
                this.xpConnector.Start();
                this.xpTimer.Start();
                this.butConnectSimConnect.Text = "Disconnect";
                this.butConnectSimConnect.Enabled = true;
                this.tsmiConnectSimConnect.Text = "Disconnect X-Plane";
                this.toolStripStatusLabel1.Text = "Waiting for X-Plane at " + this.xplaneAddress + ":" + this.xplanePort;
                AddLog("Starting X-Plane connection. Legacy plugin menu integration is not enabled in this phase.", false, true);
            }
            catch (Exception e)
            {
                // A failure at any step undoes the partial start, including subscriptions already
                // added to xpSubscriptions.
                StopXPlane();
                AddLog("X-Plane start failed: " + e.Message, true, true);
            }
        }

        /// <summary>
        /// A module is added to xpModules only after SubscribeXP succeeds, so a failed module is
        /// retried on the next heartbeat.
        /// </summary>
        private void SubscribeXPlaneModules()
        {
            if (!this.xpConnected || this.mbClosingApplication)
                return;
            foreach (SimMod_PlugAndFly module in this.moGartevoFlightSimModsMger.PlugFlyModsList)
                if (module != null && !this.xpModules.Contains(module))
                {
                    try
                    {
                        module.SubscribeXP();
                        this.xpModules.Add(module);
                    }
                    catch (Exception e) { AddLog("X-Plane module subscription failed: " + e.Message, true, true); }
                }
        }

        /// <summary>
        /// The generation is read when the event fires, so a restart queued from an old connection
        /// is dropped if a Stop or Start happens first.
        /// </summary>
        private void XPlaneServerClosed(object sender, bool closed)
        {
            int generation = this.xpGeneration;
            QueueXPlane(generation, new Action(RestartXPlane));
        }

        /// <summary>
        /// Runs every 2 s. A restart happens once more than 15 s pass without a heartbeat, so
        /// detection takes about 15 to 17 s.
        /// </summary>
        private void XPlaneTick(object sender, EventArgs e)
        {
            if (this.xpStarted && DateTime.UtcNow - this.xpLastPacket > TimeSpan.FromSeconds(15))
                RestartXPlane();
        }

        /// <summary>
        /// Restarts only while started, so a queued restart that arrives after a user disconnect
        /// does nothing.
        /// </summary>
        private void RestartXPlane()
        {
            if (this.mbClosingApplication || !this.xpStarted)
                return;
            AddLog("X-Plane unavailable. Restarting its connection.", false, true);
            StopXPlane();
            StartXPlane();
        }

        /// <summary>
        /// Each cleanup step has its own try block, so one failing module or subscription does not
        /// stop the rest of the teardown.
        /// </summary>
        private void StopXPlane()
        {
            this.xpStarted = false;
            this.xpConnected = false;
            // Advancing the generation invalidates every queued QueueXPlane action and any
            // heartbeat still in flight.
            this.xpGeneration++;
            if (this.xpTimer != null) this.xpTimer.Stop();
            foreach (SimMod_PlugAndFly module in this.xpModules)
                try { module.UnSubscribeXP(); module.SetModPowerXP(0f); }
                catch (Exception e) { AddLog("X-Plane unsubscribe failed: " + e.Message, true, true); }
            this.xpModules.Clear();
            foreach (IDisposable subscription in this.xpSubscriptions)
                try { subscription.Dispose(); }
                catch (Exception e) { AddLog("X-Plane subscription cleanup failed: " + e.Message, true, true); }
            this.xpSubscriptions.Clear();
            try
            {
                if (this.xpConnector != null) this.xpConnector.Stop(5000);
            }
            catch (Exception e) { AddLog("X-Plane stop failed: " + e.Message, true, true); }
            if (this.moGartevoFlightSimModsMger != null) this.moGartevoFlightSimModsMger.IsConnected = false;
            this.butConnectSimConnect.Text = "Connect";
            this.tsmiConnectSimConnect.Text = "Connect with X-Plane";
            this.toolStripStatusLabel1.Text = "X-Plane disconnected";
            this.gbFlightSimulator.Text = "X-Plane 12 / Zibo 737-800X";
            this.labAcfDes.Text = "Aircraft: unavailable";
            this.labArfTail.Text = "Tail: unavailable";
        }

        /// <summary>
        /// Final teardown. Removing handlers with newly created delegates works because delegate
        /// equality compares target and method.
        /// </summary>
        private void ShutdownXPlane()
        {
            StopXPlane();
            if (this.xpConnector != null)
            {
                this.xpConnector.LogMessage -= new EventHandler<SimDefinitions.Events.FsLogEventArgs>(OnNewLog);
                this.xpConnector.ServerClosed -= new EventHandler<bool>(XPlaneServerClosed);
                this.xpConnector = null;
            }
            if (this.xpTimer != null)
            {
                this.xpTimer.Tick -= new EventHandler(XPlaneTick);
                this.xpTimer.Dispose();
                this.xpTimer = null;
            }
        }

        /// <summary>
        /// Builds the logo, caption, brand panel and selector group at runtime, then shows the
        /// running mode. The radio buttons sit 25 px apart at tops 24, 49 and 74.
        /// </summary>
        private void InitializeSimulatorSelection()
        {
            this.pictureBox1.Image = global::RalmeRo.Properties.Resources.RalmeRoCleanLogo;
            this.pictureBox1.Location = new Point(38, 8);
            this.pictureBox1.Size = new Size(180, 31);
            this.pictureBox1.Padding = System.Windows.Forms.Padding.Empty;

            this.panel1.Controls.Add(new System.Windows.Forms.Label
            {
                Text = "Gartevo Modules Connector\r\nFS2020 / FS2024 & X-Plane 12",
                UseMnemonic = false,
                Location = new Point(4, 42),
                Size = new Size(248, 30),
                TextAlign = ContentAlignment.TopCenter,
                ForeColor = Color.FromArgb(80, 80, 80)
            });

            var brand = new Panel
            {
                Name = "panelGartevoBrand",
                Dock = DockStyle.Bottom,
                Height = 64,
                Padding = new System.Windows.Forms.Padding(36, 4, 32, 4),
                BackColor = Color.WhiteSmoke
            };
            this.picLogo.Dock = DockStyle.Fill;
            brand.Controls.Add(this.picLogo);
            this.splitContainerMain.Panel1.Controls.Add(brand);
            // SendToBack places the bottom-docked panel first in docking order, so it claims the
            // bottom strip before the other docked controls.
            brand.SendToBack();

            var selection = new GroupBox
            {
                Name = "gbSimulatorSelection",
                Text = "Simulator",
                Dock = DockStyle.Right,
                Width = 214,
                BackColor = Color.White
            };
            this.radioZibo = CreateSimulatorOption("Zibo 738 · X-Plane 12", SimulatorMode.Zibo, 24);
            this.radioPmdg = CreateSimulatorOption("PMDG · FS2020 / FS2024", SimulatorMode.Pmdg, 49);
            this.radioIFly = CreateSimulatorOption("iFly MAX · MCP + EFIS + MIP", SimulatorMode.IFly, 74);
            this.simulatorSelectionStatus = new Label
            {
                Location = new Point(12, 103),
                Size = new Size(190, 22),
                ForeColor = Color.DimGray
            };
            selection.Controls.AddRange(new Control[]
            {
                this.radioZibo, this.radioPmdg, this.radioIFly, this.simulatorSelectionStatus
            });
            this.panel3.Controls.Add(selection);
            selection.SendToBack();
            // Fixed-size labels with ellipsis keep long aircraft or status text from widening the
            // layout.
            this.labAcfDes.AutoSize = this.labArfTail.AutoSize = false;
            this.labAcfDes.AutoEllipsis = this.labArfTail.AutoEllipsis = true;
            this.labAcfDes.Location = new Point(9, 76);
            this.labAcfDes.Size = new Size(430, 18);
            this.labArfTail.Location = new Point(9, 94);
            this.labArfTail.Size = new Size(430, 18);
            this.labAcfDes.Anchor = this.labArfTail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DisplaySimulatorSelection(this.activeSimulatorMode);
        }

        /// <summary>
        /// The mode is stored in Tag, and SimulatorSelectionChanged casts it back to SimulatorMode.
        /// </summary>
        private RadioButton CreateSimulatorOption(string text, SimulatorMode mode, int top)
        {
            var option = new RadioButton
            {
                Text = text,
                Tag = mode,
                Location = new Point(12, top),
                Size = new Size(190, 21),
                UseVisualStyleBackColor = true
            };
            option.CheckedChanged += SimulatorSelectionChanged;
            return option;
        }

        /// <summary>
        /// Shows the mode saved in the settings file. On a read failure it logs the error and shows
        /// a hint instead of throwing.
        /// </summary>
        private void RefreshSimulatorSelection()
        {
            try
            {
                DisplaySimulatorSelection(SimulatorSettings.Read(Program.SettingsFilePath));
            }
            catch (Exception e)
            {
                RalmeRoDiagnostics.WriteException("Reading main simulator selector", e);
                this.simulatorSelectionStatus.Text = "Check Tools > Options";
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, so updatingSimulatorSelection makes
        /// SimulatorSelectionChanged ignore these changes. The finally block always clears the
        /// flag.
        /// </summary>
        private void DisplaySimulatorSelection(SimulatorMode mode)
        {
            this.updatingSimulatorSelection = true;
            try
            {
                this.radioZibo.Checked = mode == SimulatorMode.Zibo;
                this.radioPmdg.Checked = mode == SimulatorMode.Pmdg;
                this.radioIFly.Checked = mode == SimulatorMode.IFly;
                this.displayedSimulatorMode = mode;
                // The status compares the shown mode with the running mode, since a saved choice
                // takes effect only after a restart.
                this.simulatorSelectionStatus.Text = mode == this.activeSimulatorMode
                    ? "Current simulator"
                    : "Saved · restart to apply";
            }
            finally
            {
                this.updatingSimulatorSelection = false;
            }
        }

        private void SimulatorSelectionChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            // Unchecking the old button also raises CheckedChanged, so only the newly checked
            // button is handled.
            if (this.updatingSimulatorSelection || !button.Checked)
                return;

            SimulatorMode previous = this.displayedSimulatorMode;
            try
            {
                SimulatorMode selected = (SimulatorMode)button.Tag;
                SimulatorSettings.Save(Program.SettingsFilePath, selected);
                DisplaySimulatorSelection(selected);
                PromptSimulatorRestart(selected);
            }
            catch (Exception ex)
            {
                // On a save failure, the radio buttons go back to the mode shown before the click.
                DisplaySimulatorSelection(previous);
                RalmeRoDiagnostics.WriteException("Saving main simulator selector", ex);
                MessageBox.Show(this, "The selection could not be saved.\r\n\r\n" + ex.Message,
                    "RalmeRo Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PromptSimulatorRestart(SimulatorMode mode)
        {
            // Picking the mode that is already running needs no restart, so no prompt appears.
            if (mode == this.activeSimulatorMode)
                return;

            string message = "Simulator selection saved. Do you want to restart RalmeRo now?";
            if (mode == SimulatorMode.IFly)
                message += "\r\n\r\niFly supports MCP, captain/F/O EFIS and supported MIP controls/annunciators. Some NG MIP functions, other panels, backlighting and A/T solenoid are pending.";

            if (MessageBox.Show(this, message, "Restart RalmeRo",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // This flag tells Program that the restart comes from a simulator change;
                // RequestApplicationRestart performs the restart.
                Program.RestartWithSavedSimulator = true;
                this.RequestApplicationRestart();
            }
        }

        /// <summary>
        /// Copies the form's restart request to Program before closing, so the value is set when
        /// Close runs.
        /// </summary>
        private void CloseWithRestartFlag()
        {
            Program.RestartRequested = mbRestartRequested;
            Close();
        }

        /// <summary>
        /// Holds a broadcast state, an options file path and detail text together as one diagnostic
        /// result.
        /// </summary>
        private sealed class PmdgSdkBroadcastDiagnostic
        {
            public PmdgSdkBroadcastState State { get; set; }
            public string OptionsPath { get; set; }
            public string Detail { get; set; }
        }

    }
}
