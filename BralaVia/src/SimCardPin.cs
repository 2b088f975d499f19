namespace BralaVia
{
    /// <summary>
    /// A SimCard IO pin a component is wired to: the board's ID and the pin number on it.
    /// </summary>
    public class SimCardPin
    {
        public byte SimCardID { get; }
        public byte PinNo { get; }

        public SimCardPin(byte simCardID, byte pinNo)
        {
            SimCardID = simCardID;
            PinNo = pinNo;
        }
    }
}
