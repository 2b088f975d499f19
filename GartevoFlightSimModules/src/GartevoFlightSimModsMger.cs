/*
 * Turns SimCard mother boards reported through SimCardsMger's static events into plug-and-fly
 * modules, and sits between those modules and the simulator. OnMotherConnected builds at most one
 * module per panel. Digital and analog input events are then matched to a module by board
 * reference and handled by it, which calls back into RouteToSimulator or the External* raisers.
 * Data flows the other way through ApplyPmdgField, ReceiveIFlyData and the FS2020 methods, which
 * fan out over a snapshot of the modules. mlMods is shared between board threads and callers, so
 * every read and write of it takes its lock, and Dispose must run to detach the static handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GartevoFlightSimModules.Events;
using GartevoFlightSimModules.Modules;
using SimCards;
using SimDefinitions;
using SimDefinitions.Events;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;
using XPGartevoConnector;

namespace GartevoFlightSimModules
{
    /// <summary>
    /// Owns the SimCards manager and the plug-and-fly modules. A scanned mother board becomes the
    /// module its owner names; board events are handed on, inputs routed to the simulator (PMDG
    /// events, X-Plane commands, or the External* events for iFly) and simulator data sent back
    /// to the modules' LEDs and displays.
    /// </summary>
    public class GartevoFlightSimModsMger : IDisposable
    {
        /// <summary>
        /// Guarded by locking on the list itself. Only the newest module of each panel stays in it,
        /// because OnMotherConnected removes any other module for the same panel.
        /// </summary>
        private readonly List<SimMod_SCEth> mlMods = new List<SimMod_SCEth>();
        private SimCardsMger moSimCardsMger;
        private bool disposedValue;

        public bool IsConnected { get; set; }
        /// <summary>
        /// False (iFly) leaves inputs to the External* events only.
        /// </summary>
        public bool SimulatorInputRoutingEnabled { get; set; } = true;
        /// <summary>
        /// Null unless the X-Plane constructor ran; RouteToSimulator uses that null to choose PMDG
        /// events over X-Plane commands.
        /// </summary>
        public XPlaneConnector XPConnector { get; }

        public event EventHandler<ModEventArgs> AddEthMod;
        public event EventHandler<ModEventArgs> SimMod_RaspberryAdded_Event;
        public event EventHandler<ModEventArgs> SimModEthInputsChanged_Event;
        public event EventHandler<InputsEventArgs> AllInputsChanged;
        public event EventHandler<InputsEventArgs> DigInputsChanged;
        public event EventHandler<InputsEventArgs> AnalogInputsChanged;
        public event EventHandler<InputsEventArgs> DaughterConfChanged;
        public event EventHandler<DaughterEventArgs> DaughterConnected;
        public event EventHandler<DaughterEventArgs> DaughterDisconnected;
        public event EventHandler<FsLogEventArgs> LogMessage;
        public event EventHandler<PmdgEvtArgs> PmdgEvt;
        public event Action<SimMod_IDC, BoardPin, bool> ExternalDigitalInputWithSnapshot;
        public event Action<SimMod_SCEth> ExternalAnalogInput;

        /// <summary>
        /// X-Plane (Zibo): the connector to X-Plane is built from the address and port.
        /// </summary>
        public GartevoFlightSimModsMger(GartevoApp app, Aircraft aircraft, string xplaneAddress, int xplanePort)
            : this(app, aircraft)
        {
            // The chained constructor has already subscribed to the board events, so an event
            // arriving before this line sees XPConnector still null.
            XPConnector = new XPlaneConnector(xplaneAddress, xplanePort);
        }

        public GartevoFlightSimModsMger(GartevoApp app, Aircraft aircraft)
        {
            moSimCardsMger = new SimCardsMger();

            // These SimCardsMger events are static, so through its handlers they hold this
            // instance until Dispose removes them. A manager that is never disposed keeps
            // receiving board events alongside any later one.
            SimCardsMger.MotherConnected += OnMotherConnected;
            SimCardsMger.DaughterConnected += OnDaughterConnected;
            SimCardsMger.DaughterDisconnected += OnDaughterDisconnected;
            SimCardsMger.DaughterConfChanged += OnDaughterConfChanged;
            SimCardsMger.AllInputsChanged += OnAllInputsChanged;
            SimCardsMger.DigInputsChanged += OnDigInputsChanged;
            SimCardsMger.AnalogInputsChanged += OnAnalogInputsChanged;
            SimCardsMger.LogMessage += OnLogMessage;
        }

        /// <summary>
        /// A snapshot, safe to enumerate while boards report from their threads.
        /// </summary>
        public IEnumerable<SimMod_PlugAndFly> PlugFlyModsList
        {
            get { lock (mlMods) return mlMods.ToArray(); }
        }

        private SimMod_SCEth[] Mods(SimModPF owner = SimModPF.None)
        {
            // An owner whose Panel() is None selects every module; otherwise only modules whose
            // Module equals that panel are kept. The result is an array, so callers can loop over
            // it without holding the lock.
            SimModPF panel = owner.Panel();
            lock (mlMods) return mlMods.Where(m => panel == SimModPF.None || m.Module == panel).ToArray();
        }

        private SimMod_SCEth FindMod(object board)
        {
            // Matches by reference to the board object that raised the event, since the handlers
            // pass their sender here.
            lock (mlMods) return mlMods.Find(m => ReferenceEquals(m.Board, board));
        }

        public SimMod_PlugAndFly FindModPlugAndFly(SimModPF panel)
        {
            // A panel that maps to None returns null here, rather than letting Mods fall back to
            // every module.
            return panel.Panel() == SimModPF.None ? null : Mods(panel).FirstOrDefault();
        }

        /// <summary>
        /// rudderTrimIDC is the pedestal's RudderTrim; ModLoc.none matches any location.
        /// </summary>
        public SimMod_IDC FindIDCMod(SimModPF panel, SimModType iType, ModLoc iLoc)
        {
            SimMod_SCEth mod = FindModPlugAndFly(panel) as SimMod_SCEth;
            // Null when the panel has no module or its module is not a SimMod_SCEth.
            return mod?.FindMod_IDC(iType == SimModType.rudderTrimIDC ? SimModType.RudderTrim : iType, iLoc);
        }

        private SimMod_SCEth BuildModule(SimModPF panel, SimCardMother board)
        {
            // Without a saved configuration the module gets ModLine.NA and a null version; a panel
            // outside the five cases below yields null.
            EthModCfg cfg = ModulesCfg.Find(panel);
            ModLine line = cfg != null ? cfg.Line : ModLine.NA;
            string version = cfg?.Version;
            switch (panel)
            {
                case SimModPF.MCP: return new Modules.MCP.MCP(this, board, line, version);
                case SimModPF.MIP: return new Modules.MIP.MIP(this, board, line, version);
                case SimModPF.Pedestal: return new Modules.Pedestal.Pedestal(this, board, line, version);
                case SimModPF.FWD_Overhead: return new Modules.FOVER.FWD_Overhead(this, board, line, version);
                case SimModPF.AFT_Overhead: return new Modules.AOVER.AFT_Overhead(this, board, line, version);
            }
            return null;
        }

        private void OnMotherConnected(object sender, MotherEventArgs e)
        {
            SimCardMother board = sender as SimCardMother;
            SimModPF owner;
            // Enum.TryParse ignores case here and also accepts numeric strings, returning values
            // outside the enum, so IsDefined rejects those. e may be null, hence the
            // null-conditional reads in the message.
            if (board == null || e == null || !Enum.TryParse(e.Owner, true, out owner) || !Enum.IsDefined(typeof(SimModPF), owner)
                || owner.Panel() == SimModPF.None)
            {
                Log("SimCard " + e?.Den + " has no plug-and-fly owner (" + e?.Owner + ").");
                return;
            }

            SimModPF panel = owner.Panel();
            // A board seen before keeps its module, so a reconnect only raises AddEthMod again,
            // without rebuilding the module or logging.
            SimMod_SCEth mod = FindMod(board);
            if (mod == null)
            {
                mod = BuildModule(panel, board);
                lock (mlMods)
                {
                    // Removing any module of the same panel first keeps one module per panel when
                    // a different board claims that panel.
                    mlMods.RemoveAll(m => m.Module == panel);
                    mlMods.Add(mod);
                }
                // Recorded, together with the board's IP, only for a newly built module.
                ModulesCfg.AddFound(panel, e.IP);
                Log("P&F module " + panel + " found on SimCard " + e.Den + " (" + e.IP + ").");
            }
            EventRaiser.Raise(AddEthMod, board, new ModEventArgs(panel, mod.ModType), Log);
        }

        private void OnDigInputsChanged(object sender, InputsEventArgs e)
        {
            SimMod_SCEth mod = FindMod(sender);
            if (mod != null && e != null)
            {
                // Only the changed pins are passed, along with the flag that says whether this is
                // the board's initial snapshot.
                List<BoardPin> pins = e.GetChangedInputs.Select(i => i.SC_Pin).ToList();
                // A failing module is logged as critical instead of thrown, so the board's events
                // below are still forwarded.
                try { mod.HandleDigInputs(pins, e.IsInitialSnapshot); }
                catch (Exception exc) { Log("Error routing " + mod.Module + " inputs: " + exc.Message, true); }
                EventRaiser.Raise(SimModEthInputsChanged_Event, mod, new ModEventArgs(mod.Module, mod.ModType, pins), Log);
            }
            // Raised for every board, including boards that have no module.
            EventRaiser.Raise(DigInputsChanged, sender, e, Log);
        }

        private void OnAnalogInputsChanged(object sender, InputsEventArgs e)
        {
            SimMod_SCEth mod = FindMod(sender);
            // Boards without a module skip the handling but still forward the event.
            try { mod?.HandleAnalogInputs(); }
            catch (Exception exc) { Log("Error routing " + mod.Module + " analog inputs: " + exc.Message, true); }
            EventRaiser.Raise(AnalogInputsChanged, sender, e, Log);
        }

        private void OnAllInputsChanged(object sender, InputsEventArgs e) { EventRaiser.Raise(AllInputsChanged, sender, e, Log); }
        private void OnDaughterConfChanged(object sender, InputsEventArgs e) { EventRaiser.Raise(DaughterConfChanged, sender, e, Log); }
        private void OnDaughterConnected(object sender, DaughterEventArgs e) { EventRaiser.Raise(DaughterConnected, sender, e, Log); }
        private void OnDaughterDisconnected(object sender, DaughterEventArgs e) { EventRaiser.Raise(DaughterDisconnected, sender, e, Log); }
        /// <summary>
        /// Log is not passed as the error callback here, since Log itself raises LogMessage.
        /// </summary>
        private void OnLogMessage(object sender, FsLogEventArgs e) { EventRaiser.Raise(LogMessage, sender, e, null); }

        private void Log(string message)
        {
            Log(message, false);
        }

        private void Log(string message, bool critical)
        {
            EventRaiser.Raise(LogMessage, this, new FsLogEventArgs(message, critical), null);
        }

        /// <summary>
        /// Raises PmdgEvt for a module's input (an event None is not sent).
        /// </summary>
        public void RaisePmdgEvt(PmdgEvtArgs e)
        {
            if (e.miEvt != PMDGEvents.None)
                EventRaiser.Raise(PmdgEvt, this, e, Log);
        }

        /// <summary>
        /// An input for the simulator: an X-Plane command in Zibo mode, a PMDG event otherwise;
        /// nothing while routing is off (iFly takes the External* events).
        /// </summary>
        internal void RouteToSimulator(PMDGEvents evt, uint value, string xpCommand)
        {
            // Example: for the gear lever with X-Plane connected, only its command string is sent
            // and evt and value are ignored. Without XPConnector, PmdgEvt is raised with evt and
            // value. A null or empty command in X-Plane mode sends nothing.
            if (!SimulatorInputRoutingEnabled)
                return;
            if (XPConnector == null)
                RaisePmdgEvt(new PmdgEvtArgs(evt, value));
            else if (!string.IsNullOrEmpty(xpCommand))
                XPConnector.SendCommand(xpCommand);
        }

        internal void RaiseExternalDigitalInput(SimMod_IDC idc, BoardPin pin, bool initial)
        {
            // Invoked directly rather than through EventRaiser, so a handler's exception reaches
            // the caller.
            ExternalDigitalInputWithSnapshot?.Invoke(idc, pin, initial);
        }

        internal void RaiseExternalAnalogInput(SimMod_SCEth mod)
        {
            ExternalAnalogInput?.Invoke(mod);
        }

        /// <summary>
        /// Drives the outputs fed by one changed PMDG_NG3_Data field (owner None = every module);
        /// true if some module has one.
        /// </summary>
        public bool ApplyPmdgField(string field, object value, SimModPF owner)
        {
            bool found = false;
            // The non-short-circuit |= lets every selected module apply the field, even after one
            // has already reported true.
            foreach (SimMod_SCEth mod in Mods(owner))
                found |= mod.ApplyPmdg(field, value);
            return found;
        }

        /// <summary>
        /// Drives the outputs from an iFly snapshot; null drives them to the disconnected state.
        /// </summary>
        public void ReceiveIFlyData(IFlyData? snapshot)
        {
            // Covers every module; unlike ApplyPmdgField, there is no owner filter.
            foreach (SimMod_SCEth mod in Mods())
                mod.ApplyIFly(snapshot);
        }

        public void SynchronizeAnalogInputsFS2020()
        {
            // The analog pass gives SynchronizeFS2020 true and the digital pass gives it false;
            // both cover all modules.
            foreach (SimMod_SCEth mod in Mods())
                mod.SynchronizeFS2020(true);
        }

        public void SynchronizeDigitalInputsFS2020()
        {
            foreach (SimMod_SCEth mod in Mods())
                mod.SynchronizeFS2020(false);
        }

        public void ResetDigitalSynchronizationFS2020()
        {
            foreach (SimMod_SCEth mod in Mods())
                mod.ResetSynchronization();
        }

        /// <summary>
        /// Switches every module's LEDs and displays off.
        /// </summary>
        public void ResetHardwareStateFS2020()
        {
            foreach (SimMod_SCEth mod in Mods())
                mod.ResetOutputs();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so the handlers are removed and the modules detached
            // only once.
            if (disposedValue)
                return;
            if (disposing)
            {
                SimCardsMger.MotherConnected -= OnMotherConnected;
                SimCardsMger.DaughterConnected -= OnDaughterConnected;
                SimCardsMger.DaughterDisconnected -= OnDaughterDisconnected;
                SimCardsMger.DaughterConfChanged -= OnDaughterConfChanged;
                SimCardsMger.AllInputsChanged -= OnAllInputsChanged;
                SimCardsMger.DigInputsChanged -= OnDigInputsChanged;
                SimCardsMger.AnalogInputsChanged -= OnAnalogInputsChanged;
                SimCardsMger.LogMessage -= OnLogMessage;
                // Modules drop their X-Plane subscriptions before the list is cleared, since
                // nothing references them afterwards.
                foreach (SimMod_SCEth mod in Mods())
                    mod.UnSubscribeXP();
                lock (mlMods) mlMods.Clear();
                moSimCardsMger = null;
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
