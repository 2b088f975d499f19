/*
 * Carries a daughter card's identity for an event: owner, IP, the mother card's Den, its own Den
 * and its board ID. The constructor sets them all, and each stays settable afterwards.
 */
using SimDefinitions;
using System;

namespace SimCards
{
   public class DaughterEventArgs : EventArgs
   {
      public string IP { get; set; }
      public string Owner { get; set; }
      public string SCMotherDen { get; set; }
      public string Den { get; set; }
      public SimCardBoardID ID { get; set; }
      

      public DaughterEventArgs(string sOwner, string sIP, string sMotherDen, string sDen, SimCardBoardID iID)
      {
         Owner = sOwner;
         IP = sIP;
         SCMotherDen = sMotherDen;
         Den = sDen;
         ID = iID;
      }
   }
}
