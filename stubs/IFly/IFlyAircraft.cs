// Stand-in for the iFly 737 MAX aircraft's side of RalmeRo's iFly transport (loopback UDP): it
// answers snapshot requests with IFlyData values a tester sets and acknowledges every command.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using SimDefinitions.IFly;

namespace IFlyStub
{
    /// <summary>
    /// A background thread serves a loopback UDP port, and its 250 ms receive timeout lets it
    /// notice the stop flag that Dispose sets. A "SNAP" request of at least 12 bytes gets back
    /// "DATA", the Platform number and the marshalled IFlyData bytes. A "CMND" request of at least
    /// 28 bytes raises CommandReceived and gets back "DONE" with the request's bytes 4 to 7. Set
    /// and Get reach fields by case-insensitive reflection, under the same lock that guards the
    /// marshalling.
    /// </summary>
    public sealed class IFlyAircraft : IDisposable
    {
        /// <summary>Platform numbers on the wire: 1 = FS2020, 2 = FS2024.</summary>
        public static readonly string[] Platforms = { "AUTO", "FS2020", "FS2024" };

        private readonly UdpClient moUdp;
        private readonly Thread moThread;
        private readonly object moLock = new object();
        private object moData;
        private volatile bool mbStopped;
        private long miLastClient;

        public IFlyAircraft(int port)
        {
            int size = Marshal.SizeOf(typeof(IFlyData));
            moData = FromBytes(new byte[size]);
            moUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            moUdp.Client.ReceiveTimeout = 250;
            moThread = new Thread(Serve) { IsBackground = true, Name = "iFly aircraft" };
            moThread.Start();
        }

        public int Platform { get; set; } = 2;

        /// <summary>Every command received, as (command, click sound, value 2, value 3).</summary>
        public event Action<int, double, int, int> CommandReceived;

        public event Action<string> Log;

        /// <summary>Sets a field by name; "Name[i]" sets one element of an array field.</summary>
        public void Set(string name, string value)
        {
            int index = -1;
            int bracket = name.IndexOf('[');
            if (bracket > 0)
            {
                index = int.Parse(name.Substring(bracket + 1).TrimEnd(']'), CultureInfo.InvariantCulture);
                name = name.Substring(0, bracket);
            }
            FieldInfo field = typeof(IFlyData).GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field == null)
                throw new ArgumentException("IFlyData has no field " + name);
            lock (moLock)
            {
                if (field.FieldType.IsArray)
                {
                    Array array = (Array)field.GetValue(moData);
                    array.SetValue(Convert.ChangeType(value, field.FieldType.GetElementType(), CultureInfo.InvariantCulture), index);
                }
                else
                    field.SetValue(moData, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        public string Get(string name)
        {
            FieldInfo field = typeof(IFlyData).GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (field == null)
                throw new ArgumentException("IFlyData has no field " + name);
            lock (moLock)
            {
                object value = field.GetValue(moData);
                return value is Array array ? string.Join(" ", ToObjects(array)) : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static object[] ToObjects(Array array)
        {
            object[] values = new object[array.Length];
            array.CopyTo(values, 0);
            return values;
        }

        private static object FromBytes(byte[] bytes)
        {
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(pin.AddrOfPinnedObject(), typeof(IFlyData));
            }
            finally
            {
                pin.Free();
            }
        }

        private byte[] Answer()
        {
            int size = Marshal.SizeOf(typeof(IFlyData));
            byte[] answer = new byte[8 + size];
            Encoding.ASCII.GetBytes("DATA", 0, 4, answer, 0);
            BitConverter.GetBytes(Platform).CopyTo(answer, 4);
            GCHandle pin = GCHandle.Alloc(answer, GCHandleType.Pinned);
            try
            {
                lock (moLock)
                    Marshal.StructureToPtr(moData, pin.AddrOfPinnedObject() + 8, false);
            }
            finally
            {
                pin.Free();
            }
            return answer;
        }

        private void Serve()
        {
            while (!mbStopped)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] message;
                try
                {
                    message = moUdp.Receive(ref from);
                }
                catch (Exception) when (!mbStopped)
                {
                    continue;
                }
                catch (Exception)
                {
                    return;
                }
                if (message.Length < 8)
                    continue;
                string tag = Encoding.ASCII.GetString(message, 0, 4);
                try
                {
                    if (tag == "SNAP" && message.Length >= 12)
                    {
                        long window = BitConverter.ToInt64(message, 4);
                        if (Interlocked.Exchange(ref miLastClient, window) != window)
                            Log?.Invoke("client window 0x" + window.ToString("X") + " at " + from);
                        byte[] answer = Answer();
                        moUdp.Send(answer, answer.Length, from);
                    }
                    else if (tag == "CMND" && message.Length >= 28)
                    {
                        CommandReceived?.Invoke(BitConverter.ToInt32(message, 8), BitConverter.ToDouble(message, 12),
                            BitConverter.ToInt32(message, 20), BitConverter.ToInt32(message, 24));
                        byte[] done = new byte[8];
                        Encoding.ASCII.GetBytes("DONE", 0, 4, done, 0);
                        Buffer.BlockCopy(message, 4, done, 4, 4);
                        moUdp.Send(done, done.Length, from);
                    }
                }
                catch (SocketException e)
                {
                    Log?.Invoke("send failed: " + e.Message);
                }
            }
        }

        public void Dispose()
        {
            mbStopped = true;
            moUdp.Close();
            moThread.Join(1000);
        }
    }
}
