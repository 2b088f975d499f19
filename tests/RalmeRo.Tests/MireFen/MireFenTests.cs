/*
 * Integration tests for SimConnectMger and PMDG_Mger against an MsfsSimServer on a fixed port,
 * which is given to the client through SimConnect.PortVariable. Both managers share one SimConnect
 * and one GartevoFlightSimModsMger. Replies are handled only while Pump runs Application.DoEvents,
 * because the client posts its messages to SimConnectForm. The tests connect, wait for PMDG
 * readiness when needed, and attach a StandInBoard through SimCardsMger to check that PMDG fields
 * drive its LEDs and that its inputs send PMDG events.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GartevoFlightSimModules;
using Microsoft.FlightSimulator.SimConnect;
using MireFen;
using MsfsSim;
using SimCardBoard;
using SimCards;
using SimDefinitions;
using SimDefinitions.PMDG;
using Xunit;

namespace RalmeRo.Tests.MireFen
{
    /// <summary>
    /// The program's SimConnect message path: 0x402 posted to the window, whose DefWndProc calls
    /// ReceiveMessage (as MainFrm does).
    /// </summary>
    internal sealed class SimConnectForm : Form
    {
        public SimConnect Connection;

        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == PMDG_Mger.WM_USER_SIMCONNECT)
            {
                // A COMException from ReceiveMessage is swallowed so it does not leave the window
                // procedure and break the message loop.
                try { Connection?.ReceiveMessage(); }
                catch (COMException) { }
            }
            else
                base.DefWndProc(ref m);
        }
    }

    public sealed class MireFenTests : IDisposable
    {
        private const int Port = 33100;
        private readonly MsfsSimServer moSim;
        private readonly SimConnectForm moForm = new SimConnectForm();
        /// <summary>
        /// One module manager serves both SimConnect managers and the scanned board.
        /// </summary>
        private readonly GartevoFlightSimModsMger moMods = new GartevoFlightSimModsMger(GartevoApp.GARTEVO_737_SimMods, Aircraft.B737_NG);
        private StandInBoard moBoard;
        private SimConnectMger moSCMger;
        private PMDG_Mger moPmdgMger;
        private string msTitle;
        private uint muVersion;

        public MireFenTests()
        {
            Environment.SetEnvironmentVariable(SimConnect.PortVariable, Port.ToString());
            // The server reports major version 12 and starts with a PMDG title, which Connect
            // reads back.
            moSim = new MsfsSimServer(Port) { Version = 12 };
            moSim.SetTitle("PMDG 737-800");
        }

        private static bool Pump(Func<bool> until, int iTimeoutMs = 5000)
        {
            // The loop checks every 10 ms until the condition holds or the timeout ends; without
            // DoEvents the posted SimConnect messages would never be handled.
            for (DateTime dtEnd = DateTime.UtcNow.AddMilliseconds(iTimeoutMs); DateTime.UtcNow < dtEnd; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (until())
                    return true;
            }
            return false;
        }

        // What MainFrm.ConnectWithServer does, then waits for both managers' open.
        private void Connect()
        {
            SimConnect oSc = new SimConnect("RalmeRo", moForm.Handle, PMDG_Mger.WM_USER_SIMCONNECT, null, 0);
            moForm.Connection = oSc;
            oSc.OnRecvOpen += (s, d) => muVersion = d.dwApplicationVersionMajor;
            // Request ID 1 carries the PlaneData title; other requests are ignored here.
            oSc.OnRecvSimobjectDataBytype += (s, d) => { if (d.dwRequestID == 1) msTitle = ((PlaneData)d.dwData[0]).Title; };
            moSCMger = new SimConnectMger(moMods, oSc);
            moPmdgMger = new PMDG_Mger(moMods, oSc);
            Assert.True(moSCMger.ConnectWithServer(moForm.Handle));
            Assert.True(moPmdgMger.ConnectWithServer(moForm.Handle));
            Assert.True(Pump(() => moSCMger.IsConnected && moPmdgMger.IsConnected && msTitle != null));
        }

        private void ConnectReady()
        {
            Connect();
            // AircraftModel is set only after the client data request arrives, so the value
            // reaches a subscribed client.
            Assert.True(moSim.WaitFor("client data request"));
            moSim.SetField("AircraftModel", "2");
            Assert.True(Pump(() => moPmdgMger.IsPmdgReady));
        }

        // An MCP board (CMD A push on input 1, its LED on output 1) scanned by the module manager.
        private void AttachMcpBoard()
        {
            int iAdded = 0;
            // AddEthMod firing shows that the scan found and added the board's module.
            moMods.AddEthMod += (s, e) => iAdded++;
            moBoard = new StandInBoard("127.0.0.25", 33200, "0A05", "MCP", "do1,disp1") { Output = null };
            Assert.True(SimCardsMger.CreateMotherBoard(33200, "MCP").AsyncReceiveInputs(false));
            Assert.True(Pump(() => iAdded > 0));
        }

        [Fact]
        public void ConnectWithoutSimulator_ThrowsComException()
        {
            // With the server gone, the SimConnect constructor throws COMException.
            moSim.Dispose();
            Assert.Throws<COMException>(() => new SimConnect("RalmeRo", moForm.Handle, PMDG_Mger.WM_USER_SIMCONNECT, null, 0));
        }

        [Fact]
        public void Connect_OpensWithVersionAndDeliversTitle()
        {
            Connect();
            Assert.Equal(12u, muVersion);
            Assert.Equal("PMDG 737-800", msTitle);
        }

        [Fact]
        public void AircraftLoaded_RaisedAndTitleRequestedAgain()
        {
            Connect();
            bool bLoaded = false;
            moSCMger.AircraftLoaded += (s, e) => bLoaded = true;
            // A new title must raise AircraftLoaded, and the manager must request the title again
            // so msTitle updates.
            moSim.SetTitle("PMDG 737-900ER");
            Assert.True(Pump(() => bLoaded && msTitle == "PMDG 737-900ER"));
        }

        [Fact]
        public void PmdgData_MakesReadyWithModel()
        {
            Connect();
            int iChanges = 0;
            moPmdgMger.PmdgReadyChanged += (s, e) => iChanges++;
            Assert.True(moSim.WaitFor("client data request"));
            moSim.SetField("AircraftModel", "2");
            Assert.True(Pump(() => moPmdgMger.IsPmdgReady));
            Assert.Equal(2, moPmdgMger.AircraftModel);
            // The switch from not ready to ready raises PmdgReadyChanged exactly once.
            Assert.Equal(1, iChanges);
        }

        [Fact]
        public void PmdgFieldChange_LightsMappedLed()
        {
            AttachMcpBoard();
            ConnectReady();
            moSim.SetField("MCP_annunCMD_A", "1");
            // A timeout of 0 makes WaitFor check only once; Pump does the retrying while keeping
            // messages flowing.
            Assert.True(Pump(() => moBoard.WaitFor("mother outputs on: 1", 0)));
        }

        [Fact]
        public void BoardJoiningAfterData_GetsCurrentSnapshot()
        {
            // The field is set before any connection, so the board attached later must receive the
            // current value without a new change.
            moSim.SetField("MCP_annunCMD_A", "1");
            ConnectReady();
            AttachMcpBoard();
            Assert.True(moBoard.WaitFor("mother outputs on: 1"));
        }

        [Fact]
        public void BoardInput_SendsMappedPmdgEvent()
        {
            AttachMcpBoard();
            ConnectReady();
            moBoard.SetInput("mb", 1, true);
            // The server logs events by numeric ID, so the enum is cast to uint to build the
            // expected text.
            Assert.True(moSim.WaitFor($"event #{(uint)PMDGEvents.EVT_MCP_CMD_A_SWITCH} value"));
        }

        [Fact]
        public void Quit_RaisesConnectionLost()
        {
            Connect();
            bool bLost = false;
            moSCMger.ConnectionLost += (s, e) => bLost = true;
            // The managers share one link, so after Quit both report disconnected once
            // ConnectionLost has fired.
            moSim.Quit();
            Assert.True(Pump(() => bLost));
            Assert.False(moSCMger.IsConnected);
            Assert.False(moPmdgMger.IsConnected);
        }

        [Fact]
        public void Disconnect_StopsEventsAndClosesLink()
        {
            ConnectReady();
            moSCMger.CloseConnectionWithServer();
            moPmdgMger.CloseConnectionWithServer();
            Assert.False(moPmdgMger.IsPmdgReady);
            // After both managers close, a PMDG event raised on the module manager must not reach
            // the server: the server logs the close and no "event #" line within 200 ms.
            moMods.RaisePmdgEvt(new PmdgEvtArgs(PMDGEvents.EVT_MCP_CMD_A_SWITCH, 1));
            moForm.Connection.Dispose();
            Assert.True(moSim.WaitFor("RalmeRo: close"));
            Assert.False(moSim.WaitFor("event #", 200));
        }

        public void Dispose()
        {
            // The managers are disposed before the shared connection they use; SimCardsMger is
            // static and is closed so later tests start without boards.
            moSCMger?.Dispose();
            moPmdgMger?.Dispose();
            moForm.Connection?.Dispose();
            moForm.Dispose();
            moSim.Dispose();
            moMods.Dispose();
            SimCardsMger.Close();
            moBoard?.Dispose();
        }
    }
}
