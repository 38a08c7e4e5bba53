/*
 * Holds the fixed option tables for slicing settings as public static fields, with no methods. It
 * covers a filament diameter, two parallel layer-height arrays, a map from PrinterType to a
 * definition file name, and many int-keyed dictionaries of PresetsComboBoxItem. Each item pairs a
 * numeric Value and a CMBX_ Label with, in most tables, a lower-case PatternName string. None of
 * the fields is readonly, so every reader shares one set of values, and any change made through a
 * field or through a dictionary's contents is seen everywhere.
 */
using PolygonX.view.utils;
using System;
using System.Collections.Generic;

namespace PolygonX.view.VelraNixCommon {
    /// <summary>
    /// Every field is static, so callers reach the tables through the class name and never need an
    /// instance.
    /// </summary>
    public class SlicingUtils {
        /// <summary>
        /// A plain static double rather than a const, so assigning to it changes the value for
        /// every later reader.
        /// </summary>
        public static double FilamentDiameter = 1.75;

        /// <summary>
        /// Kept in step with FloatLayerHeightByIndex: position i in both arrays is the same height,
        /// for nine positions 0 to 8 in steps of 0.05. The text is stored separately because a
        /// float's default ToString drops the trailing zero, so 0.1f becomes "0.1" while this array
        /// holds "0.10".
        /// </summary>
        public static string[] LayerHeightByIndex = new string[] { "0.05", "0.10", "0.15", "0.20", "0.25", "0.30", "0.35", "0.40", "0.45" };
        /// <summary>
        /// For example, index 3 gives 0.2f here and "0.20" in LayerHeightByIndex. Adding or
        /// removing an entry in one array without the other shifts every later index out of step.
        /// </summary>
        public static float[] FloatLayerHeightByIndex = new float[] { 0.05f, 0.1f, 0.15f, 0.2f, 0.25f, 0.3f, 0.35f, 0.4f, 0.45f };

        /// <summary>
        /// Maps each of the nine listed PrinterType values to a .def.json file name. A PrinterType
        /// with no entry makes the indexer throw KeyNotFoundException, so TryGetValue or
        /// ContainsKey is needed for values outside this list.
        /// </summary>
        public static Dictionary<PrinterType, string> PrintersList = new Dictionary<PrinterType, string>() {
            {PrinterType.DesignerClassic, "renvera_classic.def.json"},
            {PrinterType.DesignerX, "renvera_x.def.json"},
            {PrinterType.DesignerXL, "renvera_xl.def.json"},
            {PrinterType.DesignerXPro, "renvera_xpro.def.json"},
            {PrinterType.DesignerXLPro, "renvera_xlpro.def.json"},
            {PrinterType.DesignerX2, "renvera_s2_x.def.json"},
            {PrinterType.DesignerXL2, "renvera_s2_xl.def.json"},
            {PrinterType.DesignerXPro2, "renvera_s2_xpro.def.json"},
            {PrinterType.DesignerXLPro2, "renvera_s2_xlpro.def.json"},
        };

        /// <summary>
        /// Value is the nozzle size in hundredths of a millimetre, so 30 goes with the 0.30 label
        /// and 80 with 0.80. Index repeats the dictionary key, so the two must be changed together.
        /// Every entry points at a file with the same "renvera_xpro_" prefix whichever printer is
        /// chosen. Keys 0 to 3 give the four nozzle sizes.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> NozzlesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Index = 0, Value = 30, Label = "CMBX_TASK_NOZZLE_0.30", PatternName = "renvera_xpro_aa0.3.inst.cfg" } },
            { 1, new PresetsComboBoxItem() { Index = 1, Value = 40, Label = "CMBX_TASK_NOZZLE_0.40", PatternName = "renvera_xpro_aa0.4.inst.cfg" } },
            { 2, new PresetsComboBoxItem() { Index = 2, Value = 50, Label = "CMBX_TASK_NOZZLE_0.50", PatternName = "renvera_xpro_aa0.5.inst.cfg" } },
            { 3, new PresetsComboBoxItem() { Index = 3, Value = 80, Label = "CMBX_TASK_NOZZLE_0.80", PatternName = "renvera_xpro_aa0.8.inst.cfg" } },
        };

