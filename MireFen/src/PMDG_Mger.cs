/*
 * Bridges a shared SimConnect session and a hardware module manager. ConnectWithServer attaches
 * the SimConnect handlers, and each OnRecvOpen registers a client-data area laid out as
 * PMDG_NG3_Data, which is sent when its contents change. Each packet goes to
 * PMDG_DataAnalysis.GetDifferentData and marks the session ready. PmdgEvt events from the module
 * manager travel the other way as client events through SendEvent, which is gated on IsConnected
 * and IsPmdgReady. Disconnect, aircraft change, packet errors and Dispose all clear readiness, the
 * snapshot and the physical hardware state, and CloseConnectionWithServer detaches the handlers so
 * that ConnectWithServer can attach them again.
 */
using System;
using SimDefinitions;
using Microsoft.FlightSimulator.SimConnect;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using SimDefinitions.Events;
using SimDefinitions.PMDG;
using SimCards;
using GartevoFlightSimModules;
using GartevoFlightSimModules.Events;

namespace MireFen
{
    /// <summary>
    /// Cliente SimConnect/PMDG 737 NG3.
    ///
    /// Este cliente no busca ni evalúa ningún SDK concreto y no altera sus offsets.
    /// El SDK se usa exclusivamente como interfaz de transporte: SimConnect -> PMDG_NG3_Data ->
    /// PMDG_DataAnalysis -> GartevoFlightSimModsMger.
    /// </summary>
    public class PMDG_Mger : IDisposable
    {
        public const int WM_USER_SIMCONNECT = 0x402;

        public bool IsConnected { get; set; }
        /// <summary>
        /// Written only by SetPmdgReady. It is volatile so that a read of IsPmdgReady from another
        /// thread sees the latest value and not a cached one.
        /// </summary>
        private volatile bool mbPmdgReady;
        public bool IsPmdgReady => mbPmdgReady;
        /// <summary>
        /// Holds the model from the latest packet while ready. It is forced to 0 whenever readiness
        /// is false.
        /// </summary>
        public ushort AircraftModel { get; private set; }

        /// <summary>
        /// Every SimConnect callback compares its sender with this reference, so callbacks from any
        /// other SimConnect instance are ignored.
        /// </summary>
        public SimConnect moSimConnect { get; set; } = null;

        private GartevoFlightSimModsMger moGartevoFlightSimModsMger = null;
        private PMDG_DataAnalysis PmdgDataAnalysis { get; set; } = null;

        /// <summary>
        /// Once true, every handler and public entry point returns early.
        /// </summary>
        private bool disposedValue;
        /// <summary>
        /// True from a successful ConnectWithServer until CloseConnectionWithServer. It makes
        /// repeated ConnectWithServer calls return true without attaching handlers twice.
        /// </summary>
        private bool mbHandlersSubscribed;
        /// <summary>
        /// OnRecvOpen runs once per opened session. This flag keeps OnRecvClientData from being
        /// attached twice, which would process each packet twice.
        /// </summary>
        private bool mbClientDataSubscribed;

        public event EventHandler<FsLogEventArgs> LogMessage;
        public event EventHandler ConnectionLost;
        public event EventHandler PmdgReadyChanged;

        public PMDG_Mger(GartevoFlightSimModsMger oGartevoFlightSimModsMger, SimConnect oSimConnect)
        {
            moGartevoFlightSimModsMger = oGartevoFlightSimModsMger;
            moSimConnect = oSimConnect;

            PmdgDataAnalysis = new PMDG_DataAnalysis(oGartevoFlightSimModsMger, oSimConnect);
            PmdgDataAnalysis.LogMessage += OnLogMessage;
        }

        /// <summary>
        /// Carries both this class's messages and those from PmdgDataAnalysis. Each subscriber is
        /// invoked separately, so one throwing subscriber neither skips the others nor throws back
        /// into a SimConnect callback.
        /// </summary>
        private void OnLogMessage(object sender, FsLogEventArgs e)
        {
            // Copying the delegate to a local keeps the list stable if a subscriber detaches
            // during the loop.
            var oHandler = LogMessage;
            if (oHandler == null)
                return;

            foreach (EventHandler<FsLogEventArgs> oDel in oHandler.GetInvocationList())
            {
                try { oDel(sender, e); }
                catch { /* no propagamos errores del log */ }
            }
        }

