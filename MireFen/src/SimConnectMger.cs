/*
 * Attaches to a SimConnect instance it is handed, without opening or closing that connection
 * itself. ConnectWithServer only subscribes the open, quit and filename handlers. Once the open
 * message arrives, they define and request the user aircraft's data and subscribe to aircraft
 * loads; a quit or a COM failure raises ConnectionLost. Every callback checks that it came from
 * the current instance and that the manager is not disposed.
 */
using System;
using System.Runtime.InteropServices;
using SimDefinitions;
using SimDefinitions.Events;
using GartevoFlightSimModules;
using Microsoft.FlightSimulator.SimConnect;

namespace MireFen
{
    /// <summary>
    /// Cliente SimConnect general, junto a PMDG_Mger sobre la misma instancia: pide el título del
    /// avión del usuario (PlaneData, petición DataRequest.PlaneRequest = 1, que MainFrm muestra) y
    /// avisa cuando el simulador carga otro avión.
    /// </summary>
    public class SimConnectMger : IDisposable
    {
        private enum SystemEvent : uint
        {
            /// <summary>
            /// This value is both the client event ID passed to SubscribeToSystemEvent and the ID
            /// filtered in the filename handler.
            /// </summary>
            AircraftLoaded = 1
        }

        /// <summary>
        /// Set in this manager's own OnRecvOpen handler, once the aircraft data is requested.
        /// </summary>
        public bool IsConnected { get; private set; }

        public SimConnect moSimConnect { get; set; } = null;

        private GartevoFlightSimModsMger moGartevoFlightSimModsMger = null;
        private bool disposedValue;
        /// <summary>
        /// Keeps repeated ConnectWithServer calls from adding the handlers twice, which would run
        /// each callback twice.
        /// </summary>
        private bool mbHandlersSubscribed;

        public event EventHandler<FsLogEventArgs> LogMessage;
        public event EventHandler ConnectionLost;
        public event EventHandler AircraftLoaded;

        public SimConnectMger(GartevoFlightSimModsMger oGartevoFlightSimModsMger, SimConnect oSimConnect)
        {
            moGartevoFlightSimModsMger = oGartevoFlightSimModsMger;
            moSimConnect = oSimConnect;
        }

        public bool ConnectWithServer(IntPtr oPtr)
        {
            if (disposedValue || moSimConnect == null)
            {
                OnLogMessage("SimConnectMger: ConnectWithServer without a SimConnect instance.", true);
                return false;
            }

            // When already subscribed, this returns success without touching IsConnected.
            if (mbHandlersSubscribed)
                return true;

            moSimConnect.OnRecvOpen += SimConnect_OnRecvOpen;
            moSimConnect.OnRecvQuit += SimConnect_OnRecvQuit;
            moSimConnect.OnRecvEventFilename += SimConnect_OnRecvEventFilename;
            mbHandlersSubscribed = true;
            IsConnected = false;
            return true;
        }

        private void SimConnect_OnRecvOpen(SimConnect sender, SIMCONNECT_RECV_OPEN data)
        {
            // Callbacks from any other SimConnect instance, or arriving after disposal, are
            // ignored.
            if (disposedValue || !ReferenceEquals(sender, moSimConnect))
                return;

            try
            {
                // PlaneData must marshal as this one definition, a 256-byte string, for
                // RegisterDataDefineStruct to read the TITLE reply into it.
                moSimConnect.AddToDataDefinition(DataDefinition.PlaneDefinitions, "TITLE", null,
                    SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                moSimConnect.RegisterDataDefineStruct<PlaneData>(DataDefinition.PlaneDefinitions);
                moSimConnect.SubscribeToSystemEvent(SystemEvent.AircraftLoaded, "AircraftLoaded");
                RequestPlaneData();
                // Set only after every step succeeded; a COMException in any step leaves it false
                // and reports the loss.
                IsConnected = true;
            }
            catch (COMException exc)
            {
                IsConnected = false;
                OnLogMessage($"Exception SimConnectMger: OnRecvOpen: {exc.Message}", true);
                RaiseEvent(ConnectionLost);
            }
        }

        private void RequestPlaneData()
        {
            moSimConnect.RequestDataOnSimObjectType(DataRequest.PlaneRequest, DataDefinition.PlaneDefinitions, 0,
                SIMCONNECT_SIMOBJECT_TYPE.USER);
        }

        private void SimConnect_OnRecvEventFilename(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME data)
        {
            // Other events arriving on the same filename callback are filtered out by their ID.
            if (disposedValue || !ReferenceEquals(sender, moSimConnect) || data.uEventID != (uint)SystemEvent.AircraftLoaded)
                return;

            OnLogMessage($"Aircraft loaded: {data.szFileName}", false);
            // Raised before the new request, so listeners hear of the load even if the request
            // below fails.
            RaiseEvent(AircraftLoaded);

            try
            {
                // Requests the title again, so the newly loaded aircraft's title is read.
                RequestPlaneData();
            }
            catch (COMException exc)
            {
                IsConnected = false;
                OnLogMessage($"Exception SimConnectMger: aircraft data request: {exc.Message}", true);
                RaiseEvent(ConnectionLost);
            }
        }

        private void SimConnect_OnRecvQuit(SimConnect sender, SIMCONNECT_RECV data)
        {
            if (disposedValue || !ReferenceEquals(sender, moSimConnect))
                return;

            IsConnected = false;
            RaiseEvent(ConnectionLost);
        }

        public void CloseConnectionWithServer()
        {
            // Only detaches the handlers; the SimConnect instance stays open and assigned, so
            // ConnectWithServer can attach again.
            IsConnected = false;

            if (moSimConnect != null && mbHandlersSubscribed)
            {
                moSimConnect.OnRecvOpen -= SimConnect_OnRecvOpen;
                moSimConnect.OnRecvQuit -= SimConnect_OnRecvQuit;
                moSimConnect.OnRecvEventFilename -= SimConnect_OnRecvEventFilename;
            }

            mbHandlersSubscribed = false;
        }

        private void OnLogMessage(string sLog, bool bCritical)
        {
            // Errors in log handlers are swallowed, so logging never breaks a SimConnect callback.
            try { LogMessage?.Invoke(this, new FsLogEventArgs(sLog, bCritical)); }
            catch { /* no propagamos errores del log */ }
        }

        private void RaiseEvent(EventHandler oHandler)
        {
            try { oHandler?.Invoke(this, EventArgs.Empty); }
            catch { /* no-op */ }
        }

        public void Dispose()
        {
            if (disposedValue)
                return;

            CloseConnectionWithServer();
            // Clearing the events drops every subscriber, so nothing is raised after disposal; the
            // SimConnect instance is released here, not disposed.
            LogMessage = null;
            ConnectionLost = null;
            AircraftLoaded = null;
            moGartevoFlightSimModsMger = null;
            moSimConnect = null;
            disposedValue = true;
        }
    }
}