        /// <summary>
        /// Keys 0 to 3 equal each item's Value. Unlike NozzlesList, Index is not set, so code that
        /// reads Index here gets whatever PresetsComboBoxItem holds by default.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportTypeList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_TYPE_BASE", PatternName = "base" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_TYPE_NOZZLE_2", PatternName = "nozzle_2" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SUPPORT_TYPE_SOLUBLE", PatternName = "soluble" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SUPPORT_TYPE_OPTIMAL", PatternName = "optimal" } }
        };

        /// <summary>
        /// The only option table here without a PatternName, so code that reads PatternName from
        /// these three items gets no name string.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SettingsTypeList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_TASK_SETTINGS_BASIC" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_TASK_SETTINGS_ADVANCE" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_TASK_SETTINGS_PRO" } }
        };

        /// <summary>
        /// Sixteen entries, with keys 0 to 15 equal to Value. Label and PatternName do not always
        /// spell the same word, as Q_CUBIC pairs with "quarter_cubic", so code that matches on a
        /// name has to compare PatternName, not a piece of the Label.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> InfillPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_INFILL_PATTERN_LIGHTNING", PatternName = "lightning" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_INFILL_PATTERN_GRID", PatternName = "grid" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_INFILL_PATTERN_LINES", PatternName = "lines" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_INFILL_PATTERN_TRIANGLES", PatternName = "triangles" } },
            { 4, new PresetsComboBoxItem() { Value = 4, Label = "CMBX_INFILL_PATTERN_TRIHEXAGON", PatternName = "trihexagon" } },
            { 5, new PresetsComboBoxItem() { Value = 5, Label = "CMBX_INFILL_PATTERN_CUBIC", PatternName = "cubic" } },
            { 6, new PresetsComboBoxItem() { Value = 6, Label = "CMBX_INFILL_PATTERN_CUBICSUBDIV", PatternName = "cubicsubdiv" } },
            { 7, new PresetsComboBoxItem() { Value = 7, Label = "CMBX_INFILL_PATTERN_TETRAHEDRAL", PatternName = "tetrahedral" } },
            { 8, new PresetsComboBoxItem() { Value = 8, Label = "CMBX_INFILL_PATTERN_Q_CUBIC", PatternName = "quarter_cubic" } },
            { 9, new PresetsComboBoxItem() { Value = 9, Label = "CMBX_INFILL_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 10, new PresetsComboBoxItem() { Value = 10, Label = "CMBX_INFILL_PATTERN_ZIGZAG", PatternName = "zigzag" } },
            { 11, new PresetsComboBoxItem() { Value = 11, Label = "CMBX_INFILL_PATTERN_CROSS", PatternName = "cross" } },
            { 12, new PresetsComboBoxItem() { Value = 12, Label = "CMBX_INFILL_PATTERN_CROSS_3D", PatternName = "cross_3d" } },
            { 13, new PresetsComboBoxItem() { Value = 13, Label = "CMBX_INFILL_PATTERN_GYROID", PatternName = "gyroid" } },
            { 14, new PresetsComboBoxItem() { Value = 14, Label = "CMBX_INFILL_PATTERN_HONEYCOMB_SIMPLE", PatternName = "honeycomb_simple" } },
            { 15, new PresetsComboBoxItem() { Value = 15, Label = "CMBX_INFILL_PATTERN_HONEYCOMB_FULL", PatternName = "honeycomb_full" } },
        };

        /// <summary>
        /// Three entries. PatternName strings are matched exactly as written here, including
        /// "standart", so changing a spelling changes which string is produced or recognised.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> WallPrintingOrderPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_WALL_PRINTING_ORDER_STANDART", PatternName = "standart" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_WALL_PRINTING_ORDER_OUTER_INNER", PatternName = "outer_inner" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_WALL_PRINTING_ORDER_INNER_OUTER", PatternName = "inner_outer" } },
        };

        /// <summary>
        /// PatternName values repeat across tables ("lines", "concentric" and "zigzag" appear here
        /// and in several others), so a PatternName picks out an entry only within its own
        /// dictionary.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SkinPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SKIN_PATTERN_LINES", PatternName = "lines" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SKIN_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SKIN_PATTERN_ZIGZAG", PatternName = "zigzag" } },
        };

        /// <summary>
        /// Five entries with keys 0 to 4 equal to Value. Its first five pattern names are the same
        /// as the first five of SupportPatternsList.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportInterfacePatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_INTERFACE_PATTERN_LINES", PatternName = "lines" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_INTERFACE_PATTERN_GRID", PatternName = "grid" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SUPPORT_INTERFACE_PATTERN_TRIANGLES", PatternName = "triangles" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SUPPORT_INTERFACE_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 4, new PresetsComboBoxItem() { Value = 4, Label = "CMBX_SUPPORT_INTERFACE_PATTERN_ZIGZAG", PatternName = "zigzag" } },
        };

        /// <summary>
        /// Seven entries, the largest of the three support pattern tables. It adds "cross" and
        /// "gyroid" after the five shared with SupportInterfacePatternsList.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_PATTERN_LINES", PatternName = "lines" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_PATTERN_GRID", PatternName = "grid" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SUPPORT_PATTERN_TRIANGLES", PatternName = "triangles" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SUPPORT_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 4, new PresetsComboBoxItem() { Value = 4, Label = "CMBX_SUPPORT_PATTERN_ZIGZAG", PatternName = "zigzag" } },
            { 5, new PresetsComboBoxItem() { Value = 5, Label = "CMBX_SUPPORT_PATTERN_CROSS", PatternName = "cross" } },
            { 6, new PresetsComboBoxItem() { Value = 6, Label = "CMBX_SUPPORT_PATTERN_GYROID", PatternName = "gyroid" } },
        };

        /// <summary>
        /// Six entries: the same keys and pattern names as SupportPatternsList up to "cross",
        /// without "gyroid". Key 6 is therefore absent and throws on the indexer.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportInitialLayerPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_INIT_PATTERN_LINES", PatternName = "lines" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_INIT_PATTERN_GRID", PatternName = "grid" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SUPPORT_INIT_PATTERN_TRIANGLES", PatternName = "triangles" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SUPPORT_INIT_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 4, new PresetsComboBoxItem() { Value = 4, Label = "CMBX_SUPPORT_INIT_PATTERN_ZIGZAG", PatternName = "zigzag" } },
            { 5, new PresetsComboBoxItem() { Value = 5, Label = "CMBX_SUPPORT_INIT_PATTERN_CROSS", PatternName = "cross" } },
        };

        /// <summary>
        /// Two entries, keys 0 and 1, equal to Value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> IroningPatternsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_IRONING_PATTERN_CONCENTRIC", PatternName = "concentric" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_IRONING_PATTERN_ZIGZAG", PatternName = "zigzag" } },

        };

        /// <summary>
        /// Two entries, keys 0 and 1. Key 0 carries PatternName "none" as an actual string, not a
        /// null or empty value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SeamBackTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SEAM_BACK_TYPE_NONE", PatternName = "none" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SEAM_BACK_TYPE_BB_ANGLED", PatternName = "bb_angled" } },
        };

        /// <summary>
        /// Keys are 0, 2 and 3, the keys the same PatternName has in ProSeamTypesList, while Value
        /// counts 0 to 2. So key 2 yields the item with Value 1 and "random", key 3 yields Value 2
        /// and "sharpest_corner", and key 1 is absent and throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SeamTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SEAM_TYPE_BACK", PatternName = "back" } },
            { 2, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SEAM_TYPE_RANDOM", PatternName = "random" } },
            { 3, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SEAM_TYPE_SHARPEST_CORNER", PatternName = "sharpest_corner" } },
        };

        /// <summary>
        /// Four entries with keys equal to Value. It adds "shortest" at key 1, so "random" and
        /// "sharpest_corner" sit at keys 2 and 3, the same keys as in SeamTypesList but with
        /// different Values there.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> ProSeamTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SEAM_TYPE_BACK", PatternName = "back" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SEAM_TYPE_SHORTEST", PatternName = "shortest" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SEAM_TYPE_RANDOM", PatternName = "random" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SEAM_TYPE_SHARPEST_CORNER", PatternName = "sharpest_corner" } },
        };

        /// <summary>
        /// Six entries with keys 0 to 5 equal to Value. Every PatternName begins with
        /// "z_seam_corner_", unlike the short names in most other tables.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SeamCornersTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SEAM_CORNERS_TYPE_NONE", PatternName = "z_seam_corner_none" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SEAM_CORNERS_TYPE_INNER", PatternName = "z_seam_corner_inner" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SEAM_CORNERS_TYPE_OUTER", PatternName = "z_seam_corner_outer" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SEAM_CORNERS_TYPE_ANY", PatternName = "z_seam_corner_any" } },
            { 4, new PresetsComboBoxItem() { Value = 4, Label = "CMBX_SEAM_CORNERS_TYPE_WEIGHTED", PatternName = "z_seam_corner_weighted" } },
            { 5, new PresetsComboBoxItem() { Value = 5, Label = "CMBX_SEAM_CORNERS_TYPE_SMOOTH", PatternName = "z_seam_corner_smooth" } },
        };

        /// <summary>
        /// Four entries with keys 0 to 3 equal to Value. Every PatternName begins with
        /// "z_seam_cross_".
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SeamCrossTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SEAM_CROSS_TYPE_NONE", PatternName = "z_seam_cross_none" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SEAM_CROSS_TYPE_NORMAL", PatternName = "z_seam_cross_normal" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SEAM_CROSS_TYPE_HALF", PatternName = "z_seam_cross_half" } },
            { 3, new PresetsComboBoxItem() { Value = 3, Label = "CMBX_SEAM_CROSS_TYPE_QUATER", PatternName = "z_seam_cross_quater" } },
        };

        /// <summary>
        /// Two entries whose PatternName strings name which offset takes priority over the other,
        /// one in each direction.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportOffsetsPriorityList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_OFFSETS_PRIORITY_XY", PatternName = "xy_overrides_z" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_OFFSETS_PRIORITY_Z", PatternName = "z_overrides_xy" } },
        };

        /// <summary>
        /// Two entries, keys 0 and 1 equal to Value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> FillPerimetersGapsList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_FILL_GAPS_NOWHERE", PatternName = "nowhere" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_FILL_GAPS_EVERYWHERE", PatternName = "everywhere" } },
        };

        /// <summary>
        /// Two entries. It has a different name and different contents from SupportTypeList above,
        /// so the two are not interchangeable.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SupportTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SUPPORT_TYPE_EVERYWHERE", PatternName = "everywhere" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SUPPORT_TYPE_BUILDPLATE", PatternName = "buildplate" } },
        };

        /// <summary>
        /// Three entries, keys 0 to 2 equal to Value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> AdhezionTypesList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_ADHEZION_TYPE_SKIRT", PatternName = "skirt" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_ADHEZION_TYPE_BRIM", PatternName = "brim" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_ADHEZION_TYPE_RAFT", PatternName = "raft" } },
        };

        /// <summary>
        /// Three entries, keys 0 to 2 equal to Value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> SlicingToleranceList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_SLICING_TOLERANCE_MIDDLE", PatternName = "middle" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_SLICING_TOLERANCE_EXCLUSIVE", PatternName = "exclusive" } },
            { 2, new PresetsComboBoxItem() { Value = 2, Label = "CMBX_SLICING_TOLERANCE_INCLUSIVE", PatternName = "inclusive" } },
        };

        /// <summary>
        /// Two entries, keys 0 and 1 equal to Value.
        /// </summary>
        public static Dictionary<int, PresetsComboBoxItem> PrintOrderList = new Dictionary<int, PresetsComboBoxItem>() {
            { 0, new PresetsComboBoxItem() { Value = 0, Label = "CMBX_PRINT_ORDER_SUPPORT", PatternName = "support" } },
            { 1, new PresetsComboBoxItem() { Value = 1, Label = "CMBX_PRINT_ORDER_MODEL", PatternName = "model" } }
        };

        /// <summary>
        /// A rectangular 4 by 4 array read as [row, column]; an index outside 0 to 3 in either
        /// position throws IndexOutOfRangeException. Each cell is a pair with Item1 never above
        /// Item2. Every number lies between 3 and 8, inside the 0 to 8 index range of
        /// LayerHeightByIndex. Read that way, (4,7) spans "0.25" to "0.40", (3,7) starts one step
        /// lower at "0.20", and (5,5) allows only "0.30". The last row and the last column are
        /// (5,5) in every cell, and (4,8) is the only pair that reaches index 8.
        /// </summary>
        public static Tuple<int, int>[,] EnabledLayerHeightsMinMax = new Tuple<int, int>[,]
        {
            {new Tuple<int, int>(4,8), new Tuple<int, int>(4,7), new Tuple<int, int>(4,7), new Tuple<int, int>(5,5)},
            {new Tuple<int, int>(4,7), new Tuple<int, int>(3,7), new Tuple<int, int>(3,7), new Tuple<int, int>(5,5)},
            {new Tuple<int, int>(4,7), new Tuple<int, int>(3,7), new Tuple<int, int>(3,7), new Tuple<int, int>(5,5)},
            {new Tuple<int, int>(5,5), new Tuple<int, int>(5,5), new Tuple<int, int>(5,5), new Tuple<int, int>(5,5)},
        };
    }
}
