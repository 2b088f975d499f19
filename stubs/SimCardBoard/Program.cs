// Stand-in for SimCard network I/O boards: the console that starts the boards and takes the
// tester's commands. Usage and commands: see Usage below.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SimCardBoard
{
    public static class Program
    {
        private const string Usage =
@"SimCardBoard <ip>:<hostPort>:<den>:<owner>[:<daughters>] ...
  e.g. SimCardBoard 127.0.0.10:30000:01A2:MCP:do1,servo,disp1,adc,di1,pwm
  daughters: do1 do2 servo disp1 disp2 adc di1 di2 pwm ngmip (comma separated)
commands on standard input (<board> = 1-based number or owner):
  di <board> <mb|di1|di2> <input 1-64> <0|1>
  ai <board> <mb|adc> <pot 0-4> <value 0-65535>
  list
  quit
(without standard input the boards run until the process is ended)";

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine(Usage);
                return 1;
            }
            var boards = new List<StandInBoard>();
            foreach (string spec in args)
            {
                string[] p = spec.Split(':');
                boards.Add(new StandInBoard(p[0], int.Parse(p[1]), p[2], p[3], p.Length > 4 ? p[4] : ""));
                Console.WriteLine("started " + boards.Last());
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                try
                {
                    switch (w[0])
                    {
                        case "di":
                            Find(boards, w[1]).SetInput(w[2], int.Parse(w[3]), w[4] == "1");
                            break;
                        case "ai":
                            Find(boards, w[1]).SetAnalog(w[2], int.Parse(w[3]), int.Parse(w[4]));
                            break;
                        case "list":
                            boards.ForEach(b => Console.WriteLine(b));
                            break;
                        case "quit":
                            boards.ForEach(b => b.Dispose());
                            return 0;
                        default:
                            Console.WriteLine(Usage);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("bad command: " + ex.Message);
                }
            }
            // Without standard input (e.g. started in the background) the boards run until killed.
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        private static StandInBoard Find(List<StandInBoard> boards, string sBoard)
        {
            return int.TryParse(sBoard, out int n) ? boards[n - 1] : boards.First(b => b.Owner == sBoard);
        }
    }
}
