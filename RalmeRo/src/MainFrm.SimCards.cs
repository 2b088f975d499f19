/*
 * Runs the SimCard side of the main form. This covers a cancellable UDP board scan, the input and
 * module events raised once boards are found, the module and board tree view, and start-up of the
 * iFly client. StartSimCardsScanAsync allows at most one scan at a time. It keeps the scan's task
 * and CancellationTokenSource in moSimCardScanTask and moSimCardScanCts, so StopSimCardsScanAsync
 * and CancelSimCardScan can reach the running scan. A successful scan subscribes the input
 * handlers, then either subscribes X-Plane modules or starts the auto-connect timer, depending on
 * the simulator mode. Handlers are written to be called from any thread: control work goes through
 * PostSimCardUi (queued with BeginInvoke) or through the tree methods, which rerun themselves on
 * the UI thread with a blocking Invoke. The tree relies on LoadMainTree having added its single
 * root, because AddModPaFNode adds module and mother nodes under index 0 and AddSCDaughterNode
 * hangs daughters under mother nodes found by name.
 */
using GartevoFlightSimModules;
using GartevoFlightSimModules.Modules;
using GartevoFlightSimModules.Modules.Pedestal;
using SimCards;
using RalmeRo.Properties;
using SimDefinitions;
using RalmeRo.Views;
using Microsoft.FlightSimulator.SimConnect;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using XPGartevoConnector;

