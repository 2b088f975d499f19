/*
 * Models a 64-input digital card as two 40-pin connectors with 32 inputs each. ReadDI takes 8
 * bytes from a received telegram, keeps them as a 64-bit set, and on a change copies the first and
 * last 4 bytes onto the two connectors' pins. GetCuDigInput reads single inputs from that set
 * using 1-based numbers.
 */
using SimDefinitions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SimCards
{
   /// <summary>
   /// 101/102, 112/1012
   /// </summary>
   public class DigInputsDaughter : SimCardDaughter
   {
      public BitArray CuDigInputsBits { get; set; }
      public BitArray PrevDigInputsBits { get; set; }


      public DigInputsDaughter(SimCardMother oSC, SimCardBoardID iID) : base(oSC)
      {
         BoardConnector oConn = null;
         ID = iID;
         switch (ID)
         {
            case SimCardBoardID.SCInput64_1: Den = oSC.Den + "-IN1"; break;
            case SimCardBoardID.SCInput64_2: Den = oSC.Den + "-IN2"; break;
         }
         FullDen = "SC64DI-" + Den; 

         CuDigInputsBits = new BitArray(64);
         // Starting the previous set as all true means a first reading with any input low compares
         // as different.
         PrevDigInputsBits = new BitArray(64, true);

         BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();
         oConn = new BoardConnector(BoardConnID.IN1_DIGITAL_CONN, "DI1", "64 Digital Inputs", BoardConnType.Input, 40);
         BoardConnectorsList.Add(oConn);
         oConn = new BoardConnector(BoardConnID.IN2_DIGITAL_CONN, "DI2", "64 Digital Inputs", BoardConnType.Input, 40);
         BoardConnectorsList.Add(oConn);
      }

      #region ReadFromCard
      ///// <summary>
      ///// Reads and sets digital inputs states from received bytes array
      ///// </summary>
      public bool ReadDI(byte[] receiveBytes)
      {
         bool bTrigger = false;
         byte[] CuDigInBytes = new byte[8];
         // Bytes 8 to 15 give 64 bits. Bit 0 is the lowest bit of byte 8.
         CuDigInBytes = receiveBytes.Skip(8).Take(8).ToArray();
         CuDigInputsBits = null;
         CuDigInputsBits = new BitArray(CuDigInBytes);

         if (!CompareBitArrays(CuDigInputsBits, PrevDigInputsBits))
         {
            // Bytes 8 to 11 fill IN1's IO pins 1 to 32. Bytes 12 to 15 fill IN2's IO pins 33 to
            // 64, because that connector's offset is 32.
            FindConnector(BoardConnID.IN1_DIGITAL_CONN).SetPinsState(new BitArray(receiveBytes.Skip(8).Take(4).ToArray()));
            FindConnector(BoardConnID.IN2_DIGITAL_CONN).SetPinsState(new BitArray(receiveBytes.Skip(12).Take(4).ToArray()));
            bTrigger = true;
         }

         return bTrigger;
      }
      #endregion

      #region Misc
      public bool GetCuDigInput(int iInput)
      {
         // Inputs are 1-based. Input 1 reads bit 0 and input 64 reads bit 63. Zero, negative or
         // too-large numbers return false instead of throwing.
         if (iInput > 0 && CuDigInputsBits.Count >= iInput)
         {
            return CuDigInputsBits.Get(iInput - 1);
         }
         else
         {
            return false;
         }

      }
      #endregion
   }

}
