// Stand-in for the iFly 737 MAX aircraft: console front of IFlyAircraft. Usage: IFlyAircraft.exe [port]
// (default: IFLY_PORT or 35000). Stdin: "Field value" or "Field[i] value" sets an IFlyData field,
// "platform FS2020|FS2024" sets the platform reported, "get Field" prints one, "quit" ends.
using System;
using System.Globalization;

namespace IFlyStub
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (!int.TryParse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("IFLY_PORT"), out port))
                port = 35000;
            using (IFlyAircraft aircraft = new IFlyAircraft(port))
            {
                aircraft.Log += text => Console.WriteLine(text);
                aircraft.CommandReceived += (command, click, value2, value3) => Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "CMND {0} click={1} value2={2} value3={3}", command, click, value2, value3));
                Console.WriteLine("iFly aircraft stand-in on 127.0.0.1:" + port + ", platform " + IFlyAircraft.Platforms[aircraft.Platform]);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Trim().Split(new[] { ' ', '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                        continue;
                    try
                    {
                        if (words[0] == "quit")
                            break;
                        else if (words[0] == "platform" && words.Length == 2)
                        {
                            int platform = Array.IndexOf(IFlyAircraft.Platforms, words[1].ToUpperInvariant());
                            if (platform < 1)
                                throw new ArgumentException("platform is FS2020 or FS2024");
                            aircraft.Platform = platform;
                        }
                        else if (words[0] == "get" && words.Length == 2)
                            Console.WriteLine(words[1] + " = " + aircraft.Get(words[1]));
                        else if (words.Length == 2)
                            aircraft.Set(words[0], words[1]);
                        else
                            throw new ArgumentException("expected: Field value | platform FS2020|FS2024 | get Field | quit");
                        Console.WriteLine("ok");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + e.Message);
                    }
                }
            }
            return 0;
        }
    }
}
