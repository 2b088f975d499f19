namespace SimDefinitions.IFly
{
    /// <summary>
    /// One command for the iFly aircraft, sent Count times, then the Next one in the chain.
    /// Maintained marks a latched switch position, remembered per SelectorKey and replayed after a
    /// reconnect; ReconnectState, when set, is the command that restores the position instead.
    /// </summary>
    public class IFlyPanelCommand
    {
        public int Command { get; set; }
        public int Value2 { get; set; }
        public int Value3 { get; set; }
        public int Count { get; set; } = 1;
        public IFlyPanelCommand Next { get; set; }
        public IFlyPanelCommand ReconnectState { get; set; }
        public bool Maintained { get; set; }
        public string SelectorKey { get; set; }
    }
}
