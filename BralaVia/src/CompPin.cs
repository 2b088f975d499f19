using SimDefinitions;

namespace BralaVia
{
    /// <summary>
    /// Logical pin of a component: number, designation, function and state.
    /// </summary>
    public class CompPin
    {
        public byte PinNo { get; }
        public CompPinDen Den { get; }
        public string Func { get; }
        public bool State { get; set; }

        public CompPin(byte pinNo, CompPinDen den, string func)
        {
            PinNo = pinNo;
            Den = den;
            Func = func;
        }
    }
}
