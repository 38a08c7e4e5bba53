using Newtonsoft.Json;
using PolygonX.view.VelraNixCommon;
using System;
using System.Collections.Generic;
using System.IO;

namespace PolygonX.view.Presets.DataContracts
{
    /// <summary>
    /// Settings mode of a preset. SettingsTypeList's values and the registry's ParamsSetType are
    /// these numbers, so Basic, Extended and Pro stay 0, 1 and 2.
    /// </summary>
    public enum PresetType
    {
        None = -1,
        Basic = 0,
        Extended = 1,
        Pro = 2,
        Custom = 3,
        Kit = 4
    }

    /// <summary>
    /// Nozzle size in hundredths of a millimetre (the Value of SlicingUtils.NozzlesList).
    /// </summary>
    public enum NozzleType
    {
        Nozzle015 = 15,
        Nozzle030 = 30,
        Nozzle040 = 40,
        Nozzle050 = 50,
        Nozzle080 = 80
    }

    /// <summary>
    /// A named set of slicing parameters; presets.json holds a list of them, a .plgs file one.
    /// </summary>
    public class Preset
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public PresetType PresetType { get; set; }
        public NozzleType[] Nozzles { get; set; } = new NozzleType[0];
        public Dictionary<string, PresetsValueItem> CommonPresetParams { get; set; } = new Dictionary<string, PresetsValueItem>();
        public Dictionary<string, PresetsValueItem> GlobalPresetParams { get; set; } = new Dictionary<string, PresetsValueItem>();
        public Dictionary<int, Dictionary<string, PresetsValueItem>> ExtrudersPresetParams { get; set; } = new Dictionary<int, Dictionary<string, PresetsValueItem>>();
        public Dictionary<string, PresetsValueItem> LocalPresetParams { get; set; } = new Dictionary<string, PresetsValueItem>();

        /// <summary>
        /// The preset box shows presets by name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static void SaveToFile(Preset preset, string fileName)
        {
            File.WriteAllText(fileName, JsonConvert.SerializeObject(preset, Formatting.None));
        }

        /// <summary>
        /// Null when the file cannot be read or holds no preset.
        /// </summary>
        public static Preset LoadFromFile(string fileName)
        {
            try
            {
                return JsonConvert.DeserializeObject<Preset>(File.ReadAllText(fileName));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
