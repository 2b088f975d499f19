using SimDefinitions;
using System;

namespace SimCards
{
    /// <summary>
    /// Includes mother card events status
    /// </summary>
    public class MotherEventArgs : EventArgs
    {

        public string IP { get; set; }

        public string Den { get; set; }

        public string Owner { get; set; }

        public InputsSource Type { get; set; }

        /// <summary>
        /// Type is not a constructor argument; it stays TCP until whoever raises the event assigns
        /// it.
        /// </summary>
        public MotherEventArgs(string sIP, string sOwner, string sDen)
        {
            IP = sIP;
            Owner = sOwner;
            Den = sDen;
            Type = InputsSource.TCP;    // Default to TCP until notified by card  
        }
    }
}
