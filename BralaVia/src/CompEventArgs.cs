/*
 * Carries event data in one of two shapes: a type code with the component that raised it, or a
 * type code with an encoder step and rotation direction.
 */
using System;

namespace BralaVia
{
    public class CompEventArgs : EventArgs
    {

        public short CompType;
        public Component Comp;

        public int EncStep;
        public bool EncClockWise;

        public CompEventArgs(byte iType, Component oComp)
        {
            this.CompType = iType;
            this.Comp = oComp;
        }

        public CompEventArgs(byte iType, int iEncStep, bool bEncClockWise)
        {
            this.CompType = iType;

            this.EncStep = iEncStep;
            this.EncClockWise = bEncClockWise;
        }
    }
}
