/*
 * Manages the form's SimConnect session. A timer handler calls ConnectWithServer whenever the
 * state is Disconnected or a Connecting attempt has run for 10 seconds, and the open handshake is
 * finished on the UI thread by CompleteSimConnectOpen. Quit messages, receive errors and manager
 * ConnectionLost events are all routed through QueueSimConnectReconnect, which tears everything
 * down through CloseConnectionWithServer and restarts the auto-connect timer. Aircraft-title data
 * and the PMDG ready event drive the status label and a diagnostic that locates 737_Options.ini
 * and reads its [SDK] EnableDataBroadcast setting. The attempt timestamp and the two pending flags
 * are shared between timer threads and the UI thread, so they are changed with Interlocked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Reflection;

using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using GartevoFlightSimModules;
using SimDefinitions;
using SimDefinitions.Events;
using AlbatrossService;


using Microsoft.FlightSimulator.SimConnect;

namespace RalmeRo
{
    public partial class MainFrm : Form
    {
        #region Method

        /// <summary>
        /// Returns the first IPv4 address of this host whose text contains "192.", or an empty
        /// string when no address matches. Resolving the host name can throw, and that exception is
        /// left to the caller.
        /// </summary>
        public string DetectLocalIP()
        {
            string Ret = "";
            IPHostEntry Host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in Host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork && (ip.ToString().IndexOf("192.") > -1))
                {
                    Ret = ip.ToString();
                    break;
                }
            }
            return Ret;
        }

        #endregion

        //-------------------------------------------------------------------------
        // SimConnect
        //-------------------------------------------------------------------------

        #region SimConnect

        // SimConnect variables
        public Microsoft.FlightSimulator.SimConnect.SimConnect moSimConnect { get; set; } = null;

        // PMDG Manager
        public MireFen.PMDG_Mger moPmdgMger { get; set; } = null;

        // SimConnect Manager
        public MireFen.SimConnectMger moSCMger { get; set; } = null;

        // ConnectWithServer, for SimConnect
        private bool ConnectWithServer()
        {
            // When IsZibo or IsIFly is set, no SimConnect session is opened and false is returned,
            // so the timer's calls do nothing in those modes.
            if (IsZibo || IsIFly)
            {
                return false;
            }

            // The SimConnect constructor takes this.Handle, and messages are pumped through
            // DefWndProc, so setup runs on the UI thread. A call from another thread blocks on
            // Invoke and returns the UI-thread result.
            if (InvokeRequired)
            {
                bool connectWithServer = false;
                Invoke(new MethodInvoker(() => { connectWithServer = ConnectWithServer(); }));
                return connectWithServer;
            }

            // Only the Disconnected state proceeds, and only while the application isn't closing.
            // A second trigger during an attempt or a teardown returns false instead of creating a
            // second connection.
            if (mbClosingApplication
                || meSimConnectionState == SimConnectionState.Connected
                || meSimConnectionState == SimConnectionState.Connecting
                || meSimConnectionState == SimConnectionState.Disconnecting)
            {
                return false;
            }

            // The start timestamp is recorded before the constructor runs.
            // IsSimConnectOpenTimedOut uses it to abandon an attempt whose open message does not
            // arrive within 10 seconds.
            SetSimConnectionState(SimConnectionState.Connecting);
            Interlocked.Exchange(ref mlConnectAttemptStartedTimestamp, Stopwatch.GetTimestamp());

            try
            {
                // The simulator posts its messages to this window as WM_USER_SIMCONNECT, and
                // DefWndProc handles them.
                moSimConnect = new Microsoft.FlightSimulator.SimConnect.SimConnect(
                    "RalmeRo",
                    this.Handle,
                    WM_USER_SIMCONNECT,
                    null,
                    0);

                moSimConnect.OnRecvOpen += new Microsoft.FlightSimulator.SimConnect.SimConnect.RecvOpenEventHandler(SimConnect_OnRecvOpen);
                moSimConnect.OnRecvQuit += new Microsoft.FlightSimulator.SimConnect.SimConnect.RecvQuitEventHandler(SimConnect_OnRecvQuit);
                moSimConnect.OnRecvSimobjectDataBytype += new Microsoft.FlightSimulator.SimConnect.SimConnect.RecvSimobjectDataBytypeEventHandler(SimConnect_OnRecvSimobjectDataBytype);

                // Both managers share the same SimConnect instance and modules manager. Their
                // ConnectionLost events go to one handler, which tells them apart only by
                // comparing the sender with the current fields.
                moSCMger = new MireFen.SimConnectMger(moGartevoFlightSimModsMger, moSimConnect);
                moSCMger.LogMessage += new EventHandler<FsLogEventArgs>(OnNewLog);
                moSCMger.ConnectionLost += Connector_ConnectionLost;
                moSCMger.AircraftLoaded += SimConnectManager_AircraftLoaded;

                moPmdgMger = new MireFen.PMDG_Mger(moGartevoFlightSimModsMger, moSimConnect);
                moPmdgMger.LogMessage += new EventHandler<FsLogEventArgs>(OnNewLog);
                moPmdgMger.ConnectionLost += Connector_ConnectionLost;
                moPmdgMger.PmdgReadyChanged += PmdgManager_PmdgReadyChanged;

                bool CMgerOK = moSCMger.ConnectWithServer(Handle);
                bool PMgerOK = moPmdgMger.ConnectWithServer(Handle);

                // If either manager fails to start, the partial setup is torn down without
                // restarting the timer. The state returns to Disconnected, so a timer that is
                // still running retries on its next tick.
                if (!CMgerOK || !PMgerOK)
                {
                    AddLog("SimConnect initialization failed. Retrying when Flight Simulator is available.", false, true);
                    CloseConnectionWithServer();
                    return false;
                }

                // True only means the attempt has started. The state stays Connecting until
                // CompleteSimConnectOpen or the 10-second timeout resolves it.
                return true;

            }
            catch (COMException comException)
            {
                // COM failures are logged as SimConnect being unavailable, and other exceptions
                // are logged with different flags. Both paths clean up the same way and return
                // false.
                AddLog("SimConnect is not available: " + comException.Message, false, true);
                CloseConnectionWithServer();
                return false;
            }
            catch (Exception oException)
            {
                AddLog("Error opening SimConnect: " + oException.Message, true, true);
                CloseConnectionWithServer();
                return false;
            }
        }

        /// <summary>
        /// Runs on a timer thread, so it only reads state and decides whether UI work is needed;
        /// the actual close or connect is posted to the UI thread. Work is needed when the state is
        /// Disconnected, or when it has been Connecting for 10 seconds or more.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            SimConnectionState observedState = meSimConnectionState;
            bool openTimedOut = observedState == SimConnectionState.Connecting && IsSimConnectOpenTimedOut();

            if (observedState != SimConnectionState.Disconnected && !openTimedOut)
            {
                return;
            }

            // miAutoConnectUiPending changes atomically from 0 to 1, so at most one posted
            // auto-connect callback is queued at a time, and a tick that finds it at 1 does
            // nothing. The flag is cleared in the callback's finally block, or in the catch blocks
            // below if BeginInvoke throws because the handle is gone.
            if (Interlocked.CompareExchange(ref miAutoConnectUiPending, 1, 0) != 0)
            {
                return;
            }

            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        if (mbClosingApplication)
                        {
                            return;
                        }

                        // State is checked again on the UI thread because it may have changed
                        // between the tick and this callback. A timed-out attempt is closed with
                        // restartAutoConnect, and a later tick makes the new connect; this
                        // callback does not connect.
                        if (meSimConnectionState == SimConnectionState.Connecting && IsSimConnectOpenTimedOut())
                        {
                            AddLog("SimConnect connection attempt timed out. Retrying...", false, true);
                            CloseConnectionWithServer(true);
                            return;
                        }

                        if (meSimConnectionState == SimConnectionState.Disconnected)
                        {
                            ConnectWithServer();
                        }
                    }
                    finally
                    {
                        Interlocked.Exchange(ref miAutoConnectUiPending, 0);
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
                Interlocked.Exchange(ref miAutoConnectUiPending, 0);
            }
            catch (InvalidOperationException)
            {
                Interlocked.Exchange(ref miAutoConnectUiPending, 0);
            }
        }

        /// <summary>
        /// Returns true once 10 seconds' worth of Stopwatch ticks have passed since the stored
        /// start. A stored value of 0 or less always yields false. Example: at a frequency of
        /// 10,000,000 ticks per second, the limit is 100,000,000 ticks.
        /// </summary>
        private bool IsSimConnectOpenTimedOut()
        {
            long startedTimestamp = Interlocked.Read(ref mlConnectAttemptStartedTimestamp);
            if (startedTimestamp <= 0)
            {
                return false;
            }

            long elapsedTicks = Stopwatch.GetTimestamp() - startedTimestamp;
            return elapsedTicks >= Stopwatch.Frequency * 10;
        }

        /// <summary>
        /// The field is written before the disposal check, so the state stays correct during
        /// shutdown even though the button is no longer updated. The button is disabled in the two
        /// transitional states so it can't start or stop a session mid-transition.
        /// </summary>
        private void SetSimConnectionState(SimConnectionState state)
        {
            meSimConnectionState = state;

            if (IsDisposed || Disposing)
            {
                return;
            }

            switch (state)
            {
                case SimConnectionState.Disconnected:
                    butConnectSimConnect.Text = "Connect";
                    butConnectSimConnect.Enabled = true;
                    break;

                case SimConnectionState.Connecting:
                    butConnectSimConnect.Text = "Connecting...";
                    butConnectSimConnect.Enabled = false;
                    break;

                case SimConnectionState.Connected:
                    butConnectSimConnect.Text = "Disconnect";
                    butConnectSimConnect.Enabled = true;
                    break;

                case SimConnectionState.Disconnecting:
                    butConnectSimConnect.Text = "Disconnecting...";
                    butConnectSimConnect.Enabled = false;
                    break;
            }
        }

        // Method called when opening SimConnect
        private void SimConnect_OnRecvOpen(Microsoft.FlightSimulator.SimConnect.SimConnect sender, SIMCONNECT_RECV_OPEN data)
        {
            // Messages from any connection other than the current moSimConnect are ignored, which
            // drops late events from a session already replaced or closed. Completion is deferred
            // with BeginInvoke, so it runs after the ReceiveMessage call that raised this event
            // has returned.
            if (mbClosingApplication || sender != moSimConnect || moGartevoFlightSimModsMger == null)
            {
                return;
            }

            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    CompleteSimConnectOpen(sender, data);
                }));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Both managers must report IsConnected; otherwise the session is torn down and the timer
        /// restarted. On success, this records the simulator's major version, marks the modules
        /// manager connected, clears the timeout timestamp, sets Connected and stops the
        /// auto-connect timer.
        /// </summary>
        private void CompleteSimConnectOpen(Microsoft.FlightSimulator.SimConnect.SimConnect sender, SIMCONNECT_RECV_OPEN data)
        {
            if (mbClosingApplication || sender != moSimConnect || moGartevoFlightSimModsMger == null)
            {
                return;
            }

            try
            {
                if (moSCMger == null || moSCMger.IsConnected == false)
                {
                    AddLog("SimConnect manager initialization did not complete. Retrying...", true, true);
                    CloseConnectionWithServer(true);
                    return;
                }

                if (moPmdgMger == null || moPmdgMger.IsConnected == false)
                {
                    AddLog("PMDG manager initialization did not complete. Retrying...", true, true);
                    CloseConnectionWithServer(true);
                    return;
                }

                // UpdateSimulatorStatusLabel reads _fsRelease, so it is set before that call.
                _fsRelease = data.dwApplicationVersionMajor;
                moGartevoFlightSimModsMger.IsConnected = true;
                Interlocked.Exchange(ref mlConnectAttemptStartedTimestamp, 0);
                UpdateSimulatorStatusLabel(false);
                SetSimConnectionState(SimConnectionState.Connected);
                moAutoConnectTimer?.Stop();
                AddLog("SimConnect connection established. Waiting for PMDG 737 client data...", false, true);
            }
            catch (Exception oException)
            {
                AddLog("Error completing SimConnect connection: " + oException.Message, true, true);
                CloseConnectionWithServer(true);
            }
        }

        /// <summary>
        /// Teardown is queued through QueueSimConnectReconnect rather than done here. As a result,
        /// the SimConnect object is disposed only after the ReceiveMessage call that raised this
        /// event has returned.
        /// </summary>
        private void SimConnect_OnRecvQuit(Microsoft.FlightSimulator.SimConnect.SimConnect sender, SIMCONNECT_RECV data)
        {
            if (mbClosingApplication || sender != moSimConnect)
            {
                return;
            }

            QueueSimConnectReconnect(sender, "Flight Simulator closed the SimConnect session.");
        }

        private void SimConnect_OnRecvSimobjectDataBytype(Microsoft.FlightSimulator.SimConnect.SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE data)
        {
            // Missing or empty payloads are ignored. Only request ID 1 is handled, and its first
            // element is cast to PlaneData; a payload of another type would throw, and the catch
            // block logs it.
            if (mbClosingApplication || sender != moSimConnect || data == null || data.dwData == null || data.dwData.Length == 0)
            {
                return;
            }

            try
            {
                switch (data.dwRequestID)
                {
                    // Read Plane data (tail, title)
                    case 1:
                        PlaneData oPlane = (PlaneData)data.dwData[0];

                        // Display aircraft title
                        msCurrentAircraftTitle = oPlane.Title ?? string.Empty;
                        labArfTail.Text = "User Aircraft: " + msCurrentAircraftTitle;
                        // Each title update re-runs the SDK diagnostic, which checks whether the
                        // title is a PMDG 737 and searches for its options file.
                        UpdatePmdgSdkDiagnostic();
                        break;
                }
            }
            catch (Exception oException)
            {
                AddLog("Error processing SimConnect aircraft data: " + oException.Message, true, true);
            }
        }

        /// <summary>
        /// The event may arrive off the UI thread, so the handler re-posts itself with BeginInvoke
        /// and repeats the sender check there. A late event from a manager that has already been
        /// replaced fails that check.
        /// </summary>
        private void SimConnectManager_AircraftLoaded(object sender, EventArgs e)
        {
            if (mbClosingApplication || sender != moSCMger)
                return;

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new MethodInvoker(() => { SimConnectManager_AircraftLoaded(sender, e); }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }

                return;
            }

            // Clearing the title and the diagnostic key makes the next diagnostic log again for
            // the new aircraft, even when it is the same model as before.
            moPmdgMger?.NotifyAircraftLoaded();

            msCurrentAircraftTitle = string.Empty;
            msLastPmdgSdkDiagnosticKey = string.Empty;
            labArfTail.Text = "User Aircraft: loading...";
            UpdateSimulatorStatusLabel(false);
            AddLog("Aircraft change detected. Waiting for fresh PMDG 737 data...", false, true);
        }

        /// <summary>
        /// When PMDG data becomes ready, the diagnostic key is cleared so that a later loss logs
        /// again, and the modules manager resynchronises analog and digital inputs. When it is
        /// lost, digital synchronisation is reset and the diagnostic is refreshed.
        /// </summary>
        private void PmdgManager_PmdgReadyChanged(object sender, EventArgs e)
        {
            if (mbClosingApplication || sender != moPmdgMger)
                return;

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new MethodInvoker(() => { PmdgManager_PmdgReadyChanged(sender, e); }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }

                return;
            }

            MireFen.PMDG_Mger pmdgMger = sender as MireFen.PMDG_Mger;
            if (pmdgMger == null)
                return;

            UpdateSimulatorStatusLabel(pmdgMger.IsPmdgReady);

            if (pmdgMger.IsPmdgReady)
            {
                msLastPmdgSdkDiagnosticKey = string.Empty;
                moGartevoFlightSimModsMger?.SynchronizeAnalogInputsFS2020();
                moGartevoFlightSimModsMger?.SynchronizeDigitalInputsFS2020();
            }
            else
            {
                moGartevoFlightSimModsMger?.ResetDigitalSynchronizationFS2020();
                UpdatePmdgSdkDiagnostic();
            }
        }

        /// <summary>
        /// The simulator name comes from the major version recorded at open: 12 or above shows MSFS
        /// 2024, 6 to 11 shows MSFS 2020, and anything lower shows the generic name. Example: a
        /// version of 11 gives "MSFS 2020". When PMDG data isn't ready, the text follows the
        /// options-file diagnostic. The model suffix appears only when AircraftModel is above 0.
        /// </summary>
        private void UpdateSimulatorStatusLabel(bool pmdgReady)
        {
            if (IsDisposed || Disposing)
                return;

            string simulatorName;
            if (_fsRelease >= 12)
            {
                simulatorName = "MSFS 2024";
            }
            else if (_fsRelease >= 6)
            {
                simulatorName = "MSFS 2020";
            }
            else
            {
                simulatorName = "MS Flight Simulator";
            }

            if (pmdgReady)
            {
                ushort pmdgModel = moPmdgMger != null ? moPmdgMger.AircraftModel : (ushort)0;
                labAcfDes.Text = simulatorName + " + PMDG 737 connected" + (pmdgModel > 0 ? " (model " + pmdgModel + ")" : string.Empty);
            }
            else
            {
                PmdgSdkBroadcastDiagnostic diagnostic = GetPmdgSdkBroadcastDiagnostic();
                switch (diagnostic.State)
                {
                    case PmdgSdkBroadcastState.Disabled:
                        labAcfDes.Text = simulatorName + " + PMDG 737 detected - SDK data broadcast disabled";
                        break;
                    case PmdgSdkBroadcastState.Enabled:
                        labAcfDes.Text = simulatorName + " + PMDG 737 detected - waiting for SDK data";
                        break;
                    case PmdgSdkBroadcastState.OptionsFileNotFound:
                    case PmdgSdkBroadcastState.OptionsFileReadError:
                        labAcfDes.Text = simulatorName + " + PMDG 737 detected - SDK data not received";
                        break;
                    default:
                        labAcfDes.Text = simulatorName + " connected - waiting for PMDG 737";
                        break;
                }
            }
        }

        /// <summary>
        /// Nothing is logged while PMDG data is ready. When the title isn't a PMDG 737, only the
        /// label is refreshed. Otherwise, a message is logged only when the state, options path or
        /// title differs from the last logged combination, so repeated title updates for the same
        /// aircraft don't repeat it.
        /// </summary>
        private void UpdatePmdgSdkDiagnostic()
        {
            if (IsDisposed || Disposing)
                return;

            if (moPmdgMger != null && moPmdgMger.IsPmdgReady)
                return;

            PmdgSdkBroadcastDiagnostic diagnostic = GetPmdgSdkBroadcastDiagnostic();
            UpdateSimulatorStatusLabel(false);

            if (diagnostic.State == PmdgSdkBroadcastState.NotPmdg737)
                return;

            // Example: state OptionsFileNotFound, an empty path and the title "PMDG 737-800" give
            // the key "OptionsFileNotFound||PMDG 737-800".
            string diagnosticKey = diagnostic.State + "|" + (diagnostic.OptionsPath ?? string.Empty) + "|" + (msCurrentAircraftTitle ?? string.Empty);
            if (string.Equals(diagnosticKey, msLastPmdgSdkDiagnosticKey, StringComparison.Ordinal))
                return;

            msLastPmdgSdkDiagnosticKey = diagnosticKey;

            switch (diagnostic.State)
            {
                case PmdgSdkBroadcastState.Disabled:
                    AddLog("PMDG 737 detected, but SDK data broadcast is disabled. Add [SDK] EnableDataBroadcast=1 to: " + diagnostic.OptionsPath + " and restart Flight Simulator.", true, true);
                    break;
                case PmdgSdkBroadcastState.Enabled:
                    AddLog("PMDG 737 detected and EnableDataBroadcast=1 is configured. Waiting for PMDG SDK client data...", false, true);
                    break;
                case PmdgSdkBroadcastState.OptionsFileNotFound:
                    AddLog("PMDG 737 detected, but RalmeRo could not locate 737_Options.ini. Verify [SDK] EnableDataBroadcast=1 for the loaded PMDG 737 variant.", true, true);
                    break;
                case PmdgSdkBroadcastState.OptionsFileReadError:
                    AddLog("PMDG 737 detected, but RalmeRo could not read the PMDG options file" + (string.IsNullOrWhiteSpace(diagnostic.OptionsPath) ? string.Empty : ": " + diagnostic.OptionsPath) + ". " + (diagnostic.Detail ?? string.Empty), true, true);
                    break;
            }
        }

        /// <summary>
        /// The result is NotPmdg737 unless the title passes IsPmdg737Title, and OptionsFileNotFound
        /// when no candidate file exists. Otherwise, the first candidate read without an exception
        /// decides Enabled or Disabled; a file with no EnableDataBroadcast key in [SDK] also counts
        /// as Disabled. Only when every candidate throws is the result OptionsFileReadError,
        /// carrying the last path tried and the last error message.
        /// </summary>
        private PmdgSdkBroadcastDiagnostic GetPmdgSdkBroadcastDiagnostic()
        {
            PmdgSdkBroadcastDiagnostic diagnostic = new PmdgSdkBroadcastDiagnostic
            {
                State = PmdgSdkBroadcastState.NotPmdg737,
                OptionsPath = string.Empty,
                Detail = string.Empty
            };

            if (!IsPmdg737Title(msCurrentAircraftTitle))
            {
                return diagnostic;
            }

            List<string> optionsFiles = FindPmdg737OptionsFiles(msCurrentAircraftTitle);
            if (optionsFiles.Count == 0)
            {
                diagnostic.State = PmdgSdkBroadcastState.OptionsFileNotFound;
                return diagnostic;
            }

            Exception lastError = null;
            foreach (string optionsPath in optionsFiles)
            {
                try
                {
                    bool enabled;
                    if (TryReadPmdgDataBroadcastSetting(optionsPath, out enabled))
                    {
                        diagnostic.State = enabled ? PmdgSdkBroadcastState.Enabled : PmdgSdkBroadcastState.Disabled;
                        diagnostic.OptionsPath = optionsPath;
                        return diagnostic;
                    }

                    diagnostic.State = PmdgSdkBroadcastState.Disabled;
                    diagnostic.OptionsPath = optionsPath;
                    return diagnostic;
                }
                catch (Exception diagnosticException)
                {
                    lastError = diagnosticException;
                    diagnostic.OptionsPath = optionsPath;
                }
            }

            diagnostic.State = PmdgSdkBroadcastState.OptionsFileReadError;
            diagnostic.Detail = lastError != null ? lastError.Message : "Unknown file access error.";
            return diagnostic;
        }

        /// <summary>
        /// Matches any title that contains both "PMDG" and "737" in any case. For example, "pmdg
        /// 737-800" passes and a title without "737" fails.
        /// </summary>
        private static bool IsPmdg737Title(string title)
        {
            if (string.IsNullOrWhiteSpace(title))
                return false;

            return title.IndexOf("PMDG", StringComparison.OrdinalIgnoreCase) >= 0
                && title.IndexOf("737", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// When the title maps to a known package, only that package is checked under each of the
        /// four roots. Otherwise, all four package names are tried under every root, which gives up
        /// to 16 candidates. Only existing files are kept, in root-list order, and that order
        /// decides which file GetPmdgSdkBroadcastDiagnostic reads first.
        /// </summary>
        private static List<string> FindPmdg737OptionsFiles(string aircraftTitle)
        {
            List<string> optionsFiles = new List<string>();
            string packageName = GetPmdg737PackageName(aircraftTitle);
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string roamingAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string[] rootCandidates =
            {
                Path.Combine(localAppData, "Packages", "Microsoft.Limitless_8wekyb3d8bbwe", "LocalState", "WASM", "MSFS2024"),
                Path.Combine(roamingAppData, "Microsoft Flight Simulator 2024", "WASM", "MSFS2024"),
                Path.Combine(localAppData, "Packages", "Microsoft.FlightSimulator_8wekyb3d8bbwe", "LocalState", "packages"),
                Path.Combine(roamingAppData, "Microsoft Flight Simulator", "Packages")
            };

            if (!string.IsNullOrWhiteSpace(packageName))
            {
                foreach (string rootCandidate in rootCandidates)
                {
                    AddPmdgOptionsCandidate(optionsFiles, Path.Combine(rootCandidate, packageName, "work", "737_Options.ini"));
                }

                return optionsFiles;
            }

            string[] packageNames =
            {
                "pmdg-aircraft-736",
                "pmdg-aircraft-737",
                "pmdg-aircraft-738",
                "pmdg-aircraft-739"
            };

            foreach (string rootCandidate in rootCandidates)
            {
                foreach (string candidatePackageName in packageNames)
                {
                    AddPmdgOptionsCandidate(optionsFiles, Path.Combine(rootCandidate, candidatePackageName, "work", "737_Options.ini"));
                }
            }

            return optionsFiles;
        }

        /// <summary>
        /// Ignores null lists, blank paths and files that don't exist. It also skips a path already
        /// in the list, compared without regard to case.
        /// </summary>
        private static void AddPmdgOptionsCandidate(List<string> paths, string candidate)
        {
            if (paths == null || string.IsNullOrWhiteSpace(candidate) || !File.Exists(candidate))
                return;

            foreach (string existingPath in paths)
            {
                if (string.Equals(existingPath, candidate, StringComparison.OrdinalIgnoreCase))
                    return;
            }

            paths.Add(candidate);
        }

        /// <summary>
        /// Hyphens and spaces are removed before matching, so "737-800", "737 800" and "737800" all
        /// map to pmdg-aircraft-738. Variants are tested in the order 600, 700, 800, 900, and the
        /// first hit wins. A title with no variant number returns an empty string, which makes
        /// FindPmdg737OptionsFiles search every package.
        /// </summary>
        private static string GetPmdg737PackageName(string aircraftTitle)
        {
            if (string.IsNullOrWhiteSpace(aircraftTitle))
                return string.Empty;

            string normalizedTitle = aircraftTitle.Replace("-", string.Empty).Replace(" ", string.Empty);

            if (normalizedTitle.IndexOf("737600", StringComparison.OrdinalIgnoreCase) >= 0)
                return "pmdg-aircraft-736";

            if (normalizedTitle.IndexOf("737700", StringComparison.OrdinalIgnoreCase) >= 0)
                return "pmdg-aircraft-737";

            if (normalizedTitle.IndexOf("737800", StringComparison.OrdinalIgnoreCase) >= 0)
                return "pmdg-aircraft-738";

            if (normalizedTitle.IndexOf("737900", StringComparison.OrdinalIgnoreCase) >= 0)
                return "pmdg-aircraft-739";

            return string.Empty;
        }

        /// <summary>
        /// Blank lines and lines starting with ; or # are skipped. A [section] header turns
        /// inSdkSection on only for [SDK], in any case, and off for any other section. Each
        /// EnableDataBroadcast line inside [SDK] overwrites the result, so the last one wins.
        /// Returns false with enabled false when no such line exists. File errors propagate to the
        /// caller.
        /// </summary>
        private static bool TryReadPmdgDataBroadcastSetting(string optionsPath, out bool enabled)
        {
            enabled = false;
            bool inSdkSection = false;
            bool foundSetting = false;

            foreach (string rawLine in File.ReadLines(optionsPath))
            {
                string line = (rawLine ?? string.Empty).Trim();
                if (line.Length == 0 || line.StartsWith(";", StringComparison.Ordinal) || line.StartsWith("#", StringComparison.Ordinal))
                    continue;

                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
                {
                    inSdkSection = string.Equals(line, "[SDK]", StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                if (!inSdkSection)
                    continue;

                int separatorIndex = line.IndexOf('=');
                // A line with no '=', or one that starts with '=', has no key and is skipped.
                if (separatorIndex <= 0)
                    continue;

                string key = line.Substring(0, separatorIndex).Trim();
                if (!string.Equals(key, "EnableDataBroadcast", StringComparison.OrdinalIgnoreCase))
                    continue;

                string value = line.Substring(separatorIndex + 1).Trim();
                // An inline comment is cut at whichever of ';' or '#' comes first. Examples: "1 ;
                // on" becomes "1" and "0#x" becomes "0".
                int commentIndex = value.IndexOf(';');
                int hashCommentIndex = value.IndexOf('#');
                int firstCommentIndex = -1;
                if (commentIndex >= 0 && hashCommentIndex >= 0)
                    firstCommentIndex = Math.Min(commentIndex, hashCommentIndex);
                else if (commentIndex >= 0)
                    firstCommentIndex = commentIndex;
                else if (hashCommentIndex >= 0)
                    firstCommentIndex = hashCommentIndex;
                if (firstCommentIndex >= 0)
                    value = value.Substring(0, firstCommentIndex).Trim();

                // Only "1", "true" or "yes" in any case count as enabled. Any other value,
                // including an empty one, means disabled.
                enabled = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase) || value.Equals("yes", StringComparison.OrdinalIgnoreCase);
                foundSetting = true;
            }

            return foundSetting;
        }

        /// <summary>
        /// A loss reported by either manager leads to one reconnect. The captured moSimConnect is
        /// passed along, so a request queued for an old session is dropped once a newer one
        /// replaces it.
        /// </summary>
        private void Connector_ConnectionLost(object sender, EventArgs e)
        {
            if (mbClosingApplication || (sender != moSCMger && sender != moPmdgMger))
                return;

            Microsoft.FlightSimulator.SimConnect.SimConnect expectedConnection = moSimConnect;
            if (expectedConnection == null)
                return;

            QueueSimConnectReconnect(expectedConnection, "SimConnect transport lost. Reconnecting...");
        }

        /// <summary>
        /// Posts the teardown to the UI thread, using miReconnectUiPending as a 0-to-1 gate so that
        /// several loss signals arriving together, such as one from each manager, cause a single
        /// close. The callback proceeds only if moSimConnect still equals expectedConnection. The
        /// close restarts the timer, so auto-connect then takes over.
        /// </summary>
        private void QueueSimConnectReconnect(Microsoft.FlightSimulator.SimConnect.SimConnect expectedConnection, string reason)
        {
            if (mbClosingApplication || IsDisposed || Disposing)
            {
                return;
            }

            if (Interlocked.CompareExchange(ref miReconnectUiPending, 1, 0) != 0)
            {
                return;
            }

            try
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        if (mbClosingApplication || expectedConnection != moSimConnect)
                        {
                            return;
                        }

                        AddLog(reason, false, true);
                        CloseConnectionWithServer(true);
                    }
                    finally
                    {
                        Interlocked.Exchange(ref miReconnectUiPending, 0);
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
                Interlocked.Exchange(ref miReconnectUiPending, 0);
            }
            catch (InvalidOperationException)
            {
                Interlocked.Exchange(ref miReconnectUiPending, 0);
            }
        }

        // Close Connection for SimConnect
        private void CloseConnectionWithServer(bool restartAutoConnect = false)
        {
            // Teardown must run on the UI thread; a caller on another thread blocks on Invoke
            // until it finishes.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { CloseConnectionWithServer(restartAutoConnect); }));
                return;
            }

            // A nested call made while teardown is already in progress returns at once.
            if (meSimConnectionState == SimConnectionState.Disconnecting)
            {
                return;
            }

            SetSimConnectionState(SimConnectionState.Disconnecting);

            // The fields are cleared before any disposal, so sender checks and DefWndProc stop
            // treating the old objects as current while they are being closed.
            Microsoft.FlightSimulator.SimConnect.SimConnect oldSimConnect = moSimConnect;
            MireFen.SimConnectMger oldSimConnectManager = moSCMger;
            MireFen.PMDG_Mger oldPmdgManager = moPmdgMger;

            moSimConnect = null;
            moSCMger = null;
            moPmdgMger = null;

            try
            {
                // Handlers are detached before each object is closed, so events raised during
                // close or dispose no longer reach this form. The managers are closed and disposed
                // before the SimConnect object they share. Each step has its own catch, so one
                // failure doesn't skip the rest.
                if (oldSimConnect != null)
                {
                    oldSimConnect.OnRecvOpen -= SimConnect_OnRecvOpen;
                    oldSimConnect.OnRecvQuit -= SimConnect_OnRecvQuit;
                    oldSimConnect.OnRecvSimobjectDataBytype -= SimConnect_OnRecvSimobjectDataBytype;
                }

                if (oldSimConnectManager != null)
                {
                    oldSimConnectManager.LogMessage -= OnNewLog;
                    oldSimConnectManager.ConnectionLost -= Connector_ConnectionLost;
                    oldSimConnectManager.AircraftLoaded -= SimConnectManager_AircraftLoaded;

                    try
                    {
                        oldSimConnectManager.CloseConnectionWithServer();
                        oldSimConnectManager.Dispose();
                    }
                    catch (Exception managerException)
                    {
                        AddLog("Error closing SimConnect manager: " + managerException.Message, false, true);
                    }
                }

                if (oldPmdgManager != null)
                {
                    oldPmdgManager.LogMessage -= OnNewLog;
                    oldPmdgManager.ConnectionLost -= Connector_ConnectionLost;
                    oldPmdgManager.PmdgReadyChanged -= PmdgManager_PmdgReadyChanged;

                    try
                    {
                        oldPmdgManager.CloseConnectionWithServer();
                        oldPmdgManager.Dispose();
                    }
                    catch (Exception pmdgException)
                    {
                        AddLog("Error closing PMDG manager: " + pmdgException.Message, false, true);
                    }
                }

                if (oldSimConnect != null)
                {
                    try
                    {
                        oldSimConnect.Dispose();
                    }
                    catch (Exception simConnectException)
                    {
                        AddLog("Error disposing SimConnect: " + simConnectException.Message, false, true);
                    }
                }
            }
            finally
            {
                // The finally block always resets the shared state and ends at Disconnected, even
                // when a step above threw. The timer restarts only when restartAutoConnect is set
                // and the application isn't closing.
                Interlocked.Exchange(ref mlConnectAttemptStartedTimestamp, 0);

                if (moGartevoFlightSimModsMger != null)
                {
                    moGartevoFlightSimModsMger.IsConnected = false;
                }

                msCurrentAircraftTitle = string.Empty;
                msLastPmdgSdkDiagnosticKey = string.Empty;
                labArfTail.Text = string.Empty;

                SetSimConnectionState(SimConnectionState.Disconnected);

                if (restartAutoConnect && !mbClosingApplication)
                {
                    moAutoConnectTimer?.Start();
                }
            }
        }

        /// <summary>
        /// Overridden Windows Message Function to intercept Window Messages
        /// </summary>
        /// <param name="m">Message Information</param>
        protected override void DefWndProc(ref Message m)
        {
            // WM_USER_SIMCONNECT messages are consumed here and not passed to the base class.
            // ReceiveMessage dispatches the queued data to the OnRecv handlers on this thread.
            if (m.Msg == WM_USER_SIMCONNECT)
            {
                // The field is copied to a local so that the instance used for receiving is the
                // same one named in any reconnect request, even if a close clears the field
                // meanwhile.
                Microsoft.FlightSimulator.SimConnect.SimConnect messageConnection = moSimConnect;

                // Make sure it is a SimConnect Message Call the ReceiveMessage Function to process the Message.
                if (messageConnection != null)
                {
                    try
                    {
                        messageConnection.ReceiveMessage();
                    }
                    catch (COMException comException)
                    {
                        // Receive errors don't tear down the session inline; they queue a
                        // reconnect for this exact connection. ObjectDisposedException is ignored,
                        // which covers a message arriving after the connection was disposed.
                        QueueSimConnectReconnect(messageConnection, "SimConnect communication error: " + comException.Message);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (InvalidOperationException invalidOperationException)
                    {
                        QueueSimConnectReconnect(messageConnection, "SimConnect receive error: " + invalidOperationException.Message);
                    }
                }
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }


        #endregion

        //-------------------------------------------------------------------------
        // File operation
        //-------------------------------------------------------------------------

        #region FileOperation

        // Read configuration
        private bool ReadConfig()
        {
            // Reads the file once, then runs the checks in order: X-Plane settings (Zibo only),
            // the SIM_MODEL data through ReadFS_Data, and module data through
            // ModulesCfg.ReadConfigData with the app chosen by IsZibo. Any failure logs, shows a
            // message box and returns false. Success also requires msSimModel to be one of the two
            // known model names.
            try
            {
                AddLog("Read Config file", false);

                oMod = new ModulesCfg("");

                if (string.IsNullOrWhiteSpace(ModulesCfg.ConfigFilePath) || !File.Exists(ModulesCfg.ConfigFilePath))
                {
                    AddLog("Configuration file not found: " + ModulesCfg.ConfigFilePath, true, true);
                    MessageBox.Show(this,
                        "The configuration file could not be found:\r\n" + ModulesCfg.ConfigFilePath,
                        "Config File Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }

                // The lines are read into a list once and shared by both readers that follow.
                var lConfigLines = File.ReadLines(ModulesCfg.ConfigFilePath).ToList();
                if (IsZibo)
                {
                    ReadXPlaneSettings(lConfigLines);
                }

                if (!ReadFS_Data(lConfigLines))
                {
                    AddLog("Invalid configuration: SIM_MODEL is missing or empty.", true, true);
                    MessageBox.Show(this,
                        "Config File Error: SIM_MODEL is missing or empty. Please amend the configuration file.",
                        "Config File Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }

                // Read configuration (module)
                if (!ModulesCfg.ReadConfigData(IsZibo ? GartevoApp.XPLANE : GartevoApp.FSLINK))
                {
                    // Config file read error
                    AddLog("Config File Error: module configuration could not be read.", true, true);
                    MessageBox.Show(this, "Config File Error, please amend the data.", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                else
                {
                    // Config file read OK
                    AddLog("Config file read OK", false);

                }

                // Select radio button with FS model
                switch (msSimModel)
                {
                    // Model names must match exactly, including case and the hyphen. For example,
                    // "Boeing 737 NG" falls through to the default and fails the load. A match
                    // sets miSimModel and selects the matching radio button.
                    case "Boeing 737-NG":
                        miSimModel = Aircraft.B737_NG;
                        rb737NG.Select();
                        AddLog(string.Format("Selected Flight Simulator: {0}", msSimModel), false);
                        return true;

                    case "Boeing 737 MAX":
                        miSimModel = Aircraft.B737_MAX;
                        rb737MAX.Select();
                        AddLog(string.Format("Selected Flight Simulator: {0}", msSimModel), false);
                        return true;

                    default:
                        AddLog(string.Format("Unknown Flight Simulator Model: {0}", msSimModel), true);
                        MessageBox.Show(this, "The Aircraft Simulator Model '" + msSimModel + "' does not exist. Please amend the config file.", "Config File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                }
            }
            catch (Exception oExc)
            {
                // Config file read error
                AddLog("Config File Error: " + oExc, true, true);
                // The full exception is logged, but only its message is shown in the dialog.
                MessageBox.Show(this, oExc.Message, "Config File Error, please amend the data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion


    }
}
