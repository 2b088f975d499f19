/*
 * Event handlers for the main window. They save the checked panel modules' settings to the config,
 * enable the save controls after edits, and move the window to and from the tray icon. They also
 * open sim card windows from the tree, push version and direction choices into live module
 * objects, and run a cancellable online release check. Several menu and toolbar items call the
 * matching button or tree handler directly, so each action has one code path. The release check
 * shares the moReleaseCheckCts and moReleaseCheckTask fields with StopReleaseCheckAsync and reads
 * mbClosingApplication.
 */
using AlbatrossService;
using SimDefinitions;
using GartevoFlightSimModules;
using GartevoFlightSimModules.Modules;
using GartevoFlightSimModules.Modules.Pedestal;
using RalmeRo.Views;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalmeRo
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// For each checked NG module box, the handler finds that module's config entry and writes
        /// a semicolon-joined record. For example, MCP with line text "L1" and version "V2" writes
        /// "NG;MCP;L1;V2;" followed by the found entry's IP under SIMMOD737_MCP.
        /// </summary>
        private void butConfigFileSave_Click(object sender, EventArgs e)
        {
            // oFound is reused by every block. Any exception from a lookup or a write jumps to the
            // catch below, and blocks written before it are not rolled back here.
            EthModCfg oFound = null;
            // Set by any block that wrote its module, so the restart prompt appears only when at
            // least one module was saved.
            bool bRestartApp = false;

            try
            {
                if (this.cbMcpNG.Checked == true)
                {
                    oFound = ModulesCfg.Find(SimModPF.speedNGmcpPF);
                    ModulesCfg.WriteConfigField("SIMMOD737_MCP", "NG;MCP;" + this.cbMcpLine.Text + ";" + this.cbMcpVer.Text + ";" + oFound.IP);
                    // Beyond its record, the MCP block writes the EFIS version text and the two
                    // EFIS checkbox states as booleans.
                    ModulesCfg.WriteConfigField("MCP_EFIS", this.cbEfisVer.Text);
                    ModulesCfg.WriteConfigField("CAP_EFIS", this.cbCapEfis.Checked);
                    ModulesCfg.WriteConfigField("FO_EFIS", this.cbFOEfis.Checked);
                    bRestartApp = true;
                }

                if (this.cbMipNG.Checked == true)
                {
                    oFound = ModulesCfg.Find(SimModPF.speedNGmipPF);
                    ModulesCfg.WriteConfigField("SIMMOD737_MIP", "NG;MIP;" + this.cbMipLine.Text + ";" + this.cbMipVer.Text + ";" + oFound.IP);
                    bRestartApp = true;
                }

                if (this.cbPedNG.Checked == true)
                {
                    oFound = ModulesCfg.Find(SimModPF.speedNGpedPF);
                    ModulesCfg.WriteConfigField("SIMMOD737_PED", "NG;Pedestal;" + this.cbPedLine.Text + ";" + this.cbPedVer.Text + ";" + oFound.IP);
                    // Beyond its record, the pedestal block writes five fields: the rudder trim
                    // version and direction, both comm types and the nav digits.
                    ModulesCfg.WriteConfigField("RUDDER_TRIM_VER", this.cbRudderVer.Text);
                    ModulesCfg.WriteConfigField("RUDDER_TRIM_DIR", this.cbRudderDir.Text);
                    ModulesCfg.WriteConfigField("CAP_COMM_TYPE", this.cbCapCommType.Text);
                    ModulesCfg.WriteConfigField("FO_COMM_TYPE", this.cbFOCommType.Text);
                    ModulesCfg.WriteConfigField("NAV_DIGITS", this.cbNavDigits.Text);
                    bRestartApp = true;
                }

                if (this.cbFOverNG.Checked == true)
                {
                    oFound = ModulesCfg.Find(SimModPF.speedNGfohPF);
                    ModulesCfg.WriteConfigField("SIMMOD737_FOH", "NG;FWD_Overhead;" + this.cbFwdOverLine.Text + ";" + this.cbFwdOverVer.Text + ";" + oFound.IP);
                    bRestartApp = true;
                }

                if (this.cbAOverNG.Checked == true)
                {
                    oFound = ModulesCfg.Find(SimModPF.speedNGaohPF);
                    ModulesCfg.WriteConfigField("SIMMOD737_AOH", "NG;AFT_Overhead;" + this.cbAftOverLine.Text + ";" + this.cbAftOverVer.Text + ";" + oFound.IP);
                    bRestartApp = true;
                }

                if (bRestartApp == true)
                {
                    // Only a Yes answer calls RequestApplicationRestart. No leaves the written
                    // values in place without a restart.
                    if (MessageBox.Show(this, "Do you want to restart the application for the changes to take effect?",
                            "Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        //Restart app
                        RequestApplicationRestart();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception skips the restart prompt, and its message is shown as a warning
                // instead.
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tbModVer_TextChanged(object sender, EventArgs e)
        {
            // Any edit to a module version enables both save controls; nothing in these handlers
            // disables them again.
            this.butConfigFileSave.Enabled = true;
            this.saveToolStripButton.Enabled = true;
        }

        private void cbModLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.butConfigFileSave.Enabled = true;
            this.saveToolStripButton.Enabled = true;
        }

        // Menu
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar save reuses the button handler, so both paths write exactly the same
            // fields.
            butConfigFileSave_Click(sender, e);
        }

        private void MainFrm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form from the taskbar and leaves the tray icon as the only way
            // back.
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.notifyIcon1.Visible = true;
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            // WindowState is restored after Show so the form does not reappear minimized and hide
            // itself again via Resize.
            this.WindowState = FormWindowState.Normal;
            // hide tray icon
            notifyIcon1.Visible = false;
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing null for the mouse arguments works because the double-click handler never
            // reads e.
            notifyIcon1_MouseDoubleClick(sender, null);
        }

        private void tsmiConnectSimConnect_Click(object sender, EventArgs e)
        {
            butConnectSimConnect_Click(sender, e);
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        // EndMenu

        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string sSimCard;

            if (treeView1.SelectedNode == null)
            {
                return;
            }

            // Level 0 and level 1 nodes open nothing. At level 2 the parent's name is the sim card
            // with no board, and at level 3 the grandparent's name is the sim card and the node's
            // Tag supplies the board.
            switch (treeView1.SelectedNode.Level)
            {
                case 0:
                case 1:
                    return;
                case 2:
                    sSimCard = treeView1.SelectedNode.Parent.Name;
                    moAlbatrossMger.ShowSimCard(this, sSimCard, SimCardBoardID.none, treeView1.SelectedNode.Name);
                    this.tsbCloseAllWindows.Enabled = true;
                    return;
                case 3:
                    sSimCard = treeView1.SelectedNode.Parent.Parent.Name;
                    // The node's Tag must hold a SimCardBoardID value when the node is built, or
                    // this cast throws.
                    moAlbatrossMger.ShowSimCard(this, sSimCard, (SimCardBoardID)treeView1.SelectedNode.Tag, treeView1.SelectedNode.Name);
                    this.tsbCloseAllWindows.Enabled = true;
                    return;
                default:
                    return;
            }
        }

        private void tsbShowSCWindow_Click(object sender, EventArgs e)
        {
            // A null e is fine here as well, and with no node selected the tree handler simply
            // returns.
            treeView1_MouseDoubleClick(sender, null);
        }

        private void tsbCloseAllWindows_Click(object sender, EventArgs e)
        {
            // The button is disabled before the windows close and is re-enabled only when a tree
            // node opens a sim card.
            this.tsbCloseAllWindows.Enabled = false;
            moAlbatrossMger.CloseAllWindows();
        }

        private void MainFrm_Deactivate(object sender, EventArgs e)
        {
        }

        private void cbPedVer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes the live pedestal module's version at once; the config file changes only
            // when the user saves.
            moGartevoFlightSimModsMger.FindModPlugAndFly(SimModPF.speedNGpedPF).Version = cbPedVer.Text;
        }

        /// <summary>
        /// The rudder trim module from the lookup is cast to RudderTrimIDC so its version can be
        /// set live, like the pedestal version above.
        /// </summary>
        private void cbRudderVer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((RudderTrimIDC)moGartevoFlightSimModsMger.FindIDCMod(SimModPF.speedNGpedPF, SimModType.rudderTrimIDC, ModLoc.none)).Version = cbRudderVer.Text;
        }

        /// <summary>
        /// Applies the selected direction text to the live rudder trim module through SetDir.
        /// </summary>
        private void cbRudderDir_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((RudderTrimIDC)moGartevoFlightSimModsMger.FindIDCMod(SimModPF.speedNGpedPF, SimModType.rudderTrimIDC, ModLoc.none)).SetDir(cbRudderDir.Text);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutFrm oAboutFrm = new AboutFrm();
            oAboutFrm.Show(this);
        }

        private void ScanGartevoModulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbScanPorts_Click(sender, e);
        }

        /// <summary>
        /// Takes the shared token source and task into locals and clears the fields first, so this
        /// call alone owns them and a later start sees no running check.
        /// </summary>
        private async Task StopReleaseCheckAsync()
        {
            CancellationTokenSource cancellation = moReleaseCheckCts;
            Task task = moReleaseCheckTask;
            moReleaseCheckCts = null;
            moReleaseCheckTask = null;

            if (cancellation != null && !cancellation.IsCancellationRequested)
            {
                try
                {
                    // The source may already be disposed by an earlier stop, so
                    // ObjectDisposedException is ignored.
                    cancellation.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }

            if (task != null)
            {
                try
                {
                    // Awaiting lets the check observe the cancellation and finish. Cancellation
                    // exceptions are expected, and other errors are only logged.
                    await task;
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    AddLog("Error while stopping release check: " + ex.Message, false, true);
                }
            }

            // Disposed only after the task has completed, so the running check never touches a
            // disposed token source.
            cancellation?.Dispose();
        }

        /// <summary>
        /// Downloads the release info and parses it, then shows the new release dialog if it is
        /// newer than currentRelease. Automatic checks report problems only to the log; message
        /// boxes appear only when manual is true.
        /// </summary>
        private async Task CheckReleaseAsync(string currentRelease, CancellationToken cancellationToken, bool manual = false)
        {
            try
            {
                string rawRelease;

                using (HttpClient client = new HttpClient())
                {
                    // After five seconds the request fails with TaskCanceledException while the
                    // token is not cancelled, and the first catch treats that as a timeout.
                    client.Timeout = TimeSpan.FromSeconds(5);
                    // A response body larger than 8192 bytes makes the read fail with
                    // HttpRequestException.
                    client.MaxResponseContentBufferSize = 8192;
                    // The no-cache header asks caches on the way not to answer with a stored copy.
                    client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
                    {
                        NoCache = true
                    };

                    using (HttpResponseMessage response = await client.GetAsync("https://updates.example/index.php?controller=attachment&id_attachment=160", cancellationToken))
                    {
                        // A non-success status throws HttpRequestException, which is handled
                        // below.
                        response.EnsureSuccessStatusCode();
                        rawRelease = await response.Content.ReadAsStringAsync();
                    }
                }

                // Checked again because reading the content was not given the token.
                cancellationToken.ThrowIfCancellationRequested();

                // The form may have started closing during the awaits, so nothing is shown or
                // logged after that.
                if (mbClosingApplication || IsDisposed || Disposing)
                {
                    return;
                }

                if (!ReleaseUpdate.TryParse(rawRelease, out ReleaseUpdate latestRelease))
                {
                    AddLog("Release check ignored: invalid server response.", false, true);
                    if (manual)
                    {
                        MessageBox.Show(this, "The update information could not be read. Please try again later.", "RalmeRo updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }

                if (latestRelease.IsNewerThan(currentRelease))
                {
                    // The dialog shows Application.ProductVersion as the current version, while
                    // the comparison used the currentRelease argument. The using block disposes
                    // the modal form after it closes.
                    using (NewReleaseFrm oNewReleaseFrm = new NewReleaseFrm(Application.ProductVersion, latestRelease.DisplayVersion, latestRelease.DownloadPage.AbsoluteUri, latestRelease.FileName))
                    {
                        oNewReleaseFrm.ShowDialog(this);
                    }
                    return;
                }

                // Automatic checks stay silent when no newer release exists.
                if (manual)
                {
                    MessageBox.Show(this, "RalmeRo is up to date (V" + Application.ProductVersion + ").", "RalmeRo updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (TaskCanceledException)
            {
                // This catch must precede the OperationCanceledException catch because
                // TaskCanceledException derives from it. It is reported as a timeout only when the
                // token was not cancelled and the form is still alive.
                if (!cancellationToken.IsCancellationRequested && !mbClosingApplication && !IsDisposed && !Disposing)
                {
                    AddLog("Release check skipped: server timeout.", false, true);
                    if (manual)
                    {
                        MessageBox.Show(this, "The update server did not respond. You can continue using RalmeRo.", "RalmeRo updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (HttpRequestException ex)
            {
                // Network and HTTP status failures are logged only while the form is alive.
                if (!mbClosingApplication && !IsDisposed && !Disposing)
                {
                    AddLog("Release check skipped: " + ex.Message, false, true);
                    if (manual)
                    {
                        MessageBox.Show(this, "Could not check for updates. Check your Internet connection and try again later.", "RalmeRo updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as parsing data, is logged without a message box, even
                // for manual checks.
                if (!mbClosingApplication && !IsDisposed && !Disposing)
                {
                    AddLog("Release check error: " + ex.Message, false, true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container of designer-created components on explicit disposal, then
            // lets Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
