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
    /// found, and gets as owner the module configured with its IP.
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
            Button butCancel = new Button { Text = "Cancel", Location = new Point(284, 74), Size = new Size(84, 28) };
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
                int found = 0;
                Task[] scans = Enumerable.Range(firstPort, ScanPortCount).Select(async port =>
                {
                    SimCardMother board = SimCardsMger.CreateMotherBoard(port, string.Empty);
                    bool answered = await Task.Run(() => board.AsyncReceiveInputs(false, token), token);
                    if (answered && board.IsIdentified)
                    {
                        found++;
                        string moduleOwner = FindOwner(board.GetIP());
                        // A second create on the same port keeps the board, sets its owner and
                        // announces it again, so the module manager builds the module it names.
                        SimCardsMger.CreateMotherBoard(port, moduleOwner);
                        labStatus.Text = string.Format("Found SimCard SC-MB{0} ({1}) on port {2}.", board.Den, moduleOwner, port);
                    }
                    pbScan.Value++;
                }).ToArray();
                try
                {
                    await Task.WhenAll(scans);
                }
                finally
                {
                    Hide();
                }
                token.ThrowIfCancellationRequested();
                return found > 0;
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
