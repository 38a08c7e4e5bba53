/*
 * Ini-file setting whose LoadMetadata reads setting_version, type and hardware_type from a
 * category, passing string.Empty as the GetOrDefault fallback for each.
 */
using Slicer.Engine.Settings.Parser;

namespace Slicer.Engine.Settings
{
    public class SettingCustomFile : IniFile.SettingBaseIni
    {
        /// <summary>
        /// These stay null until LoadMetadata runs.
        /// </summary>
        public string setting_version { get; private set; }
        public string type { get; private set; }
        public string hardware_type { get; private set; }

        public override void LoadMetadata(IniFile.IniFileCategory cat)
        {
            setting_version = cat.GetOrDefault("setting_version", string.Empty);
            type = cat.GetOrDefault("type", string.Empty);
            hardware_type = cat.GetOrDefault("hardware_type", string.Empty);
        }
    }
}
