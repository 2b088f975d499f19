// Stand-in for a SimCard mother board and its daughter boards (SimCard network I/O hardware),
// on loopback only. It listens on <ip>:1024, sends its input telegrams to 127.0.0.1:<hostPort>
// every 100 ms from that address, and decodes every telegram the host sends it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SimDefinitions;

namespace SimCardBoard
{
    public class StandInBoard : IDisposable
    {
        public const int BoardPort = 1024;

        private readonly UdpClient moClient;
        private readonly IPEndPoint moHostEp;
        private readonly byte[] maDen;
        private readonly HashSet<string> moDaughters;
        private readonly object moSync = new object();
        private readonly Dictionary<string, byte[]> moInputs = new Dictionary<string, byte[]>();
        private readonly List<string> mlLines = new List<string>();
        private readonly Thread moSender;
        private readonly Thread moReceiver;
        private volatile bool mbStop;

        public string Owner { get; }
        public string Firmware { get; }
        public IPAddress IP { get; }
        public int HostPort { get; }
        public Action<string> Output { get; set; } = Console.WriteLine;

        /// <param name="sDaughters">comma list of do1, do2, servo, disp1, disp2, adc, di1, di2, pwm, ngmip</param>
        public StandInBoard(string sIP, int iHostPort, string sDen, string sOwner, string sDaughters, string sFirmware = "1.6")
        {
            IP = IPAddress.Parse(sIP);
            HostPort = iHostPort;
            Owner = sOwner;
            Firmware = sFirmware;
            maDen = new[] { Convert.ToByte(sDen.Substring(0, 2), 16), Convert.ToByte(sDen.Substring(2, 2), 16) };
            moDaughters = new HashSet<string>((sDaughters ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (string src in new[] { "mb", "di1", "di2" }) moInputs[src] = new byte[8];
            foreach (string src in new[] { "mba", "adc" }) moInputs[src] = new byte[10];
            moHostEp = new IPEndPoint(IPAddress.Loopback, iHostPort);
            moClient = new UdpClient(new IPEndPoint(IP, BoardPort));
            moSender = new Thread(SendLoop) { IsBackground = true };
            moReceiver = new Thread(ReceiveLoop) { IsBackground = true };
            moSender.Start();
            moReceiver.Start();
        }

        public override string ToString()
        {
            return string.Format("{0} mother {1:X2}{2:X2} firmware {3} at {4}:{5} -> 127.0.0.1:{6} daughters [{7}]",
                Owner, maDen[0], maDen[1], Firmware, IP, BoardPort, HostPort, string.Join(",", moDaughters));
        }

        /// <summary>Input 1..64 of source mb, di1 or di2.</summary>
        public void SetInput(string sSource, int iInput, bool bOn)
        {
            lock (moSync)
            {
                byte[] bytes = moInputs[sSource];
                int bit = iInput - 1;
                if (bOn) bytes[bit / 8] |= (byte)(1 << (bit % 8));
                else bytes[bit / 8] &= (byte)~(1 << (bit % 8));
            }
        }

        /// <summary>Pot 0..4 of source mb or adc, as a 16-bit little-endian value.</summary>
        public void SetAnalog(string sSource, int iPot, int iValue)
        {
            lock (moSync)
            {
                byte[] bytes = moInputs[sSource == "mb" ? "mba" : sSource];
                bytes[iPot * 2] = (byte)iValue;
                bytes[iPot * 2 + 1] = (byte)(iValue >> 8);
            }
        }

        /// <summary>Waits until a decoded line containing sText has been received.</summary>
        public bool WaitFor(string sText, int iTimeoutMs = 3000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(iTimeoutMs);
            do
            {
                lock (mlLines) if (mlLines.Any(l => l.Contains(sText))) return true;
                Thread.Sleep(20);
            } while (DateTime.UtcNow < end);
            return false;
        }

        public string[] Lines
        {
            get { lock (mlLines) return mlLines.ToArray(); }
        }

        private byte[] Telegram(int iLength, byte iSource)
        {
            byte[] tel = new byte[iLength];
            tel[0] = 0x53; tel[1] = 0x43;
            tel[2] = maDen[0]; tel[3] = maDen[1];
            tel[4] = iSource;
            return tel;
        }

        private List<byte[]> BuildTelegrams()
        {
            var list = new List<byte[]>();
            lock (moSync)
            {
                byte caps = (byte)((moDaughters.Contains("pwm") ? 0x0F : 0) | (moDaughters.Contains("ngmip") ? 0x10 : 0));
                byte[] mother = Telegram(caps != 0 ? 34 : 28, 0);
                string[] presence = { "do1", "do2", "servo", "disp1", "", "adc", "disp2" };
                for (int i = 0; i < presence.Length; i++)
                    if (moDaughters.Contains(presence[i])) mother[5] |= (byte)(1 << i);
                moInputs["mb"].CopyTo(mother, 8);
                moInputs["mba"].CopyTo(mother, 16);
                if (caps != 0)
                {
                    new byte[] { 0x53, 0x43, 0x41, 0x50, 0x01, caps }.CopyTo(mother, 28);
                }
                list.Add(mother);
                for (byte d = 1; d <= 2; d++)
                {
                    if (!moDaughters.Contains("di" + d)) continue;
                    byte[] di = Telegram(16, d);
                    moInputs["di" + d].CopyTo(di, 8);
                    list.Add(di);
                }
                if (moDaughters.Contains("adc"))
                {
                    byte[] adc = Telegram(30, 3);
                    moInputs["adc"].CopyTo(adc, 16);
                    list.Add(adc);
                }
            }
            return list;
        }

        private void SendLoop()
        {
            while (!mbStop)
            {
                try
                {
                    foreach (byte[] tel in BuildTelegrams()) moClient.Send(tel, tel.Length, moHostEp);
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { }
                Thread.Sleep(100);
            }
        }

        private void ReceiveLoop()
        {
            while (!mbStop)
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    byte[] tel = moClient.Receive(ref ep);
                    string line = Owner + " " + Decode(tel);
                    lock (mlLines) mlLines.Add(line);
                    Output?.Invoke(line);
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { if (mbStop) return; }
            }
        }

        private static string BoardName(byte iID)
        {
            switch ((SimCardBoardID)iID)
            {
                case SimCardBoardID.MotherID: return "mother";
                case SimCardBoardID.DigOutputsID1: return "OUT1";
                case SimCardBoardID.DigOutputsID2: return "OUT2";
                case SimCardBoardID.ServosID: return "SERVO";
                case SimCardBoardID.DisplayID1: return "DISPLAY1";
                case SimCardBoardID.DisplayID2: return "DISPLAY2";
                default: return "board " + iID;
            }
        }

        /// <summary>Decodes a host telegram into one readable line.</summary>
        public static string Decode(byte[] tel)
        {
            if (tel.Length < 4 || tel[0] != 0x53 || tel[1] != 0x43)
                return "bad telegram: " + BitConverter.ToString(tel);
            if (tel.Length == 6 && tel[3] == 0x10)
                return string.Format("{0} backlight channel {1} level {2}", BoardName(tel[2]), tel[4], tel[5]);
            if (tel.Length < 28)
                return "short telegram: " + BitConverter.ToString(tel);

            string name = BoardName(tel[2]);
            if (tel[2] == (byte)SimCardBoardID.ServosID)
            {
                int first = tel[3] * 8 + 1;
                var parts = Enumerable.Range(0, 8).Select(i =>
                    string.Format("{0}={1}{2}", first + i, tel[5 + i], (tel[4] & (1 << i)) != 0 ? "" : "(off)"));
                return name + " servos " + string.Join(" ", parts);
            }
            if (tel[3] == 1)
            {
                int first = (tel[4] - 1) * 8 + 1;
                string digits = string.Concat(Enumerable.Range(5, 8).Select(i => SegmentToText(tel[i])));
                return string.Format("{0} displays {1}-{2} \"{3}\" brightness {4}", name, first, first + 7, digits, tel[13]);
            }
            var on = Enumerable.Range(0, 64).Where(i => (tel[4 + i / 8] & (1 << (i % 8))) != 0).Select(i => (i + 1).ToString()).ToList();
            return name + " outputs on: " + (on.Count == 0 ? "none" : string.Join(",", on));
        }

        private static string SegmentToText(byte iSeg)
        {
            int code = Array.IndexOf(ConsS.ConvertAsciiToDisp, (byte)(iSeg & 0x7F), 32);
            string text = (iSeg & 0x7F) == 0 ? " " : code > 0 ? ((char)code).ToString() : "?";
            return (iSeg & 0x80) != 0 ? text + "." : text;
        }

        public void Dispose()
        {
            mbStop = true;
            moClient.Close();
            moSender.Join(500);
            moReceiver.Join(500);
        }
    }
}
