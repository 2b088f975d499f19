/*
 * Base for simulated cards: it holds a card's identity, connector list and the UDP target its
 * telegrams go to, and sends raw bytes or ASCII text there under a lock object that daughter cards
 * replace with their mother's. It also maps display numbers 1–32 to a group and telegram position,
 * compares bit arrays, and offers connector, pin and close hooks that derived cards override.
 */
using SimDefinitions;
using SimDefinitions.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace SimCards
{
    public abstract class SimCard : IDisposable
    {
        /// <summary>
        /// Filled by derived constructors; the lookups search it and Dispose clears it.
        /// </summary>
        protected List<BoardConnector> BoardConnectorsList;
        /// <summary>
        /// Makes Dispose(bool) run its cleanup only once.
        /// </summary>
        private bool disposedValue;

        public string Den { get; set; }
        public string FullDen { get; set; }
        public string Owner { get; set; }
        public GartevoSim GartevoSimulator { get; set; }
        public string Firmware { get; set; }
        public SimCardBoardID ID { get; set; }
        public bool Enabled { get; }
        public bool ShowMessInConsole { get; set; }
        public int LastInput { get; set; }
        public int LastOutput { get; }
        public int HostPort { get; set; }
        public IPAddress MotherBoardIP { get; set; }

        //para mandar los datagramas
        public UdpClient moOutputClient { get; set; }

        //destino de los datagramas
        public IPEndPoint moBoardEndPoint { get; set; }
        /// <summary>
        /// Daughter cards overwrite this with their mother's object, so all cards behind one board
        /// serialize their sends on the same lock.
        /// </summary>
        internal object SendSync { get; set; }


        protected SimCard()
        {
            // Enabled and LastOutput have no setters, so these values stay fixed for the card's
            // lifetime.
            Enabled = true;
            LastInput = 0;
            LastOutput = 0;
            HostPort = 0;
            GartevoSimulator = GartevoSim.TYPE_SISMOMI;
            SendSync = new object();
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only the connector list is cleared; moOutputClient stays open, since
                    // daughters share it with their mother board.
                    BoardConnectorsList?.Clear();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual string GetIP()
        {
            return MotherBoardIP.ToString();
        }

        protected static string PrintBytes(byte[] byteArray)
        {
            // Produces C# array literal text, e.g. bytes 1, 2, 3 give "new byte[] { 1, 2, 3 }".
            StringBuilder sb = new StringBuilder("new byte[] { ");
            for (int i = 0; i < byteArray.Length; i++)
            {
                byte b = byteArray[i];
                sb.Append(b);
                if (i < byteArray.Length - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append(" }");
            return sb.ToString();
        }



        protected bool CompareBitArrays(BitArray input1, BitArray input2)
        {
            if (input2 == null)
            {
                return false;
            }

            if (input1.Length != input2.Length)
            {
                return false;
            }

            // Xor changes the array it is called on, so it works on a copy and input1 stays
            // untouched; any set bit in the result is a difference. Example: 1010 against 1000
            // yields 0010, so false.
            BitArray oTmpBitArray = new BitArray(input1); //original
            BitArray oXORResult = oTmpBitArray.Xor(input2);

            if (oXORResult.Cast<bool>().ToList().Contains(true) == true)
            {
                return false;  //not equal
            }

            return true;  //equal
        }





        protected int Send(string sData)
        {
            if (sData == null)
            {
                throw new ArgumentNullException(nameof(sData));
            }

            // Encoding.ASCII turns characters above 127 into '?'.
            return Send(Encoding.ASCII.GetBytes(sData));
        }

        protected int Send(byte[] sendBytes)
        {
            if (sendBytes == null)
            {
                throw new ArgumentNullException(nameof(sendBytes));
            }

            // Empty input returns 0 without touching the socket.
            if (sendBytes.Length == 0)
            {
                return 0;
            }

            lock (SendSync)
            {
                // The settings are read once under the lock so the checks and the send use the
                // same values; a missing client, endpoint or IP, or IPAddress.Any, returns 0 with
                // nothing sent.
                UdpClient outputClient = moOutputClient;
                IPEndPoint boardEndPoint = moBoardEndPoint;
                IPAddress motherBoardIp = MotherBoardIP;

                if (outputClient == null || boardEndPoint == null || motherBoardIp == null || motherBoardIp.Equals(IPAddress.Any))
                {
                    return 0;
                }

                try
                {
                    return outputClient.Send(sendBytes, sendBytes.Length, boardEndPoint);
                }
                catch (ObjectDisposedException)
                {
                    return 0;
                }
                catch (SocketException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Displays 1–32 form four groups of eight. Example: display 11 is third in group 2, at
        /// telegram index 7, with 6 displays from it to the group's end.
        /// </summary>
        protected bool TryGetDisplayAddress(int iDisplay, out byte iGroup, out int iTelegramIndex, out int iAvailableDisplays)
        {
            iGroup = 0;
            iTelegramIndex = -1;
            iAvailableDisplays = 0;

            if (iDisplay < 1 || iDisplay > 32)
            {
                return false;
            }

            int iDispWz1_8 = ((iDisplay - 1) % 8) + 1;
            iGroup = (byte)(((iDisplay - 1) / 8) + 1);
            iTelegramIndex = iDispWz1_8 + 4;
            iAvailableDisplays = 8 - iDispWz1_8 + 1;
            return true;
        }

        /// <summary>
        /// Position 1–8 within the group, or -1 outside 1–32.
        /// </summary>
        protected int GetDispNr(int iDisplay)
        {
            if (!TryGetDisplayAddress(iDisplay, out _, out int iTelegramIndex, out _))
            {
                return -1;
            }

            return iTelegramIndex - 4;
        }


        /// <summary>
        /// Group 1–4, or 0 outside 1–32.
        /// </summary>
        protected byte GetGroup(int iDisplay)
        {
            if (!TryGetDisplayAddress(iDisplay, out byte iGroup, out _, out _))
            {
                return 0;
            }

            return iGroup;
        }

        
        //returns a board connector, based on connector id
        public virtual BoardConnector FindConnector(BoardConnID iConnID)
        {
            // The base card has no connectors to look up; daughter cards override this.
            return null;
        }

        public virtual BoardConnector FindConnector(string sDen)
        {
            return null;
        }



        //return board pin, based on connector id and pin number
        public virtual BoardPin FindPin(BoardConnID iConnID, byte iPinNo)
        {
            return null;
        }



        //return board pin, based on IO pin number and part of the connector name
        public virtual BoardPin FindIOPin(byte iIOPinNo, string sConnSubDen)
        {
            // Connectors are tried in list order using a case-sensitive substring match on Den;
            // the first pin found wins, and null comes back if none match.
            BoardPin oPinTmp = null;
            List<BoardConnector> foundConns = BoardConnectorsList.FindAll(item => item.Den.Contains(sConnSubDen));

            foreach (BoardConnector oConnTmp in foundConns)
            {
                oPinTmp = oConnTmp.FindPinByIOPin(iIOPinNo);
                if (oPinTmp != null)
                {
                    return oPinTmp;
                }
            }

            return oPinTmp;
        }



        //close device methods
        public virtual bool Close()
        {
            // The base close does nothing and reports success.
            return true;
        }




    }//class
}//namespace
