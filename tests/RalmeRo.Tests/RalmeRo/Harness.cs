using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GartevoFlightSimModules;

namespace RalmeRo.Tests.RalmeRo
{
    /// <summary>
    /// Runs the program's pieces in this process: a fresh per-user folder (XDG_DATA_HOME), the
    /// settings file, Program's state, a message pump, and a driver that answers the dialog the
    /// code opens (it polls on a WinForms timer, which ticks inside the dialog's modal loop).
    /// </summary>
    internal static class Harness
    {
        public const string Modules =
            "SCAN_FIRST_PORT = \"34200\"\nSIMMOD737_MCP = \"NG;MCP;ALPHA;1.0;127.0.0.36\"\nSIMMOD737_MIP = \"NG;MIP;BRAVO;1.1;127.0.0.37\"\n";

        public static string UserDir => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Gartevo", "RalmeRo");
        public static string UserConfig => Path.Combine(UserDir, "config.ini");
        public static string RuntimeLog => Path.Combine(UserDir, "Logs", "RalmeRo-runtime.log");

        /// <summary>A new empty per-user folder; config, when given, becomes its config.ini.</summary>
        public static void NewHome(string config = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "ralmero-tests", Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(UserDir);
            if (config != null)
            {
                File.WriteAllText(UserConfig, config);
            }
            RalmeRoDiagnostics.Initialize(UserDir);
        }

        public static object Call(string method, params object[] args) =>
            typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>The main window of the given mode on the given config, shown (Load runs).</summary>
        public static MainFrm Open(SimulatorMode mode, string config, Action<MainFrm> beforeShow = null)
        {
            NewHome("SIMULATOR_MODE = \"" + mode + "\"\n" + config);
            typeof(Program).GetProperty("ActiveSimulatorMode", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, mode);
            typeof(Program).GetProperty("SettingsFilePath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, UserConfig);
            ModulesCfg.SetConfigFilePath(UserConfig);
            MainFrm frm = new MainFrm();
            beforeShow?.Invoke(frm);
            frm.Show();
            return frm;
        }

        /// <summary>Closes the window and waits until its shutdown has run.</summary>
        public static void Close(MainFrm frm)
        {
            frm.Close();
            Assert(() => frm.IsDisposed, 20000);
        }

        /// <summary>Pumps messages until the condition holds; false after the timeout.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Assert(Func<bool> until, int timeoutMs = 10000) => Xunit.Assert.True(Pump(until, timeoutMs));

        /// <summary>
        /// Acts once on the first open form that matches (by type name: "MessageBoxForm" for a
        /// message box). Dispose stops waiting.
        /// </summary>
        public static IDisposable OnDialog(string typeName, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>A message box's text.</summary>
        public static string Text(Form box) => Get<string>(box, "msgbox_text");
    }
}
