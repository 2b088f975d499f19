/*
 * Models a potentiometer with three fixed pins, numbered 1 to 3 in the order COM, W and B,
 * regardless of subtype.
 */
using System;

using SimDefinitions;

namespace BralaVia
{
    public class Potenciometer : Component
    {
        public Potenciometer(msComponent strComp) : base(strComp)
        {
            this.Type = CompType.Potenciometer;
            this.Class = CompClass.ClassB;
            this.PinsQuant = 3;

            ResetPins(0);

            byte i = 1;
            AddComponentPin(new CompPin(i++, CompPinDen.COM, ""));
            AddComponentPin(new CompPin(i++, CompPinDen.W, ""));
            AddComponentPin(new CompPin(i++, CompPinDen.B, ""));
        }
    }
}
