// Console front of the X-Plane stand-in: XPlane.exe [port]  (default 49000, on 127.0.0.1).
// Input lines: set <dataref> <number> | set <dataref> "text" | quit
// As X-Plane's, its running time (the program's heartbeat) goes on a second each second.
using System;
using System.Globalization;

namespace XPlaneStub
{
    public static class Program
    {
        private const string RunningTime = "sim/time/total_running_time_sec";
        private static float mfRunningTime;

        public static void Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 49000;
            // The timer raises the running time by a whole second once each second, while X-Plane
            // advances this value by fractions of a second every frame.
            using (XPlaneStandIn oXPlane = new XPlaneStandIn(iPort, s => Console.WriteLine(s)))
            using (new System.Threading.Timer(s => oXPlane.Set(RunningTime, ++mfRunningTime), null, 1000, 1000))
            {
                Console.WriteLine("X-Plane stand-in on 127.0.0.1:" + iPort);
                string sLine;
                while ((sLine = Console.ReadLine()) != null && sLine.Trim() != "quit")
                {
                    string[] asPart = sLine.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    float fValue;
                    if (asPart.Length == 3 && asPart[0] == "set" && asPart[2].StartsWith("\""))
                        oXPlane.SetString(asPart[1], asPart[2].Trim('"'));
                    else if (asPart.Length == 3 && asPart[0] == "set" && float.TryParse(asPart[2], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                    {
                        if (asPart[1] == RunningTime)
                            mfRunningTime = fValue;
                        oXPlane.Set(asPart[1], fValue);
                    }
                    else if (asPart.Length > 0)
                        Console.WriteLine("? set <dataref> <number> | set <dataref> \"text\" | quit");
                }
            }
        }
    }
}
