using System;

namespace SimDefinitions.PMDG
{
    /// <summary>
    /// A PMDG control event raised by a hardware module: the event and its parameter.
    /// </summary>
    public class PmdgEvtArgs : EventArgs
    {
        public PMDGEvents miEvt;
        public uint miVal;

        public PmdgEvtArgs(PMDGEvents iEvt, uint iVal)
        {
            miEvt = iEvt;
            miVal = iVal;
        }
    }
}
