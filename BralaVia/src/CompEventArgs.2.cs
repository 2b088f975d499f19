/*
 * Carries data for a component event: a type code plus either a component reference or an encoder
 * step and direction, depending on which constructor is used. The fields the chosen constructor
 * does not set keep their defaults.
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
            CompType = iType;
            Comp = oComp;
        }

        public CompEventArgs(byte iType, int iEncStep, bool bEncClockWise)
        {
            CompType = iType;
            EncStep = iEncStep;
            EncClockWise = bEncClockWise;
        }
    }
}
