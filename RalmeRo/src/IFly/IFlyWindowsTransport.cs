using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RalmeRo.IFly
{
    /// <summary>
    /// The channel to the iFly aircraft: UDP on this machine, 127.0.0.1 and the port in the IFLY_PORT
    /// environment variable (35000 by default). It asks for the snapshot with "SNAP" (+ the window
    /// handle, 8 bytes) and is answered "DATA" + platform (int) + the IFlyData bytes; a command goes
    /// as "CMND" + sequence, command (int), click sound (double), value 2 and value 3 (int) and is
    /// acknowledged "DONE" + sequence. Answers are taken by its own receive thread, not through the
    /// window's messages.
    /// </summary>
    public sealed class IFlyWindowsTransport : IDisposable
    {
        public const int DefaultPort = 35000;

        private readonly IntPtr miHwnd;
        private readonly IPEndPoint moAircraft;
        private readonly UdpClient moUdp;
        private readonly Thread moReceiver;
        private readonly object moLock = new object();
        private byte[] mbLastAnswer;
        private DateTime mdtLastAnswer;
        private int miSequence;
        private int miAcknowledged;
        private volatile bool mbDisposed;

        public IFlyWindowsTransport(IntPtr hwnd)
        {
            miHwnd = hwnd;
            int port;
            if (!int.TryParse(Environment.GetEnvironmentVariable("IFLY_PORT"), out port) || port < 1 || port > 65535)
                port = DefaultPort;
            moAircraft = new IPEndPoint(IPAddress.Loopback, port);
            moUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            moUdp.Client.ReceiveTimeout = 250;
            moReceiver = new Thread(Receive) { IsBackground = true, Name = "iFly transport" };
            moReceiver.Start();
        }

        public string Endpoint
        {
            get { return moAircraft.ToString(); }
        }

        public bool RequestSnapshot()
        {
            byte[] request = new byte[12];
            Encoding.ASCII.GetBytes("SNAP", 0, 4, request, 0);
            BitConverter.GetBytes(miHwnd.ToInt64()).CopyTo(request, 4);
            return Transmit(request);
        }

        /// <summary>The newest "DATA" answer without its tag, if it came within maxAge.</summary>
        public byte[] LastAnswer(TimeSpan maxAge)
        {
            lock (moLock)
                return mbLastAnswer != null && DateTime.UtcNow - mdtLastAnswer <= maxAge ? mbLastAnswer : null;
        }

        /// <summary>Sends one command and waits up to timeoutMs for the aircraft to acknowledge it.</summary>
        public bool SendCommand(int command, double clickSound, int value2, int value3, int timeoutMs)
        {
            int sequence = Interlocked.Increment(ref miSequence);
            byte[] message = new byte[32];
            Encoding.ASCII.GetBytes("CMND", 0, 4, message, 0);
            BitConverter.GetBytes(sequence).CopyTo(message, 4);
            BitConverter.GetBytes(command).CopyTo(message, 8);
            BitConverter.GetBytes(clickSound).CopyTo(message, 12);
            BitConverter.GetBytes(value2).CopyTo(message, 20);
            BitConverter.GetBytes(value3).CopyTo(message, 24);
            if (!Transmit(message))
                return false;
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (moLock)
            {
                while (miAcknowledged < sequence)
                {
                    TimeSpan left = deadline - DateTime.UtcNow;
                    if (mbDisposed || left <= TimeSpan.Zero)
                        return false;
                    Monitor.Wait(moLock, left);
                }
            }
            return true;
        }

        private bool Transmit(byte[] message)
        {
            if (mbDisposed)
                return false;
            try
            {
                moUdp.Send(message, message.Length, moAircraft);
                return true;
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                return false;
            }
        }

        private void Receive()
        {
            while (!mbDisposed)
            {
                byte[] message;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    message = moUdp.Receive(ref from);
                }
                catch (Exception) when (!mbDisposed)
                {
                    // A timeout or a refused datagram (no aircraft listening) lands here; keep listening.
                    continue;
                }
                catch (Exception)
                {
                    return;
                }
                if (!from.Equals(moAircraft) || message.Length < 8)
                    continue;
                string tag = Encoding.ASCII.GetString(message, 0, 4);
                lock (moLock)
                {
                    if (tag == "DATA")
                    {
                        mbLastAnswer = new byte[message.Length - 4];
                        Buffer.BlockCopy(message, 4, mbLastAnswer, 0, mbLastAnswer.Length);
                        mdtLastAnswer = DateTime.UtcNow;
                    }
                    else if (tag == "DONE")
                    {
                        miAcknowledged = Math.Max(miAcknowledged, BitConverter.ToInt32(message, 4));
                        Monitor.PulseAll(moLock);
                    }
                }
            }
        }

        public void Dispose()
        {
            if (mbDisposed)
                return;
            mbDisposed = true;
            lock (moLock)
                Monitor.PulseAll(moLock);
            moUdp.Close();
            moReceiver.Join(1000);
        }
    }
}