        /// <summary>
        /// Suscribe los manejadores de SimConnect y del gestor de módulos físicos.
        /// </summary>
        public bool ConnectWithServer(IntPtr oPtr)
        {
            if (disposedValue)
            {
                OnLogMessage(this, new FsLogEventArgs("PMDG_Mger: ConnectWithServer called after Dispose().", true));
                return false;
            }

            if (moSimConnect == null || moGartevoFlightSimModsMger == null)
            {
                OnLogMessage(this, new FsLogEventArgs("PMDG_Mger: SimConnect or module manager is null.", true));
                return false;
            }

            // A second call while already subscribed reports success and leaves the existing
            // subscriptions as they are.
            if (mbHandlersSubscribed)
                return true;

            try
            {
                // Hardware input reaches the simulator through OnPmdgEvt, which forwards to
                // SendEvent.
                moGartevoFlightSimModsMger.PmdgEvt += OnPmdgEvt;

                // Al incorporarse un módulo físico o una placa hija se reaplica
                // el último snapshot PMDG válido a ese módulo.
                moGartevoFlightSimModsMger.AddEthMod += OnHardwareModuleAdded;
                moGartevoFlightSimModsMger.DaughterConnected += OnHardwareDaughterConnected;

                // OnRecvOpen is the handler that performs the PMDG registration; this method only
                // wires handlers.
                moSimConnect.OnRecvOpen += SimConnect_OnRecvOpen;
                moSimConnect.OnRecvQuit += SimConnect_OnRecvQuit;
                moSimConnect.OnRecvCustomAction += sc_OnRecvCustomAction;
                moSimConnect.OnRecvNull += sc_OnRecvNull;
                moSimConnect.OnRecvSimobjectDataBytype += SimConnect_OnRecvSimobjectDataBytype;
                moSimConnect.OnRecvSystemState += sc_OnRecvSystemState;
                mbHandlersSubscribed = true;

                // IsConnected stays false until OnRecvOpen arrives. Readiness and the snapshot are
                // cleared so nothing from a previous session carries over.
                IsConnected = false;
                SetPmdgReady(false, 0);
                PmdgDataAnalysis.ResetSnapshot();
                return true;
            }
            catch (COMException exc)
            {
                IsConnected = false;
                // Tears down through the same path as a normal disconnect, including the physical
                // hardware reset.
                CloseConnectionWithServer();
                OnLogMessage(this, new FsLogEventArgs(
                    $"Exception PMDG_Mger: ConnectWithServer: {exc.Message} \r\n {exc.TargetSite} \r\n\r\n {exc.StackTrace}", true));
                return false;
            }
            catch (Exception exc)
            {
                IsConnected = false;
                CloseConnectionWithServer();
                OnLogMessage(this, new FsLogEventArgs(
                    $"Exception PMDG_Mger: ConnectWithServer: {exc.Message} \r\n {exc.TargetSite} \r\n\r\n {exc.StackTrace}", true));
                return false;
            }
        }

