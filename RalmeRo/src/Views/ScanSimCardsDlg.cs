using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GartevoFlightSimModules;
using SimCards;

namespace RalmeRo.Views
{
    /// <summary>
    /// Looks for SimCard mother boards on the host UDP ports from the first scan port upward. Each
    /// port gets a mother board listening on it; a board that sends within the receive window is
    /// found, and gets as owner the module configured with its IP (ModulesCfg).
    /// </summary>
    public class ScanSimCardsDlg : Form
    {
        /// <summary>Host ports scanned from the first port.</summary>
        public const int ScanPortCount = 10;

        private static readonly SimModPF[] Panels = { SimModPF.MCP, SimModPF.MIP, SimModPF.Pedestal, SimModPF.FWD_Overhead, SimModPF.AFT_Overhead };
        private readonly Label labStatus;
        private readonly ProgressBar pbScan;
        private readonly CancellationTokenSource moCancel = new CancellationTokenSource();

        public ScanSimCardsDlg()
        {
            Text = "Scanning SimCards";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 110);
            labStatus = new Label { Location = new Point(12, 12), Size = new Size(356, 34) };
            pbScan = new ProgressBar { Location = new Point(12, 48), Size = new Size(356, 18), Maximum = ScanPortCount };
            Button butCancel = new Button { Name = "butCancel", Text = "Cancel", Location = new Point(284, 74), Size = new Size(84, 28) };
            butCancel.Click += (s, e) => moCancel.Cancel();
            Controls.AddRange(new Control[] { labStatus, pbScan, butCancel });
        }

        /// <summary>
        /// Shows the progress while every port listens; true when at least one board was found.
        /// Cancelling (the token or the dialog's button) throws OperationCanceledException.
        /// </summary>
        public async Task<bool> RunScanAsync(IWin32Window owner, int firstPort, CancellationToken cancellationToken)
        {
            using (CancellationTokenSource linked = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, moCancel.Token))
            {
                CancellationToken token = linked.Token;
                labStatus.Text = string.Format("Scanning UDP ports {0} to {1}...", firstPort, firstPort + ScanPortCount - 1);
                Show(owner);
                Task<bool>[] scans = Enumerable.Range(firstPort, ScanPortCount).Select(async port =>
                {
                    SimCardMother board = SimCardsMger.CreateMotherBoard(port, string.Empty);
                    board.MotherConnected -= OnMotherConnected;
                    board.MotherConnected += OnMotherConnected;
                    // Each wait blocks its own thread, so the boards' receive callbacks still find
                    // pool threads. IsIdentified is asked there too: it waits for a telegram being
                    // handled, which may itself wait for this (UI) thread.
                    bool identified = await Task.Factory.StartNew(() => board.AsyncReceiveInputs(false, token) && board.IsIdentified,
                        token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
                    if (identified)
                    {
                        labStatus.Text = string.Format("Found SimCard SC-MB{0} ({1}) on port {2}.", board.Den, board.Owner, port);
                    }
                    pbScan.Value++;
                    return identified;
                }).ToArray();
                bool[] found;
                try
                {
                    found = await Task.WhenAll(scans);
                }
                finally
                {
                    Hide();
                }
                token.ThrowIfCancellationRequested();
                return found.Contains(true);
            }
        }

        /// <summary>
        /// A board announced without owner takes the module configured with its IP: the create on
        /// its port sets the owner and announces the board again, before its daughters and inputs
        /// are handled, so the module manager builds the module it names.
        /// </summary>
        private static void OnMotherConnected(object sender, MotherEventArgs e)
        {
            SimCardMother board = sender as SimCardMother;
            string moduleOwner = FindOwner(e.IP);
            if (board != null && string.IsNullOrEmpty(board.Owner) && moduleOwner.Length > 0)
            {
                SimCardsMger.CreateMotherBoard(board.HostPort, moduleOwner);
            }
        }

        private static string FindOwner(string ip)
        {
            foreach (SimModPF panel in Panels)
            {
                if (ModulesCfg.Find(panel)?.IP == ip)
                {
                    return panel.ToString();
                }
            }
            return string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                moCancel.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
