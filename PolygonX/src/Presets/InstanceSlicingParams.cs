/*
 * Keeps the slicing presets of one printer in static state, read from and written to a per-printer
 * subkey of the current user's registry. Load must run first: it fills BasePresets with the Basic,
 * Extended and Pro presets and the selected type, then sets Initialized. Until then, Save and
 * ClearVase do nothing.
 */
using Microsoft.Win32;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.utils;
using System.Collections.Generic;

namespace PolygonX.view.Presets
{
    public static class InstanceSlicingParams
    {
        #region private params

        /// <summary>
        /// Stays false until a Load completes; if the first Load throws, Save keeps doing nothing,
        /// so partly loaded presets are never written back.
        /// </summary>
        private static bool Initialized { get; set; } = false;

        #endregion

        #region public params

        public static Dictionary<PresetType, BasePreset> BasePresets { get; set; } = new Dictionary<PresetType, BasePreset>();

        public static PresetType CurrentPresetType { get; set; } = PresetType.None;

        #endregion

        #region public methods

        public static void Load(PrinterType printerType)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Main.RootKeyName + "RenveraXCore"))
            {
                using (RegistryKey subKey = key.CreateSubKey(printerType.ToString()))
                {
                    // CreateSubKey opens or creates the key, so on a first run the value is
                    // missing and the default 0 is used; the unboxing cast needs a DWORD, which
                    // Save writes from its int.
                    CurrentPresetType = (PresetType)(int)subKey.GetValue("ParamsSetType", 0);

                    // Clearing first lets Load run again, for example for another printer, since
                    // Dictionary.Add throws on a key already present.
                    BasePresets.Clear();
                    BasePresets.Add(PresetType.Basic, BasePreset.LoadFromRegistry(subKey, PresetType.Basic, printerType.IsMultiNozzlePrinter()));
                    BasePresets.Add(PresetType.Extended, BasePreset.LoadFromRegistry(subKey, PresetType.Extended, printerType.IsMultiNozzlePrinter()));
                    BasePresets.Add(PresetType.Pro, BasePreset.LoadFromRegistry(subKey, PresetType.Pro, printerType.IsMultiNozzlePrinter()));
                }
            }
            Initialized = true;
        }

        public static void Save(PrinterType printerType)
        {
            if (Initialized && printerType != PrinterType.None)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Main.RootKeyName + "RenveraXCore"))
                {
                    using (RegistryKey subKey = key.CreateSubKey(printerType.ToString()))
                    {
                        subKey.SetValue("ParamsSetType", (int)CurrentPresetType);

                        foreach (var key1 in BasePresets.Values)
                        {
                            BasePreset.SaveToRegistry(key1, subKey);
                        }
                    }
                }
            }
        }

        public static void ClearVase()
        {
            // Only the Pro preset is changed, and only when both keys exist, so a preset missing
            // either key keeps both values as they were.
            if (Initialized && CurrentPresetType == PresetType.Pro && BasePresets[CurrentPresetType].GlobalPresetParams.ContainsKey("magic_spiralize")
                && BasePresets[CurrentPresetType].GlobalPresetParams.ContainsKey("smooth_spiralized_contours"))
            {
                BasePresets[CurrentPresetType].GlobalPresetParams["magic_spiralize"].Value = false;
                BasePresets[CurrentPresetType].GlobalPresetParams["smooth_spiralized_contours"].Value = false;
            }
        }

        #endregion
    }
}