        private void SimConnect_OnRecvOpen(SimConnect sender, SIMCONNECT_RECV_OPEN data)
        {
            // Ignores opens that arrive after Dispose and opens from a SimConnect instance other
            // than the stored one.
            if (disposedValue || !ReferenceEquals(sender, moSimConnect))
                return;

            // Every new session starts as not ready; only the first client-data packet sets
            // readiness.
            IsConnected = true;
            SetPmdgReady(false, 0);
            PmdgDataAnalysis.ResetSnapshot();

            try
            {
                if (!mbClientDataSubscribed)
                {
                    moSimConnect.OnRecvClientData += SimConnect_RecvClientDataEvent;
                    mbClientDataSubscribed = true;
                }

                // Datos de cliente PMDG 737 NG3, solicitados cada vez que cambian.
                moSimConnect.MapClientDataNameToID("PMDG_NG3_Data", CLIENT_DATA_IDS.PMDG_NG3_DATA_ID);
                // One block at offset 0 spans the whole struct with epsilon 0, so the area is read
                // as a single PMDG_NG3_Data.
                moSimConnect.AddToClientDataDefinition(
                    CLIENT_DATA_IDS.PMDG_NG3_DATA_DEFINITION,
                    0,
                    (uint)Marshal.SizeOf(typeof(PMDG_NG3_Data)),
                    0.0f,
                    SimConnect.SIMCONNECT_UNUSED);

                // Registering the struct lets the managed wrapper return dwData[0] as a
                // PMDG_NG3_Data, which SimConnect_RecvClientDataEvent casts.
                moSimConnect.RegisterStruct<SIMCONNECT_RECV_CLIENT_DATA, PMDG_NG3_Data>(
                    CLIENT_DATA_IDS.PMDG_NG3_DATA_DEFINITION);

                // ON_SET together with CHANGED delivers a packet when the area is written, but
                // only if its contents differ from the last packet sent.
                moSimConnect.RequestClientData(
                    CLIENT_DATA_IDS.PMDG_NG3_DATA_ID,
                    DATA_REQUEST_ID.PMDG_NG3_DATA_REQUEST,
                    CLIENT_DATA_IDS.PMDG_NG3_DATA_DEFINITION,
                    SIMCONNECT_CLIENT_DATA_PERIOD.ON_SET,
                    SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.CHANGED,
                    0,
                    0,
                    0);

                // Client events must be mapped before SendEvent transmits them. SendEvent also
                // waits for the first packet.
                RegisterPmdgEvents();

                OnLogMessage(this, new FsLogEventArgs(
                    "PMDG SimConnect session initialized. Waiting for first PMDG data packet for full hardware synchronization.",
                    false));
            }
            catch (Exception exc)
            {
                // Any failure abandons the whole session setup; the owner learns of it through
                // ConnectionLost.
                IsConnected = false;
                OnLogMessage(this, new FsLogEventArgs(
                    $"Exception PMDG_Mger: OnRecvOpen initialization: {exc.Message} \r\n {exc.TargetSite} \r\n\r\n {exc.StackTrace}",
                    true));

                // No se intenta completar una inicialización parcial.
                // Se limpian también los handlers ya añadidos al SimConnect compartido
                // para que no queden suscripciones colgando tras un fallo temprano.
                CloseConnectionWithServer();
                RaiseConnectionLost();
            }
        }

        private void SimConnect_OnRecvQuit(SimConnect sender, SIMCONNECT_RECV data)
        {
            if (!ReferenceEquals(sender, moSimConnect))
                return;

            // Unlike a failed initialization or a transport error in SendEvent, a quit does not
            // raise ConnectionLost.
            CloseConnectionWithServer();
        }

        private void SimConnect_OnRecvSimobjectData(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data)
        {
            // No usado por la integración PMDG 737.
            switch (data.dwRequestID)
            {
                default:
                    break;
            }
        }

        private void SimConnect_OnRecvAssignedObjectId(SimConnect sender, SIMCONNECT_RECV_ASSIGNED_OBJECT_ID data)
        {
            // No usado por la integración PMDG 737.
        }

        private void sc_OnRecvCustomAction(SimConnect sender, SIMCONNECT_RECV_CUSTOM_ACTION data)
        {
            if (disposedValue)
                return;

            if (ReferenceEquals(sender, moSimConnect))
            {
                // Sin acción PMDG específica.
            }
        }

        private void SimConnect_OnRecvEvent(SimConnect sender, SIMCONNECT_RECV_EVENT recEvent)
        {
            if ((PMDGEvents)recEvent.uEventID == 0)
            {
                // Evento sin correspondencia.
            }
        }

        private void sc_OnRecvEventFilename(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME data)
        {
            // No usado por la integración PMDG 737.
        }

        private void sc_OnRecvEventFrame(SimConnect sender, SIMCONNECT_RECV_EVENT_FRAME data)
        {
            // No usado por la integración PMDG 737.
        }

        private void sc_OnRecvEventObjectAddremove(SimConnect sender, SIMCONNECT_RECV_EVENT_OBJECT_ADDREMOVE data)
        {
            // No usado por la integración PMDG 737.
        }

