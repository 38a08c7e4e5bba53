/*
 * Helpers the settings panel uses to keep parameter sets in place. Clone makes a detached copy by
 * serializing through a memory stream, while the CloneTo overloads overwrite an existing
 * dictionary or array, so holders of the target reference see the new values. RemoveColorInfo and
 * RemoveAllWithoutColors split parameter keys on the ColorKeys list: the first drops those keys
 * and the second keeps only them, and both change the collection they are given. The rest are
 * public, mutable static defaults. They are read once, at type initialization, into the per-model
 * default dictionaries, so reassigning a field later leaves those dictionaries unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using PolygonX.view.VelraNixCommon;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The Utils members the slicing-settings panel and the presets use: copies, the per-model
    /// colour keys, string helpers and the default value of every slicing parameter.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// The per-model extruder ("colour") keys; they follow the model, not the preset.
        /// </summary>
        private static readonly string[] ColorKeys = { "infill_extruder_nr", "wall_0_extruder_nr", "wall_1_extruder_nr", "wall_x_extruder_nr", "roofing_extruder_nr", "surface_extruder_nr" };

        /// <summary>
        /// A deep copy of a serializable object.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            // The object graph must be serializable or Serialize throws; the stream is disposed
            // when the copy returns.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                // After Serialize the position is at the end, so without this rewind Deserialize
                // would find nothing to read.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// Arrays implement ICloneable, so an int[] value such as infill_angles gets its own
        /// shallow copy. A string's Clone returns the same instance. Boxed numbers and bools are
        /// passed through as the same reference.
        /// </summary>
        private static V CloneValue<V>(V value)
        {
            return value is ICloneable cloneable ? (V)cloneable.Clone() : value;
        }

        /// <summary>
        /// Copies into the existing target, which the tabs hold by reference.
        /// </summary>
        public static void CloneTo<K, V>(this Dictionary<K, V> source, Dictionary<K, V> target)
        {
            // Clearing first makes target hold exactly the keys of source, while the target object
            // itself stays the same.
            target.Clear();
            // Add cannot meet a duplicate, because target was just emptied and the keys of source
            // are unique.
            foreach (KeyValuePair<K, V> item in source)
                target.Add(item.Key, CloneValue(item.Value));
        }

        public static void CloneTo<T>(this T[] source, T[] target)
        {
            // Copies min(source, target) elements. A 3-element source into a 5-element target
            // leaves the last two target elements as they were, and a longer source is cut to the
            // target's length. Elements are copied, not cloned.
            Array.Copy(source, target, Math.Min(source.Length, target.Length));
        }

        /// <summary>
        /// Copies into the existing target; inner dictionaries that both hold stay the same objects.
        /// </summary>
        public static void CloneTo<K1, K2, V>(this Dictionary<K1, Dictionary<K2, V>> source, Dictionary<K1, Dictionary<K2, V>> target)
        {
            // ToList takes a snapshot of the stale keys first; removing entries while enumerating
            // target.Keys directly would throw InvalidOperationException.
            foreach (K1 key in target.Keys.Where(k => !source.ContainsKey(k)).ToList())
                target.Remove(key);
            foreach (KeyValuePair<K1, Dictionary<K2, V>> item in source)
            {
                // A key new to target gets a fresh inner dictionary. An existing one is kept and
                // refilled, so references to it stay valid.
                if (!target.ContainsKey(item.Key))
                    target.Add(item.Key, new Dictionary<K2, V>());
                // Example: source {A:{x:1}} and target {A:{x:2,y:3}, B:{…}} leave target as
                // {A:{x:1}}, with B removed and the same A object.
                item.Value.CloneTo(target[item.Key]);
            }
        }

        /// <summary>
        /// Drops the colour keys from a parameter set (or from a task's per-model value sets).
        /// </summary>
        public static Dictionary<string, V> RemoveColorInfo<V>(this Dictionary<string, V> values)
        {
            // Remove ignores keys that are not present, so a set without colour keys passes
            // through unchanged. The caller's dictionary is modified and then returned.
            foreach (string key in ColorKeys)
                values.Remove(key);
            return values;
        }

        /// <summary>
        /// Keeps only the colour keys.
        /// </summary>
        public static List<string> RemoveAllWithoutColors(List<string> keys)
        {
            // Changes the caller's list in place; order is preserved and duplicate colour keys are
            // kept.
            keys.RemoveAll(key => !ColorKeys.Contains(key));
            return keys;
        }

        public static void EnableChildren(this Control.ControlCollection controls, bool enable)
        {
            // Only the direct children are switched; the owner of the collection keeps its own
            // Enabled state.
            foreach (Control control in controls)
                control.Enabled = enable;
        }

        /// <summary>
        /// Example: "abcdefg" with size 3 gives "abc", "def", "g". An empty text gives an empty
        /// array.
        /// </summary>
        public static string[] SplitByChunks(string text, int chunkSize)
        {
            List<string> chunks = new List<string>();
            // Math.Min keeps Substring from running past the end of the text on the final, shorter
            // chunk.
            for (int i = 0; i < text.Length; i += chunkSize)
                chunks.Add(text.Substring(i, Math.Min(chunkSize, text.Length - i)));
            return chunks.ToArray();
        }

        // Defaults of the slicing parameters. Their types are those the tabs unbox: lengths,
        // counts, densities and angles float; extruder numbers int; angle lists int[]; enables
        // bool. Pattern and type defaults are keys of the SlicingUtils lists.
        public static int BaseQualityIndex = 5;
        /// <summary>
        /// These are separate fields from BaseQualityIndex and BaseDensity, so the Pro values can
        /// be reassigned without touching those two.
        /// </summary>
        public static int BaseProQualityIndex = 5;
        public static int BaseDensity = 0;
        public static int BaseProDensity = 0;
        public static int BaseNozzleType = 40;
        /// <summary>
        /// Read at type initialization into infill_sparse_thickness of both per-model dictionaries:
        /// 0.2 × BaseInfillLayersFreq 1 = 0.2.
        /// </summary>
        public static float BaseLayerHeight = 0.2f;
        public static float BaseFirstLayerHeight = 0.2f;
        public static int BaseInfillLayersFreq = 1;
        public static int BaseFastInfillLayersFreq = 2;
        public static int BaseSupportInfillFreq = 1;
        /// <summary>
        /// Used below as the per-model infill_overlap.
        /// </summary>
        public static float BasePerimOverlap = 10f;
        /// <summary>
        /// Feeds infill_sparse_density of both per-model dictionaries; BaseRobastInfillDensity is
        /// not read by them.
        /// </summary>
        public static float BasePrototypeInfillDensity = 15f;
        public static float BaseRobastInfillDensity = 40f;
        /// <summary>
        /// Pattern names are strings, unlike the int pattern fields further down; this draft
        /// pattern is the per-model infill_pattern.
        /// </summary>
        public static string BaseInfillPatternDraft = "lines";
        public static string BaseInfillPatternStrength = "grid";
        /// <summary>
        /// The per-model dictionaries hold this same array object, so changing one of its elements
        /// changes their default too. CloneTo gives copies their own array.
        /// </summary>
        public static int[] BaseInfillAngles = { 45, 135 };
        public static int[] BaseSolidInfillAngles = { 0, 90 };
        public static bool BaseInfillConnectZigZag = false;
        public static float BaseSkinOverlap = 10f;
        public static float BaseTopLayersCount = 4f;
        public static float BaseBottomLayersCount = 4f;
        /// <summary>
        /// These seam fields are ints. The per-model dictionaries store seam type, corner and cross
        /// as strings such as "back", and of the seam defaults only BaseSeamAngle is read into
        /// them.
        /// </summary>
        public static int BaseTopBottomPattern = 0;
        public static int BaseSeamType = 0;
        public static int BaseSeamUsingCorners = 1;
        public static int BaseSeamCross = 0;
        public static float BaseSeamAngle = 0f;
        public static int BaseFillGaps = 1;
        /// <summary>
        /// Stored as travel_compensate_overlapping_walls_enabled in the Basic and Pro per-model
        /// defaults.
        /// </summary>
        public static bool BaseThinWallsOptimization = true;
        /// <summary>
        /// An int here, while the per-model slicing_tolerance is the string "middle".
        /// </summary>
        public static int BaseSlicingTolerance = 0;
        public static bool BaseMoldEnabled = false;
        public static bool BaseIroningEnable = false;
        public static bool BaseIroningOnlyHighestLayer = false;
        /// <summary>
        /// Also an int, while the per-model ironing_pattern is "zigzag".
        /// </summary>
        public static int BaseIroningPattern = 1;
        public static bool BaseMagicSpiralize = false;
        public static bool BaseSmoothContours = false;
        public static int BaseMagicPrintOrder = 1;
        public static bool BaseDraftShieldEnabled = false;
        public static float BaseDraftShieldDist = 10f;
        public static float BaseDraftShieldHeight = 10f;
        public static bool BaseAdaptiveLayerHeightEnabled = false;
        /// <summary>
        /// With these values the variation covers 0.1 / 0.01 = 10 steps.
        /// </summary>
        public static float BaseAdaptiveLayerHeightVariation = 0.1f;
        public static float BaseAdaptiveLayerHeightVariationStep = 0.01f;
        public static float BaseAdaptiveLayerHeightThreshold = 0.2f;

        /// <summary>
        /// BaseAdhesionTypeUnknown returns this field on each read, so a preset made from a task
        /// takes the value it holds at that moment.
        /// </summary>
        public static int BaseAdhesionType = 0;
        public static int BaseAdhesionExtruderNozzle = 0;
        public static float BaseSkirtBrimLineWidth = 0.4f;
        public static float BaseSkirtGap = 3f;
        public static float BaseBrimWidth = 8f;
        public static bool BaseBrimOutsideOnly = true;
        public static float BaseRaftSurfaceLineWidth = 0.4f;
        public static float BaseRaftMargin = 15f;
        public static float BaseRaftAirgap = 0.3f;
        public static float BaseRaftZOverlap = 0.15f;

        /// <summary>
        /// Also read through BaseSupportTypeSelectionUnknown whenever a preset is made from a task.
        /// </summary>
        public static int BaseSupportTypeSelection = 0;
        public static int BaseSupportType = 1;
        public static int BaseSupportPattern = 4;
        public static int BaseSupportInitialLayerPattern = 0;
        /// <summary>
        /// Copied into support_angle of both per-model dictionaries at type initialization.
        /// </summary>
        public static float BaseSupportAngle = 60f;
        public static int BaseSupportWallCount = 1;
        public static float BaseSupportLineWidth = 0.4f;
        public static float BaseSupportInfillRate = 15f;
        public static float BaseSupportOffset = 0.2f;
        public static float BaseSupport_Z_Distance = 0.2f;
        public static float BaseSupportTopDistance = 0.2f;
        public static float BaseSupportBottomDistance = 0.2f;
        /// <summary>
        /// Extruder numbers start at 0; the task summary shows extruder 0 as nozzle 1.
        /// </summary>
        public static int BaseSupportExtruderNozzle = 0;
        /// <summary>
        /// One-nozzle and two-nozzle values come in pairs. The angle lists are int[], shared by
        /// reference like BaseInfillAngles.
        /// </summary>
        public static int[] BaseSupportInterfaceInfillAnglesOneNozzle = { 90 };
        public static int[] BaseSupportInterfaceInfillAnglesTwoNozzles = { 0 };
        public static float BaseSupportInterfaceWallCountOneNozzle = 0f;
        public static float BaseSupportInterfaceWallCountTwoNozzle = 1f;
        public static float BaseSupportInterfaceLineWidth = 0.4f;
        public static float BaseSupportInterfaceOffset = 0f;
        /// <summary>
        /// The roof, under-roof, above-bottom and bottom groups repeat one shape: line width,
        /// extruder, wall count, a WallCountSoluble variant and pattern.
        /// </summary>
        public static float BaseSupportRoofDensity = 33f;
        public static float BaseSupportRoofOffset = 0f;
        public static float BaseSupportRoofLineWidth = 0.4f;
        public static int BaseSupportRoofExtruderNozzle = 0;
        public static int BaseSupportRoofWallCount = 0;
        /// <summary>
        /// In each of the four groups the Soluble count is 1 where the plain count is 0.
        /// </summary>
        public static int BaseSupportRoofWallCountSoluble = 1;
        public static int BaseSupportRoofPattern = 4;
        public static float BaseSupportUnderRoofLineWidth = 0.4f;
        public static int BaseSupportUnderRoofExtruderNozzle = 0;
        public static int BaseSupportUnderRoofWallCount = 0;
        public static int BaseSupportUnderRoofWallCountSoluble = 1;
        public static int BaseSupportUnderRoofPattern = 4;
        public static float BaseSupportAboveBottomLineWidth = 0.4f;
        public static int BaseSupportAboveBottomExtruderNozzle = 0;
        public static int BaseSupportAboveBottomWallCount = 0;
        public static int BaseSupportAboveBottomWallCountSoluble = 1;
        public static int BaseSupportAboveBottomPattern = 4;
        /// <summary>
        /// Matches BaseSupportRoofDensity (33), as the bottom offset matches the roof offset (0).
        /// </summary>
        public static float BaseSupportBottomDensity = 33f;
        public static float BaseSupportBottomOffset = 0f;
        public static float BaseSupportBottomLineWidth = 0.4f;
        public static int BaseSupportBottomExtruderNozzle = 0;
        public static int BaseSupportBottomWallCount = 0;
        public static int BaseSupportBottomWallCountSoluble = 1;
        /// <summary>
        /// Pattern 4, the same as BaseSupportPattern and the other three groups.
        /// </summary>
        public static int BaseSupportBottomPattern = 4;

        /// <summary>
        /// Per-model defaults of the Basic and Pro modes (STL adds the extruder keys).
        /// </summary>
        public static Dictionary<string, object> ProPerMeshBaseParams = new Dictionary<string, object>()
        {
            { "wall_line_count", 2f }, { "alternate_extra_perimeter", false }, { "optimize_wall_printing_order", false }, { "outer_inset_first", true },
            { "wall_line_width_0", 0.4f }, { "wall_line_width_1", 0.4f }, { "wall_line_width_x", 0.4f },
            { "infill_sparse_density", BasePrototypeInfillDensity }, { "infill_sparse_thickness", BaseLayerHeight * BaseInfillLayersFreq }, { "infill_pattern", BaseInfillPatternDraft },
            { "infill_line_width", 0.4f }, { "infill_overlap", BasePerimOverlap }, { "infill_angles", BaseInfillAngles }, { "zig_zaggify_infill", BaseInfillConnectZigZag },
            { "surface_pattern", "lines" }, { "surface_line_width", 0.4f }, { "top_layers", BaseTopLayersCount }, { "bottom_layers", BaseBottomLayersCount }, { "skin_overlap", BaseSkinOverlap },
            { "z_seam_type", "back" }, { "z_seam_corner", "z_seam_corner_inner" }, { "z_seam_cross", "z_seam_cross_none" }, { "z_seam_bb_center_angle", BaseSeamAngle },
            { "z_seam_cross_0_start_distance", 0f }, { "z_seam_cross_0_finish_distance", 0f },
            { "support_enable", false }, { "support_angle", BaseSupportAngle }, { "support_xy_distance", 0.7f }, { "support_xy_overrides_z", "z_overrides_xy" }, { "minimum_support_area", 1.8f },
            { "support_roof_enable", false }, { "support_roof_height", 1f }, { "support_under_roof_enable", false }, { "support_under_roof_height", 1f },
            { "support_above_bottom_enable", false }, { "support_above_bottom_height", 1f }, { "support_bottom_enable", false }, { "support_bottom_height", 1f },
            { "ironing_enabled", BaseIroningEnable }, { "ironing_only_highest_layer", BaseIroningOnlyHighestLayer }, { "ironing_pattern", "zigzag" },
            { "ironing_flow", 10f }, { "ironing_inset", 0.35f }, { "ironing_line_spacing", 0.1f },
            { "mold_enabled", BaseMoldEnabled }, { "slicing_tolerance", "middle" }, { "fill_perimeter_gaps", "everywhere" }, { "travel_compensate_overlapping_walls_enabled", BaseThinWallsOptimization },
        };

        /// <summary>
        /// Per-model defaults of the Extended mode: one wall width and one interface height.
        /// </summary>
        public static Dictionary<string, object> ExtendedPerMeshBaseParams = new Dictionary<string, object>()
        {
            { "wall_line_count", 2f }, { "alternate_extra_perimeter", false }, { "optimize_wall_printing_order", false }, { "outer_inset_first", true }, { "wall_line_width", 0.4f },
            { "infill_sparse_density", BasePrototypeInfillDensity }, { "infill_sparse_thickness", BaseLayerHeight * BaseInfillLayersFreq }, { "infill_pattern", BaseInfillPatternDraft },
            { "infill_line_width", 0.4f }, { "infill_overlap", BasePerimOverlap }, { "infill_angles", BaseInfillAngles },
            { "surface_pattern", "lines" }, { "surface_line_width", 0.4f }, { "top_layers", BaseTopLayersCount }, { "bottom_layers", BaseBottomLayersCount },
            { "z_seam_type", "back" }, { "z_seam_corner", "z_seam_corner_inner" }, { "z_seam_cross", "z_seam_cross_none" }, { "z_seam_bb_center_angle", BaseSeamAngle },
            { "support_enable", false }, { "support_angle", BaseSupportAngle }, { "support_xy_distance", 0.7f }, { "support_interface_height", 1f },
            { "support_roof_enable", false }, { "support_under_roof_enable", false }, { "support_above_bottom_enable", false }, { "support_bottom_enable", false },
        };
    }
}
