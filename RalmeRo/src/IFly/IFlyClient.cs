/*
 * Keeps a connection state for the aircraft by reading the transport's latest answer on each Poll,
 * checking its length and its leading 4-byte platform code, and unmarshalling the bytes after that
 * code into Snapshot. Any failed check goes through Disconnected, which clears the state and sets
 * Status to the reason. Send depends on that state, so it returns false until a Poll has
 * succeeded. After Dispose, Poll and Send do nothing.
 */
using System;
using System.Runtime.InteropServices;
using SimDefinitions.IFly;

namespace RalmeRo.IFly
{
    /// <summary>
    /// Keeps the iFly 737 MAX snapshot current through the transport: each Poll takes the newest
    /// answer and asks for the next one. The aircraft counts as connected while answers keep coming
    /// from the configured platform (AUTO takes any).
    /// </summary>
    public sealed class IFlyClient : IDisposable
    {
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(1);
        private const int SendTimeoutMs = 500;

        private readonly IFlyPlatform meConfigured;
        private readonly IFlyWindowsTransport moTransport;
        private readonly Action<string> moLog;
        private bool mbDisposed;

        public IFlyClient(IFlyPlatform platform, IFlyWindowsTransport transport, Action<string> log = null)
        {
            meConfigured = platform;
            moTransport = transport ?? throw new ArgumentNullException(nameof(transport));
            moLog = log;
            Status = "iFly 737 MAX: waiting for the aircraft";
        }

        public bool IsConnected { get; private set; }

        public IFlyData? Snapshot { get; private set; }

        public string Status { get; private set; }

        public IFlyPlatform? Platform { get; private set; }

        public void Poll()
        {
            if (mbDisposed)
                return;
            byte[] answer = moTransport.LastAnswer(AnswerTimeout);
            // A valid answer is exactly 4 + size bytes: for example, if IFlyData marshals to 100
            // bytes, only a 104-byte answer is read.
            int size = Marshal.SizeOf(typeof(IFlyData));
            // BitConverter reads the first 4 bytes in the machine's byte order; an answer shorter
            // than that gets AUTO, and the length check below rejects it anyway.
            IFlyPlatform reported = answer != null && answer.Length >= 4 ? (IFlyPlatform)BitConverter.ToInt32(answer, 0) : IFlyPlatform.AUTO;
            if (answer == null)
                Disconnected("iFly 737 MAX not found (no answer from " + moTransport.Endpoint + ")");
            else if (answer.Length != 4 + size || (reported != IFlyPlatform.FS2020 && reported != IFlyPlatform.FS2024))
                Disconnected("iFly 737 MAX: unreadable answer from " + moTransport.Endpoint);
            else if (meConfigured != IFlyPlatform.AUTO && reported != meConfigured)
                Disconnected("iFly 737 MAX found in " + reported + ", IFLY_PLATFORM is " + meConfigured);
            else
            {
                // Pinning stops the garbage collector from moving the array while PtrToStructure
                // reads from its address; the + 4 skips the platform code.
                GCHandle pin = GCHandle.Alloc(answer, GCHandleType.Pinned);
                try
                {
                    Snapshot = (IFlyData)Marshal.PtrToStructure(pin.AddrOfPinnedObject() + 4, typeof(IFlyData));
                }
                finally
                {
                    pin.Free();
                }
                // This is the only place where IsConnected becomes true and Platform gets a value.
                Platform = reported;
                IsConnected = true;
                Status = "iFly 737 MAX connected (" + reported + ")";
            }
            // A new snapshot is requested after every read, including a failed one, so a missing
            // aircraft is asked for again on each Poll.
            if (!moTransport.RequestSnapshot())
                moLog?.Invoke("iFly: the snapshot request could not be sent to " + moTransport.Endpoint);
        }

        /// <summary>
        /// All three values are cleared together, so a snapshot or platform from an earlier
        /// connection never stays visible while IsConnected is false.
        /// </summary>
        private void Disconnected(string status)
        {
            IsConnected = false;
            Snapshot = null;
            Platform = null;
            Status = status;
        }

        public bool Send(int command, double clickSound, int value2, int value3)
        {
            // When not connected, nothing is sent and nothing is logged.
            if (mbDisposed || !IsConnected)
                return false;
            if (moTransport.SendCommand(command, clickSound, value2, value3, SendTimeoutMs))
                return true;
            moLog?.Invoke("iFly: command " + command + " was not acknowledged");
            return false;
        }

        public void Dispose()
        {
            if (mbDisposed)
                return;
            // The flag is set before the transport is disposed, so a second Dispose returns at
            // once and the transport is disposed only once.
            mbDisposed = true;
            moTransport.Dispose();
            Disconnected("iFly disconnected");
        }
    }
}
