/*
 * Reads the whole INI file again on every call. GetIniValue returns the first matching key found
 * under any header with the section's name, and SetIniValue changes or inserts one line and then
 * rewrites the whole file. Section and key names match ignoring case and surrounding spaces, and
 * the file is read and written as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// Reads and writes one INI file ([section] / key=value lines).
    /// </summary>
    public class iniUtil
    {
        private readonly string iniPath;

        public iniUtil(string path)
        {
            iniPath = path;
        }

        /// <summary>The value of the key in the section, or "" when the file, section or key is missing.</summary>
        public string GetIniValue(string section, string key)
        {
            if (!File.Exists(iniPath)) return "";
            string current = null;
            foreach (string raw in File.ReadAllLines(iniPath, Encoding.UTF8))
            {
                string line = raw.Trim();
                // A header switches the current section; lines before the first header belong to
                // no section and are never matched.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current != null && current.Equals(section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines without '=' and lines that start with it, such as "=x";
                    // for " Port = 80 ", the key "Port" matches and "80" is returned.
                    if (eq > 0 && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>Writes the key into the section, replacing its value or adding the key (and section).</summary>
        public void SetIniValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath, Encoding.UTF8)) : new List<string>();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    // sectionEnd points just after the header, so a key added to an empty section
                    // goes directly under it; if the section appears twice, the last header wins.
                    if (current.Equals(section, StringComparison.OrdinalIgnoreCase)) sectionEnd = i + 1;
                }
                else if (current != null && current.Equals(section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The rewritten line drops the original spacing and the key's original
                        // case.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(iniPath, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                    // Tracks the section's last non-empty line, so new keys go after its entries
                    // rather than after trailing blank lines.
                    if (line.Length > 0) sectionEnd = i + 1;
                }
            }
            if (sectionEnd < 0)
            {
                // A missing section is appended at the end of the file, with the key on the line
                // after it.
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(iniPath, lines.ToArray(), Encoding.UTF8);
        }
    }
}
