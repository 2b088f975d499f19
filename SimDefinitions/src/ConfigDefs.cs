using System;
using System.Collections.Generic;
using System.IO;

namespace SimDefinitions
{
    /// <summary>
    /// Reads and writes the <c>KEY = "value"</c> lines of a config file. The key is the text before
    /// the first '=' (any letter case); the value has its quotes stripped and is trimmed.
    /// </summary>
    public static class ConfigFields
    {
        public static bool TryReadField(List<string> lines, string key, out string value)
        {
            int index = FindField(lines, key);
            if (index < 0)
            {
                value = null;
                return false;
            }

            string line = lines[index];
            value = line.Substring(line.IndexOf('=') + 1).Replace("\"", string.Empty).Trim();
            return true;
        }

        /// <summary>
        /// The field's value, or null when the key is absent.
        /// </summary>
        public static string ReadField(List<string> lines, string key)
        {
            return TryReadField(lines, key, out string value) ? value : null;
        }

        /// <summary>
        /// Sets each field in the file: the first line of the key becomes <c>KEY = "value"</c>, or
        /// one is appended when the key is absent. Every other line and the line ends stay as they
        /// were; a missing file is created.
        /// </summary>
        public static void WriteFields(string path, params KeyValuePair<string, string>[] fields)
        {
            string text = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
            string newLine = text.Contains("\r\n") || !text.Contains("\n") ? "\r\n" : "\n";
            bool endsWithNewLine = text.Length == 0 || text.EndsWith("\n", StringComparison.Ordinal);
            List<string> lines = new List<string>(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            if (endsWithNewLine)
            {
                lines.RemoveAt(lines.Count - 1);
            }

            foreach (KeyValuePair<string, string> field in fields)
            {
                string line = field.Key + " = \"" + field.Value + "\"";
                int index = FindField(lines, field.Key);
                if (index < 0)
                {
                    lines.Add(line);
                }
                else
                {
                    lines[index] = line;
                }
            }
            File.WriteAllText(path, string.Join(newLine, lines) + (lines.Count > 0 ? newLine : string.Empty));
        }

        private static int FindField(List<string> lines, string key)
        {
            if (lines == null)
            {
                return -1;
            }

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i];
                int pos = line == null ? -1 : line.IndexOf('=');
                if (pos > 0 && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
