// Stand-in for Microsoft Flight Simulator's side of SimConnect (see Program.cs): listens on
// 127.0.0.1, opens each SimConnect stand-in client with the set version, answers its data
// requests (TITLE), sends AircraftLoaded and the PMDG client data block (fields set by name), and
// reports every line a client sends, such as the PMDG events it transmits.
// Lines are tab-separated. Client to simulator: HELLO name | REQUEST_DATA id datum... |
// SUBSCRIBE event | REQUEST_CLIENT_DATA id name field... | EVENT name value | BYE.
// Simulator to client: OPEN major | DATA id value... | SYSTEM_EVENT name file |
// CLIENT_DATA id field=value... | QUIT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MsfsSim
{
    public class MsfsSimServer : IDisposable
    {
        public const string PortVariable = "MSFSSIM_PORT";
        public const int DefaultPort = 33500;

        private class Client
        {
            public StreamWriter Writer;
            public string Name = "?";
            public readonly HashSet<string> SystemEvents = new HashSet<string>();
            public string ClientDataRequest;
            public string[] ClientDataFields = new string[0];
        }

        private readonly TcpListener moOutputClient;
        private readonly List<Client> moClients = new List<Client>();
        private readonly Dictionary<string, string> moFields = new Dictionary<string, string>();
        private readonly List<string> moLog = new List<string>();

        /// <summary>Application major version sent on open: 11 = MSFS 2020, 12 = MSFS 2024.</summary>
        public uint Version { get; set; } = 11;
        public string Title { get; private set; } = string.Empty;

        /// <summary>Raised with a readable line for each message received.</summary>
        public event Action<string> Received;

        public MsfsSimServer(int iPort)
        {
            moOutputClient = new TcpListener(IPAddress.Loopback, iPort);
            moOutputClient.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "MsfsSim" }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient oTcp = moOutputClient.AcceptTcpClient();
                    var oClient = new Client { Writer = new StreamWriter(oTcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" } };
                    lock (moClients)
                        moClients.Add(oClient);
                    new Thread(() => ReadLoop(oClient, new StreamReader(oTcp.GetStream(), Encoding.UTF8))) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void ReadLoop(Client oClient, StreamReader oReader)
        {
            try
            {
                string sLine;
                while ((sLine = oReader.ReadLine()) != null)
                    Handle(oClient, sLine.Split('\t'));
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }

            lock (moClients)
                moClients.Remove(oClient);
            Report($"{oClient.Name}: link closed");
        }

        private void Handle(Client oClient, string[] f)
        {
            lock (moClients)
            {
                switch (f[0])
                {
                    case "HELLO":
                        oClient.Name = f[1];
                        Send(oClient, "OPEN", Version);
                        Report($"{oClient.Name}: open (version {Version})");
                        break;
                    case "REQUEST_DATA":
                        Send(oClient, new[] { "DATA", f[1] }.Concat(f.Skip(2).Select(d => d == "TITLE" ? Title : string.Empty)).ToArray());
                        Report($"{oClient.Name}: data request {f[1]} ({string.Join(", ", f.Skip(2))})");
                        break;
                    case "SUBSCRIBE":
                        oClient.SystemEvents.Add(f[1]);
                        Report($"{oClient.Name}: subscribe {f[1]}");
                        break;
                    case "REQUEST_CLIENT_DATA":
                        oClient.ClientDataRequest = f[1];
                        oClient.ClientDataFields = f.Skip(3).ToArray();
                        Report($"{oClient.Name}: client data request {f[1]} {f[2]} ({oClient.ClientDataFields.Length} fields)");
                        if (moFields.Count > 0)
                            SendClientData(oClient);
                        break;
                    case "EVENT":
                        Report($"{oClient.Name}: event {f[1]} value {f[2]}");
                        break;
                    case "BYE":
                        Report($"{oClient.Name}: close");
                        break;
                }
            }
        }

        private void Send(Client oClient, params object[] fields)
        {
            try { oClient.Writer.WriteLine(string.Join("\t", fields)); }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private void SendClientData(Client oClient)
        {
            Send(oClient, new object[] { "CLIENT_DATA", oClient.ClientDataRequest }.Concat(moFields.Select(p => p.Key + "=" + p.Value)).ToArray());
        }

        private void Report(string sLine)
        {
            lock (moLog)
                moLog.Add(sLine);
            Received?.Invoke(sLine);
        }

        /// <summary>Waits until a received line contains the text; for tests driving it in-process.</summary>
        public bool WaitFor(string sText, int iTimeoutMs = 5000)
        {
            for (DateTime dtEnd = DateTime.UtcNow.AddMilliseconds(iTimeoutMs); DateTime.UtcNow < dtEnd; Thread.Sleep(20))
            {
                lock (moLog)
                    if (moLog.Any(l => l.Contains(sText)))
                        return true;
            }
            return false;
        }

        /// <summary>Loads an aircraft: clients subscribed to AircraftLoaded are told.</summary>
        public void SetTitle(string sTitle)
        {
            lock (moClients)
            {
                Title = sTitle;
                foreach (Client oClient in moClients.Where(c => c.SystemEvents.Contains("AircraftLoaded")))
                    Send(oClient, "SYSTEM_EVENT", "AircraftLoaded", @"SimObjects\Airplanes\" + sTitle + @"\aircraft.cfg");
            }
        }

        /// <summary>
        /// Sets a client data field ("name" or "name[i]") and sends the block to the clients that
        /// requested it. False for a name no requesting client knows.
        /// </summary>
        public bool SetField(string sName, string sValue)
        {
            lock (moClients)
            {
                List<Client> oTargets = moClients.Where(c => c.ClientDataRequest != null).ToList();
                if (oTargets.Count > 0 && !oTargets.Any(c => c.ClientDataFields.Any(d => Matches(d, sName))))
                    return false;

                bool bChanged = !moFields.TryGetValue(sName, out string sOld) || sOld != sValue;
                moFields[sName] = sValue;
                if (bChanged)
                    oTargets.ForEach(SendClientData);
                return true;
            }
        }

        // "name" matches a plain field; "name[i]" an array field declared as "name[n]" with i < n.
        private static bool Matches(string sDeclared, string sName)
        {
            string[] asDecl = sDeclared.TrimEnd(']').Split('[');
            string[] asName = sName.TrimEnd(']').Split('[');
            if (asDecl[0] != asName[0] || asDecl.Length != asName.Length)
                return false;
            return asDecl.Length == 1 || int.TryParse(asName[1], out int i) && int.TryParse(asDecl[1], out int n) && i >= 0 && i < n;
        }

        /// <summary>The simulator closes: each client gets QUIT.</summary>
        public void Quit()
        {
            lock (moClients)
                moClients.ForEach(c => Send(c, "QUIT"));
            Dispose();
        }

        public void Dispose()
        {
            moOutputClient.Stop();
            lock (moClients)
            {
                moClients.ForEach(c => { try { c.Writer.Dispose(); } catch (IOException) { } });
                moClients.Clear();
            }
        }
    }
}
