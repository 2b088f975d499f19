// Stand-in for Microsoft Flight Simulator (with a PMDG 737 loaded), as seen through SimConnect:
// a console program a tester drives on stdin; the SimConnect stand-in (stubs/SimConnect) connects
// to it on 127.0.0.1. Port: first argument, else MSFSSIM_PORT, else 33500.
// Commands: title <text> | version <major> (11 = MSFS 2020, 12 = MSFS 2024) |
//           set <field>[<index>] <value> (a PMDG_NG3_Data field) | quit
using System;

namespace MsfsSim
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0])
                : int.TryParse(Environment.GetEnvironmentVariable(MsfsSimServer.PortVariable), out int iEnv) ? iEnv : MsfsSimServer.DefaultPort;
            var oSim = new MsfsSimServer(iPort);
            oSim.Received += Console.WriteLine;
            Console.WriteLine($"MSFS stand-in on 127.0.0.1:{iPort}, version {oSim.Version}. Commands: title <text> | version <major> | set <field> <value> | quit");

            string sLine;
            while ((sLine = Console.ReadLine()) != null)
            {
                string[] asArg = sLine.Trim().Split(new[] { ' ' }, 2);
                string sRest = asArg.Length > 1 ? asArg[1].Trim() : string.Empty;
                switch (asArg[0].ToLowerInvariant())
                {
                    case "title":
                        oSim.SetTitle(sRest);
                        break;
                    case "version":
                        if (uint.TryParse(sRest, out uint uVersion))
                            oSim.Version = uVersion;
                        Console.WriteLine($"version {oSim.Version} for the next open");
                        break;
                    case "set":
                        string[] asField = sRest.Split(new[] { ' ' }, 2);
                        if (asField.Length < 2 || !oSim.SetField(asField[0], asField[1].Trim()))
                            Console.WriteLine("unknown field or missing value: " + sRest);
                        break;
                    case "quit":
                        oSim.Quit();
                        return 0;
                    case "":
                        break;
                    default:
                        Console.WriteLine("commands: title <text> | version <major> | set <field> <value> | quit");
                        break;
                }
            }

            oSim.Quit();
            return 0;
        }
    }
}
