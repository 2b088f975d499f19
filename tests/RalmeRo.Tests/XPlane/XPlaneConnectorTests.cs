/*
 * Drives an XPlaneConnector against an XPlaneStandIn on loopback port 31000: float and string
 * subscriptions, writes, commands, stopping and starting again, and the ServerClosed event. xUnit
 * makes a new instance for each test, so every test gets a fresh XPlaneStandIn and connector, and
 * Dispose stops the connector before removing the X-Plane side. XPlaneStandIn prints each request
 * it receives, and the tests search those lines to show that writes, commands and rate changes
 * arrived.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using XPGartevoConnector;
using XPlaneStub;
using Xunit;

namespace RalmeRo.Tests.XPlane
{
    public class XPlaneConnectorTests : IDisposable
    {
        private const int Port = 31000;
        /// <summary>
        /// Filled from XPlaneStandIn's callback while the test reads it, hence a concurrent queue.
        /// </summary>
        private readonly ConcurrentQueue<string> moPrinted = new ConcurrentQueue<string>();
        private readonly XPlaneStandIn moXPlane;
        private readonly XPlaneConnector moConnector = new XPlaneConnector("127.0.0.1", Port);

        public XPlaneConnectorTests()
        {
            moXPlane = new XPlaneStandIn(Port, s => moPrinted.Enqueue(s));
        }

        public void Dispose()
        {
            moConnector.Stop(1000);
            moXPlane.Dispose();
        }

        /// <summary>
        /// Polls every 20 ms until the deadline, then returns one last check, so a success that
        /// comes late still passes.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition() && DateTime.Now < dtEnd)
                Thread.Sleep(20);
            return condition();
        }

        [Fact]
        public void SubscriptionGetsValueAndChanges()
        {
            moXPlane.Set("sim/time/total_running_time_sec", 12.5f);
            ConcurrentQueue<float> oValues = new ConcurrentQueue<float>();
            moConnector.Subscribe(DataRefs.TimeTotalRunningTimeSec, 20, (e, v) => oValues.Enqueue(v));
            moConnector.Start();
            Assert.True(WaitFor(() => oValues.Contains(12.5f)));
            moXPlane.Set("sim/time/total_running_time_sec", 13.5f);
            Assert.True(WaitFor(() => oValues.Contains(13.5f)));
            // Exactly two values, in order: the unchanged 12.5 must not be delivered a second
            // time.
            Assert.Equal(new[] { 12.5f, 13.5f }, oValues.ToArray());
        }

        [Fact]
        public void StringSubscriptionGetsWholeText()
        {
            moXPlane.SetString("sim/aircraft/view/acf_descrip", "Boeing 737-800");
            string sText = null;
            moConnector.Subscribe(DataRefs.AircraftViewAcfDescrip, 25, (e, v) => sText = v);
            moConnector.Start();
            // sText is passed as the failure message, so a partial string shows what did arrive.
            Assert.True(WaitFor(() => sText == "Boeing 737-800"), sText);
        }

        [Fact]
        public void WriteReachesXPlane()
        {
            moConnector.Start();
            moConnector.SetDataRefValue(ZiboDataRefs.B738_electrical_gen2_pos, 1f);
            Assert.True(WaitFor(() => moPrinted.Contains("DREF laminar/B738/electrical/gen2_pos = 1")));
        }

        [Fact]
        public void CommandReachesXPlane()
        {
            moConnector.Start();
            moConnector.SendCommand("laminar/B738/toggle_switch/gen2_up");
            Assert.True(WaitFor(() => moPrinted.Contains("CMND laminar/B738/toggle_switch/gen2_up")));
        }

        [Fact]
        public void StopsAndStartsAgain()
        {
            moXPlane.Set("sim/version/xplane_internal_version", 120100f);
            float fFirst = 0, fSecond = 0;
            // The same element is subscribed again, as a module does after a restart.
            DataRefElement oVersion = DataRefs.VersionXplaneInternalVersion;
            IDisposable oSub = moConnector.Subscribe(oVersion, 20, (e, v) => fFirst = v);
            moConnector.Start();
            Assert.True(WaitFor(() => fFirst == 120100f));
            oSub.Dispose();
            // Disposing the subscription makes the connector request the dataref again at 0 Hz,
            // which shows in the printed RREF line.
            Assert.True(WaitFor(() => moPrinted.Any(s => s.StartsWith("RREF sim/version/xplane_internal_version") && s.Contains(" at 0 Hz"))));
            moConnector.Stop(1000);
            // The same element is subscribed again after Stop, and the restart must deliver the
            // value to the new callback.
            moConnector.Subscribe(oVersion, 20, (e, v) => fSecond = v);
            moConnector.Start();
            Assert.True(WaitFor(() => fSecond == 120100f));
        }

        [Fact]
        public void ServerClosedWhenXPlaneGoesAway()
        {
            bool bClosed = false;
            float fValue = 0;
            moConnector.ServerClosed += (s, e) => bClosed = true;
            moXPlane.Set("sim/time/total_running_time_sec", 1f);
            moConnector.Subscribe(DataRefs.TimeTotalRunningTimeSec, 20, (e, v) => fValue = v);
            moConnector.Start();
            Assert.True(WaitFor(() => fValue == 1f));
            // Removing the X-Plane side while a subscription is running must raise ServerClosed
            // within ten seconds.
            moXPlane.Dispose();
            Assert.True(WaitFor(() => bClosed, 10000));
        }

        [Fact]
        public void NoServerClosedBeforeXPlaneFirstAnswers()
        {
            // The program restarts the link on every ServerClosed: a refusal before X-Plane runs
            // must leave the connector waiting, and it must still get X-Plane once it starts.
            bool bClosed = false;
            float fValue = 0;
            moXPlane.Dispose();
            moConnector.ServerClosed += (s, e) => bClosed = true;
            moConnector.Subscribe(DataRefs.TimeTotalRunningTimeSec, 20, (e, v) => fValue = v);
            moConnector.Start();
            // Leaves the connector running for a second with no X-Plane side listening.
            Thread.Sleep(1000);
            Assert.False(bClosed);
            // A new XPlaneStandIn on the same port, which the waiting connector must reach without
            // a restart.
            using (XPlaneStandIn oXPlane = new XPlaneStandIn(Port, s => { }))
            {
                oXPlane.Set("sim/time/total_running_time_sec", 3f);
                Assert.True(WaitFor(() => fValue == 3f, 10000));
            }
        }
    }
}
