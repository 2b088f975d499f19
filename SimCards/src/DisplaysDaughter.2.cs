using SimDefinitions;
using System;
using System.Collections.Generic;

namespace SimCards
{
   /// <summary>
   /// Converts received message (string) to 'displays bytes' (array of 10 bytes)
   /// </summary>
   public partial class DisplaysDaughter : SimCardDaughter
   {
      /// <summary>
      /// Each bytes represents two display's active segments: [1:2][3:4]...[19:20]
      /// First byte '1' => segments display 1, segments:1,2, displaz 2, segments:3,4...
      /// total segments in 10 bytes: 10 bytes * 2 segments(displays) * 8 bits: 160bits
      /// </summary>
      private byte[] PrevDispBytes { get; set; }

      public DisplaysDaughter(SimCardMother oSC, SimCardBoardID iID) : base(oSC)
      {
         BoardConnector oConn = null;
         ID = iID;
         // The enum name is taken from the ID three values lower, which assumes the IDs are spaced
         // that way.
         Den = oSC.Den + "-DISPLAY" + ((SimDefinitions.SimCardBoardID)(iID - 3)).ToString();
         FullDen = "SC32DIS-" + Den;

         // Brightness runs from 0 to 15; it starts at 8.
         miDisplaysBrightness = 8;

         BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();
         oConn = new BoardConnector(BoardConnID.DOUT1_DIP_CONN, "DY1", "32 Displays", BoardConnType.Input, 40);
         BoardConnectorsList.Add(oConn);
         oConn = new BoardConnector(BoardConnID.DOUT2_DIP_CONN, "DY2", "32 Displays", BoardConnType.Input, 40);
         BoardConnectorsList.Add(oConn);

         CuDispBytesGr1Array = new byte[10];
         CuDispBytesGr2Array = new byte[10];
         CuDispBytesGr3Array = new byte[10];
         CuDispBytesGr4Array = new byte[10];
      }

      /// <summary>
      /// Returns null for a group outside the four defined.
      /// </summary>
      private byte[] GetCuDispBytes(SimCardDispGroup iGroup)
      {
         switch (iGroup)
         {
            case SimCardDispGroup.DISPLAY_GROUP_1: return CuDispBytesGr1Array;
            case SimCardDispGroup.DISPLAY_GROUP_2: return CuDispBytesGr2Array;
            case SimCardDispGroup.DISPLAY_GROUP_3: return CuDispBytesGr3Array;
            case SimCardDispGroup.DISPLAY_GROUP_4: return CuDispBytesGr4Array;
         }
         return null;
      }
      
      private void UpdateCuDispBytes(SimCardDispGroup iGroup, byte[] iTel)
      {
         switch (iGroup)
         {
            // Bytes 4 to 13 of the sent telegram are cached. Byte 4 holds the group number, not
            // display data, and byte 13 holds the brightness.
            case SimCardDispGroup.DISPLAY_GROUP_1: System.Buffer.BlockCopy(iTel, 4, CuDispBytesGr1Array, 0, 10); break;
            case SimCardDispGroup.DISPLAY_GROUP_2: System.Buffer.BlockCopy(iTel, 4, CuDispBytesGr2Array, 0, 10); break;
            case SimCardDispGroup.DISPLAY_GROUP_3: System.Buffer.BlockCopy(iTel, 4, CuDispBytesGr3Array, 0, 10); break;
            case SimCardDispGroup.DISPLAY_GROUP_4: System.Buffer.BlockCopy(iTel, 4, CuDispBytesGr4Array, 0, 10); break;
         }
      }

      /// <summary>
      /// Returns 28 byte telegram
      /// True: new created tel based on the previous values (the tel has the same structure)
      /// False: creates new tel with empty dispalys array.
      /// </summary>
      private byte[] CreateDispTel(bool bKeepPrevValInGroup, SimCardDispGroup iGroup)
      {
         // Layout: header, slave ID, specific byte, display bytes from offset 4, brightness at
         // byte 13, footer from byte 14. Byte 13 is written last, over the tenth display byte.
         byte[] CuByte32 = new byte[28];
         try
         {
            byte[] CuDispBytes;
            if (bKeepPrevValInGroup)
            {
               // Throws when the group is not one of the four, because the lookup returns null.
               CuDispBytes = GetCuDispBytes(iGroup);
            }
            else
            {
               CuDispBytes = new byte[10];
            }

            ConsS.SCTEL_HEAD.CopyTo(CuByte32, 0);
            CuByte32[(int)TelGeneral.SlaveID] = (byte)ID;
            CuByte32[(int)TelGeneral.TelSpecific] = (int)DispSubTelSpecific.TDispTelSpecrific;
            CuDispBytes.CopyTo(CuByte32, 4);
            CuByte32[13] = (byte)DisplaysBrightness;
            ConsS.SCTEL_FOOT.CopyTo(CuByte32, 14);
         }
         catch (Exception)
         {
            throw;
         }
         return CuByte32;
      }

