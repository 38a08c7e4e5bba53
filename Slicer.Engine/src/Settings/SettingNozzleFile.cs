/*
 * Reads a nozzle file's metadata strings from an INI category, passing string.Empty as the default
 * for each key.
 */
using Newtonsoft.Json.Linq;

namespace Slicer.Engine.Settings
{
    public class SettingNozzleFile : IniFile.SettingBaseIni
    {
        public string setting_version { get; private set; }

        public string type { get; private set; }

        public string hardware_type { get; private set; }

        public override void LoadMetadata(IniFile.IniFileCategory cat)
        {
            this.setting_version = cat.GetOrDefault("setting_version", string.Empty);
            this.type = cat.GetOrDefault("type", string.Empty);
            this.hardware_type = cat.GetOrDefault("hardware_type", string.Empty);
        }
    }
}
