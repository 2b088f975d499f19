/*
 * Takes the analog-input block of a received card telegram, the 10 bytes starting at offset 16,
 * and turns it into an 80-bit set. It then reports whether that set differs from the last one
 * stored. The constructor fixes the board ID and builds both display names from the mother card's
 * Den.
 */
using SimDefinitions;
using System.Collections;
using System.Linq;

namespace SimCards
{
   /// <summary>
   /// 100
   /// </summary>
   public class AnalogInputsDaughter : SimCardDaughter
   {
      public AnalogInputsDaughter(SimCardMother oSC) : base (oSC)
      {
         ID = SimCardBoardID.SCAnalogAndInput64_1;

         Den = oSC.Den + "-ADC";
         FullDen = "SC11AI-" + Den;
      }

      #region ReadFromCard
      /// <summary>
      /// Reads Analog Inputs states from received bytes array
      /// </summary>
      public bool ReadAnalogInputs(byte[] receiveBytes)
      {
         bool bTrigger = false;
         // Bytes 16 to 25 give 10 × 8 = 80 bits. A shorter buffer simply yields fewer bytes here,
         // not an exception.
         CuAnalogInputsBytes = receiveBytes.Skip(16).Take(10).ToArray();
         CuAnalogInputBits = null;
         CuAnalogInputBits = new BitArray(CuAnalogInputsBytes);

         // The stored previous set is replaced only when a change is seen, so the next call
         // compares against the last differing reading.
         if (!CompareBitArrays(CuAnalogInputBits, PrevAnalogInputBits))
         {
            // This stores a reference to the new BitArray rather than a copy. It is safe only
            // because CuAnalogInputBits is rebuilt on every call.
            PrevAnalogInputBits = CuAnalogInputBits;
            bTrigger = true;
         }
         return bTrigger;
      }
      #endregion 

      #region Misc
      private BitArray CuAnalogInputBits;
      private BitArray PrevAnalogInputBits;
      private byte[] CuAnalogInputsBytes;
      #endregion
   }
}