        #region Send methods

      /// <summary>
      /// Sends brightness for all daughter card displays
      /// </summary>
      public int DisplaysBrightness
      {
         get { return miDisplaysBrightness; }
         set
         {
            // Clamps to 0-15. Example: 20 is stored as 15.
            if (value > 15)
            {
               value = 15;
            }
            if (value < 0)
            {
               value = 0;
            }
            miDisplaysBrightness = value;
         }
      }

      public int SendBrightness(byte brightness)
      {
         DisplaysBrightness = brightness;
         int iSentBytes = 0;
         lock (SendSync)
         {
            // Sends one telegram per group so each group keeps its cached segments with the new
            // brightness.
            foreach (SimCardDispGroup dispGr in Enum.GetValues(typeof(SimCardDispGroup)))
            {
               byte[] Cu32Tel = CreateDispTel(true, dispGr);
               // The group number goes into byte 4, over the first cached display byte.
               Cu32Tel[4] = (byte)dispGr;
               iSentBytes += Send(Cu32Tel);
            }
         }
         return iSentBytes;
      }


      /// <summary>
      /// Sets brightness for all daughter 
      /// </summary>
      /// <param name="iBrightness"></param>

      public void SetAllBrightness(byte iBrightness)
      {
         DisplaysBrightness = iBrightness;
         // Also sets brightness on the other display boards and the mother board; only the mother
         // board's value is changed there, nothing is sent.
         List<SimCardDaughter> lDispBrig7345Daughters = moSCMother.DaughtersList.FindAll(item => item.ID == SimCardBoardID.SCDisplaysB1 ||
                                                                      item.ID == SimCardBoardID.SCDisplaysB2);
         foreach (DisplaysDaughter oDD in lDispBrig7345Daughters)
         {
            oDD.DisplaysBrightness = iBrightness;
         }
         moSCMother.DisplaysBrightness = iBrightness;
      }

