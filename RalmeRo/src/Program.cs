/*
 * Runs the application from start to finish. It allows one instance through a named mutex,
 * prepares the per-user configuration, installs global exception handlers, picks a simulator mode,
 * runs the main form, and can relaunch the process afterwards. Mode selection sits in a loop that
 * repeats after a profile error until a profile loads or the user cancels. In Zibo mode,
 * ModulesCfg is pointed at a separate profile file. MainFrm sets RestartRequested when it closes,
 * and Main reads it after Application.Run returns. All handlers write to RalmeRoDiagnostics.
 */
namespace RalmeRo;

using RalmeRo.Views;

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using SimDefinitions;
using SimCards;
using System.Diagnostics;
using GartevoFlightSimModules;

internal static class Program
{
    /// <summary>
    /// Kept in a static field for the life of the process so the named mutex stays owned until Main
    /// releases it.
    /// </summary>
    private static Mutex? mutex;
    internal static bool RestartRequested;
    internal static bool RestartWithSavedSimulator;

    [STAThread]
    static void Main(string[] args)
    {
        // createdNew is false when another process already holds this name; this instance then
        // shows a message and exits before touching any configuration.
        mutex = new Mutex(true, "Gartevo RalmeRo", out bool createdNew);
        if (!createdNew)
        {
            MessageBox.Show("RalmeRo is already running.\r\nOnly one instance can be executed.",
                "RalmeRo already running", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        // The argument is compared case-insensitively, so "--SIM=ZIBO" also forces Zibo mode on
        // the first pass and skips the saved selection.
        bool programmaticZibo = Array.Exists(args,
            arg => string.Equals(arg, "--sim=zibo", StringComparison.OrdinalIgnoreCase));

        try
        {
            // This runs before the exception handlers are installed, so a failure is logged and
            // shown here directly and ends Main.
            InitializeRuntimeConfiguration();
        }
        catch (Exception ex)
        {
            RalmeRoDiagnostics.WriteException("Configuration initialization", ex);
            MessageBox.Show("RalmeRo could not initialize its configuration file.\r\n\r\n" + ex.Message,
                "RalmeRo Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // CatchException sends UI-thread exceptions to ThreadException instead of ending the
        // process.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += ThreadException;
        AppDomain.CurrentDomain.UnhandledException += UnhandledException;
        System.Threading.Tasks.TaskScheduler.UnobservedTaskException += UnobservedTaskException;
        RalmeRoDiagnostics.WriteRuntime("RalmeRo application started.");

        // Short-circuit: while programmaticZibo is true, SelectAvailableSimulator is not called.
        // The flag is cleared after the first pass. Example: launched with --sim=zibo, PrepareZibo
        // throws, and the user picks PMDG in the recovery dialog; it is saved, continue loops, and
        // SelectAvailableSimulator reads PMDG and returns true.
        while (programmaticZibo || SelectAvailableSimulator())
        {
            if (programmaticZibo)
            {
                ActiveSimulatorMode = SimulatorMode.Zibo;
            }
            programmaticZibo = false;
            try
            {
                // Zibo uses its own profile, derived from the settings file; every other mode uses
                // the settings file itself.
                string configPath = ActiveSimulatorMode == SimulatorMode.Zibo
                    ? SimulatorProfiles.PrepareZibo(SettingsFilePath, SimulatorProfiles.OrbitConfigPath)
                    : SettingsFilePath;
                ModulesCfg.SetConfigFilePath(configPath);
                RalmeRoDiagnostics.WriteRuntime("Active configuration: " + configPath);
            }
            catch (Exception ex)
            {
                RalmeRoDiagnostics.WriteException("Simulator profile migration", ex);
                // The path is reset to the settings file so that the recovery save and the next
                // selection pass both read it.
                ModulesCfg.SetConfigFilePath(SettingsFilePath);
                using SimulatorModeFrm recovery = new(ActiveSimulatorMode, true, "Profile error: " + ex.Message);
                if (recovery.ShowDialog() != DialogResult.OK) return;
                try
                {
                    // The address is saved only for Zibo and the platform only for iFly, with null
                    // for other modes; the port is always passed.
                    SimulatorSettings.Save(SettingsFilePath, recovery.SelectedMode,
                        recovery.SelectedMode == SimulatorMode.Zibo ? recovery.XPlaneAddress : null,
                        recovery.XPlanePort,
                        recovery.SelectedMode == SimulatorMode.IFly ? recovery.IFlyPlatform : null);
                }
                catch (Exception saveEx)
                {
                    RalmeRoDiagnostics.WriteException("Saving profile recovery selection", saveEx);
                    MessageBox.Show(saveEx.Message, "RalmeRo Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                continue;
            }
            // Application.Run blocks until the main form closes; break ensures at most one form is
            // run per process.
            Application.Run(new MainFrm());
            break;
        }

        RalmeRoDiagnostics.WriteRuntime("RalmeRo application stopped.");
        // The mutex must be released before Process.Start, or the new instance would report that
        // RalmeRo is already running.
        mutex.ReleaseMutex();
        mutex.Dispose();
        mutex = null;

        if (RestartRequested)
        {
            try
            {
                // The relaunch passes --sim=zibo only when this run was started with it and
                // RestartWithSavedSimulator is false; otherwise no argument is passed and the new
                // instance uses the saved selection.
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = Application.ExecutablePath,
                    Arguments = RestartWithSavedSimulator || !Array.Exists(args, arg => string.Equals(arg, "--sim=zibo", StringComparison.OrdinalIgnoreCase)) ? "" : "--sim=zibo",
                    UseShellExecute = false,
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
                };
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                RalmeRoDiagnostics.WriteException("Restarting RalmeRo", ex);
                MessageBox.Show("RalmeRo could not restart. Open it again manually.\r\n\r\n" + ex.Message,
                    "Restart RalmeRo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Returns true once ActiveSimulatorMode is set. A saved PMDG, Zibo or iFly mode is used
    /// without a dialog. Any other value, or a read error, shows the dialog with the read mode
    /// (null after an error) and the error text. Cancel or a failed save returns false, which ends
    /// the loop in Main.
    /// </summary>
    private static bool SelectAvailableSimulator()
    {
        SimulatorMode? currentMode = null;
        string? configurationError = null;

        try
        {
            currentMode = SimulatorSettings.Read(ModulesCfg.ConfigFilePath);
            if (currentMode == SimulatorMode.Pmdg || currentMode == SimulatorMode.Zibo || currentMode == SimulatorMode.IFly)
            {
                ActiveSimulatorMode = currentMode.Value;
                return true;
            }
        }
        catch (Exception ex)
        {
            configurationError = "The simulator selection could not be read. Please select a mode.";
            RalmeRoDiagnostics.WriteException("Simulator selection", ex);
        }

        using SimulatorModeFrm selectionForm = new(currentMode, true, configurationError);

        if (selectionForm.ShowDialog() != DialogResult.OK)
        {
            return false;
        }

        try
        {
            SimulatorSettings.Save(ModulesCfg.ConfigFilePath,
                selectionForm.SelectedMode,
                selectionForm.SelectedMode == SimulatorMode.Zibo ? selectionForm.XPlaneAddress : null,
                selectionForm.XPlanePort,
                selectionForm.SelectedMode == SimulatorMode.IFly ? selectionForm.IFlyPlatform : null);
            ActiveSimulatorMode = selectionForm.SelectedMode;
            return true;
        }
        catch (Exception ex)
        {
            RalmeRoDiagnostics.WriteException("Saving simulator selection", ex);
            MessageBox.Show("The simulator selection could not be saved.\r\n\r\n" + ex.Message,
                "RalmeRo Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }

    /// <summary>
    /// Keeps the configuration in a per-user folder under LocalApplicationData. Diagnostics are
    /// initialized first, so later failures get logged. An existing config.ini is kept; otherwise
    /// the ProgramData copy is preferred over the one in the install folder. If neither exists,
    /// FileNotFoundException goes to Main.
    /// </summary>
    private static void InitializeRuntimeConfiguration()
    {
        string applicationDataDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "Gartevo", "RalmeRo");
        Directory.CreateDirectory(applicationDataDirectory);
        RalmeRoDiagnostics.Initialize(applicationDataDirectory);
        string userSettingsPath = Path.Combine(applicationDataDirectory, "config.ini");

        if (!File.Exists(userSettingsPath))
        {
            string legacySettingsPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Gartevo", "RalmeRo", "config.ini");
            string bundledSettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
            string? sourcePath = File.Exists(legacySettingsPath)
                ? legacySettingsPath
                : File.Exists(bundledSettingsPath) ? bundledSettingsPath : null;

            if (sourcePath == null)
            {
                throw new FileNotFoundException("Neither the previous ProgramData configuration nor the installed config.ini could be found.", bundledSettingsPath);
            }

            // overwrite is false, so a file appearing between the existence check and the copy
            // causes an exception instead of being replaced.
            File.Copy(sourcePath, userSettingsPath, false);
        }
        ModulesCfg.SetConfigFilePath(userSettingsPath);
        SettingsFilePath = userSettingsPath;

        try
        {
            // The executable path is written as UTF-8 without a byte order mark; a failure is only
            // logged and startup continues.
            File.WriteAllText(Path.Combine(applicationDataDirectory, "executable.path"),
                Application.ExecutablePath, new System.Text.UTF8Encoding(false));
        }
        catch (Exception ex)
        {
            RalmeRoDiagnostics.WriteException("Registering plugin launch path", ex);
        }
    }

    internal static SimulatorMode ActiveSimulatorMode { get; private set; }
    internal static string SettingsFilePath { get; private set; } = string.Empty;

    /// <summary>
    /// Logs first, then shows an Abort/Retry/Ignore dialog; only Abort exits. result starts as
    /// Cancel, so if the dialog itself throws, the fallback message is shown and Application.Exit
    /// runs in finally.
    /// </summary>
    private static void ThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
    {
        DialogResult result = DialogResult.Cancel;
        RalmeRoDiagnostics.WriteException("Windows Forms UI thread", t.Exception);

        try
        {
            result = ShowThreadExceptionDialog("Internal RalmeRo Error", t.Exception);
        }
        catch (Exception ex)
        {
            try
            {
                MessageBox.Show(ex.Message,
                    "Fatal Internal RalmeRo Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                Application.Exit();
            }
        }

        // Exits the program when the user clicks Abort.
        if (result == DialogResult.Abort)
        {
            Application.Exit();
        }
    }

    private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        // ExceptionObject need not be an Exception; other objects are logged as text through
        // Convert.ToString.
        if (e.ExceptionObject is Exception ex)
        {
            RalmeRoDiagnostics.WriteException("AppDomain unhandled exception", ex);
        }
        else
        {
            RalmeRoDiagnostics.WriteRuntime("FATAL AppDomain exception object: " + Convert.ToString(e.ExceptionObject), true);
        }
        try
        {
            System.Windows.Forms.MessageBox.Show("A fatal RalmeRo error occurred.\r\n\r\nDiagnostic information has been written to:\r\n" + RalmeRoDiagnostics.CrashLogPath,
                "Fatal RalmeRo Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
        }
        catch
        {
            // Never let diagnostics mask the original fatal exception.
        }
    }

    private static void UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
    {
        RalmeRoDiagnostics.WriteException("Unobserved Task exception", e.Exception);
        // SetObserved marks the task exception as handled after it is logged, so it is not
        // escalated any further.
        e.SetObserved();
    }

    private static DialogResult ShowThreadExceptionDialog(string title, Exception e)
    {
        return System.Windows.Forms.MessageBox.Show("A RalmeRo error occurred.\r\n\r\n" + e.Message + "\r\n\r\nDiagnostic details have been written to:\r\n" + RalmeRoDiagnostics.CrashLogPath,
                title,
                MessageBoxButtons.AbortRetryIgnore,
                MessageBoxIcon.Stop);
    }
}
