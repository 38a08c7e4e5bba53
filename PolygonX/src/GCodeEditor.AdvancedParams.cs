/*
 * Fills the task-parameter tree and handles several actions of the G-code editor control.
 * advancedTaskParamsDecode reads the current task's settings from TaskTime.TaskParams and adds
 * translated label nodes grouped by resolution, shell, support, infill, adhesion and seam. Global
 * values are formatted directly, Local values go through the Utils.StringFromSeveral* helpers, and
 * Extruders is indexed by extruder number. The remaining methods work on state shared through
 * Main.main: the task name and window title, the pause list shown in listPauses, the layer slider,
 * and the preset storage the current parameters can be saved into. Layer moves and saving act only
 * once the G-code file exists on disk.
 */
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Diagnostics.Eventing.Reader;

namespace PolygonX.view
{
    public partial class GCodeEditor : UserControl
    {
        /// <summary>
        /// Appends child nodes under root, one per group, with each leaf reading "label «value
        /// unit»". Local entries are joined into one string by the StringFromSeveral* helpers.
        /// Global and extruder values are formatted directly, most of them to two decimals with
        /// "F2". Optional settings are checked with ContainsKey first, so a missing key either
        /// drops that line or switches to an alternative key.
        /// </summary>
        private void advancedTaskParamsDecode(TreeNode root)
        {
            TreeNode resolution = root.Nodes.Add(Trans.T("L_VELRANIX_RESOLUTION"));
            resolution.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RESOLUTION_LAYER_HEIGHT"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            resolution.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RESOLUTION_FIRST_LAYER_HEIGHT"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height_0").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));

            TreeNode shell = root.Nodes.Add(Trans.T("L_VELRANIX_SHELL"));

            // When alternate_extra_perimeter is present, the wall count is joined as integers and
            // followed by the extra-loop flag. Otherwise the same count is joined as floats and no
            // flag line is added.
            if (TaskTime.TaskParams.Local.ContainsKey("alternate_extra_perimeter"))
            {
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_count"))));
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SHELL_EXTRA_LOOP"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "alternate_extra_perimeter"))));
            }
            else
            {
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_LOOPS_COUNT"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_count"))));
            }

            // The wall printing order line appears only when its key exists. Its values are turned
            // into text through WallPrintingOrderPatternsList.
            if (TaskTime.TaskParams.Local.ContainsKey("optimize_wall_printing_order"))
            {
                string wallOrderString = Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "optimize_wall_printing_order"), SlicingUtils.WallPrintingOrderPatternsList);
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_WALL_PRINTING_ORDER"), wallOrderString));
            }

            shell.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SHELL_ALL_PERIM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "wall_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_LAYERS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "top_layers"))));

            // surface_line_width takes precedence over skin_line_width. If neither key exists, no
            // top/bottom width line is added.
            if (TaskTime.TaskParams.Local.ContainsKey("surface_line_width"))
            {
                shell.Nodes.Add(string.Format("{0} «{1:F2} {2}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "surface_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            }
            else if (TaskTime.TaskParams.Local.ContainsKey("skin_line_width"))
            {
                shell.Nodes.Add(string.Format("{0} «{1:F2} {2}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "skin_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            }

            shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_BOTTOM_LAYERS_COUNT"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "bottom_layers"))));

            // The pattern follows the same precedence: surface_pattern first, then
            // top_bottom_pattern, both mapped through SkinPatternsList.
            if (TaskTime.TaskParams.Local.ContainsKey("surface_pattern"))
            {
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "surface_pattern"), SlicingUtils.SkinPatternsList)));
            }
            else if (TaskTime.TaskParams.Local.ContainsKey("top_bottom_pattern"))
            {
                shell.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SHELL_TOP_BOTTOM_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "top_bottom_pattern"), SlicingUtils.SkinPatternsList)));
            }

            // The support node itself carries the on/off value. Its children are added below only
            // when support is on.
            TreeNode support = root.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SUPPORT_ENABLE"), Utils.StringFromSeveralBools(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_enable"))));
            
            // Support counts as enabled if any Local entry is true. Each entry's value is cast to
            // bool, so a value of another type throws here.
            if (Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_enable").Any(x => (bool)x.Value.Value) == true)
            {
                // support_extruder_nr is zero-based, while item is the one-based nozzle number
                // shown to the user, and every Extruders lookup below uses item - 1. For example,
                // extruder 0 shows as nozzle 1 and reads Extruders[0].
                int item = (int)(Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_extruder_nr").Value) + 1;
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_NOZZLE"), item));

                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_ANGLE"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_angle")), "°"));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_INFILL_RATE"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_infill_rate"), "%"));
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_wall_count")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE"), Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_z_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_XY_DISTANCE"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_xy_distance"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SUPPORT_OFFSET"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));

                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_OFFSET_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_interface_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));

                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_HEIGHT_ADV"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "support_interface_height"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_OFFSET"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_interface_offset").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ROOF_DENSITY"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_roof_density"), "%"));
                
                // Only the first key found among support_roof_angles,
                // support_interface_infill_angles and support_infill_angles is shown.
                // SingleOrDefault yields 0 for an empty array and expects at most one angle.
                if (TaskTime.TaskParams.Extruders[item - 1].ContainsKey("support_roof_angles"))
                {
                    support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_roof_angles").Value).SingleOrDefault(), "°"));
                }
                else if (TaskTime.TaskParams.Extruders[item - 1].ContainsKey("support_interface_infill_angles"))
                {
                    support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_interface_infill_angles").Value).SingleOrDefault(), "°"));
                }
                else if (TaskTime.TaskParams.Extruders[item - 1].ContainsKey("support_infill_angles"))
                {
                    support.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_ISUPPORT_ANGLES"), ((int[])Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_infill_angles").Value).SingleOrDefault(), "°"));
                }

                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_EXT_ISUPPORT_WALL_COUNT"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item - 1], "support_roof_wall_count")));
                
                // Finds the SupportTypesList entry whose PatternName equals the Global
                // support_type text. It shows On when that entry's Value is 1 and Off otherwise,
                // and First throws if no entry matches.
                support.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_SUPPORT_TYPE"), (SlicingUtils.SupportTypesList.Where(x => x.Value.PatternName == Utils.MyTryGetValue(TaskTime.TaskParams.Global, "support_type").ToString()).First().Value.Value == 1) ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
            }

            TreeNode infill = root.Nodes.Add(Trans.T("L_VELRANIX_INFILL"));

            infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_WIDTH"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_line_width"), "F2"), Trans.T("L_TASK_LENGTH_UNIT")));
            infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_DENSITY"), Utils.StringFromSeveralInts(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_sparse_density")), "%"));
            infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_INFILL_PATTERN"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_pattern"), SlicingUtils.InfillPatternsList)));
            // Builds the per-entry infill layer frequency by dividing each infill_sparse_thickness
            // by the Global layer height, keeping the same keys. For example, 0.3 / 0.1 gives 3,
            // which is shown as a float.
            Dictionary<string, PresetsValueItem> langPars = new Dictionary<string, PresetsValueItem>();
            foreach (KeyValuePair<string, PresetsValueItem> t in Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_sparse_thickness"))
            {
                langPars.Add(t.Key, new PresetsValueItem((float)t.Value.Value / (float)Utils.MyTryGetValue(TaskTime.TaskParams.Global, "layer_height").Value));
            }
            infill.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_INFILL_LAYERS_FREQ"), Utils.StringFromSeveralFloats(langPars)));
            infill.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_INFILL_PERIM_OVERLAP"), Utils.StringFromSeveralFloats(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "infill_overlap")), "%"));
            // Any adhesion type other than "none" turns the section on. "none" leaves the node
            // without children.
            string adhesion_type = Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adhesion_type").ToString();
            TreeNode adhesion = root.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_ADHESION_ENABLE"), (adhesion_type != "none") ? Trans.T("BOOL_PARAM_ON") : Trans.T("BOOL_PARAM_OFF")));
            if (adhesion_type != "none")
            {
                // Unlike support, item stays zero-based here: Extruders[item] is read directly and
                // item + 1 is shown.
                int item = (int)(Utils.MyTryGetValue(TaskTime.TaskParams.Global, "adhesion_extruder_nr").Value);
                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ADHESION_NOZZLE"), (item + 1)));
                // The type label is the translated Label of the AdhezionTypesList entry with the
                // matching PatternName. First throws if none matches.
                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_ADHESION_TYPE"), Trans.T((SlicingUtils.AdhezionTypesList.Where(x => x.Value.PatternName == adhesion_type).First()).Value.Label)));
                // Only skirt, brim and raft add detail lines. Any other type shows just the nozzle
                // and type lines.
                switch (adhesion_type)
                {
                    case "skirt":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "skirt_brim_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_GAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "skirt_gap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        break;
                    case "brim":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "skirt_brim_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_BRIM_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "brim_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        // brim_outside_only is compared as text. "True" shows On, an empty value
                        // is shown unchanged, and any other text shows Off.
                        switch (Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "brim_outside_only").GetValueString())
                        {
                            case "":
                                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "brim_outside_only").GetValueString()));
                                break;
                            case "True":
                                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY"), Trans.T("BOOL_PARAM_ON")));
                                break;
                            default:
                                adhesion.Nodes.Add(string.Format("{0} «{1}»", Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY"), Trans.T("BOOL_PARAM_OFF")));
                                break;
                        }

                        break;
                    case "raft":
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_LINE_WIDTH"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "raft_surface_line_width").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_MARGIN"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "raft_margin").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_AIRGAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "raft_airgap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));
                        adhesion.Nodes.Add(string.Format("{0} «{1} {2}»", Trans.T("L_VELRANIX_RAFT_Z_OVERLAP"), Utils.MyTryGetValue(TaskTime.TaskParams.Extruders[item], "layer_0_z_overlap").ToString("F2"), Trans.T("L_TASK_LENGTH_UNIT")));                       
                        break;
                }
            }

            // The seam values are per-entry Local settings, each turned into text through its own
            // pattern list.
            TreeNode seam = root.Nodes.Add(Trans.T("L_VELRANIX_SEAM"));

            seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_TYPE"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_type"), SlicingUtils.SeamTypesList)));
            seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_CORNERS_TYPE"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_corner"), SlicingUtils.SeamCornersTypesList)));
            seam.Nodes.Add(string.Format("{0} «{1}»", Trans.T("L_VELRANIX_SEAM_CROSS"), Utils.StringFromSeveralStrings(Utils.MyTryGetValue(TaskTime.TaskParams.Local, "z_seam_cross"), SlicingUtils.SeamCrossTypesList)));
        }

        /// <summary>
        /// Rebuilds both the window title and TaskName from the typed text plus the extension of
        /// the current TaskName. The extension is read before TaskName is replaced, and the new
        /// name keeps it, so both lines produce the same string. For example, typing "bracket"
        /// while TaskName is "part.gcode" gives "bracket.gcode" for each.
        /// </summary>
        private void taskNameControl_TextChanged(object sender, EventArgs e)
        {
            Main.main.Title = taskNameControl.TextString + Path.GetExtension(Main.main.TaskName);
            Main.main.TaskName = taskNameControl.TextString + Path.GetExtension(Main.main.TaskName);
            // The full name goes into the tooltip only when the rendered text plus a 10-pixel
            // margin is wider than the box. Otherwise the tooltip is cleared.
            Size size = TextRenderer.MeasureText(taskNameControl.TextString, taskNameControl.Font);
            if (taskNameControl.ClientSize.Width < size.Width + 10) { ToolTipExtensions.SetToolTipAll(toolTip1, taskNameControl, taskNameControl.TextString); }
            else { ToolTipExtensions.SetToolTipAll(toolTip1, taskNameControl, string.Empty); }
        }

        /// <summary>
        /// Calls the main form's save handler with a null sender and null arguments, and only when
        /// the G-code file exists on disk. Otherwise nothing happens.
        /// </summary>
        public void SaveTask()
        {
            if (File.Exists(Main.main.gCode_filename))
            {
                Main.main.saveButton_Click(null, null);
            }
        }

        public bool RemovePause()
        {
            // Returns false without changing anything while the task-name box has focus or no
            // pause is selected. A return of true means one pause was removed.
            if (taskNameControl.ContainsFocus || listPauses.SelectedItems.Count == 0) { return false; }
            // The list view rows are built from pauseList in order, so the selected row's index is
            // also the pause's index in pauseList.
            int idx = listPauses.SelectedItems[0].Index;
            Main.main.pauseList.RemoveAt(idx);
            listPauses.BeginUpdate();
            // Rebuilding all rows renumbers them consecutively from Items.Count + 1. Each row
            // keeps its pause value in Tag.
            listPauses.Items.Clear();
            foreach (UInt32 pause in Main.main.pauseList)
            {
                ListViewItem lvi = new ListViewItem(new string[] { "", string.Format(Trans.T("MSG_EDITOR_VISUAL_PAUSE"), listPauses.Items.Count + 1, pause), " " });
                lvi.Tag = pause;
                listPauses.Items.Add(lvi);
            }
            listPauses.EndUpdate();
            // Selection moves to the previous row, or stays at the first row when the removed
            // pause was first. For example, removing index 2 of 4 selects index 1 of the remaining
            // 3.
            if (listPauses.Items.Count > 0)
            {
                if (idx > 0) { idx--; }
                listPauses.Items[idx].Selected = true;
                listPauses.Items[idx].EnsureVisible();
            }
            return true;
        }

        /// <summary>
        /// Raises the slider by delta and passes the same computed value to ShowMaxLayer of
        /// Main.main.editor. The chained assignment passes on the sum itself, not a value read back
        /// from the slider. Nothing happens until the G-code file exists.
        /// </summary>
        public void LayersUp(int delta)
        {
            if (File.Exists(Main.main.gCode_filename))
            {
                GCodeEditor editor = Main.main.editor;
                VerticalSlider slider = Main.main.slider;
                editor.ShowMaxLayer = slider.Value = slider.Value + delta;
            }
        }

        /// <summary>
        /// Lowers the slider by delta and sets this control's ShowMaxLayer to the same computed
        /// sum, again only once the G-code file exists.
        /// </summary>
        public void LayersDown(int delta)
        {
            if (File.Exists(Main.main.gCode_filename))
            {
                VerticalSlider slider = Main.main.slider;
                ShowMaxLayer = slider.Value = slider.Value - delta;
            }
        }

        /// <summary>
        /// Saves the current task parameters as a preset named after the task name without its
        /// extension. Duplicates are looked up among presets of the same type and the same
        /// second-extruder state, which is tested by whether ExtrudersPresetParams[1] has any
        /// entries.
        /// </summary>
        private void savePresetLabel_Click(object sender, EventArgs e)
        {
            Preset preset = CreatePresetItem(Path.GetFileNameWithoutExtension(Main.main.TaskName), TaskTime.TaskParams);
            Preset dublicatePreset = presetsStorage
                .GetPresetsByType(preset.PresetType, preset.ExtrudersPresetParams[1].Count != 0)
                .SingleOrDefault(x => x.Name == preset.Name);
            
            if(dublicatePreset != null)
            {
                // Yes removes the existing preset so the new one replaces it. No keeps the
                // existing preset and gives the new one a numbered name instead.
                if(MessageBox.Show(Trans.T("MB_PRESET_ALREADY_EXIST"),
                    Trans.T("MB_QUESTION_CAPTION"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    presetsStorage.Remove(dublicatePreset);
                }
                else
                {
                    // Tries "Name (1)", "Name (2)" and so on until a name is free. For example, if
                    // "bracket" and "bracket (1)" exist, the preset becomes "bracket (2)".
                    string copyName = string.Empty;
                    int num = 1;
                    do
                    {
                        copyName = string.Format("{0} ({1})", preset.Name, num++);
                        dublicatePreset = presetsStorage
                            .GetPresetsByType(preset.PresetType, preset.ExtrudersPresetParams[1].Count != 0)
                            .SingleOrDefault(x => x.Name == copyName);
                    }
                    while (dublicatePreset != null);
                    preset.Name = copyName;
                }
            }
            
            // The storage is exported right after the preset is added. The message shows the final
            // name, which may carry a number suffix.
            presetsStorage.Add(preset);
            PresetsStorage.ExportStorage(presetsStorage);
         
            MessageBox.Show(string.Format(Trans.T("MB_PRESET_SAVED_OK"), preset.Name),
                Trans.T("MB_SAVE_PRESET_CAPTION"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }
}