      /// <summary>
      /// Sends chars to single display of this daughter card.
      /// iDispNr: 0-19
      /// sVal: single char
      /// bKeepPrevValInGroup: sends all displays (given and others in group) 
      /// bpoint: true - shows point
      /// Returns sent bytes
      /// </summary>
      public int SendDisplay(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bPoint = false)
      {
         int iSentBytes = 0;
         byte byGr;
         int iAddress;
         int iMaxValLength;
         // Unknown display numbers send nothing. The address gives both the group and the telegram
         // byte.
         if (!TryGetDisplayAddress(iDispNr, out byGr, out iAddress, out iMaxValLength))
         {
            return 0;
         }

         if (string.IsNullOrEmpty(sVal))
         {
            return 0;
         }

         // Only the first converted character is used.
         byte[] CuDispVals = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
         if (CuDispVals.Length == 0)
         {
            return 0;
         }

         lock (SendSync)
         {
            byte[] Cu32Tel = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)byGr);
            Cu32Tel[4] = byGr;
            if (bPoint)
            {
               // Bit 7 (0x80) lights the decimal point.
               CuDispVals[0] = (byte)(CuDispVals[0] | 0x80);
            }
            Cu32Tel[iAddress] = CuDispVals[0];
            iSentBytes = Send(Cu32Tel);
            // Caches the telegram just sent so the next call with bKeepPrevValInGroup keeps these
            // segments.
            UpdateCuDispBytes((SimCardDispGroup)byGr, Cu32Tel);
         }
         return iSentBytes;
      }

      /// <summary>
      /// Sends chars to displays of this daughter card. 
      /// sVal: up to four consecutive digits (ie 3456, 1), hexadecimal and decimal point (the point will activate the same segment on all displays the point will be set on the first char).
      /// iFirstDispNr: first display by default
      /// bKeepPrevValInGroup: set keep current in group of other displays
      /// reverseDisplaysOrder: first char will show on the last display within the set (the order of displays will be reversed). 
      /// iPointPos = 0 - no displaty point (0-based index, point on the left of the displayed value)
      /// iPointPos = 1 - displaty point on first char
      /// iPointPos = 2 - displaty point on second char
      /// iPointPos = 3 - displaty point on third char
      /// returns sent bytes
      /// </summary>
      public int SendDisplays(byte iFirstDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bReverse = false, short iPointPos = 0)
      {
         byte byGroup;
         int byStartAddress;
         int iMaxValLength;
         if (!TryGetDisplayAddress(iFirstDispNr, out byGroup, out byStartAddress, out iMaxValLength))
         {
            return 0;
         }
         if (string.IsNullOrEmpty(sVal))
         {
            return 0;
         }

         string sString = sVal;
         if (sString.Length > iMaxValLength)
         {
            // Cuts to the number of displays left from the start address. Example: "12345" with
            // room for 4 sends "1234".
            sString = sString.Substring(0, iMaxValLength);
         }

         byte[] CuDispVals = SimCardsMger.ConvertAsciiToDisplays(sString, bReverse);
         if (CuDispVals.Length == 0)
         {
            return 0;
         }

         // The point lands on the character at that index; index 0 never gets one. Example: "1234"
         // with 2 lights the point on '3'.
         if (iPointPos > 0 && iPointPos < CuDispVals.Length)
         {
            CuDispVals[iPointPos] = (byte)(CuDispVals[iPointPos] | 0x80);
         }

         lock (SendSync)
         {
            byte[] Cu32Tel = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)byGroup);
            Cu32Tel[4] = byGroup;
            Array.Copy(CuDispVals, 0, Cu32Tel, byStartAddress, CuDispVals.Length);
                int iSend = Send(Cu32Tel);
            UpdateCuDispBytes((SimCardDispGroup)byGroup, Cu32Tel);
            return iSend;
         }
      }

      /// <summary>
      /// Sends only one char to all dispalys of the card,  
      /// sVal: char to display
      /// bKeepPrevValInGroup: keeps upper and lower group of each displays' segments.
      /// iPointPos - no displaty point
      /// </summary>
      public int SendAllDisp(string sVal, bool bKeepPrevValInGroup = true)
      {
         byte[] CuByte = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
         if (CuByte.Length == 0)
         {
            return 0;
         }
         else
         {
            return SendAllDisp(CuByte[0], bKeepPrevValInGroup);
         }
      }


      /// <summary>
      /// Sends only one char to all dispalys of the card,  
      /// iVal: one char or hexadecimal 0-255 (11111111)
      /// bKeepPrevValInGroup: keeps upper and lower group of each displays' segments.
      /// iPointPos - all displays will have point
      /// </summary>
      public int SendAllDisp(byte iVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
      {
         int iSentBytes = 0;
         try
         {
            if (bPoints)
            {
               iVal = (byte)(128 | iVal);
            }
            byte[] Cu32Tel;
            // Builds one telegram per group from that group's own cache and sends it to that group.
            foreach (SimCardDispGroup dispGr in Enum.GetValues(typeof(SimCardDispGroup)))
            {
               Cu32Tel = CreateDispTel(bKeepPrevValInGroup, dispGr);
               for (int i = (int)DataDispInTel.Disp1; i <= (int)DataDispInTel.Disp8; i++)
               {
                  if (bKeepPrevValInGroup)
                  {
                     // Keeping previous values ORs the new segments in, so segments never switch off
                     // this way.
                     Cu32Tel[i] = (byte)(Cu32Tel[i] | iVal);
                  }
                  else
                  {
                     Cu32Tel[i] = iVal;
                  }
               }
               Cu32Tel[4] = Convert.ToByte(dispGr);
               iSentBytes += Send(Cu32Tel);
               UpdateCuDispBytes(dispGr, Cu32Tel);
            }
         }
         catch (Exception)
         {
            throw;
         }
         return iSentBytes;
      }
      #endregion


      //Displays
      private int miDisplaysBrightness;
      private byte[] CuDispBytesGr1Array;
      private byte[] CuDispBytesGr2Array;
      private byte[] CuDispBytesGr3Array;
      private byte[] CuDispBytesGr4Array;
   }
}
