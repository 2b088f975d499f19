using System;
using System.IO;
using System.Linq;
using SimDefinitions;

namespace RalmeRo;

/// <summary>
/// The latest release the update server announces, as <c>KEY = "value"</c> lines:
/// VERSION (e.g. "1.4.0"), DOWNLOAD_PAGE (an absolute http or https address) and FILE_NAME.
/// </summary>
public sealed class ReleaseUpdate
{
    private ReleaseUpdate(Version version, string displayVersion, Uri downloadPage, string fileName)
    {
        Version = version;
        DisplayVersion = displayVersion;
        DownloadPage = downloadPage;
        FileName = fileName;
    }

    public Version Version { get; }
    public string DisplayVersion { get; }
    public Uri DownloadPage { get; }
    public string FileName { get; }

    public static bool TryParse(string raw, out ReleaseUpdate release)
    {
        release = null!;
        if (string.IsNullOrWhiteSpace(raw)) return false;
        var lines = raw.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
        if (!ConfigFields.TryReadField(lines, "VERSION", out string version) || !Version.TryParse(version, out Version parsed)
            || !ConfigFields.TryReadField(lines, "DOWNLOAD_PAGE", out string page)
            || !Uri.TryCreate(page, UriKind.Absolute, out Uri pageUri) || (pageUri.Scheme != Uri.UriSchemeHttp && pageUri.Scheme != Uri.UriSchemeHttps)
            || !ConfigFields.TryReadField(lines, "FILE_NAME", out string fileName)
            || fileName.Length == 0 || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
        {
            return false;
        }
        release = new ReleaseUpdate(parsed, version, pageUri, fileName);
        return true;
    }

    /// <summary>True when this release is strictly newer than the running assembly version.</summary>
    public bool IsNewerThan(string currentAssemblyVersion)
    {
        return Version > Version.Parse(currentAssemblyVersion);
    }
}
