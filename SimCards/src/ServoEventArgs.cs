using SimDefinitions;
using System;

namespace SimCards
{
    /// <summary>
    /// Includes daughter board events before subscription to mother board events 
    /// </summary>
    public class ServoEventArgs : EventArgs
    {
        /// <summary>
        /// Servo Number
        /// </summary>
        public ServoNo servoNo { get; set; }

        public byte Value { get; set; }

        public string Owner { get; set; }


        /// <summary>
        /// Owner is left null here. Value is the position byte placed into the servo telegram.
        /// </summary>
        public ServoEventArgs(ServoNo iServoNo, byte iVal)
        {
            servoNo = iServoNo;
            Value = iVal;
        }
    }
}
