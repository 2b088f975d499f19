/*
 * Sets up a complete iFly cockpit for the MainFrm tests. The constructor sets IFLY_PORT and starts
 * the aircraft before Harness opens MainFrm. It then waits until the board has received a telegram
 * with "displays", which shows the MCP module is driving it; if that never comes, it disposes what
 * it built and throws. Commands stores each command the aircraft receives as searchable text.
 * StartAircraft is public so a test can dispose the aircraft and start a new one on the same port
 * to test reconnection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using IFlyStub;
using SimCardBoard;
using H = RalmeRo.Tests.RalmeRo.Harness;

namespace RalmeRo.Tests.IFly
{
    /// <summary>
    /// RalmeRo's main window started in iFly mode against the iFly aircraft stand-in (127.0.0.1:35100)
    /// and an MCP board stand-in (127.0.0.39, host port 35900, the first port the scan listens on).
    /// </summary>
    internal sealed class IFlyCockpit : IDisposable
    {
        public const int AircraftPort = 35100;

        public IFlyAircraft Aircraft;
        public readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
        public readonly StandInBoard Board = new StandInBoard("127.0.0.39", 35900, "0A39", "MCP", "do1,disp1") { Output = null };
        public readonly MainFrm Frm;

        public IFlyCockpit()
        {
            Environment.SetEnvironmentVariable("IFLY_PORT", AircraftPort.ToString());
            StartAircraft();
            // The config starts the scan at 35900 and declares an MCP module at the board's
            // address, 127.0.0.39.
            Frm = H.Open(SimulatorMode.IFly, "SIM_MODEL = \"Boeing 737-NG\"\nSCAN_FIRST_PORT = \"35900\"\nSIMMOD737_MCP = \"NG;MCP;NA;1.0;127.0.0.39\"\n");
            if (!H.Pump(() => Last("displays") != null))
            {
                Dispose();
                throw new InvalidOperationException("the MCP module never drove its board");
            }
        }

        public void StartAircraft()
        {
            Aircraft = new IFlyAircraft(AircraftPort);
            // Entries read like "1101 click 1 value 0"; value3 is not recorded.
            Aircraft.CommandReceived += (command, click, value2, value3) => Commands.Enqueue(command + " click " + click + " value " + value2);
        }

        public string Status => H.Get<ToolStripStatusLabel>(Frm, "toolStripStatusLabel1").Text;

        /// <summary>The board's newest decoded telegram holding text.</summary>
        public string Last(string text) => Board.Lines.LastOrDefault(l => l.Contains(text));

        public void Dispose()
        {
            // A test may already have closed the form; Aircraft holds the latest instance made by
            // StartAircraft.
            if (!Frm.IsDisposed) H.Close(Frm);
            Aircraft.Dispose();
            Board.Dispose();
        }
    }
}
