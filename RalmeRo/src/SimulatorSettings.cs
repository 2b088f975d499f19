using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SimDefinitions;

namespace RalmeRo;

/// <summary>The simulator RalmeRo drives; None means no choice has been saved yet.</summary>
public enum SimulatorMode
{
    None,
    Pmdg,
    Zibo,
    IFly
}

/// <summary>
/// The simulator choice and its endpoint in a config.ini (<c>KEY = "value"</c> lines). Saving
/// rewrites only its own keys and keeps every other line.
/// </summary>
public static class SimulatorSettings
{
    public const string ModeKey = "SIMULATOR_MODE";

    /// <summary>
    /// The saved mode: None when the key is absent or empty. Throws when the file cannot be read
    /// or names no mode.
    /// </summary>
    public static SimulatorMode Read(string path)
    {
        string? value = ReadOptional(path, ModeKey, null);
        if (value == null)
        {
            return SimulatorMode.None;
        }
        if (!Enum.TryParse(value, true, out SimulatorMode mode) || !Enum.IsDefined(typeof(SimulatorMode), mode))
        {
            throw new InvalidDataException("Unknown " + ModeKey + ": " + value);
        }
        return mode;
    }

    /// <summary>
    /// Writes the mode, and the X-Plane address, port and iFly platform that are given.
    /// </summary>
    public static void Save(string path, SimulatorMode mode, string? xplaneAddress = null, int? xplanePort = null, IFly.IFlyPlatform? platform = null)
    {
        List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>(ModeKey, mode.ToString())
        };
        if (xplaneAddress != null) fields.Add(new KeyValuePair<string, string>("XP_SERVER_IP", xplaneAddress));
        if (xplanePort != null) fields.Add(new KeyValuePair<string, string>("XP_PORT", xplanePort.Value.ToString()));
        if (platform != null) fields.Add(new KeyValuePair<string, string>("IFLY_PLATFORM", platform.Value.ToString()));
        ConfigFields.WriteFields(path, fields.ToArray());
    }

    /// <summary>The key's value without quotes, trimmed; the default when it is absent or empty.</summary>
    public static string? ReadOptional(string path, string key, string? defaultValue)
    {
        string? value = ConfigFields.ReadField(File.ReadAllLines(path).ToList(), key);
        return string.IsNullOrEmpty(value) ? defaultValue : value;
    }

    /// <summary>An IPv4 address, the same test ReadXPlaneSettings applies.</summary>
    public static bool IsValidXPlaneAddress(string address)
    {
        return IPAddress.TryParse(address, out IPAddress parsed) && parsed.AddressFamily == AddressFamily.InterNetwork;
    }
}