namespace RalmeRo
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Returns true only when a SIM_MODEL line yields a non-blank value, which is then stored
        /// in msSimModel. Null or empty input, a missing key, no '=' or nothing after it all return
        /// false and leave msSimModel unchanged.
        /// </summary>
        public bool ReadFS_Data(List<string> lLines)
        {
            if (lLines == null || lLines.Count == 0)
            {
                return false;
            }

            try
            {
                // Takes the first non-null line that contains SIM_MODEL anywhere, ignoring case,
                // so a longer key that merely contains those letters also matches.
                string sLine = lLines.Find(item => item != null && item.IndexOf("SIM_MODEL", StringComparison.OrdinalIgnoreCase) > -1);
                if (string.IsNullOrWhiteSpace(sLine))
                {
                    return false;
                }

                // Quotes are stripped before splitting. For example, SIM_MODEL = "ABC" becomes
                // SIM_MODEL = ABC, and the text after the first '=' trims to ABC.
                string sConfigLine = sLine.Replace("\"", string.Empty);
                int iPos = sConfigLine.IndexOf("=", StringComparison.Ordinal);
                // An '=' as the last character leaves no value. A value made only of spaces passes
                // this check but is rejected by the blank test below.
                if (iPos < 0 || iPos == sConfigLine.Length - 1)
                {
                    return false;
                }

                string sModel = sConfigLine.Substring(iPos + 1).Trim();
                if (string.IsNullOrWhiteSpace(sModel))
                {
                    return false;
                }

                msSimModel = sModel;

                // The two XP keys are read only after a valid model has been stored.
                ConfigFields.ReadField(lLines, "XP_SERVER_IP");
                ConfigFields.ReadField(lLines, "XP_PORT");

                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Starts a scan unless the form is closing or an earlier scan is still running; in either
        /// case the call returns at once without waiting.
        /// </summary>
        private async Task StartSimCardsScanAsync()
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            Task previousScan = moSimCardScanTask;
            if (previousScan != null && !previousScan.IsCompleted)
            {
                return;
            }

            // The token source and task are published in fields before the await, so
            // StopSimCardsScanAsync and CancelSimCardScan can cancel or await the scan while it
            // runs.
            var scanCts = new CancellationTokenSource();
            moSimCardScanCts = scanCts;

            Task scanTask = RunSimCardsScanAsync(scanCts.Token);
            moSimCardScanTask = scanTask;

            try
            {
                await scanTask;
            }
            finally
            {
                // Each field is cleared only if it still points at this scan's object, so
                // finishing here never wipes the task or token source of a scan started
                // afterwards.
                if (ReferenceEquals(moSimCardScanTask, scanTask))
                {
                    moSimCardScanTask = null;
                }

                if (ReferenceEquals(moSimCardScanCts, scanCts))
                {
                    moSimCardScanCts = null;
                }

                // The token source is disposed only after the scan task has completed. A Cancel
                // racing with this disposal raises ObjectDisposedException, which the stop and
                // cancel methods swallow.
                scanCts.Dispose();
            }
        }

        /// <summary>
        /// Disables the scan toolbar button and menu item while scanning. It re-enables them after
        /// a failed, cancelled or erroring scan, and leaves them disabled after a successful one.
        /// </summary>
        private async Task RunSimCardsScanAsync(CancellationToken cancellationToken)
        {
            bool bScanSuccessful = false;

            try
            {
                AddLog("Scanning UDP servers (SimCards Mother Boards), please wait...", false, true);

                tsbScanPorts.Enabled = false;
                ScanGartevoModulesToolStripMenuItem.Enabled = false;

                using (var dialog = new ScanSimCardsDlg())
                {
                    // The dialog sits inside a using block, so it is disposed as soon as its scan
                    // result is known. ModulesCfg.ScanFirstPort is passed through as given.
                    bScanSuccessful = await dialog.RunScanAsync(this, ModulesCfg.ScanFirstPort, cancellationToken);
                }

                // Checked after the dialog returns, so a cancellation the dialog did not raise as
                // an exception still ends in the cancelled branch rather than being logged as
                // found or not found.
                cancellationToken.ThrowIfCancellationRequested();

                if (!bScanSuccessful)
                {
                    AddLog("UDP ports scanned and SimCards not found", false, true);
                    tsbScanPorts.Enabled = true;
                    ScanGartevoModulesToolStripMenuItem.Enabled = true;
                    return;
                }

                AddLog("UDP ports scanned and SimCards found", false, true);

                // Input handlers are attached only after boards are found, and no more than once
                // across repeated scans.
                EnsureSimCardInputEventsSubscribed();

                // Routed through PostSimCardUi, which runs the change inline on the UI thread,
                // queues it otherwise, and drops it while closing.
                PostSimCardUi(new Action(() =>
                {
                    panelSC_Sim.Enabled = true;
                }));

                // In Zibo mode the X-Plane modules are subscribed. iFly mode starts neither this
                // nor the timer, and every other mode starts the repeating auto-connect timer.
                if (IsZibo)
                {
                    SubscribeXPlaneModules();
                }
                else if (!IsIFly)
                {
                    EnsureAutoConnectTimer();
                }

                tsbScanPorts.Enabled = false;
                ScanGartevoModulesToolStripMenuItem.Enabled = false;
            }
            catch (OperationCanceledException)
            {
                // Cancellation from the dialog or from the token check above lands here. The
                // buttons are re-enabled only while the form is still alive.
                AddLog("SimCard scan cancelled.", false, true);

                if (!mbClosingApplication && !IsDisposed && !Disposing)
                {
                    tsbScanPorts.Enabled = true;
                    ScanGartevoModulesToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged; the message box is shown only if the form is not
                // closing or disposed.
                AddLog("Error scanning SimCards: " + ex.Message, true, true);

                if (!mbClosingApplication && !IsDisposed && !Disposing)
                {
                    tsbScanPorts.Enabled = true;
                    ScanGartevoModulesToolStripMenuItem.Enabled = true;

                    MessageBox.Show(
                        this,
                        ex.Message,
                        "SimCard scan error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// mbSimCardInputEventsSubscribed stops the three handlers being attached twice, which
        /// would make every input event run twice. With no manager the flag stays false, so a later
        /// call can still subscribe.
        /// </summary>
        private void EnsureSimCardInputEventsSubscribed()
        {
            if (mbSimCardInputEventsSubscribed || moGartevoFlightSimModsMger == null)
            {
                return;
            }

            moGartevoFlightSimModsMger.AllInputsChanged += OnAllInputsChanged;
            moGartevoFlightSimModsMger.DigInputsChanged += OnDigInputsChanged;
            moGartevoFlightSimModsMger.AnalogInputsChanged += OnAnalogInputsChanged;

            mbSimCardInputEventsSubscribed = true;
        }

        /// <summary>
        /// Creates the 2000 ms auto-reset timer on first use and reuses it afterwards, so
        /// OnTimedEvent is attached only once however often this runs. The timer is never started
        /// in Zibo or iFly mode or while closing.
        /// </summary>
        private void EnsureAutoConnectTimer()
        {
            if (IsZibo || IsIFly)
            {
                return;
            }

            if (moAutoConnectTimer == null)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so OnTimedEvent runs
                // off the UI thread every 2 seconds until the timer is stopped.
                moAutoConnectTimer = new System.Timers.Timer(2000);
                moAutoConnectTimer.Elapsed += OnTimedEvent;
                moAutoConnectTimer.AutoReset = true;
            }

            if (!mbClosingApplication)
            {
                moAutoConnectTimer.Start();
            }
        }

        /// <summary>
        /// Cancels the current scan, if any, and waits for it to finish. Cancellation is absorbed
        /// silently and any other scan failure is only logged, so nothing propagates to the caller.
        /// </summary>
        private async Task StopSimCardsScanAsync()
        {
            // Both fields are copied first because the scan's own finally block may set them to
            // null while this method runs.
            CancellationTokenSource cts = moSimCardScanCts;
            Task scanTask = moSimCardScanTask;

            if (cts != null && !cts.IsCancellationRequested)
            {
                try
                {
                    // Cancel can race with the scan's finally block disposing the source; the
                    // resulting disposal exception is ignored.
                    cts.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }

            // When no task is recorded, the cancel request above was the only work to do.
            if (scanTask == null)
            {
                return;
            }

            try
            {
                await scanTask;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                AddLog("Error while stopping SimCard scan: " + ex.Message, false, true);
            }
        }

        /// <summary>
        /// Requests cancellation without waiting for the scan to end. Does nothing when no scan is
        /// recorded or cancellation was already requested.
        /// </summary>
        private void CancelSimCardScan()
        {
            CancellationTokenSource cts = moSimCardScanCts;

            if (cts == null || cts.IsCancellationRequested)
            {
                return;
            }

            try
            {
                cts.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Runs an action on the UI thread: inline when already there, otherwise queued with
        /// BeginInvoke so the caller never blocks. A null action, or any request made while the
        /// form is closing or disposed, is dropped.
        /// </summary>
        private void PostSimCardUi(Action action)
        {
            if (action == null || mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            if (!InvokeRequired)
            {
                ExecuteSimCardUiAction(action);
                return;
            }

            try
            {
                // BeginInvoke returns immediately. If the form or its window handle is already
                // gone it throws ObjectDisposedException or InvalidOperationException, which are
                // swallowed, and the action is lost.
                BeginInvoke((MethodInvoker)delegate
                {
                    // Rechecked inside the queued delegate because the form may start closing
                    // between queueing and execution.
                    if (!mbClosingApplication && !IsDisposed && !Disposing)
                    {
                        ExecuteSimCardUiAction(action);
                    }
                });
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Keeps exceptions from the action away from callers. Disposal errors are silent,
        /// InvalidOperationException is logged as an ignored update, and anything else is logged as
        /// an error.
        /// </summary>
        private void ExecuteSimCardUiAction(Action action)
        {
            try
            {
                if (action != null)
                {
                    action();
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException ex)
            {
                AddLog("SimCard UI update ignored: " + ex.Message, false, true);
            }
            catch (Exception ex)
            {
                AddLog("Error updating SimCard UI: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Resolves the event's Den to a mother board and shows its host port, IP and name. Events
        /// are ignored when the argument type is wrong, the board list does not exist yet, or the
        /// board is unknown or not a SimCardMother.
        /// </summary>
        private void OnDaughterConfChanged(Object sender, System.EventArgs e)
        {
            try
            {
                InputsEventArgs ev = e as InputsEventArgs;
                if (ev == null || SimCardsMger.MotherBoardsList == null)
                {
                    return;
                }

                SimCardMother oSC = SimCardsMger.Find(ev.Den) as SimCardMother;
                if (oSC == null)
                {
                    return;
                }

                GetSC_Data(oSC);
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard daughter configuration: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Uses the same lookup and filters as OnDaughterConfChanged, but hands the mother board to
        /// Check_SCAllInputs.
        /// </summary>
        private void OnAllInputsChanged(Object sender, System.EventArgs e)
        {
            try
            {
                InputsEventArgs ev = e as InputsEventArgs;
                if (ev == null || SimCardsMger.MotherBoardsList == null)
                {
                    return;
                }

                SimCardMother oSC = SimCardsMger.Find(ev.Den) as SimCardMother;
                if (oSC == null)
                {
                    return;
                }

                Check_SCAllInputs(oSC);
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard input snapshot: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Processes digital inputs for any SimCard type on the raising thread, then toggles input
        /// activity for the board's owner on the UI thread.
        /// </summary>
        private void OnDigInputsChanged(Object sender, System.EventArgs e)
        {
            try
            {
                InputsEventArgs ev = e as InputsEventArgs;
                if (ev == null || SimCardsMger.MotherBoardsList == null)
                {
                    return;
                }

                SimCard oSC = SimCardsMger.Find(ev.Den);
                if (oSC == null)
                {
                    return;
                }

                // Check_DigInputs runs on the calling thread before any marshalling, so when the
                // event comes from a worker thread, its work also happens off the UI thread.
                Check_DigInputs(oSC, ev);

                if (mbClosingApplication || IsDisposed || Disposing)
                {
                    return;
                }

                Action updateUi = delegate
                {
                    // Rechecked when the delegate runs, because a queued call may execute after
                    // the form or tabNgSimMods has been disposed.
                    if (mbClosingApplication || IsDisposed || Disposing || tabNgSimMods == null || tabNgSimMods.IsDisposed)
                    {
                        return;
                    }

                    ToggleInputActivity(oSC.Owner);
                };

                // BeginInvoke keeps the event source from blocking on the UI; failures to queue
                // are ignored and the activity toggle is skipped.
                if (InvokeRequired)
                {
                    try
                    {
                        BeginInvoke((MethodInvoker)delegate
                        {
                            updateUi();
                        });
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                else
                {
                    updateUi();
                }
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard digital inputs: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Unlike the mother-only handlers, any SimCard matching Den is passed to
        /// Check_AnalogInputs.
        /// </summary>
        private void OnAnalogInputsChanged(object sender, EventArgs e)
        {
            try
            {
                InputsEventArgs ev = e as InputsEventArgs;
                if (ev == null || SimCardsMger.MotherBoardsList == null)
                {
                    return;
                }

                SimCard oSC = SimCardsMger.Find(ev.Den);
                if (oSC == null)
                {
                    return;
                }

                Check_AnalogInputs(oSC);
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard analog inputs: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Handles an Ethernet P&amp;F module announcement. The sender must be a SimCardMother, and
        /// e.Owner must resolve to a SimMod_SCEth in the module manager, before the tree node and
        /// the module's settings controls are updated.
        /// </summary>
        private void OnAddEthMod(object sender, ModEventArgs e)
        {
            try
            {
                SimCardMother oSC = sender as SimCardMother;
                if (oSC == null)
                {
                    AddLog("AddEthMod ignored: sender is not a SimCardMother.", true, true);
                    return;
                }

                if (e == null)
                {
                    AddLog("The Wiring Schedule of the P&F Module: " + oSC.Owner + " has not been created.", true, true);
                    return;
                }

                //->> find the module
                SimMod_SCEth oMod = moGartevoFlightSimModsMger.FindModPlugAndFly(e.Owner) as SimMod_SCEth;
                // A module that is missing or of another type is logged by e.ModType, and nothing
                // is shown.
                if (oMod == null)
                {
                    AddLog("The P&F Module: " + e.ModType.ToString() + " has not been created.", true, true);
                    return;
                }

                // All control work is posted as one action, so the tree node and combo boxes are
                // updated together on the UI thread, and the whole update is skipped while
                // closing.
                PostSimCardUi(new Action(() =>
                {
                    // Added under root index 0, with the mother's Den as the child node name that
                    // AddSCDaughterNode later searches for. A repeat announcement with the same
                    // Den adds no nodes but still refreshes the controls below.
                    AddModPaFNode(0, oSC.Den, oSC.Owner);

                    //->> set the version & line, for all the board modules
                    switch (oMod.Module)
                    {
                        // Each recognised module enables and fills its own line and version boxes;
                        // any other SimModPF value leaves the controls untouched.
                        case SimModPF.MCP:
                            cbMcpLine.Enabled = true;
                            cbMcpVer.Enabled = true;
                            cbEfisVer.Enabled = true;
                            cbCapEfis.Enabled = true;
                            cbFOEfis.Enabled = true;

                            cbMcpLine.Text = oMod.Line.ToString();
                            cbMcpVer.Text = oMod.Version;

                            // Both EFIS sides write cbEfisVer, so when both are listed the later
                            // one in ModulesList wins. Each side's Enabled flag sets only its own
                            // check box.
                            foreach (SimMod_IDC oModIDC in oMod.ModulesList)
                            {
                                switch (oModIDC.Type)
                                {
                                    case SimModType.EFIS_Capt:
                                        cbEfisVer.Text = oModIDC.Version;
                                        cbCapEfis.Checked = oModIDC.Enabled;
                                        break;
                                    case SimModType.EFIS_FO:
                                        cbEfisVer.Text = oModIDC.Version;
                                        cbFOEfis.Checked = oModIDC.Enabled;
                                        break;
                                }
                            }
                            break;

                        case SimModPF.MIP:
                            cbMipLine.Enabled = true;
                            cbMipVer.Enabled = true;

                            cbMipLine.Text = oMod.Line.ToString();
                            cbMipVer.Text = oMod.Version; 
                            break;

                        case SimModPF.Pedestal:
                            cbPedLine.Enabled = true;
                            cbPedVer.Enabled = true;

                            cbPedLine.Text = oMod.Line.ToString();
                            cbPedVer.Text = oMod.Version;

                            // Line and version are already shown at this point. If the object is
                            // not a Pedestal, the comm, NAV and rudder controls keep their
                            // previous state.
                            Pedestal oModPed = oMod as Pedestal;
                            if (oModPed == null)
                            {
                                AddLog("Pedestal module type mismatch.", true, true);
                                break;
                            }

                            cbCapCommType.Enabled = true;
                            cbFOCommType.Enabled = true;
                            cbNavDigits.Enabled = true;

                            cbCapCommType.Text = oModPed.CapCommType.ToString();
                            cbFOCommType.Text = oModPed.FoCommType.ToString();
                            // NAV digits come from the CENTER NAv_1_2 unit; without that unit the
                            // box keeps its previous text.
                            NAV_IDC oNav = oModPed.FindMod_IDC(SimModType.NAv_1_2, ModLoc.CENTER) as NAV_IDC;
                            if (oNav != null)
                            {
                                cbNavDigits.Text = oNav.DigitsQuantity.ToString();
                            }

                            // Rudder controls are enabled only when a BOTTOM rudder trim unit
                            // exists. A direction other than OPT1 to OPT3 leaves cbRudderDir's
                            // text unchanged.
                            RudderTrimIDC oRudd = oModPed.FindMod_IDC(SimModType.RudderTrim, ModLoc.BOTTOM) as RudderTrimIDC;
                            if (oRudd != null)
                            {
                                cbRudderVer.Enabled = true;
                                cbRudderDir.Enabled = true;

                                cbRudderVer.Text = oRudd.Version;
                                switch (oRudd.RudTrimDir)
                                {
                                    case RudderDir.OPT1:
                                        cbRudderDir.Text = "OPT1";
                                        break;
                                    case RudderDir.OPT2:
                                        cbRudderDir.Text = "OPT2";
                                        break;
                                    case RudderDir.OPT3:
                                        cbRudderDir.Text = "OPT3";
                                        break;
                                }
                            }
                            break;

                        case SimModPF.FWD_Overhead:
                            cbFwdOverLine.Enabled = true;
                            cbFwdOverVer.Enabled = true;

                            cbFwdOverLine.Text = oMod.Line.ToString();
                            cbFwdOverVer.Text = oMod.Version; 
                            break;

                        case SimModPF.AFT_Overhead:
                            cbAftOverLine.Enabled = true;
                            cbAftOverVer.Enabled = true;

                            cbAftOverLine.Text = oMod.Line.ToString();
                            cbAftOverVer.Text = oMod.Version; 
                            break;
                    }
                }));
            }
            catch (Exception ex)
            {
                AddLog("Error adding Ethernet P&F module: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Adds tree nodes for a Raspberry module named by the event's Owner. No Den is passed, so
        /// AddModPaFNode skips its duplicate check and each event adds another module node with an
        /// unnamed SC-MB child.
        /// </summary>
        private void AddSimMod_Raspberry(object sender, EventArgs e)
        {
            try
            {
                if (!(e is ModEventArgs))
                {
                    AddLog("Raspberry P&F module event ignored: invalid event data.", true, true);
                    return;
                }

                PostSimCardUi(new Action(() =>
                {
                    // The cast cannot fail: the type check above has already returned for any
                    // argument that is not ModEventArgs.
                    AddModPaFNode(0, string.Empty, ((ModEventArgs)e).Owner.ToString());
                }));
            }
            catch (Exception ex)
            {
                AddLog("Error processing Raspberry P&F module event: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Maps an Ethernet module input event to its SimCard by owner name. Unknown owners are
        /// logged as information, and only SC1_RL boards with a pin list reach the per-pin loop.
        /// </summary>
        private void DigInputsSimModEth_Changed(object sender, EventArgs e)
        {
            try
            {
                ModEventArgs ev = e as ModEventArgs;
                if (ev == null)
                {
                    AddLog("Ethernet module input event ignored: invalid event data.", false, true);
                    return;
                }

                SimCard oSC = SimCardsMger.FindByOwner(ev.Owner.ToString());
                if (oSC == null)
                {
                    AddLog("Ethernet module input event ignored: SimCard for owner '" + ev.Owner.ToString() + "' was not found.", false, true);
                    return;
                }

                switch (oSC.ID)
                {
                    case SimCardBoardID.SC1_RL:
                        if (ev.SC_Pins == null)
                        {
                            return;
                        }

                        foreach (BoardPin pin in ev.SC_Pins)
                        {
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                AddLog("Error processing Ethernet module inputs: " + ex.Message, true, true);
            }
        }

        private void Check_SCAllInputs(SimCardMother oSC)
        {
        }

        /// <summary>
        /// Shows a board's host port, IP and SC-MB name in the text boxes, or clears them all for a
        /// null board; the daughter box is cleared in both cases. Goes through PostSimCardUi, so it
        /// can be called from any thread.
        /// </summary>
        private void GetSC_Data(SimCard oSC)
        {
            PostSimCardUi(new Action(() =>
            {
                if (oSC != null)
                {
                    tbHostPort.Text = oSC.HostPort.ToString();
                    tbIP.Text = oSC.GetIP();
                    // Uses the same SC-MB prefix as the mother node text built by AddModPaFNode.
                    tbSC.Text = "SC-MB" + oSC.Den;
                    tbDaughterSC.Text = string.Empty;
                }
                else
                {
                    tbHostPort.Text = string.Empty;
                    tbIP.Text = string.Empty;
                    tbSC.Text = string.Empty;
                    tbDaughterSC.Text = string.Empty;
                }
            }));
        }

        private void Check_DigInputs(SimCard oSC, InputsEventArgs ev, int iPos = 0) //iPos = 0 (first input read)
        {
        }

        private void Check_AnalogInputs(SimCard oSC)
        {
            switch (oSC.ID)
            {
                case SimCardBoardID.SC1_RL: //->> mother with daughter
                    break;

                default:
                    break;
            }

        }

        private void Check_DigOuts(SimCard oSC, int iPos = 0) //->> iPos = 0 (first output)
        {

            switch (oSC.ID)
            {
                case SimCardBoardID.SC1_RL:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Adds a daughter node under its mother's tree node; events with any other argument type
        /// are ignored.
        /// </summary>
        private void OnDaughterConnected(object sender, EventArgs e)
        {
            try
            {
                DaughterEventArgs ev = e as DaughterEventArgs;
                if (ev == null)
                {
                    return;
                }

                AddSCDaughterNode(ev.SCMotherDen, ev.Den, ev.ID);
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard daughter connection: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Removes every tree node named with the daughter's Den, wherever it sits in the tree.
        /// </summary>
        private void DaughterDisconnected(object sender, EventArgs e)
        {
            try
            {
                DaughterEventArgs ev = e as DaughterEventArgs;
                if (ev == null)
                {
                    return;
                }

                RemoveNode(ev.Den);
            }
            catch (Exception ex)
            {
                AddLog("Error processing SimCard daughter disconnection: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Rebuilds the tree with only its root node. Called from another thread, it reruns itself
        /// on the UI thread with Invoke, which blocks the caller until the rebuild is done.
        /// </summary>
        private void LoadMainTree()
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            if (InvokeRequired)
            {
                try
                {
                    Invoke((MethodInvoker)delegate
                    {
                        LoadMainTree();
                    });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }

            try
            {
                // BeginUpdate suppresses repainting while the tree is cleared and refilled.
                // EndUpdate sits in finally so a failure cannot leave the tree frozen.
                treeView1.BeginUpdate();

                try
                {
                    // Clearing removes all module, mother and daughter nodes, so earlier boards
                    // are gone from the tree until they are added again.
                    treeView1.Nodes.Clear();

                    // This root is the only top-level node and becomes index 0, the index passed
                    // by both AddModPaFNode callers in this class.
                    TreeNode parentNode = new TreeNode("Gartevo Flight Sim Modules")
                    {
                        ForeColor = Color.DarkBlue,
                        ImageIndex = 0,
                        SelectedImageIndex = 1
                    };

                    treeView1.Nodes.Add(parentNode);
                }
                finally
                {
                    treeView1.EndUpdate();
                }

                treeView1.Focus();
                treeView1.Select();
            }
            catch (Exception ex)
            {
                AddLog("Error loading module tree: " + ex.Message, true, true);
            }
        }

        /// <summary>
        /// Adds a module node named sModPaF, with one mother-board child named sDen, under root
        /// iMainIndex. It then ticks the matching NG box and shows a balloon tip when rb737NG is
        /// checked. Off the UI thread it reruns itself through a blocking Invoke.
        /// </summary>
        public void AddModPaFNode(int iMainIndex, string sDen, string sModPaF)
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            if (InvokeRequired)
            {
                try
                {
                    Invoke((MethodInvoker)delegate
                    {
                        AddModPaFNode(iMainIndex, sDen, sModPaF);
                    });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }

            try
            {
                // An index outside the root collection, including any index before LoadMainTree
                // has added the root, makes the call a silent no-op.
                if (iMainIndex < 0 || iMainIndex >= treeView1.Nodes.Count)
                {
                    return;
                }

                // A non-empty Den already in the tree means the board is shown, so nothing is
                // added. An empty Den always adds new nodes.
                if (!string.IsNullOrEmpty(sDen) && NodeExists(sDen))
                {
                    return;
                }

                // The node is named by the module name, so AddSCDaughterNode can find it through
                // the mother's Owner. Images 6 and 7 are its unselected and selected icons.
                TreeNode parentNode = new TreeNode(sModPaF)
                {
                    ForeColor = Color.DarkSlateBlue,
                    Name = sModPaF,
                    Tag = sModPaF,
                    ImageIndex = 6,
                    SelectedImageIndex = 7
                };
                treeView1.Nodes[iMainIndex].Nodes.Add(parentNode);

                // The child is always tagged SC1_RL and named by Den, the key used by NodeExists,
                // RemoveNode and the daughter lookup.
                TreeNode childNode = new TreeNode("SimCard SC-MB" + sDen)
                {
                    ForeColor = Color.DarkSlateBlue,
                    Name = sDen,
                    Tag = SimCardBoardID.SC1_RL,
                    ImageIndex = 2,
                    SelectedImageIndex = 3
                };
                parentNode.Nodes.Add(childNode);

                treeView1.Nodes[iMainIndex].Expand();

                // A string switch is exact and case-sensitive; names outside these five only add
                // the nodes, with no check box or balloon tip.
                switch (sModPaF)
                {
                    case "MCP":
                        if (rb737NG.Checked)
                        {
                            cbMcpNG.Checked = true;
                            // The 1000 passed to ShowBalloonTip is the requested display time in
                            // milliseconds.
                            notifyIcon1.ShowBalloonTip(1000, "Gartevo Module Ethernet", "B737-NG MCP Connected", ToolTipIcon.Info);
                        }
                        break;

                    case "MIP":
                        if (rb737NG.Checked)
                        {
                            cbMipNG.Checked = true;
                            notifyIcon1.ShowBalloonTip(1000, "Gartevo Module Ethernet", "B737-NG MIP Connected", ToolTipIcon.Info);
                        }
                        break;

                    case "Pedestal":
                        if (rb737NG.Checked)
                        {
                            cbPedNG.Checked = true;
                            notifyIcon1.ShowBalloonTip(1000, "Gartevo Module Ethernet", "B737-NG Pdestal Connected", ToolTipIcon.Info);
                        }
                        break;

                    case "FWD_Overhead":
                        if (rb737NG.Checked)
                        {
                            cbFOverNG.Checked = true;
                            notifyIcon1.ShowBalloonTip(1000, "Gartevo Module Ethernet", "B737-NG FWD Overhead Connected", ToolTipIcon.Info);
                        }
                        break;

                    case "AFT_Overhead":
                        if (rb737NG.Checked)
                        {
                            cbAOverNG.Checked = true;
                            notifyIcon1.ShowBalloonTip(1000, "Gartevo Module Ethernet", "B737-NG AFT Overhead Connected", ToolTipIcon.Info);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Code #001: Error adding simulation module '{0}': {1}", sModPaF, ex.Message), true, true);
            }
        }

        /// <summary>
        /// Attaches a daughter node named sDen under the mother node named sMotherDen. This
        /// requires that the daughter is not yet in the tree, SimCardsMger knows the mother, and
        /// both the mother's module node and mother node exist. Each failed condition is logged
        /// except the duplicate case.
        /// </summary>
        public void AddSCDaughterNode(string sMotherDen, string sDen, SimCardBoardID iID)
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            if (InvokeRequired)
            {
                try
                {
                    Invoke((MethodInvoker)delegate
                    {
                        AddSCDaughterNode(sMotherDen, sDen, iID);
                    });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }

            try
            {
                if (NodeExists(sDen))
                {
                    return;
                }

                SimCardMother oSC = SimCardsMger.Find(sMotherDen) as SimCardMother;
                if (oSC == null)
                {
                    AddLog("Cannot add SimCard daughter '" + sDen + "': mother '" + sMotherDen + "' was not found.", true, true);
                    return;
                }

                // The module node found by Owner is only checked for existence. The daughter goes
                // under the first node whose name matches the mother's Den.
                TreeNode[] oParentNodes = treeView1.Nodes.Find(oSC.Owner, true);
                TreeNode[] oMotherNodes = treeView1.Nodes.Find(sMotherDen, true);
                if (oParentNodes.Length == 0 || oMotherNodes.Length == 0)
                {
                    AddLog("Cannot add SimCard daughter '" + sDen + "': tree parent node was not found.", true, true);
                    return;
                }

                TreeNode oSCMotherNode = oMotherNodes[0];

                TreeNode oSCDaughterNode = new TreeNode(sDen)
                {
                    ForeColor = Color.DarkSlateBlue,
                    Name = sDen,
                    Tag = iID
                };

                // Only the eight IDs listed get images 4 and 5; other daughters keep the tree's
                // default image.
                switch (iID)
                {
                    case SimCardBoardID.SC1_1_RL_8o:
                    case SimCardBoardID.SC1_2_RL_8o:
                    case SimCardBoardID.SC1_3_RL_8o:
                    case SimCardBoardID.SC1_4_RL_8o:
                    case SimCardBoardID.SC1_5_RL_8o:
                    case SimCardBoardID.SC1_6_RL_8o:
                    case SimCardBoardID.SC1_7_RL_8o:
                    case SimCardBoardID.SC1_8_RL_8o:
                        oSCDaughterNode.ImageIndex = 4;
                        oSCDaughterNode.SelectedImageIndex = 5;
                        break;
                }

                oSCMotherNode.Nodes.Add(oSCDaughterNode);
                oSCMotherNode.Expand();

                AddLog(string.Format("SimCard Daughter Board found: {0}", sDen), false, true);
            }
            catch (Exception ex)
            {
                AddLog("Error adding SimCard daughter '" + sDen + "': " + ex.Message, true, true);
            }
        }

        //->> verify that a tree node exists
        private bool NodeExists(string sDen)
        {
            // Searches the whole tree by node Name. From another thread it queries through a
            // blocking Invoke on treeView1, and disposal during that call reports false.
            if (treeView1.InvokeRequired)
            {
                try
                {
                    return (bool)treeView1.Invoke((Func<bool>)delegate
                    {
                        return NodeExists(sDen);
                    });
                }
                catch (ObjectDisposedException)
                {
                    return false;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }

            if (treeView1.IsDisposed)
            {
                return false;
            }

            // Passing true searches every depth, so a Den matches mother and daughter nodes as
            // well as any module node with the same name.
            TreeNode[] oNodes = treeView1.Nodes.Find(sDen, true);

            return oNodes.Length > 0;
        }

        //->> get a tree node index
        private int NodeIndex(int iIndex, string sDen)
        {
            // Returns the sibling position of the iIndex-th node named sDen. It falls back to the
            // first match when iIndex is out of range, and returns -1 when nothing matches or the
            // tree is gone.
            if (treeView1.InvokeRequired)
            {
                try
                {
                    return (int)treeView1.Invoke((Func<int>)delegate
                    {
                        return NodeIndex(iIndex, sDen);
                    });
                }
                catch (ObjectDisposedException)
                {
                    return -1;
                }
                catch (InvalidOperationException)
                {
                    return -1;
                }
            }

            if (treeView1.IsDisposed)
            {
                return -1;
            }

            TreeNode[] oNodes = treeView1.Nodes.Find(sDen, true);
            if (oNodes.Length == 0)
            {
                return -1;
            }

            // With three matches and iIndex 5, for example, the first match's Index is returned.
            // Index is the position within that node's own parent, not within the whole tree.
            return (iIndex >= 0 && iIndex < oNodes.Length) ? oNodes[iIndex].Index : oNodes[0].Index;
        }

        /// <summary>
        /// Removes every node whose Name equals sDen and reports whether any existed; removing a
        /// mother node takes its daughter nodes with it.
        /// </summary>
        private bool RemoveNode(string sDen)
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return false;
            }

            if (treeView1.InvokeRequired)
            {
                try
                {
                    return (bool)treeView1.Invoke((Func<bool>)delegate
                    {
                        return RemoveNode(sDen);
                    });
                }
                catch (ObjectDisposedException)
                {
                    return false;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
            }

            // Find returns an array built before any removal, so removing nodes while looping over
            // it does not disturb the loop.
            TreeNode[] oNodes = treeView1.Nodes.Find(sDen, true);

            foreach (TreeNode node in oNodes)
            {
                node.Remove();
            }

            return oNodes.Length > 0;
        }

        private bool IsIFly
        {
            get { return activeSimulatorMode == SimulatorMode.IFly; }
        }

        /// <summary>
        /// Builds the iFly client from the IFLY_PLATFORM setting (default AUTO), hooks the
        /// manager's external input events, creates the 100 ms poll timer and starts polling. An
        /// unknown platform value throws InvalidDataException before anything is created.
        /// </summary>
        private void InitializeIFly()
        {
            IFly.IFlyPlatform platform;
            string configured = SimulatorSettings.ReadOptional(Program.SettingsFilePath, "IFLY_PLATFORM", "AUTO");
            // Enum.TryParse also accepts numeric text for values that have no named member, so
            // IsDefined rejects those; name matching ignores case.
            if (!Enum.TryParse(configured, true, out platform) || !Enum.IsDefined(typeof(IFly.IFlyPlatform), platform))
            {
                throw new InvalidDataException("IFLY_PLATFORM must be AUTO, FS2020 or FS2024.");
            }
            // Reading Handle creates the form's window handle if it does not exist yet, and passes
            // that window to the transport.
            iflyClient = new IFly.IFlyClient(platform, new IFly.IFlyWindowsTransport(Handle), null);
            // The session counter is advanced atomically each time a client is created here.
            Interlocked.Increment(ref iflySession);
            if (moGartevoFlightSimModsMger != null)
            {
                // Removing before adding keeps each handler attached only once even if this runs
                // again; removing a handler that is not attached does nothing.
                moGartevoFlightSimModsMger.ExternalDigitalInputWithSnapshot -= IFlyDigitalInputWithSnapshot;
                moGartevoFlightSimModsMger.ExternalDigitalInputWithSnapshot += IFlyDigitalInputWithSnapshot;
                moGartevoFlightSimModsMger.ExternalAnalogInput -= IFlyAnalogInput;
                moGartevoFlightSimModsMger.ExternalAnalogInput += IFlyAnalogInput;
            }
            // A Windows Forms timer raises Tick on the UI thread, so once started, IFlyTick runs
            // there every 100 ms.
            iflyTimer = new System.Windows.Forms.Timer { Interval = 100 };
            iflyTimer.Tick += IFlyTick;
            panelSC_Sim.Enabled = true;
            AddLog("iFly MAX SDK v1.5: MCP, EFIS, MIP, overheads and pedestal SDK mappings enabled (physical validation pending). See iFly/Integration.md for NG/MAX differences and pending functions.", false, true);
            StartIFly();
        }

        /// <summary>
        /// Does nothing unless iFly mode is active, the form is not closing and a client exists.
        /// Otherwise it starts polling, switches the connect button and menu to disconnect, and
        /// runs one tick immediately so the first poll does not wait 100 ms.
        /// </summary>
        private void StartIFly()
        {
            if (!IsIFly || mbClosingApplication || iflyClient == null) return;
            iflyTimer.Start();
            butConnectSimConnect.Text = "Disconnect";
            butConnectSimConnect.Enabled = true;
            tsmiConnectSimConnect.Text = "Disconnect iFly";
            IFlyTick(this, EventArgs.Empty);
        }
    }
}
