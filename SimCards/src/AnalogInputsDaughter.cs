/*
 * Tracks the analog input block of a received buffer. Each ReadAnalogInputs call takes ten bytes
 * starting at offset 16, turns them into an 80-bit array, and returns true only when that array
 * differs from the one stored at the last detected change.
 */
using SimDefinitions;
using System.Collections;
using System.Linq;

namespace SimCards
{
    public class AnalogInputsDaughter : SimCardDaughter
    {
        private BitArray CuAnalogInputBits;
        private BitArray PrevAnalogInputBits;

        private byte[] CuAnalogInputsBytes;

        public AnalogInputsDaughter(SimCardMother oSC) : base(oSC)
        {
            ID = SimCardBoardID.SC11AI_IF503;
            Den = oSC.Den + "-ADC";
            FullDen = "SC11AI-" + Den;
        }

        public bool ReadAnalogInputs(byte[] receiveBytes)
        {
            bool bRes = false;

            CuAnalogInputsBytes = receiveBytes.Skip(16).Take(10).ToArray();

            CuAnalogInputBits = null;
            CuAnalogInputBits = new BitArray(CuAnalogInputsBytes);

            if (!CompareBitArrays(CuAnalogInputBits, PrevAnalogInputBits))
            {
                // Keeping the reference is enough here because the current array is rebuilt as a
                // new instance on every call, so the stored one is never modified afterwards.
                PrevAnalogInputBits = CuAnalogInputBits;
                bRes = true;
            }

            return bRes;
        }
    }
}
