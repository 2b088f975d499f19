/*
 * Defines a binary push-button component with two pins, a bidirectional pin 1 and an output pin 2,
 * numbered in the order they are added.
 */
using System;
using System.Collections.Generic;
using SimDefinitions;

namespace BralaVia
{
    public class PushButton : Component
    {

        public event EventHandler PushButtonChangedEvent;

        public PushButton(msComponent strComp) : base(strComp) {

            Type = CompType.comp_pushbutton;
            Class = CompClass.comp_binary;
            PinsQuant = 2;

            PinsList = new List<CompPin>();
            byte i = 1;
            PinsList.Add(new CompPin(i++, CompPinDen.comp_bidirectional, ""));
            PinsList.Add(new CompPin(i++, CompPinDen.comp_output, ""));
        }

        /// <summary>
        /// Delegates entirely to the base class, so pin state handling is the same as for any
        /// Component.
        /// </summary>
        public override void SetPinState(CompPinDen iPinID, bool bVal)
        {
            base.SetPinState(iPinID, bVal);
            
        }

    }
}
