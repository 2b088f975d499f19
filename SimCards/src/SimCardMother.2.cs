/*
 * Drives a mother I/O board over UDP: telegrams on HostPort are checked for header, sender and
 * length, the board is identified from the sender address and bytes 2 and 3, and byte 4 routes the
 * payload to mother or daughter input decoding that raises change events. ReceiveInputs does one
 * blocking receive; AsyncReceiveInputs starts a BeginReceive loop that ReceiveCallback re-arms
 * while its client stays current. Output, display and backlight telegrams are built here and sent
 * under SendSync, which is the same lock as the receiver lifecycle. Close sets mbClosing first,
 * then cancels pulses, stops the receiver, drops the sender and releases the daughters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SimDefinitions;
using SimDefinitions.Events;

namespace SimCards
{
    public class SimCardMother : SimCard
    {
        #region Vars

        /// <summary>
        /// Daughter presence bits from the last mother telegram whose bitmap differed from the
        /// previous one. CheckDaughters compares each new byte-5 bitmap against it. SetHostIP sets
        /// it to null when a different board identity replaces the old one, so the old presence
        /// pattern is not reused.
        /// </summary>
        public BitArray PrevDaughterBits;
        /// <summary>
        /// Last ten bytes sent to display group 1, taken from telegram bytes 4..13: the group byte,
        /// eight digits and the brightness. CreateDispTel uses them to resend the group with its
        /// other digits unchanged. Groups 2 to 4 below use the same layout.
        /// </summary>
        private byte[] CuDispBytesGr1Array;
        private byte[] CuDispBytesGr2Array;
        private byte[] CuDispBytesGr3Array;
        private byte[] CuDispBytesGr4Array;
        /// <summary>
        /// Bit views of the current and previous analog block; ReadAI raises AnalogInputsChanged
        /// only when they differ.
        /// </summary>
        private BitArray CuAnalogInputBits;
        private BitArray PrevAnalogInputBits;
        /// <summary>
        /// Raw ten analog bytes copied from telegram offset 16; GetPotVal reads two-byte values out
        /// of it.
        /// </summary>
        private byte[] CuAnalogInputsBytes;
        private string msTag;
        private int miNoCommCycles; //number of cycles with no telegram
        private int miDisplaysBrightness; // 0..15 oppure 0..8
        private static ManualResetEvent receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Static, so it is shared by every mother instance; SendCallback sets it when an
        /// asynchronous socket send completes.
        /// </summary>
        private static ManualResetEvent sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Current asynchronous receiver. It is null until AsyncReceiveInputs creates it and null
        /// again after StopReceiver. Every read and swap happens under moUdpSync, and callbacks
        /// compare against it to tell that they belong to a replaced client.
        /// </summary>
        private UdpClient moUdpClient;
        private readonly object moUdpSync = new object();
        /// <summary>
        /// Serialises identity updates and input decoding between ReceiveCallback, ReceiveInputs
        /// and the identification members, so readers see Den and MotherBoardIP change together.
        /// </summary>
        private readonly object moInputProcessingSync = new object();
        private readonly object moInvalidTelegramLogSync = new object();
        private readonly object moOutputPulseSync = new object();
        /// <summary>
        /// Pending short-command pulse per output number. A new pulse on the same output replaces
        /// and cancels the earlier entry, and a finishing pulse removes only the entry that is
        /// still its own.
        /// </summary>
        private readonly Dictionary<int, CancellationTokenSource> moOutputPulseCancellations =
            new Dictionary<int, CancellationTokenSource>();
        /// <summary>
        /// Set by the first identified telegram after a receiver is created. StopReceiver and Close
        /// also set it, so a waiting AsyncReceiveInputs call never sleeps through a shutdown.
        /// </summary>
        private readonly ManualResetEventSlim moFirstPacketReceived = new ManualResetEventSlim(false);
        /// <summary>
        /// Set once in Close under moUdpSync and never cleared. Once it is true no receiver counts
        /// as current, no receive is re-armed and no new pulse starts.
        /// </summary>
        private bool mbClosing;
        /// <summary>
        /// Cumulative count of rejected telegrams, incremented atomically even when the log line
        /// itself is suppressed.
        /// </summary>
        private long mlInvalidTelegramCount;
        /// <summary>
        /// Starts at MinValue so the first rejected telegram is always logged.
        /// </summary>
        private DateTime moLastInvalidTelegramLogUtc = DateTime.MinValue;
        private static readonly TimeSpan InvalidTelegramLogInterval = TimeSpan.FromSeconds(5);
        private IPAddress Mask;
        private IPAddress Gateway;
        /// <summary>
        /// Written by the receive callback thread and read by AsyncReceiveInputs on the caller's
        /// thread, hence volatile.
        /// </summary>
        private volatile bool MessageReceived;
        /// <summary>
        /// Keeps MotherConnected to one raise per identity. It is cleared when the address or Den
        /// changes, and by ResetMotherConnectedAnnouncement.
        /// </summary>
        private bool mbMotherConnectedRaised;
        public List<SimCardDaughter> DaughtersList { get; set; }
        public event EventHandler<MotherEventArgs> MotherConnected;
        public event EventHandler<InputsEventArgs> AllInputsChanged;
        public event EventHandler<InputsEventArgs> DigInputsChanged;
        public event EventHandler<InputsEventArgs> AnalogInputsChanged;
        public event EventHandler<InputsEventArgs> DaughterConfChanged;
        public event EventHandler<OutputEventArgs> DigOutChanged;
        public event EventHandler<ServoEventArgs> ServoValChanged;
        public event EventHandler<DaughterEventArgs> DaughterConnected;
        public event EventHandler<DaughterEventArgs> DaughterDisconnected;
        public event EventHandler<FsLogEventArgs> LogMessage;
        /// <summary>
        /// Byte 5 of the latest mother telegram, held as a 16-bit presence bitmap.
        /// </summary>
        public BitArray CuDaughterBits { get; set; }
        /// <summary>
        /// Current and previous 64-bit images of the mother's digital inputs; ReadDI diffs them to
        /// list the pins that changed.
        /// </summary>
        public BitArray CuDigInputsBits { get; set; }
        public BitArray PrevDigInputsBits { get; set; }
        /// <summary>
        /// Output image sent in the first eight data bytes of every output telegram;
        /// PrevDigOutputsBits holds a copy taken just before each send.
        /// </summary>
        public BitArray CuDigOutputsBits { get; set; }
        public BitArray PrevDigOutputsBits { get; set; }
        public bool AnalogInputsActivated { get; set; }
        /// <summary>
        /// Receive timeout in milliseconds, used only by the blocking ReceiveInputs path.
        /// </summary>
        public int RecTimeout { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Sets defaults and the fixed connector layout; no socket is opened here. The simulator
        /// variant comes from the port range. For example, port 1165 falls in 1160..1169 and takes
        /// the middle branch. Ports of 1180 or above match none of the tests and leave the variant
        /// unchanged.
        /// </summary>
        public SimCardMother(int iHostPort, string sOwner)
        {
            BoardConnector aConnector = null;
            // Sending and the receiver lifecycle share one lock object, so a telegram send under
            // SendSync never interleaves with a receiver swap or shutdown.
            SendSync = moUdpSync;
            Owner = sOwner;
            ID = 0;
            Firmware = "1.6";
            miDisplaysBrightness = 8;

            // An empty address yields 0.0.0.0. IsIdentifiedUnsafe treats that as unidentified, and
            // IsIdentificationTelegram treats it as accepting any sender, so the first telegram
            // decides the board address.
            SetHostIP("");
            HostPort = iHostPort;

            if (iHostPort < 1160) //1150
                GartevoSimulator = GartevoSim.GARTEVO2;
            if (iHostPort >= 1160 && iHostPort < 1170) //1160
                GartevoSimulator = GartevoSim.BOOST1;
            if (iHostPort >= 1170 && iHostPort < 1180) //1170
                GartevoSimulator = GartevoSim.BOOST2;

            RecTimeout = 100;
            AnalogInputsActivated = false;

            DaughtersList = new List<SimCardDaughter>();
            BoardConnectorsList = new List<BoardConnector>();
            CuDigInputsBits = new BitArray(64); // 64
            // Starts all true so that, when ReadDI diffs the first telegram against it, every
            // input that is low in that telegram shows up as changed.
            PrevDigInputsBits = new BitArray(64, true);
            CuDigOutputsBits = new BitArray(64);
            PrevDigOutputsBits = new BitArray(64);
            CuDispBytesGr1Array = new byte[10]; // 10 byte
            CuDispBytesGr2Array = new byte[10]; // 10 byte
            CuDispBytesGr3Array = new byte[10]; // 10 byte
            CuDispBytesGr4Array = new byte[10]; // 10 byte
            CuAnalogInputsBytes = new byte[10];

            // The DI connectors each cover half of the 64-bit input image: ReadDI feeds DI_1 from
            // telegram bytes 8..11 and DI_2 from bytes 12..15.
            aConnector = new BoardConnector(BoardConnID.DI_1, "DI1", "64 Digital Inputs", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            aConnector = new BoardConnector(BoardConnID.DI_2, "DI2", "64 Digital Inputs", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            aConnector = new BoardConnector(BoardConnID.DO_1, "DO1", "64 Digital Outputs", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            aConnector = new BoardConnector(BoardConnID.DO_2, "DO2", "64 Digital Outputs", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            aConnector = new BoardConnector(BoardConnID.DY_1, "DY1", "32 Displays", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            aConnector = new BoardConnector(BoardConnID.DY_2, "DY2", "32 Displays", BoardConnType.DSUB, 40);
            BoardConnectorsList.Add(aConnector);
            // Five three-terminal ADC blocks, TADC1 to TADC5, are all registered under
            // BoardConnID.AIN1. FindConnector by that ID returns the first one, so the others can
            // be reached only by name.
            for (int i = 1; i < 6; i++)
            {
                aConnector = new BoardConnector(BoardConnID.AIN1, "TADC" + i.ToString(), "ADC Terminal Block", BoardConnType.TBLOCK, 3);
                BoardConnectorsList.Add(aConnector);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Takes the input-processing lock so that the address and Den are read as a pair, never
        /// midway through a replacement by the receive callback.
        /// </summary>
        public bool IsIdentified
        {
            get
            {
                lock (moInputProcessingSync)
                {
                    return IsIdentifiedUnsafe();
                }
            }
        }

        private bool IsIdentifiedUnsafe()
        {
            return MotherBoardIP != null && !IPAddress.Any.Equals(MotherBoardIP) && !string.IsNullOrWhiteSpace(Den);
        }

        /// <summary>
        /// Lets a caller announce the board to late subscribers. Returns false when the board is
        /// not yet identified or MotherConnected has no handlers. It raises the event whether or
        /// not the receive path already did, and marks the identity as announced so ReceiveCallback
        /// will not repeat it. Handlers run only after the lock is released, so they cannot block
        /// input processing.
        /// </summary>
        public bool RaiseMotherConnectedIfIdentified()
        {
            MotherEventArgs args;
            lock (moInputProcessingSync)
            {
                if (!IsIdentifiedUnsafe() || MotherConnected == null)
                {
                    return false;
                }

                mbMotherConnectedRaised = true;
                args = new MotherEventArgs(MotherBoardIP.ToString(), Owner, Den);
            }

            InvokeEventSafely<MotherEventArgs>(MotherConnected, this, args, nameof(MotherConnected));
            return true;
        }

        /// <summary>
        /// Clears the announced flag, but only for an identified board, so the next accepted
        /// telegram in ReceiveCallback raises MotherConnected again.
        /// </summary>
        internal void ResetMotherConnectedAnnouncement()
        {
            lock (moInputProcessingSync)
            {
                if (IsIdentifiedUnsafe())
                {
                    mbMotherConnectedRaised = false;
                }
            }
        }

        /// <summary>
        /// Calls each log subscriber separately and swallows its failures. One throwing handler
        /// therefore neither stops the rest nor escapes into the receive or send path. A null
        /// sender is replaced with this mother.
        /// </summary>
        private void OnLogMessage(object sender, FsLogEventArgs e)
        {
            EventHandler<FsLogEventArgs> handlers = LogMessage;
            if (handlers == null)
            {
                return;
            }

            foreach (EventHandler<FsLogEventArgs> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(sender ?? this, e);
                }
                catch
                {
                    // Logging must never interrupt the acquisition path.
                }
            }
        }

        /// <summary>
        /// Gives the other events the same per-handler isolation: a handler that throws is reported
        /// through LogMessage and the remaining handlers still run. The delegate is a snapshot
        /// taken at the call site, so handlers added during a raise wait for the next one.
        /// </summary>
        private void InvokeEventSafely<T>(EventHandler<T> handlers, object sender, T args, string eventName)
        {
            if (handlers == null)
            {
                return;
            }

            foreach (EventHandler<T> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(sender ?? this, args);
                }
                catch (Exception ex)
                {
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: " + eventName +
                        " subscriber: " + ex.Message + " \r\n " + string.Format("{0} \r\n\r\n {1}", ex.TargetSite, ex.StackTrace), false));
                }
            }
        }

        /// <summary>
        /// Relays DigOutChanged from digital-output daughters, subscribed in OnDaughterConnected;
        /// the daughter stays the sender.
        /// </summary>
        private void OnDigOutChanged(object sender, OutputEventArgs e)
        {
            InvokeEventSafely<OutputEventArgs>(DigOutChanged, sender, e, nameof(DigOutChanged));
        }
        
        /// <summary>
        /// Relays display notifications through the same DigOutChanged event.
        /// </summary>
        private void OnDisplaysChanged(object sender, OutputEventArgs e)
        {
            InvokeEventSafely<OutputEventArgs>(DigOutChanged, sender, e, nameof(DigOutChanged));
        }
        
        /// <summary>
        /// Relays servo daughter changes; the handler is subscribed in OnDaughterConnected and
        /// removed in ReleaseDaughter.
        /// </summary>
        private void OnServoChanged(object sender, ServoEventArgs e)
        {
            InvokeEventSafely<ServoEventArgs>(ServoValChanged, sender, e, nameof(ServoValChanged));
        }
        
        /// <summary>
        /// Clamped to 0..15, so 20 is stored as 15 and -3 as 0. CreateDispTel writes it into byte
        /// 13 of every display telegram.
        /// </summary>
        public int DisplaysBrightness
        {
            get
            {
                return miDisplaysBrightness;
            }
            set
            {
                if (value > 15) value = 15;
                if (value < 0) value = 0;
                miDisplaysBrightness = value;
            }
        }
        /// <summary>
        /// Sets the mother's level, which is clamped, and passes the raw byte to each display
        /// daughter. The list is snapshotted under its lock and the daughters are updated
        /// afterwards, so their setters run without holding DaughtersList. The cast holds because
        /// OnDaughterConnected creates a DisplaysDaughter for both display IDs.
        /// </summary>
        public void SetAllBrightness(byte iBrightness)
        {
            DisplaysBrightness = iBrightness;
            List<SimCardDaughter> aL;
            lock (DaughtersList)
            {
                aL = DaughtersList.FindAll(item => item.ID == SimCardBoardID.DISPLAYS_1 || item.ID == SimCardBoardID.DISPLAYS_2);
            }
            foreach (DisplaysDaughter aD in aL)
            {
                aD.DisplaysBrightness = iBrightness;
            }
        }
        
        private void MapConnectorsWithIO()
        {
        }
        /// <summary>
        /// List.Find returns the first connector with the ID, or null.
        /// </summary>
        public override BoardConnector FindConnector(BoardConnID iConnID)
        {
            return BoardConnectorsList.Find(item => item.ID == iConnID);
        }
        public override BoardConnector FindConnector(string sDen)
        {
            return BoardConnectorsList.Find(item => item.Den == sDen);
        }
        /// <summary>
        /// iConnID must name one of the connectors built in the constructor; the pin lookup is
        /// delegated to that connector.
        /// </summary>
        public override BoardPin FindPin(BoardConnID iConnID, byte iPinNo)
        {
            return BoardConnectorsList.Find(item => item.ID == iConnID).FindPin(iPinNo);
        }
        /// <summary>
        /// Current receiver or null, read under moUdpSync so callers never see a half-swapped
        /// reference.
        /// </summary>
        public UdpClient UdpClient
        {
            get
            {
                lock (moUdpSync)
                {
                    return moUdpClient;
                }
            }
        }

        /// <summary>
        /// True while a receiver exists and Close has not started.
        /// </summary>
        public bool IsReceiving
        {
            get
            {
                lock (moUdpSync)
                {
                    return !mbClosing && moUdpClient != null;
                }
            }
        }

        /// <summary>
        /// Input numbers are 1-based: input 1 reads bit 0. Zero or anything above 64 returns false
        /// rather than throwing.
        /// </summary>
        public bool GetCuDigInput(int iInput)
        {
            return iInput >= 1 && CuDigInputsBits.Count >= iInput && CuDigInputsBits.Get(iInput - 1);
        }
        /// <summary>
        /// Also 1-based, but unchecked: iOut must be 1..64 or BitArray.Get throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool GetCuDigOut(int iOut)
        {
            return CuDigOutputsBits.Get(iOut-1);
        }
        /// <summary>
        /// Returns the stored array itself, not a copy. Any other group value gives null, which
        /// CreateDispTel replaces with zeros.
        /// </summary>
        private byte[] GetCuDispBytes(SimCardDispGroup iGroup)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.Group1:
                    return CuDispBytesGr1Array;
                case SimCardDispGroup.Group2:
                    return CuDispBytesGr2Array;
                case SimCardDispGroup.Group3:
                    return CuDispBytesGr3Array;
                case SimCardDispGroup.Group4:
                    return CuDispBytesGr4Array;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Stores telegram bytes 4..13 of what was just sent: index 0 is the group byte, 1..8 are
        /// the eight digits and 9 is the brightness. When CreateDispTel reuses the array it
        /// rewrites bytes 4 and 13, so only the digits carry over. Unknown groups store nothing.
        /// </summary>
        private void UpdateCuDispBytes(SimCardDispGroup iGroup, byte[] iTel)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.Group1:
                    Buffer.BlockCopy(iTel, 4, CuDispBytesGr1Array, 0, 10);
                    break;
                case SimCardDispGroup.Group2:
                    Buffer.BlockCopy(iTel, 4, CuDispBytesGr2Array, 0, 10);
                    break;
                case SimCardDispGroup.Group3:
                    Buffer.BlockCopy(iTel, 4, CuDispBytesGr3Array, 0, 10);
                    break;
                case SimCardDispGroup.Group4:
                    Buffer.BlockCopy(iTel, 4, CuDispBytesGr4Array, 0, 10);
                    break;
                default:
                    break;
            }
        }
        private void SetHostIP(string sIP)
        {
            if (!string.IsNullOrEmpty(sIP))
            {
                MotherBoardIP = IPAddress.Parse(sIP);
            }
            else
            {
                MotherBoardIP = new IPAddress(0);
            }
            Mask = IPAddress.Parse("255.255.255.0");
            Gateway = IPAddress.Parse("192.168.1.1");
        }
        /// <summary>
        /// Adopts the sender as the board identity. Den is the hex of bytes 2 and 3, so 0x01 and
        /// 0xA2 give 01A2. Callers hold moInputProcessingSync, and the test is repeated here so a
        /// redundant call changes nothing.
        /// </summary>
        private void SetHostIP(IPEndPoint e, byte[] receiveBytes)
        {
            string sDen = receiveBytes[2].ToString("X2") + receiveBytes[3].ToString("X2");
            if ((MotherBoardIP.ToString() != e.Address.ToString()) ||
                (!string.Equals(Den, sDen, StringComparison.OrdinalIgnoreCase)))
            {
                // A Den that differs from a non-empty previous one means another board. Its
                // daughters are detached and released and the presence bits are cleared, so the
                // next mother telegram rebuilds the daughter set from scratch.
                if (!string.IsNullOrEmpty(Den) &&
                    !string.Equals(Den, sDen, StringComparison.OrdinalIgnoreCase))
                {
                    SimCardDaughter[] staleDaughters;
                    lock (DaughtersList)
                    {
                        staleDaughters = DaughtersList.ToArray();
                        DaughtersList.Clear();
                    }

                    foreach (SimCardDaughter daughter in staleDaughters)
                    {
                        ReleaseDaughter(daughter);
                    }
                    this.PrevDaughterBits = null;
                }

                MotherBoardIP = e.Address;
                Den = sDen;
                FullDen = "SimCard SC-MB" + Den;
                // A fresh output client and an endpoint at SimCardsMger.ClientPort replace the old
                // ones under SendSync. Daughters still in the list are repointed so their sends go
                // to the new address. The old client is closed only after the lock is released.
                UdpClient previousOutputClient;
                lock (SendSync)
                {
                    previousOutputClient = moOutputClient;
                    moOutputClient = new UdpClient();
                    moBoardEndPoint = new IPEndPoint(this.MotherBoardIP, SimCardsMger.ClientPort);
                    lock (DaughtersList)
                    {
                        foreach (SimCardDaughter daughter in DaughtersList)
                        {
                            daughter.moOutputClient = moOutputClient;
                            daughter.moBoardEndPoint = moBoardEndPoint;
                            daughter.MotherBoardIP = MotherBoardIP;
                            daughter.SendSync = SendSync;
                        }
                    }
                }

                try
                {
                    previousOutputClient?.Close();
                }
                catch (ObjectDisposedException)
                {
                    // The previous sender was already released by another shutdown path.
                }
            }
        }
        /// <summary>
        /// Returns the first daughter with the ID, or null; the lock keeps the lookup consistent
        /// with concurrent adds and removals.
        /// </summary>
        public SimCardDaughter FindDaughter(SimCardBoardID iID)
        {
            lock (DaughtersList)
            {
                return DaughtersList.Find(item => item.ID == iID);
            }
        }
        /// <summary>
        /// Blocking one-shot receive. It binds a new UdpClient on HostPort, waits up to RecTimeout
        /// milliseconds for one telegram, processes it and closes the socket when the using block
        /// ends. A timeout or a bind failure arrives as a SocketException and is only logged, so
        /// the caller gets no result either way.
        /// </summary>
        public void ReceiveInputs(bool bManageInputs = true, bool bConsole = false)
        {
            try
            {
                ShowMessInConsole = bConsole;
                if (ShowMessInConsole)
                {
                    Console.WriteLine("listening sync for messages");
                }
                using (UdpClient myUdpReceiver = new UdpClient(HostPort))
                {
                    // Receive overwrites this endpoint with the actual sender.
                    IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, HostPort);          // endpoint where server is listening
                    myUdpReceiver.Client.ReceiveTimeout = RecTimeout;
                    byte[] receiveBytes = myUdpReceiver.Receive(ref remoteIPEndPoint);
                    // Unlike ReceiveCallback, this path requires the full input-telegram check, so
                    // a telegram of an undecoded type does not identify the board here either.
                    if (!IsValidTelegram(receiveBytes, remoteIPEndPoint, out string validationError))
                    {
                        LogInvalidTelegram(validationError,
                            receiveBytes != null ? receiveBytes.Length : 0,
                            remoteIPEndPoint);
                        return;
                    }

                    lock (moInputProcessingSync)
                    {
                        string sDen = receiveBytes[2].ToString("X2") + receiveBytes[3].ToString("X2");
                        // The address is compared as text and Den case-insensitively; either one
                        // differing triggers re-identification before decoding.
                        if ((MotherBoardIP.ToString() != remoteIPEndPoint.Address.ToString()) ||
                            (!string.Equals(Den, sDen, StringComparison.OrdinalIgnoreCase)))
                        {
                            this.SetHostIP(remoteIPEndPoint, receiveBytes);
                        }

                        // With bManageInputs false the call only identifies the board.
                        if (bManageInputs) this.ManageInputs(receiveBytes);
                    }

                    if (ShowMessInConsole)
                    {
                        Console.WriteLine("Received: {0}", PrintBytes(receiveBytes));
                    }
                }
            }
            catch (SocketException e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: ReceiveInputs: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
            }
            catch (Exception e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: ReceiveInputs: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
            }
        }
        /// <summary>
        /// Same as the cancellable overload, with a token that never cancels.
        /// </summary>
        public bool AsyncReceiveInputs(bool bConsole = false)
        {
            return AsyncReceiveInputs(bConsole, CancellationToken.None);
        }

        /// <summary>
        /// Starts the asynchronous receiver if none exists, then reports whether it is usable. Only
        /// the call that creates the receiver waits, up to 3 seconds, for the first identified
        /// telegram; later calls return true at once while the receiver is current. Cancellation
        /// propagates to the caller and leaves the receiver running. Socket and other errors stop
        /// the receiver and return false.
        /// </summary>
        public bool AsyncReceiveInputs(bool bConsole, CancellationToken cancellationToken)
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                ShowMessInConsole = bConsole;
                UdpClient udpClient;
                bool createdClient = false;
                // Creation, assignment and the first BeginReceive all happen inside moUdpSync, so
                // two concurrent callers cannot both create a receiver and Close cannot slip in
                // between. The nested lock in BeginReceive re-enters the same Monitor on this
                // thread.
                lock (moUdpSync)
                {
                    if (mbClosing)
                    {
                        return false;
                    }

                    udpClient = moUdpClient;
                    if (udpClient == null)
                    {
                        // Reset before the first receive is queued, so the wait below reflects
                        // only this receiver's packets.
                        MessageReceived = false;
                        moFirstPacketReceived.Reset();
                        udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, HostPort));
                        moUdpClient = udpClient;
                        createdClient = true;
                        BeginReceive(udpClient);
                        OnLogMessage(this, new FsLogEventArgs(string.Format(
                            "SimCard UDP receiver listening on 0.0.0.0:{0} for {1}.",
                            HostPort, Owner), false));
                    }
                }

                if (ShowMessInConsole)
                {
                    Console.WriteLine("listening for messages");
                }

                cancellationToken.ThrowIfCancellationRequested();
                // Close, or a failure inside BeginReceive, may already have dropped the client.
                if (!IsCurrentReceiver(udpClient))
                {
                    return false;
                }

                // The listener remains subscribed after the initial window. This method
                // does not dispose the receiver when no telegram is available; a later
                // packet from any configured board will still identify/connect the board.
                if (!createdClient) return true;

                // StopReceiver and Close also set the event, so success is decided by
                // MessageReceived and by the receiver still being current. StopReceiver clears
                // MessageReceived, so that case returns false.
                if (moFirstPacketReceived.Wait(TimeSpan.FromSeconds(3), cancellationToken))
                {
                    return MessageReceived && IsCurrentReceiver(udpClient);
                }

                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "No SimCard telegram received on UDP port {0} during the initial 3-second window. ",
                    HostPort) + "The receiver remains active and the board will be identified when its first telegram arrives.",
                    false));
                // Timing out is not a failure: the receiver keeps listening, and the result is
                // true as long as it is still current.
                return IsCurrentReceiver(udpClient);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (SocketException e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "Exception SimCardMother: AsyncReceiveInputs on UDP port {0}: ", HostPort) +
                    string.Format("{0} - {1} \r\n {2} \r\n\r\n {3}",
                    e.SocketErrorCode, e.Message, e.TargetSite, e.StackTrace), true));
                StopReceiver();
                return false;
            }
            catch (Exception e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: AsyncReceiveInputs: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
                StopReceiver();
                return false;
            }
        }
        /// <summary>
        /// Completes one asynchronous receive and decides whether to queue the next. A packet from
        /// a replaced or closed client is dropped without re-arming. For the current client, any
        /// packet re-arms in finally, even an invalid one; only socket errors and a disposed client
        /// end the loop. Identification and input decoding run in two separate passes under
        /// moInputProcessingSync, and MotherConnected is raised between them outside the lock.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            UdpClient udpClient = ar.AsyncState as UdpClient;
            if (udpClient == null)
            {
                return;
            }

            bool continueReceiving = false;
            try
            {
                IPEndPoint remoteIPEndPoint = new IPEndPoint(IPAddress.Any, 0);
                // The endpoint passed in is replaced with the actual sender.
                byte[] receiveBytes = udpClient.EndReceive(ar, ref remoteIPEndPoint);
                if (!IsCurrentReceiver(udpClient))
                {
                    return;
                }

                continueReceiving = true;
                // Only the header, a length of 4 and the sender are required here, so an undecoded
                // telegram type still identifies the board and signals the first packet.
                if (!IsIdentificationTelegram(receiveBytes, remoteIPEndPoint, out string validationError))
                {
                    LogInvalidTelegram(validationError, receiveBytes != null ? receiveBytes.Length : 0,
                        remoteIPEndPoint);
                    return;
                }

                if (ShowMessInConsole)
                {
                    Console.WriteLine("Received: {0}", PrintBytes(receiveBytes));
                }

                // Checked before the lock is taken; the result decides below between decoding and
                // a throttled log entry.
                bool canProcessInputs = CanProcessInputTelegram(receiveBytes, out string inputError);
                try
                {
                    MotherEventArgs motherConnectedArgs = null;
                    lock (moInputProcessingSync)
                    {
                        // Close or a receiver swap may have happened since EndReceive. Returning
                        // here leaves continueReceiving true, but finally re-checks that the
                        // client is current and does not re-arm.
                        if (!IsCurrentReceiver(udpClient))
                        {
                            return;
                        }

                        string sDen = receiveBytes[2].ToString("X2") + receiveBytes[3].ToString("X2");
                        if ((!MotherBoardIP.Equals(remoteIPEndPoint.Address)) ||
                            (!string.Equals(Den, sDen, StringComparison.OrdinalIgnoreCase)))
                        {
                            this.SetHostIP(remoteIPEndPoint, receiveBytes);
                            // A new identity must be announced again, so the flag is cleared
                            // together with the identity change.
                            mbMotherConnectedRaised = false;
                        }

                        MessageReceived = true;
                        moFirstPacketReceived.Set();

                        // The event arguments are captured inside the lock and the handlers run
                        // after it is released, so a slow handler cannot hold up identity checks
                        // or decoding on other threads.
                        if (IsIdentifiedUnsafe() && !mbMotherConnectedRaised && MotherConnected != null)
                        {
                            mbMotherConnectedRaised = true;
                            motherConnectedArgs = new MotherEventArgs(MotherBoardIP.ToString(), Owner, Den);
                        }
                    }

                    if (motherConnectedArgs != null)
                    {
                        this.InvokeEventSafely(MotherConnected, this, motherConnectedArgs,
                            nameof(MotherConnected));
                    }

                    // Second lock pass: the receiver is checked again because Close may have run
                    // while MotherConnected handlers were executing.
                    if (canProcessInputs)
                    {
                        lock (moInputProcessingSync)
                        {
                            if (IsCurrentReceiver(udpClient))
                            {
                                ManageInputs(receiveBytes);
                            }
                        }
                    }
                    else
                    {
                        LogInvalidTelegram(inputError, receiveBytes.Length, remoteIPEndPoint);
                    }
                }
                catch (Exception e)
                {
                    // Processing errors are logged but leave continueReceiving true, so one bad
                    // telegram does not stop the receive loop.
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: ProcessReceivedTelegram: " +
                        e.Message + " \r\n " + string.Format("{0} \r\n\r\n {1}", e.TargetSite, e.StackTrace), true));
                }
            }
            catch (ObjectDisposedException)
            {
                // The client was closed beneath this callback, so the loop ends here.
                continueReceiving = false;
            }
            catch (SocketException e)
            {
                // Socket errors end the loop. The receiver is torn down only if it is still the
                // current one, so a newer receiver is not affected.
                continueReceiving = false;
                if (IsCurrentReceiver(udpClient))
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                        "Exception SimCardMother: ReceiveCallback on UDP port {0}: ", HostPort) +
                        string.Format("{0} - {1} \r\n ", e.SocketErrorCode, e.Message) +
                        string.Format("{0} \r\n\r\n {1}", e.TargetSite, e.StackTrace), true));
                    StopReceiver(udpClient);
                }
            }
            catch (Exception e)
            {
                // Other errors on the current receiver are logged and the loop keeps running.
                if (IsCurrentReceiver(udpClient))
                {
                    continueReceiving = true;
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: ReceiveCallback: " +
                        e.Message + " \r\n " + string.Format("{0} \r\n\r\n {1}", e.TargetSite, e.StackTrace), true));
                }
            }
            finally
            {
                // Always re-open the receive loop once a packet reached the current receiver,
                // even when the telegram itself was malformed.
                if (continueReceiving && IsCurrentReceiver(udpClient))
                {
                    BeginReceive(udpClient);
                }
            }
        }

        /// <summary>
        /// Full check used by the blocking path: identification first, then the length rules for
        /// the input type.
        /// </summary>
        private bool IsValidTelegram(byte[] receiveBytes, IPEndPoint sender, out string validationError)
        {
            if (!IsIdentificationTelegram(receiveBytes, sender, out validationError))
            {
                return false;
            }

            return CanProcessInputTelegram(receiveBytes, out validationError);
        }

        private bool IsIdentificationTelegram(byte[] receiveBytes, IPEndPoint sender, out string validationError)
        {
            validationError = null;
            if (receiveBytes == null)
            {
                validationError = "null buffer";
                return false;
            }

            if (receiveBytes.Length < 4)
            {
                validationError = string.Format("telegram too short to identify a SimCard ({0} bytes)",
                    receiveBytes.Length);
                return false;
            }

            if (receiveBytes[0] != ConsS.SCTEL_HEAD[0] || receiveBytes[1] != ConsS.SCTEL_HEAD[1])
            {
                validationError = string.Format("invalid header 0x{0:X2} 0x{1:X2}",
                    receiveBytes[0], receiveBytes[1]);
                return false;
            }

            if (sender != null && MotherBoardIP != null && !IPAddress.Any.Equals(MotherBoardIP) &&
                !MotherBoardIP.Equals(sender.Address))
            {
                validationError = string.Format("telegram received from {0}, expected {1}",
                    sender.Address, MotherBoardIP);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Byte 4 selects the input source and its minimum length: 28 bytes for SCMB, 16 for
        /// DAUGTER1 and DAUGTER2, and 30 for DAUGTER3. The SCMB decoders read up to byte 25 (analog
        /// bytes 16..25), which the 28-byte minimum covers. For example, a 20-byte SCMB telegram
        /// fails with a message naming 20 bytes and the 28-byte minimum.
        /// </summary>
        private bool CanProcessInputTelegram(byte[] receiveBytes, out string validationError)
        {
            validationError = null;
            if (receiveBytes == null || receiveBytes.Length < 5)
            {
                validationError = "telegram has no input-source byte";
                return false;
            }

            InputsSource source = (InputsSource)receiveBytes[4];
            int minimumLength;
            switch (source)
            {
                case InputsSource.SCMB:
                    minimumLength = 28;
                    break;
                case InputsSource.DAUGTER1:
                case InputsSource.DAUGTER2:
                    minimumLength = 16;
                    break;
                case InputsSource.DAUGTER3:
                    minimumLength = 30;
                    break;
                default:
                    // Telegrams of other types still identify the board and keep the link alive,
                    // but their payload is not decoded as input data.
                    validationError = string.Format(
                        "unhandled SimCard telegram type 0x{0:X2}; ", receiveBytes[4]) +
                        "the board was identified but this packet was not routed as input data";
                    return false;
            }

            if (receiveBytes.Length < minimumLength)
            {
                validationError = string.Format("input telegram type {0} has {1} bytes, ",
                    (byte)source, receiveBytes.Length) +
                    string.Format("minimum required is {0}", minimumLength);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throttles log output to one line per five seconds while counting every rejection. For
        /// example, 50 bad packets in one burst produce a line for the first and then nothing until
        /// five seconds have passed; the next line reports the running total. The interval check
        /// and the timestamp update share a lock, so only one concurrent caller wins each window.
        /// </summary>
        private void LogInvalidTelegram(string reason, int length, IPEndPoint sender)
        {
            long invalidCount = Interlocked.Increment(ref mlInvalidTelegramCount);
            bool emitLog = false;
            DateTime now = DateTime.UtcNow;
            lock (moInvalidTelegramLogSync)
            {
                if (now - moLastInvalidTelegramLogUtc >= InvalidTelegramLogInterval)
                {
                    moLastInvalidTelegramLogUtc = now;
                    emitLog = true;
                }
            }

            if (!emitLog)
            {
                return;
            }

            string source = sender == null ? "unknown endpoint" : sender.ToString();
            OnLogMessage(this, new FsLogEventArgs("Ignored malformed SimCard UDP telegram from " +
                source + ": " + reason + ". " +
                string.Format("Length={0}, ignored since start={1}.", length, invalidCount), false));
        }

        /// <summary>
        /// A client is current only while it is the stored receiver and Close has not begun; every
        /// callback and re-arm decision goes through this check.
        /// </summary>
        private bool IsCurrentReceiver(UdpClient udpClient)
        {
            lock (moUdpSync)
            {
                return !mbClosing && ReferenceEquals(moUdpClient, udpClient);
            }
        }

        /// <summary>
        /// The client itself travels as the async state, so ReceiveCallback knows which receiver a
        /// packet belongs to. A disposed client is ignored. Socket or invalid-operation errors stop
        /// the receiver if it is still current.
        /// </summary>
        private void BeginReceive(UdpClient udpClient)
        {
            if (!IsCurrentReceiver(udpClient))
            {
                return;
            }

            try
            {
                udpClient.BeginReceive(ReceiveCallback, udpClient);
            }
            catch (ObjectDisposedException)
            {
                // Shutdown or a newer receive operation owns the client.
            }
            catch (SocketException e)
            {
                if (IsCurrentReceiver(udpClient))
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                        "Exception SimCardMother: BeginReceive: {0} \r\n {1} \r\n\r\n {2}",
                        e.Message, e.TargetSite, e.StackTrace), true));
                    StopReceiver(udpClient);
                }
            }
            catch (InvalidOperationException e)
            {
                if (IsCurrentReceiver(udpClient))
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                        "Exception SimCardMother: BeginReceive: {0} \r\n {1} \r\n\r\n {2}",
                        e.Message, e.TargetSite, e.StackTrace), true));
                    StopReceiver(udpClient);
                }
            }
        }

        /// <summary>
        /// When expectedClient is given, only that exact client is stopped, so a late error from an
        /// old client cannot tear down a newer receiver; without it, whatever receiver exists is
        /// stopped. MessageReceived is cleared and the first-packet event is set, so a waiting
        /// AsyncReceiveInputs returns false. The client is closed and disposed outside the lock.
        /// Its outstanding receive then ends in ReceiveCallback, which does not re-arm because the
        /// client is no longer current.
        /// </summary>
        private void StopReceiver(UdpClient expectedClient = null)
        {
            UdpClient receiverToClose;
            lock (moUdpSync)
            {
                if (expectedClient != null && !ReferenceEquals(moUdpClient, expectedClient))
                {
                    return;
                }

                receiverToClose = moUdpClient;
                moUdpClient = null;
                MessageReceived = false;
                moFirstPacketReceived.Set();
            }

            try
            {
                receiverToClose?.Close();
            }
            catch (ObjectDisposedException)
            {
                // Already closed by the other caller.
            }
            finally
            {
                receiverToClose?.Dispose();
            }
        }
        /// <summary>
        /// Routes by byte 4. Mother telegrams and the two 64-input daughters are decoded; DAUGTER3
        /// and any other value pass through without effect. Exceptions from decoding or from event
        /// handling are logged here rather than reaching the receive loop.
        /// </summary>
        private void ManageInputs(byte[] receiveBytes)
        {
            try
            {
                switch ((InputsSource)receiveBytes[4])
                {
                    case InputsSource.SCMB:
                        SCMB_Inputs(receiveBytes);
                        break;

                    case InputsSource.DAUGTER1:
                        Inp64Daughter_Inputs(receiveBytes, SimCardBoardID.INPUTS64_1);
                        break;

                    case InputsSource.DAUGTER2:
                        Inp64Daughter_Inputs(receiveBytes, SimCardBoardID.INPUTS64_2);
                        break;

                    case InputsSource.DAUGTER3:
                        break;

                    default:
                        break;
                }
            }
            catch (SocketException e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: ManageInputs: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
            }
            catch (Exception e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: ManageInputs: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
            }
        }
        /// <summary>
        /// Order matters: daughter presence is updated first, then the mother's 64 digital inputs,
        /// and then the analog block, but only when AnalogInputsActivated is set.
        /// </summary>
        private void SCMB_Inputs(byte[] receiveBytes)
        {
            try
            {
                this.CheckDaughters(receiveBytes);
                this.ReadDI(receiveBytes);
                if (AnalogInputsActivated)
                {
                    this.ReadAI(receiveBytes);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates the daughter on its first telegram, because CheckDaughters does not handle the
        /// 64-input boards. When the daughter's ReadDI reports a change, each bit set in the XOR of
        /// the previous and current images becomes a pin carrying its new state; bit 4, for
        /// example, maps to DI pin 5. With no previous image the event is raised without pin
        /// entries.
        /// </summary>
        private void Inp64Daughter_Inputs(byte[] receiveBytes, SimCardBoardID iID)
        {
            try
            {
                DigInputsDaughter aD = (DigInputsDaughter)this.FindDaughter(iID);
                if (aD == null)
                {
                    aD = (DigInputsDaughter)this.OnDaughterConnected(iID);
                }
                if (aD.ReadDI(receiveBytes))
                {
                    InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, aD.Den, iID);
                    if (aD.PrevDigInputsBits != null)
                    {
                        BitArray diff = aD.PrevDigInputsBits;  //calling xor method changes the reference 
                        diff.Xor(aD.CuDigInputsBits);
                        byte bit = 0;
                        foreach (bool B in diff)
                        {
                            if (B)
                            {
                                BoardPin cP = aD.FindIOPin((byte)(bit + 1), "DI");
                                cP.State = aD.CuDigInputsBits[bit];
                                e.AddInput(cP, iID);
                            }
                            bit++;
                        }
                    }
                    InvokeEventSafely<InputsEventArgs>(DigInputsChanged, this, e, nameof(DigInputsChanged));
                    // The current image becomes the baseline for the next diff.
                    aD.PrevDigInputsBits = aD.CuDigInputsBits;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Finds or adds the analog daughter without raising DaughterConnected. The candidate is
        /// built outside the lock and the list is re-checked under it. A candidate that lost to a
        /// board added in the meantime is disposed.
        /// </summary>
        private void ADC11Daughter_Inputs(byte[] receiveBytes)
        {
            AnalogInputsDaughter aDG = (AnalogInputsDaughter)this.FindDaughter(SimCardBoardID.ANALOGINPUTS);
            if (aDG == null)
            {
                AnalogInputsDaughter candidate = new AnalogInputsDaughter(this);
                lock (DaughtersList)
                {
                    AnalogInputsDaughter existing = DaughtersList.Find(item =>
                        item.ID == SimCardBoardID.ANALOGINPUTS) as AnalogInputsDaughter;
                    if (existing == null)
                    {
                        DaughtersList.Add(candidate);
                        aDG = candidate;
                    }
                    else
                    {
                        aDG = existing;
                    }
                }

                if (!ReferenceEquals(aDG, candidate))
                {
                    candidate.Dispose();
                }
            }
            aDG.ReadAnalogInputs(receiveBytes);
            InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, aDG.Den, SimCardBoardID.ANALOGINPUTS);
            InvokeEventSafely<InputsEventArgs>(AnalogInputsChanged, this, e, nameof(AnalogInputsChanged));
        }
        /// <summary>
        /// Converts byte 5 into a 16-bit presence bitmap. When it differs from the last one, each
        /// position is reconciled with the daughter list: a set bit with no board connects one, and
        /// a clear bit with a board removes it. For example, byte 0x05 becomes the short 5, bytes
        /// 05 00, so bits 0 and 2 are set; bits 8..15 are always clear. Returns true only when the
        /// bitmap changed.
        /// </summary>
        private bool CheckDaughters(byte[] receiveBytes)
        {
            bool bRet = false;
            CuDaughterBits = null;
            CuDaughterBits = new BitArray(BitConverter.GetBytes((short)receiveBytes[5]));
            if (!CompareBitArrays(CuDaughterBits, PrevDaughterBits))
            {
                // Stored before the loop, so the next telegram with the same bitmap skips
                // reconciliation even if this pass stops early.
                PrevDaughterBits = CuDaughterBits;
                SimCardDaughter aD = null;
                DaughterPos aP = 0;
                // aP advances with every bit, so bit n is matched to the DaughterPos member whose
                // value is n; positions without a case here are skipped.
                foreach (bool B in CuDaughterBits)
                {
                    switch (aP)
                    {
                        case DaughterPos.D1:
                            aD = this.FindDaughter(SimCardBoardID.DAUGHTER1);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.DAUGHTER1);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.DAUGHTER1);
                            }
                            break;

                        case DaughterPos.D2:
                            aD = this.FindDaughter(SimCardBoardID.DAUGHTER2);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.DAUGHTER2);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.DAUGHTER2);
                            }
                            break;

                        case DaughterPos.D3:
                            aD = this.FindDaughter(SimCardBoardID.DAUGHTER3);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.DAUGHTER3);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.DAUGHTER3);
                            }
                            break;

                        // D4 and D7 carry the two display daughters, and D6 carries the analog
                        // daughter.
                        case DaughterPos.D4:
                            aD = this.FindDaughter(SimCardBoardID.DISPLAYS_1);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.DISPLAYS_1);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.DISPLAYS_1);
                            }
                            break;

                        case DaughterPos.D7:
                            aD = this.FindDaughter(SimCardBoardID.DISPLAYS_2);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.DISPLAYS_2);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.DISPLAYS_2);
                            }
                            break;

                        case DaughterPos.D6:
                            aD = this.FindDaughter(SimCardBoardID.ANALOGINPUTS);
                            if (aD == null && B)
                            {
                                this.OnDaughterConnected(SimCardBoardID.ANALOGINPUTS);
                            }
                            if (aD != null && !B)
                            {
                                this.RemoveDaughter(SimCardBoardID.ANALOGINPUTS);
                            }
                            break;
                    }
                    aP++;
                }
                bRet = true;
                // The configuration event needs an identified board and carries no per-daughter
                // detail.
                if (!string.IsNullOrEmpty(Den))
                {
                    InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, Den, SimCardBoardID.NONE);
                    InvokeEventSafely<InputsEventArgs>(DaughterConfChanged, this, e, nameof(DaughterConfChanged));
                }
            }
            return bRet;
        }
        /// <summary>
        /// Reads the 64 mother inputs from bytes 8..15, where bit 0 is the low bit of byte 8. On
        /// any change it refreshes both DI connectors and raises DigInputsChanged, listing only the
        /// inputs that flipped. For example, if only input 10 changes, bit 9 is the only set bit of
        /// the XOR, so FindIOPin(10, "DI") is updated and added. Without a Den the event is
        /// skipped, but the baseline still advances.
        /// </summary>
        private bool ReadDI(byte[] receiveBytes)
        {
            bool bRet = false;
            try
            {
                CuDigInputsBits = null;
                // A new array is built each time, so once PrevDigInputsBits points at it below,
                // the next read's XOR mutates only that old instance and never the new current
                // image.
                CuDigInputsBits = new BitArray(receiveBytes.Skip(8).Take(8).ToArray());
                if (!CompareBitArrays(CuDigInputsBits, PrevDigInputsBits))
                {
                    // DI_1 takes bytes 8..11 and DI_2 takes bytes 12..15, 32 pins each.
                    this.FindConnector(BoardConnID.DI_1).SetPinsState(new BitArray(receiveBytes.Skip(8).Take(4).ToArray()));
                    this.FindConnector(BoardConnID.DI_2).SetPinsState(new BitArray(receiveBytes.Skip(12).Take(4).ToArray()));
                    bRet = true;
                    if (!string.IsNullOrEmpty(Den))
                    {
                        InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, Den, SimCardBoardID.NONE);
                        if (PrevDigInputsBits != null)
                        {
                            BitArray diff = PrevDigInputsBits;  //calling xor method changes the reference 
                            diff.Xor(CuDigInputsBits);
                            byte bit = 0;
                            foreach (bool B in diff)
                            {
                                if (B)
                                {
                                    BoardPin cP = FindIOPin((byte)(bit + 1), "DI");
                                    cP.State = CuDigInputsBits[bit];
                                    e.AddInput(cP, SimCardBoardID.NONE);
                                }
                                bit++;
                            }
                        }
                        InvokeEventSafely<InputsEventArgs>(DigInputsChanged, this, e, nameof(DigInputsChanged));
                    }
                    PrevDigInputsBits = CuDigInputsBits;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return bRet;
        }
        /// <summary>
        /// Copies analog bytes 16..25 and raises AnalogInputsChanged when any bit differs from the
        /// previous block. The event names no individual channel, so subscribers read values
        /// through GetPotVal.
        /// </summary>
        private bool ReadAI(byte[] receiveBytes)
        {
            bool bRC = false;

            CuAnalogInputsBytes = receiveBytes.Skip(16).Take(10).ToArray();
            CuAnalogInputBits = null;
            CuAnalogInputBits = new BitArray(CuAnalogInputsBytes);
            if (!CompareBitArrays(CuAnalogInputBits, PrevAnalogInputBits))
            {
                PrevAnalogInputBits = CuAnalogInputBits;
                bRC = true;
                if (!string.IsNullOrEmpty(Den))
                {
                    InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, Den, SimCardBoardID.NONE);
                    InvokeEventSafely<InputsEventArgs>(AnalogInputsChanged, this, e, nameof(AnalogInputsChanged));
                }
            }
            return bRC;
        }
        /// <summary>
        /// iPot is a byte offset into the ten analog bytes, and the two bytes there form a
        /// little-endian value: bytes 0x34 and 0x12 give 0x1234, that is 4660. An offset of 9 reads
        /// one byte and gives that byte's value; an offset of 10 or more reads none and gives 0.
        /// </summary>
        public int GetPotVal(byte iPot)
        {
            BitArray potBits = new BitArray(CuAnalogInputsBytes.Skip(iPot).Take(2).ToArray());
            return getIntFromBitArray(potBits);
        }
        /// <summary>
        /// Packs up to 32 bits into one int, with bit 0 as the least significant.
        /// </summary>
        private int getIntFromBitArray(BitArray bitArray)
        {
            int[] array = new int[1];

            bitArray.CopyTo(array, 0);

            return array[0];
        }
        /// <summary>
        /// Outputs are numbered 1..64, matching the 64-bit output image.
        /// </summary>
        private static bool IsValidOutputNumber(int iOutNr)
        {
            return iOutNr >= 1 && iOutNr <= 64;
        }
        /// <summary>
        /// Pads or truncates to the ten data bytes of an output telegram: null gives ten zeros, 3
        /// bytes are copied and padded with zeros, and 12 bytes lose their last two.
        /// </summary>
        private static byte[] NormalizeOutputBytes(byte[] bytesToSend)
        {
            byte[] result = new byte[10];
            if (bytesToSend != null)
            {
                Array.Copy(bytesToSend, result, Math.Min(bytesToSend.Length, result.Length));
            }

            return result;
        }
        /// <summary>
        /// Sets the single new bit in the output image and sends the whole image, so other outputs
        /// keep their last state. In the 28-byte buffer, the header starts at offset 0, the ID is
        /// in byte 2, the output type in byte 3, the data in 4..13 and the footer from 14. The 64
        /// bits fill data bytes 0..7 and the last two stay zero. Must run under SendSync, since it
        /// mutates CuDigOutputsBits.
        /// </summary>
        private byte[] CreateOutTel(OutType iOutsType, int iOutNr, bool bVal)
        {
            byte[] telegram = new byte[28];
            byte[] data = new byte[10];
            this.CuDigOutputsBits.Set(iOutNr - 1, bVal);
            this.CuDigOutputsBits.CopyTo(data, 0);
            ConsS.SCTEL_HEAD.CopyTo(telegram, 0);
            telegram[2] = (byte)ID;
            telegram[3] = (byte)iOutsType;
            data.CopyTo(telegram, 4);
            ConsS.SCTEL_FOOT.CopyTo(telegram, 14);
            return telegram;
        }
        /// <summary>
        /// Replaces the output image with the first eight data bytes; bytes 8 and 9 are still sent
        /// but are not kept in the image.
        /// </summary>
        private byte[] CreateOutTel(OutType iOutsType, byte[] bytesToSend)
        {
            byte[] data = NormalizeOutputBytes(bytesToSend);
            byte[] telegram = new byte[28];
            this.CuDigOutputsBits = new BitArray(data.Take(8).ToArray());
            ConsS.SCTEL_HEAD.CopyTo(telegram, 0);
            telegram[2] = (byte)ID;
            telegram[3] = (byte)iOutsType;
            data.CopyTo(telegram, 4);
            ConsS.SCTEL_FOOT.CopyTo(telegram, 14);
            return telegram;
        }
        /// <summary>
        /// Starts from the group's last sent bytes, or from zeros, then writes the header, ID, the
        /// DISPLAY type and the current brightness into byte 13. The group byte at 4 is left to the
        /// caller, and a group that GetCuDispBytes does not know also starts from zeros.
        /// </summary>
        private byte[] CreateDispTel(bool bKeepPrevValInGroup, SimCardDispGroup iGroup)
        {
            byte[] telegram = new byte[28];
            try
            {
                byte[] data;
                if (bKeepPrevValInGroup)
                {
                    data = GetCuDispBytes(iGroup);
                }
                else
                {
                    data = new byte[10];
                }
                if (data == null)
                {
                    data = new byte[10];
                }

                ConsS.SCTEL_HEAD.CopyTo(telegram, 0);
                telegram[2] = (byte)ID;
                telegram[3] = (byte)OutType.DISPLAY;
                data.CopyTo(telegram, 4);
                telegram[13] = (byte)DisplaysBrightness;
                ConsS.SCTEL_FOOT.CopyTo(telegram, 14);
            }
            catch (Exception)
            {
                throw;
            }
            return telegram;
        }

        /// <summary>
        /// Sends a whole output block. It snapshots the previous image, rebuilds the image from the
        /// bytes and sends, all inside SendSync, so concurrent single-output sends cannot
        /// interleave their image updates. Null sends nothing and returns 0, and this path raises
        /// no DigOutChanged.
        /// </summary>
        public int Send(OutType iOutsType, byte[] bytesToSend)
        {
            if (bytesToSend == null)
            {
                return 0;
            }

            lock (SendSync)
            {
                this.PrevDigOutputsBits = new BitArray(this.CuDigOutputsBits);
                byte[] telegram = this.CreateOutTel(iOutsType, bytesToSend);
                return this.Send(telegram);
            }
        }
        /// <summary>
        /// Sets one output; numbers outside 1..64 return 0 without sending. DigOutChanged is raised
        /// after the lock is released, carrying the requested state whether or not the send
        /// reported bytes.
        /// </summary>
        public int Send(OutType iOutsType, int iOutNr, bool bVal)
        {
            if (!IsValidOutputNumber(iOutNr))
            {
                return 0;
            }

            int sentBytes;
            lock (SendSync)
            {
                this.PrevDigOutputsBits = new BitArray(this.CuDigOutputsBits);
                byte[] telegram = this.CreateOutTel(iOutsType, iOutNr, bVal);
                sentBytes = this.Send(telegram);
            }

            InvokeEventSafely(DigOutChanged, this, new OutputEventArgs(iOutNr, bVal), nameof(DigOutChanged));
            return sentBytes;
        }
        /// <summary>
        /// Single-output send using the BYTES output type.
        /// </summary>
        public int SendDigOut(int iOutNr, bool bVal)
        {
            return this.Send(OutType.BYTES, iOutNr, bVal);
        }
        /// <summary>
        /// Fire-and-forget pulse: returns the bytes of the switch-on send. The switch-off completes
        /// in the background and is observed only to log faults.
        /// </summary>
        public int SendShortCmd(int iOutNr, int iMils)
        {
            int sentBytes;
            Task<int> pulseTask = StartShortCommand(iOutNr, iMils, out sentBytes);
            ObservePulseTask(pulseTask, iOutNr);
            return sentBytes;
        }

        /// <summary>
        /// Awaitable pulse. The task yields the bytes of the on and off sends together, or only
        /// those of the on send if the pulse is cancelled.
        /// </summary>
        public Task<int> SendShortCmdAsync(int iOutNr, int iMils)
        {
            int sentBytes;
            return StartShortCommand(iOutNr, iMils, out sentBytes);
        }

        /// <summary>
        /// Registers the new pulse for the output before switching it on, and cancels any pulse
        /// already running there so that its switch-off is skipped. Retriggering therefore extends
        /// the pulse: a 500 ms pulse on output 3 retriggered at 200 ms with another 500 ms stays on
        /// and goes off at about 700 ms. Invalid numbers, negative durations or a closing mother
        /// return a completed task with 0. A 0 ms pulse switches off right away.
        /// </summary>
        private Task<int> StartShortCommand(int iOutNr, int iMils, out int initialSentBytes)
        {
            initialSentBytes = 0;
            if (!IsValidOutputNumber(iOutNr) || iMils < 0)
            {
                return Task.FromResult(0);
            }

            CancellationTokenSource pulseCancellation = new CancellationTokenSource();
            CancellationTokenSource previousCancellation = null;
            lock (moOutputPulseSync)
            {
                if (mbClosing)
                {
                    pulseCancellation.Dispose();
                    return Task.FromResult(0);
                }

                moOutputPulseCancellations.TryGetValue(iOutNr, out previousCancellation);
                moOutputPulseCancellations[iOutNr] = pulseCancellation;
            }

            try
            {
                previousCancellation?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // The previous pulse has already finished and released its source.
            }
            initialSentBytes = SendDigOut(iOutNr, true);
            return CompleteShortCommandAsync(iOutNr, iMils, initialSentBytes, pulseCancellation);
        }

        /// <summary>
        /// Waits, then switches off unless cancelled. In every case the registry entry is removed
        /// only if it still belongs to this pulse, so a newer pulse on the same output keeps its
        /// entry; the token source is disposed here.
        /// </summary>
        private async Task<int> CompleteShortCommandAsync(int iOutNr, int iMils, int initialSentBytes,
            CancellationTokenSource pulseCancellation)
        {
            int sentBytes = initialSentBytes;
            try
            {
                await Task.Delay(iMils, pulseCancellation.Token).ConfigureAwait(false);
                // Covers a cancel that lands after the delay has already completed.
                if (!pulseCancellation.IsCancellationRequested)
                {
                    sentBytes += SendDigOut(iOutNr, false);
                }
            }
            catch (OperationCanceledException)
            {
                // A newer short command or mother shutdown owns the output state.
            }
            finally
            {
                lock (moOutputPulseSync)
                {
                    CancellationTokenSource active;
                    if (moOutputPulseCancellations.TryGetValue(iOutNr, out active) &&
                        ReferenceEquals(active, pulseCancellation))
                    {
                        moOutputPulseCancellations.Remove(iOutNr);
                    }
                }

                pulseCancellation.Dispose();
            }

            return sentBytes;
        }

        /// <summary>
        /// Only faulted tasks reach the continuation; cancelled and completed pulses are not
        /// logged.
        /// </summary>
        private void ObservePulseTask(Task<int> pulseTask, int outputNumber)
        {
            if (pulseTask == null)
            {
                return;
            }

            pulseTask.ContinueWith(task =>
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "Exception SimCardMother: output pulse {0}: {1}",
                    outputNumber, task.Exception?.GetBaseException().Message), true));
            }, CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Detaches every pending pulse first, then cancels each one outside the lock. With
        /// resetOutputs true, each output that had a pending pulse is sent off, so a shutdown
        /// mid-pulse does not leave it on. A failing send is logged and the remaining outputs are
        /// still reset.
        /// </summary>
        private void CancelOutputPulses(bool resetOutputs)
        {
            KeyValuePair<int, CancellationTokenSource>[] pulses;
            lock (moOutputPulseSync)
            {
                pulses = moOutputPulseCancellations.ToArray();
                moOutputPulseCancellations.Clear();
            }

            foreach (KeyValuePair<int, CancellationTokenSource> pulse in pulses)
            {
                try
                {
                    pulse.Value.Cancel();
                }
                catch (ObjectDisposedException)
                {
                    // The pulse finished after the copy and has already released its source.
                }
            }

            if (!resetOutputs)
            {
                return;
            }

            foreach (KeyValuePair<int, CancellationTokenSource> pulse in pulses)
            {
                try
                {
                    SendDigOut(pulse.Key, false);
                }
                catch (Exception e)
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                        "Exception SimCardMother: reset output pulse {0}: {1}",
                        pulse.Key, e.Message), true));
                }
            }
        }

        /// <summary>
        /// Whole-block send of the predefined all-on or all-off bytes, normalised to ten data
        /// bytes.
        /// </summary>
        public int SendAllDigOuts(bool bVal)
        {
            byte[] bytes;
            if (bVal)
            {
                bytes = ConsS.DOUTS_ALLON;
            }
            else
            {
                bytes = ConsS.DOUTS_ALLOFF;
            }
            return this.Send(OutType.BYTES, bytes);
        }

        /// <summary>
        /// Writes one digit: TryGetDisplayAddress gives the group and the telegram byte index for
        /// iDispNr. Only the first converted character is used, and bPoint sets bit 7 (value |
        /// 128). The rest of the group comes from its stored state or from zeros, and that state is
        /// updated from the telegram after sending, all under SendSync. An invalid number, empty
        /// text or an empty conversion returns 0 without sending.
        /// </summary>
        public int SendDisplay(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bPoint = false)
        {
            if (!TryGetDisplayAddress(iDispNr, out byte group, out int index, out int capacity) ||
                string.IsNullOrEmpty(sVal))
            {
                return 0;
            }

            byte[] converted = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
            if (converted.Length == 0)
            {
                return 0;
            }

            lock (SendSync)
            {
                byte[] telegram = this.CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)group);
                telegram[4] = group;
                byte value = converted[0];
                if (bPoint) value |= 128;
                telegram[index] = value;
                int sentBytes = this.Send(telegram);
                this.UpdateCuDispBytes((SimCardDispGroup)group, telegram);
                return sentBytes;
            }
        }

        /// <summary>
        /// Writes a run of digits starting at iFirstDispNr. The text is cut to capacity characters
        /// before conversion and copied into the telegram from index onward. iPointPos sets bit 7
        /// on that converted position, so position 0 never gets a point and an out-of-range value
        /// is ignored. For example, "1234" with iPointPos 1 marks the second digit.
        /// </summary>
        public int SendDisplays(byte iFirstDispNr, string sVal, bool bKeepPrevValInGroup = true,
            bool bReverse = false, short iPointPos = 0)
        {
            if (!TryGetDisplayAddress(iFirstDispNr, out byte group, out int index, out int capacity) ||
                string.IsNullOrEmpty(sVal))
            {
                return 0;
            }

            byte[] converted = SimCardsMger.ConvertAsciiToDisplays(
                sVal.Length > capacity ? sVal.Substring(0, capacity) : sVal, bReverse);
            if (converted.Length == 0)
            {
                return 0;
            }

            if (iPointPos > 0 && iPointPos < converted.Length)
            {
                converted[iPointPos] = (byte)(converted[iPointPos] | 128);
            }

            lock (SendSync)
            {
                byte[] telegram = this.CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)group);
                telegram[4] = group;
                Array.Copy(converted, 0, telegram, index, converted.Length);
                int sentBytes = this.Send(telegram);
                this.UpdateCuDispBytes((SimCardDispGroup)group, telegram);
                return sentBytes;
            }
        }
        /// <summary>
        /// Converts only to obtain the first display code, which is then written to every digit of
        /// every group.
        /// </summary>
        public int SendAllDisp(string sVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
        {
            byte[] converted = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
            if (converted.Length == 0)
            {
                return 0;
            }

            return SendAllDisp(converted[0], bKeepPrevValInGroup, bPoints);
        }

        /// <summary>
        /// Sends one telegram per display group, and bPoints adds bit 7. With bKeepPrevValInGroup
        /// the value is ORed onto the stored digits, so segments already lit stay lit; otherwise
        /// every digit is replaced. Returns the sum of bytes sent across all groups.
        /// </summary>
        public int SendAllDisp(byte iVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
        {
            int iRCTot = 0;
            try
            {
                if (bPoints)
                {
                    iVal |= 128;
                }
                // Each group receives its own telegram, built from that group's own digits, and the
                // group state is updated after each send.
                foreach (SimCardDispGroup gr in (SimCardDispGroup[])Enum.GetValues(typeof(SimCardDispGroup)))
                {
                    byte[] telegram = this.CreateDispTel(bKeepPrevValInGroup, gr);
                    // Bytes 5..12 are the eight digits of a group; with keep-previous the value is
                    // ORed into them.
                    for (int i = 5; i < 13; i++)
                    {
                        if (bKeepPrevValInGroup)
                        {
                            telegram[i] |= iVal;
                        }
                        else
                        {
                            telegram[i] = iVal;
                        }
                    }
                    // The group byte is written after the digit loop, which touches only bytes
                    // 5..12.
                    telegram[4] = Convert.ToByte(gr);
                    iRCTot += Send(telegram);
                    UpdateCuDispBytes(gr, telegram);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return iRCTot;
        }
        /// <summary>
        /// Sends to the mother's displays first, then to each display daughter from a snapshot
        /// taken under the list lock. Empty text sends nothing and returns 0.
        /// </summary>
        public int SendAllDispIncludingDaughters(string sVal, bool bKeepPrevValInGroup=true)
        {
            int iRCTot = 0;
            if (!string.IsNullOrEmpty(sVal))
            {
                iRCTot = this.SendAllDisp(sVal,bKeepPrevValInGroup);
                List<SimCardDaughter> aL;
                lock (DaughtersList)
                {
                    aL = DaughtersList.FindAll(item =>
                        item.ID == SimCardBoardID.DISPLAYS_1 || item.ID == SimCardBoardID.DISPLAYS_2);
                }
                foreach (DisplaysDaughter aD in aL)
                {
                    iRCTot += aD.SendAllDisp(sVal, bKeepPrevValInGroup);
                }
            }
            return iRCTot;
        }
        /// <summary>
        /// Sends a six-byte PWM telegram, and the byte count from Send is discarded. An invalid
        /// channel throws before anything is sent.
        /// </summary>
        public void SetBacklightBrightness(byte iBrightness, byte channel)
        {
            byte[] telegram = this.CreateBackligtTel(iBrightness, channel);
            this.Send(telegram);
        }
        /// <summary>
        /// Builds a six-byte telegram: three fixed leading bytes, the PWM type in byte 3, the
        /// channel (1..3) in byte 4 and the brightness in byte 5.
        /// </summary>
        private byte[] CreateBackligtTel(byte iBrightness, byte channel) // 1..3
        {
            if (channel < 1 || channel > 3)
                throw new ArgumentOutOfRangeException(nameof(channel), "PWM channel must be 1..3");
            byte[] telegram = new byte[6];
            try
            {
                telegram[0] = 0x53;//"SC"
                telegram[1] = 0x43;//"SC"
                telegram[2] = 0x00;//"MB"
                telegram[3] = (byte)SCTelegTypes.SCTEL_PWM;
                telegram[4] = channel;                            // 1..3
                telegram[5] = iBrightness;
            }
            catch (Exception)
            {
                throw;
            }
            return telegram;
        }
        /// <summary>
        /// Completes an asynchronous socket send whose state is the Socket and sets the shared
        /// sendDone event; failures are rethrown.
        /// </summary>
        private static void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;

                client.EndSend(ar);
                sendDone.Set();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds the board for the ID and subscribes to its events before touching the list, then
        /// adds it only if no board with that ID exists. If one appeared in the meantime, the new
        /// board is unsubscribed, closed and disposed, and the existing one is returned without
        /// raising DaughterConnected. IDs with no case return null. DaughterConnected has the new
        /// board as its sender.
        /// </summary>
        public SimCardDaughter OnDaughterConnected(SimCardBoardID iID)
        {
            SimCardDaughter existing = null;
            SimCardDaughter newBoard = null;

            switch (iID)
            {
                case SimCardBoardID.INPUTS64_1:
                case SimCardBoardID.INPUTS64_2:
                    newBoard = new DigInputsDaughter(this, iID);
                    newBoard.LogMessage += OnLogMessage;
                    break;

                case SimCardBoardID.DAUGHTER1:
                case SimCardBoardID.DAUGHTER2:
                    newBoard = new DigOutputsDaughter(this, iID);
                    ((DigOutputsDaughter)newBoard).DigOutChanged += OnDigOutChanged;
                    newBoard.LogMessage += OnLogMessage;
                    break;

                case SimCardBoardID.DISPLAYS_1:
                case SimCardBoardID.DISPLAYS_2:
                    newBoard = new DisplaysDaughter(this, iID);
                    newBoard.LogMessage += OnLogMessage;
                    break;

                case SimCardBoardID.DAUGHTER3:
                    //servo board
                    ServosDaughter aSD = new ServosDaughter(this);
                    aSD.ServoValChanged += OnServoChanged;
                    newBoard = aSD;
                    newBoard.LogMessage += OnLogMessage;
                    break;

                case SimCardBoardID.ANALOGINPUTS:
                    newBoard = new AnalogInputsDaughter(this);
                    newBoard.LogMessage += OnLogMessage;
                    break;
            }
            if (newBoard == null)
            {
                return null;
            }

            lock (DaughtersList)
            {
                existing = DaughtersList.Find(item => item.ID == iID);
                if (existing == null)
                {
                    DaughtersList.Add(newBoard);
                }
            }

            if (existing != null)
            {
                ReleaseDaughter(newBoard);
                return existing;
            }

            InvokeEventSafely(DaughterConnected, newBoard,
                new DaughterEventArgs(Owner, MotherBoardIP.ToString(), Den, newBoard.Den, iID),
                nameof(DaughterConnected));
            return newBoard;
        }
        /// <summary>
        /// Removes the first board with the ID and raises DaughterDisconnected before releasing it,
        /// so handlers still see an open board. Returns false when no board matched.
        /// </summary>
        private bool RemoveDaughter(SimCardBoardID iID = SimCardBoardID.NONE)
        {
            bool bRC = true;

            SimCardDaughter aD = null;
            lock (DaughtersList)
            {
                aD = DaughtersList.Find(item => item.ID == iID);
                if (aD != null)
                {
                    DaughtersList.Remove(aD);
                }
            }

            if (aD != null)
            {
                InvokeEventSafely(DaughterDisconnected, aD,
                    new DaughterEventArgs(Owner, MotherBoardIP.ToString(), Den, aD.Den, iID),
                    nameof(DaughterDisconnected));
                ReleaseDaughter(aD);
            }
            else
            {
                bRC = false;
            }
            return bRC;
        }
        /// <summary>
        /// Only the first call proceeds; later calls return true at once. Order matters: mbClosing
        /// stops re-arming and new pulses, and pulses are cancelled and their outputs sent off
        /// while the output client still exists. The first-packet event is set to free any waiter.
        /// The receiver, the sender and the daughters are then released before the base close.
        /// </summary>
        public override bool Close()
        {
            UdpClient senderToClose;
            SimCardDaughter[] staleDaughters;

            lock (moUdpSync)
            {
                if (mbClosing)
                {
                    return true;
                }

                mbClosing = true;
            }

            CancelOutputPulses(true);
            moFirstPacketReceived.Set();
            StopReceiver();

            // The client and endpoint are detached under SendSync, so the swap does not interleave
            // with a send that takes SendSync.
            lock (SendSync)
            {
                senderToClose = moOutputClient;
                moOutputClient = null;
                moBoardEndPoint = null;
            }

            try
            {
                senderToClose?.Close();
            }
            catch (ObjectDisposedException)
            {
                // Receive path may already own disposal.
            }
            finally
            {
                senderToClose?.Dispose();
            }

            lock (DaughtersList)
            {
                staleDaughters = DaughtersList.ToArray();
                DaughtersList.Clear();
            }

            // Each daughter is released separately and its failures are logged, so one daughter
            // that throws does not keep the others open.
            foreach (SimCardDaughter daughter in staleDaughters)
            {
                try
                {
                    ReleaseDaughter(daughter);
                }
                catch (Exception e)
                {
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: Close daughter " +
                        daughter.Den + ": " + e.Message, true));
                }
            }

            return base.Close();
        }

        /// <summary>
        /// Removes the handlers that OnDaughterConnected added before closing and disposing, so a
        /// closing daughter cannot call back into this mother. Null is ignored.
        /// </summary>
        private void ReleaseDaughter(SimCardDaughter daughter)
        {
            if (daughter == null)
            {
                return;
            }

            daughter.LogMessage -= OnLogMessage;
            if (daughter is DigOutputsDaughter digitalOutputs)
            {
                digitalOutputs.DigOutChanged -= OnDigOutChanged;
            }

            if (daughter is ServosDaughter servos)
            {
                servos.ServoValChanged -= OnServoChanged;
            }

            daughter.Close();
            daughter.Dispose();
        }
        /// <summary>
        /// Disposal goes through Close, which returns at once if Close has already run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
