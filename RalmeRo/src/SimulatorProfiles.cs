/*
 * Builds and maintains the separate Zibo configuration file. On the first run it imports from the
 * OrbitXP configuration or the RalmeRo settings; later runs re-apply the endpoint from the
 * settings file. Each change goes to a temporary copy, gets the endpoint override, is validated,
 * and only then is moved or replaced over the active profile, so a failed validation leaves the
 * active profile as it was. The ModulesCfg config path in effect before the call is restored in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using GartevoFlightSimModules;

namespace RalmeRo;

/// <summary>Profile-specific configuration storage using the native configuration parsers.</summary>
internal static class SimulatorProfiles
{
    /// <summary>
    /// The Zibo profile sits in a Zibo subfolder beside the settings file, for example
    /// RalmeRo\config.ini gives RalmeRo\Zibo\config.ini.
    /// </summary>
    public static string ZiboPath(string settingsPath)
    {
        return Path.Combine(Path.GetDirectoryName(settingsPath), "Zibo", "config.ini");
    }

    /// <summary>
    /// The OrbitXP configuration in CommonApplicationData; it is only read, as an import source and
    /// as an endpoint fallback.
    /// </summary>
    public static string OrbitConfigPath
    {
        get
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Gartevo", "OrbitXP", "config.ini");
        }
    }

    /// <summary>Creates a validated Zibo profile without alternating active configurations.</summary>
    public static string PrepareZibo(string settingsPath, string orbitPath)
    {
        string activePath = ZiboPath(settingsPath);
        string previousPath = ModulesCfg.ConfigFilePath;
        string? temporaryPath = null;
        try
        {
            if (!File.Exists(activePath))
            {
                // On the first run the profile is imported from the OrbitXP configuration when
                // present, otherwise from the RalmeRo settings. Both files are backed up with the
                // same unique suffix.
                string source = File.Exists(orbitPath) ? orbitPath : settingsPath;
                string directory = Path.GetDirectoryName(activePath)!;
                Directory.CreateDirectory(directory);
                // The suffix is the UTC time to the second plus a GUID without dashes, so two
                // imports in the same second do not collide.
                string unique = DateTime.UtcNow.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N");
                File.Copy(settingsPath, Path.Combine(directory, "RalmeRo-before-import-" + unique + ".ini"));
                File.Copy(source, Path.Combine(directory, "Zibo-import-source-" + unique + ".ini"));
                temporaryPath = Path.Combine(directory, "import-" + unique + ".tmp");
                File.Copy(source, temporaryPath);
                ApplyEndpointOverride(settingsPath, temporaryPath);
                ValidateZibo(temporaryPath);
                // The move happens only after validation passes. temporaryPath is then cleared, so
                // finally makes no deletion attempt.
                File.Move(temporaryPath, activePath);
                temporaryPath = null;
            }
            else
            {
                string unique = DateTime.UtcNow.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N");
                temporaryPath = activePath + "." + unique + ".tmp";
                File.Copy(activePath, temporaryPath);
                ApplyEndpointOverride(settingsPath, temporaryPath);
                ValidateZibo(temporaryPath);
                // The profile is replaced only when the override changed its bytes. File.Replace
                // keeps the previous profile as a .bak file with the same suffix.
                if (!File.ReadAllBytes(temporaryPath).SequenceEqual(File.ReadAllBytes(activePath)))
                {
                    File.Replace(temporaryPath, activePath, activePath + "." + unique + ".bak");
                }
            }
            return activePath;
        }
        finally
        {
            // On any failure a leftover temporary file is removed and the previous config path is
            // restored.
            if (temporaryPath != null && File.Exists(temporaryPath)) File.Delete(temporaryPath);
            ModulesCfg.SetConfigFilePath(previousPath);
        }
    }

    private static void ApplyEndpointOverride(string settingsPath, string target)
    {
        string? host = SimulatorSettings.ReadOptional(settingsPath, "XP_SERVER_IP", null);
        string? port = SimulatorSettings.ReadOptional(settingsPath, "XP_PORT", null);
        if (host == null && port == null) return;
        host ??= SimulatorSettings.ReadOptional(target, "XP_SERVER_IP", "127.0.0.1");
        port ??= SimulatorSettings.ReadOptional(target, "XP_PORT", "49000");
        if (!int.TryParse(port, out int number)) throw new InvalidDataException("Invalid XP_PORT.");
        SimulatorSettings.Save(target, SimulatorMode.Zibo, host, number, null);
    }

    /// <summary>
    /// Three checks must pass: SIM_MODEL is exactly "Boeing 737-NG"; the address is accepted and
    /// the port lies between 1 and 65535 (so 0 or 70000 fails); and ModulesCfg parses the module
    /// data for X-Plane.
    /// </summary>
    private static void ValidateZibo(string path)
    {
        if (SimulatorSettings.ReadOptional(path, "SIM_MODEL", "") != "Boeing 737-NG")
        {
            throw new InvalidDataException("Zibo profile requires Boeing 737-NG.");
        }
        string host = SimulatorSettings.ReadOptional(path, "XP_SERVER_IP", "127.0.0.1");
        string port = SimulatorSettings.ReadOptional(path, "XP_PORT", "49000");
        if (!SimulatorSettings.IsValidXPlaneAddress(host) || !int.TryParse(port, out int parsedPort) || parsedPort is < 1 or > 65535)
        {
            throw new InvalidDataException("Invalid X-Plane address or port in profile.");
        }
        if (!ModulesCfg.ReadSimMods_Data(File.ReadAllLines(path).ToList(), SimDefinitions.GartevoApp.XPlane))
        {
            throw new InvalidDataException("Invalid Zibo module configuration.");
        }
    }

    /// <summary>
    /// Uses the same priority as the import: an existing Zibo profile first, then the OrbitXP
    /// configuration, then the settings file.
    /// </summary>
    public static string EndpointSource(string settingsPath)
    {
        string activePath = ZiboPath(settingsPath);
        if (File.Exists(activePath)) return activePath;
        string orbitPath = OrbitConfigPath;
        return File.Exists(orbitPath) ? orbitPath : settingsPath;
    }
}
