using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SimCards;

namespace RalmeRo.Views
{
    /// <summary>
    /// The network page of the SimCards: for one board (or every board of the modules) its
    /// address, ports and daughters, and the PC address the boards must send their telegrams to.
    /// </summary>
    public class SimCardsConfigPageFrm : Form
    {
        private readonly Label labLocal;
        private readonly ListView lvBoards;

        public SimCardsConfigPageFrm()
        {
            Text = "SimCards configuration";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 260);
            labLocal = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8, 6, 8, 0) };
            lvBoards = new ListView { Name = "lvBoards", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Board", "Module", "IP address", "Host port", "Board port", "Daughters" })
            {
                lvBoards.Columns.Add(column, column == "Daughters" ? 190 : 82);
            }
            Controls.AddRange(new Control[] { lvBoards, labLocal });
        }

        /// <summary>Shows the board with the given IP, or every mother board when allModules is set.</summary>
        public void Show(string simCardIp, string localIp, bool allModules)
        {
            labLocal.Text = "Local IP address of this PC: " + (string.IsNullOrEmpty(localIp) ? "not found" : localIp) +
                "\r\nThe boards send their inputs to this address (host port) and receive on the board port.";
            foreach (SimCardMother board in SimCardsMger.MotherBoardsList ?? new List<SimCardMother>())
            {
                // A listener where no board ever reported has no designation yet.
                if (string.IsNullOrEmpty(board.Den) || (!allModules && board.GetIP() != simCardIp))
                {
                    continue;
                }
                List<string> daughters = board.DaughtersList.ConvertAll(d => d.Den);
                lvBoards.Items.Add(new ListViewItem(new[]
                {
                    "SC-MB" + board.Den, board.Owner, board.GetIP(), board.HostPort.ToString(),
                    SimCardsMger.ClientPort.ToString(), string.Join(", ", daughters)
                }));
            }
            Show();
        }
    }
}
