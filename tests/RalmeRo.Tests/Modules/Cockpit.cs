/*
 * Builds a test cockpit of StandInBoards, one for each named panel, each with a SimCardsMger
 * mother board on the same host port. Construction blocks until the manager has raised AddEthMod
 * once per board. Tests then move board inputs and read back decoded telegrams through Boards and
 * Expect. Dispose releases the manager first, then the card manager, then the boards.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GartevoFlightSimModules;
using SimCardBoard;
using SimCards;
using SimDefinitions;
using Xunit;

namespace RalmeRo.Tests.Modules
{
    /// <summary>
    /// The five plug-and-fly panels as board stand-ins on 127.0.0.20-24 (host ports 32000-32004),
    /// scanned by the module manager the way the scan dialog does it.
    /// </summary>
    internal sealed class Cockpit : IDisposable
    {
        /// <summary>
        /// Order matters: an owner's index in this array sets its board's IP, host port and ID.
        /// </summary>
        public static readonly string[] Owners = { "MCP", "MIP", "Pedestal", "FWD_Overhead", "AFT_Overhead" };

        public readonly GartevoFlightSimModsMger Mger;
        public readonly Dictionary<string, StandInBoard> Boards = new Dictionary<string, StandInBoard>();
        public readonly ConcurrentQueue<string> Log = new ConcurrentQueue<string>();

        public Cockpit(Func<GartevoFlightSimModsMger> create, string daughters = "do1,disp1", params string[] owners)
        {
            Mger = create();
            Mger.LogMessage += (s, e) => Log.Enqueue(e.Log);
            int added = 0;
            // Counted with Interlocked so that increments from any thread are not lost.
            Mger.AddEthMod += (s, e) => Interlocked.Increment(ref added);
            // An empty owners list means all five panels; otherwise every name must be one of
            // Owners.
            owners = owners.Length == 0 ? Owners : owners;
            foreach (string owner in owners)
            {
                int i = Array.IndexOf(Owners, owner);
                Boards[owner] = new StandInBoard("127.0.0.2" + i, 32000 + i, "0A" + i.ToString("X2"), owner, daughters) { Output = null };
                Assert.True(SimCardsMger.CreateMotherBoard(32000 + i, owner).AsyncReceiveInputs(false), owner);
            }
            // Fails with the manager's whole log if fewer modules than boards were added before
            // the timeout.
            Assert.True(WaitFor(() => added >= owners.Length), string.Join("\n", Log));
        }

        public static GartevoFlightSimModsMger Pmdg()
        {
            return new GartevoFlightSimModsMger(GartevoApp.GARTEVO_737_SimMods, Aircraft.B737_NG);
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 4000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition() && DateTime.UtcNow < end)
                Thread.Sleep(20);
            // Checks once more after the deadline, so a condition met during the last sleep still
            // passes.
            return condition();
        }

        /// <summary>
        /// Waits for a decoded telegram on a panel's board.
        /// </summary>
        public void Expect(string owner, string text)
        {
            // On failure, the message lists every line the board did receive.
            Assert.True(Boards[owner].WaitFor(text), owner + " never got \"" + text + "\":\n" + string.Join("\n", Boards[owner].Lines));
        }

        public void Dispose()
        {
            Mger.Dispose();
            SimCardsMger.Close();
            foreach (StandInBoard board in Boards.Values)
                board.Dispose();
        }
    }
}
