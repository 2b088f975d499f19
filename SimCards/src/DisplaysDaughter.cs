/*
 * Drives a display board organised in groups. Every send builds a 28-byte telegram for one group.
 * The ten group bytes sit at offsets 4 to 13: byte 4 is the group, bytes 5 to 12 are the display
 * bytes and byte 13 is the brightness. A header comes before them and a footer starts at offset
 * 14. Per group, the bytes 4 to 13 of the last telegram that Send reported as sent are cached
 * together with a validity flag. When a new telegram would repeat them, it is not sent. All
 * building, comparing and caching run under SendSync. InvalidateOutputStateCache clears the flags
 * so that the next send for each group goes out regardless.
 */
using SimDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SimCards
{
    public class DisplaysDaughter : SimCardDaughter
    {
        private byte[] PrevDispBytes { get; set; }

        private int miDisplaysBrightness;
        private byte[] CuDispBytesGr1Array;
        private byte[] CuDispBytesGr2Array;
        private byte[] CuDispBytesGr3Array;
        private byte[] CuDispBytesGr4Array;
        /// <summary>
        /// There is one flag per group, indexed from Group1. A group's cached bytes suppress a
        /// resend only while its flag is set.
        /// </summary>
        private readonly bool[] maDisplayGroupStateValid = new bool[4];

        public DisplaysDaughter(SimCardMother oSC, SimCardBoardID iID) : base(oSC)
        {
            BoardConnector oBoardCon = null;

            ID = iID;

            // The name suffix is the enum name of the board ID three positions lower, so Den
            // depends on the numeric order of SimCardBoardID.
            Den = oSC.Den + "-DISPLAY" + ((SimCardBoardID)(byte)(iID - 3)).ToString();
            FullDen = "SC32DIS-" + Den;

            // The default is 8. The DisplaysBrightness setter keeps later values within 0 to 15.
            miDisplaysBrightness = 8;
            BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();

            oBoardCon = new BoardConnector(BoardConnID.DA_IO1, "DY1", "32 Displays", BoardConnType.SIM_CABLED, 40);
            BoardConnectorsList.Add(oBoardCon);

            oBoardCon = new BoardConnector(BoardConnID.DA_IO2, "DY2", "32 Displays", BoardConnType.SIM_CABLED, 40);
            BoardConnectorsList.Add(oBoardCon);


            // Each 10-byte cache mirrors telegram bytes 4 to 13, so index 0 holds the group and
            // index 9 the brightness that were last sent.
            CuDispBytesGr1Array = new byte[10];
            CuDispBytesGr2Array = new byte[10];
            CuDispBytesGr3Array = new byte[10];
            CuDispBytesGr4Array = new byte[10];
        }

        private byte[] GetCuDispBytes(SimCardDispGroup iGroup)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.Group1: return CuDispBytesGr1Array;
                case SimCardDispGroup.Group2: return CuDispBytesGr2Array;
                case SimCardDispGroup.Group3: return CuDispBytesGr3Array;
                case SimCardDispGroup.Group4: return CuDispBytesGr4Array;
            }
            return null;
        }

        private void UpdateCuDispBytes(SimCardDispGroup iGroup, byte[] iTel)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.Group1: Buffer.BlockCopy(iTel, 4, CuDispBytesGr1Array, 0, 10); break;
                case SimCardDispGroup.Group2: Buffer.BlockCopy(iTel, 4, CuDispBytesGr2Array, 0, 10); break;
                case SimCardDispGroup.Group3: Buffer.BlockCopy(iTel, 4, CuDispBytesGr3Array, 0, 10); break;
                case SimCardDispGroup.Group4: Buffer.BlockCopy(iTel, 4, CuDispBytesGr4Array, 0, 10); break;
            }
        }

        /// <summary>
        /// Gives a 0-based index, so Group1 maps to 0. Values outside the flag array are rejected
        /// by the callers' range checks.
        /// </summary>
        private static int GetDisplayGroupIndex(SimCardDispGroup iGroup)
        {
            return (byte)iGroup - (byte)SimCardDispGroup.Group1;
        }

        /// <summary>
        /// Any doubtful case returns false so the telegram is sent: an invalid group, a cleared
        /// flag, a null telegram or a short cache. The comparison covers bytes 4 to 13, so a
        /// brightness change alone also counts as a change.
        /// </summary>
        private bool IsDisplayTelegramUnchanged(SimCardDispGroup iGroup, byte[] iTelegram)
        {
            int miGroupIndex = GetDisplayGroupIndex(iGroup);
            if (miGroupIndex < 0 || miGroupIndex >= maDisplayGroupStateValid.Length || !maDisplayGroupStateValid[miGroupIndex] || iTelegram == null)
                return false;

            byte[] bCurrentGroupPayload = GetCuDispBytes(iGroup);
            if (bCurrentGroupPayload == null || bCurrentGroupPayload.Length < 10)
                return false;

            for (int i = 0; i < 10; i++)
            {
                if (bCurrentGroupPayload[i] != iTelegram[4 + i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This is only called after Send returned a positive count, so a failed send leaves the
        /// old cache in place and the next call tries again.
        /// </summary>
        private void MarkDisplayTelegramSent(SimCardDispGroup iGroup, byte[] iTelegram)
        {
            UpdateCuDispBytes(iGroup, iTelegram);
            int miGroupIndex = GetDisplayGroupIndex(iGroup);
            if (miGroupIndex >= 0 && miGroupIndex < maDisplayGroupStateValid.Length)
                maDisplayGroupStateValid[miGroupIndex] = true;
        }

        /// <summary>
        /// When bKeepPrevValInGroup is false, the payload starts from zeros, which blanks every
        /// display in the group except those the caller writes afterwards.
        /// </summary>
        private byte[] CreateDispTel(bool bKeepPrevValInGroup, SimCardDispGroup iGroup)
        {
            byte[] bRes = new byte[28];

            try
            {
                byte[] currDispBytes;

                if (bKeepPrevValInGroup)
                {
                    // The cached bytes include the old group and brightness bytes. Both are
                    // overwritten below and by the callers, so only bytes 5 to 12 carry over.
                    currDispBytes = GetCuDispBytes(iGroup);
                }
                else
                {
                    currDispBytes = new byte[10];
                }

                // The header is copied first so the board ID and byte 3 written next overwrite its
                // corresponding positions.
                ConsS.SCTEL_HEAD.CopyTo(bRes, 0);
                bRes[2] = (byte)ID;
                bRes[3] = 1;                                    //valid for group 1-32
                currDispBytes.CopyTo(bRes, 4);
                // This overwrites the last cached payload byte, so every telegram carries the
                // current brightness rather than the cached one.
                bRes[13] = (byte)DisplaysBrightness;            //Brightness
                ConsS.SCTEL_FOOT.CopyTo(bRes, 14);
            }
            catch (Exception)
            {
                throw;
            }

            return bRes;
        }
        public int DisplaysBrightness
        {
            get
            {
                return miDisplaysBrightness;
            }
            set
            {
                // Values are clamped, so 20 becomes 15 and -3 becomes 0.
                if (value > 15)
                    value = 15;

                if (value < 0)
                    value = 0;

                miDisplaysBrightness = value;
            }
        }

        /// <summary>
        /// Stores the new brightness and then re-sends every group with its kept display bytes. The
        /// group byte and brightness are placed by the telegram builder. A group whose bytes 4 to
        /// 13 match its cache, including the brightness, is skipped. The return value is the total
        /// of bytes sent.
        /// </summary>
        public int SendBrightness(byte brightness)
        {
            DisplaysBrightness = brightness;
            lock (SendSync)
            {
                int iBytesSent = 0;
                // Enum.GetValues yields each defined SimCardDispGroup value in ascending numeric
                // order.
                SimCardDispGroup[] oGroups = (SimCardDispGroup[])System.Enum.GetValues(typeof(SimCardDispGroup));

                foreach (SimCardDispGroup iGroup in oGroups)
                {
                    byte[] teldata = CreateDispTel(true, iGroup);
                    teldata[4] = (byte)iGroup;
                    if (IsDisplayTelegramUnchanged(iGroup, teldata))
                        continue;

                    int iCurBytes = Send(teldata);
                    iBytesSent += iCurBytes;
                    if (iCurBytes > 0)
                        MarkDisplayTelegramSent(iGroup, teldata);
                }

                return iBytesSent;
            }
        }

        /// <summary>
        /// Only stores the brightness and sends nothing. It applies the value to every display
        /// daughter of the mother, including this one when it is listed, and to the mother itself.
        /// </summary>
        public void SetAllBrightness(byte iBrightness)
        {
            DisplaysBrightness = iBrightness;
            SimCardMother oMother = moSCMother;
            if (oMother == null)
                return;

            List<SimCardDaughter> oDaughters;
            // The mother's list is locked only while filtering. The brightness is then set on the
            // copied result outside the lock.
            lock (oMother.DaughtersList)
            {
                oDaughters = oMother.DaughtersList.FindAll(item => item.ID == SimCardBoardID.SC32DIS_IF505 || item.ID == SimCardBoardID.SC32DIS_IF506);
            }
            foreach (DisplaysDaughter displaysDaughter in oDaughters.OfType<DisplaysDaughter>())
            {
                displaysDaughter.DisplaysBrightness = iBrightness;
            }
            oMother.DisplaysBrightness = iBrightness;
        }

        internal void InvalidateOutputStateCache()
        {
            lock (SendSync)
            {
                Array.Clear(maDisplayGroupStateValid, 0, maDisplayGroupStateValid.Length);
            }
        }

        /// <summary>
        /// TryGetDisplayAddress supplies the group, the telegram byte index and the maximum count
        /// of displays. Only the first converted byte is used. The method returns 0 for a bad
        /// address, an empty string, an empty conversion or an unchanged telegram.
        /// </summary>
        public int SendDisplay(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bPoint = false)
        {
            byte iGroup;
            int miIndex;
            int miMaxNum;
            if (!TryGetDisplayAddress(iDispNr, out iGroup, out miIndex, out miMaxNum))
                return 0;

            if (string.IsNullOrEmpty(sVal))
                return 0;

            byte[] bDispArray = SimCardsMger.ConvertAsciiToDisplays(sVal);
            if (bDispArray.Length == 0)
                return 0;

            lock (SendSync)
            {
                byte[] TelAsBytes = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)iGroup);

                TelAsBytes[4] = iGroup;                             //Group
                byte iVal = bDispArray[0];
                if (bPoint)
                    iVal |= 128;

                TelAsBytes[miIndex] = iVal;
                SimCardDispGroup iDisplayGroup = (SimCardDispGroup)iGroup;

                if (IsDisplayTelegramUnchanged(iDisplayGroup, TelAsBytes))
                    return 0;

                int sentBytes = Send(TelAsBytes);
                if (sentBytes > 0)
                    MarkDisplayTelegramSent(iDisplayGroup, TelAsBytes);

                return sentBytes;
            }

        }

        public int SendDisplays(byte iFirstDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bReverse = false, short iPointPos = 0)
        {
            byte iGroup;
            int miIndex;
            int miMaxNum;
            if (!TryGetDisplayAddress(iFirstDispNr, out iGroup, out miIndex, out miMaxNum))
                return 0;

            if (string.IsNullOrEmpty(sVal))
                return 0;

            // The text is cut to the number of displays available from the start address. With a
            // maximum of 3, "12345" becomes "123".
            string SelectedSequence = sVal.Length > miMaxNum ? sVal.Substring(0, miMaxNum) : sVal;
            byte[] bDispArray = SimCardsMger.ConvertAsciiToDisplays(SelectedSequence, bReverse);
            if (bDispArray.Length == 0)
                return 0;

            // iPointPos indexes the converted array. Position 0 never receives a point because the
            // check requires a value greater than 0.
            if (iPointPos > 0 && iPointPos < bDispArray.Length)
                bDispArray[iPointPos] = (byte)(bDispArray[iPointPos] | 128);

            lock (SendSync)
            {
                byte[] TelAsBytes = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)iGroup);

                TelAsBytes[4] = iGroup;                             //Group
                Array.Copy(bDispArray, 0, TelAsBytes, miIndex, bDispArray.Length);
                SimCardDispGroup iDisplayGroup = (SimCardDispGroup)iGroup;

                if (IsDisplayTelegramUnchanged(iDisplayGroup, TelAsBytes))
                    return 0;

                int sentBytes = Send(TelAsBytes);
                if (sentBytes > 0)
                    MarkDisplayTelegramSent(iDisplayGroup, TelAsBytes);

                return sentBytes;
            }
        }

        /// <summary>
        /// Uses only the first converted character and sends it without points.
        /// </summary>
        public int SendAllDisp(string sVal, bool bKeepPrevValInGroup = true)
        {
            byte[] bDispArray = SimCardsMger.ConvertAsciiToDisplays(sVal);
            if (bDispArray.Length == 0)
                return 0;

            return SendAllDisp(bDispArray[0], bKeepPrevValInGroup);

        }

        /// <summary>
        /// With bKeepPrevValInGroup set, the value is OR-ed into each existing display byte, so
        /// segments can only be added; for example, 0x06 OR 0x40 gives 0x46. Without it, the value
        /// replaces each byte. Byte 13, the brightness, is left as the telegram builder set it.
        /// </summary>
        public int SendAllDisp(byte iVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
        {
            int iByteSent = 0;

            try
            {
                byte[] TelAsBytes;

                if (bPoints)
                    iVal |= 128;

                //repeat sending for all groups, each from its own kept payload...
                SimCardDispGroup[] myGroups = (SimCardDispGroup[])System.Enum.GetValues(typeof(SimCardDispGroup));

                foreach (SimCardDispGroup iGroup in myGroups)
                {
                    TelAsBytes = CreateDispTel(bKeepPrevValInGroup, iGroup);

                    //change only the display bytes. The brightness and instructions will not change
                    for (int i = 5; i < 13; i++)
                    {
                        if (bKeepPrevValInGroup)
                            TelAsBytes[i] = (byte)(TelAsBytes[i] | iVal);
                        else
                            TelAsBytes[i] = iVal;
                    }
                    // The group byte is written after the loop because bytes 5 to 12 are the only
                    // ones the loop changes.
                    TelAsBytes[4] = Convert.ToByte(iGroup);

                    if (IsDisplayTelegramUnchanged(iGroup, TelAsBytes))
                        continue;

                    int iCurBytes = Send(TelAsBytes);
                    iByteSent += iCurBytes;
                    if (iCurBytes > 0)
                        MarkDisplayTelegramSent(iGroup, TelAsBytes);
                }

            }
            catch (Exception)
            {
                throw;
            }

            return iByteSent;
        }
    }
}