        private void sc_OnRecvNull(SimConnect sender, SIMCONNECT_RECV data)
        {
            if (!disposedValue && ReferenceEquals(sender, moSimConnect))
            {
                // Sin datos PMDG específicos asociados al paquete nulo.
            }
        }

        private void SimConnect_OnRecvSimobjectDataBytype(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE data)
        {
            if (disposedValue || !ReferenceEquals(sender, moSimConnect))
                return;

            switch ((DataRequest)data.dwRequestID)
            {
                default:
                    break;
            }
        }

        private void sc_OnRecvSystemState(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE data)
        {
            if (!disposedValue && ReferenceEquals(sender, moSimConnect))
            {
                // Sin datos PMDG específicos asociados al estado de sistema.
            }
        }

        /// <summary>
        /// Public and callable repeatedly. State is cleared and the hardware is reset before
        /// handlers are removed, so a late packet is rejected by the IsConnected check.
        /// </summary>
        public void CloseConnectionWithServer()
        {
            IsConnected = false;
            SetPmdgReady(false, 0);

            if (PmdgDataAnalysis != null)
                PmdgDataAnalysis.ResetSnapshot();

            // Al desconectar no se debe dejar ningún anunciador, luz o
            // indicador físico pegado con el último estado PMDG.
            ResetPhysicalHardwareState("SimConnect/PMDG disconnect");

            if (moGartevoFlightSimModsMger != null)
            {
                try
                {
                    moGartevoFlightSimModsMger.PmdgEvt -= OnPmdgEvt;
                    moGartevoFlightSimModsMger.AddEthMod -= OnHardwareModuleAdded;
                    moGartevoFlightSimModsMger.DaughterConnected -= OnHardwareDaughterConnected;
                }
                catch { /* no-op */ }
            }

            if (moSimConnect != null)
            {
                try
                {
                    // The client-data handler is removed only if OnRecvOpen attached it.
                    if (mbClientDataSubscribed)
                        moSimConnect.OnRecvClientData -= SimConnect_RecvClientDataEvent;

                    if (mbHandlersSubscribed)
                    {
                        moSimConnect.OnRecvOpen -= SimConnect_OnRecvOpen;
                        moSimConnect.OnRecvQuit -= SimConnect_OnRecvQuit;
                        moSimConnect.OnRecvCustomAction -= sc_OnRecvCustomAction;
                        moSimConnect.OnRecvNull -= sc_OnRecvNull;
                        moSimConnect.OnRecvSimobjectDataBytype -= SimConnect_OnRecvSimobjectDataBytype;
                        moSimConnect.OnRecvSystemState -= sc_OnRecvSystemState;
                    }
                }
                catch (Exception exc)
                {
                    OnLogMessage(this, new FsLogEventArgs(
                        $"PMDG_Mger: error removing SimConnect handlers: {exc.Message}",
                        true));
                }
            }

            // Both flags are cleared even when removal threw, so a later ConnectWithServer
            // attaches fresh handlers.
            mbClientDataSubscribed = false;
            mbHandlersSubscribed = false;
        }

        private void SimConnect_RecvClientDataEvent(SimConnect sender, SIMCONNECT_RECV_CLIENT_DATA data)
        {
            // Packets are accepted only after OnRecvOpen has set IsConnected, and only when at
            // least one data element is present.
            if (disposedValue || !IsConnected || !ReferenceEquals(sender, moSimConnect) ||
                data == null || data.dwData == null || data.dwData.Length == 0)
                return;

            try
            {
                // Only the first element is used; the definition registered in OnRecvOpen
                // describes one struct.
                PMDG_NG3_Data oData = (PMDG_NG3_Data)data.dwData[0];
                PmdgDataAnalysis.GetDifferentData(oData);

                bool wasReady = IsPmdgReady;
                // Readiness is set after the analysis call. If GetDifferentData throws, the catch
                // block runs and the session is not marked ready.
                SetPmdgReady(true, oData.AircraftModel);

                // The log line appears only on a false-to-true transition, such as the first
                // packet after OnRecvOpen or after NotifyAircraftLoaded. Later packets stay
                // silent.
                if (!wasReady)
                {
                    OnLogMessage(this, new FsLogEventArgs(
                        $"PMDG 737 client data detected. AircraftModel={oData.AircraftModel}. Hardware synchronization is active.",
                        false));
                }
            }
            catch (Exception exc)
            {
                // A failed packet drops readiness and clears the snapshot, so the next packet
                // starts from an empty snapshot and a reset hardware state.
                SetPmdgReady(false, 0);

                if (PmdgDataAnalysis != null)
                    PmdgDataAnalysis.ResetSnapshot();

                ResetPhysicalHardwareState("PMDG client-data processing error");

                OnLogMessage(this, new FsLogEventArgs(
                    $"PMDG_Mger: error processing PMDG client data: {exc}", true));
            }
        }

