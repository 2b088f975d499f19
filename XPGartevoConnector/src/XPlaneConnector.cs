/*
 * Talks to X-Plane over one connected UDP socket. Subscribe stores handlers in a dictionary keyed
 * by element Id and sends RREF requests. A background thread decodes the RREF answers and calls
 * the handler of each element whose Update accepts the value, and a timer asks again for any
 * subscription that has gone quiet. Start must run before any packet can leave; subscriptions made
 * earlier are kept and requested then, and Stop cancels them with frequency 0 before it closes the
 * socket. One lock keeps Start, Stop, the timer and socket-failure handling from racing over the
 * socket, receiver and timer fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SimDefinitions.Events;

namespace XPGartevoConnector
{
    /// <summary>
    /// Client of X-Plane's UDP interface at ip:port: RREF subscriptions, DREF writes and CMND
    /// commands. X-Plane answers to the socket's own port; answers are handled on a background thread.
    /// </summary>
    public class XPlaneConnector
    {
        /// <summary>
        /// Used as both the first delay and the repeat period of the timer that Start creates.
        /// </summary>
        private const int CheckInterval_ms = 1000;
        // A subscription that has sent nothing for this long is requested again.
        private static readonly TimeSpan MaxDataRefAge = TimeSpan.FromSeconds(3);

        private readonly IPEndPoint moXPlaneEP;
        /// <summary>
        /// Keyed by element Id, so subscribing a second element with the same Id replaces the first
        /// handler. It is written without moLock and read by the receiver thread.
        /// </summary>
        private readonly ConcurrentDictionary<int, Subscription> moSubscriptions = new ConcurrentDictionary<int, Subscription>();
        private readonly Object moLock = new Object();
        private UdpClient moClient;
        private Thread moReceiver;
        private Timer moTimer;
        /// <summary>
        /// Set once a failure has been reported or Stop has begun, so ServerClosed fires at most
        /// once per Start.
        /// </summary>
        private bool mbClosedReported;
        /// <summary>
        /// Written by the receiver thread when the first RREF packet arrives and read from other
        /// threads, hence volatile. Until it is set, socket errors are taken to mean that X-Plane
        /// is not running yet.
        /// </summary>
        private volatile bool mbAnswered;

        public event EventHandler<FsLogEventArgs> LogMessage;
        public event EventHandler<bool> ServerClosed;

        private sealed class Subscription
        {
            public DataRefElement Element;
            public Action<DataRefElement, float> OnChange;
        }

        private sealed class Unsubscriber : IDisposable
        {
            private Action moAction;
            public Unsubscriber(Action action) { moAction = action; }
            /// <summary>
            /// Exchange clears the action before running it, so a second or concurrent Dispose
            /// finds null and the removal runs only once.
            /// </summary>
            public void Dispose() { Interlocked.Exchange(ref moAction, null)?.Invoke(); }
        }

        public XPlaneConnector(string ip, int port)
        {
            // IPAddress.Parse throws on a malformed ip, so a bad address fails here rather than at
            // Start.
            moXPlaneEP = new IPEndPoint(IPAddress.Parse(ip), port);
        }

        public void Start()
        {
            lock (moLock)
            {
                // A second Start while the connector is running does nothing.
                if (moClient != null)
                    return;
                mbClosedReported = false;
                mbAnswered = false;
                moClient = new UdpClient(AddressFamily.InterNetwork);
                // A connected socket reports X-Plane's ICMP "port unreachable" on receive.
                moClient.Connect(moXPlaneEP);
                moReceiver = new Thread(ReceiveLoop) { IsBackground = true, Name = "XPlaneConnector" };
                // The socket is handed to the thread so that the thread keeps its own reference
                // after Stop sets moClient to null.
                moReceiver.Start(moClient);
                // Subscriptions made before Start, or kept across a Stop that cancelled them, are
                // requested again here.
                foreach (Subscription oSub in moSubscriptions.Values)
                    RequestDataRef(oSub.Element, oSub.Element.Frequency);
                moTimer = new Timer(CheckSubscriptions, null, CheckInterval_ms, CheckInterval_ms);
            }
            Log("X-Plane connector started for " + moXPlaneEP);
        }

        public void Stop(int timeoutMs)
        {
            UdpClient oClient;
            Thread oReceiver;
            lock (moLock)
            {
                if (moClient == null)
                    return;
                // Set before the socket is closed, so the error the receiver hits on Close is not
                // reported as X-Plane going away.
                mbClosedReported = true;
                // A timer callback that is already waiting for moLock enters after this block,
                // sees moClient null and sends nothing.
                moTimer.Dispose();
                moTimer = null;
                // The frequency 0 requests must go out while moClient is still set, because Send
                // drops packets once the field is null.
                foreach (Subscription oSub in moSubscriptions.Values)
                    RequestDataRef(oSub.Element, 0);
                oClient = moClient;
                oReceiver = moReceiver;
                moClient = null;
                moReceiver = null;
            }
            oClient.Close();
            // A ServerClosed handler runs on the receiver thread, and a thread cannot finish while
            // it waits for itself, so in that case no join is attempted.
            if (oReceiver != Thread.CurrentThread && !oReceiver.Join(timeoutMs))
                Log("X-Plane receiver did not stop within " + timeoutMs + " ms", true);
            Log("X-Plane connector stopped");
        }

        public IDisposable Subscribe(DataRefElement dataref, int frequency, Action<DataRefElement, float> onchange)
        {
            // The caller's element itself is stored and changed, so passing the same element to
            // two Subscribe calls shares its Frequency and state.
            dataref.Frequency = frequency;
            // A new subscription hands on the first value it gets, even one seen before.
            dataref.IsInitialized = false;
            AddSubscription(dataref, onchange);
            return new Unsubscriber(() => RemoveSubscription(dataref));
        }

        /// <summary>
        /// A string dataref is a byte array: each character is subscribed as path[i] and fed into
        /// the element, which raises the whole text.
        /// </summary>
        public IDisposable Subscribe(StringDataRefElement dataref, int frequency, Action<StringDataRefElement, string> onchange)
        {
            dataref.Frequency = frequency;
            // The wrapper is kept in a variable so the same delegate instance can be removed on
            // dispose.
            StringDataRefElement.NotifyChangeHandler oHandler = (sender, value) => onchange(sender, value);
            dataref.OnValueChange += oHandler;
            List<DataRefElement> oChars = new List<DataRefElement>();
            for (int i = 0; i < dataref.StringLenght; i++)
            {
                // The loop variable is copied because each lambda runs later. Capturing i directly
                // would make every character update use its final value, StringLenght.
                int index = i;
                DataRefElement oChar = new DataRefElement() { DataRef = dataref.DataRef + "[" + i + "]", Units = dataref.Units, Description = dataref.Description, Frequency = frequency };
                oChars.Add(oChar);
                // The float is truncated to a char, so a value of 65.0 becomes character code 65
                // at position index.
                AddSubscription(oChar, (element, value) => dataref.Update(index, (char)value));
            }
            return new Unsubscriber(() =>
            {
                foreach (DataRefElement oChar in oChars)
                    RemoveSubscription(oChar);
                dataref.OnValueChange -= oHandler;
            });
        }

        public void SetDataRefValue(DataRefElement dataref, float value)
        {
            SetDataRefValue(dataref.DataRef, value);
        }

        /// <summary>
        /// DREF: "DREF\0", the value as float, the path padded to 500 bytes.
        /// </summary>
        public void SetDataRefValue(string dataref, float value)
        {
            // 509 bytes is the 5-byte header, 4 for the float and 500 for the path. The array
            // starts zeroed, so byte 4 and the padding are zero, and a path longer than 500 ASCII
            // bytes makes CopyTo throw.
            byte[] abData = new byte[509];
            Encoding.ASCII.GetBytes("DREF").CopyTo(abData, 0);
            BitConverter.GetBytes(value).CopyTo(abData, 5);
            Encoding.ASCII.GetBytes(dataref).CopyTo(abData, 9);
            Send(abData);
        }

        /// <summary>
        /// CMND: "CMND\0" and the command path.
        /// </summary>
        public void SendCommand(string command)
        {
            // ASCII gives one byte per character, so the buffer fits the command exactly, with the
            // zero separator at byte 4 and no terminator after it.
            byte[] abData = new byte[5 + command.Length];
            Encoding.ASCII.GetBytes("CMND").CopyTo(abData, 0);
            Encoding.ASCII.GetBytes(command).CopyTo(abData, 5);
            Send(abData);
        }

        private void AddSubscription(DataRefElement dataref, Action<DataRefElement, float> onchange)
        {
            moSubscriptions[dataref.Id] = new Subscription() { Element = dataref, OnChange = onchange };
            // Requesting under the lock keeps this from racing Stop. When the connector is not
            // started, Start later sends the request from the dictionary.
            lock (moLock)
            {
                if (moClient != null)
                    RequestDataRef(dataref, dataref.Frequency);
            }
        }

        private void RemoveSubscription(DataRefElement dataref)
        {
            lock (moLock)
            {
                // TryRemove fails for an element that is already removed, so a repeated removal
                // sends no second frequency 0 request.
                if (moSubscriptions.TryRemove(dataref.Id, out _) && moClient != null)
                    RequestDataRef(dataref, 0);
            }
        }

        /// <summary>
        /// RREF: "RREF\0", the frequency (0 ends the subscription), the id, the path padded to 400 bytes.
        /// </summary>
        private void RequestDataRef(DataRefElement dataref, int frequency)
        {
            // 413 bytes is 5 for the header, 4 for the frequency, 4 for the id and 400 for the
            // path. The id comes back in each answer, and ReceiveLoop uses it to find the
            // subscription.
            byte[] abData = new byte[413];
            Encoding.ASCII.GetBytes("RREF").CopyTo(abData, 0);
            BitConverter.GetBytes(frequency).CopyTo(abData, 5);
            BitConverter.GetBytes(dataref.Id).CopyTo(abData, 9);
            Encoding.ASCII.GetBytes(dataref.DataRef).CopyTo(abData, 13);
            Send(abData);
        }

        private void Send(byte[] data)
        {
            // The field is read once so that a concurrent Stop cannot null it between the check
            // and the send. A socket closed in the meantime throws ObjectDisposedException, and
            // OnSocketFailed ignores it because the client no longer matches moClient.
            UdpClient oClient = moClient;
            if (oClient == null)
            {
                Log("X-Plane connector not started; nothing sent", true);
                return;
            }
            try
            {
                oClient.Send(data, data.Length);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                OnSocketFailed(oClient, e);
            }
        }

        private void CheckSubscriptions(object state)
        {
            lock (moLock)
            {
                if (moClient == null)
                    return;
                // With a 3 s limit and a 1 s timer, a subscription last updated at t = 0 is
                // requested again on every tick after t = 3 s until a value arrives.
                DateTime dtNow = DateTime.Now;
                foreach (Subscription oSub in moSubscriptions.Values.Where(s => dtNow - s.Element.LastUpdate > MaxDataRefAge))
                    RequestDataRef(oSub.Element, oSub.Element.Frequency);
            }
        }

        private void ReceiveLoop(object state)
        {
            UdpClient oClient = (UdpClient)state;
            // Receive overwrites this with the sender. Because the socket is connected, only
            // X-Plane's endpoint can deliver.
            IPEndPoint oRemote = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    byte[] abData;
                    try
                    {
                        abData = oClient.Receive(ref oRemote);
                    }
                    catch (SocketException) when (!mbAnswered)
                    {
                        // X-Plane has not answered yet: nothing was lost, so keep waiting for it.
                        continue;
                    }
                    // RREF answer: "RREF" and one byte, then (int id, float value) pairs.
                    if (abData.Length < 5 || Encoding.ASCII.GetString(abData, 0, 4) != "RREF")
                        continue;
                    mbAnswered = true;
                    // Pairs start after the 5-byte header, and the bound stops at the last
                    // complete pair. A 21-byte packet yields pairs at 5 and 13; a 24-byte packet
                    // yields the same two pairs and ignores its 3 trailing bytes.
                    for (int i = 5; i + 8 <= abData.Length; i += 8)
                    {
                        int iId = BitConverter.ToInt32(abData, i);
                        float fValue = BitConverter.ToSingle(abData, i + 4);
                        // An id with no subscription, such as one removed a moment ago, is
                        // skipped. The handler runs only when the element's Update returns true.
                        if (moSubscriptions.TryGetValue(iId, out Subscription oSub) && oSub.Element.Update(iId, fValue))
                        {
                            // Handler exceptions are logged and swallowed so that one failing
                            // handler does not end the receive loop.
                            try { oSub.OnChange(oSub.Element, fValue); }
                            catch (Exception e) { Log("X-Plane dataref handler failed: " + e.Message, true); }
                        }
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                // Reached on any socket error after the first answer, or on
                // ObjectDisposedException after Close; either way the thread ends.
                OnSocketFailed(oClient, e);
            }
        }

        /// <summary>
        /// A socket closed by Stop ends quietly, and so does a refusal before X-Plane first
        /// answered; any other failure means X-Plane went away, which is reported once per Start.
        /// </summary>
        private void OnSocketFailed(UdpClient client, Exception e)
        {
            lock (moLock)
            {
                if (client != moClient || mbClosedReported || (!mbAnswered && e is SocketException))
                    return;
                mbClosedReported = true;
            }
            Log("X-Plane connection closed: " + e.Message, true);
            // Raised outside the lock, so handlers run without holding moLock. A handler that
            // calls Stop here is on the receiver thread, which Stop then does not join.
            ServerClosed?.Invoke(this, true);
        }

        private void Log(string msg, bool critical = false)
        {
            // Messages are dropped when no LogMessage handler is attached.
            LogMessage?.Invoke(this, new FsLogEventArgs(msg, critical));
        }
    }
}
