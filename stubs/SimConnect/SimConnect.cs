// Stand-in for the MSFS SDK's managed SimConnect class (Microsoft.FlightSimulator.SimConnect).
// MSFS is played by the stand-in simulator (stubs/MsfsSim) over loopback TCP, 127.0.0.1 on the
// port in the MSFSSIM_PORT environment variable (default 33500). Without it running, the
// constructor throws COMException as the real one does. Each message from the simulator is queued
// and announced by posting the caller's window message to its window (Win32 PostMessage, or Mono's
// own XplatUI.PostMessage); ReceiveMessage then raises the events on the caller's thread.
// Protocol: one line per message, fields separated by tabs (see stubs/MsfsSim/Program.cs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Microsoft.FlightSimulator.SimConnect
{
    public class SimConnect : IDisposable
    {
        public const uint SIMCONNECT_UNUSED = 0xFFFFFFFF;
        public const uint SIMCONNECT_OBJECT_ID_USER = 0;

        public const string PortVariable = "MSFSSIM_PORT";
        public const int DefaultPort = 33500;
        private const int E_FAIL = unchecked((int)0x80004005);

        public delegate void RecvOpenEventHandler(SimConnect sender, SIMCONNECT_RECV_OPEN data);
        public delegate void RecvQuitEventHandler(SimConnect sender, SIMCONNECT_RECV data);
        public delegate void RecvNullEventHandler(SimConnect sender, SIMCONNECT_RECV data);
        public delegate void RecvCustomActionEventHandler(SimConnect sender, SIMCONNECT_RECV_CUSTOM_ACTION data);
        public delegate void RecvEventFilenameEventHandler(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME data);
        public delegate void RecvSimobjectDataBytypeEventHandler(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE data);
        public delegate void RecvSystemStateEventHandler(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE data);
        public delegate void RecvClientDataEventHandler(SimConnect sender, SIMCONNECT_RECV_CLIENT_DATA data);

        public event RecvOpenEventHandler OnRecvOpen;
        public event RecvQuitEventHandler OnRecvQuit;
        public event RecvNullEventHandler OnRecvNull;
        public event RecvCustomActionEventHandler OnRecvCustomAction;
        public event RecvEventFilenameEventHandler OnRecvEventFilename;
        public event RecvSimobjectDataBytypeEventHandler OnRecvSimobjectDataBytype;
        public event RecvSystemStateEventHandler OnRecvSystemState;
        public event RecvClientDataEventHandler OnRecvClientData;

        private readonly TcpClient moClient;
        private readonly StreamWriter moWriter;
        private readonly IntPtr mhWnd;
        private readonly uint muUserEvent;
        private readonly ConcurrentQueue<string[]> moInbox = new ConcurrentQueue<string[]>();
        private volatile bool mbQuit, mbLinkLost, mbDisposed;

        private readonly Dictionary<uint, List<string>> moDataDefs = new Dictionary<uint, List<string>>();
        private readonly Dictionary<uint, Type> moDataStructs = new Dictionary<uint, Type>();
        private readonly Dictionary<uint, uint> moDataRequests = new Dictionary<uint, uint>();
        private readonly Dictionary<uint, string> moClientDataNames = new Dictionary<uint, string>();
        private readonly Dictionary<uint, Type> moClientDataStructs = new Dictionary<uint, Type>();
        private readonly Dictionary<uint, uint> moClientDataRequests = new Dictionary<uint, uint>();
        private readonly Dictionary<string, uint> moSystemEvents = new Dictionary<string, uint>();
        private readonly Dictionary<uint, string> moClientEvents = new Dictionary<uint, string>();

        /// <summary>
        /// hEventHandle and ConfigIndex are ignored in this stub, whereas the real class sets that
        /// wait handle when a message arrives and picks connection settings by the index; here only
        /// the window message announces messages.
        /// </summary>
        public SimConnect(string szName, IntPtr hWnd, uint UserEventWin32, WaitHandle hEventHandle, uint ConfigIndex)
        {
            mhWnd = hWnd;
            muUserEvent = UserEventWin32;
            moClient = new TcpClient();
            try
            {
                moClient.Connect(IPAddress.Loopback, Port());
            }
            catch (SocketException exc)
            {
                moClient.Close();
                throw new COMException("Error HRESULT E_FAIL has been returned from a call to a COM component. (" + exc.Message + ")", E_FAIL);
            }

            NetworkStream oStream = moClient.GetStream();
            moWriter = new StreamWriter(oStream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            new Thread(() => ReadLoop(new StreamReader(oStream, Encoding.UTF8))) { IsBackground = true, Name = "SimConnect" }.Start();
            Send("HELLO", szName);
        }

        private static int Port()
        {
            return int.TryParse(Environment.GetEnvironmentVariable(PortVariable), out int iPort) ? iPort : DefaultPort;
        }

        private static uint Id(Enum e) => unchecked((uint)Convert.ToInt64(e, CultureInfo.InvariantCulture));

        private void Send(params object[] fields)
        {
            try
            {
                lock (moWriter)
                    moWriter.WriteLine(string.Join("\t", fields));
            }
            catch (IOException exc)
            {
                mbLinkLost = true;
                throw new COMException("SimConnect link lost: " + exc.Message, E_FAIL);
            }
        }

        private void ReadLoop(StreamReader oReader)
        {
            try
            {
                string sLine;
                while ((sLine = oReader.ReadLine()) != null)
                {
                    mbQuit |= sLine == "QUIT";
                    moInbox.Enqueue(sLine.Split('\t'));
                    Notify();
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }

            if (!mbDisposed && !mbQuit)
            {
                mbLinkLost = true;
                Notify();
            }
        }

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private void Notify()
        {
            if (mbDisposed || mhWnd == IntPtr.Zero)
                return;

            if (Type.GetType("Mono.Runtime") == null)
            {
                PostMessage(mhWnd, muUserEvent, IntPtr.Zero, IntPtr.Zero);
                return;
            }

            Type oXplat = Type.GetType("System.Windows.Forms.XplatUI, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
            MethodInfo oPost = oXplat.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            oPost.Invoke(null, new object[] { mhWnd, Enum.ToObject(oPost.GetParameters()[1].ParameterType, (int)muUserEvent), IntPtr.Zero, IntPtr.Zero });
        }

        /// <summary>
        /// Raises the events for every queued message on the caller's thread. A link lost without
        /// a quit throws COMException, as the real one does when the simulator goes away.
        /// </summary>
        public void ReceiveMessage()
        {
            if (mbDisposed)
                throw new ObjectDisposedException(nameof(SimConnect));

            while (moInbox.TryDequeue(out string[] f))
            {
                switch (f[0])
                {
                    case "OPEN":
                        // Only dwApplicationVersionMajor is set in this stub; the real OPEN
                        // message also carries the application name, the other version numbers and
                        // the SimConnect version.
                        OnRecvOpen?.Invoke(this, new SIMCONNECT_RECV_OPEN { dwApplicationVersionMajor = uint.Parse(f[1]) });
                        break;
                    case "QUIT":
                        OnRecvQuit?.Invoke(this, new SIMCONNECT_RECV());
                        break;
                    case "SYSTEM_EVENT":
                        // Every subscribed system event comes through OnRecvEventFilename in this
                        // stub, whereas the real class raises OnRecvEvent for events that carry no
                        // file name.
                        if (moSystemEvents.TryGetValue(f[1], out uint uEvent))
                            OnRecvEventFilename?.Invoke(this, new SIMCONNECT_RECV_EVENT_FILENAME { uEventID = uEvent, szFileName = f[2] });
                        break;
                    case "DATA":
                        if (moDataRequests.TryGetValue(uint.Parse(f[1]), out uint uDef))
                            OnRecvSimobjectDataBytype?.Invoke(this, new SIMCONNECT_RECV_SIMOBJECT_DATA_BYTYPE
                            {
                                dwRequestID = uint.Parse(f[1]),
                                dwData = new[] { ToStruct(moDataStructs[uDef], DataBytes(f.Skip(2))) }
                            });
                        break;
                    case "CLIENT_DATA":
                        if (moClientDataRequests.TryGetValue(uint.Parse(f[1]), out uint uCDef))
                            OnRecvClientData?.Invoke(this, new SIMCONNECT_RECV_CLIENT_DATA
                            {
                                dwRequestID = uint.Parse(f[1]),
                                dwData = new[] { ToStruct(moClientDataStructs[uCDef], ClientDataBytes(moClientDataStructs[uCDef], f.Skip(2))) }
                            });
                        break;
                }
            }

            if (mbLinkLost)
                throw new COMException("SimConnect link to the simulator lost.", E_FAIL);
        }

        private static object ToStruct(Type oType, byte[] abData)
        {
            GCHandle oPin = GCHandle.Alloc(abData, GCHandleType.Pinned);
            try { return Marshal.PtrToStructure(oPin.AddrOfPinnedObject(), oType); }
            finally { oPin.Free(); }
        }

        // Only STRING256 datums are defined by the callers: 256 ANSI bytes each.
        private static byte[] DataBytes(IEnumerable<string> values)
        {
            var oBytes = new List<byte>();
            foreach (string sValue in values)
            {
                byte[] abText = Encoding.Default.GetBytes(sValue);
                oBytes.AddRange(abText.Take(255));
                oBytes.AddRange(new byte[256 - Math.Min(abText.Length, 255)]);
            }
            return oBytes.ToArray();
        }

        // Builds the registered struct's bytes from "field=value" or "field[i]=value" pairs.
        private static byte[] ClientDataBytes(Type oType, IEnumerable<string> pairs)
        {
            byte[] abData = new byte[Marshal.SizeOf(oType)];
            foreach (string sPair in pairs)
            {
                string[] asPair = sPair.Split(new[] { '=' }, 2);
                string[] asName = asPair[0].TrimEnd(']').Split('[');
                FieldInfo oField = oType.GetField(asName[0]);
                if (asPair.Length < 2 || oField == null)
                    continue;

                var oMarshal = (MarshalAsAttribute)oField.GetCustomAttributes(typeof(MarshalAsAttribute), false).FirstOrDefault();
                Type oElem = oField.FieldType.IsArray ? oField.FieldType.GetElementType() : oField.FieldType;
                UnmanagedType? eAs = oField.FieldType.IsArray ? oMarshal?.ArraySubType : oMarshal?.Value;
                int iIndex = asName.Length > 1 ? int.Parse(asName[1]) : 0;
                try
                {
                    byte[] abValue = ValueBytes(oElem, eAs, asPair[1], oMarshal?.SizeConst ?? 0);
                    Array.Copy(abValue, 0, abData, Marshal.OffsetOf(oType, asName[0]).ToInt32() + iIndex * abValue.Length, abValue.Length);
                }
                catch (FormatException) { }
                catch (OverflowException) { }
            }
            return abData;
        }

        private static byte[] ValueBytes(Type oElem, UnmanagedType? eAs, string sValue, int iSizeConst)
        {
            CultureInfo ic = CultureInfo.InvariantCulture;
            switch (Type.GetTypeCode(oElem))
            {
                case TypeCode.Boolean:
                    bool bValue = sValue == "1" || sValue.Equals("true", StringComparison.OrdinalIgnoreCase);
                    return eAs == UnmanagedType.I1 || eAs == UnmanagedType.U1 ? new[] { (byte)(bValue ? 1 : 0) } : BitConverter.GetBytes(bValue ? 1 : 0);
                case TypeCode.Byte: return new[] { byte.Parse(sValue, ic) };
                case TypeCode.SByte: return new[] { unchecked((byte)sbyte.Parse(sValue, ic)) };
                case TypeCode.Int16: return BitConverter.GetBytes(short.Parse(sValue, ic));
                case TypeCode.UInt16: return BitConverter.GetBytes(ushort.Parse(sValue, ic));
                case TypeCode.Int32: return BitConverter.GetBytes(int.Parse(sValue, ic));
                case TypeCode.UInt32: return BitConverter.GetBytes(uint.Parse(sValue, ic));
                case TypeCode.Single: return BitConverter.GetBytes(float.Parse(sValue, ic));
                case TypeCode.Double: return BitConverter.GetBytes(double.Parse(sValue, ic));
                case TypeCode.String:
                    byte[] abText = new byte[iSizeConst];
                    byte[] abValue = Encoding.Default.GetBytes(sValue);
                    Array.Copy(abValue, abText, Math.Min(abValue.Length, iSizeConst - 1));
                    return abText;
                default: throw new FormatException("Unsupported field type " + oElem);
            }
        }

        /// <summary>
        /// UnitsName, DatumType, fEpsilon and DatumID are ignored in this stub, which keeps only
        /// the datum names; the real class uses units and type to convert each value.
        /// </summary>
        public void AddToDataDefinition(Enum DefineID, string DatumName, string UnitsName, SIMCONNECT_DATATYPE DatumType, float fEpsilon, uint DatumID)
        {
            if (!moDataDefs.TryGetValue(Id(DefineID), out List<string> oDatums))
                moDataDefs[Id(DefineID)] = oDatums = new List<string>();
            oDatums.Add(DatumName);
        }

        public void RegisterDataDefineStruct<T>(Enum dwID)
        {
            moDataStructs[Id(dwID)] = typeof(T);
        }

        public void RequestDataOnSimObjectType(Enum RequestID, Enum DefineID, uint dwRadiusMeters, SIMCONNECT_SIMOBJECT_TYPE type)
        {
            // dwRadiusMeters and type are ignored here, whereas the real call gathers data from
            // every object of that type within the radius.
            moDataRequests[Id(RequestID)] = Id(DefineID);
            Send(new object[] { "REQUEST_DATA", Id(RequestID) }.Concat(moDataDefs[Id(DefineID)]).ToArray());
        }

        public void SubscribeToSystemEvent(Enum EventID, string SystemEventName)
        {
            moSystemEvents[SystemEventName] = Id(EventID);
            Send("SUBSCRIBE", SystemEventName);
        }

        public void MapClientDataNameToID(string szClientDataName, Enum ClientDataID)
        {
            moClientDataNames[Id(ClientDataID)] = szClientDataName;
        }

        /// <summary>
        /// The body is empty in this stub, so the layout comes only from the struct given to
        /// RegisterStruct; the real call adds a datum of that offset and size to the definition.
        /// </summary>
        public void AddToClientDataDefinition(Enum DefineID, uint dwOffset, uint dwSizeOrType, float fEpsilon, uint DatumID)
        {
        }

        public void RegisterStruct<RECV, T>(Enum dwID)
        {
            moClientDataStructs[Id(dwID)] = typeof(T);
        }

        /// <summary>
        /// Tells the simulator which client data block to send, with the registered struct's field
        /// names (an array field as name[length]) so that a tester can set them by name.
        /// </summary>
        public void RequestClientData(Enum ClientDataID, Enum RequestID, Enum DefineID, SIMCONNECT_CLIENT_DATA_PERIOD Period,
            SIMCONNECT_CLIENT_DATA_REQUEST_FLAG Flags, uint origin, uint interval, uint limit)
        {
            // Period, Flags, origin, interval and limit are ignored here, whereas the real call
            // uses them to decide when and how often the block is sent.
            Type oType = moClientDataStructs[Id(DefineID)];
            moClientDataRequests[Id(RequestID)] = Id(DefineID);
            IEnumerable<string> oFields = oType.GetFields().Select(f => f.FieldType.IsArray
                ? f.Name + "[" + ((MarshalAsAttribute)f.GetCustomAttributes(typeof(MarshalAsAttribute), false).FirstOrDefault())?.SizeConst + "]"
                : f.Name);
            Send(new object[] { "REQUEST_CLIENT_DATA", Id(RequestID), moClientDataNames[Id(ClientDataID)] }.Concat(oFields).ToArray());
        }

        public void MapClientEventToSimEvent(Enum EventID, string EventName)
        {
            moClientEvents[Id(EventID)] = EventName;
        }

        public void TransmitClientEvent(uint ObjectID, Enum EventID, uint dwData, Enum GroupID, SIMCONNECT_EVENT_FLAG Flags)
        {
            if (mbDisposed)
                throw new ObjectDisposedException(nameof(SimConnect));
            // ObjectID, GroupID and Flags are ignored in this stub, whereas the real call sends
            // the event to that object with that group's priority.
            Send("EVENT", moClientEvents.TryGetValue(Id(EventID), out string sName) ? sName : Id(EventID).ToString(), dwData);
        }

        public void Dispose()
        {
            if (mbDisposed)
                return;
            mbDisposed = true;
            try { Send("BYE"); } catch (COMException) { }
            moClient.Close();
        }
    }
}