        private void OnHardwareModuleAdded(object sender, ModEventArgs e)
        {
            // Modules whose owner is SimModPF.None have nothing to synchronize.
            if (disposedValue || !IsConnected || e == null || e.Owner == SimModPF.None)
                return;

            SynchronizeHardwareOwner(e.Owner, "Mother/module connection");
        }

        private void OnHardwareDaughterConnected(object sender, DaughterEventArgs e)
        {
            if (disposedValue || !IsConnected || e == null || string.IsNullOrWhiteSpace(e.Owner))
                return;

            // Parsing ignores case. Enum.TryParse also accepts numeric text such as "42" even when
            // no member has that value, so IsDefined rejects those.
            if (!Enum.TryParse<SimModPF>(e.Owner, true, out SimModPF owner)
                || owner == SimModPF.None
                || !Enum.IsDefined(typeof(SimModPF), owner))
                return;

            SynchronizeHardwareOwner(owner, "Daughter-board connection");
        }

        /// <summary>
        /// Reapplies the current snapshot to a single owner. Nothing is logged when the returned
        /// field count is 0 or less.
        /// </summary>
        private void SynchronizeHardwareOwner(SimModPF owner, string reason)
        {
            // A local copy is used because Dispose sets the property to null.
            var analysis = PmdgDataAnalysis;
            if (analysis == null)
                return;

            int synchronizedFields = analysis.SynchronizeCurrentSnapshot(owner);
            if (synchronizedFields <= 0)
                return;

            OnLogMessage(this, new FsLogEventArgs(
                $"PMDG current snapshot reapplied to {owner} after {reason} ({synchronizedFields} fields).",
                false));
        }

        /// <summary>
        /// Forwards a hardware event. SendEvent silently drops it while the session is not
        /// connected or not ready.
        /// </summary>
        private void OnPmdgEvt(object sender, PmdgEvtArgs e)
        {
            if (disposedValue || e == null)
                return;

            SendEvent(e.miEvt, e.miVal);
        }

        /// <summary>
        /// Mapea de forma explícita y finita los eventos PMDG definidos.
        /// No se barren números arbitrarios.
        /// </summary>
        public void RegisterPmdgEvents()
        {
            if (disposedValue || moSimConnect == null)
                return;

            // Enum.GetValues lists every named member, so two names sharing a value would yield
            // the same number twice. The set ensures each number is mapped only once.
            var mapped = new HashSet<uint>();

            foreach (PMDGEvents evt in Enum.GetValues(typeof(PMDGEvents)))
            {
                if (evt == PMDGEvents.None)
                    continue;

                if (!mapped.Add((uint)evt))
                    continue;

                // The client event ID is the enum value itself, mapped to "#" plus its decimal
                // form; for example, a value of 70000 maps to "#70000".
                moSimConnect.MapClientEventToSimEvent(evt, $"#{(uint)evt}");
            }
        }

