/*
 * Builds and launches a slicing job from the settings panel. It loads a setting context for the
 * printer, nozzles and a fixed quality profile, turns the panel's global, extruder and per-model
 * overrides into string maps, and packs a preview image, header tags and chunked JSON parameter
 * blocks into a SliceEventArgs. Global values come from GlobalDictionary and extruder values from
 * ExtrudersDictionary. Per-model values come from rootOverrideParams, or, where that holds null,
 * from each STL under the first tree node. When the account manager's CheckOutOfTable flag is set,
 * bounds are tested against the table in a fixed order first. A failed test marks the error, shows
 * a warning and skips OnProSliceStarting.
 */
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Containers;
using LidorSystems.IntegralUI.ControlButtons;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Menu;
using LidorSystems.IntegralUI.Panels;
using NLog;
using PolygonX.model;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using PolygonX.view.utils;
using Slicer.Engine.Settings;
using Slicer.Engine.Settings.Parser;
using Slicer.Engine.StlFormat;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : UserControl
    {
        /// <summary>
        /// Returns without slicing in two cases: the start button is disabled, or the table check
        /// fails. Otherwise it ends by raising OnProSliceStarting with the assembled arguments, so
        /// callers get no return value and must rely on that event.
        /// </summary>
        public void SliceStart()
        {
            // Every way in (the Start button, Ctrl+Enter) may start only what the button may.
            if (!startSliceBtn.Enabled)
                return;
            SettingRegistry registry = new SettingRegistry();
            // A new registry is loaded from the Config folder under Main.polygonPath on every
            // call, so nothing from an earlier slice is reused here.
            registry.Load(Path.Combine(Main.polygonPath, "Config"));
            string printerDef = SlicingUtils.PrintersList[printerType];
            // Every slice uses the same Normal quality profile file. The panel's own values are
            // layered on top later through the context and the override maps.
            string qualityDef = "pxpro_global_Normal_Quality.inst.cfg";
            // These are handed to CreateSettingContext together with the definitions. The machine
            // origin is taken as the table centre, and center_object is off, so the slicer is
            // asked not to re-centre the objects.
            Dictionary<string, string> additionalOverrides = new Dictionary<string, string>()
            {
                {"machine_center_is_zero", "True" },
                {"center_object", "False" },
            };


            // An empty nozzle combo gives a null pattern name, which is still passed in the array
            // below. The same null item also suppresses that nozzle's type line in the header.
            PresetsComboBoxItem sop1item = this.nozzle1Combo.SelectedItem as PresetsComboBoxItem;
            string soplo1 = sop1item == null ? null : sop1item.PatternName;


            PresetsComboBoxItem sop2item = this.nozzle2Combo.SelectedItem as PresetsComboBoxItem;
            string soplo2 = sop2item == null ? null : sop2item.PatternName;

            // The nozzle names go in nozzle1, nozzle2 order. The support_infill_angles value of
            // this context is overridden further down before the context is handed on in e2.
            SettingContext context = registry.CreateSettingContext(printerDef, new string[] {soplo1, soplo2}, qualityDef, additionalOverrides);
            // Receives the global settings as strings for e2.GlobalOverrides. Unlike
            // GlobalDictionary, it holds the three support Z offsets already split into a
            // whole-layer part and a remainder.
            Dictionary<string, string> GlobalOverridesText = new Dictionary<string, string>();

            #region Обработка глобальных настроек

            // Every global entry is copied as its string form, except the three support Z offsets,
            // which are split below.
            foreach (var item in GlobalDictionary)
            {
                if (item.Key == "support_z_roof_offset")
                {
                    // The split happens only while roof support is on. A null root value, the case
                    // where values are read per model further down, also counts as on. When roof
                    // support is off, neither support_top_distance nor support_z_roof_offset is
                    // written.
                    if (rootOverrideParams["support_roof_enable"].Value == null || (bool)(rootOverrideParams["support_roof_enable"].Value))
                    {
                        float layerHeight = (float)GlobalDictionary["layer_height"].Value;
                        float initZOffsRoof = (float)GlobalDictionary["support_z_roof_offset"].Value;
                        // The int cast truncates the layer quotient toward zero. Example:
                        // layer_height 0.2 and an offset of 0.5 give 2.5, truncated to 2. That
                        // puts 0.4 into support_top_distance and the remaining 0.1 into
                        // support_z_roof_offset.
                        float numLayersRoofOffset = (int)(initZOffsRoof / layerHeight) * layerHeight;
                        float openZOffsRoof = initZOffsRoof - numLayersRoofOffset;
                        // Both numbers are formatted with Main.main.provider, so the decimal
                        // separator follows that provider rather than the thread's current
                        // culture.
                        GlobalOverridesText.Add("support_top_distance", numLayersRoofOffset.ToString(Main.main.provider));
                        GlobalOverridesText.Add("support_z_roof_offset", openZOffsRoof.ToString(Main.main.provider));
                    }
                    // continue skips the generic copy at the end of the loop, so the unsplit
                    // offset never reaches GlobalOverridesText.
                    continue;
                }

                if (item.Key == "support_z_bottom_offset")
                {
                    // Same split as the roof offset, gated by support_bottom_enable. The
                    // whole-layer part goes to support_bottom_distance and the remainder to
                    // support_z_bottom_offset.
                    if (rootOverrideParams["support_bottom_enable"].Value == null || (bool)(rootOverrideParams["support_bottom_enable"].Value))
                    {
                        float layerHeight = (float)GlobalDictionary["layer_height"].Value;
                        float initZOffsBottom = (float)GlobalDictionary["support_z_bottom_offset"].Value;
                        float numLayersBottomOffset = (int)(initZOffsBottom / layerHeight) * layerHeight;
                        float openZOffsBotom = initZOffsBottom - numLayersBottomOffset;
                        GlobalOverridesText.Add("support_bottom_distance", numLayersBottomOffset.ToString(Main.main.provider));
                        GlobalOverridesText.Add("support_z_bottom_offset", openZOffsBotom.ToString(Main.main.provider));
                    }
                    continue;
                }

                if (item.Key == "support_z_offset")
                {
                    // Same split for the general support offset, gated by support_enable. Its
                    // whole-layer part goes to support_z_distance.
                    if (rootOverrideParams["support_enable"].Value == null || (bool)(rootOverrideParams["support_enable"].Value))
                    {
                        float layerHeight = (float)GlobalDictionary["layer_height"].Value;
                        float initZOffs = (float)GlobalDictionary["support_z_offset"].Value;
                        float numLayersOffset = (int)(initZOffs / layerHeight) * layerHeight;
                        float openZOffs = initZOffs - numLayersOffset;
                        GlobalOverridesText.Add("support_z_distance", numLayersOffset.ToString(Main.main.provider));
                        GlobalOverridesText.Add("support_z_offset", openZOffs.ToString(Main.main.provider));
                    }
                    continue;
                }

                // Any other global key is stored with its value item's own string form from
                // GetValueString.
                GlobalOverridesText.Add(item.Key, item.Value.GetValueString());
            }
            #endregion

            #region Обработка настроек поддержки
            // Maps each setting key to the distinct values found for it across the scene. Inner
            // keys are each value's ToString, so equal values collapse into one entry. Two models
            // with different infill densities give two entries; two with the same density give
            // one.
            Dictionary<string, Dictionary<string, PresetsValueItem>> OverridesText = new Dictionary<string, Dictionary<string, PresetsValueItem>>();

            foreach (var item in rootOverrideParams)
            {
                // Both these keys are left out of OverridesText, and so out of the PARAMS_LOCAL
                // block. The per-mesh string maps built further down come from the STL overrides
                // and are not affected.
                if (item.Key == "alternate_extra_perimeter")
                    continue;

                if (item.Key == "outer_inset_first")
                    continue;

                // Wall count and wall printing order are gathered by their own helpers, which walk
                // the whole tree. continue keeps them out of the generic collection below.
                switch (item.Key)
                {
                    case "wall_line_count":
                        Dictionary<string, PresetsValueItem> tempDictL = new Dictionary<string, PresetsValueItem>();
                        GetRealWallCount(treeSTLObjects.Nodes, tempDictL);
                        OverridesText.Add("wall_line_count", tempDictL);
                        continue;
                    case "optimize_wall_printing_order":
                        Dictionary<string, PresetsValueItem> tempDictO = new Dictionary<string, PresetsValueItem>();
                        GetRealWallPrintingOrder(treeSTLObjects.Nodes, tempDictO);
                        OverridesText.Add("optimize_wall_printing_order", tempDictO);
                        continue;
                    default:
                        break;
                }

                // A non-null root value is taken as the only entry for this key, so the models are
                // not visited.
                if (item.Value.Value != null)
                {
                    PresetsValueItem newVal;
                    newVal = new PresetsValueItem(item.Value.Value);
                    // Keeps an entry already present for this key instead of replacing it.
                    if (OverridesText.ContainsKey(item.Key))
                        continue;

                    OverridesText.Add(item.Key, new Dictionary<string, PresetsValueItem>() { { newVal.ToString(), newVal } });
                    continue;
                }
                else
                {
                    // With no root value, values are collected from each model under the first
                    // tree node. Mesh entry 0 is read first; if it holds a value, that child's
                    // other mesh entries are not visited. Otherwise every mesh entry of the child
                    // is scanned, and each non-null value is added once.
                    foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
                    {
                        STL childSTL = (STL)child.Tag;
                        if (childSTL.meshesVelraNixOverrides[0][item.Key].Value != null)
                        {
                            PresetsValueItem newVal;
                            newVal = new PresetsValueItem(childSTL.meshesVelraNixOverrides[0][item.Key].Value);
                            if (!OverridesText.ContainsKey(item.Key))
                                OverridesText.Add(item.Key, new Dictionary<string, PresetsValueItem>() { { newVal.ToString(), newVal } });
                            else if (!OverridesText[item.Key].ContainsKey(newVal.ToString()))
                                OverridesText[item.Key].Add(newVal.ToString(), newVal);
                        }
                        else
                        {
                            foreach (var meshPair in childSTL.meshesVelraNixOverrides)
                            {
                                if (meshPair.Value[item.Key].Value != null)
                                {
                                    PresetsValueItem newVal;
                                    newVal = new PresetsValueItem(meshPair.Value[item.Key].Value);
                                    if (!OverridesText.ContainsKey(item.Key))
                                        OverridesText.Add(item.Key, new Dictionary<string, PresetsValueItem>() { { newVal.ToString(), newVal } });
                                    else if (!OverridesText[item.Key].ContainsKey(newVal.ToString()))
                                        OverridesText[item.Key].Add(newVal.ToString(), newVal);
                                }

                            }
                        }
                    }
                }
            }


            #endregion

            // Serializes the GlobalDictionary value items directly, not the string map built
            // above, so this block carries the unsplit support Z offsets.
            string jsonGlobalOverrides = Newtonsoft.Json.JsonConvert.SerializeObject(GlobalDictionary, Newtonsoft.Json.Formatting.None);

            // The surface settings are also published under the slicer's top/bottom names. Each
            // alias shares the same inner dictionary object as its source key.
            if (OverridesText.ContainsKey("surface_pattern"))
                OverridesText.Add("top_bottom_pattern", OverridesText["surface_pattern"]);

            if (OverridesText.ContainsKey("surface_line_width"))
                OverridesText.Add("skin_line_width", OverridesText["surface_line_width"]);

            if (OverridesText.ContainsKey("surface_extruder_nr"))
                OverridesText.Add("top_bottom_extruder_nr", OverridesText["surface_extruder_nr"]);

            // Support infill angles are rebuilt from the first roof angle of the support extruder.
            // The context's default expression with '|5' appended is parsed into an int array. Its
            // last element becomes the roof angle and every earlier element the roof angle plus
            // 90.
            int supportExtruder = (int)GlobalDictionary["support_extruder_nr"].Value;
            int supportRoofAngle = ((int[])ExtrudersDictionary[supportExtruder]["support_roof_angles"].Value)[0];
            PresetsValueItem newAngles = new PresetsValueItem($"{((string)context.General["support_infill_angles"].GetExpressionValue().Default)}|{5}");
            int[] arrayAngles = (int[])newAngles.Value;

            arrayAngles[arrayAngles.Length - 1] = supportRoofAngle;

            // Example: a roof angle of 45 and a three-element array give 135, 135, 45.
            for (int i = 0; i < arrayAngles.Length - 1; i++)
            {
                arrayAngles[i] = supportRoofAngle + 90;
            }
            // The override is taken from newAngles.ToString() after the array edits and is applied
            // only to the context. No override map or JSON block is changed here.
            context.General["support_infill_angles"].OverrideValue(newAngles.ToString());

            // Serialized after the surface aliases were added, so PARAMS_LOCAL carries both the
            // surface and the top/bottom names.
            string jsonOverrides = Newtonsoft.Json.JsonConvert.SerializeObject(OverridesText, Newtonsoft.Json.Formatting.None);
            string jsonExtrudersOverrides = Newtonsoft.Json.JsonConvert.SerializeObject(ExtrudersDictionary, Newtonsoft.Json.Formatting.None);

            SliceEventArgs e2 = new SliceEventArgs();
            // Collects the preview image lines for e2.Icon. It stays empty when no image is
            // written, so Icon is then an empty string.
            StringBuilder file = new StringBuilder();



            // A preview is embedded only for printers other than the two Designer models, and only
            // when a model view exists.
            if (printerType != PrinterType.DesignerPRO250 && printerType != PrinterType.Designer && Main.main.ModelView != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    Main.main.ModelView.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    // Rewinds after Save so the reads below start at the first byte of the PNG.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    stream.Flush();
                    if (stream.Length > 0)
                    {
                        int offsetIcon = 0;
                        // Reads the PNG 50 bytes at a time and writes each chunk as one line. The
                        // count actually read is passed on, so a 120-byte image gives lines of 50,
                        // 50 and 20 bytes.
                        while (offsetIcon < stream.Length)
                        {
                            byte[] readBytes = new byte[50];
                            int read = stream.Read(readBytes, 0, 50);
                            // Each line starts with ';', the G-code comment mark, as do all the
                            // header and parameter lines built below.
                            file.Append($";{Filament.ByteArrayToString(readBytes, 0, read)}{'\n'}");
                            offsetIcon += 50;
                        }
                    }
                }
            }
            e2.Icon = file.ToString();
            StringBuilder Additional = new StringBuilder();
            // Header tags for e2.Prefix, one ';NAME=value' line each, start with the build number
            // from the account manager.
            Additional.Append($";POLYGON_BUILD={GlobalAccountManager.Instance.IntVersionPX}{'\n'}");
            // Remaps the selected preset index for the header: selection 0 is written as 0, 1 as 2
            // and 2 as 1. The mapped value 2 also picks wall_line_width instead of
            // wall_line_width_0 a few lines down.
            int[] Types = { 0, 2, 1 };
            Additional.Append($";POLYGON_USER_TYPE={Types[((settingsType.SelectedItem as PresetsComboBoxItem)).Value]}{'\n'}");
            if (sop1item != null)
                Additional.Append($";POLYGON_SOPLO1_TYPE={STLSliceClass.SoplosTypes[sop1item.Value]}{'\n'}");
            if (sop2item != null)
                Additional.Append($";POLYGON_SOPLO2_TYPE={STLSliceClass.SoplosTypes[sop2item.Value]}{'\n'}");

            // These lookups expect OverridesText to hold wall_line_count, the chosen wall width,
            // infill_line_width and infill_sparse_density. StringFromSeveralFloats turns each
            // key's set of distinct values into one header string.
            Additional.Append($";POLYGON_PERIMETERS_COUNT={Utils.StringFromSeveralFloats(OverridesText["wall_line_count"], null)}{'\n'}");
            if (Types[((settingsType.SelectedItem as PresetsComboBoxItem)).Value] == 2)
                Additional.Append($";POLYGON_LAYER_WIDTH={Utils.StringFromSeveralFloats(OverridesText["wall_line_width"], null)}{'\n'}");
            else
                Additional.Append($";POLYGON_LAYER_WIDTH={Utils.StringFromSeveralFloats(OverridesText["wall_line_width_0"], null)}{'\n'}");

           
            Additional.Append($";POLYGON_INFILL_LAYER_WIDTH={Utils.StringFromSeveralFloats(OverridesText["infill_line_width"], null)}{'\n'}");
            Additional.Append($";POLYGON_INFILL_PERCENT={Utils.StringFromSeveralFloats(OverridesText["infill_sparse_density"], null)}{'\n'}");
            int Supports;
            // Classifies the collected support_enable values: all false gives 0, all true gives 1,
            // a mix gives 2. An empty set satisfies the first All, so it counts as off. Each value
            // is unboxed as bool.
            if (OverridesText["support_enable"].All(x => (bool)x.Value.Value == false))
            {
                Supports = 0;//Поддержки отключены
            }
            else if (OverridesText["support_enable"].All(x => (bool)x.Value.Value == true))
            {
                Supports = 1;//Поддержки включены
            }
            else
            {
                Supports = 2;//Поддержки включены для моделей
            }
            Additional.Append($";POLYGON_SUPPORT={Supports}{'\n'}");
            // With supports off the soluble flag is always 0. Otherwise it is 1 when
            // CommonDictionary's support_type_selection is 2 or more, and 0 below that.
            if (Supports == 0)
                Additional.Append($";POLYGON_SOLUBLE={0}{'\n'}");
            else
                Additional.Append($";POLYGON_SOLUBLE={Convert.ToInt32((int)(CommonDictionary["support_type_selection"].Value) >= 2)}{'\n'}");
            e2.Prefix = Additional.ToString();

            e2.Postfix = string.Empty;

            // The postfix holds the three JSON blocks, cut by SplitByChunks with this size. Each
            // piece goes on its own tagged line, in the order global, extruders, local.
            int chunkSize = 50;

            string[] GlobalParams = Utils.SplitByChunks(jsonGlobalOverrides, chunkSize);

            foreach (var param in GlobalParams)
            {
                e2.Postfix += $";PARAMS_GLOBAL {param}{'\n'}";
            }

            string[] ExtrudersParams = Utils.SplitByChunks(jsonExtrudersOverrides, chunkSize);

            foreach (var param in ExtrudersParams)
            {
                e2.Postfix += $";PARAMS_EXTRUDERS {param}{'\n'}";
            }

            string[] MeshesParams = Utils.SplitByChunks(jsonOverrides, chunkSize);

            foreach (var param in MeshesParams)
            {
                e2.Postfix += $";PARAMS_LOCAL {param}{'\n'}";
            }

            // M2, the G-code end-of-program command, closes the postfix after the parameter lines.
            e2.Postfix += $"M2";

            e2.PrinterType = this.printerType;
            e2.Context = context;
            // The slicer gets the string map with the split Z offsets, not the raw dictionary used
            // for PARAMS_GLOBAL.
            e2.GlobalOverrides = GlobalOverridesText;

            // Each extruder's settings become strings keyed by extruder number, with a new inner
            // map per extruder.
            e2.ExtrudersOverrides = new Dictionary<int, Dictionary<string, string>>();
            foreach (var extrPair in ExtrudersDictionary)
            {
                e2.ExtrudersOverrides[extrPair.Key] = new Dictionary<string, string>();

                foreach (var defPair in extrPair.Value)
                {
                    e2.ExtrudersOverrides[extrPair.Key][defPair.Key] = defPair.Value.GetValueString();
                }
            }

            // Builds one string map per mesh of every model under the first tree node, from that
            // mesh's own override entry. Values here are per mesh, not the distinct-value sets
            // used for the JSON.
            e2.MeshesOverrides = new Dictionary<StlMesh, Dictionary<string, string>>();
            foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
            {
                STL childSTL = child.Tag as STL;
                Dictionary<int, StlMesh> meshes = childSTL.GetMeshes();
                foreach (var pair in meshes)
                {
                    Dictionary<string, string> overridesPair = new Dictionary<string, string>();
                    foreach (var defPair in childSTL.meshesVelraNixOverrides[pair.Key])
                    {
                        overridesPair.Add(defPair.Key, defPair.Value.GetValueString());
                    }
                    // extruder_map value 1 becomes extruder_nr 0 and value 2 becomes 1; any other
                    // value also gives 0.
                    switch (childSTL.extruder_map[pair.Key])
                    {
                        case 1:
                            overridesPair.Add("extruder_nr", "0");
                            break;
                        case 2:
                            overridesPair.Add("extruder_nr", "1");
                            break;
                        default:
                            overridesPair.Add("extruder_nr", "0");
                            break;
                    }
     
             
                    // For the Extended preset, the single interface height is copied to the four
                    // roof and bottom height keys and then removed. This step needs
                    // support_interface_height in every mesh map.
                    if ((settingsType.SelectedItem as PresetsComboBoxItem).Value == (int)PresetType.Extended)
                    {
                        overridesPair.Add("support_roof_height", overridesPair["support_interface_height"]);
                        overridesPair.Add("support_under_roof_height", overridesPair["support_interface_height"]);
                        overridesPair.Add("support_above_bottom_height", overridesPair["support_interface_height"]);
                        overridesPair.Add("support_bottom_height",overridesPair["support_interface_height"]);
                        overridesPair.Remove("support_interface_height");
                    }
                    e2.MeshesOverrides.Add(pair.Value, overridesPair);
                }
            }


            int whereisFalse = 0; //0 - STL; //1 - Supports; //2 - ISupports Roof; 3 - ISupport Bottom;
            // check starts true and stays true when the table check is off, so the slice then
            // starts untested. adhOffset stays 0 when no adhesion type matches.
            bool check = true;
            float adhOffset = 0.0f;

            // All bounds tests run only when CheckOutOfTable is set. They go in a fixed order
            // (adhesion, supports, then interface or roof and bottom), and each stage runs only
            // while check is still true.
            if (GlobalAccountManager.Instance.CheckOutOfTable)
            {
                // Finds the adhesion list entry whose pattern name equals the global
                // adhesion_type. A default pair has a null Value, meaning no match, and then the
                // adhesion stage is skipped.
                KeyValuePair<int, PresetsComboBoxItem> AdhEntry = SlicingUtils.AdhezionTypesList.SingleOrDefault(x => (x.Value.PatternName == (string)GlobalDictionary["adhesion_type"].Value));
                if (AdhEntry.Value != null)
                {
                    whereisFalse = 0;
                    // The entry's index picks the margin from the adhesion extruder: 0 skirt_gap,
                    // 1 brim_width, 2 raft_margin. Any other index keeps 0 and tests the bare
                    // bounds.
                    switch (AdhEntry.Value.Value)
                    {
                        case 0:
                            adhOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["adhesion_extruder_nr"].Value]["skirt_gap"].Value;
                            break;
                        case 1:
                            adhOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["adhesion_extruder_nr"].Value]["brim_width"].Value;
                            break;
                        case 2:
                            adhOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["adhesion_extruder_nr"].Value]["raft_margin"].Value;
                            break;
                        default:
                            break;
                    }

                    // This margin stays in adhOffset and is added to each later margin in the
                    // combined tests.
                    check = STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, adhOffset);
                }

                if (check)
                {
                    // Set before testing so that a failure in this stage is reported as a support
                    // problem.
                    whereisFalse = 1;
                    float supOffset = 0.0f;
                    int supExt = (int)GlobalDictionary["support_extruder_nr"].Value;
                    // The whole scene is tested at once only when support_enable has one root
                    // value and the support extruder defines support_offset. Otherwise the
                    // per-mesh branch below runs, which again needs support_offset.
                    if(rootOverrideParams["support_enable"].Value != null && ExtrudersDictionary[supExt]["support_offset"].Value != null)
                    {
                        if ((bool)rootOverrideParams["support_enable"].Value)
                        {
                            supOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["support_extruder_nr"].Value]["support_offset"].Value;
                            check = STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset);
                            // The support margin alone fits but support plus adhesion does not, so
                            // the failure is blamed on adhesion as code 0. Example: support_offset
                            // 2 and brim_width 8 can pass at 2 yet fail at 10.
                            if (check && !STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset + adhOffset))
                            {
                                whereisFalse = 0;
                                check = false;
                            }
                            else if (!check)
                            {
                                // A support-only failure on the whole scene selects the root node.
                                treeSTLObjects.Nodes[0].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // Each mesh entry with support enabled is tested with its own bounds from
                        // GetMeshBounds. Entries with support off or unset leave check as it was.
                        foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
                        {
                            STL childSTL = child.Tag as STL;
                            foreach (var pair in childSTL.meshesVelraNixOverrides)
                            {
                                if (pair.Value["support_enable"].Value != null && ExtrudersDictionary[supExt]["support_offset"].Value != null)
                                {
                                    if ((bool)pair.Value["support_enable"].Value)
                                    {
                                        supOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["support_extruder_nr"].Value]["support_offset"].Value;
                                        check = STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset);
                                        if (check && !STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset + adhOffset))
                                        {
                                            whereisFalse = 0;
                                            check = false;
                                            break;
                                        }
                                        // A passing entry 0 ends the scan of that model, so its
                                        // other mesh entries are not tested.
                                        if (pair.Key == 0 && check)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // A pure support failure selects a tree node: entry 0 maps to the
                                // model node itself, and entry k to the model's child node at
                                // index k-1. Adhesion failures, code 0, skip this selection.
                                if (!check && whereisFalse != 0)
                                {
                                    if(pair.Key == 0)
                                    {
                                        child.Parent.Expand();
                                        child.Selected = true;
                                        break;
                                    }
                                    child.Parent.Expand();
                                    child.Expand();
                                    child.Nodes[pair.Key - 1].Selected = true;
                                    break;
                                }
                            }
                            // Stops at the first model that failed.
                            if (!check)
                                break;
                        }
                    }
                   
                }


                // The interface stage depends on the preset. Extended tests one
                // support_interface_offset; Basic and Pro test roof and bottom separately, each
                // with its own extruder.
                switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                {
                    case (int)PresetType.Extended:
                        if (check)
                        {
                            // Same pattern as the support stage, using the support extruder's
                            // support_interface_offset. Failures here select the root node rather
                            // than the mesh node.
                            whereisFalse = 2;
                            float supOffset = 0.0f;
                            int supExt = (int)GlobalDictionary["support_extruder_nr"].Value;
                            if (rootOverrideParams["support_enable"].Value != null && ExtrudersDictionary[supExt]["support_interface_offset"].Value != null)
                            {
                                if ((bool)rootOverrideParams["support_enable"].Value)
                                {
                                    supOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["support_extruder_nr"].Value]["support_interface_offset"].Value;
                                    check = STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset);
                                    if (check && !STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset + adhOffset))
                                    {
                                        whereisFalse = 0;
                                        check = false;
                                    }
                                    else if (!check)
                                    {
                                        treeSTLObjects.Nodes[0].Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
                                {
                                    STL childSTL = child.Tag as STL;
                                    foreach (var pair in childSTL.meshesVelraNixOverrides)
                                    {
                                        if (pair.Value["support_enable"].Value != null && ExtrudersDictionary[supExt]["support_interface_offset"].Value != null)
                                        {
                                            if ((bool)pair.Value["support_enable"].Value)
                                            {
                                                supOffset = (float)ExtrudersDictionary[(int)GlobalDictionary["support_extruder_nr"].Value]["support_interface_offset"].Value;
                                                check = STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset);
                                                if (check && !STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset + adhOffset))
                                                {
                                                    whereisFalse = 0;
                                                    check = false;
                                                    break;
                                                }
                                                if (pair.Key == 0 && check)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (!check && whereisFalse != 0)
                                        {
                                            treeSTLObjects.Nodes[0].Selected = true;
                                            break;
                                        }
                                    }
                                    if (!check)
                                        break;
                                }
                            }
                        }
                        break;
                    case (int)PresetType.Basic:
                    case (int)PresetType.Pro:
                        if (check)
                        {
                            whereisFalse = 2;
                            float supOffset = 0.0f;
                            // The roof stage uses the roof extruder's support_roof_offset. It
                            // needs both support_enable and support_roof_enable, read at the root
                            // or per mesh entry.
                            int supExt = (int)GlobalDictionary["support_roof_extruder_nr"].Value;
                            if (rootOverrideParams["support_enable"].Value != null && rootOverrideParams["support_roof_enable"].Value != null && ExtrudersDictionary[supExt]["support_roof_offset"].Value != null)
                            {
                                if ((bool)rootOverrideParams["support_enable"].Value && (bool)rootOverrideParams["support_roof_enable"].Value)
                                {
                                    supOffset = (float)ExtrudersDictionary[supExt]["support_roof_offset"].Value;
                                    check = STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset);
                                    if (check && !STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset + adhOffset))
                                    {
                                        whereisFalse = 0;
                                        check = false;
                                    }
                                    else if (!check)
                                    {
                                        treeSTLObjects.Nodes[0].Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
                                {
                                    STL childSTL = child.Tag as STL;
                                    foreach (var pair in childSTL.meshesVelraNixOverrides)
                                    {
                                        if (pair.Value["support_enable"].Value != null && pair.Value["support_roof_enable"].Value != null && ExtrudersDictionary[supExt]["support_roof_offset"].Value != null)
                                        {
                                            if ((bool)pair.Value["support_enable"].Value && (bool)pair.Value["support_roof_enable"].Value)
                                            {
                                                supOffset = (float)ExtrudersDictionary[supExt]["support_roof_offset"].Value;
                                                check = STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset);
                                                if (check && !STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset + adhOffset))
                                                {
                                                    whereisFalse = 0;
                                                    check = false;
                                                    break;
                                                }
                                                if (pair.Key == 0 && check)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (!check && whereisFalse != 0)
                                        {
                                            treeSTLObjects.Nodes[0].Selected = true;
                                            break;
                                        }
                                    }
                                    if (!check)
                                        break;
                                }
                            }
                        }
                        // Runs only if the roof stage passed. It repeats the tests with the bottom
                        // extruder, support_bottom_offset and support_bottom_enable, reported as
                        // code 3.
                        if (check)
                        {
                            whereisFalse = 3;
                            float supOffset = 0.0f;
                            int supExt = (int)GlobalDictionary["support_bottom_extruder_nr"].Value;
                            if (rootOverrideParams["support_enable"].Value != null && rootOverrideParams["support_bottom_enable"].Value != null && ExtrudersDictionary[supExt]["support_bottom_offset"].Value != null)
                            {
                                if ((bool)rootOverrideParams["support_enable"].Value && (bool)rootOverrideParams["support_bottom_enable"].Value)
                                {
                                    supOffset = (float)ExtrudersDictionary[supExt]["support_bottom_offset"].Value;
                                    check = STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset);
                                    if (check && !STLInfo.IsInsideTable(this.stlInfo, Main.printerSettings, supOffset + adhOffset))
                                    {
                                        whereisFalse = 0;
                                        check = false;
                                    }
                                    else if (!check)
                                    {
                                        treeSTLObjects.Nodes[0].Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                foreach (TreeListViewNode child in treeSTLObjects.Nodes[0].Nodes)
                                {
                                    STL childSTL = child.Tag as STL;
                                    foreach (var pair in childSTL.meshesVelraNixOverrides)
                                    {
                                        if (pair.Value["support_enable"].Value != null && pair.Value["support_bottom_enable"].Value != null && ExtrudersDictionary[supExt]["support_bottom_offset"].Value != null)
                                        {
                                            if ((bool)pair.Value["support_enable"].Value && (bool)pair.Value["support_bottom_enable"].Value)
                                            {
                                                supOffset = (float)ExtrudersDictionary[supExt]["support_bottom_offset"].Value;
                                                check = STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset);
                                                if (check && !STLInfo.IsInsideTable(childSTL.GetMeshBounds(pair.Key), Main.printerSettings, supOffset + adhOffset))
                                                {
                                                    whereisFalse = 0;
                                                    check = false;
                                                    break;
                                                }
                                                if (pair.Key == 0 && check)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (!check && whereisFalse != 0)
                                        {
                                            treeSTLObjects.Nodes[0].Selected = true;
                                            break;
                                        }
                                    }
                                    if (!check)
                                        break;
                                }
                            }
                        }

                        break;
                }
            }

            // Only a fully passed check hands the arguments on through OnProSliceStarting.
            if (check == true)
            {
                OnProSliceStarting(e2);
            }
            else
            {
                string mes = string.Empty;

                // The failure code picks how it is reported. Basic gets a translated message
                // naming the stage. Extended and Pro mark the field on their tabs, and Pro clicks
                // the matching tab button first.
                switch (whereisFalse)
                {
                    case 0:
                        switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                        {
                            case (int)PresetType.Basic:
                                mes = Trans.T("MB_BASIC_ADHEZION_OUTSIDE_TABLE");
                                break;
                            case (int)PresetType.Extended:
                                // Adhesion errors on Extended and Pro also select the root node.
                                // For Basic, mes holds the text used in the message box below.
                                treeSTLObjects.Nodes[0].Selected = true;
                                semiProTab.SetAdhesionError();
                                break;
                            case (int)PresetType.Pro:
                                treeSTLObjects.Nodes[0].Selected = true;
                                otherTabButton.PerformClick();
                                otherTab.SetAdhesionError();
                                break;
                            default:
                                break;
                        }

                        break;
                    case 1:
                        switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                        {
                            case (int)PresetType.Basic:
                                mes = Trans.T("MB_BASIC_SUPPORT_OUTSIDE_TABLE");
                                break;
                            case (int)PresetType.Extended:
                                semiProTab.SetSupportOffsetError();
                                break;
                            case (int)PresetType.Pro:
                                supportTabButton.PerformClick();
                                supportTab.SetSupportOffsetError();
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                        {
                            case (int)PresetType.Basic:
                                mes = Trans.T("MB_BASIC_ISUPPORT_ROOF_OUTSIDE_TABLE");
                                break;
                            case (int)PresetType.Extended:
                                semiProTab.SetSupportInterfaceOffsetError();
                                break;
                            case (int)PresetType.Pro:
                                iSupportTabButton.PerformClick();
                                iSupportTab.SetSupportRoofOffsetError();
                                break;
                            default:
                                break;
                        }
                        break;
                    case 3:
                        switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                        {
                            case (int)PresetType.Basic:
                                mes = Trans.T("MB_BASIC_ISUPPORT_BOTTOM_OUTSIDE_TABLE");
                                break;
                            case (int)PresetType.Extended:
                                // Extended uses the same interface marker for code 3 as for code
                                // 2.
                                semiProTab.SetSupportInterfaceOffsetError();
                                break;
                            case (int)PresetType.Pro:
                                iSupportTabButton.PerformClick();
                                iSupportTab.SetSupportBottomOffsetError();
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }

                // Basic shows the stage-specific text gathered above. The other presets show one
                // generic out-of-table warning.
                switch ((settingsType.SelectedItem as PresetsComboBoxItem).Value)
                {
                    case (int)PresetType.Basic:
                        MessageBox.Show(mes, Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    default:
                        MessageBox.Show(Trans.T("MB_OUTSIDE_TABLE"), Trans.T("MB_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }


                // Returns without raising OnProSliceStarting, so the assembled e2 is dropped.
                return;
            }
        }
    }
}
