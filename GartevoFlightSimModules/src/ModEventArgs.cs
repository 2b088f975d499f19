using System;
using System.Collections.Generic;
using SimCards;
using SimDefinitions;

namespace GartevoFlightSimModules
{
    /// <summary>
    /// A plug-and-fly module event: the panel, its module type and, for inputs, the changed pins.
    /// </summary>
    public class ModEventArgs : EventArgs
    {
        public SimModPF Owner { get; }
        public SimModType ModType { get; }
        public IEnumerable<BoardPin> SC_Pins { get; }

        public ModEventArgs(SimModPF owner, SimModType modType, IEnumerable<BoardPin> pins = null)
        {
            Owner = owner;
            ModType = modType;
            SC_Pins = pins;
        }
    }
}
