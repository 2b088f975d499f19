// Stand-in for X-Plane's UDP interface (loopback only): answers RREF subscriptions at their
// frequency with values a tester sets, and prints every DREF and CMND it receives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace XPlaneStub
{
    public class XPlaneStandIn : IDisposable
    {
        private sealed class Rref
        {
            public IPEndPoint Client;
            public int Id;
            public string Name;
            public int Index;
            public int Freq;
            public DateTime Due;
        }

        private readonly UdpClient moSocket;
        private readonly Action<string> moPrint;
        private readonly object moLock = new object();
        private readonly Dictionary<string, float[]> moValues = new Dictionary<string, float[]>();
        private readonly List<Rref> moRrefs = new List<Rref>();
        private readonly Thread moReceiver, moSender;
        private volatile bool mbRunning = true;

        public XPlaneStandIn(int port, Action<string> print)
        {
            moPrint = print;
            moSocket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            // A string dataref comes as one request per character, in a burst.
            moSocket.Client.ReceiveBufferSize = 1 << 20;
            moReceiver = new Thread(ReceiveLoop) { IsBackground = true };
            moSender = new Thread(SendLoop) { IsBackground = true };
            moReceiver.Start();
            moSender.Start();
        }

        public void Set(string name, float value)
        {
            lock (moLock) moValues[name] = new[] { value };
        }

        /// <summary>A string dataref is a byte array: one character per index, 0 after the text.</summary>
        public void SetString(string name, string text)
        {
            lock (moLock) moValues[name] = text.Select(c => (float)c).ToArray();
        }

        private void ReceiveLoop()
        {
            IPEndPoint oRemote = new IPEndPoint(IPAddress.Any, 0);
            while (mbRunning)
            {
                byte[] abData;
                try { abData = moSocket.Receive(ref oRemote); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (abData.Length < 5)
                    continue;
                string sHead = Encoding.ASCII.GetString(abData, 0, 4);
                if (sHead == "RREF" && abData.Length >= 13)
                    OnRref(oRemote, BitConverter.ToInt32(abData, 5), BitConverter.ToInt32(abData, 9), Text(abData, 13));
                else if (sHead == "DREF" && abData.Length >= 9)
                {
                    string sName = Text(abData, 9);
                    float fValue = BitConverter.ToSingle(abData, 5);
                    // A path with an index, such as name[2], is stored here under its whole text,
                    // so an RREF of that element, which OnRref splits into name and index, does
                    // not see the value; X-Plane writes that array element instead.
                    Set(sName, fValue);
                    moPrint("DREF " + sName + " = " + fValue.ToString(CultureInfo.InvariantCulture));
                }
                else if (sHead == "CMND")
                    moPrint("CMND " + Text(abData, 5));
            }
        }

        private void OnRref(IPEndPoint client, int freq, int id, string path)
        {
            string sName = path;
            int iIndex = 0, iBracket = path.IndexOf('[');
            if (iBracket > 0 && path.EndsWith("]"))
            {
                sName = path.Substring(0, iBracket);
                iIndex = int.Parse(path.Substring(iBracket + 1, path.Length - iBracket - 2));
            }
            lock (moLock)
            {
                moRrefs.RemoveAll(r => r.Id == id && r.Client.Equals(client));
                if (freq > 0)
                    moRrefs.Add(new Rref { Client = client, Id = id, Name = sName, Index = iIndex, Freq = freq, Due = DateTime.Now });
            }
            moPrint("RREF " + path + " id " + id + " at " + freq + " Hz from " + client);
        }

        private void SendLoop()
        {
            while (mbRunning)
            {
                List<Tuple<IPEndPoint, byte[]>> oPackets = new List<Tuple<IPEndPoint, byte[]>>();
                lock (moLock)
                {
                    DateTime dtNow = DateTime.Now;
                    foreach (var oGroup in moRrefs.Where(r => r.Due <= dtNow).GroupBy(r => r.Client))
                        foreach (var oChunk in oGroup.Select((r, i) => new { r, i }).GroupBy(x => x.i / 100, x => x.r))
                        {
                            List<byte> oData = new List<byte>(Encoding.ASCII.GetBytes("RREF,"));
                            foreach (Rref r in oChunk)
                            {
                                r.Due = dtNow.AddMilliseconds(1000.0 / r.Freq);
                                float[] afValue;
                                oData.AddRange(BitConverter.GetBytes(r.Id));
                                oData.AddRange(BitConverter.GetBytes(moValues.TryGetValue(r.Name, out afValue) && r.Index < afValue.Length ? afValue[r.Index] : 0f));
                            }
                            oPackets.Add(Tuple.Create(oGroup.Key, oData.ToArray()));
                        }
                }
                foreach (var oPacket in oPackets)
                    try { moSocket.Send(oPacket.Item2, oPacket.Item2.Length, oPacket.Item1); }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { return; }
                Thread.Sleep(10);
            }
        }

        private static string Text(byte[] data, int offset)
        {
            int iEnd = Array.IndexOf(data, (byte)0, offset);
            return Encoding.ASCII.GetString(data, offset, (iEnd < 0 ? data.Length : iEnd) - offset);
        }

        public void Dispose()
        {
            mbRunning = false;
            moSocket.Close();
        }
    }
}
