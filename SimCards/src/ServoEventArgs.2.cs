using SimDefinitions;
using System;

namespace SimCards
{
   /// <summary>
   /// This clas stores event args for servo value changes
   /// </summary>
   public class ServoEventArgs : EventArgs
   {
      public ServoNo servoNo { get; set; }
      public byte Value { get; set; }
      public string Owner { get; set; }

      /// <summary>
      /// Constutor
      /// </summary>
      /// <param name="iServoNo">one-based 1-16</param>
      /// <param name="iVal">Vlaue 0-255</param>
      public ServoEventArgs(ServoNo iServoNo, byte iVal)
      {
         servoNo = iServoNo;
         Value = iVal;
      }
   }
}
