/*
 * Sends ICMP echoes and creates UDP clients that leave through a chosen local IPv4 address instead
 * of the adapter the OS routing table would pick. Both entry points validate input with
 * RequireIpv4, and CreateOutputClient maps the address to an adapter index through
 * FindInterfaceIndex. Native handles, buffers and sockets are released on failure paths.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text;

namespace SimCards
{
    /// <summary>Low-level network helpers.</summary>
    public static class SimCardNetwork
    {
        /// <summary>
        /// Applied at IP level in CreateOutputClient; its value is an adapter index in network byte
        /// order.
        /// </summary>
        private const SocketOptionName UnicastInterface = (SocketOptionName)31;

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern IntPtr IcmpCreateFile();

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern bool IcmpCloseHandle(IntPtr handle);

        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint IcmpSendEcho2Ex(
            IntPtr handle, IntPtr evt, IntPtr callback, IntPtr context,
            uint source, uint destination, byte[] request, ushort size,
            IntPtr options, IntPtr reply, uint replySize, uint timeout);

        /// <summary>Sends an ICMP echo from a specific adapter address instead of the OS route.</summary>
        public static bool PingFrom(IPAddress localAddress, IPAddress boardAddress, int timeout = 120)
        {
            RequireIpv4(localAddress);
            RequireIpv4(boardAddress);
            if (timeout < 1) throw new ArgumentOutOfRangeException("timeout");

            IntPtr handle = IcmpCreateFile();
            // IcmpCreateFile signals failure with a handle of -1.
            if (handle == new IntPtr(-1)) throw new Win32Exception(Marshal.GetLastWin32Error());

            IntPtr reply = IntPtr.Zero;
            try
            {
                byte[] payload = Encoding.ASCII.GetBytes("RalmeRo");
                // The same 256 is passed as replySize, so the native call cannot write past this
                // buffer.
                reply = Marshal.AllocHGlobal(256);
                uint count = IcmpSendEcho2Ex(handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
                    BitConverter.ToUInt32(localAddress.GetAddressBytes(), 0),
                    BitConverter.ToUInt32(boardAddress.GetAddressBytes(), 0),
                    payload, (ushort)payload.Length, IntPtr.Zero, reply, 256, (uint)timeout);
                // A timeout and a send error both yield zero replies and are reported as false,
                // not thrown.
                if (count == 0) return false;
                // Offsets 0 and 4 are the address and status fields of the echo reply record;
                // status 0 means success.
                int status = Marshal.ReadInt32(reply, 4);
                int answer = Marshal.ReadInt32(reply, 0);
                return status == 0 && answer == BitConverter.ToInt32(boardAddress.GetAddressBytes(), 0);
            }
            finally
            {
                // Runs on every path, including the early false return.
                if (reply != IntPtr.Zero) Marshal.FreeHGlobal(reply);
                IcmpCloseHandle(handle);
            }
        }

        /// <summary>Creates a UDP client bound to the adapter used for board traffic.</summary>
        public static UdpClient CreateOutputClient(IPAddress localAddress)
        {
            // Without a local address the client stays unbound and normal routing applies.
            if (localAddress == null) return new UdpClient();
            RequireIpv4(localAddress);
            int index = FindInterfaceIndex(localAddress);
            UdpClient client = new UdpClient(AddressFamily.InterNetwork);
            try
            {
                // Example: index 5 is passed as 0x05000000 on a little-endian host.
                client.Client.SetSocketOption(SocketOptionLevel.IP, UnicastInterface,
                    IPAddress.HostToNetworkOrder(index));
                client.Client.Bind(new IPEndPoint(localAddress, 0));
                return client;
            }
            catch
            {
                // Closes the socket if the option or bind fails; throw keeps the original stack
                // trace.
                client.Dispose();
                throw;
            }
        }

        /// <summary>Finds the operational IPv4 adapter index for a specific local address.</summary>
        public static int FindInterfaceIndex(IPAddress localAddress)
        {
            RequireIpv4(localAddress);
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The first adapter that is up and lists the address wins.
                if (nic.OperationalStatus != OperationalStatus.Up) continue;
                IPInterfaceProperties properties = nic.GetIPProperties();
                foreach (UnicastIPAddressInformation ip in properties.UnicastAddresses)
                {
                    if (ip.Address.Equals(localAddress))
                        return properties.GetIPv4Properties().Index;
                }
            }
            throw new ArgumentException("Local IPv4 address is not on an active adapter: " + localAddress);
        }

        private static void RequireIpv4(IPAddress address)
        {
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork || address.Equals(IPAddress.Any))
                throw new ArgumentException("A concrete IPv4 address is required.");
        }
    }
}
