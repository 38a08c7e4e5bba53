/*
 * Builds the slicing-settings panel and fills it from the preset saved for the current preset
 * type. The constructor loads values from the user's saved preset, from an upgraded copy of it, or
 * from the built-in base preset into three parameter dictionaries and the nozzle-size array. Every
 * tab gets these same objects, so edits made in one tab are seen by the others. Per-mesh overrides
 * are then placed in a tree under a root node whose values are shared across meshes. Handlers are
 * detached whenever a control is changed from code, so those changes do not start the user-driven
 * logic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixBasic;
using System.Drawing;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using PolygonX.model;
using Slicer;
using PolygonX.view.utils;
using LidorSystems.IntegralUI.Lists;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using Color = System.Drawing.Color;

namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : System.Windows.Forms.UserControl
    {        
        private string taskFileName = String.Empty;
        private string projectFileName = String.Empty;

        /// <summary>
        /// Stays -1 until SetQualitySettings stores the quality index it applied.
        /// </summary>
        private int prevQualityBarValue = -1;

        /// <summary>
        /// The tabs are given these dictionary instances when they are built, and the fields are
        /// never reassigned, so CloneTo fills exactly the objects the tabs hold.
        /// </summary>
        private Dictionary<string, PresetsValueItem> GlobalDictionary = new Dictionary<string, PresetsValueItem>();
        private Dictionary<string, PresetsValueItem> CommonDictionary = new Dictionary<string, PresetsValueItem>();
        /// <summary>
        /// Keys 0 and 1 exist from the start, so the per-extruder lookups find both slots even on a
        /// single-nozzle printer.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> ExtrudersDictionary = new Dictionary<int, Dictionary<string, PresetsValueItem>>()
            {{0, new Dictionary<string, PresetsValueItem>()},{1, new Dictionary<string, PresetsValueItem>()}};

        public STLSlicerSettings(PrinterType pType, List<model.STL> list, STLInfo stlInfo, PresetsStorage presetsStorage, Boolean slicingEnabled)
        {
            printerType = pType;
            stlList = list;
            this.presetsStorage = presetsStorage;
            this.stlInfo = stlInfo;

            // The fields above are assigned first, then the controls are created; startSliceBtn
            // and the combos can only be used after InitializeComponent.
            InitializeComponent();
            translate();

            startSliceBtn.Enabled = slicingEnabled;

            // The array length follows the printer: two entries for multi-nozzle printers, one
            // otherwise. Index 1 is only read further down when isMultiNozzleType is true.
            isMultiNozzleType = Utils.IsMultiNozzlePrinter(pType);

            if (isMultiNozzleType)
            {
                GlobalNozzleSizes = new NozzleType[2];
            }
            else
            {
                GlobalNozzleSizes = new NozzleType[1];
            }

            /*SLICING PARAMETERS INIT*/

            PresetType paramsSetType = InstanceSlicingParams.CurrentPresetType;
            // The saved Id is read for every preset type, Custom included; only the quality and
            // density setup below is skipped for Custom.
            Guid selectedPresetId = InstanceSlicingParams.BasePresets[paramsSetType].Id;
            if (InstanceSlicingParams.CurrentPresetType != PresetType.Custom)
            {                
                int qualityIndex = InstanceSlicingParams.BasePresets[paramsSetType].QualityIndex;
                int density = InstanceSlicingParams.BasePresets[paramsSetType].Density;

                // A saved quality index of -1 means standard presets are off, so the quality bar
                // is left untouched.
                if (qualityIndex == -1)
                {
                    StandardPresetsActivated = false;
                }
                else
                {
                    StandardPresetsActivated = true;
                    // SetQualitySettings positions the bar and selector from BasePresets itself;
                    // the local qualityIndex only becomes prevQualityBarValue.
                    SetQualitySettings(paramsSetType, qualityIndex, density);
                }
            }

            // Setting DataSource changes the selection, so the handler is detached to keep that
            // from counting as a user choice.
            presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
            presetBox.DataSource = this.presetsStorage.GetPresetsByType((paramsSetType), isMultiNozzleType);
            presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;

            // Yields null when no preset of this type (for this nozzle count) still has the saved
            // Id, for example after it was deleted.
            Preset selectedPreset = this.presetsStorage.GetPresetsByType((paramsSetType), isMultiNozzleType).Where((preset) => preset.Id == selectedPresetId).SingleOrDefault();
            if (selectedPreset == null)
            {
                // The combo then has no selection and shows the new-preset text.
                ResetToNewPreset();
            }
            else
            {
                presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
                presetBox.SelectedItem = selectedPreset;
                presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
            }

            settingsType.Items.Clear();
            foreach (var kvp in SlicingUtils.SettingsTypeList)
            {
                settingsType.Items.Add(kvp.Value);
            }
            settingsType.SelectedIndexChanged -= settingsType_SelectedIndexChanged;
            // Selects the settings-type entry whose value matches the current preset type, with
            // the handler detached.
            settingsType.SelectedItem = SlicingUtils.SettingsTypeList.SingleOrDefault(x => x.Value.Value == (int)paramsSetType).Value;
            settingsType.SelectedIndexChanged += settingsType_SelectedIndexChanged;

            nozzle1Combo.Items.Clear();
            foreach (var kvp in SlicingUtils.NozzlesList)
            {
                nozzle1Combo.Items.Add(kvp.Value);
            }

            if (isMultiNozzleType)
            {
                nozzle2Combo.Items.Clear();
                foreach (var kvp in SlicingUtils.NozzlesList)
                {
                    nozzle2Combo.Items.Add(kvp.Value);
                }

            }
            else
            {
                // Single-nozzle printers hide the second nozzle controls and never fill
                // nozzle2Combo.
                nozzle2Label.Visible = false;
                nozzle2Combo.Visible = false;
            }
            
            /*TABS INIT*/
            basicTab = new VelraNixBasicTab(treeSTLObjects, isMultiNozzleType, Utils.IsSeries2(pType), GlobalNozzleSizes, CommonDictionary)
            {
                Dock = DockStyle.Fill,                
            };

            basicTab.CommonValueChanged += Tabs_CommonValueChanged;
            basicTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            basicTab.NozzleIndexChanged += Tabs_NozzleIndexChanged;
            basicTab.NozzleValueChanged += Tabs_NozzleValueChanged;
            basicTab.LocalValueChanged += Tabs_LocalValueChanged;
            basicTab.QualityIndexChanged += BasicTab_QualityIndexChanged;
            basicTab.DensityChanged += BasicTab_DensityChanged;

            semiProTab = new VelraNixSemiProTab(isMultiNozzleType, Utils.IsSeries2(pType), GlobalNozzleSizes, CommonDictionary, GlobalDictionary, ExtrudersDictionary)
            {
                Dock = DockStyle.Fill,
            };
            semiProTab.CommonValueChanged += Tabs_CommonValueChanged;
            semiProTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            semiProTab.NozzleIndexChanged += Tabs_NozzleIndexChanged;
            semiProTab.NozzleValueChanged += Tabs_NozzleValueChanged;
            semiProTab.LocalValueChanged += Tabs_LocalValueChanged;
            semiProTab.StandardPresetChanged += Tabs_StandardPresetChanged;
            
            // The chained assignment puts the same ParamsTabType on both the tab and its button,
            // which links each button to its page.
            printResolutionTab = new VelraNixPrintResolutionTab(isMultiNozzleType, GlobalNozzleSizes, GlobalDictionary)
            {
                Dock = DockStyle.Fill,
                Tag = printResolutionTabButton.Tag = ParamsTabType.cpttPrintResolution,
            };            
            printResolutionTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            printResolutionTab.LocalValueChanged += Tabs_LocalValueChanged;            
            printResolutionTab.StandardPresetChanged += Tabs_StandardPresetChanged;
            printResolutionTab.NozzleSwitchValueChanged += PrintResolutionTab_NozzleSwitchValueChanged;

            supportTab = new VelraNixSupportTab(isMultiNozzleType, Utils.IsSeries2(pType), GlobalNozzleSizes, CommonDictionary, GlobalDictionary, ExtrudersDictionary)
            {
                Dock = DockStyle.Fill,
                Tag = supportTabButton.Tag = ParamsTabType.cpttSupport
            };
            supportTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            supportTab.NozzleIndexChanged += Tabs_NozzleIndexChanged;
            supportTab.NozzleValueChanged += Tabs_NozzleValueChanged;
            supportTab.LocalValueChanged += Tabs_LocalValueChanged;
            supportTab.CommonValueChanged += Tabs_CommonValueChanged;
            supportTab.StandardPresetChanged += Tabs_StandardPresetChanged;
            // Only the support tab raises SupportTypeChanged; the handler recalculates the
            // interface-support tab from the layer height it reports.
            supportTab.SupportTypeChanged += Tabs_SupportTypeChanged;

            iSupportTab = new VelraNixInterfaceSupportTab(isMultiNozzleType, GlobalNozzleSizes, GlobalDictionary, ExtrudersDictionary)
            {
                Dock = DockStyle.Fill,
                Tag = iSupportTabButton.Tag = ParamsTabType.cpttISupport
            };
            iSupportTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            iSupportTab.NozzleIndexChanged += Tabs_NozzleIndexChanged;
            iSupportTab.NozzleValueChanged += Tabs_NozzleValueChanged;
            iSupportTab.LocalValueChanged += Tabs_LocalValueChanged;
            iSupportTab.CommonValueChanged += Tabs_CommonValueChanged;
            iSupportTab.StandardPresetChanged += Tabs_StandardPresetChanged;

            otherTab = new VelraNixOtherTab(isMultiNozzleType, GlobalNozzleSizes, CommonDictionary, GlobalDictionary, ExtrudersDictionary)
            {
                Dock = DockStyle.Fill,
                Tag = otherTabButton.Tag = ParamsTabType.cpttOther
            };
            otherTab.CommonValueChanged += Tabs_CommonValueChanged;
            otherTab.GlobalValueChanged += Tabs_GlobalValueChanged;
            otherTab.NozzleIndexChanged += Tabs_NozzleIndexChanged;
            otherTab.NozzleValueChanged += Tabs_NozzleValueChanged;
            otherTab.LocalValueChanged += Tabs_LocalValueChanged;
            otherTab.StandardPresetChanged += Tabs_StandardPresetChanged;


            // Default per-mesh overrides are built first. When a saved preset loads below,
            // CreateBaseVelraNixOverridesFromPreset overwrites them.
            foreach (var mesh in stlList)
            {
                // The false argument is passed as shown. If a saved preset loads and passes the
                // check (or is upgraded), its local params replace these defaults further down. If
                // the user declines the upgrade, the meshes keep these defaults.
                mesh.CreateBaseVelraNixOverrides(paramsSetType, InstanceSlicingParams.BasePresets[paramsSetType].LocalPresetParams, false);
            }

            // Если имеется сохраненный выбранный пресет, то его следует загрузить
            if (selectedPreset != null)
            {
                // Выбранный пресет может не соответствовать текущим настройкам (дополнился новым параметром)
                bool paramCheckFailed = false;
                // The key check runs through four groups (common, global, per-extruder, local) in
                // turn. It stops at the first base-preset key the saved preset lacks. A missing
                // key means the saved preset predates a newly added parameter.
                foreach (var item in InstanceSlicingParams.BasePresets[paramsSetType].CommonPresetParams)
                {
                    if (!selectedPreset.CommonPresetParams.ContainsKey(item.Key))
                    {
                        paramCheckFailed = true;
                        break;
                    }
                }

                if (!paramCheckFailed)
                {
                    foreach (var item in InstanceSlicingParams.BasePresets[paramsSetType].GlobalPresetParams)
                    {
                        if (!selectedPreset.GlobalPresetParams.ContainsKey(item.Key))
                        {
                            paramCheckFailed = true;
                            break;
                        }
                    }
                }

                if (!paramCheckFailed)
                {
                    foreach (var y in InstanceSlicingParams.BasePresets[paramsSetType].ExtrudersPresetParams)
                    {
                        foreach (var item in y.Value)
                        {
                            // The lookup indexes the saved preset's extruder map with each
                            // extruder key from the base preset.
                            if (!selectedPreset.ExtrudersPresetParams[y.Key].ContainsKey(item.Key))
                            {
                                paramCheckFailed = true;
                                break;
                            }
                        }
                        if (paramCheckFailed)
                        {
                            break;
                        }
                    }
                }

                if (!paramCheckFailed)
                {
                    // Local keys are taken from Utils.RemoveColorInfo applied to a Utils.Clone of
                    // the base local params, not from the raw dictionary.
                    foreach (var item in Utils.RemoveColorInfo(Utils.Clone(InstanceSlicingParams.BasePresets[paramsSetType].LocalPresetParams)))
                    {
                        if (!selectedPreset.LocalPresetParams.ContainsKey(item.Key))
                        {
                            paramCheckFailed = true;
                            break;
                        }
                    }
                }

                if (paramCheckFailed)
                {
                    // Yes rebuilds the user preset with the current parameter set and loads it. No
                    // clears the preset selection and loads the base preset instead.
                    if (System.Windows.Forms.MessageBox.Show(Trans.T("MB_PRESET_UPDATE"), Trans.T("MB_QUESTION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Обновить пользовательский пресет
                        Preset modifiedSelectedPreset = UpdatePresetWithNewParams(selectedPreset);                        

                        // Обновить параметры из него
                        Utils.CloneTo(modifiedSelectedPreset.CommonPresetParams, CommonDictionary);
                        // Nozzle sizes are copied into the shared GlobalNozzleSizes array, which
                        // the nozzle combos are synced to below.
                        Utils.CloneTo(modifiedSelectedPreset.Nozzles, GlobalNozzleSizes);
                        Utils.CloneTo(modifiedSelectedPreset.GlobalPresetParams, GlobalDictionary);
                        Utils.CloneTo(modifiedSelectedPreset.ExtrudersPresetParams, ExtrudersDictionary);
                        foreach (var stlItem in stlList)
                        {
                            stlItem.CreateBaseVelraNixOverridesFromPreset(modifiedSelectedPreset.LocalPresetParams);
                        }
                    }
                    else
                    {
                        ResetToNewPreset();
                        Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].CommonPresetParams, CommonDictionary);
                        Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].Nozzles, GlobalNozzleSizes);
                        Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].GlobalPresetParams, GlobalDictionary);
                        Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].ExtrudersPresetParams, ExtrudersDictionary);
                    }
                }
                else
                {
                    Utils.CloneTo(selectedPreset.CommonPresetParams, CommonDictionary);
                    Utils.CloneTo(selectedPreset.Nozzles, GlobalNozzleSizes);
                    Utils.CloneTo(selectedPreset.GlobalPresetParams, GlobalDictionary);
                    Utils.CloneTo(selectedPreset.ExtrudersPresetParams, ExtrudersDictionary);

                    foreach (var stlItem in stlList)
                    {
                        stlItem.CreateBaseVelraNixOverridesFromPreset(selectedPreset.LocalPresetParams);
                    }
                }

                // After an upgrade this is the rebuilt preset that UpdatePresetWithNewParams
                // selected. After ResetToNewPreset it is null, because SelectedItem was cleared.
                lastSelectedPreset = presetBox.SelectedItem as Preset;
            }
            else
            {
                Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].CommonPresetParams, CommonDictionary);
                Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].Nozzles, GlobalNozzleSizes);
                Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].GlobalPresetParams, GlobalDictionary);
                Utils.CloneTo(InstanceSlicingParams.BasePresets[paramsSetType].ExtrudersPresetParams, ExtrudersDictionary);
            }

            // Finds the combo item whose value equals the loaded nozzle enum. If none matches,
            // nothing is selected, and SetAutoPresetDisabledArea later leaves the quality bar
            // limits as they were.
            var soplo1IndexObject = nozzle1Combo.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == (int)GlobalNozzleSizes[0]).SingleOrDefault();
            if (soplo1IndexObject != null)
            {
                nozzle1Combo.SelectedIndexChanged -= nozzle1Combo_SelectedIndexChanged;
                nozzle1Combo.SelectedItem = soplo1IndexObject;
                nozzle1Combo.SelectedIndexChanged += nozzle1Combo_SelectedIndexChanged;
            }
            if (isMultiNozzleType)
            {
                var soplo2IndexObject = nozzle2Combo.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == (int)GlobalNozzleSizes[1]).SingleOrDefault();
                if (soplo2IndexObject != null)
                {
                    nozzle2Combo.SelectedIndexChanged -= nozzle2Combo_SelectedIndexChanged;
                    nozzle2Combo.SelectedItem = soplo2IndexObject;
                    nozzle2Combo.SelectedIndexChanged += nozzle2Combo_SelectedIndexChanged;
                }
            }

            /*MESHES INIT*/
            treeSTLObjects.SuspendUpdate();

            // The root node gets three sub-items in column order: the label text, an empty nozzle
            // cell, and the error/status image cell.
            rootNode = new TreeListViewNode();
            var rootSubItem = new TreeListViewSubItem(Trans.T("TLVI_ROOT_TEXT"));
            rootNode.SubItems.Add(rootSubItem);

            var nozzleSubItem = new TreeListViewSubItem();
            rootNode.SubItems.Add(nozzleSubItem);

            var errSubItem = new TreeListViewSubItem();
            errSubItem.Image = Properties.Resources.MeshSelectorEmpty;
            rootNode.SubItems.Add(errSubItem);

            treeSTLObjects.Nodes.Add(rootNode);

            treeSTLObjects.ResumeUpdate();
            foreach (var mesh in stlList)
            {
                // The last argument is true only for single-nozzle printers.
                AddSTLToTreeListView(rootNode, mesh, !isMultiNozzleType);
            }            

            // The root's parameters start as copies of the first mesh's overrides. Any parameter
            // whose value string differs on some other mesh gets a null Value, meaning the meshes
            // disagree. Example: infill 20 on mesh A and 30 on mesh B gives null; 20 on both keeps
            // 20. The list must be non-empty because stlList[0] is read.
            rootOverrideParams = new Dictionary<string, PresetsValueItem>();
            foreach (var item in stlList[0].meshesVelraNixOverrides[0])
            {
                rootOverrideParams.Add(item.Key, (PresetsValueItem)item.Value.Clone());

                string itemValue = item.Value.GetValueString();
                foreach (TreeListViewNode node in rootNode.Nodes)
                {
                    Dictionary<string, PresetsValueItem> chech = (node.Tag as STL).meshesVelraNixOverrides[0];
                    // The reference comparison skips the first mesh's own node. Every other mesh
                    // must contain the key, or the indexer throws.
                    if (stlList[0].meshesVelraNixOverrides[0] != chech && itemValue != chech[item.Key].GetValueString())
                    {
                        rootOverrideParams[item.Key].Value = null;
                        break;
                    }
                }
            }
            rootNode.Tag = rootOverrideParams;

            // Selecting the root from code with AfterSelect detached keeps the selection handler
            // from running during construction.
            treeSTLObjects.AfterSelect -= treeSTLObjects_AfterSelect;
            rootNode.Selected = true;
            treeSTLObjects.AfterSelect += treeSTLObjects_AfterSelect;

            rootNode.Expand();

            /*PRESETS-PARAMETERS SYNC*/
            SetSettingsType();
            SetAutoPresetDisabledArea();
            if (StandardPresetsActivated)
            {
                // Derived values are recalculated from the quality bar only when standard presets
                // are on; otherwise the loaded values stay as they are.
                CalculateParams(true);
            }            
        }
        // Реакция на изменение значения свитча сопла отдельной кнопкой в принт резолюшен
        private void PrintResolutionTab_NozzleSwitchValueChanged(object sender, int e)
        {
            // Ignored when standard presets are off. Otherwise widths are recalculated from the
            // layer height at the current bar position, with sender taken as the parameter name
            // and e as the nozzle value.
            if (StandardPresetsActivated)
            {
                Boolean isLeft = draftStrengthSelector.Selected == DraftStrengthSelectorState.LeftSelected;
                printResolutionTab.CalculateWidthsFromLayerHeight((String)sender, e, (int)qualityBar.Value, isLeft);
            }            
        }

        private void BasicTab_DensityChanged(object sender, int e)
        {
            // The value is written to the Basic base preset whatever the current preset type is,
            // so the basic tab's density survives between sessions.
            InstanceSlicingParams.BasePresets[PresetType.Basic].Density = e;
        }

        private void BasicTab_QualityIndexChanged(object sender, int e)
        {
            // This stored index is what the constructor checks against -1 and passes to
            // SetQualitySettings on the next load.
            InstanceSlicingParams.BasePresets[PresetType.Basic].QualityIndex = e;
        }

        /// <summary>
        /// Upgrades an outdated user preset by loading a freshly created preset of the same type
        /// and laying the user's values on top. Keys present in both take the user's value. Keys
        /// only in the new set keep their loaded defaults, and keys only in the old preset are
        /// dropped. The result replaces the old preset in storage and in presetBox.
        /// </summary>
        public Preset UpdatePresetWithNewParams(Preset selectedPreset)
        {
            /* Пользовательский пресет может устареть, что бы обновить его нет нужды пересохранять кучу параметров в два раза.
             * Создаем новый с актуальными параметрами и накладываем на него параметры которые уже есть
             */
            BasePreset blankPreset = null;
            // The blank preset is read from a "tmp" subkey that is deleted right after the using
            // block, so no registry data is left behind.
            using (var blankPath = Main.main.polygonRootKey.CreateSubKey("tmp"))
            {
                blankPreset = BasePreset.LoadFromRegistry(blankPath, selectedPreset.PresetType, isMultiNozzleType);
            }
            Main.main.polygonRootKey.DeleteSubKeyTree("tmp");

            // Nozzles are copied over whole; the parameter groups are copied value by value below.
            Utils.CloneTo(selectedPreset.Nozzles, blankPreset.Nozzles);
            foreach (var item in blankPreset.CommonPresetParams)
            {
                if (selectedPreset.CommonPresetParams.ContainsKey(item.Key))
                {
                    blankPreset.CommonPresetParams[item.Key].Value = selectedPreset.CommonPresetParams[item.Key].Value;
                }
            }
            foreach (var item in blankPreset.GlobalPresetParams)
            {
                if (selectedPreset.GlobalPresetParams.ContainsKey(item.Key))
                {
                    blankPreset.GlobalPresetParams[item.Key].Value = selectedPreset.GlobalPresetParams[item.Key].Value;
                }
            }
            foreach (var extruderItem in blankPreset.ExtrudersPresetParams)
            {
                foreach (var item in extruderItem.Value)
                {
                    if (selectedPreset.ExtrudersPresetParams[extruderItem.Key].ContainsKey(item.Key))
                    {
                        blankPreset.ExtrudersPresetParams[extruderItem.Key][item.Key].Value = selectedPreset.ExtrudersPresetParams[extruderItem.Key][item.Key].Value;
                    }
                }
            }
            foreach (var item in blankPreset.LocalPresetParams)
            {
                if (selectedPreset.LocalPresetParams.ContainsKey(item.Key))
                {
                    blankPreset.LocalPresetParams[item.Key].Value = selectedPreset.LocalPresetParams[item.Key].Value;
                }
            }
            //Утка. Если предыдущая версия не имела комбинации вышеперечисленнных параметров, то метод выдаст неверные значения.
            //Так же параметры экструдера сюда не входят.
            Boolean isConcaveOn = !((bool)blankPreset.LocalPresetParams["optimize_wall_printing_order"].Value) && ((bool)blankPreset.LocalPresetParams["outer_inset_first"].Value);
            // Seam corner and cross settings are set from the two wall-order flags, which
            // overwrites any seam values just copied. Example: optimize_wall_printing_order false,
            // outer_inset_first true, Extended type, z_seam_type "random" gives z_seam_corner_none
            // and z_seam_cross_none.
            if (isConcaveOn)
            {
                if (blankPreset.PresetType == PresetType.Extended)
                {
                    // A z_seam_type value outside the three cases leaves corner and cross as they
                    // were.
                    switch ((string)blankPreset.LocalPresetParams["z_seam_type"].Value)
                    {
                        case "back":
                            blankPreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_smooth";
                            blankPreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_half";
                            break;
                        case "random":
                            blankPreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_none";
                            blankPreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
                            break;
                        case "sharpest_corner":
                            blankPreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_any";
                            blankPreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_half";
                            break;
                    }
                }
            }
            else
            {
                // With the flags off, Extended presets clear both seam settings, while other types
                // only clear the cross setting.
                if (blankPreset.PresetType == PresetType.Extended)
                {
                    blankPreset.LocalPresetParams["z_seam_corner"].Value = "z_seam_corner_none"; ;
                    blankPreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
                }
                else
                {
                    blankPreset.LocalPresetParams["z_seam_cross"].Value = "z_seam_cross_none";
                }
            }

            // Keeping the old Id and Name lets the constructor's Id lookup and the combo text
            // still point to this preset after it is swapped in.
            blankPreset.Id = selectedPreset.Id;            
            blankPreset.Name = selectedPreset.Name;

            presetsStorage.Remove(selectedPreset);
            presetsStorage.Add((Preset)blankPreset);            
            // Exporting right after the swap means the upgraded preset is stored at once and the
            // prompt does not come back for it.
            PresetsStorage.ExportStorage(presetsStorage);

            presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
            // The combo is rebound for the type chosen in settingsType and pointed at the new
            // object, with the handler detached so the constructor loads the values itself.
            presetBox.DataSource = presetsStorage.GetPresetsByType((PresetType)((PresetsComboBoxItem)settingsType.SelectedItem).Value, isMultiNozzleType);
            presetBox.SelectedItem = blankPreset;
            presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
            return (Preset)blankPreset;
        }

        /// <summary>
        /// The bar and draft selector take their values from BasePresets[presetType], not from the
        /// arguments. The handlers are detached so these changes do not start recalculation.
        /// </summary>
        public void SetQualitySettings(PresetType presetType, int qualityIndex, int density)
        {
            qualityBar.ValueChanged -= qualityBar_ValueChanged;
            qualityBar.BeforeValueChanged -= qualityBar_BeforeValueChanged;
            qualityBar.Value = (decimal)InstanceSlicingParams.BasePresets[presetType].QualityIndex;
            qualityBar.BeforeValueChanged += qualityBar_BeforeValueChanged;
            qualityBar.ValueChanged += qualityBar_ValueChanged;

            // The label list runs opposite to the bar. With five labels, bar value 0 shows entry 4
            // and value 4 shows entry 0.
            currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];

            draftStrengthSelector.SelectorChanged -= draftStrengthSelector_SelectorChanged;            
            // The stored density integer is cast straight to the selector state, so it must match
            // that enum's values.
            draftStrengthSelector.Selected = (DraftStrengthSelectorState)InstanceSlicingParams.BasePresets[presetType].Density;            
            draftStrengthSelector.SelectorChanged += draftStrengthSelector_SelectorChanged;


            prevQualityBarValue = qualityIndex;
        }

        public void SaveSlicingSettings()
        {
            // Saves into the base preset of the type currently selected in settingsType, which may
            // differ from the type the panel was opened with.
            UpdateInstanceSlicingParams((PresetType)((PresetsComboBoxItem)settingsType.SelectedItem).Value);
        }
        private void Tabs_SupportTypeChanged(object sender, float e)
        {
            float layerHeight = e;
            // A null sender means no support item is chosen and is passed on as index -1.
            // Otherwise the item's value is used.
            int i = sender == null ? -1 : (sender as PresetsComboBoxItem).Value; 
            iSupportTab.CalculateParamsFromLayerHeight(layerHeight, i, true);
        }
        
        private void SetAutoPresetDisabledArea()
        {
            var soplo1Object = nozzle1Combo.SelectedItem as PresetsComboBoxItem;
            // Single-nozzle printers use nozzle 1 for both table indices, so they read the
            // diagonal of the min/max table.
            var soplo2Object = isMultiNozzleType ? nozzle2Combo.SelectedItem as PresetsComboBoxItem : soplo1Object;

            // If either combo has no selection, the bar limits and label are left unchanged.
            if (soplo1Object != null && soplo2Object != null)
            {
                qualityBar.ValueChanged -= qualityBar_ValueChanged;
                qualityBar.BeforeValueChanged -= qualityBar_BeforeValueChanged;
                // The allowed layer-height range depends on the nozzle pair. The bar handlers are
                // detached because moving the limits can move the value.
                qualityBar.EnabledMinimum = (decimal)SlicingUtils.EnabledLayerHeightsMinMax[soplo1Object.Index, soplo2Object.Index].Item1;
                qualityBar.EnabledMaximum = (decimal)SlicingUtils.EnabledLayerHeightsMinMax[soplo1Object.Index, soplo2Object.Index].Item2;
                qualityBar.BeforeValueChanged += qualityBar_BeforeValueChanged;
                qualityBar.ValueChanged += qualityBar_ValueChanged;

                if (StandardPresetsActivated)
                {
                    currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];
                }
                else
                {
                    // With standard presets off, no layer-height label is shown.
                    currentQualityLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clears the selection and shows the new-preset text, with the handler detached so
        /// clearing does not load anything.
        /// </summary>
        private void ResetToNewPreset()
        {
            presetBox.SelectedIndexChanged -= presetBox_SelectedIndexChanged;
            presetBox.SelectedItem = null;
            presetBox.Text = Trans.T("CMBX_NEW_PRESET");
            presetBox.SelectedIndexChanged += presetBox_SelectedIndexChanged;
        }
    }
}
