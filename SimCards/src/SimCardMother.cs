/*
 * Drives a SimCard mother board over UDP. It listens on HostPort, identifies the board by sender
 * address and two designation bytes, tracks which daughter boards are plugged in, turns input
 * telegrams into change events, and sends digital-output, display and backlight telegrams through
 * a shared output client. AsyncReceiveInputs binds one UdpClient whose ReceiveCallback re-arms
 * itself. Each accepted telegram passes an identity check (SetHostIP on change),
 * UpdateHardwareCapabilities and ManageInputs, which routes by byte 4 to mother or daughter
 * handlers. moUdpSync doubles as SendSync, moInputProcessingSync serializes telegram processing,
 * and DaughtersList locks itself. After Close no receiver or pulse can start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SimDefinitions;
using SimDefinitions.Events;

namespace SimCards
{
    /// <summary>
    /// One mother board. Members such as SendSync, moOutputClient, moBoardEndPoint, MotherBoardIP,
    /// Den, ID and Send(byte[]) are inherited. Daughter objects are given the mother's output
    /// client, endpoint and lock, so their telegrams go out the same way.
    /// </summary>
    public class SimCardMother : SimCard
    {
        /// <summary>
        /// Guards moUdpClient and mbClosing. The constructor also assigns it to SendSync, so the
        /// receiver state, every outgoing send and the output suppression caches all share this one
        /// lock.
        /// </summary>
        private readonly object moUdpSync = new object();
        /// <summary>
        /// Serializes board identification, capability updates and ManageInputs, so the input state
        /// of one telegram is complete before the next is applied. Close takes it empty only to
        /// wait for a telegram still being processed.
        /// </summary>
        private readonly object moInputProcessingSync = new object();
        /// <summary>
        /// Protects moLastInvalidTelegramLogUtc, which LogInvalidTelegram reads and writes from
        /// receive threads.
        /// </summary>
        private readonly object moInvalidTelegramLogSync = new object();
        private readonly object moOutputPulseSync = new object();
        /// <summary>
        /// Holds at most one pending pulse per output number. StartShortCommand replaces the entry,
        /// CompleteShortCommandAsync removes only its own, and CancelOutputPulses drains the whole
        /// map.
        /// </summary>
        private readonly Dictionary<int, CancellationTokenSource> moOutputPulseCancellations =
            new Dictionary<int, CancellationTokenSource>();
        /// <summary>
        /// Set when ReceiveCallback accepts a telegram, and also by StopReceiver and Close, so the
        /// three-second startup wait in AsyncReceiveInputs ends early on data and on shutdown. It
        /// is reset only when a new receiver starts.
        /// </summary>
        private readonly ManualResetEventSlim moFirstPacketReceived = new ManualResetEventSlim(false);
        /// <summary>
        /// Starting at MinValue makes the first ignored telegram log immediately.
        /// </summary>
        private DateTime moLastInvalidTelegramLogUtc = DateTime.MinValue;
        public List<SimCardDaughter> DaughtersList { get; set; }
        /// <summary>
        /// Rebuilt from byte 5 of every mother telegram by CheckDaughters.
        /// </summary>
        public BitArray CuDaughterBits { get; set; }

        /// <summary>
        /// One flag per display group, index 0 for group 1. While a flag is false, the next display
        /// telegram for that group is sent even if its bytes match the stored ones.
        /// </summary>
        private readonly bool[] maDisplayGroupStateValid = new bool[4];
        /// <summary>
        /// One flag per backlight channel, index 0 for channel 1. Together with
        /// maLastBacklightBrightness it suppresses repeated brightness requests until
        /// InvalidateOutputStateCache clears it.
        /// </summary>
        private readonly bool[] maBacklightStateValid = new bool[4];
        private readonly byte[] maLastBacklightBrightness = new byte[4];
        /// <summary>
        /// Presence bits of the last mother telegram that changed the daughter set. SetHostIP sets
        /// it to null after dropping all daughters when a board with a different designation
        /// appears.
        /// </summary>
        public BitArray PrevDaughterBits;

        /// <summary>
        /// False until ReadDI reports the inputs of an identified board. While false, the next
        /// mother telegram reports all 64 inputs as an initial snapshot, whatever their previous
        /// values.
        /// </summary>
        private bool hasDigitalInputSnapshot;

        /// <summary>
        /// Last successfully sent payload of each display group, telegram bytes 4 to 13: group
        /// number, the eight display codes, then brightness. CreateDispTel reuses these bytes when
        /// previous values are kept.
        /// </summary>
        private byte[] CuDispBytesGr1Array;
        private byte[] CuDispBytesGr2Array;
        private byte[] CuDispBytesGr3Array;
        private byte[] CuDispBytesGr4Array;

        /// <summary>
        /// Bits of the ten analog bytes, compared with PrevAnalogInputBits to detect any change
        /// anywhere in the block.
        /// </summary>
        private BitArray CuAnalogInputBits;
        private BitArray PrevAnalogInputBits;
        /// <summary>
        /// Ten raw analog bytes from telegram offset 16, read by GetPotVal.
        /// </summary>
        private byte[] CuAnalogInputsBytes;
        private string msTag;

        private int miNoCommCycles;
        /// <summary>
        /// Kept within 0 to 15 by DisplaysBrightness and written into byte 13 of each mother
        /// display telegram.
        /// </summary>
        private int miDisplaysBrightness;

        /// <summary>
        /// Current receiving socket, or null when none is running. A callback whose client is no
        /// longer this reference stops publishing state.
        /// </summary>
        private UdpClient moUdpClient;
        private System.Net.IPAddress outputLocalAddress;
        /// <summary>
        /// Set once by Close under moUdpSync and never cleared, so this instance cannot start a
        /// receiver or a pulse afterwards.
        /// </summary>
        private volatile bool mbClosing;
        /// <summary>
        /// Total of ignored telegrams since construction, incremented even when the log message is
        /// throttled.
        /// </summary>
        private long mlInvalidTelegramCount;

        private IPAddress Mask;
        private IPAddress Gateway;

        public BitArray CuDigInputsBits { get; set; }
        public BitArray PrevDigInputsBits { get; set; }

        /// <summary>
        /// Marks the mother and every digital-input daughter as lacking a snapshot, so the next
        /// telegram from each reports all 64 inputs with IsInitialSnapshot set.
        /// moInputProcessingSync is taken first so the reset cannot interleave with a telegram
        /// being processed. The daughter list is copied under its own lock, and the daughter calls
        /// run without that lock.
        /// </summary>
        public void RequestDigitalInputSnapshot()
        {
            lock (moInputProcessingSync)
            {
                hasDigitalInputSnapshot = false;
                SimCardDaughter[] snapshot;
                lock (DaughtersList)
                {
                    snapshot = DaughtersList.ToArray();
                }
                foreach (var daughter in snapshot)
                    (daughter as DigInputsDaughter)?.RequestDigitalInputSnapshot();
            }
        }
        public BitArray CuDigOutputsBits { get; set; }
        public BitArray PrevDigOutputsBits { get; set; }

        private volatile bool MessageReceived;

        public bool AnalogInputsActivated { get; set; }

        /// <summary>
        /// Read under SendSync because SelectOutputInterface changes it under the same lock.
        /// </summary>
        public IPAddress OutputLocalAddress
        {
            get { lock (SendSync) return outputLocalAddress; }
        }

        /// <summary>
        /// Rebinds outgoing traffic to a local address; repeating the current address returns at
        /// once. If an output client exists, a new one bound to the address replaces it for the
        /// mother and every daughter under SendSync. The old client is disposed after the lock is
        /// released, so no sender holding the lock meets a disposed client. With no client yet,
        /// only the address is stored, and SetHostIP uses it to create the first client on
        /// identification.
        /// </summary>
        public void SelectOutputInterface(IPAddress localAddress)
        {
            UdpClient oldClient = null;
            lock (SendSync)
            {
                // The static Equals also treats two nulls as equal.
                if (Equals(outputLocalAddress, localAddress)) return;
                if (moOutputClient != null)
                {
                    // The new client is built before anything is swapped, so if creating it
                    // throws, the old client and address stay in place.
                    var newClient = SimCardNetwork.CreateOutputClient(localAddress);
                    oldClient = moOutputClient;
                    moOutputClient = newClient;
                    lock (DaughtersList)
                        foreach (var d in DaughtersList) d.moOutputClient = newClient;
                }
                // Stored whether or not a client was replaced.
                outputLocalAddress = localAddress;
            }
            oldClient?.Dispose();
        }

        /// <summary>
        /// Receive timeout in milliseconds, used only by the one-shot ReceiveInputs socket.
        /// </summary>
        public int RecTimeout { get; set; }
        /// <summary>
        /// True once MotherConnected has been raised for the current identity. A new address or
        /// designation seen in ReceiveCallback clears it, so the new board is announced.
        /// </summary>
        private bool mbMotherConnectedRaised;
        /// <summary>
        /// Clone of the last digital-output telegram sent with a positive byte count. Null forces
        /// the next one out.
        /// </summary>
        private byte[] maLastSentDigOutTelegram;
        /// <summary>
        /// Capability bits from the mother telegram trailer: bits 0 to 3 mark backlight PWM
        /// channels 1 to 4, and bit 4 marks an NG-MIP. 0 means no capability; it is also set to 0
        /// when the board identity changes.
        /// </summary>
        private volatile byte backlightPwmChannels;
        private static readonly TimeSpan InvalidTelegramLogInterval = TimeSpan.FromSeconds(5);
        private static ManualResetEvent receiveDone = new ManualResetEvent(false);
        private static ManualResetEvent sendDone = new ManualResetEvent(false);
        public bool IsNgMip { get { return (backlightPwmChannels & 0x10) != 0; } }
        /// <summary>
        /// Channel n tests bit n - 1. For example, a capability byte of 0x15 supports channels 1
        /// and 3 and reports IsNgMip, while channel 2 returns false.
        /// </summary>
        public bool SupportsBacklightPwm(byte channel)
        {
            if (channel < 1 || channel > 4) throw new ArgumentOutOfRangeException("channel");
            return (backlightPwmChannels & (1 << (channel - 1))) != 0;
        }

        /// <summary>
        /// Reads the capability byte only from mother telegrams of at least SCMB_TELEGRAM_LEN
        /// bytes. A long-enough mother telegram without the exact trailer sets the capabilities to
        /// 0, so the board stops claiming PWM as soon as it sends a plain telegram. Telegrams from
        /// daughters leave the value untouched.
        /// </summary>
        private void UpdateHardwareCapabilities(byte[] packet)
        {
            if (packet == null || packet.Length < ConsS.SCMB_TELEGRAM_LEN || packet[4] != (byte)InputsSource.InputMother) return;
            byte discovered = 0;
            // The byte is accepted only when the telegram is exactly 34 bytes, bytes 28 to 31 hold
            // the fixed marker, byte 32 is 1 and the top three bits of byte 33 are clear. So 0x13
            // gives channels 1 and 2 plus the NG-MIP bit, while 0x23 fails the mask and yields 0.
            if (packet.Length == 34 && packet[28] == 0x53 && packet[29] == 0x43 &&
                packet[30] == 0x41 && packet[31] == 0x50 && packet[32] == 0x01 &&
                (packet[33] & 0xE0) == 0)
                discovered = packet[33];
            // Only a real change invalidates the output caches, so steady traffic does not defeat
            // repeat suppression, while a board whose abilities changed gets its outputs resent.
            if (discovered == backlightPwmChannels) return;
            backlightPwmChannels = discovered;
            InvalidateOutputStateCache();
        }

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

        public SimCardMother(int iHostPort, string sOwner)
        {
            BoardConnector loBrdConn = null;

            SendSync = moUdpSync;
            Owner = sOwner;
            ID = SimCardBoardID.MotherID;
            Firmware = "1.6";
            miDisplaysBrightness = 8;

            SetHostIP("");
            HostPort = iHostPort;

            // Ports 1180 and above match no range and leave GartevoSimulator unchanged.
            if (iHostPort < 1160)
                GartevoSimulator = GartevoSim.GartevoMorro;
            // For example, port 1165 selects GartevoSNArenal and port 1150 selects GartevoMorro.
            if ((iHostPort >= 1160) && (iHostPort < 1170))
                GartevoSimulator = GartevoSim.GartevoSNArenal;
            if ((iHostPort >= 1170) && (iHostPort < 1180))
                GartevoSimulator = GartevoSim.GartevoVVerdes;

            // 100 ms before a one-shot ReceiveInputs gives up with a SocketException.
            RecTimeout = 100;
            AnalogInputsActivated = false;

            DaughtersList = new List<SimCardDaughter>();
            BoardConnectorsList = new List<BoardConnector>();

            CuDigInputsBits = new BitArray(64);
            // Previous inputs start all true, while current inputs start all false.
            PrevDigInputsBits = new BitArray(64,true);
            CuDigOutputsBits = new BitArray(64);
            PrevDigOutputsBits = new BitArray(64);

            CuDispBytesGr1Array = new byte[10];
            CuDispBytesGr2Array = new byte[10];
            CuDispBytesGr3Array = new byte[10];
            CuDispBytesGr4Array = new byte[10];

            CuAnalogInputsBytes = new byte[10];

            loBrdConn = new BoardConnector(BoardConnID.Conn1, "DI1", "64 Digital Inputs",
                                            BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            loBrdConn = new BoardConnector(BoardConnID.Conn2, "DI2", "64 Digital Inputs",
                                           BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            loBrdConn = new BoardConnector(BoardConnID.Conn3, "DO1", "64 Digital Outputs",
                                            BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            loBrdConn = new BoardConnector(BoardConnID.Conn4, "DO2", "64 Digital Outputs",
                                           BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            loBrdConn = new BoardConnector(BoardConnID.Conn5, "DY1", "32 Displays",
                                           BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            loBrdConn = new BoardConnector(BoardConnID.Conn6, "DY2", "32 Displays",
                                           BoardConnType.FrontConn, 40);
            BoardConnectorsList.Add(loBrdConn);

            // Creates TADC1 to TADC5, all with ID Conn7. FindConnector(BoardConnID.Conn7) returns
            // TADC1, the first match, so the other blocks are found by designation.
            for (int iConnNo = 1; iConnNo < 6; iConnNo++)
            {
                loBrdConn = new BoardConnector(BoardConnID.Conn7, "TADC" + iConnNo,
                                           "ADC Terminal Block", BoardConnType.RearConn, 3);
                BoardConnectorsList.Add(loBrdConn);
            }
        }

        public bool IsIdentified
        {
            get
            {
                // Reading under the input lock means the result never mixes an address and a
                // designation from two different SetHostIP updates.
                lock (moInputProcessingSync) return IsIdentifiedUnsafe();
            }
        }

        private bool IsIdentifiedUnsafe()
        {
            return MotherBoardIP != null && !IPAddress.Any.Equals(MotherBoardIP) && !string.IsNullOrWhiteSpace(Den);
        }

        /// <summary>
        /// Announces the board to a subscriber that attached after identification. Returns false
        /// when the board is unidentified or nobody subscribes. Otherwise it marks the board
        /// announced, copies the event data under the input lock, invalidates the output caches so
        /// the subscriber's next output requests reach the board, and raises MotherConnected
        /// outside the lock.
        /// </summary>
        public bool RaiseMotherConnectedIfIdentified()
        {
            MotherEventArgs loArgs;
            lock (moInputProcessingSync)
            {
                if (!IsIdentifiedUnsafe() || MotherConnected == null) return false;
                mbMotherConnectedRaised = true;
                loArgs = new MotherEventArgs(MotherBoardIP.ToString(), Owner, Den);
            }
            InvalidateOutputStateCache();
            InvokeEventSafely(MotherConnected, this, loArgs, "MotherConnected");
            return true;
        }

        /// <summary>
        /// Only an identified board is reset, so the next telegram accepted by ReceiveCallback
        /// raises MotherConnected again.
        /// </summary>
        internal void ResetMotherConnectedAnnouncement()
        {
            lock (moInputProcessingSync) if (IsIdentifiedUnsafe()) mbMotherConnectedRaised = false;
        }

        /// <summary>
        /// Forgets what was last sent, so the next digital, display and backlight request goes out
        /// even if identical. Mother caches are cleared under SendSync. The daughter list is copied
        /// under its own lock, and each output daughter is invalidated after that lock is released.
        /// </summary>
        internal void InvalidateOutputStateCache()
        {
            lock (SendSync)
            {
                maLastSentDigOutTelegram = null;
                Array.Clear(maDisplayGroupStateValid, 0, maDisplayGroupStateValid.Length);
                Array.Clear(maBacklightStateValid, 0, maBacklightStateValid.Length);
            }
            SimCardDaughter[] snapshot;
            lock (DaughtersList) snapshot = DaughtersList.ToArray();
            // Input and analog daughters match none of the three casts and are skipped.
            foreach (var daughter in snapshot)
            {
                var digital = daughter as DigOutputsDaughter;
                if (digital != null) digital.InvalidateOutputStateCache();
                else
                {
                    var display = daughter as DisplaysDaughter;
                    if (display != null) display.InvalidateOutputStateCache();
                    else
                    {
                        var servo = daughter as ServosDaughter;
                        if (servo != null) servo.InvalidateOutputStateCache();
                    }
                }
            }
        }
        /// <summary>
        /// Runs each LogMessage subscriber separately and swallows its exceptions, so logging
        /// cannot throw into the receive or send paths. A null sender becomes this mother.
        /// Daughters' LogMessage events are wired to this method as well.
        /// </summary>
        private void OnLogMessage(object sender, FsLogEventArgs e)
        {
            EventHandler<FsLogEventArgs> handlers = LogMessage;
            if (handlers == null) return;
            foreach (EventHandler<FsLogEventArgs> handler in handlers.GetInvocationList())
            {
                try { handler((sender == null) ? this : sender, e); } catch { }
            }
        }

        /// <summary>
        /// Calls each subscriber of the given delegate snapshot on its own. An exception is logged
        /// through OnLogMessage with eventName, and the remaining subscribers still run.
        /// </summary>
        private void InvokeEventSafely<T>(EventHandler<T> handlers, object sender, T args, string eventName)
        {
            if (handlers == null) return;
            foreach (EventHandler<T> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler((sender == null) ? this : sender, args);
                }
                catch (Exception ex)
                {
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: " + eventName + " subscriber: " + ex.Message
                                                          + " \r\n " + string.Format("{0} \r\n\r\n {1}", ex.TargetSite, ex.StackTrace)));
                }
            }
        }

        /// <summary>
        /// Forwards a digital-output change from a DigOutputsDaughter to this mother's
        /// DigOutChanged subscribers, keeping the daughter as sender.
        /// </summary>
        private void OnDigOutChanged(object sender, OutputEventArgs e)
        {
            InvokeEventSafely(DigOutChanged, sender, e, "DigOutChanged");
        }

        private void OnDisplaysChanged(object sender, OutputEventArgs e)
        {
            InvokeEventSafely(DigOutChanged, sender, e, "DigOutChanged");
        }

        private void OnServoChanged(object sender, ServoEventArgs e)
        {
            // Forwards servo value changes from a ServosDaughter, with the daughter as sender.
            InvokeEventSafely(ServoValChanged, sender, e, "ServoValChanged");
        }
        
        #region "Properties"

        /// <summary>
        /// Clamps rather than rejects: 20 becomes 15 and -3 becomes 0.
        /// </summary>
        public int DisplaysBrightness
        {
            get
            {
                return miDisplaysBrightness;
            }

            set 
            {
                if (value > 15)  value = 15;
                if (value < 0) value = 0;
                miDisplaysBrightness = value;
            }
        }

        /// <summary>
        /// Stores the clamped value for the mother and passes the argument to each display
        /// daughter. Nothing is sent here. The mother's brightness travels in byte 13 of its next
        /// display telegram, and since that byte is part of the suppression comparison, a changed
        /// brightness makes an otherwise equal telegram go out.
        /// </summary>
        public void SetAllBrightness(byte iBrightness)
        {
            DisplaysBrightness = iBrightness; 
            List<SimCardDaughter> loDaughtersList;
            lock (DaughtersList)
            {
                loDaughtersList = DaughtersList.FindAll(item =>
                (item.ID == SimCardBoardID.DisplayID1) ||
                (item.ID == SimCardBoardID.DisplayID2));
            }
            foreach (var daughter in loDaughtersList)
            {
                ((DisplaysDaughter)daughter).DisplaysBrightness = iBrightness; 
            }
        }
        #endregion

        #region "Methods"

        private void MapConnectorsWithIO()
        {

        }

        /// <summary>
        /// Finds BoardConnector, given it's ID
        /// </summary>
        /// <param name="iConnID"></param>
        /// <returns></returns>
        public override BoardConnector FindConnector(BoardConnID iConnID)
        {
            // Returns null when no connector has the ID. IDs can repeat, as with the ADC blocks,
            // and the first match wins.
            return BoardConnectorsList.Find(item => (item.ID == iConnID));
        }

        /// <summary>
        /// Finds BoardConnector, given it's Designation
        /// </summary>
        /// <param name="sDen"></param>
        /// <returns></returns>
        public override BoardConnector FindConnector(string sDen)
        {
            // Returns null when no connector has the designation.
            return BoardConnectorsList.Find(item => (item.Den == sDen));
        }

        /// <summary>
        /// Finds BoardPin, given the connector ID and the Pin number (1 - n)
        /// </summary>
        /// <param name="iConnID"></param>
        /// <param name="iPinNo"></param>
        /// <returns></returns>
        public override BoardPin FindPin(BoardConnID iConnID, byte iPinNo)
        {
            // Throws NullReferenceException when no connector has the ID, because Find returns
            // null.
            return BoardConnectorsList.Find(item => (item.ID == iConnID)).FindPin(iPinNo);
        }

        public UdpClient UdpClient
        {
            // Current receiver or null. Reading under moUdpSync pairs it with StopReceiver, which
            // clears it under the same lock.
            get { lock (moUdpSync) return moUdpClient; }
        }
        public bool IsReceiving
        {
            // False after Close, or after a socket error stopped the receiver.
            get { lock (moUdpSync) return !mbClosing && moUdpClient != null; }
        }

        /// <summary>
        /// Gets the state of a given pin. 1 = high, 0 = low
        /// </summary>
        /// <param name="iInput">Pin number (1 ... 64)</param>
        /// <returns></returns>
        public bool GetCuDigInput(int iInput)
        {
            // Numbers outside 1 to Count return false instead of throwing. Input 1 is bit 0, the
            // lowest bit of telegram byte 8.
            return CuDigInputsBits != null && iInput >= 1 && iInput <= CuDigInputsBits.Count &&
                   CuDigInputsBits.Get(iInput - 1);
        }

        /// <summary>
        /// Gets the state of a given Mother output. 1 = high, 0 = low
        /// </summary>
        /// <param name="iOut">Pin number (1 ... 64)</param>
        /// <returns></returns>
        public bool GetCuDigOut(int iOut)
        {
            // Reports the cached output bits, which CreateOutTel updates even when the telegram is
            // then suppressed or fails to send.
            return CuDigOutputsBits != null && iOut >= 1 && iOut <= CuDigOutputsBits.Count &&
                   CuDigOutputsBits.Get(iOut - 1);
        }

        /// <summary>
        /// Returns the stored array itself. CreateDispTel copies it into a new telegram, so the
        /// stored bytes change only through UpdateCuDispBytes.
        /// </summary>
        private byte[] GetCuDispBytes(SimCardDispGroup iGroup)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.DisplayGr1: return CuDispBytesGr1Array;
                case SimCardDispGroup.DisplayGr2: return CuDispBytesGr2Array;
                case SimCardDispGroup.DisplayGr3: return CuDispBytesGr3Array;
                case SimCardDispGroup.DisplayGr4: return CuDispBytesGr4Array;
                default: return null;
            }
        }

        /// <summary>
        /// Copies telegram bytes 4 to 13 into the group's store; an unknown group stores nothing.
        /// </summary>
        private void UpdateCuDispBytes(SimCardDispGroup iGroup, byte[] iTel)
        {
            switch (iGroup)
            {
                case SimCardDispGroup.DisplayGr1: Buffer.BlockCopy(iTel, 4, CuDispBytesGr1Array, 0, 10); break;
                case SimCardDispGroup.DisplayGr2: Buffer.BlockCopy(iTel, 4, CuDispBytesGr2Array, 0, 10); break;
                case SimCardDispGroup.DisplayGr3: Buffer.BlockCopy(iTel, 4, CuDispBytesGr3Array, 0, 10); break;
                case SimCardDispGroup.DisplayGr4: Buffer.BlockCopy(iTel, 4, CuDispBytesGr4Array, 0, 10); break;
            }
        }

        private static int GetDisplayGroupIndex(SimCardDispGroup iGroup)
        {
            // Group 1 maps to index 0. A group value of 0 gives -1, which both callers reject with
            // their range checks.
            return (byte)iGroup - 1;
        }

        /// <summary>
        /// Returns true only when the group has a valid stored state and telegram bytes 4 to 13
        /// match it byte for byte, including the group number and brightness. Any missing piece
        /// returns false, so the telegram is sent.
        /// </summary>
        private bool IsDisplayTelegramUnchanged(SimCardDispGroup iGroup, byte[] iTelegram)
        {
            int loGroupIndex = GetDisplayGroupIndex(iGroup);
            if (loGroupIndex < 0 || loGroupIndex >= maDisplayGroupStateValid.Length ||
                !maDisplayGroupStateValid[loGroupIndex] || iTelegram == null)
                return false;

            byte[] loStoredBytes = GetCuDispBytes(iGroup);
            if (loStoredBytes == null || loStoredBytes.Length < 10)
                return false;

            for (int loPos = 0; loPos < 10; loPos++)
            {
                if (loStoredBytes[loPos] != iTelegram[loPos + 4])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Runs under SendSync and only after Send reported a positive byte count.
        /// </summary>
        private void MarkDisplayTelegramSent(SimCardDispGroup iGroup, byte[] iTelegram)
        {
            // Maintain the prior full-state contract only after a successful UDP send, so a
            // failed Send cannot cause the next value request to be optimized away.
            UpdateCuDispBytes(iGroup, iTelegram);
            int loGroupIndex = GetDisplayGroupIndex(iGroup);
            if (loGroupIndex >= 0 && loGroupIndex < maDisplayGroupStateValid.Length) maDisplayGroupStateValid[loGroupIndex] = true;
        }

        private static bool TelegramEquals(byte[] a, byte[] b)
        {
            // Two nulls compare equal through ReferenceEquals. A null stored telegram against any
            // candidate is unequal, so the first digital telegram is always sent.
            if (ReferenceEquals(a, b)) return true;
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int loIndex = 0; loIndex < a.Length; loIndex++) if (a[loIndex] != b[loIndex]) return false;
            return true;
        }
        /// <summary>
        /// Resets the address only. A non-empty string must parse as an IP address, or Parse throws
        /// FormatException.
        /// </summary>
        private void SetHostIP(string sIP)
        {
            // IPAddress.Parse() instead of the IPAddress constructor, to avoid the "obsolete" warning
            if (!string.IsNullOrEmpty(sIP))
                MotherBoardIP = IPAddress.Parse(sIP);  // 32 bit address form .NET
            else
                MotherBoardIP = new IPAddress(0); // 32 bit address form .NET
            Mask = IPAddress.Parse("255.255.255.0");
            Gateway = IPAddress.Parse("192.168.1.1");
        }

        /// <summary>
        /// Adopts a new board identity; the caller holds moInputProcessingSync. The designation is
        /// bytes 2 and 3 as upper-case hex, so 0x0A and 0x3F give "0A3F". If address and
        /// designation both match, nothing happens. Otherwise capabilities drop to 0, and a
        /// different previous designation also drops every daughter without DaughterDisconnected
        /// events. The new identity is stored, and a fresh output client bound to
        /// outputLocalAddress plus an endpoint on SimCardsMger.ClientPort are set for the mother
        /// and remaining daughters. Then the old client is closed and all output caches are
        /// invalidated.
        /// </summary>
        private void SetHostIP(IPEndPoint e, byte[] receiveBytes)
        {
            string lsMotherDen = receiveBytes[2].ToString("X2") + receiveBytes[3].ToString("X2");

            // The designation is compared ignoring case. A change of address alone keeps the
            // daughters but points them at the new endpoint.
            if (MotherBoardIP.ToString() != e.Address.ToString() ||
                !string.Equals(Den, lsMotherDen, StringComparison.OrdinalIgnoreCase))
            {
                // A different/swapped board may still send InputMother telegrams. Until IP,
                // designation and hardware family are re-validated, run the hardware-absent path.
                backlightPwmChannels = 0;
                if (!string.IsNullOrEmpty(Den) && !string.Equals(Den, lsMotherDen, StringComparison.OrdinalIgnoreCase))
                {
                    SimCardDaughter[] loDaughters;
                    // The list is emptied under its lock and the daughters are released outside
                    // it, so their Close runs without the list lock.
                    lock (DaughtersList) { loDaughters = DaughtersList.ToArray(); DaughtersList.Clear(); }
                    foreach (var daughter in loDaughters) ReleaseDaughter(daughter);
                    PrevDaughterBits = null;
                }
                MotherBoardIP = e.Address;
                Den = lsMotherDen;
                // For designation "0A3F" this gives "SimCard SC-MB0A3F".
                FullDen = "SimCard SC-MB" + Den;

                UdpClient loOldUdpClient;
                lock (SendSync)
                {
                    loOldUdpClient = moOutputClient;
                    // A client is created even if none existed, so the first identification
                    // supplies the output client that senders and SelectOutputInterface use.
                    moOutputClient = SimCardNetwork.CreateOutputClient(outputLocalAddress);
                    moBoardEndPoint = new IPEndPoint(MotherBoardIP, SimCardsMger.ClientPort);

                    lock (DaughtersList)
                        foreach (var item in DaughtersList)
                        {
                            item.moOutputClient = moOutputClient;
                            item.moBoardEndPoint = moBoardEndPoint;
                            item.MotherBoardIP = MotherBoardIP;
                            item.SendSync = SendSync;
                        }
                }

                // The old client is closed after SendSync is released. No sender can obtain it any
                // more, because moOutputClient was replaced under the lock.
                try { loOldUdpClient?.Close(); } catch (ObjectDisposedException) { }
                // The new board's outputs are unknown, so every next output request is sent.
                InvalidateOutputStateCache();
            }
        }

        public SimCardDaughter FindDaughter(SimCardBoardID iID)
        {
            // Returns the first daughter with the ID, or null.
            lock (DaughtersList)
            {
                return DaughtersList.Find(item => (item.ID == iID));
            }
        }

        /// <summary>
        /// Receives a single telegram synchronously: binds a fresh UdpClient on HostPort, waits up
        /// to RecTimeout ms, and disposes the client again. The telegram must pass both
        /// identification and the input-length check. An accepted one updates identity and
        /// capabilities and, when bManageInputs is true, its inputs. Unlike ReceiveCallback, it
        /// raises no MotherConnected and does not set MessageReceived. A timeout arrives as a
        /// SocketException and is only logged.
        /// </summary>
        public void ReceiveInputs(bool bManageInputs = true, bool bConsole = false)
        {
            try
            {
                ShowMessInConsole = bConsole;
                if (ShowMessInConsole)
                    Console.WriteLine("listening sync for messages");

                using (UdpClient lUdpClient = new UdpClient(HostPort))
                {
                    IPEndPoint e = new IPEndPoint(IPAddress.Any, HostPort);
                    lUdpClient.Client.ReceiveTimeout = RecTimeout;

                    // Blocks until a packet is received. Data is stored in "e"
                    byte[] loRecBytes = lUdpClient.Receive(ref e);

                    string deviationDescription;
                    if (!IsValidTelegram(loRecBytes, e, out deviationDescription))
                    {
                        // Rejected telegrams are counted and logged at most every five seconds,
                        // then the socket is disposed.
                        LogInvalidTelegram(deviationDescription, loRecBytes != null ? loRecBytes.Length : 0, e);
                        return;
                    }

                    lock (moInputProcessingSync)
                    {
                        string identifier = loRecBytes[2].ToString("X2") + loRecBytes[3].ToString("X2");
                        // Identity is rechecked under the input lock before SetHostIP, which
                        // repeats the same comparison.
                        if (MotherBoardIP.ToString() != e.Address.ToString() ||
                            !string.Equals(Den, identifier, StringComparison.OrdinalIgnoreCase))
                        {
                            SetHostIP(e, loRecBytes);
                        }

                        // Capabilities are updated before ManageInputs, so handlers of this
                        // telegram see them. With bManageInputs false, the telegram only
                        // identifies the board.
                        UpdateHardwareCapabilities(loRecBytes);
                        if (bManageInputs)
                        {
                            ManageInputs(loRecBytes);
                        }
                    }
                    if (ShowMessInConsole)
                        Console.WriteLine("Received: {0}", PrintBytes(loRecBytes));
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

        public bool AsyncReceiveInputs(bool bConsole = false)
        {
            // Starts or confirms the receiver without cancellation.
            return AsyncReceiveInputs(bConsole, CancellationToken.None);
        }

        /// <summary>
        /// Starts the background receiver at most once per running socket. The first caller binds
        /// HostPort on every local address, starts BeginReceive, and waits up to three seconds for
        /// the first accepted telegram. It returns true only if one arrived and the receiver is
        /// still current; on timeout it logs and returns whether the receiver is still running.
        /// Later callers return true at once while the receiver is current. Socket and other errors
        /// stop the receiver and return false. Cancellation is rethrown and leaves an open receiver
        /// running.
        /// </summary>
        public bool AsyncReceiveInputs(bool bConsole, CancellationToken cancellationToken)
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                ShowMessInConsole = bConsole;

                UdpClient udpClient;
                bool startedByThisCall = false;
                lock (moUdpSync)
                {
                    // A closed mother never starts a receiver again.
                    if (mbClosing) return false;
                    udpClient = moUdpClient;
                    if (udpClient == null)
                    {
                        // State is reset before BeginReceive, so a fast first callback cannot have
                        // its Set undone.
                        MessageReceived = false;
                        moFirstPacketReceived.Reset();
                        udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, HostPort));
                        moUdpClient = udpClient;
                        startedByThisCall = true;
                        // Called while moUdpSync is held. The nested IsCurrentReceiver inside
                        // BeginReceive reenters the same Monitor lock without blocking.
                        BeginReceive(udpClient);
                        OnLogMessage(this, new FsLogEventArgs(string.Format(
                            "SimCard UDP receiver listening on 0.0.0.0:{0} for {1}.", HostPort, Owner)));
                    }
                }

                if (ShowMessInConsole)
                    Console.WriteLine("listening for messages");

                cancellationToken.ThrowIfCancellationRequested();
                // Another thread may have closed or replaced the receiver after the lock was
                // released.
                if (!IsCurrentReceiver(udpClient)) return false;
                // Only the call that bound the socket waits for the first telegram.
                if (!startedByThisCall) return true;

                // A production SimCard telegram normally arrives immediately. An empty port must
                // not poison startup, but the sockets remain open so a later identification
                // callback can synchronize hosts and designations equally in both directions.
                if (moFirstPacketReceived.Wait(TimeSpan.FromSeconds(3), cancellationToken))
                {
                    // The wait also ends when StopReceiver or Close sets the event.
                    // MessageReceived is then false, so the result is false.
                    return MessageReceived && IsCurrentReceiver(udpClient);
                }

                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "No SimCard telegram received on UDP port {0} during the initial 3-second window. ",
                    HostPort) + "The receiver remains active and the board will be identified when its first telegram arrives."));
                return IsCurrentReceiver(udpClient); // alive, but not yet an identified valid SimCard board
            }
            catch (OperationCanceledException)
            {
                // Cancellation reaches the caller unchanged and does not stop a receiver that this
                // call already started.
                throw;
            }
            catch (SocketException e)
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "Exception SimCardMother: AsyncReceiveInputs on UDP port {0}: ", HostPort) +
                    string.Format("{0} - {1} \r\n {2} \r\n\r\n {3}", e.SocketErrorCode, e.Message, e.TargetSite, e.StackTrace), true));
                // Stops whichever receiver is current, including one this call just bound.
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
        /// Handles one datagram on a pool thread and re-arms the receive in finally. Because a new
        /// receive starts only there, one client's callbacks run one at a time. Results from a
        /// replaced or closed client are dropped. A packet with a valid header from the expected
        /// sender identifies the board, wakes the startup wait, and may raise MotherConnected; only
        /// packets of a known type and length reach ManageInputs. Packet and subscriber errors keep
        /// the loop going. Disposal ends the loop, and a socket error also stops the receiver.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            var udpClient = ar.AsyncState as UdpClient;
            if (udpClient == null) return;
            bool continueReceiving = false;
            try
            {
                // EndReceive overwrites this with the sender's endpoint.
                IPEndPoint e = new IPEndPoint(IPAddress.Any, 0);
                var loRecBytes = udpClient.EndReceive(ar, ref e);
                // Only a current, open receiver may publish state, raise events or reschedule.
                if (!IsCurrentReceiver(udpClient)) return;
                // From here on every return, including a rejected packet, leads to a new receive
                // in finally.
                continueReceiving = true;

                string deviationDescription;
                // Identification needs only the header and the sender, so a board that sends
                // telegram types this class does not route is still identified.
                if (!IsIdentificationTelegram(loRecBytes, e, out deviationDescription))
                {
                    LogInvalidTelegram(deviationDescription, loRecBytes != null ? loRecBytes.Length : 0, e);
                    return;
                }
                if (ShowMessInConsole) Console.WriteLine("Received: {0}", PrintBytes(loRecBytes));

                // Preserve the original compatibility path for known telegram families.
                // Identification above deliberately does not require this narrower validation.
                string hardwareSpecificError;
                // Checked outside the lock because it reads only the packet.
                bool canProcessInputs = CanProcessInputTelegram(loRecBytes, out hardwareSpecificError);

                try
                {
                    MotherEventArgs announcement = null;
                    lock (moInputProcessingSync)
                    {
                        // Rechecked under the lock, because Close may have run since the check
                        // above.
                        if (!IsCurrentReceiver(udpClient)) return;
                        string lsMotherDen = loRecBytes[2].ToString("X2") + loRecBytes[3].ToString("X2");
                        if (!MotherBoardIP.Equals(e.Address) || !string.Equals(Den, lsMotherDen, StringComparison.OrdinalIgnoreCase))
                        {
                            SetHostIP(e, loRecBytes);
                            // A new identity gets its own MotherConnected announcement.
                            mbMotherConnectedRaised = false;
                        }
                        // Unroutable packets leave the capabilities as they were.
                        if (canProcessInputs) UpdateHardwareCapabilities(loRecBytes);
                        MessageReceived = true;
                        // The first accepted telegram wakes AsyncReceiveInputs even if its inputs
                        // cannot be processed.
                        moFirstPacketReceived.Set();
                        // Without a subscriber the board stays unannounced, so a later telegram or
                        // RaiseMotherConnectedIfIdentified can still announce it.
                        if (IsIdentifiedUnsafe() && !mbMotherConnectedRaised && MotherConnected != null)
                        {
                            mbMotherConnectedRaised = true;
                            announcement = new MotherEventArgs(MotherBoardIP.ToString(), Owner, Den);
                        }
                    }
                    // Raise copied values after releasing the receive lock.
                    if (announcement != null) InvokeEventSafely(MotherConnected, this, announcement, "MotherConnected");
                    // Inputs are handled after the announcement, so MotherConnected subscribers
                    // run before any DigInputsChanged caused by the same telegram. The currency
                    // check is repeated because the lock was released in between.
                    if (canProcessInputs)
                    {
                        lock (moInputProcessingSync)
                        {
                            if (IsCurrentReceiver(udpClient)) ManageInputs(loRecBytes);
                        }
                    }
                    else LogInvalidTelegram(hardwareSpecificError, loRecBytes.Length, e);
                }
                catch (Exception ex)
                {
                    // Per-packet receive/endpoint processing is isolated from other
                    // SimCardMother instances and remains bound to its own UdpClient.
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: ProcessReceivedTelegram: " + ex.Message
                            + " \r\n " + string.Format("{0} \r\n\r\n {1}", ex.TargetSite, ex.StackTrace), true));
                }
            }
            catch (ObjectDisposedException)
            {
                // The client was disposed by StopReceiver or Close; the loop ends silently.
                continueReceiving = false;
            }
            catch (SocketException e)
            {
                // A socket error ends the loop. Only the current receiver logs and stops itself,
                // so an old client's error cannot stop a newer one.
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
                if (IsCurrentReceiver(udpClient))
                {
                    // Other errors keep receiving as long as this client is current.
                    continueReceiving = true;
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: ReceiveCallback: " + e.Message + " \r\n " + string.Format("{0} \r\n\r\n {1}", e.TargetSite, e.StackTrace), true));
                }
            }
            finally
            {
                // Re-arms only a client that is still current and not closing.
                if (continueReceiving && IsCurrentReceiver(udpClient)) BeginReceive(udpClient);
            }
        }

        /// <summary>
        /// Applies both checks: identity, and a routable type with enough bytes. Used by the
        /// one-shot ReceiveInputs.
        /// </summary>
        private bool IsValidTelegram(byte[] receiveBytes, IPEndPoint sender, out string validationError)
        {
            // Compatibility wrapper retained for existing callers:
            // identity plus the narrower hardware-family input condition.
            if (!IsIdentificationTelegram(receiveBytes, sender, out validationError)) return false;
            return CanProcessInputTelegram(receiveBytes, out validationError);
        }

        private bool IsIdentificationTelegram(byte[] receiveBytes, IPEndPoint sender, out string validationError)
        {
            validationError = null;
            if (receiveBytes == null) { validationError = "null buffer"; return false; }
            if (receiveBytes.Length < 4)
            {
                validationError = string.Format("telegram too short to identify a SimCard ({0} bytes)", receiveBytes.Length);
                return false;
            }
            if (receiveBytes[0] != ConsS.SCTEL_HEAD[0] || receiveBytes[1] != ConsS.SCTEL_HEAD[1])
            {
                validationError = string.Format("invalid header 0x{0:X2} 0x{1:X2}", receiveBytes[0], receiveBytes[1]);
                return false;
            }
            if (sender != null && MotherBoardIP != null && !IPAddress.Any.Equals(MotherBoardIP) &&
                !MotherBoardIP.Equals(sender.Address))
            {
                validationError = string.Format("telegram received from {0}, expected {1}", sender.Address, MotherBoardIP);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Byte 4 names the source, which fixes the minimum length: a mother telegram needs
        /// SCMB_TELEGRAM_LEN bytes, either 64-input daughter INP64_TELEGRAM_LEN, and the ADC
        /// daughter ADC_TELEGRAM_LEN. Longer telegrams pass. Any other source byte is rejected,
        /// with a message saying the board was still identified.
        /// </summary>
        private bool CanProcessInputTelegram(byte[] receiveBytes, out string validationError)
        {
            validationError = null;
            if (receiveBytes == null || receiveBytes.Length < 5)
            {
                validationError = "telegram has no input-source byte";
                return false;
            }

            var source = (InputsSource)receiveBytes[4];
            int requiredLength;
            switch (source)
            {
                case InputsSource.InputMother:
                    requiredLength = ConsS.SCMB_TELEGRAM_LEN;
                    break;
                case InputsSource.InputInp64_1:
                case InputsSource.InputInp64_2:
                    requiredLength = ConsS.INP64_TELEGRAM_LEN;
                    break;
                case InputsSource.InputAdc11:
                    requiredLength = ConsS.ADC_TELEGRAM_LEN;
                    break;
                default:
                    validationError = string.Format("unhandled SimCard telegram type 0x{0:X2}; ", receiveBytes[4]) +
                                      "the board was identified but this packet was not routed as input data";
                    return false;
            }

            if (receiveBytes.Length < requiredLength)
            {
                validationError = string.Format("input telegram type {0} has {1} bytes, ", (byte)source, receiveBytes.Length) +
                                  string.Format("minimum required is {0}", requiredLength);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts every ignored telegram but logs at most once per five-second window. The one
        /// message in a window carries the running total, which includes the silent packets before
        /// it; their individual reasons are not logged.
        /// </summary>
        private void LogInvalidTelegram(string reason, int length, IPEndPoint sender)
        {
            long count = Interlocked.Increment(ref mlInvalidTelegramCount);
            bool shouldLog = false;
            DateTime nowUtc = DateTime.UtcNow;
            lock (moInvalidTelegramLogSync)
            {
                if (nowUtc - moLastInvalidTelegramLogUtc >= InvalidTelegramLogInterval)
                {
                    moLastInvalidTelegramLogUtc = nowUtc;
                    shouldLog = true;
                }
            }
            if (!shouldLog) return;

            string senderText = sender == null ? "unknown endpoint" : sender.ToString();
            OnLogMessage(this, new FsLogEventArgs("Ignored malformed SimCard UDP telegram from " +
                senderText + ": " + reason + ". " + string.Format("Length={0}, ignored since start={1}.", length, count)));
        }

        /// <summary>
        /// Current means this exact client is stored and Close has not started. Every publish and
        /// re-arm step checks it.
        /// </summary>
        private bool IsCurrentReceiver(UdpClient udpClient)
        {
            lock (moUdpSync) return !mbClosing && ReferenceEquals(moUdpClient, udpClient);
        }

        /// <summary>
        /// Starts the next asynchronous receive. A client disposed meanwhile is ignored. A socket
        /// or invalid-operation error is logged and stops the receiver, but only if the client is
        /// still current.
        /// </summary>
        private void BeginReceive(UdpClient udpClient)
        {
            if (!IsCurrentReceiver(udpClient)) return;
            try
            {
                udpClient.BeginReceive(ReceiveCallback, udpClient);
            }
            catch (ObjectDisposedException) { }
            catch (SocketException e)
            {
                if (IsCurrentReceiver(udpClient))
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: BeginReceive: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
                    StopReceiver(udpClient);
                }
            }
            catch (InvalidOperationException e)
            {
                if (IsCurrentReceiver(udpClient))
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format("Exception SimCardMother: BeginReceive: {0} \r\n {1} \r\n\r\n {2}", e.Message, e.TargetSite, e.StackTrace), true));
                    StopReceiver(udpClient);
                }
            }
        }

        /// <summary>
        /// Detaches the receiver under moUdpSync and closes it outside the lock. With
        /// expectedClient it acts only if that client is still current, so a late error from an old
        /// socket cannot stop a newer receiver. mbClosing is left unchanged, so AsyncReceiveInputs
        /// may bind a new receiver afterwards.
        /// </summary>
        private void StopReceiver(UdpClient expectedClient = null)
        {
            UdpClient closingClient;
            lock (moUdpSync)
            {
                if (expectedClient != null && !ReferenceEquals(moUdpClient, expectedClient)) return;
                closingClient = moUdpClient;
                moUdpClient = null;
                MessageReceived = false;
                // A socket error must not leave the initial 3-second wait blocked for its full timeout.
                moFirstPacketReceived.Set();
            }
            try
            {
                closingClient?.Close();
            }
            catch (ObjectDisposedException) { }
            finally
            {
                closingClient?.Dispose();
            }
        }

        /// <summary>
        /// Routes an accepted telegram by its source byte. Exceptions are logged rather than
        /// thrown, so one bad telegram does not reach the receive loop. ADC daughter telegrams are
        /// processed only when SimCardsMger.IsR32Firmware accepts Firmware, which the constructor
        /// sets to "1.6".
        /// </summary>
        private void ManageInputs(byte[] receiveBytes)
        {
            try
            {
                switch ((InputsSource)receiveBytes[4])
                {
                    case InputsSource.InputMother:
                        SCMB_Inputs(receiveBytes);
                        break;
                    case InputsSource.InputInp64_1:
                        Inp64Daughter_Inputs(receiveBytes, SimCardBoardID.DInputID1);
                        break;
                    case InputsSource.InputInp64_2:
                        Inp64Daughter_Inputs(receiveBytes, SimCardBoardID.DInputID2);
                        break;
                    case InputsSource.InputAdc11:
                        if (!SimCardsMger.IsR32Firmware(Firmware))
                        {
                            OnLogMessage(this, new FsLogEventArgs(string.Format(
                                "SimCardMother {0}: ADC daughter telegram ignored because firmware {1} has no exact ADC simulator endpoint.",
                                Den, Firmware), false));
                            break;
                        }
                        ADC11Daughter_Inputs(receiveBytes);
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
        /// Order matters: the daughter set from byte 5 is updated before the mother's digital
        /// inputs are read, and analog inputs are read only while AnalogInputsActivated is true.
        /// </summary>
        private void SCMB_Inputs(byte[] receiveBytes)
        {
            try
            {
                CheckDaughters(receiveBytes);
                ReadDI(receiveBytes);           // Read Mother's digital inputs
                if (AnalogInputsActivated)
                    ReadAI(receiveBytes);       // Read Mother's analog inputs
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Handles a 64-input daughter telegram, creating the daughter and raising
        /// DaughterConnected if this telegram arrives first. When ReadDI reports something, the
        /// event lists every pin on an initial snapshot, and otherwise the bits where previous and
        /// current differ. For example, if input 6 goes from 0 to 1, bit 5 of the XOR is set and
        /// pin 6 is added with State true. Unmappable pins are logged. With neither a snapshot nor
        /// previous bits, the event is raised with no inputs.
        /// </summary>
        private void Inp64Daughter_Inputs(byte[] receiveBytes, SimCardBoardID iID)  // DigInputsDaughter
        {
            try
            {
                DigInputsDaughter loDaughter = (DigInputsDaughter)FindDaughter(iID);
                if (loDaughter == null)
                {
                    loDaughter = (DigInputsDaughter)OnDaughterConnected(iID);
                }
                // Read before ReadDI, so the event records whether this was the first telegram
                // after a reset.
                bool lbInitialSnapshot = !loDaughter.HasDigitalInputSnapshot;

                if (loDaughter.ReadDI(receiveBytes))  // Read DigInputsDaughter's inputs
                {
                    InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, loDaughter.Den, iID)
                        { IsInitialSnapshot = lbInitialSnapshot };

                    if (lbInitialSnapshot || loDaughter.PrevDigInputsBits != null)
                    {  // Only the first digital telegram replays 64 changes after a reconnect; normal steady-state traffic remains diff-only.
                        // Copying the previous bits keeps Xor from altering them.
                        var changedBitsArray = lbInitialSnapshot
                            ? new BitArray(64, true)
                            : new BitArray(loDaughter.PrevDigInputsBits);
                        if (!lbInitialSnapshot) changedBitsArray.Xor(loDaughter.CuDigInputsBits);
                        byte indexPos = 0;
                        foreach (var bit in changedBitsArray)
                        {
                            if ((bool)bit)
                            {
                                var changedPin = loDaughter.FindIOPin((byte)(indexPos + 1), "DI");
                                if (changedPin != null)
                                {
                                    changedPin.State = loDaughter.CuDigInputsBits[indexPos];

                                    e.AddInput(changedPin, iID);
                                }
                                else
                                {
                                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                                        "Unable to map changed input {0} on {1}.", indexPos + 1, loDaughter.Den)));
                                }
                            }
                            indexPos++;
                        }
                    }
                    InvokeEventSafely(DigInputsChanged, this, e, "DigInputsChanged");
                    // The current bits become the reference for the next comparison, after the
                    // event.
                    loDaughter.PrevDigInputsBits = loDaughter.CuDigInputsBits;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void ADC11Daughter_Inputs(byte[] receiveBytes ) // AnalogInputsDaughter      
        {
            // A daughter whose telegram comes before the mother telegram that reports it is
            // connected here, with its DaughterConnected, as a digital input daughter is.
            var analogDaughter = (AnalogInputsDaughter)(FindDaughter(SimCardBoardID.AnalogInputsID)
                                 ?? OnDaughterConnected(SimCardBoardID.AnalogInputsID));
            // Every ADC telegram raises AnalogInputsChanged. No change detection happens here, and
            // the event carries only identity data.
            analogDaughter.ReadAnalogInputs(receiveBytes);
            InvokeEventSafely(AnalogInputsChanged, this, new InputsEventArgs(MotherBoardIP.ToString(), Owner,
                              analogDaughter.Den, SimCardBoardID.AnalogInputsID), "AnalogInputsChanged");
        }

        /// <summary>
        /// Reads the presence mask in byte 5 and connects or removes daughters, but only when it
        /// differs from the previous mask. Bit 0 is tested as Pos1 and each following bit as the
        /// next DaughterPos value; positions without a case are ignored. With byte 5 = 0x01, a
        /// missing DigOutputsID1 daughter is created, and any daughter at a handled position whose
        /// bit is clear is removed with DaughterDisconnected. DaughterConfChanged follows only once
        /// the mother has a designation. Returns true when the mask changed.
        /// </summary>
        private bool CheckDaughters(byte[] receiveBytes)
        {
            bool lbRetVal = false;
            CuDaughterBits = null;
            // The byte is widened to a 16-bit short, so on a little-endian host bits 0 to 7 are
            // byte 5 and bits 8 to 15 are always zero.
            CuDaughterBits = new BitArray(BitConverter.GetBytes((short)receiveBytes[5]));
            if (!CompareBitArrays(CuDaughterBits, PrevDaughterBits))  // Variations found
            {
                // Stored before the daughters are updated.
                PrevDaughterBits = CuDaughterBits;
                SimCardDaughter loItem = null;
                DaughterPos iDaughterPos = DaughterPos.Pos1;

                foreach (var loBit in CuDaughterBits)
                {
                    switch (iDaughterPos)
                    {
                        case DaughterPos.Pos1:
                            loItem = FindDaughter(SimCardBoardID.DigOutputsID1);
                            if ((loItem == null) && ((bool)loBit))    // new digital output daughter detected
                                OnDaughterConnected(SimCardBoardID.DigOutputsID1);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.DigOutputsID1);
                            break;

                        case DaughterPos.Pos2:
                            loItem = FindDaughter(SimCardBoardID.DigOutputsID2);
                            if ((loItem == null) && ((bool)loBit))    // new digital output daughter detected
                                OnDaughterConnected(SimCardBoardID.DigOutputsID2);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.DigOutputsID2);
                            break;

                        case DaughterPos.Pos3:
                            loItem = FindDaughter(SimCardBoardID.ServosID);
                            if ((loItem == null) && ((bool)loBit))    // new servos daughter detected
                                OnDaughterConnected(SimCardBoardID.ServosID);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.ServosID);
                            break;

                        case DaughterPos.Pos4:

                            loItem = FindDaughter(SimCardBoardID.DisplayID1);
                            if ((loItem == null) && ((bool)loBit))    // new displays daughter detected
                                OnDaughterConnected(SimCardBoardID.DisplayID1);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.DisplayID1);
                            break;

                        case DaughterPos.Pos6:
                            loItem = FindDaughter(SimCardBoardID.AnalogInputsID);
                            if ((loItem == null) && ((bool)loBit))    // new analog inputs daughter detected
                                OnDaughterConnected(SimCardBoardID.AnalogInputsID);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.AnalogInputsID);
                            break;
                        case DaughterPos.Pos7:

                            loItem = FindDaughter(SimCardBoardID.DisplayID2);
                            if ((loItem == null) && ((bool)loBit))    // new displays daughter detected
                                OnDaughterConnected(SimCardBoardID.DisplayID2);
                            else
                            if ((loItem != null) && (!(bool)loBit))
                                RemoveDaughter(SimCardBoardID.DisplayID2);
                            break;
                        default:
                            break;
                    }
                    iDaughterPos++;
                }

                lbRetVal = true;

                // don't raise the event until the mother has been identified
                if (!string.IsNullOrEmpty(Den))
                {
                    InvokeEventSafely(DaughterConfChanged, this, new InputsEventArgs(MotherBoardIP.ToString(), Owner, Den, SimCardBoardID.MotherID),
                                      "DaughterConfChanged");
                }
            }
            return lbRetVal;
        }

        /// <summary>
        /// Takes telegram bytes 8 to 15 as 64 inputs, input 1 being the lowest bit of byte 8. On an
        /// initial snapshot or any change, DI1 gets bytes 8 to 11 and DI2 gets bytes 12 to 15. The
        /// event is raised only for an identified mother, and only then is the snapshot marked as
        /// taken, so before identification the full replay stays pending. Example: byte 8 going
        /// from 0x01 to 0x03 sets bit 1 of the XOR and reports input 2 as true. Returns true when
        /// the connectors were updated.
        /// </summary>
        private bool ReadDI(byte[] receiveBytes)
        {
            bool lbRetVal = false;
            try
            {
                CuDigInputsBits = null;
                CuDigInputsBits = new BitArray(receiveBytes.Skip(8).Take(8).ToArray());
                bool lbInitialSnapshot = !hasDigitalInputSnapshot;

                if (lbInitialSnapshot || !CompareBitArrays(CuDigInputsBits, PrevDigInputsBits))  // Variations found
                {
                    FindConnector(BoardConnID.Conn1).SetPinsState(new BitArray(receiveBytes.Skip(8).Take(4).ToArray()));
                    FindConnector(BoardConnID.Conn2).SetPinsState(new BitArray(receiveBytes.Skip(12).Take(4).ToArray()));
                    lbRetVal = true;

                    if (!string.IsNullOrEmpty(Den))
                    {
                        InputsEventArgs e = new InputsEventArgs(MotherBoardIP.ToString(), Owner, Den, SimCardBoardID.MotherID)
                            { IsInitialSnapshot = lbInitialSnapshot };
                        hasDigitalInputSnapshot = true;
                        if (lbInitialSnapshot || PrevDigInputsBits != null)
                        {  // Mother reconnect must replay the complete cached vector; afterwards only changed bits are emitted.
                            var changedBitsArray = lbInitialSnapshot
                                ? new BitArray(64, true)
                                : new BitArray(PrevDigInputsBits);
                            if (!lbInitialSnapshot) changedBitsArray.Xor(CuDigInputsBits);
                            byte indexPos = 0;
                            foreach (var bit in changedBitsArray)
                            {
                                if ((bool)bit)
                                {
                                    var changedPin = FindIOPin((byte)(indexPos + 1), "DI");
                                    if (changedPin != null)
                                    {
                                        changedPin.State = CuDigInputsBits[indexPos];

                                        e.AddInput(changedPin, SimCardBoardID.MotherID);
                                    }
                                    else
                                    {
                                        OnLogMessage(this, new FsLogEventArgs(string.Format(
                                            "Unable to map changed Mother input {0} on {1}.",
                                            indexPos + 1, Den)));
                                    }
                                }
                                indexPos++;
                            }
                        }
                        InvokeEventSafely(DigInputsChanged, this, e, "DigInputsChanged");
                    }
                    // Updated even for an unidentified mother, so later telegrams compare against
                    // the latest state.
                    PrevDigInputsBits = CuDigInputsBits;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return lbRetVal;
        }


        /// <summary>
        /// Takes bytes 16 to 25 as the analog block and reports a change in any bit with one
        /// AnalogInputsChanged event, raised only once the mother has a designation. The values
        /// stay in CuAnalogInputsBytes for GetPotVal.
        /// </summary>
        private bool ReadAI(byte[] receiveBytes)
        {
            bool lbRetVal = false;

            CuAnalogInputsBytes = receiveBytes.Skip(16).Take(10).ToArray();
            CuAnalogInputBits = null;
            CuAnalogInputBits = new BitArray(CuAnalogInputsBytes);
            if (!CompareBitArrays(CuAnalogInputBits, PrevAnalogInputBits))  // Variations found
            {
                PrevAnalogInputBits = CuAnalogInputBits;
                lbRetVal = true;
                if (!string.IsNullOrEmpty(Den))
                {
                    InvokeEventSafely(AnalogInputsChanged, this, new InputsEventArgs(MotherBoardIP.ToString(), Owner,
                                      Den, SimCardBoardID.MotherID), "AnalogInputsChanged");
                }
            }
            return lbRetVal;
       }

        /// <param name="iPot">(0 to 3)</param>
        public int GetPotVal(byte iPot)
        {
            // Each pot is a two-byte slot: iPot 1 reads bytes 2 and 3. The value is little-endian,
            // so bytes 0x34 and 0x12 give 4660.
            BitArray resultBits = new BitArray(CuAnalogInputsBytes.Skip(iPot * 2).Take(2).ToArray());
            // iPot 5 and above skip past all ten bytes, leaving an empty BitArray, so the result
            // is 0.
            return getIntFromBitArray(resultBits);
        }

        /// <summary>
        /// Copies at most 32 bits into an int, lowest bit first. For the 16 bits of one pot, the
        /// result is 0 to 65535.
        /// </summary>
        private int getIntFromBitArray(BitArray bitArray)
        {
            int[] array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }

        private static bool IsValidOutputNumber(int iOutNr)
        {
            // Real boards expose 64 digital outputs.
            return iOutNr >= 1 && iOutNr <= 64;
        }

        /// <summary>
        /// Always yields ten bytes: a three-byte block is padded with seven zeros, a twelve-byte
        /// block loses its last two, and null gives all zeros.
        /// </summary>
        private static byte[] NormalizeOutputBytes(byte[] bytesToSend)
        {
            // Existing users test/copy fixed bytes 4..13 regardless of the supplied length.
            byte[] loBytes = new byte[10];
            if (bytesToSend != null)
                Array.Copy(bytesToSend, 0, loBytes, 0, Math.Min(bytesToSend.Length, loBytes.Length));
            return loBytes;
        }
        /// <summary>
        /// Sets one of the Mother outputs
        /// </summary>
        /// <param name="iOutNr">Pin number</param>
        /// <param name="bVal">Pin state: true = high, </param>
        /// <returns></returns>
        private byte[] CreateOutTel(OutType iOutsType, int iOutNr, bool bVal)
        {
            // Sets the output bit in CuDigOutputsBits before anything is sent, so the cache
            // changes even if the telegram is then suppressed or the send fails. Layout: header at
            // 0 and 1, board ID at 2, output type at 3, eight output bytes at 4 to 11, two zero
            // bytes at 12 and 13, and the footer from 14. For output 10 set high, bit 9 makes
            // telegram byte 5 gain 0x02.
            byte[] loTelegram = new byte[28];
            byte[] loBytesArray = new byte[10];

            CuDigOutputsBits.Set(iOutNr-1, bVal);               // Set the bit 
            CuDigOutputsBits.CopyTo(loBytesArray, 0);           // Copies the 64 bits into the byte array

            ConsS.SCTEL_HEAD.CopyTo(loTelegram, 0);
            loTelegram[2] = (byte)ID;
            loTelegram[3] = (byte)iOutsType;
            loBytesArray.CopyTo(loTelegram, 4);
            ConsS.SCTEL_FOOT.CopyTo(loTelegram, 14);

            return loTelegram;
        }

        /// <summary>
        /// Replaces the whole output cache with the first eight normalized bytes; bytes 8 and 9 of
        /// the block still go on the wire at 12 and 13. The layout is the same as in the
        /// single-output overload.
        /// </summary>
        private byte[] CreateOutTel(OutType iOutsType, byte[] bytesToSend)
        {
            byte[] loBytes = NormalizeOutputBytes(bytesToSend);
            byte[] loTelegram = new byte[28];

            // Keep the cache aligned with the actual wire payload, not with the caller's
            // input array length.
            CuDigOutputsBits = new BitArray(loBytes.Take(8).ToArray());

            ConsS.SCTEL_HEAD.CopyTo(loTelegram, 0);
            loTelegram[2] = (byte)ID;
            loTelegram[3] = (byte)iOutsType;
            loBytes.CopyTo(loTelegram, 4);
            ConsS.SCTEL_FOOT.CopyTo(loTelegram, 14);
            return loTelegram;
        }

        /// <summary>
        /// Starts a display telegram from the group's last sent payload, or from zeros when
        /// previous values are not kept or the group is unknown. Byte 3 is 1 and byte 13 carries
        /// DisplaysBrightness. Callers write the group number into byte 4 and the display codes
        /// into 5 to 12.
        /// </summary>
        private byte[] CreateDispTel(bool bKeepPrevValInGroup, SimCardDispGroup iGroup)
        {
            byte[] loTelegram = new byte[28];

            try
            {
                byte[] loBytesArray;
                if (bKeepPrevValInGroup)
                    loBytesArray = GetCuDispBytes(iGroup);
                else
                    loBytesArray = new byte[10];
                if (loBytesArray == null) loBytesArray = new byte[10];

                ConsS.SCTEL_HEAD.CopyTo(loTelegram, 0);
                loTelegram[2] = (byte)ID;
                loTelegram[3] = 1;
                loBytesArray.CopyTo(loTelegram, 4);
                loTelegram[13] = (byte)DisplaysBrightness; // Display Brightness
                ConsS.SCTEL_FOOT.CopyTo(loTelegram, 14);
            }
            catch (Exception)
            {
                throw;
            }
            return loTelegram;
        }

        /// <summary>
        /// Sends a byte array: ther corresponadnce is array[0]=Pin#1, ..., array[7]=Pin#8
        /// </summary>
        /// <param name="bytesToSend"></param>
        /// <returns>The number of bytes sent</returns>
        public int Send(OutType iOutsType, byte[] bytesToSend)
        {
            // A null block sends nothing and leaves all state unchanged. Under SendSync, the
            // current outputs are saved as previous and the telegram is built; for digital
            // outputs, it is dropped when equal to the last sent one, and the cached copy is
            // refreshed only after a positive send. Returns 0 for both suppression and failure,
            // and, unlike the single-output overload, raises no DigOutChanged. Example: sending
            // {0x01} and then ten bytes starting with 0x01 builds identical wire bytes, so the
            // second call returns 0.
            int liSentBytes = 0;
            if (bytesToSend == null) return 0;
            lock (SendSync)
            {
                PrevDigOutputsBits = new BitArray(CuDigOutputsBits);
                // Build the telegram before comparing the wire bytes, so an equivalent short
                // block and its zero-padded wire form are suppressed consistently. A failed
                // UDP send intentionally leaves the previous transmission state unchanged.
                byte[] candidate = CreateOutTel(iOutsType, bytesToSend);
                if (iOutsType == OutType.OutputsDigital && TelegramEquals(maLastSentDigOutTelegram, candidate))
                    return 0;
                liSentBytes = Send(candidate);
                if (liSentBytes > 0 && iOutsType == OutType.OutputsDigital)
                    maLastSentDigOutTelegram = (byte[])candidate.Clone();
            }
            return liSentBytes;
        }

        /// <summary>
        /// Sends an equal byte array (bool value) to all users. Setting the bit in 
        /// CuDigOutputsBits corresponding to iOutNr 1 ...64
        /// </summary>
        /// <param name="iOutNr">User number 1 ... 64</param>
        /// <param name="bVal">Value to send</param>
        /// <returns></returns>
        public int Send(OutType iOutsType, int iOutNr, bool bVal)
        {
            // Outputs outside 1 to 64 return 0 without touching any state.
            if (!IsValidOutputNumber(iOutNr)) return 0;

            int liSentBytes;
            lock (SendSync)
            {
                PrevDigOutputsBits = new BitArray(CuDigOutputsBits);
                byte[] candidate = CreateOutTel(iOutsType, iOutNr, bVal);
                if (iOutsType == OutType.OutputsDigital && TelegramEquals(maLastSentDigOutTelegram, candidate))
                    return 0;
                liSentBytes = Send(candidate);
                if (liSentBytes > 0 && iOutsType == OutType.OutputsDigital)
                    maLastSentDigOutTelegram = (byte[])candidate.Clone();
            }
            // DigOutChanged is raised outside SendSync, and only for a telegram that actually went
            // out.
            if (liSentBytes > 0)
                InvokeEventSafely(DigOutChanged, this, new OutputEventArgs(iOutNr, bVal), "DigOutChanged");
            return liSentBytes;
        }

        /// <summary>
        /// Shortcut for one digital output.
        /// </summary>
        public int SendDigOut(int iOutNr, bool bVal)
        {
            return Send(OutType.OutputsDigital, iOutNr, bVal);
        }

        /// <summary>
        /// Command-short: iOutNr ON now and, after iMils milliseconds, OFF.
        /// </summary>
        /// <param name="iOutNr">User number 1 ... 64</param>
        /// <param name="iMils">Milliseconds</param>
        /// <returns></returns>
        public int SendShortCmd(int iOutNr, int iMils)
        {
            // Sends ON now and returns only those bytes. The OFF is sent later in the background,
            // and a fault in that task is logged by ObservePulseTask.
            int immediateBytes;
            var pulseTask = StartShortCommand(iOutNr, iMils, out immediateBytes);
            ObservePulseTask(pulseTask, iOutNr);
            return immediateBytes;
        }

        /// <summary>
        /// Asynchronous command-short completing after the ON and subsequent OFF UDP sends.
        /// Closing the mother cancels its worker and resets the output to OFF.
        /// </summary>
        public Task<int> SendShortCmdAsync(int iOutNr, int iMils)
        {
            // The task result counts ON and OFF bytes together.
            int ignoredImmediateBytes;
            return StartShortCommand(iOutNr, iMils, out ignoredImmediateBytes);
        }

        /// <summary>
        /// Returns 0 for an invalid output or a negative duration. Otherwise it registers a new
        /// cancellation source for the output, cancels that output's pending pulse outside the lock
        /// so it skips its OFF, sends ON synchronously, and hands the delay to
        /// CompleteShortCommandAsync. Example: a 200 ms pulse on output 5 retapped after 100 ms
        /// gives one OFF at about 300 ms. The second ON builds the same telegram and is suppressed,
        /// so its immediate byte count is 0.
        /// </summary>
        private Task<int> StartShortCommand(int iOutNr, int iMils, out int initialSentBytes)
        {
            initialSentBytes = 0;
            if (!IsValidOutputNumber(iOutNr) || iMils < 0) return Task.FromResult(0);

            var pulseCancellation = new CancellationTokenSource();
            CancellationTokenSource previousPulse = null;
            lock (moOutputPulseSync)
            {
                // Checked under the same lock CancelOutputPulses drains with, and Close sets
                // mbClosing before draining. So a pulse is either registered before the drain and
                // cancelled there, or it sees the flag and is refused.
                if (mbClosing)
                {
                    pulseCancellation.Dispose();
                    return Task.FromResult(0);
                }
                // A newer pulse for the same output supersedes the old one. Cancel it but
                // do not send its delayed OFF afterwards, so repeated taps behave
                // deterministically; different outputs remain independent.
                moOutputPulseCancellations.TryGetValue(iOutNr, out previousPulse);
                moOutputPulseCancellations[iOutNr] = pulseCancellation;
            }
            // The previous pulse may have finished meanwhile and disposed its source.
            try { previousPulse?.Cancel(); } catch (ObjectDisposedException) { }

            initialSentBytes = SendDigOut(iOutNr, true);
            return CompleteShortCommandAsync(iOutNr, iMils, initialSentBytes, pulseCancellation);
        }

        /// <summary>
        /// Waits iMils ms, then sends OFF unless cancelled; a zero duration sends OFF right after
        /// ON. In finally it removes the map entry only if the entry still holds this source, so a
        /// newer pulse stays registered, and then disposes the source. Returns ON plus OFF bytes,
        /// or only the ON bytes when superseded or closed.
        /// </summary>
        private async Task<int> CompleteShortCommandAsync(int iOutNr, int iMils, int initialSentBytes,
                                                          CancellationTokenSource pulseCancellation)
        {
            int sentBytes = initialSentBytes;
            try
            {
                await Task.Delay(iMils, pulseCancellation.Token).ConfigureAwait(false);
                // The delay can finish just as cancellation is requested; this check keeps a
                // superseded pulse from sending OFF.
                if (!pulseCancellation.IsCancellationRequested)
                    sentBytes += SendDigOut(iOutNr, false);
            }
            catch (OperationCanceledException) { }
            finally
            {
                lock (moOutputPulseSync)
                {
                    CancellationTokenSource current;
                    if (moOutputPulseCancellations.TryGetValue(iOutNr, out current) &&
                        ReferenceEquals(current, pulseCancellation))
                        moOutputPulseCancellations.Remove(iOutNr);
                }
                pulseCancellation.Dispose();
            }
            return sentBytes;
        }

        /// <summary>
        /// The option combination runs the continuation only for a faulted task, logging its base
        /// exception.
        /// </summary>
        private void ObservePulseTask(Task<int> pulseTask, int outputNumber)
        {
            if (pulseTask == null) return;
            pulseTask.ContinueWith(task =>
            {
                OnLogMessage(this, new FsLogEventArgs(string.Format(
                    "Exception SimCardMother: output pulse {0}: {1}", outputNumber,
                    task.Exception?.GetBaseException().Message), true));
            }, CancellationToken.None, TaskContinuationOptions.NotOnRanToCompletion |
               TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.ExecuteSynchronously,
               TaskScheduler.Default);
        }

        /// <summary>
        /// Empties the pulse map under its lock and cancels every entry outside it. With
        /// resetOutputs it also sends OFF to each affected output; a failing OFF is logged and the
        /// rest continue.
        /// </summary>
        private void CancelOutputPulses(bool resetOutputs)
        {
            KeyValuePair<int, CancellationTokenSource>[] pulses;
            lock (moOutputPulseSync)
            {
                // The map is emptied first, so pulses completing meanwhile find no entry to
                // remove; they may still dispose their source before it is cancelled here.
                pulses = moOutputPulseCancellations.ToArray();
                moOutputPulseCancellations.Clear();
            }
            foreach (var pulse in pulses)
            {
                try { pulse.Value.Cancel(); } catch (ObjectDisposedException) { }
            }
            if (!resetOutputs) return;
            foreach (var pulse in pulses)
            {
                // Close calls this before detaching the output client, so these OFF telegrams can
                // still be sent.
                try { SendDigOut(pulse.Key, false); }
                catch (Exception ex)
                {
                    OnLogMessage(this, new FsLogEventArgs(string.Format(
                        "Exception SimCardMother: reset output pulse {0}: {1}", pulse.Key, ex.Message), true));
                }
            }
        }

        /// <summary>
        ///  Sets all outputs High or Low
        /// </summary>
        /// <param name="bVal">The state for the outputs</param>
        /// <returns>The number of bytes sent</returns>
        public int SendAllDigOuts(bool bVal)
        {
            // Goes through the block overload, so the send is suppressed when it equals the last
            // digital telegram, and no DigOutChanged is raised.
            byte[] loBytes;
            if (bVal)
                loBytes = ConsS.DOUTS_ALLON;
            else
                loBytes = ConsS.DOUTS_ALLOFF;
            return Send(OutType.OutputsDigital, loBytes);
        }

        /// <summary>
        /// Sends display telegram
        /// </summary>
        /// <param name="iDispNr">Display number, expected value 1...32</param>
        /// <param name="sVal">string value, must be convertible to a byte, decimal digit from list</param>
        /// <param name="bKeepPrevValInGroup">[Default = true] if set true, in case of a telegram to a display
        /// with the same OutsizebDisp, the previous value are keeped for the remaining displays with this OutsizebDisp,
        /// the telegram send by the mother to the daughter will be OutsizebDisp + (4 x sDigit)
        /// if set false, the telegram will be OutsizebDisp + (4 x FF) + (4 x sDigit)</param>
        /// <param name="bPoint">Used for decimal point. Making sense in combination with the proper segment
        /// of DispCodeArray.</param>
        /// <returns>The number of bytes sent</returns>
        public int SendDisplay(byte iDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bPoint = false)
        {
            // Maps the display number through TryGetDisplayAddress to a group and a byte position,
            // then sends one code. Only the first converted code is used, and bPoint sets its bit
            // 7. Without bKeepPrevValInGroup, the other displays of the group get 0. Under
            // SendSync the telegram is skipped when it matches the group's last successful one,
            // and the group state is stored only after a send with a positive count.
            int loAddr;
            byte loDispGroup;
            byte[] loNewBytes;
            int loSentBytes = 0;
            if (TryGetDisplayAddress(iDispNr, out loDispGroup, out loAddr, out _) && !string.IsNullOrEmpty(sVal))
            {
                loNewBytes = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
                if (loNewBytes.Length > 0)
                {
                    lock (SendSync)
                    {
                        byte[] loBytesArray = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)loDispGroup);
                        // The group number overwrites byte 4, the first byte of the payload range.
                        loBytesArray[4] = loDispGroup;
                        byte loDispVal = loNewBytes[0];
                        if (bPoint)
                            loDispVal |= 0x80;
                        loBytesArray[loAddr] = loDispVal;
                        var groupValue = (SimCardDispGroup)loDispGroup;
                        if (IsDisplayTelegramUnchanged(groupValue, loBytesArray)) return 0;
                        loSentBytes = Send(loBytesArray);
                        if (loSentBytes > 0) MarkDisplayTelegramSent(groupValue, loBytesArray);
                    }
                }
            }
            return loSentBytes;
        }

        /// <summary>
        /// Sends a string value to consecutive displays
        /// </summary>
        /// <param name="iFirstDispNr">Number of first display, from 1 to 32</param>
        /// <param name="sVal">String: chars converted to display bytes</param>
        /// <param name="bKeepPrevValInGroup">Default: true: makes more sense when diferent values displayed on diferent groups of displays</param>
        /// <param name="bReverse">Default: false (normal order); true: reverse, from right to left</param>
        /// <param name="iPointPos">To position "points" for higher radix numbers 1: point on the first number</param>
        /// <returns>0 if error or no data to write, the number of bytes, otherwise</returns>
        public int SendDisplays(byte iFirstDispNr, string sVal, bool bKeepPrevValInGroup = true, bool bReverse = false, short iPointPos = 0)
        {
            // Writes codes for up to loMax characters, starting at the first display's position.
            // iPointPos is used as a zero-based index into the converted codes, so 2 marks the
            // third code with bit 7, while 0 and values past the end mark none. Suppression and
            // state storage work as in SendDisplay.
            int loAddr;
            byte loDispGroup;
            int loSentBytes = 0;

            int loLength, loMax;
            byte[] loDispArray;

            if (TryGetDisplayAddress(iFirstDispNr, out loDispGroup, out loAddr, out loMax) &&
                !string.IsNullOrEmpty(sVal))
            {
                loLength = sVal.Length;
                if (loLength > loMax) loLength = loMax;
                loDispArray = SimCardsMger.ConvertAsciiToDisplays(sVal.Substring(0, loLength), bReverse);

                if (loDispArray.Length > 0)
                {
                    if (iPointPos > 0)
                    {
                        if (iPointPos < loDispArray.Length)
                        {
                            loDispArray[iPointPos] |= 0x80;
                        }
                    }
                    lock (SendSync)
                    {
                        byte[] loBytesArray = CreateDispTel(bKeepPrevValInGroup, (SimCardDispGroup)loDispGroup);
                        loBytesArray[4] = loDispGroup;
                        System.Array.Copy(loDispArray, 0, loBytesArray, loAddr, loDispArray.Length);
                        var groupValue = (SimCardDispGroup)loDispGroup;
                        if (IsDisplayTelegramUnchanged(groupValue, loBytesArray)) return 0;
                        loSentBytes = Send(loBytesArray);
                        if (loSentBytes > 0) MarkDisplayTelegramSent(groupValue, loBytesArray);
                    }
                }
            }
            return loSentBytes;
        }

        /// <summary>
        /// Sends the first display code of a string to all displays
        /// </summary>
        /// <param name="sVal"></param>
        /// <param name="bKeepPrevValInGroup"></param>
        /// <param name="bPoints"></param>
        /// <returns>The number of bytes sent</returns>
        public int SendAllDisp(string sVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
        {
            // Only the first converted code is sent; a string that yields no codes sends nothing.
            byte[] loDispVal = SimCardsMger.ConvertAsciiToDisplays(sVal, false);
            if (loDispVal.Length != 0)
                return SendAllDisp(loDispVal[0], bKeepPrevValInGroup, bPoints);
            else
                return 0;
        }

        /// <summary>
        /// Sends a same value to all displays
        /// </summary>
        /// <param name="iVal"></param>
        /// <returns>The number of bytes sent</returns>
        public int SendAllDisp(byte iVal, bool bKeepPrevValInGroup = true, bool bPoints = false)
        {
            // Sends one telegram per SimCardDispGroup value, carrying iVal (plus bit 7 for
            // bPoints) in display positions 5 to 12. The result sums the bytes of the groups
            // actually sent. Example with previous values kept: a stored code 0x40 and iVal 0x06
            // give 0x46.
            int liSentBytes = 0;
            try
            {
                if (bPoints)
                    iVal |= 0x80;

                // Each group is suppressed and marked independently, so a failed send for one
                // group does not stop the others. With bKeepPrevValInGroup, each group gets its
                // own old segments ORed with iVal.
                foreach (var dGroup in (SimCardDispGroup[])Enum.GetValues(typeof(SimCardDispGroup)))
                {
                    byte[] loBytesArrayAux = CreateDispTel(bKeepPrevValInGroup, dGroup);
                    // Byte 4 holds the group and byte 13 the brightness, so only the eight display
                    // codes are touched.
                    for (int i = 5; i < 13; i++)
                    {
                        if (bKeepPrevValInGroup)
                            loBytesArrayAux[i] = (byte)(loBytesArrayAux[i] | iVal);
                        else
                            loBytesArrayAux[i] = iVal;

                    }
                    loBytesArrayAux[4] = Convert.ToByte(dGroup);
                    var groupValue = (SimCardDispGroup)loBytesArrayAux[4];
                    if (IsDisplayTelegramUnchanged(groupValue, loBytesArrayAux)) continue;
                    int loBytesSent = Send(loBytesArrayAux);
                    liSentBytes += loBytesSent;
                    if (loBytesSent > 0) MarkDisplayTelegramSent(groupValue, loBytesArrayAux);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return liSentBytes;
        }

        /// <summary>
        /// To MIP, Displays daughter, to NG-MIP, displays within Mother and daughters
        /// </summary>
        /// <param name="sVal"></param>
        /// <param name="bKeepPrevValInGroup"></param>
        /// <returns></returns>
        public int SendAllDispIncludingDaughters(string sVal, bool bKeepPrevValInGroup = true)
        {
            // Sends to the mother's display groups and then to each display daughter, summing the
            // bytes; an empty string sends nothing. Daughters are collected under the list lock
            // and called outside it.
            int loSentBytes = 0;
            if (!string.IsNullOrEmpty(sVal))
            {
                loSentBytes = SendAllDisp(sVal, bKeepPrevValInGroup);
                List<SimCardDaughter> loDaughtersList;
                lock (DaughtersList)
                {
                    loDaughtersList = DaughtersList.FindAll(item =>
                    (item.ID == SimCardBoardID.DisplayID1) ||
                    (item.ID == SimCardBoardID.DisplayID2));
                }
                foreach (DisplaysDaughter daughter in loDaughtersList)
                {
                    loSentBytes += daughter.SendAllDisp(sVal, bKeepPrevValInGroup);
                }
            }
            return loSentBytes;
        }

        /// <summary>
        /// NG-MIPs support the independent PWM telegram.
        /// Boards without PWM support are skipped and remain limited to display brightness.
        /// </summary>
        public void SetBacklightBrightness(byte iBrightness, byte channel)
        {
            // An invalid channel throws. A channel the board does not report as PWM-capable is
            // skipped silently and records nothing. Under SendSync, a value equal to the last
            // successfully sent one for that channel is not resent, and the cache is updated only
            // after a positive send.
            if (channel < 1 || channel > 4) throw new ArgumentOutOfRangeException("channel", "PWM channel must be 1..4");
            int index = channel - 1;
            lock (SendSync)
            {
                if (!SupportsBacklightPwm(channel)) return;
                // Preserve the last accepted state and send later changes only, so repeated
                // requests with the same value cause no UDP traffic.
                if (maBacklightStateValid[index] && maLastBacklightBrightness[index] == iBrightness) return;
                byte[] bytesToSend = CreateBackligtTel(iBrightness, channel);
                if (Send(bytesToSend) > 0)
                {
                    maLastBacklightBrightness[index] = iBrightness;
                    maBacklightStateValid[index] = true;
                }
            }
        }
        
        /// <summary>
        /// Builds a six-byte telegram. For example, channel 2 at brightness 128 ends with the bytes
        /// 2 and 128, after the header, mother ID and type 0x10.
        /// </summary>
        private byte[] CreateBackligtTel(byte iBrightness, byte channel)
        {
            if (channel < 1 || channel > 4) throw new ArgumentOutOfRangeException("channel", "PWM channel must be 1..4");
            byte[] loTelegram = new byte[6];

            try
            {
                // SC:(0x53)(0x43) - ID(0)->(0x00)-
                // ChannelPWM(1) type=16 bright, 1-4 Channel PWM
                // BRIGHTNESS
                ConsS.SCTEL_HEAD.CopyTo(loTelegram, 0);
                loTelegram[2] = (byte)SimCardBoardID.MotherID;
                loTelegram[3] = 0x10;
                loTelegram[4] = channel;
                loTelegram[5] = iBrightness;
           }
            catch (Exception)
            {
                throw;
            }
            return loTelegram;
        }

        /// <summary>
        /// For test purpose in SimCardTestsDlg
        /// </summary>
        private static void SendCallback(IAsyncResult ar)
        {
            // Completes a send started on a Socket passed as state and signals the static sendDone
            // event; EndSend errors are rethrown.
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
        /// Called when an ID is read within a valid telegram during the listening.
        /// A new daughter could be connected after the SimCard mother was previously
        /// connected.
        /// </summary>
        /// <param name="iID">ID read</param>
        public SimCardDaughter OnDaughterConnected(SimCardBoardID iID)
        {
            // Creates the daughter type for the ID and wires its events to this mother; any other
            // ID returns null. If another thread added the same ID meanwhile, the new object is
            // unwired and released, and the existing one is returned without an event. Otherwise
            // the daughter is added, and DaughterConnected is raised outside the list lock with
            // the daughter as sender.
            SimCardDaughter loNewDaughter = null;
            SimCardDaughter existingDaughter;

            switch (iID)
            {
                case SimCardBoardID.DInputID1:
                case SimCardBoardID.DInputID2:
                    loNewDaughter = new DigInputsDaughter(this, iID);
                    loNewDaughter.LogMessage += OnLogMessage;
                    break;
                case SimCardBoardID.DigOutputsID1:
                case SimCardBoardID.DigOutputsID2:
                    loNewDaughter = new DigOutputsDaughter(this, iID);
                    ((DigOutputsDaughter)loNewDaughter).DigOutChanged += this.OnDigOutChanged;
                    loNewDaughter.LogMessage += OnLogMessage;
                    break;
                case SimCardBoardID.DisplayID1:
                case SimCardBoardID.DisplayID2:
                    loNewDaughter = new DisplaysDaughter(this, iID);
                    loNewDaughter.LogMessage += OnLogMessage;
                    break;
                case SimCardBoardID.ServosID:
                    var loServoDaug = new ServosDaughter(this);
                    loServoDaug.ServoValChanged += this.OnServoChanged;
                    loNewDaughter = loServoDaug;
                    loNewDaughter.LogMessage += OnLogMessage;
                    break;
                case SimCardBoardID.AnalogInputsID:
                    loNewDaughter = new AnalogInputsDaughter(this);
                    loNewDaughter.LogMessage += OnLogMessage;
                    break;
                default:
                    break;
            }

            if (loNewDaughter == null)
                return null;

            lock (DaughtersList)
            {
                existingDaughter = DaughtersList.Find(item => (item.ID == iID));
                if (existingDaughter == null) DaughtersList.Add(loNewDaughter);
            }

            if (existingDaughter != null)
            {
                // The duplicate never joined the list, so releasing it raises nothing.
                ReleaseDaughter(loNewDaughter);
                return existingDaughter;
            }

            InvokeEventSafely(DaughterConnected, loNewDaughter, new DaughterEventArgs(Owner, MotherBoardIP.ToString(),
                              Den, loNewDaughter.Den, iID), "DaughterConnected");
            return loNewDaughter;           
        }

        /// <param name="iID">ID read</param>
        private bool RemoveDaughter(SimCardBoardID iID = SimCardBoardID.MotherID)
        {
            // Removes the daughter with the ID under the list lock, then raises
            // DaughterDisconnected with it as sender and releases it. Returns false if no such
            // daughter was present.
            bool lbRetVal = true;
            SimCardDaughter loDaughter = null;
            lock (DaughtersList)
            {
                loDaughter = DaughtersList.Find(item => (item.ID == iID));
                if (loDaughter != null)
                    DaughtersList.Remove(loDaughter);
            }

            if (loDaughter != null)
            {
                InvokeEventSafely(DaughterDisconnected, loDaughter, new DaughterEventArgs(Owner, MotherBoardIP.ToString(),
                                  Den, loDaughter.Den, iID), "DaughterDisconnected");
                ReleaseDaughter(loDaughter);
            }
            else
                lbRetVal = false;
            return lbRetVal;
        }
        #endregion

        /// <summary>
        /// Shuts down in an order where each step depends on the one before. mbClosing is published
        /// first, so callbacks and new pulses stop. Pulses are cancelled and their outputs turned
        /// OFF while the output client still exists. Waiters are released and the receiver is
        /// closed, then an in-flight telegram is awaited. The output client is detached under
        /// SendSync and closed, daughters are released without DaughterDisconnected events, and
        /// then the base class closes. A repeated call returns true at once.
        /// </summary>
        public override bool Close()
        {
            UdpClient oldUdpClient;
            SimCardDaughter[] loDaughters;

            // Publish shutdown before taking the other locks, so a final queued
            // callback observes the receiver as closing.
            lock (moUdpSync)
            {
                if (mbClosing) return true;
                mbClosing = true;
            }

            // Must run before the output client is detached, or the OFF telegrams would have no
            // client.
            CancelOutputPulses(true);
            moFirstPacketReceived.Set();
            StopReceiver();

            // An empty lock returns only after any telegram holding the input lock has finished.
            lock (moInputProcessingSync) { } // wait for an in-flight telegram before releasing resources

            lock (SendSync)
            {
                oldUdpClient = moOutputClient;
                moOutputClient = null;
                moBoardEndPoint = null;
            }
            try { oldUdpClient?.Close(); }
            catch (ObjectDisposedException) { }
            finally { oldUdpClient?.Dispose(); }

            lock (DaughtersList)
            {
                loDaughters = DaughtersList.ToArray();
                DaughtersList.Clear();
            }
            foreach (var daughter in loDaughters)
            {
                try
                {
                    // A failing daughter is logged, and the others are still released.
                    ReleaseDaughter(daughter);
                }
                catch (Exception ex)
                {
                    OnLogMessage(this, new FsLogEventArgs("Exception SimCardMother: Close daughter " + daughter.Den
                                                          + ": " + ex.Message, true));
                }
            }

            return base.Close();
        }

        /// <summary>
        /// Unsubscribes the mother's handlers before closing and disposing, so late events from the
        /// daughter no longer reach this mother.
        /// </summary>
        private void ReleaseDaughter(SimCardDaughter daughter)
        {
            if (daughter == null) return;
            daughter.LogMessage -= OnLogMessage;
            var digital = daughter as DigOutputsDaughter;
            if (digital != null) digital.DigOutChanged -= OnDigOutChanged;
            var servos = daughter as ServosDaughter;
            if (servos != null) servos.ServoValChanged -= OnServoChanged;
            daughter.Close();
            daughter.Dispose();
        }

        /// <summary>
        /// Only an explicit dispose calls Close, which touches other managed objects; the finalizer
        /// path goes straight to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

    }
}
