/*
 * Loads one JSON settings file and flattens its setting tree into combined configs keyed by
 * setting name. Load must run first: it reads version, name and metadata, then branches on the
 * "inherits" key. A file that inherits keeps its raw override objects per setting, and any other
 * file builds a tree of categories from "settings". GetCombinedConfigs walks that tree depth first
 * and emits one combined config for each node that is not a category. The settings dictionary is
 * filled only for files without "inherits".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace Slicer.Engine.Settings
{
    public class SettingConfigFile
    {
        public string FilePath { get; private set; }

        public string FileName { get; private set; }

        public int version { get; private set; }

        public string name { get; private set; }

        public string inherits { get; private set; }

        public Config.SettingFileMetadata metadata { get; private set; }

        public Dictionary<string, Config.SettingConfigCategory> settings { get; private set; }

        public Dictionary<string, JObject> overrides { get; private set; }

        /// <summary>
        /// False when metadata is null or its visible flag is not true.
        /// </summary>
        public bool IsVisible => metadata?.visible == true;

        /// <summary>
        /// Builds the parent's file name from inherits, so "base" gives "base.def.json". Returns
        /// null when the file does not inherit.
        /// </summary>
        public string GetParentName()
        {
            if (inherits == null)
            {
                return null;
            }
            return inherits + ".def.json";
        }

        public void Load(string filePath)
        {
            this.FilePath = filePath;
            this.FileName = Path.GetFileName(filePath);

            string configText = File.ReadAllText(filePath);

            var json = JsonConvert.DeserializeObject<JObject>(configText);

            this.version = (int)json["version"];
            this.name = (string)json["name"];

            this.metadata = new Config.SettingFileMetadata();
            this.metadata.Load((JObject)json["metadata"]);

            // setting definition or override
            if (json.ContainsKey("inherits"))
            {
                this.inherits = (string)json["inherits"];

                // Load overrides
                this.overrides = new Dictionary<string, JObject>();
                // Each override value is cast to JObject and kept unparsed, keyed by setting name.
                foreach (var setting in (JObject)json["overrides"])
                {
                    this.overrides.Add(setting.Key, (JObject)setting.Value);
                }
            }
            else
            {
                // Load Settings
                this.settings = new Dictionary<string, Config.SettingConfigCategory>();
                foreach (var setting in (JObject)json["settings"])
                {
                    var c = new Config.SettingConfigCategory();
                    c.Load((JObject)setting.Value, c);
                    this.settings.Add(setting.Key, c);
                }
            }
        }

        public Dictionary<string, Combined.CombinedConfig> GetCombinedConfigs()
        {
            var res = new Dictionary<string, Combined.CombinedConfig>();

            // Walks every top-level category. The result is flat, so categories vanish and only
            // their descendants appear.
            foreach (var item in this.settings)
            {
                foreach (var result in GetCombinedConfigs(item.Key, item.Value))
                {
                    // Add throws on a repeated key, so setting names must be unique across the
                    // whole tree, not only within one category.
                    res.Add(result.Item1, result.Item2);
                }
            }

            return res;
        }

        /// <summary>
        /// Recursive pre-order walk. The node itself comes first unless it is a category, then each
        /// child's subtree in dictionary order. For example, category "machine" with child "a",
        /// which has child "b", yields a then b.
        /// </summary>
        public IEnumerable<System.Tuple<string, Combined.CombinedConfig>> GetCombinedConfigs(string name, Config.SettingConfig setting)
        {
            if (!(setting is Config.SettingConfigCategory))
            {
                yield return new System.Tuple<string, Combined.CombinedConfig>(name, setting.GetCombinedConfig());
            }

            if (setting.children != null)
            {
                foreach (var item in setting.children)
                {
                    var result = GetCombinedConfigs(item.Key, item.Value);
                    foreach (var item2 in result)
                    {
                        yield return item2;
                    }
                }
            }
        }
    }
}
