/*
 * Writes two append-only logs in a Logs folder: a runtime log with one timestamped line per
 * message, and a crash log where each entry holds environment details and the full exception text.
 * Every public write calls EnsureInitialized, which falls back to the default LocalApplicationData
 * folder if Initialize was never called. Appends and size rotation share one lock, so threads do
 * not interleave entries, and the size check and file move happen together. The write methods
 * swallow their own exceptions.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace RalmeRo;

internal static class RalmeRoDiagnostics
{
    /// <summary>
    /// 5 MiB, which is 5,242,880 bytes; a file at or above this size is rotated before the next
    /// write.
    /// </summary>
    private const long MaxLogBytes = 5L * 1024 * 1024;
    private static readonly object SyncRoot = new object();
    private static string? msLogDirectory;
    private static string? msRuntimeLogPath;
    private static string? msCrashLogPath;

    public static string CrashLogPath
    {
        get
        {
            EnsureInitialized();
            // EnsureInitialized has set the path by this point, hence the null-forgiving operator.
            return msCrashLogPath!;
        }
    }

    /// <summary>
    /// Can be called more than once; each call repoints all three paths and rotates oversized logs
    /// right away.
    /// </summary>
    public static void Initialize(string applicationDataDirectory)
    {
        if (string.IsNullOrWhiteSpace(applicationDataDirectory))
        {
            throw new ArgumentException("Application data directory is required.", nameof(applicationDataDirectory));
        }

        lock (SyncRoot)
        {
            msLogDirectory = Path.Combine(applicationDataDirectory, "Logs");
            Directory.CreateDirectory(msLogDirectory);
            msRuntimeLogPath = Path.Combine(msLogDirectory, "RalmeRo-runtime.log");
            msCrashLogPath = Path.Combine(msLogDirectory, "RalmeRo-crash.log");
            RotateIfNeeded(msRuntimeLogPath);
            RotateIfNeeded(msCrashLogPath);
        }
    }

    public static void WriteRuntime(string message, bool critical = false)
    {
        try
        {
            EnsureInitialized();
            string level = critical ? "ERROR" : "INFO";
            // Local time with milliseconds, then INFO or ERROR in brackets, then the message; a
            // null message is written as empty.
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + (message ?? string.Empty);
            AppendLine(msRuntimeLogPath!, line);
        }
        catch
        {
            // Logging must never break the application.
        }
    }

    public static void WriteException(string context, Exception exception)
    {
        try
        {
            EnsureInitialized();
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("============================================================");
            builder.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [EXCEPTION] " + (context ?? "Unknown context"));
            builder.AppendLine(BuildEnvironmentInfo());
            if (exception != null)
            {
                builder.AppendLine(exception.ToString());
            }
            else
            {
                builder.AppendLine("Exception object was null.");
            }
            AppendText(msCrashLogPath!, builder.ToString());
            // Each crash entry also leaves one ERROR line in the runtime log with the context and
            // exception message.
            WriteRuntime("Exception captured: " + (context ?? "Unknown context") + (exception != null ? " - " + exception.Message : string.Empty), true);
        }
        catch
        {
            // Logging must never break the application.
        }
    }

    private static string BuildEnvironmentInfo()
    {
        AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
        return "Application: RalmeRo " + Convert.ToString(assemblyName.Version) + Environment.NewLine
            + "CLR: " + Environment.Version + Environment.NewLine
            + "OS: " + Environment.OSVersion + Environment.NewLine
            + "64-bit OS: " + Environment.Is64BitOperatingSystem + Environment.NewLine
            + "64-bit process: " + Environment.Is64BitProcess + Environment.NewLine
            + "Base directory: " + AppDomain.CurrentDomain.BaseDirectory;
    }

    private static void EnsureInitialized()
    {
        // Initialization is detected only by the log directory field being non-blank.
        if (!string.IsNullOrWhiteSpace(msLogDirectory))
        {
            return;
        }

        Initialize(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "Gartevo", "RalmeRo"));
    }

    private static void AppendLine(string path, string line)
    {
        AppendText(path, line + Environment.NewLine);
    }

    private static void AppendText(string path, string text)
    {
        lock (SyncRoot)
        {
            // Rotation is checked on every append while the lock is held, so a file can only
            // exceed the limit by the last entry written.
            RotateIfNeeded(path);
            File.AppendAllText(path, text, Encoding.UTF8);
        }
    }

    private static void RotateIfNeeded(string path)
    {
        if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
        {
            return;
        }

        FileInfo info = new FileInfo(path);
        // Example: a file of 5,242,879 bytes takes the next entry as is; once it reaches 5,242,880
        // bytes or more it is moved aside.
        if (info.Length < MaxLogBytes)
        {
            return;
        }

        // Only one older generation is kept. For example, RalmeRo-runtime.log becomes
        // RalmeRo-runtime.log.1 and replaces any earlier .1 file.
        string rotatedPath = path + ".1";
        // The old .1 file is deleted first because File.Move without an overwrite flag throws when
        // the destination exists.
        if (File.Exists(rotatedPath))
        {
            File.Delete(rotatedPath);
        }
        File.Move(path, rotatedPath);
    }
}
