using System.Collections.Generic;
using System.Linq;
using PolygonX.view.VelraNixCommon;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The Utils members the task files and the time estimate use.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The Series-2 models (their definition files are the "_s2_" ones).
        /// </summary>
        public static bool IsSeries2(this PrinterType type)
        {
            return type == PrinterType.DesignerX2 || type == PrinterType.DesignerXL2 || type == PrinterType.DesignerXPro2 || type == PrinterType.DesignerXLPro2;
        }

        /// <summary>
        /// The models with two nozzles.
        /// </summary>
        public static bool IsMultiNozzlePrinter(this PrinterType type)
        {
            return type == PrinterType.DesignerPRO250 || type == PrinterType.DesignerPRO || type == PrinterType.DesignerXPro || type == PrinterType.DesignerXLPro
                || type == PrinterType.DesignerXPro2 || type == PrinterType.DesignerXLPro2;
        }

        public static bool IsOneNozzlePrinter(this PrinterType type)
        {
            return !IsMultiNozzlePrinter(type);
        }

        /// <summary>
        /// Most pauses a task may have (the editor's pause list refuses more).
        /// </summary>
        public const int PausesLimitNumber = 16;

        /// <summary>
        /// The task parameter, or an empty (undefined) value when the task has none.
        /// </summary>
        public static PresetsValueItem MyTryGetValue(Dictionary<string, PresetsValueItem> values, string key)
        {
            return values.TryGetValue(key, out PresetsValueItem value) ? value : new PresetsValueItem((object)null);
        }

        /// <summary>
        /// The per-model values of a task parameter, or none.
        /// </summary>
        public static Dictionary<string, PresetsValueItem> MyTryGetValue(Dictionary<string, Dictionary<string, PresetsValueItem>> values, string key)
        {
            return values.TryGetValue(key, out Dictionary<string, PresetsValueItem> value) ? value : new Dictionary<string, PresetsValueItem>();
        }

        /// <summary>
        /// The different values the models of a task have for one parameter, as "a / b".
        /// </summary>
        private static string Several(IEnumerable<string> values)
        {
            return string.Join(" / ", values.Distinct());
        }

        public static string StringFromSeveralFloats(Dictionary<string, PresetsValueItem> values, string format = null)
        {
            return Several(values.Values.Select(v => v.ToString(format ?? string.Empty)));
        }

        public static string StringFromSeveralInts(Dictionary<string, PresetsValueItem> values)
        {
            return Several(values.Values.Select(v => v.ToString()));
        }

        public static string StringFromSeveralBools(Dictionary<string, PresetsValueItem> values)
        {
            return Several(values.Values.Select(v => Trans.T(true.Equals(v.Value) ? "BOOL_PARAM_ON" : "BOOL_PARAM_OFF")));
        }

        /// <summary>
        /// Extruder numbers shown as nozzle numbers (extruder 0 is nozzle 1).
        /// </summary>
        public static string StringFromSeveralNozzles(Dictionary<string, PresetsValueItem> values)
        {
            return Several(values.Values.Select(v => ((int)v.Value + 1).ToString()));
        }

        /// <summary>
        /// Pattern names shown as the list's (translated) labels.
        /// </summary>
        public static string StringFromSeveralStrings(Dictionary<string, PresetsValueItem> values, Dictionary<int, PresetsComboBoxItem> list)
        {
            return Several(values.Values.Select(v => list.Values.FirstOrDefault(i => i.PatternName == v.ToString())?.ToString() ?? v.ToString()));
        }
    }
}
