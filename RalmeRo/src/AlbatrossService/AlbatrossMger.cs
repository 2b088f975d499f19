/*
 * Keeps one pin-state window per SimCard, keyed by the board's name. ShowSimCard looks the board
 * up in SimCardsMger and either opens a window for it or reuses the open one; each window removes
 * itself from the dictionary when it closes. The windows poll their board's pins on a WinForms
 * timer instead of listening to board events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GartevoFlightSimModules;
using SimCards;
using SimDefinitions;

namespace AlbatrossService
{
    /// <summary>
    /// The SimCard board windows: one per board, each showing the pins of the board's connectors
    /// and their live state.
    /// </summary>
    public class AlbatrossMger : IDisposable
    {
        /// <summary>
        /// Keyed by board den; an entry exists only while its window is open.
        /// </summary>
        private readonly Dictionary<string, Form> moWindows = new Dictionary<string, Form>();

        /// <summary>True asks the main window to restart RalmeRo.</summary>
        public event EventHandler<bool> RestartEvt;

        /// <summary>The windows read the boards themselves (SimCardsMger); owner and mger are not kept.</summary>
        public AlbatrossMger(Form owner, GartevoFlightSimModsMger mger)
        {
        }

        /// <summary>
        /// Opens the window of board den (boardId none for a mother board) of the module named
        /// moduleOwner, or brings it to the front when it is already open.
        /// </summary>
        public void ShowSimCard(IWin32Window owner, string moduleOwner, SimCardBoardID boardId, string den)
        {
            // A disposed window left in the dictionary is replaced by a new one rather than
            // activated.
            if (moWindows.TryGetValue(den, out Form open) && !open.IsDisposed)
            {
                open.Activate();
                return;
            }

            SimCard board = SimCardsMger.Find(den);
            if (board == null)
            {
                MessageBox.Show(owner, "SimCard " + den + " was not found.", "SimCard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Form window = new SimCardPinsFrm(moduleOwner, boardId, board);
            // Removing the entry on close lets the next ShowSimCard for this den build a fresh
            // window.
            window.FormClosed += (s, e) => moWindows.Remove(den);
            moWindows[den] = window;
            window.Show(owner);
        }

        public void CloseAllWindows()
        {
            // ToList copies the windows first, because each Close raises FormClosed, which removes
            // the entry from the dictionary being enumerated.
            foreach (Form window in moWindows.Values.ToList())
            {
                window.Close();
            }
            moWindows.Clear();
        }

        public void Dispose()
        {
            CloseAllWindows();
        }

        /// <summary>The pins of one board, read again four times a second.</summary>
        private sealed class SimCardPinsFrm : Form
        {
            private readonly SimCard moBoard;
            private readonly ListView lvPins;
            /// <summary>
            /// A WinForms timer, so RefreshPins runs on the UI thread and may touch the list view.
            /// </summary>
            private readonly Timer moRefresh = new Timer { Interval = 250 };
            /// <summary>
            /// Holds the pins in the same order as the list view rows; RefreshPins relies on index
            /// i naming the same pin in both.
            /// </summary>
            private readonly List<BoardPin> mlPins = new List<BoardPin>();

            public SimCardPinsFrm(string moduleOwner, SimCardBoardID boardId, SimCard board)
            {
                moBoard = board;
                Name = "SimCardPinsFrm";
                // Example: a mother board (boardId none) with den X is titled "owner - SimCard
                // SC-MBX - ip", while a daughter board is titled "owner - X (boardId) - ip".
                Text = moduleOwner + " - " + (boardId == SimCardBoardID.none ? "SimCard SC-MB" + board.Den : board.Den + " (" + boardId + ")") + " - " + board.GetIP();
                ClientSize = new Size(520, 420);
                lvPins = new ListView { Name = "lvPins", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                foreach (string column in new[] { "Connector", "Pin", "IO", "Type", "State", "Component" })
                {
                    lvPins.Columns.Add(column, column == "Connector" ? 120 : 76);
                }
                Controls.Add(lvPins);

                foreach (BoardConnID connId in Enum.GetValues(typeof(BoardConnID)))
                {
                    BoardConnector connector = board.FindConnector(connId);
                    // Connectors not present on the board are skipped, as is any connector whose
                    // pins are already listed, so a connector reached through two IDs appears only
                    // once.
                    if (connector == null || connector.BoardPinsList.Any(mlPins.Contains))
                    {
                        continue;
                    }
                    foreach (BoardPin pin in connector.BoardPinsList)
                    {
                        mlPins.Add(pin);
                        // The State column starts empty and is filled by the first RefreshPins
                        // call below.
                        lvPins.Items.Add(new ListViewItem(new[] { connector.Den, pin.PinNo.ToString(), pin.IOPinNo.ToString(), pin.Type.ToString(), string.Empty, pin.ConnectedCompID.ToString() }));
                    }
                }
                moRefresh.Tick += (s, e) => RefreshPins();
                moRefresh.Start();
                RefreshPins();
            }

            private void RefreshPins()
            {
                for (int i = 0; i < mlPins.Count; i++)
                {
                    string state = mlPins[i].State ? "ON" : "off";
                    ListViewItem item = lvPins.Items[i];
                    // Only changed rows are written, so unchanged rows are left alone on each
                    // tick.
                    if (item.SubItems[4].Text != state)
                    {
                        item.SubItems[4].Text = state;
                        item.BackColor = mlPins[i].State ? Color.LightGreen : Color.White;
                    }
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Disposing the timer stops further ticks once the window is closed.
                    moRefresh.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}
