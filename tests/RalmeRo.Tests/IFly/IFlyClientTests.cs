/*
 * Tests for IFlyClient against an IFlyAircraft from IFlyStub. Each test listens on its own port so
 * the tests stay apart. The client reads its port from the IFLY_PORT environment variable. It does
 * nothing on its own: Poll must be called for it to connect, refresh Snapshot and update Status,
 * and PollUntil does that in a loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IFlyStub;
using RalmeRo.IFly;
using Xunit;

namespace RalmeRo.Tests.IFly
{
    public class IFlyClientTests
    {
        internal static IFlyClient Client(int port, IFlyPlatform platform = IFlyPlatform.AUTO)
        {
            // The variable is process-wide, so the port is set right before each client is built.
            Environment.SetEnvironmentVariable("IFLY_PORT", port.ToString());
            return new IFlyClient(platform, new IFlyWindowsTransport(new IntPtr(0x1234)), null);
        }

        internal static bool PollUntil(IFlyClient client, Func<bool> condition)
        {
            // It polls at most 40 times, 50 ms apart (about 2 s), and stops as soon as the
            // condition holds. The last check means a condition met on the final poll still
            // counts.
            for (int i = 0; i < 40 && !condition(); i++)
            {
                client.Poll();
                Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void WithoutAircraftStatusSaysNotFound()
        {
            using (IFlyClient client = Client(35001))
            {
                // The condition is never true, so all 40 polls run, giving the client its full
                // time to look for an aircraft on a port where none listens.
                PollUntil(client, () => false);
                Assert.False(client.IsConnected);
                Assert.Null(client.Snapshot);
                Assert.Contains("not found", client.Status);
            }
        }

        [Fact]
        public void ConnectsAndReportsModelAndPlatform()
        {
            using (IFlyAircraft aircraft = new IFlyAircraft(35002) { Platform = 1 })
            using (IFlyClient client = Client(35002))
            {
                aircraft.Set("Aircraft_Model", "3");
                Assert.True(PollUntil(client, () => client.IsConnected));
                // An aircraft reporting Platform 1 is shown as FS2020.
                Assert.Equal(IFlyPlatform.FS2020, client.Platform);
                Assert.Equal(3, client.Snapshot.Value.Aircraft_Model);
                Assert.Contains("connected", client.Status);
            }
        }

        [Fact]
        public void OtherPlatformThanConfiguredDoesNotConnect()
        {
            using (IFlyAircraft aircraft = new IFlyAircraft(35003) { Platform = 2 })
            using (IFlyClient client = Client(35003, IFlyPlatform.FS2020))
            {
                // A client fixed to FS2020 does not connect to an aircraft reporting Platform 2,
                // and its status names FS2024.
                Assert.False(PollUntil(client, () => client.IsConnected));
                Assert.Contains("FS2024", client.Status);
            }
        }

        [Fact]
        public void SnapshotValueArrives()
        {
            using (IFlyAircraft aircraft = new IFlyAircraft(35004))
            using (IFlyClient client = Client(35004))
            {
                Assert.True(PollUntil(client, () => client.IsConnected));
                // Values are set as text and arrive typed: the array element as an integer, the
                // pointer as a double. They appear only after a later Poll, hence the wait.
                aircraft.Set("Pack_Switch_Status[1]", "2");
                aircraft.Set("Oxygen_Pointer_Status", "0.75");
                Assert.True(PollUntil(client, () => client.Snapshot.Value.Pack_Switch_Status[1] == 2));
                Assert.Equal(0.75, client.Snapshot.Value.Oxygen_Pointer_Status);
            }
        }

        [Fact]
        public void SendReachesTheAircraft()
        {
            using (IFlyAircraft aircraft = new IFlyAircraft(35005))
            using (IFlyClient client = Client(35005))
            {
                List<string> received = new List<string>();
                aircraft.CommandReceived += (command, click, value2, value3) => received.Add(command + "/" + click + "/" + value2 + "/" + value3);
                Assert.True(PollUntil(client, () => client.IsConnected));
                Assert.True(client.Send(1201, 1.0, 2, 3));
                // received is checked right after Send, so delivery happens within the call; the
                // click 1.0 arrives as "1".
                Assert.Equal(new[] { "1201/1/2/3" }, received);
            }
        }

        [Fact]
        public void DisposeStopsTheClient()
        {
            using (IFlyAircraft aircraft = new IFlyAircraft(35006))
            {
                int received = 0;
                aircraft.CommandReceived += (command, click, value2, value3) => received++;
                IFlyClient client = Client(35006);
                Assert.True(PollUntil(client, () => client.IsConnected));
                // After Dispose, Poll does not reconnect, Snapshot is cleared and Send returns
                // false without reaching the aircraft.
                client.Dispose();
                client.Poll();
                Assert.False(client.IsConnected);
                Assert.Null(client.Snapshot);
                Assert.False(client.Send(1201, 1.0, 0, 0));
                Assert.Equal(0, received);
            }
        }
    }
}
