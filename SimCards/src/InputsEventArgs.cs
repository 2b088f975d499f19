/*
 * Collects the pins whose inputs changed, as DigInput wrappers, together with the source card's
 * IP, owner, Den and board ID. FindInput looks up a changed pin, and GetConnID maps an input
 * number to the connector that holds it.
 */
using SimDefinitions;
using System;
using System.Collections.Generic;

namespace SimCards
{
   /// <summary>
   /// This class stores event args for OnInputsUpdatedEvent
   /// </summary>
   public class InputsEventArgs : EventArgs
   {
      private string msIP;
      public string Den { get; }
      private string Owner;
      private SimCardBoardID SimCardID { get; set; }

      private List<DigInput> mlChangedInputs;

      public InputsEventArgs(string sIP, string sOwner, string sDen, SimCardBoardID iID)
      {
         msIP = sIP;
         Owner = sOwner;
         Den = sDen;
         SimCardID = iID;
         mlChangedInputs = new List<DigInput>();
      }

      public void AddInput(BoardPin oPin, SimCardBoardID iID)
      {
         DigInput oInput = new DigInput(oPin);
         mlChangedInputs.Add(oInput);
         // Each AddInput overwrites the card ID, so the ID from the last added pin is the one
         // GetConnID uses.
         SimCardID = iID;
      }

      public List<DigInput> GetChangedInputs
      {
         get { return mlChangedInputs; }
      }

      public DigInput FindInput(int iInput)
      {
         // The match is on the pin's physical PinNo, not its IO number.
         return mlChangedInputs.Find(item => item.SC_Pin.PinNo == iInput);
      }

      public BoardConnID GetConnID(int iInput)
      {
         BoardConnID oID = 0;
         switch (SimCardID)
         {
            case SimCardBoardID.SCMother:
            case SimCardBoardID.SCInput64_1:
            case SimCardBoardID.SCInput64_2:
               // The split is at 32. Input 31 gives IN1 and input 32 gives IN2. Board IDs not
               // listed return 0 cast to BoardConnID.
               if (iInput < 32)
               {
                  oID = BoardConnID.IN1_DIGITAL_CONN;
               }
               else
               {
                  oID = BoardConnID.IN2_DIGITAL_CONN;
               }
               break;
         }
         return oID;
      }

   }
}
