/*
 * Models a push button with pins COM and N_O and raises PushButtonChangedEvent whenever a pin's
 * state is actually changed.
 */
using System;

using SimDefinitions;

namespace BralaVia
{
    public class PushButton : Component
    {
        public event EventHandler PushButtonChangedEvent;

        public PushButton(msComponent strComp) : base(strComp)
        {
            this.Type = CompType.PushButton;
            this.Class = CompClass.ClassA;
            this.PinsQuant = 2;

            ResetPins(0);

            byte i = 1;
            AddComponentPin(new CompPin(i++, CompPinDen.COM, ""));
            AddComponentPin(new CompPin(i++, CompPinDen.N_O, ""));
        }

        public override void SetPinState(CompPinDen iPinID, bool bVal)
        {
            // TrySetPinState returns false for an unknown designation or an unchanged value, so
            // repeated writes of the same state raise no event.
            if (!TrySetPinState(iPinID, bVal))
                return;

            // Passes type code 8 with this button as the component.
            CompEventArgs pArgs = new CompEventArgs(8, this);
            RaiseEventSafely(PushButtonChangedEvent, pArgs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PushButtonChangedEvent = null;
            }

            base.Dispose(disposing);
        }
    }
}
