/*
 * Shuts the main window down in two passes. The first Close request is cancelled, the window is
 * hidden, and cleanup runs asynchronously. When cleanup ends, a second Close is posted, and the
 * completed flag lets it through. Cleanup runs in this order: the auto-connect timer and
 * background checks stop, the link for the active simulator mode is closed, application events are
 * unsubscribed, the managers are disposed, SimCards is closed, and then the timer, paint handler
 * and tray icon are released. Most steps catch their own exceptions, so a failure is logged and
 * later steps still run.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalmeRo
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// The numeric values are set explicitly, so a stored or compared number keeps its meaning
        /// if members are reordered.
        /// </summary>
        private enum PmdgSdkBroadcastState
        {
            NotPmdg737 = 0,
            Enabled = 1,
            Disabled = 2,
            OptionsFileNotFound = 3,
            OptionsFileReadError = 4
        }

        private enum SimConnectionState
        {
            Disconnected = 0,
            Connecting = 1,
            Connected = 2,
            Disconnecting = 3
        }

        /// <summary>
        /// Async void event handler: it returns to the form at its first await, so everything the
        /// form must see, such as e.Cancel, has to be set before that point.
        /// </summary>
        private async void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Second pass: the Close posted from the finally block below arrives with cleanup
            // already done and is allowed to proceed.
            if (mbCloseCleanupCompleted)
            {
                return;
            }

            // Cancel is set before the first await because the form reads it as soon as the
            // handler yields; without it the window would close while cleanup is still running.
            e.Cancel = true;

            // A further Close request during the awaited cleanup is cancelled above and otherwise
            // ignored, so cleanup never runs twice.
            if (mbCloseInProgress)
            {
                return;
            }

            mbCloseInProgress = true;
            mbClosingApplication = true;

            Hide();
            Parent = null;

            try
            {
                // The timer is stopped first so no auto-connect tick can start a new connection
                // while shutdown proceeds.
                moAutoConnectTimer?.Stop();
                await StopReleaseCheckAsync();
                await StopSimCardsScanAsync();

                // Exactly one link is shut down, chosen by mode: Zibo closes X-Plane, iFly closes
                // iFly, and any other mode closes the server connection.
                if (IsZibo)
                {
                    ShutdownXPlane();
                }
                else if (IsIFly)
                {
                    ShutdownIFly();
                }
                else
                {
                    CloseConnectionWithServer(false);
                }

                // Stop future work before disposing subsystems.
                UnsubscribeApplicationEvents();

                if (moAlbatrossMger != null)
                {
                    try
                    {
                        moAlbatrossMger.Dispose();
                    }
                    catch (Exception ex)
                    {
                        AddLog("Error disposing AlbatrossService: " + ex.Message, false, true);
                    }
                    finally
                    {
                        moAlbatrossMger = null;
                    }
                }

                if (moGartevoFlightSimModsMger != null)
                {
                    try
                    {
                        moGartevoFlightSimModsMger.Dispose();
                    }
                    catch (Exception ex)
                    {
                        AddLog("Error disposing flight simulator modules: " + ex.Message, false, true);
                    }
                    finally
                    {
                        moGartevoFlightSimModsMger = null;
                    }
                }

                try
                {
                    // Closed off the UI thread: a board's thread in a telegram holds the lock that
                    // Close waits on while it may wait in Invoke for this thread (a new node).
                    await Task.Run(() => SimCards.SimCardsMger.Close());
                }
                catch (Exception ex)
                {
                    AddLog("Error closing SimCards: " + ex.Message, false, true);
                }

                if (moAutoConnectTimer != null)
                {
                    try
                    {
                        // The handler is detached before Dispose so the timer no longer references
                        // this form.
                        moAutoConnectTimer.Elapsed -= OnTimedEvent;
                        moAutoConnectTimer.Dispose();
                    }
                    catch (Exception ex)
                    {
                        AddLog("Error disposing auto-connect timer: " + ex.Message, false, true);
                    }
                    finally
                    {
                        moAutoConnectTimer = null;
                    }
                }

                // The handler is removed only if the flag says it was added; the flag is cleared
                // in finally even if removal throws.
                if (mbInputActivityPaintSubscribed && tabNgSimMods != null)
                {
                    try
                    {
                        tabNgSimMods.Paint -= TabNgSimMods_Paint;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        mbInputActivityPaintSubscribed = false;
                    }
                }

                try
                {
                    notifyIcon1?.Dispose();
                }
                catch
                {
                    // The tray icon is not required for correct shutdown.
                }
            }
            catch (Exception ex)
            {
                AddLog("Unexpected error during RalmeRo shutdown: " + ex.Message, true, true);
            }
            finally
            {
                // The completed flag is set even after an unexpected error, so the posted Close
                // always passes the guard; otherwise the hidden window would never close.
                mbCloseCleanupCompleted = true;
                mbCloseInProgress = false;

                if (!IsDisposed && IsHandleCreated)
                {
                    // BeginInvoke queues Close to run after this handler returns instead of
                    // re-entering it. The restart flag is copied just before, so Main can read it
                    // once Application.Run returns.
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        Program.RestartRequested = mbRestartRequested;
                        Close();
                    }));
                }
            }
        }
    }
}
