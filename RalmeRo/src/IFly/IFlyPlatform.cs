namespace RalmeRo.IFly
{
    /// <summary>
    /// The simulator the iFly aircraft runs in; AUTO lets the client take the one the aircraft reports.
    /// </summary>
    public enum IFlyPlatform
    {
        AUTO,
        FS2020,
        FS2024
    }
}
