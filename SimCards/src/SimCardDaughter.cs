using SimDefinitions;
using SimDefinitions.Events;
using System;
using System.Net.Sockets;

namespace SimCards
{
    /// <summary>
    /// Class for daughter board cards.
    /// 
    /// This class handle cards that are plugged in the motherboard. The motherboard has the Motherboard IP,
    /// the UDP client and the endpoint, which the daughter card shares. The motherboard is a SimCardMother object.
    /// 
    /// Each derived class creates a BoardConnector object for each connector of the card.
    /// </summary>
    public abstract class SimCardDaughter : SimCard
    {
        protected SimCardMother moSCMother;

        public event EventHandler<FsLogEventArgs> LogMessage;

        public SimCardDaughter(SimCardMother oSC)
        {
            // The IP, owner, UDP client, endpoint and send lock are copied once here. Later changes
            // on the mother board are not seen by this daughter.
            moSCMother = oSC;
            MotherBoardIP = oSC.MotherBoardIP;
            Owner = oSC.Owner;
            moOutputClient = oSC.moOutputClient;
            moBoardEndPoint = oSC.moBoardEndPoint;
            SendSync = oSC.SendSync;
        }



        //raises the LogMessage event
        private void OnLogMessage(object sender, FsLogEventArgs e)
        {
            LogMessage?.Invoke(sender, e);
        }

        //Properties
        public SimCardMother GetMotherBoard { get { return moSCMother; } }

        /// <summary>
        /// Asks the mother board each time, not the copied MotherBoardIP.
        /// </summary>
        public override string GetIP()
        {
            return moSCMother.GetIP();
        }




        //returns a board connector, based on connector id
        public override BoardConnector FindConnector(BoardConnID iConnID)
        {
            return BoardConnectorsList.Find(item => item.ID == iConnID);
        }

        public override BoardConnector FindConnector(string sDen)
        {
            return BoardConnectorsList.Find(item => item.Den == sDen);
        }


        //return board pin, based on connector id and pin number
        public override BoardPin FindPin(BoardConnID iConnID, byte iPinNo)
        {
            // Find returns null for an unknown connector ID, and the next line then throws
            // NullReferenceException.
            BoardConnector oFoundConn = BoardConnectorsList.Find(item => item.ID == iConnID);
            return oFoundConn.FindPin(iPinNo);
        }



    }//class
}//namespace
