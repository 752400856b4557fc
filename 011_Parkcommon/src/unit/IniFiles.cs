/*
 * Reads and rewrites one INI-style text file at the path given to the constructor. Each call reads
 * the whole file again as UTF-8 lines, so nothing is cached between calls. A read returns the
 * trimmed value of the first matching key under the last matching header seen. A write either
 * replaces that key's line, adds the key to the end of its section, or appends a new section at
 * the end of the file. It then writes every line back without a byte-order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Park_common.unit
{
    /// <summary>
    /// Config.ini: "[section]" lines and "key=value" lines below them, read and written in place.
    /// Sections and keys match without regard to case; a missing key reads as "".
    /// </summary>
    public class IniFiles
    {
        private readonly string path;

        public IniFiles(string path)
        {
            this.path = path;
        }

        public bool ExistINIFile()
        {
            return File.Exists(path);
        }

        /// <summary>
        /// A missing file reads as no lines, so a read gives "" and a write creates the file.
        /// </summary>
        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            string t = line.Trim();
            // Only the text between the brackets is trimmed and compared, so " [ Park ] " matches
            // "park".
            return t.StartsWith("[") && t.EndsWith("]") && string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            // eq > 0 rejects lines with no '=' and lines whose key would be empty.
            int eq = line.IndexOf('=');
            return eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }

        public string IniReadValue(string section, string key)
        {
            bool inSection = false;
            foreach (string line in ReadLines())
            {
                // Any line starting with '[' ends the current section, even one IsSection rejects,
                // so keys are looked up only under a matching header.
                if (line.Trim().StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection && IsKey(line, key))
                {
                    // The value is everything after the first '=', so "a=b=c" reads as "b=c".
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        public void IniWriteValue(string section, string key, string value)
        {
            // The lock is on the type, so writes from every instance in this process run one at a
            // time, each doing its own read, change and write.
            lock (typeof(IniFiles))
            {
                List<string> lines = ReadLines();
                int sectionAt = lines.FindIndex(l => IsSection(l, section));
                if (sectionAt < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    // end is the next header after the section, or the line count when the section
                    // is last.
                    int end = lines.FindIndex(sectionAt + 1, l => l.Trim().StartsWith("["));
                    if (end < 0)
                    {
                        end = lines.Count;
                    }
                    // The count end - sectionAt - 1 keeps the search inside the section's body.
                    int keyAt = lines.FindIndex(sectionAt + 1, end - sectionAt - 1, l => IsKey(l, key));
                    if (keyAt >= 0)
                    {
                        lines[keyAt] = key + "=" + value;
                    }
                    else
                    {
                        // Stepping back over blank lines puts the new key straight after the
                        // section's last entry and keeps the blank line before the next header.
                        while (end > sectionAt + 1 && lines[end - 1].Trim().Length == 0)
                        {
                            end--;
                        }
                        lines.Insert(end, key + "=" + value);
                    }
                }
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }
    }
}
