using SimDefinitions;
using System;

namespace SimCards
{
    /// <summary>
    /// Includes daughter board events before subscription to mother board events 
    /// </summary>
    public class OutputEventArgs : EventArgs
    {
        /// <summary>
        /// Output Number
        /// </summary>
        public int OutputNo { get; set; }

        /// <summary>
        /// New State
        /// </summary>
        public bool State { get; set; }

        public string Owner { get; set; }

        /// <summary>
        /// Owner is not set here and stays null unless assigned after construction.
        /// </summary>
        public OutputEventArgs(int iOutNo, bool bVal)
        {
            OutputNo = iOutNo;
            State = bVal;
        }
    }
}
