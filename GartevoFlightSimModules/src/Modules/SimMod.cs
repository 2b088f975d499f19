using System.Collections.Generic;
using SimCards;
using SimDefinitions;
using SimDefinitions.IFly;

namespace GartevoFlightSimModules.Modules
{
    /// <summary>
    /// Any simulation module: a plug-and-fly panel or one of its IDC sub-modules.
    /// </summary>
    public class SimMod
    {
        public string Version { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// A panel plugged into the network, that follows X-Plane while subscribed.
    /// </summary>
    public abstract class SimMod_PlugAndFly : SimMod
    {
        public abstract void SubscribeXP();
        public abstract void UnSubscribeXP();
        public abstract void SetModPowerXP(float power);
    }

    public enum RudderDir : byte
    {
        OPT1, OPT2, OPT3
    }

    /// <summary>
    /// A sub-module wired to its panel's SimCard through an IDC cable, with its wiring table.
    /// </summary>
    public class SimMod_IDC : SimMod
    {
        public SimModType Type { get; }
        public ModLoc Location { get; }
        public List<Ctl> Controls { get; } = new List<Ctl>();

        public SimMod_IDC(SimModType iType, ModLoc iLoc, params Ctl[] controls)
        {
            Type = iType;
            Location = iLoc;
            Controls.AddRange(controls);
        }

        /// <summary>
        /// The input row a mapped pin belongs to, or null.
        /// </summary>
        public Ctl FindCtl(BoardPin pin)
        {
            return pin == null ? null : Resolve(Controls.Find(c => c.IsInput && c.Comp == pin.ConnectedCompID));
        }

        /// <summary>
        /// Lets a sub-module swap a row for another (e.g. a reversed rudder trim switch).
        /// </summary>
        protected virtual Ctl Resolve(Ctl ctl)
        {
            return ctl;
        }

        /// <summary>
        /// The iFly command for a pin change. A switch reports its position (maintained, keyed by
        /// its component); a push button only its press (a release forgets it); an encoder one
        /// step on its A phase.
        /// </summary>
        public IFlyPanelCommand ReadIFlyInput(BoardPin pin, out bool release)
        {
            release = false;
            Ctl ctl = FindCtl(pin);
            if (ctl == null)
                return null;

            switch (ctl.Type)
            {
                case CompType.ToggleSwitch:
                    return new IFlyPanelCommand { Command = ctl.IFly, Value2 = pin.State ? 1 : 0, Maintained = true, SelectorKey = ctl.Comp.ToString() };
                case CompType.PushButton:
                    release = !pin.State;
                    return pin.State ? new IFlyPanelCommand { Command = ctl.IFly } : null;
                case CompType.Encoder:
                    bool? up = EncoderStep(ctl, pin);
                    return up == null ? null : new IFlyPanelCommand { Command = up.Value ? ctl.IFly : ctl.IFly + 1 };
            }
            return null;
        }

        /// <summary>
        /// True for a step up, false for a step down, null for a change of the B phase.
        /// </summary>
        internal bool? EncoderStep(Ctl ctl, BoardPin pin)
        {
            if (pin.ConnectedPinDen != CompPinDen.A)
                return null;
            BoardPin pinB = Board?.FindIOPin((byte)(ctl.IO + 1), "DI");
            return pin.State != (pinB != null && pinB.State);
        }

        internal SimCardMother Board { get; set; }
    }
}
