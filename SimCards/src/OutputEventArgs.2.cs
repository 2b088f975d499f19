using System;

namespace SimCards
{
   /// <summary>
   /// This clas stores event args for OnOutputActivated and OnOutputDeActivated events
   /// </summary>
    public class OutputEventArgs : EventArgs
    {
      public int OutputNo { get; set; }
      public bool State { get; set; }
      public string Owner { get; set; }

      /// <summary>
      /// Owner is not set here and stays null unless it is assigned later.
      /// </summary>
      public OutputEventArgs(int iOutNo, bool bVal)
      {
         OutputNo = iOutNo;
         State = bVal;
      }
   }
}
