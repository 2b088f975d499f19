/*
 * Connects one plug-and-fly panel's SimCard board to the simulators through its sub-modules'
 * wiring tables. AddIDC registers each sub-module and maps the board pins its rows name; the input
 * handlers later find a changed pin's owner and row through that mapping, so sub-modules must be
 * added before input arrives. Digital changes and pot readings are routed through Mger to PMDG or
 * X-Plane. LEDs and displays (every non-input row) are driven from PMDG fields, iFly snapshots or
 * X-Plane subscriptions. Each pot row's LastSent is shared by the analog handler, ReadIFlyPots,
 * SynchronizeFS2020 and ResetSynchronization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SimCards;
using SimDefinitions;
using SimDefinitions.IFly;
using SimDefinitions.PMDG;

namespace GartevoFlightSimModules.Modules
{
    /// <summary>
    /// A plug-and-fly panel on its own SimCard mother board (Ethernet). It maps the board's pins to
    /// its sub-modules' components, routes pin changes to the simulator, and drives its LEDs and
    /// displays from simulator data.
    /// </summary>
    public class SimMod_SCEth : SimMod_PlugAndFly
    {
        /// <summary>
        /// Disposed and cleared by UnSubscribeXP; a non-empty list means the panel is subscribed,
        /// and the list also serves as the lock for both methods.
        /// </summary>
        private readonly List<IDisposable> mlXpSubscriptions = new List<IDisposable>();
        private readonly List<SimMod_IDC> mlModules = new List<SimMod_IDC>();

        protected GartevoFlightSimModsMger Mger { get; }
        public SimCardMother Board { get; }
        public SimModPF Module { get; }
        public ModLine Line { get; set; }
        public IEnumerable<SimMod_IDC> ModulesList { get { return mlModules; } }
        /// <summary>
        /// Parses Module's name as a SimModType, so Enum.Parse throws ArgumentException if
        /// SimModType has no member with that name.
        /// </summary>
        public SimModType ModType { get { return (SimModType)Enum.Parse(typeof(SimModType), Module.ToString()); } }

        public SimMod_SCEth(GartevoFlightSimModsMger mger, SimModPF module, SimCardMother board, ModLine line, string version)
        {
            Mger = mger;
            Module = module;
            Board = board;
            Line = line;
            Version = version;
        }

        /// <summary>
        /// Adds a sub-module and maps the board pins its table names: inputs on the DI connectors
        /// (an encoder's A and B phases), LEDs on the DO connectors.
        /// </summary>
        protected T AddIDC<T>(T idc) where T : SimMod_IDC
        {
            // EncoderStep reads an encoder's B phase through Board, so it is set before any input
            // can reach this sub-module.
            idc.Board = Board;
            mlModules.Add(idc);
            foreach (Ctl ctl in idc.Controls)
            {
                string func = ctl.Comp + " " + ctl.Type;
                // Pots are not mapped to pins; one pot turns on analog input for the whole board.
                if (ctl.Type == CompType.Pot)
                    Board.AnalogInputsActivated = true;
                else if (ctl.IsInput)
                {
                    // With ?. a row whose number matches no DI pin stays unmapped without any
                    // error, and its changes are never routed.
                    Board.FindIOPin(ctl.IO, "DI")?.MapPin(idc.Type, idc.Location, ctl.Comp, ctl.Type,
                        ctl.Type == CompType.Encoder ? CompPinDen.A : CompPinDen.ON, func, Module + "/" + ctl.Comp);
                    // The B phase on IO + 1 is mapped to the same component, so FindCtl finds the
                    // row for either phase, and EncoderStep then ignores B changes.
                    if (ctl.Type == CompType.Encoder)
                        Board.FindIOPin((byte)(ctl.IO + 1), "DI")?.MapPin(idc.Type, idc.Location, ctl.Comp, ctl.Type, CompPinDen.B, func, Module + "/" + ctl.Comp);
                }
                else if (ctl.Type == CompType.Led)
                    Board.FindIOPin(ctl.Out, "DO")?.MapPin(idc.Type, idc.Location, ctl.Comp, ctl.Type, CompPinDen.Anode, func, Module + "/" + ctl.Comp);
            }
            return idc;
        }

        /// <summary>
        /// Finds a sub-module by type; ModLoc.none matches any location.
        /// </summary>
        public SimMod_IDC FindMod_IDC(SimModType iType, ModLoc iLoc)
        {
            return mlModules.Find(m => m.Type == iType && (iLoc == ModLoc.none || m.Location == iLoc));
        }

        private SimMod_IDC FindOwner(BoardPin pin)
        {
            // Unlike FindMod_IDC, this needs an exact location match.
            return mlModules.Find(m => m.Type == pin.ConnectedModType && m.Location == pin.ConnectedModLoc);
        }

        /// <summary>
        /// Yields (sub-module, row) pairs in the order the sub-modules and their rows were added.
        /// </summary>
        private IEnumerable<Tuple<SimMod_IDC, Ctl>> Rows(Func<Ctl, bool> filter)
        {
            return mlModules.SelectMany(m => m.Controls.Where(filter).Select(c => Tuple.Create(m, c)));
        }

        /// <summary>
        /// Routes the changed pins of one input telegram. The board's first telegram (initial)
        /// only sets the simulator's maintained switches.
        /// </summary>
        internal void HandleDigInputs(IEnumerable<BoardPin> pins, bool initial)
        {
            foreach (BoardPin pin in pins)
            {
                SimMod_IDC idc = FindOwner(pin);
                Ctl ctl = idc?.FindCtl(pin);
                // Pins with no owner, no input row, or a disabled sub-module are dropped.
                if (ctl == null || !idc.Enabled)
                    continue;

                // Raised before the initial filter, so external listeners also see push buttons
                // and encoders from the first telegram.
                Mger.RaiseExternalDigitalInput(idc, pin, initial);
                if (initial && ctl.Type != CompType.ToggleSwitch)
                    continue;

                switch (ctl.Type)
                {
                    case CompType.ToggleSwitch:
                        // For example, a switch that turns on sends 1 with XpOn, and one that
                        // turns off sends 0 with XpOff.
                        Mger.RouteToSimulator(ctl.Evt, pin.State ? 1u : 0u, pin.State ? ctl.XpOn : ctl.XpOff);
                        break;
                    case CompType.PushButton:
                        // A release sends nothing to the simulator.
                        if (pin.State)
                            Mger.RouteToSimulator(ctl.Evt, (uint)MOUSE_EVENTS.MOUSE_FLAG_LEFTSINGLE, ctl.XpOn);
                        break;
                    case CompType.Encoder:
                        // Null for a B-phase change. On an A change the step is up when A differs
                        // from B, for example A rising while B is low gives wheel up and XpOn.
                        bool? up = idc.EncoderStep(ctl, pin);
                        if (up != null)
                            Mger.RouteToSimulator(ctl.Evt, up.Value ? (uint)MOUSE_EVENTS.MOUSE_FLAG_WHEEL_UP : (uint)MOUSE_EVENTS.MOUSE_FLAG_WHEEL_DOWN, up.Value ? ctl.XpOn : ctl.XpOff);
                        break;
                }
            }
        }

        /// <summary>
        /// Routes the pots whose reading changed (10-bit values; X-Plane gets the 0..1 ratio) and
        /// tells the iFly side.
        /// </summary>
        internal void HandleAnalogInputs()
        {
            bool changed = false;
            foreach (var row in Rows(c => c.Type == CompType.Pot))
            {
                // IO holds the channel counted from 1, but GetPotVal takes a 0-based index, so
                // channel 1 reads index 0.
                int value = Board.GetPotVal((byte)(row.Item2.IO - 1));
                if (value == row.Item2.LastSent || !row.Item1.Enabled)
                    continue;
                // LastSent is updated even when input routing is off, so that reading is not
                // routed again later.
                row.Item2.LastSent = value;
                changed = true;
                // When an X-Plane connector exists, PMDG gets nothing. For example, 512 gives
                // 512/1023 ≈ 0.5, and Math.Min caps anything above 1023 at 1.
                if (Mger.SimulatorInputRoutingEnabled && Mger.XPConnector != null)
                    Mger.XPConnector.SetDataRefValue(row.Item2.XpDref, Math.Min(value / 1023f, 1f));
                else if (Mger.SimulatorInputRoutingEnabled)
                    Mger.RaisePmdgEvt(new PmdgEvtArgs(row.Item2.Evt, (uint)value));
            }
            // One external event per call, however many pots changed.
            if (changed)
                Mger.RaiseExternalAnalogInput(this);
        }

        /// <summary>
        /// The iFly commands for the pots: sub-module, component, command with the reading.
        /// </summary>
        protected IEnumerable<Tuple<SimMod_IDC, Ctl, IFlyPanelCommand>> ReadIFlyPots()
        {
            // Only pots already read at least once (LastSent >= 0) produce a command, and ToList
            // takes the rows before the first yield.
            foreach (var row in Rows(c => c.Type == CompType.Pot).Where(r => r.Item1.Enabled && r.Item2.LastSent >= 0).ToList())
                yield return Tuple.Create(row.Item1, row.Item2, new IFlyPanelCommand { Command = row.Item2.IFly, Value2 = row.Item2.LastSent, Maintained = true, SelectorKey = row.Item2.Comp.ToString() });
        }

        /// <summary>
        /// Sends the physical position of every switch, or the reading of every pot, to PMDG.
        /// </summary>
        internal void SynchronizeFS2020(bool analog)
        {
            foreach (var row in Rows(c => analog ? c.Type == CompType.Pot : c.Type == CompType.ToggleSwitch))
            {
                // A switch whose DI pin is not found reads as 0.
                int value = analog ? Board.GetPotVal((byte)(row.Item2.IO - 1))
                    : (Board.FindIOPin(row.Item2.IO, "DI")?.State == true ? 1 : 0);
                if (!row.Item1.Enabled)
                    continue;
                // Recording the pot value keeps HandleAnalogInputs from sending the same reading
                // again.
                row.Item2.LastSent = value;
                Mger.RaisePmdgEvt(new PmdgEvtArgs(row.Item2.Evt, (uint)value));
            }
        }

        internal void ResetSynchronization()
        {
            // Back to "not sent yet", so ReadIFlyPots skips these rows until the next change is
            // recorded.
            foreach (var row in Rows(c => c.IsInput))
                row.Item2.LastSent = -1;
        }

        private void Drive(Ctl ctl, double value)
        {
            // Any nonzero value lights the LED.
            if (ctl.Type == CompType.Led)
                Board.SendDigOut(ctl.Out, value != 0);
            else
            {
                // Math.Round rounds halves to even, so 12.5 gives 12. For example, -12.6 gives 13,
                // padded to "0013" for 4 digits. 12345 with 4 digits keeps only the last four,
                // "2345".
                string digits = ((long)Math.Abs(Math.Round(value))).ToString().PadLeft(ctl.Digits, '0');
                Board.SendDisplays(ctl.Out, digits.Substring(digits.Length - ctl.Digits));
            }
        }

        private void DriveOff(Ctl ctl)
        {
            if (ctl.Type == CompType.Led)
                Board.SendDigOut(ctl.Out, false);
            else
                Board.SendDisplays(ctl.Out, new string(' ', ctl.Digits));
        }

        private IEnumerable<Ctl> Outputs
        {
            get { return Rows(c => !c.IsInput).Select(r => r.Item2); }
        }

        /// <summary>
        /// Drives the outputs fed by one PMDG field; true if there is one.
        /// </summary>
        internal bool ApplyPmdg(string field, object value)
        {
            bool found = false;
            // Several rows may share one field, and each of them is driven.
            foreach (Ctl ctl in Outputs.Where(c => c.Pmdg == field))
            {
                Drive(ctl, Convert.ToDouble(value));
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Drives the outputs from an iFly snapshot; null drives them off.
        /// </summary>
        internal void ApplyIFly(IFlyData? snapshot)
        {
            foreach (Ctl ctl in Outputs.Where(c => c.IFlyOut != null))
            {
                // A null snapshot turns off only the rows that have an iFly mapping.
                if (snapshot.HasValue)
                    Drive(ctl, ctl.IFlyOut(snapshot.Value));
                else
                    DriveOff(ctl);
            }
        }

        internal void ResetOutputs()
        {
            foreach (Ctl ctl in Outputs)
                DriveOff(ctl);
        }

        public override void SubscribeXP()
        {
            if (Mger.XPConnector == null)
                return;
            lock (mlXpSubscriptions)
            {
                // Returning here keeps repeated calls from subscribing twice.
                if (mlXpSubscriptions.Count > 0)
                    return;
                foreach (Ctl ctl in Outputs.Where(c => c.XpData != null))
                {
                    Ctl row = ctl;
                    mlXpSubscriptions.Add(Mger.XPConnector.Subscribe(row.XpData, row.XpData.Frequency, (e, v) => Drive(row, v)));
                }
            }
        }

        public override void UnSubscribeXP()
        {
            lock (mlXpSubscriptions)
            {
                foreach (IDisposable subscription in mlXpSubscriptions)
                    subscription.Dispose();
                // Clearing the list lets SubscribeXP subscribe again.
                mlXpSubscriptions.Clear();
            }
        }

        /// <summary>
        /// Power 0 switches the panel's LEDs and displays off.
        /// </summary>
        public override void SetModPowerXP(float power)
        {
            // Positive power changes nothing here.
            if (power <= 0)
                ResetOutputs();
        }
    }
}
