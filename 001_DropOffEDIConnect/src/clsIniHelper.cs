using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Reads and writes INI files in managed code. Section and key names match case-insensitively,
    /// values are trimmed, and a missing file, section or key gives the default value.
    /// </summary>
    class clsIniHelper
    {
        private readonly string _path;

        /// <summary>
        /// Works on Config.ini in the current working directory.
        /// </summary>
        public clsIniHelper()
        {
            _path = Path.Combine(Directory.GetCurrentDirectory(), "Config.ini");
        }

        public string ReadIniString(string section, string key, string defaultValue = "")
        {
            return Read(_path, section, key, defaultValue);
        }

        /// <summary>
        /// Creates the file, the section and the key as needed; every other line is kept.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            var lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8)) : new List<string>();
            int sectionLine = -1, lastEntry = -1, keyLine = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (sectionLine >= 0) break;
                    if (SameName(line.Substring(1, line.Length - 2), section)) { sectionLine = i; lastEntry = i; }
                }
                else if (sectionLine >= 0 && line.Length > 0)
                {
                    lastEntry = i;
                    if (SameName(KeyOf(line), key)) { keyLine = i; break; }
                }
            }

            var entry = key + "=" + value;
            if (keyLine >= 0)
                lines[keyLine] = entry;
            else if (sectionLine >= 0)
                lines.Insert(lastEntry + 1, entry);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllText(_path, string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(false));
        }

        /// <summary>
        /// Reads an INI file at an explicit path; a missing file gives "".
        /// </summary>
        public static string ReadIniPosString(string section, string key, string path)
        {
            return Read(path, section, key, string.Empty);
        }

        private static string Read(string path, string section, string key, string defaultValue)
        {
            if (!File.Exists(path)) return defaultValue;
            bool inSection = false;
            foreach (var raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = SameName(line.Substring(1, line.Length - 2), section);
                }
                else if (inSection && SameName(KeyOf(line), key))
                {
                    var value = line.Substring(line.IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                        value = value.Substring(1, value.Length - 2);
                    return value;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// The name left of '=', or null for comments and lines without '='.
        /// </summary>
        private static string KeyOf(string line)
        {
            if (line.StartsWith(";") || line.StartsWith("#")) return null;
            var index = line.IndexOf('=');
            return index < 0 ? null : line.Substring(0, index).Trim();
        }

        private static bool SameName(string a, string b)
        {
            return a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
