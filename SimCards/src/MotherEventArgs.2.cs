/*
 * Carries a mother card's IP, owner and Den for an event. Type starts as InputsSource.NotSpecified
 * and can be set afterwards.
 */
using SimDefinitions;
using System;

namespace SimCards
{
   public class MotherEventArgs : EventArgs
   {
      public string IP { get; set; }
      public string Den { get; set; }
      public string Owner { get; set; }
      public InputsSource Type { get; set; }
      

      public MotherEventArgs(string sIP, string sOwner, string sDen)
      {
         IP = sIP;
         Den = sDen;
         Owner = sOwner;
         Type = InputsSource.NotSpecified;
      }
   }
}
