/*
 * Holds the 64 digital inputs of a card and mirrors them onto two 40-pin connectors. ReadDI reads
 * bytes 8 to 15 of a received buffer as the current bit state. It pushes those bits to the
 * connector pins when no snapshot has been taken yet, or when they differ from PrevDigInputsBits.
 * The first four bytes go to DI_IO1 and the next four to DI_IO2. RequestDigitalInputSnapshot
 * clears the snapshot flag, so the next ReadDI applies the pins and returns true whatever the
 * comparison gives.
 */
using SimDefinitions;
using System.Collections;
using System.Linq;

namespace SimCards
{
    public class DigInputsDaughter : SimCardDaughter
    {
        public BitArray CuDigInputsBits { get; set; }
        public bool HasDigitalInputSnapshot { get; private set; }

        public void RequestDigitalInputSnapshot()
        {
            HasDigitalInputSnapshot = false;
        }

        public BitArray PrevDigInputsBits { get; set; }

        public DigInputsDaughter(SimCardMother oSC, SimCardBoardID iID) : base(oSC)
        {

            BoardConnector oBoardCon = null;

            ID = iID;

            switch (ID)
            {
                case SimCardBoardID.SC64DI_IF500:        //Digital Inputs 1
                    Den = oSC.Den + "-IN1";
                    break;

                case SimCardBoardID.SC64DI_IF501:        //Digital Inputs 2
                    Den = oSC.Den + "-IN2";
                    break;
            }

            FullDen = "SC64DI-" + Den;

            CuDigInputsBits = new BitArray(64);
            // Starting with all bits set, and with the snapshot flag still false, the first ReadDI
            // always updates the pins.
            PrevDigInputsBits = new BitArray(64, true);

            BoardConnectorsList = new System.Collections.Generic.List<BoardConnector>();
            // Each 40-pin connector carries 32 IO pins (pins 1-8, 11-18, 21-28 and 31-38). DI_IO2
            // is built with an IO offset of 32, so its IO pins are numbered 33 to 64.
            oBoardCon = new BoardConnector(BoardConnID.DI_IO1, "DI1", "64 Digital Inputs", BoardConnType.SIM_CABLED, 40);
            BoardConnectorsList.Add(oBoardCon);

            oBoardCon = new BoardConnector(BoardConnID.DI_IO2, "DI2", "64 Digital Inputs", BoardConnType.SIM_CABLED, 40);
            BoardConnectorsList.Add(oBoardCon);
        }

        /// <summary>
        /// Reads the cuDigInputsBits and updates the connector pins if no snapshot was taken yet or they differ from prevDigInputsBits
        /// </summary>
        /// <param name="receiveBytes"></param>
        /// <returns></returns>
        public bool ReadDI(byte[] receiveBytes)
        {

            bool bRes = false;
            byte[] DIGS_Bytes;

            DIGS_Bytes = receiveBytes.Skip(8).Take(8).ToArray();

            CuDigInputsBits = new BitArray(DIGS_Bytes);

            if (!HasDigitalInputSnapshot || !CompareBitArrays(CuDigInputsBits, PrevDigInputsBits))
            {
                // Four bytes give 32 bits, and SetPinsState numbers them from the connector offset
                // plus one. Bit 0 of receiveBytes[8] becomes IO 1 on DI1, and bit 0 of
                // receiveBytes[12] becomes IO 33 on DI2.
                FindConnector(BoardConnID.DI_IO1).SetPinsState(new BitArray(receiveBytes.Skip(8).Take(4).ToArray()));
                FindConnector(BoardConnID.DI_IO2).SetPinsState(new BitArray(receiveBytes.Skip(12).Take(4).ToArray()));
                bRes = true;
                HasDigitalInputSnapshot = true;
            }

            return bRes;
        }

        public bool GetCuDigInput(int iInput)
        {
            // Inputs are 1-based: input 1 reads bit index 0. Out-of-range numbers, or a missing
            // array, yield false instead of throwing.
            return CuDigInputsBits != null && iInput >= 1 && iInput <= CuDigInputsBits.Count && CuDigInputsBits.Get(iInput - 1);
        }
    }
}