        public void SendEvent(PMDGEvents evnt, uint value)
        {
            // Events are dropped, without a log entry, until the first client-data packet has made
            // the session ready.
            if (disposedValue || !IsConnected || !IsPmdgReady || moSimConnect == null)
                return;

            try
            {
                // The event targets the user aircraft, and GROUPID_IS_PRIORITY makes HIGHEST act
                // as a priority rather than a group ID.
                moSimConnect.TransmitClientEvent(
                    SimConnect.SIMCONNECT_OBJECT_ID_USER,
                    evnt,
                    value,
                    SIMCONNECT_GROUP_PRIORITY.HIGHEST,
                    SIMCONNECT_EVENT_FLAG.GROUPID_IS_PRIORITY);
            }
            catch (Exception exc) when (
                exc is COMException ||
                exc is System.ObjectDisposedException ||
                exc is System.InvalidOperationException)
            {
                // Transport-type failures mark the session disconnected and notify the owner. Any
                // other exception is only logged, and the session stays connected.
                IsConnected = false;
                OnLogMessage(this, new FsLogEventArgs(
                    $"PMDG_Mger: transport error sending event {evnt}: {exc.Message}",
                    true));
                RaiseConnectionLost();
            }
            catch (Exception exc)
            {
                OnLogMessage(this, new FsLogEventArgs(
                    $"PMDG_Mger: error sending event {evnt}: {exc.Message}",
                    true));
            }
        }

        /// <summary>
        /// Notificación al cargar un avión nuevo. Limpia el snapshot PMDG,
        /// reinicia el estado del hardware físico y espera al nuevo paquete.
        /// </summary>
        public void NotifyAircraftLoaded()
        {
            if (disposedValue)
                return;

            PmdgDataAnalysis?.ResetSnapshot();
            SetPmdgReady(false, 0);
            ResetPhysicalHardwareState("aircraft change");
        }

        private void ResetPhysicalHardwareState(string reason)
        {
            var masterManager = moGartevoFlightSimModsMger;
            if (masterManager == null)
                return;

            try
            {
                // Errors are logged and not rethrown, so every disconnect or reset path still
                // finishes.
                masterManager.ResetHardwareStateFS2020();
            }
            catch (Exception exc)
            {
                OnLogMessage(this, new FsLogEventArgs(
                    $"PMDG_Mger: error resetting physical hardware after {reason}: {exc.Message}",
                    true));
            }
        }

        /// <summary>
        /// Called with false by every reset path and with true for each accepted packet.
        /// </summary>
        private void SetPmdgReady(bool ready, ushort aircraftModel)
        {
            // Computed before the field is written so that only transitions raise
            // PmdgReadyChanged. Repeated packets with ready true raise nothing, though
            // AircraftModel is still updated each time.
            bool changed = mbPmdgReady != ready;

            // Normalizamos siempre el modelo para que ninguna ruta de reset deje
            // un AircraftModel de sesión anterior colgado aunque ready ya sea false.
            AircraftModel = ready ? aircraftModel : (ushort)0;
            mbPmdgReady = ready;

            if (!changed)
                return;

            var oHandler = PmdgReadyChanged;
            if (oHandler == null)
                return;

            // Same isolation as OnLogMessage: a throwing subscriber does not stop the others.
            foreach (EventHandler oDel in oHandler.GetInvocationList())
            {
                try { oDel(this, EventArgs.Empty); }
                catch { /* no-op */ }
            }
        }

        /// <summary>
        /// Raised after initialization failures in OnRecvOpen and after transport errors in
        /// SendEvent.
        /// </summary>
        private void RaiseConnectionLost()
        {
            var oHandler = ConnectionLost;
            if (oHandler == null)
                return;

            foreach (EventHandler oDel in oHandler.GetInvocationList())
            {
                try { oDel(this, EventArgs.Empty); }
                catch { /* no-op */ }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Closing runs before the events are cleared, so subscribers still receive the
                    // final log messages and the PmdgReadyChanged notification.
                    CloseConnectionWithServer();

                    PmdgReadyChanged = null;
                    ConnectionLost = null;
                    LogMessage = null;

                    if (PmdgDataAnalysis != null)
                    {
                        // The log handler is detached before the analysis object is disposed, so
                        // any message it logs while disposing is not forwarded.
                        PmdgDataAnalysis.LogMessage -= OnLogMessage;
                        PmdgDataAnalysis.Dispose();
                        PmdgDataAnalysis = null;
                    }

                    moGartevoFlightSimModsMger = null;
                    moSimConnect = null;
                }

                // Set on both paths, so any later call to Dispose does nothing.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
