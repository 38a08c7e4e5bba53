/*
 * Fills a WinForms tree with a readable summary of the slicing settings held in
 * TaskTime.TaskParams. Under the given root it adds one branch per settings group: resolution,
 * shell, seam, infill, ironing, support, adhesion, special modes, and print/generation. Each leaf
 * is a translated label from Trans.T followed by the value in «» and, where there is one, a unit.
 * Values come from three stores: Global holds single values, Local holds keyed collections that
 * the Utils.StringFromSeveral* helpers join into one string, and Extruders is indexed by an
 * extruder number read from Global. Optional branches are filled only when their switch is on, and
 * alternative key names are tried with ContainsKey.
 */
using PolygonX.utils;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;

namespace PolygonX.view
{
    public partial class GCodeEditor : UserControl
    {
        /// <summary>
        /// Appends every group to root in the order of the statements below, so reordering
        /// statements reorders the tree. Nothing is cleared first, so calling it twice on the same
        /// root adds each group twice. It reads TaskTime.TaskParams directly and keeps no state of
        /// its own.
        /// </summary>
        private void proTaskParamsDecode(TreeNode root)
        {
            TreeNode resolution = root.Nodes.Add(Trans.T("L_VELRANIX_RESOLUTION"));
            // Global values are single items, so they are formatted directly with "F2" (two
            // decimals) rather than through a StringFromSeveral* helper as the Local collections
            // are.
            resolution.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RESOLUTION_LAYER_HEIGHT"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            resolution.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height_0").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));

            // The shell group mixes optional keys, chosen with ContainsKey, with keys that are
            // read unconditionally.
            TreeNode shell = root.Nodes.Add(Trans.T("L_VELRANIX_SHELL"));
            {
                // The presence of the alternate_extra_perimeter key decides two things. With it,
                // wall_line_count is joined as integers and the extra-loop flag is shown. Without
                // it, the same count is joined as floats and no extra-loop node is added.
                if (TaskTime.TaskParams.Local.ContainsKey("alternate_extra_perimeter"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_count"))));
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SHELL_EXTRA_LOOP"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "alternate_extra_perimeter"))));
                }
                else
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_count"))));
                }

                if (TaskTime.TaskParams.Local.ContainsKey("optimize_wall_printing_order"))
                {
                    // The stored names are matched against WallPrintingOrderPatternsList to get
                    // display text. No node is added at all when the key is absent.
                    string optWall = Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "optimize_wall_printing_order"), SlicingUtils.WallPrintingOrderPatternsList);
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_WALL_PRINTING_ORDER"), optWall));
                }
                // The three width leaves read wall_line_width_0, wall_line_width_1 and
                // wall_line_width_x in that order, under the outer, first and general perimeter
                // labels. Each is rounded to two decimals by the helper's "F2" argument.
                shell.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SHELL_EXT_PERIM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_width_0"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                shell.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SHELL_FIRST_PERIM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_width_1"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                shell.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SHELL_PERIM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_width_x"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                // The nozzle leaves use StringFromSeveralNozzles on the matching extruder-number
                // keys, in the same outer, first, general order as the widths above.
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_EXT_PERIM_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_0_extruder_nr"))));
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_FIRST_PERIM_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_1_extruder_nr"))));
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_PERIM_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_x_extruder_nr"))));

                // surface_line_width takes precedence over skin_line_width, and if neither key
                // exists the width leaf is left out. The ":F2" in the template does nothing to the
                // already formatted string; the rounding comes from the helper's "F2" argument.
                if (TaskTime.TaskParams.Local.ContainsKey("surface_line_width"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1:F2} {2}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "surface_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                }
                else if (TaskTime.TaskParams.Local.ContainsKey("skin_line_width"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1:F2} {2}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "skin_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                }
                // The top and bottom layer counts are always added and joined as integers.
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "top_layers"))));
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "bottom_layers"))));
                // The same precedence applies to the pattern: surface_pattern wins over
                // top_bottom_pattern, and with neither key there is no pattern leaf.
                if (TaskTime.TaskParams.Local.ContainsKey("surface_pattern"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "surface_pattern"), SlicingUtils.SkinPatternsList)));
                }
                else if (TaskTime.TaskParams.Local.ContainsKey("top_bottom_pattern"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "top_bottom_pattern"), SlicingUtils.SkinPatternsList)));
                }
                // The top-layers nozzle leaf always comes from roofing_extruder_nr, while the
                // bottom-layers nozzle below depends on which key is present.
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "roofing_extruder_nr"))));
                // surface_extruder_nr wins over top_bottom_extruder_nr, and with neither key there
                // is no leaf.
                if (TaskTime.TaskParams.Local.ContainsKey("surface_extruder_nr"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "surface_extruder_nr"))));
                }
                else if (TaskTime.TaskParams.Local.ContainsKey("top_bottom_extruder_nr"))
                {
                    shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "top_bottom_extruder_nr"))));
                }
            }

            TreeNode seam = root.Nodes.Add(Trans.T("L_VELRANIX_SEAM"));
            {
                // The seam leaves translate stored names through three separate lists: seam types,
                // corner types and cross types.
                seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_TYPE"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_type"), SlicingUtils.ProSeamTypesList)));
                seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_CORNERS_TYPE"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_corner"), SlicingUtils.SeamCornersTypesList)));
                seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_CROSS"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross"), SlicingUtils.SeamCrossTypesList)));
                // For a KeyValuePair whose value is a class, FirstOrDefault returns a pair with a
                // null Value when nothing matches. So each test is true only if some entry holds
                // that exact name. If any entry uses one of the three cross modes, the hide
                // distance is shown.
                if (Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross").FirstOrDefault(x => (string)x.Value.Value == "z_seam_cross_normal").Value != null || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross").FirstOrDefault(x => (string)x.Value.Value == "z_seam_cross_half").Value != null || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross").FirstOrDefault(x => (string)x.Value.Value == "z_seam_cross_quater").Value != null)
                {
                    seam.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SEAM_HIDE_VALUE"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross_0_start_distance"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                }
            }

            // The infill widths are rounded to "F2". Density is joined as integers and the two
            // overlaps as floats, each followed by a literal "%".
            TreeNode infill = root.Nodes.Add(Trans.T("L_VELRANIX_INFILL"));
            {
                infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_DENSITY"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_sparse_density")), "%"));
                infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_INFILL_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern"), SlicingUtils.InfillPatternsList)));
                infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_PERIM_OVERLAP"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_overlap")), "%"));
                infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_SKIN_OVERLAP"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "skin_overlap")), "%"));

                // Builds a derived collection with the same keys as infill_sparse_thickness, so
                // StringFromSeveralFloats can present a computed ratio in the same keyed form as
                // the stored values.
                Dictionary<string, PresetsValueItem> InfillFreq = new Dictionary<string, PresetsValueItem>( );
                foreach (var nozzle in Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_sparse_thickness"))
                {
                    // The frequency is the sparse thickness divided by the global layer height.
                    // For example, 0.4 / 0.2 gives 2, meaning infill every second layer. Both
                    // boxed values must be float for the unboxing casts to work. Because this is
                    // float division, a zero layer height yields infinity instead of throwing.
                    InfillFreq.Add(nozzle.Key, new PresetsValueItem((float)nozzle.Value.Value / (float)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height").Value));
                }
                // No format argument is passed, so the ratios use the helper's default float
                // formatting rather than two decimals.
                infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_INFILL_LAYERS_FREQ"), Utils.StringFromSeveralFloats(InfillFreq)));
                infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_INFILL_NOZZLE"), Utils.StringFromSeveralNozzles(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_extruder_nr"))));
                // The connect-lines flag is shown only if at least one entry uses one of these ten
                // patterns. Any other pattern, in every entry, hides the leaf.
                if (Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "lines").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "grid").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "triangles").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "trihexagon").Value != null

                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "cubic").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "tetrahedral").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "quarter_cubic").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "cross").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "cross_3d").Value != null
                    || Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern").FirstOrDefault(x => (string)x.Value.Value == "gyroid").Value != null)
                {
                    infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_INFILL_CONNECT"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "zig_zaggify_infill"))));
                }
            }

            // The ironing group node carries the enabled flag in its own text, so it is visible
            // even when its children are skipped.
            TreeNode ironing = root.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_IRONING"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_enabled"))));
            // !All(x => !b) is the same as Any(b): the details appear when at least one entry has
            // ironing on. For example, {false, true} shows them. An empty collection makes All
            // true, so nothing is added.
            if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_enabled").All(x => !(bool)(x.Value.Value)))
            {
                ironing.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_IRONING_INSET"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_inset"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                ironing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_IRONING_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_pattern"), SlicingUtils.IroningPatternsList)));
                ironing.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_IRONING_FLOW"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_flow")), "%"));
                ironing.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_IRONING_LINE_SPACING"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_line_spacing"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                ironing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_IRONING_ONLY_HIGHEST_LAYER"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "ironing_only_highest_layer"))));
            }

            // The same enabled-flag pattern as ironing gates the whole support subtree.
            TreeNode support = root.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SUPPORT_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_enable"))));
            if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_enable").All(x => !(bool)(x.Value.Value)))
            {
                // Support details use one extruder, whose number is read from Global and used as
                // an index into Extruders. It is shown 1-based, so a stored 0 displays as "1". The
                // boxed value must be an int for the cast.
                int extSupp = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_extruder_nr").Value;
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_NOZZLE"), extSupp + 1));
                // Values read from Extruders[extSupp] are single items formatted directly. The
                // angle and XY distance further down still come from the Local collections.
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_INFILL_RATE"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_infill_rate").ToString(), "%"));
                // First() throws InvalidOperationException when no entry's PatternName equals the
                // stored value, so the stored pattern name must appear in SupportPatternsList. The
                // matched Label is passed through Trans.T again for display.
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_PATTERN"), Trans.T(SlicingUtils.SupportPatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_pattern").ToString()).First().Value.Label)));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_ANGLE"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_angle")), "°"));
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_wall_count").ToString()));
                // The frequency leaf appears only when the support extruder's settings contain the
                // thickness key. The ratio to layer height is printed with plain ToString(), with
                // no rounding.
                if (TaskTime.TaskParams.Extruders[extSupp].ContainsKey("support_infill_sparse_thickness"))
                {
                    support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_INFILL_FREQ"), (
                        (float)Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_infill_sparse_thickness").Value /
                        (float)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height").Value).ToString( )));
                }

                // The gap subgroup draws from all three stores: Z offsets from Global, the support
                // offset from the support extruder, and XY distance and override priority from
                // Local.
                TreeNode supXYZ = support.Nodes.Add(Trans.T("L_VELRANIX_SUPPORT_XYZ_GAP"));
                {
                    supXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE_TOP"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_z_roof_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    supXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE_BOTTOM"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_z_bottom_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    supXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_OFFSET"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    supXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_XY_DISTANCE"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_xy_distance"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    supXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_XY_OVERRIDES"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_xy_overrides_z"), SlicingUtils.SupportOffsetsPriorityList)));
                }

                TreeNode supOpt = support.Nodes.Add(Trans.T("L_VELRANIX_SUPPORT_OPTIMIZATION"));
                {
                    // The minimum area is a Local collection rounded to "F2".
                    supOpt.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_MINIMUM_AREA"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "minimum_support_area"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    if (TaskTime.TaskParams.Extruders[extSupp].ContainsKey("support_roof_angles"))
                    {
                        // The stored value must be an int[] for the cast. SingleOrDefault gives 0
                        // for an empty array, so [] shows "0" and [45] shows "45"; an array with
                        // two or more angles throws InvalidOperationException.
                        supOpt.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_roof_angles").Value).SingleOrDefault().ToString(), "°"));
                    }
                    // This is a separate if from the roof-angles check above, so a roof-angles
                    // leaf and one of the infill-angles leaves, both with the same label, can
                    // appear together. support_interface_infill_angles is preferred over
                    // support_infill_angles.
                    if (TaskTime.TaskParams.Extruders[extSupp].ContainsKey("support_interface_infill_angles"))
                    {
                        supOpt.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_interface_infill_angles").Value).SingleOrDefault().ToString(), "°"));
                    }
                    else if (TaskTime.TaskParams.Extruders[extSupp].ContainsKey("support_infill_angles"))
                    {
                        supOpt.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_infill_angles").Value).SingleOrDefault().ToString(), "°"));
                    }
                    // As with the support pattern, First() requires the stored initial-layer
                    // pattern name to exist in SupportInitialLayerPatternsList.
                    supOpt.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_INIT_LAYER_PATTERN"), Trans.T(SlicingUtils.SupportInitialLayerPatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[extSupp], "support_initial_layer_pattern").ToString()).First().Value.Label)));
                    // support_type is mapped through SupportTypesList to a number. Only an entry
                    // whose Value.Value equals 1 shows ON; any other matched value shows OFF.
                    supOpt.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SUPPORT_TYPE"), SlicingUtils.SupportTypesList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_type").ToString()).First().Value.Value == 1 ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                }

                // The roof branch node shows the roof flag itself. The under-roof branch is nested
                // inside the roof check, so it appears only when at least one entry has roofs
                // enabled.
                TreeNode iSupRoofXYZ = support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ISUPPORT_ROOF_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_roof_enable"))));
                if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_roof_enable").All(x => !(bool)(x.Value.Value)))
                {
                    // The roof uses its own extruder number from Global, which can differ from the
                    // main support extruder. It indexes Extruders and is displayed 1-based.
                    int iSupRoof = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_roof_extruder_nr").Value;
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_ROOF_NOZZLE"), iSupRoof + 1));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupRoof], "support_roof_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_HEIGHT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_roof_height"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupRoof], "support_roof_wall_count").ToString()));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_PATTERN"), Trans.T(SlicingUtils.SupportInterfacePatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupRoof], "support_roof_pattern").ToString()).First().Value.Label)));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_COMMON_OFFSET"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupRoof], "support_roof_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ROOF_DENSITY"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupRoof], "support_roof_density").ToString(), "%"));

                    // The under-roof node is created under the roof branch whenever roofs are on.
                    // Its children appear only when under-roof is enabled in at least one entry.
                    TreeNode iSupUnderRoofXYZ = iSupRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ISUPPORT_UNDER_ROOF_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_under_roof_enable"))));
                    if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_under_roof_enable").All(x => !(bool)(x.Value.Value)))
                    {
                        // The under-roof extruder index is read separately again and selects which
                        // Extruders entry supplies the width, wall count and pattern.
                        int iSupUnderRoof = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_under_roof_extruder_nr").Value;
                        iSupUnderRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_UNDER_ROOF_NOZZLE"), iSupUnderRoof + 1));
                        iSupUnderRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupUnderRoof], "support_under_roof_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        iSupUnderRoofXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_HEIGHT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_under_roof_height"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        iSupUnderRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupUnderRoof], "support_under_roof_wall_count").ToString()));
                        iSupUnderRoofXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_PATTERN"), Trans.T(SlicingUtils.SupportInterfacePatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupUnderRoof], "support_under_roof_pattern").ToString()).First().Value.Label)));
                    }
                }

                // The bottom interface branch mirrors the roof branch: it has its own extruder,
                // offset and density, and the above-bottom branch is nested inside it.
                TreeNode iSupBotXYZ = support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ISUPPORT_BOTTOM_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_bottom_enable"))));
                if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_bottom_enable").All(x => !(bool)(x.Value.Value)))
                {
                    int iSupBot = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_bottom_extruder_nr").Value;
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_BOTTOM_NOZZLE"), iSupBot + 1));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupBot], "support_bottom_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_HEIGHT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_bottom_height"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupBot], "support_bottom_wall_count").ToString()));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_PATTERN"), Trans.T(SlicingUtils.SupportInterfacePatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupBot], "support_bottom_pattern").ToString()).First().Value.Label)));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_COMMON_OFFSET"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupBot], "support_bottom_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    iSupBotXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_BOTTOM_DENSITY"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupBot], "support_bottom_density").ToString(), "%"));

                    // As with under-roof, this node exists whenever bottoms are on, but it is
                    // filled only when above-bottom is enabled in some entry.
                    TreeNode iSupAboveXYZ = iSupBotXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ISUPPORT_ABOVE_BOTTOM_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_above_bottom_enable"))));
                    if (!Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_above_bottom_enable").All(x => !(bool)(x.Value.Value)))
                    {
                        // The above-bottom extruder number is read separately and indexes
                        // Extruders for its width, wall count and pattern.
                        int iSupAbove = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_above_bottom_extruder_nr").Value;
                        iSupAboveXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_ABOVE_BOTTOM_NOZZLE"), iSupAbove + 1));
                        iSupAboveXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupAbove], "support_above_bottom_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        iSupAboveXYZ.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_HEIGHT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_above_bottom_height"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        iSupAboveXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupAbove], "support_above_bottom_wall_count").ToString()));
                        iSupAboveXYZ.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ISUPPORT_PATTERN"), Trans.T(SlicingUtils.SupportInterfacePatternsList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[iSupAbove], "support_above_bottom_pattern").ToString()).First().Value.Label)));
                    }
                }
            }

            // The adhesion type is compared as a string. The value "none" shows OFF and skips
            // every adhesion child, including the nozzle and type leaves.
            string adhesionType = Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adhesion_type").ToString();
            TreeNode adhesion = root.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ADHESION_ENABLE"), adhesionType == "none" ? Trans.T("BOOL_PARAM_OFF") : Trans.T("BOOL_PARAM_ON")));
            if (adhesionType != "none")
            {
                int adhesId = (int)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adhesion_extruder_nr").Value;
                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ADHESION_NOZZLE"), adhesId + 1));
                // First() requires adhesionType to match a PatternName in AdhezionTypesList, or it
                // throws.
                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ADHESION_TYPE"), Trans.T(SlicingUtils.AdhezionTypesList.Where(x => x.Value.PatternName == adhesionType).First().Value.Label)));
                // Extra leaves exist only for "skirt", "brim" and "raft". Any other adhesion type
                // gets only the nozzle and type leaves added above.
                switch (adhesionType)
                {
                    case "skirt":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "skirt_brim_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_GAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "skirt_gap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        break;
                    case "brim":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "skirt_brim_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_BRIM_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "brim_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        // brim_outside_only is read as text so three cases can be told apart.
                        string brimOutSide = Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "brim_outside_only").GetValueString();
                        // An empty string is shown as-is, leaving the brackets blank. Text equal
                        // to bool.TrueString ("True") shows ON, and any other text shows OFF.
                        adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY"), brimOutSide == string.Empty ? brimOutSide : brimOutSide == bool.TrueString ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                        break;
                    case "raft":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "raft_surface_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_MARGIN"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "raft_margin").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_AIRGAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "raft_airgap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_Z_OVERLAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[adhesId], "layer_0_z_overlap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        break;
                }
            }

            TreeNode modes = root.Nodes.Add(Trans.T("L_VELRANIX_SPECIAL_MODES"));
            {
                // magic_spiralize is read straight from Global and unboxed as a bool.
                bool magicVase = (bool)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "magic_spiralize").Value;
                // && binds tighter than ?:, so the smooth flag is read only when vase mode is on
                // and the key exists. In every other case it is false and shows OFF, so the key
                // may be absent.
                bool magicSmooth = magicVase && TaskTime.TaskParams.Global.ContainsKey("smooth_spiralized_contours") ? (bool)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "smooth_spiralized_contours").Value : false;
                modes.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_VASE_MODE"), magicVase ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                modes.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SMOOTH_CONTOURS"), magicSmooth ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                modes.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_MOLD_MODE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "mold_enabled"))));
                // The draft shield flag decides both the node text and whether its distance and
                // height children are added.
                bool draftOn = (bool)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "draft_shield_enabled").Value;
                TreeNode draftShield = modes.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_DRAFT_SHIELD_MODE"), draftOn ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                if (draftOn)
                {
                    // These two use plain ToString() rather than "F2", so their decimals follow
                    // the item's default formatting.
                    draftShield.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_DRAFT_SHIELD_DIST"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "draft_shield_dist").ToString(), Trans.T("L_TASK_LENGTH_UNIT")));
                    draftShield.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_DRAFT_SHIELD_HEIGHT"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "draft_shield_height").ToString(), Trans.T("L_TASK_LENGTH_UNIT")));
                }
            }

            TreeNode printing = root.Nodes.Add(Trans.T("L_VELRANIX_PRINT_AND_GENERATION"));
            {
                // The slicing type is a Local collection translated through SlicingToleranceList,
                // while the print order below is a single Global value.
                printing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SLICING_TYPE"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "slicing_tolerance"), SlicingUtils.SlicingToleranceList)));
                // First() requires the stored print order to exist in PrintOrderList.
                printing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_PRINT_ORDER"), Trans.T(SlicingUtils.PrintOrderList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Global, "magic_print_order").ToString()).First().Value.Label)));
                printing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_THIN_WALL_OPTIMIZATION"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "travel_compensate_overlapping_walls_enabled"))));
                // Each stored string is turned into a bool entry before joining: it is true only
                // when it equals the PatternName at index 1 of FillPerimetersGapsList.
                // StringFromSeveralBools then renders it like the other on/off flags.
                printing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_FILL_GAPS"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "fill_perimeter_gaps").ToDictionary(
                    entry => entry.Key, entry => new PresetsValueItem((string)entry.Value.Value == SlicingUtils.FillPerimetersGapsList[1].PatternName)))));

                // Adaptive layer height is a single Global flag. When it is on, its three settings
                // are added as children, rounded to two decimals.
                bool adaLayOn = (bool)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adaptive_layer_height_enabled").Value;
                TreeNode adaptLay = printing.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ADAPTIVE_LAYER"), adaLayOn ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
                if (adaLayOn)
                {
                    adaptLay.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adaptive_layer_height_variation").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    adaptLay.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION_STEP"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adaptive_layer_height_variation_step").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                    adaptLay.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_THRESHOLD"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adaptive_layer_height_threshold").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                }
            }
        }
    }
}
