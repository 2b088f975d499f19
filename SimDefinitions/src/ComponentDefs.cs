using System;

namespace SimDefinitions
{
    /// <summary>
    /// Component classes: A two-state (push buttons, relays), B analog (potentiometers),
    /// C annunciators, D displays.
    /// </summary>
    public enum CompClass : byte
    {
        NoClass, ClassA, ClassB, ClassC, ClassD
    }

    /// <summary>
    /// Annunciator models. AR_24H has a second COM pin.
    /// </summary>
    public enum AnnType : byte
    {
        NoType, AR_24H
    }

    /// <summary>
    /// Definition a component is built from: identity, type, model (AnnType, Display7SegType ...)
    /// and ground pin.
    /// </summary>
    public struct msComponent
    {
        public CompDen ID;
        public CompType TypeId;
        public Enum SubypeId;
        public byte GndPin;
    }
}
