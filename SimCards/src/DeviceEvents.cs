/*
 * Event argument types for simulator boards: one carries a daughter board's identity, the other
 * collects the digital inputs that changed. AddInput appends a DigInput holding the pin's state at
 * that moment and records the board ID. GetConnID uses that stored ID to map an input number to a
 * connector.
 */
using SimDefinitions;
using System;
using System.Collections.Generic;

namespace SimCards
{
    /// <summary>
    /// Includes daughter boards events before subscription to mother board events 
    /// </summary>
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


    public class DigInput
    {
        /// <summary>
        /// Copied from the pin's state when AddInput creates the entry; later pin changes do not
        /// update it.
        /// </summary>
        public bool Value;

        public BoardPin SC_Pin;

        public DigInput(BoardPin oPin)
        {
            SC_Pin = oPin;
        }
    }

    public class InputsEventArgs : EventArgs
    {

        private string msIP;
        private string Owner;
        public string Den { get; }

        /// <summary>
        /// Set by the constructor and overwritten by each AddInput; only GetConnID reads it.
        /// </summary>
        private SimCardBoardID SimCardID { get; set; }

        public bool IsInitialSnapshot { get; set; }

        private List<DigInput> mlChangedInputs;

        public InputsEventArgs(string sIP, string sOwner, string sDen, SimCardBoardID iID)
        {
            msIP = sIP;
            Owner = sOwner;
            Den = sDen;
            SimCardID = iID;
            mlChangedInputs = new List<DigInput>();
        }
        /// <summary>
        /// Every call overwrites the board ID, so GetConnID uses the ID passed with the most
        /// recently added input.
        /// </summary>
        public void AddInput(BoardPin oPin, SimCardBoardID iID)
        {
            DigInput oDigInput = new DigInput(oPin) { Value = oPin.State };
            mlChangedInputs.Add(oDigInput);
            SimCardID = iID;
        }
        public List<DigInput> GetChangedInputs
        {
            get
            {
                // Returns the live list, so a caller's edits change this event's contents.
                return mlChangedInputs;
            }
        }
        public DigInput FindInput(int iInput)
        {
            // Returns null when no pin has that number; if several match, the first added wins.
            return mlChangedInputs.Find(item => item.SC_Pin.IOPinNo == iInput);
        }

        /// <summary>
        /// Only the SC64DI boards are split: inputs 1-32 give DI_IO1, the rest DI_IO2. Any
        /// other board yields SIM_INTERF.
        /// </summary>
        public BoardConnID GetConnID(int iInput)
        {
            BoardConnID iID = BoardConnID.SIM_INTERF;

            switch (SimCardID)
            {
                case SimCardBoardID.SC64DI_IF500:
                case SimCardBoardID.SC64DI_IF501:
                case SimCardBoardID.SC64DI_IF502:
                    // Input 32 gives DI_IO1 and input 33 gives DI_IO2; zero or negative numbers
                    // also fall into DI_IO1.
                    if (iInput <= 32)
                        iID = BoardConnID.DI_IO1;
                    else
                        iID = BoardConnID.DI_IO2;

                    break;
            }

            return iID;
        }
    }
}
