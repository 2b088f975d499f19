/*
 * Models a relay with two pins, COIL as pin 1 and COM as pin 2, and no behaviour beyond the base
 * class.
 */
using System;

using SimDefinitions;

namespace BralaVia
{
    public class Rele : Component
    {
        public Rele(msComponent strComp) : base(strComp)
        {
            this.Type = CompType.Relay;
            this.Class = CompClass.ClassA;
            this.PinsQuant = 2;

            ResetPins(0);

            byte i = 1;
            AddComponentPin(new CompPin(i++, CompPinDen.COIL, ""));
            AddComponentPin(new CompPin(i++, CompPinDen.COM, ""));
        }
    }
}
