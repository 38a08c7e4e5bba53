using Newtonsoft.Json.Linq;

namespace Slicer.Engine.Settings
{
    /// <summary>
    /// Reads a quality file's metadata strings from an INI category, passing string.Empty as the
    /// default for each key. Weight is kept as text and is not parsed.
    /// </summary>
    public class SettingQualityFile : IniFile.SettingBaseIni
    {
        public string setting_version { get; private set; }

        public string type { get; private set; }

        public string quality_type { get; private set; }

        public string weight { get; private set; }

        public string global_quality { get; private set; }

        /// <summary>
        /// Each of the five keys is looked up independently, so a missing key affects only its own
        /// property.
        /// </summary>
        public override void LoadMetadata(IniFile.IniFileCategory cat)
        {
            this.setting_version = cat.GetOrDefault("setting_version", string.Empty);
            this.type = cat.GetOrDefault("type", string.Empty);
            this.quality_type = cat.GetOrDefault("quality_type", string.Empty);
            this.weight = cat.GetOrDefault("weight", string.Empty);
            this.global_quality = cat.GetOrDefault("global_quality", string.Empty);
        }
    }
}
