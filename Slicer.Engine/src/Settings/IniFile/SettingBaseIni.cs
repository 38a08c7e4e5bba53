/*
 * Reads an INI file into named sections, each a map of trimmed keys to trimmed values. Load splits
 * the file with IniFileCategory.Read, keeps [values] as Values and hands [metadata] to the
 * subclass's LoadMetadata. A missing section becomes an empty map, so neither sees null.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Slicer.Engine.Settings.IniFile
{
    /// <summary>
    /// An *.inst.cfg file: INI sections [general], [metadata] and [values]. The [values] keys
    /// become Values; a value that starts with "=" is a formula (see SettingRegistry.Override).
    /// </summary>
    public abstract class SettingBaseIni
    {
        public string FileName { get; private set; }

        public Dictionary<string, string> Values { get; private set; }

        public void Load(string path)
        {
            this.FileName = Path.GetFileName(path);
            var sections = IniFileCategory.Read(File.ReadAllLines(path));
            this.Values = sections.TryGetValue("values", out var values) ? values.Items : new Dictionary<string, string>();
            LoadMetadata(sections.TryGetValue("metadata", out var metadata) ? metadata : new IniFileCategory());
        }

        public abstract void LoadMetadata(IniFileCategory cat);
    }

    /// <summary>
    /// One [section] of an INI file: "key = value" lines; lines starting with ';' or '#' are
    /// comments.
    /// </summary>
    public class IniFileCategory
    {
        public Dictionary<string, string> Items { get; } = new Dictionary<string, string>();

        public string GetOrDefault(string key, string def)
        {
            return this.Items.TryGetValue(key, out var value) ? value : def;
        }

        public static Dictionary<string, IniFileCategory> Read(IEnumerable<string> lines)
        {
            var result = new Dictionary<string, IniFileCategory>();
            // Lines before the first header have no section and are dropped.
            IniFileCategory current = null;
            foreach (var raw in lines)
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    current = new IniFileCategory();
                    // A repeated header starts a new map that replaces the earlier one, so only
                    // the last section of that name counts.
                    result[line.Substring(1, line.Length - 2).Trim()] = current;
                    continue;
                }
                // Splits at the first '=' only, so "top = =a*2" gives key "top" and value "=a*2",
                // keeping the formula mark. eq > 0 skips lines with no key.
                var eq = line.IndexOf('=');
                if (eq > 0 && current != null)
                {
                    // A repeated key keeps its last value.
                    current.Items[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return result;
        }
    }
}
