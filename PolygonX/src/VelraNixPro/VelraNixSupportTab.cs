/*
 * Hosts the support settings panel of a slicing profile editor. It shows values drawn from four
 * dictionaries (the selected node's overrides, global, common and per-extruder settings) and
 * reports every user edit outward through events; the shown code only reads those dictionaries and
 * never writes them. LoadParams fills all controls for a selected tree node, LoadSupportParams
 * fills the extruder-bound ones, and ChangeSupportEnableState decides what may be edited. Picking
 * a standard support type runs SupportInitBySupportPresetType, which derives a whole setup from
 * layer height and nozzle line widths and raises an event for each value. Code that sets a control
 * always detaches that control's change handler first, so only real user edits reach the handlers,
 * and each such handler ends by switching the panel back to the user-defined support type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;


namespace PolygonX.view.VelraNixPro
{
    public partial class VelraNixSupportTab : UserControl
    {
        /// <summary>
        /// Nozzle types indexed by nozzle. SupportInitBySupportPresetType divides their integer
        /// values by 100 to get line widths; it always reads index 0 and reads index 1 only in
        /// multi-nozzle mode.
        /// </summary>
        private NozzleType[] nozzlesDict;

        /// <summary>
        /// Common settings; here only the support type selection key is read, as an integer matched
        /// against PresetsComboBoxItem.Value.
        /// </summary>
        private Dictionary<string, PresetsValueItem> commonDict;

        /// <summary>
        /// Global settings shared by all nodes: nozzle index, Z gaps, support type and
        /// layer_height, which several conversions multiply or divide by.
        /// </summary>
        private Dictionary<string, PresetsValueItem> globalDict;

        /// <summary>
        /// Per-extruder settings keyed by nozzle index. LoadParams picks the entry for the nozzle
        /// selector's state, so that state's integer value must be a key here.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> extrudersDict;

        /// <summary>
        /// Set by LoadParams and true only for a level-0 tree node. While it is false,
        /// ChangeSupportEnableState disables every control whose value does not come from the
        /// node's own dictionary.
        /// </summary>
        private bool isRootNodeLevel;

        /// <summary>
        /// Fixed at construction. It decides whether the nozzle selector is shown, whether all
        /// support types are offered, and whether nozzle-bound values are also raised for nozzle
        /// index 1.
        /// </summary>
        private bool isMultiNozzleType;

        /// <summary>
        /// Fixed at construction. It only affects the XY gap for the base and nozzle_2 types, which
        /// becomes 1.5 times the bridge term instead of equal to it.
        /// </summary>
        private bool isSeries2;

        /// <summary>
        /// The last accepted standard support type, or null in user mode. The selection handler
        /// restores it when the user refuses the confirmation prompt.
        /// </summary>
        private PresetsComboBoxItem prevSupportTypeSelection;

        /// <summary>
        /// Raised with a setting key and a value for settings held in the current node's
        /// dictionary.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;

        /// <summary>
        /// Raised with a globalDict key and its new value.
        /// </summary>
        public event EventHandler<object> GlobalValueChanged;

        /// <summary>
        /// Raised with the nozzle selector's tag and its state as an integer.
        /// </summary>
        public event EventHandler<object> NozzleIndexChanged;

        /// <summary>
        /// Raised with a commonDict key; the value -1 marks the user-defined support type.
        /// </summary>
        public event EventHandler<object> CommonValueChanged;

        /// <summary>
        /// Raised with a setting key plus a nozzle index and value for per-extruder settings. The
        /// value may be a float, an int, a string or an int array.
        /// </summary>
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;

        /// <summary>
        /// Raised each time the panel falls back to the user-defined support type.
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// The sender is the chosen PresetsComboBoxItem, which may be null, and the argument is the
        /// layer height the values were derived from.
        /// </summary>
        public event EventHandler<float> SupportTypeChanged;

        /// <summary>
        /// Replaces the designer texts with translated ones and sets tooltips. SetToolTipAll is
        /// used for the nozzle selector and the numeric input boxes, and plain SetToolTip for
        /// labels, combo boxes and check boxes.
        /// </summary>
        private void translate()
        {
            supportEnable.Text = Trans.T("CHBX_VELRANIX_SUPPORT_ENABLE");
            supportLineWidthLabel.Text = Trans.T("L_VELRANIX_SUPPORT_LINE_WIDTH");
            supportLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportInfillRateLabel.Text = Trans.T("L_VELRANIX_SUPPORT_INFILL_RATE");
            supportWallCountLabel.Text = Trans.T("L_VELRANIX_SUPPORT_WALL_COUNT");
            supportPatternLabel.Text = Trans.T("L_VELRANIX_SUPPORT_PATTERN");
            supportAngleLabel.Text = Trans.T("L_VELRANIX_SUPPORT_ANGLE");
            supportInfillFreqLabel.Text = Trans.T("L_VELRANIX_SUPPORT_INFILL_FREQ");
            xyzGapCaptionLabel.Text = Trans.T("L_VELRANIX_SUPPORT_XYZ_GAP");
            supportTopDistanceLabel.Text = Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE_TOP");
            supportTopDistance.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportBottomDistanceLabel.Text = Trans.T("L_VELRANIX_SUPPORT_Z_DISTANCE_BOTTOM");
            supportBottomDistance.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            support_XY_DistanceLabel.Text = Trans.T("L_VELRANIX_SUPPORT_XY_DISTANCE");
            support_XY_Distance.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            support_XY_Overrides_ZLabel.Text = Trans.T("L_VELRANIX_SUPPORT_XY_OVERRIDES");
            supportOffsetLabel.Text = Trans.T("L_VELRANIX_SUPPORT_OFFSET");
            supportOffset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            optimizationCaptionLabel.Text = Trans.T("L_VELRANIX_SUPPORT_OPTIMIZATION");
            minimumSupportAreaLabel.Text = Trans.T("L_VELRANIX_SUPPORT_MINIMUM_AREA");
            minimumSupportArea.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportInfillAngleLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_ANGLES");
            supportInitialLayerPatternLabel.Text = Trans.T("L_VELRANIX_SUPPORT_INIT_LAYER_PATTERN");
            supportType.Text = Trans.T("CHBX_VELRANIX_SUPPORT_TYPE");
            supportTypeSelectionLabel.Text = Trans.T("L_VELRANIX_SUPPORT_TYPE_SELECTION");

            supportToolTip.SetToolTip(this.supportEnable, Trans.T("TT_VELRANIX_SUPPORT_ENABLE"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_NOZZLE"));
            this.supportToolTip.SetToolTip(this.supportTypeSelectionLabel, Trans.T("TT_VELRANIX_SUPPORT_TYPE_SELECTION"));
            this.supportToolTip.SetToolTip(this.supportTypeSelection, Trans.T("TT_VELRANIX_SUPPORT_TYPE_SELECTION"));
            this.supportToolTip.SetToolTip(this.supportLineWidthLabel, Trans.T("TT_VELRANIX_SUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportLineWidth, Trans.T("TT_VELRANIX_SUPPORT_LINE_WIDTH"));
            this.supportToolTip.SetToolTip(this.supportInfillRateLabel, Trans.T("TT_VELRANIX_SUPPORT_INFILL_RATE"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportInfillRate, Trans.T("TT_VELRANIX_SUPPORT_INFILL_RATE"));
            this.supportToolTip.SetToolTip(this.supportWallCountLabel, Trans.T("TT_VELRANIX_SUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportWallCount, Trans.T("TT_VELRANIX_SUPPORT_WALL_COUNT"));
            this.supportToolTip.SetToolTip(this.supportPatternLabel, Trans.T("TT_VELRANIX_SUPPORT_PATTERN"));
            this.supportToolTip.SetToolTip(this.supportPattern, Trans.T("TT_VELRANIX_SUPPORT_PATTERN"));
            this.supportToolTip.SetToolTip(this.supportAngleLabel, Trans.T("TT_VELRANIX_SUPPORT_ANGLE"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportAngle, Trans.T("TT_VELRANIX_SUPPORT_ANGLE"));
            this.supportToolTip.SetToolTip(this.supportInfillFreqLabel, Trans.T("TT_VELRANIX_SUPPORT_INFILL_FREQ"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportInfillFreq, Trans.T("TT_VELRANIX_SUPPORT_INFILL_FREQ"));
            this.supportToolTip.SetToolTip(this.supportTopDistanceLabel, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE_TOP"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportTopDistance, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE_TOP"));
            this.supportToolTip.SetToolTip(this.supportBottomDistanceLabel, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE_BOTTOM"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportBottomDistance, Trans.T("TT_VELRANIX_SUPPORT_Z_DISTANCE_BOTTOM"));
            this.supportToolTip.SetToolTip(this.support_XY_DistanceLabel, Trans.T("TT_VELRANIX_SUPPORT_XY_DISTANCE"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, support_XY_Distance, Trans.T("TT_VELRANIX_SUPPORT_XY_DISTANCE"));
            this.supportToolTip.SetToolTip(this.supportOffsetLabel, Trans.T("TT_VELRANIX_SUPPORT_OFFSET"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportOffset, Trans.T("TT_VELRANIX_SUPPORT_OFFSET"));
            this.supportToolTip.SetToolTip(this.support_XY_Overrides_ZLabel, Trans.T("TT_VELRANIX_SUPPORT_XY_OVERRIDES"));
            this.supportToolTip.SetToolTip(this.support_XY_Overrides_Z, Trans.T("TT_VELRANIX_SUPPORT_XY_OVERRIDES"));
            this.supportToolTip.SetToolTip(this.minimumSupportAreaLabel, Trans.T("TT_VELRANIX_SUPPORT_MINIMUM_AREA"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, minimumSupportArea, Trans.T("TT_VELRANIX_SUPPORT_MINIMUM_AREA"));
            this.supportToolTip.SetToolTip(this.supportInfillAngleLabel, Trans.T("TT_VELRANIX_ISUPPORT_ANGLES"));
            ToolTipExtensions.SetToolTipAll(this.supportToolTip, supportInfillAngle, Trans.T("TT_VELRANIX_ISUPPORT_ANGLES"));
            this.supportToolTip.SetToolTip(this.supportInitialLayerPatternLabel, Trans.T("TT_VELRANIX_SUPPORT_INIT_LAYER_PATTERN"));
            this.supportToolTip.SetToolTip(this.supportInitialLayerPattern, Trans.T("TT_VELRANIX_SUPPORT_INIT_LAYER_PATTERN"));
            this.supportToolTip.SetToolTip(this.supportType, Trans.T("TT_VELRANIX_SUPPORT_TYPE"));
        }

        /// <summary>
        /// Builds the controls, translates them and keeps references to the shared arrays and
        /// dictionaries, then fills the four combo boxes from SlicingUtils lists. It reads no
        /// setting values, so LoadParams must run before the panel shows real data.
        /// </summary>
        public VelraNixSupportTab(bool nozzlesType, bool series2,
                                NozzleType[] nozzles,
                                Dictionary<string, PresetsValueItem> common,
                                Dictionary<string, PresetsValueItem> global,
                                Dictionary<int, Dictionary<string, PresetsValueItem>> extruders)
        {
            InitializeComponent();
            translate();

            isMultiNozzleType = nozzlesType;
            isSeries2 = series2;

            nozzlesDict = nozzles;
            commonDict = common;
            globalDict = global;
            extrudersDict = extruders;

            // In multi-nozzle mode every list value is offered. Otherwise only the entry under key
            // 0 is added, so just one standard type can be picked.
            supportTypeSelection.Items.Clear();
            if (isMultiNozzleType)
            {
                foreach (var item in SlicingUtils.SupportTypeList)
                {
                    supportTypeSelection.Items.Add(item.Value);
                }
            }
            else
            {
                supportTypeSelection.Items.Add(SlicingUtils.SupportTypeList[0]);
            }

            // Items are the list values, later matched by PatternName or Value. Where
            // SingleOrDefault does the matching, that field must be unique across the list.
            supportPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportPatternsList)
            {
                supportPattern.Items.Add(item.Value);
            }

            supportInitialLayerPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportInitialLayerPatternsList)
            {
                supportInitialLayerPattern.Items.Add(item.Value);
            }

            support_XY_Overrides_Z.Items.Clear();
            foreach (var item in SlicingUtils.SupportOffsetsPriorityList)
            {
                support_XY_Overrides_Z.Items.Add(item.Value);
            }
        }

        /// <summary>
        /// Shows the settings of one tree node, with drawing suspended for the whole load. Each
        /// control is filled with its change handler detached, so loading raises events only
        /// through ResetToUserSupportType, when the stored support type matches no offered item.
        /// </summary>
        public void LoadParams(TreeListViewNode node)
        {
            ControlHelper.SuspendDrawing(this);

            object val = null;
            Dictionary<string, PresetsValueItem> dict = null;

            // Level 0 carries its dictionary in the tag. Level 1 is a model, and entry 0 of its
            // override list is used. Level 2 is a part of the parent model and uses override entry
            // node.Index + 1, so part 0 maps to entry 1.
            switch (node.Level)
            {
                case 0:
                    isRootNodeLevel = true;
                    dict = node.Tag as Dictionary<string, PresetsValueItem>;
                    break;
                case 1:
                    isRootNodeLevel = false;
                    dict = (node.Tag as STL).meshesVelraNixOverrides[0];
                    break;
                case 2:
                    isRootNodeLevel = false;
                    STL model = node.Parent.Tag as STL;
                    dict = model.meshesVelraNixOverrides[node.Index + 1];
                    break;
                default:
                    break;
            }

            // Removing a freshly built delegate works because delegates compare equal by target
            // and method. The same detach, set, attach pattern is used for every control below.
            supportExtruderNozzle.ValueChanged -= new EventHandler(global_NSValueChanged);
            val = globalDict[supportExtruderNozzle.Tag.ToString()].Value;
            // The stored global value is unboxed as an int and cast straight to the selector
            // state.
            supportExtruderNozzle.State = (NozzleSelectorState)((int)val);
            supportExtruderNozzle.ValueChanged += new EventHandler(global_NSValueChanged);
            if(!isMultiNozzleType)
            {
                supportExtruderNozzle.Visible = false;
            }

            // The extruder-bound controls are loaded from the dictionary of the nozzle now
            // selected.
            LoadSupportParams(extrudersDict[(int)supportExtruderNozzle.State]);

            // SingleOrDefault yields null when no item matches, for instance after -1 was stored
            // for the user type, and it throws if two items share the value.
            var item = supportTypeSelection.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == (int)commonDict[supportTypeSelection.Tag.ToString()].Value).SingleOrDefault();
            if (item != null)
            {
                supportTypeSelection.SelectedIndexChanged -= new EventHandler(supportTypeSelection_SelectedIndexChanged);
                supportTypeSelection.SelectedItem = item;
                prevSupportTypeSelection = item;
                supportTypeSelection.SelectedIndexChanged += new EventHandler(supportTypeSelection_SelectedIndexChanged);
            }
            else
            {
                // The stored value matches no offered item, so the user type is shown; this also
                // raises CommonValueChanged with -1 and then StandardPresetChanged.
                ResetToUserSupportType();
            }

            supportEnable.CheckedChanged -= new EventHandler(supportEnable_CheckedChanged);
            val = dict[supportEnable.Tag.ToString()].Value;
            // A null node value puts the box in mixed mode, and the box keeps its previous check
            // state.
            supportEnable.IsMixedMode = val == null;
            if (val != null)
            {
                supportEnable.Checked = (bool)val;
            }
            supportEnable.CheckedChanged += new EventHandler(supportEnable_CheckedChanged);

            supportAngle.ValueChanged -= new EventHandler(local_ValueChanged);
            val = dict[supportAngle.Tag.ToString()].Value;
            supportAngle.IsMixedMode = val == null;
            if (val != null)
            {
                // Node and global numbers are stored as boxed floats and unboxed as float before
                // the decimal conversion.
                supportAngle.Value = System.Convert.ToDecimal((float)val);
            }
            supportAngle.ValueChanged += new EventHandler(local_ValueChanged);

            supportTopDistance.ValueChanged -= new EventHandler(global_ValueChanged);
            // Global values never set mixed mode; a null value only leaves the previous number in
            // place.
            val = globalDict[supportTopDistance.Tag.ToString()].Value;
            if (val != null)
            {
                supportTopDistance.Value = System.Convert.ToDecimal((float)val);
            }
            supportTopDistance.ValueChanged += new EventHandler(global_ValueChanged);

            supportBottomDistance.ValueChanged -= new EventHandler(global_ValueChanged);
            val = globalDict[supportBottomDistance.Tag.ToString()].Value;
            if (val != null)
            {
                supportBottomDistance.Value = System.Convert.ToDecimal((float)val);
            }
            supportBottomDistance.ValueChanged += new EventHandler(global_ValueChanged);

            support_XY_Distance.ValueChanged -= new EventHandler(local_ValueChanged);
            val = dict[support_XY_Distance.Tag.ToString()].Value;
            support_XY_Distance.IsMixedMode = val == null;
            if (val != null)
            {
                support_XY_Distance.Value = System.Convert.ToDecimal((float)val);
            }
            support_XY_Distance.ValueChanged += new EventHandler(local_ValueChanged);

            support_XY_Overrides_Z.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            // The node stores the XY priority by PatternName. A null or unmatched value leaves the
            // old selection showing and turns mixed mode on.
            item = support_XY_Overrides_Z.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)dict[support_XY_Overrides_Z.Tag.ToString()].Value).FirstOrDefault();
            if (item != null)
            {
                support_XY_Overrides_Z.SelectedItem = item;
            }
            support_XY_Overrides_Z.IsMixedMode = item == null;
            support_XY_Overrides_Z.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            minimumSupportArea.ValueChanged -= new EventHandler(local_ValueChanged);
            val = dict[minimumSupportArea.Tag.ToString()].Value;
            minimumSupportArea.IsMixedMode = val == null;
            if (val != null)
            {
                minimumSupportArea.Value = System.Convert.ToDecimal((float)val);
            }
            minimumSupportArea.ValueChanged += new EventHandler(local_ValueChanged);

            supportType.CheckedChanged -= new EventHandler(global_CheckedChanged);
            // The global string is matched to a SupportTypesList entry, and that entry's Value
            // becomes the check state, with any non-zero value meaning checked.
            // global_CheckedChanged maps back through key 0 or 1.
            item = SlicingUtils.SupportTypesList.Values.Where(x => x.PatternName == (string)globalDict[supportType.Tag.ToString()].Value).FirstOrDefault();
            supportType.Checked = System.Convert.ToBoolean(item.Value);
            supportType.CheckedChanged += new EventHandler(global_CheckedChanged);

            // Enabling is decided last, after both isRootNodeLevel and the check box have been
            // set.
            ChangeSupportEnableState();

            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Applies a standard setup chosen from outside. It sets the support check box, selects the
        /// type whose Value equals supportIndex, and derives values from the layer height at
        /// layerIndex, counted from the end of FloatLayerHeightByIndex.
        /// </summary>
        public void CalculateParamsFromLayerHeight(int layerIndex, int supportIndex, bool supportEnabled, bool isDraft)
        {
            ControlHelper.SuspendDrawing(this);

            // Включение/отключение поддержки
            supportEnable.CheckedChanged -= new EventHandler(supportEnable_CheckedChanged);
            supportEnable.IsMixedMode = false;
            supportEnable.Checked = supportEnabled;
            // The new check state is raised here because the handler that would normally raise it
            // is detached.
            LocalValueChanged?.Invoke(supportEnable.Tag, supportEnable.Checked);
            supportEnable.CheckedChanged += new EventHandler(supportEnable_CheckedChanged);

            // Run directly for the same reason, so the controls follow the new check state.
            ChangeSupportEnableState();

            // Выбор типа поддержки
            var supType = supportTypeSelection.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == supportIndex).SingleOrDefault();
            // supType is null when supportIndex matches no offered item. The combo box then shows
            // no selection, and SupportInitBySupportPresetType returns without changing anything.
            supportTypeSelection.SelectedIndexChanged -= new EventHandler(supportTypeSelection_SelectedIndexChanged);
            supportTypeSelection.SelectedItem = supType;
            prevSupportTypeSelection = supType;
            supportTypeSelection.SelectedIndexChanged += new EventHandler(supportTypeSelection_SelectedIndexChanged);
            // The index is mirrored: with a table of 5 heights, layerIndex 0 reads element 4 and
            // layerIndex 4 reads element 0.
            SupportInitBySupportPresetType(SlicingUtils.FloatLayerHeightByIndex[(SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1)], supType);

            ControlHelper.ResumeDrawing(this);
        }


        /// <summary>
        /// Fills the seven per-extruder controls from one extruder's dictionary without raising
        /// events. Every tag key must be present. Numbers are unboxed as float, except the wall
        /// count, which is unboxed as int.
        /// </summary>
        public void LoadSupportParams(Dictionary<string, PresetsValueItem> extruder)
        {
            object val = null;

            supportLineWidth.ValueChanged -= new EventHandler(extruder_ValueChanged);
            val = extruder[supportLineWidth.Tag.ToString()].Value;
            supportLineWidth.Value = System.Convert.ToDecimal((float)val);
            supportLineWidth.ValueChanged += new EventHandler(extruder_ValueChanged);

            supportInfillRate.ValueChanged -= new EventHandler(extruder_ValueChanged);
            val = extruder[supportInfillRate.Tag.ToString()].Value;
            supportInfillRate.Value = System.Convert.ToDecimal((float)val);
            supportInfillRate.ValueChanged += new EventHandler(extruder_ValueChanged);

            supportOffset.ValueChanged -= new EventHandler(extruder_ValueChanged);
            val = extruder[supportOffset.Tag.ToString()].Value;
            supportOffset.Value = System.Convert.ToDecimal((float)val);
            supportOffset.ValueChanged += new EventHandler(extruder_ValueChanged);

            supportWallCount.ValueChanged -= new EventHandler(supportWallCount_ValueChanged);
            val = extruder[supportWallCount.Tag.ToString()].Value;
            supportWallCount.Value = System.Convert.ToDecimal((int)val);
            supportWallCount.ValueChanged += new EventHandler(supportWallCount_ValueChanged);

            supportInfillFreq.ValueChanged -= new EventHandler(supportInfillFreq_ValueChanged);
            val = extruder[supportInfillFreq.Tag.ToString()].Value;
            // The stored value is a thickness, and the box shows it as a whole number of layers.
            // With thickness 0.4 and layer height 0.2 it shows 2; the int cast truncates, so any
            // fractional remainder is dropped.
            supportInfillFreq.Value = System.Convert.ToDecimal((int)((float)val / (float)globalDict["layer_height"].Value));
            supportInfillFreq.ValueChanged += new EventHandler(supportInfillFreq_ValueChanged);

            supportPattern.SelectedIndexChanged -= new EventHandler(extruder_SelectedIndexChanged);
            // An unknown pattern name leaves the previous selection showing. Unlike the node
            // values, this sets no mixed mode.
            var item = supportPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)extruder[supportPattern.Tag.ToString()].Value).FirstOrDefault();
            if (item != null)
            {
                supportPattern.SelectedItem = item;
            }
            supportPattern.SelectedIndexChanged += new EventHandler(extruder_SelectedIndexChanged);

            supportInfillAngle.ValueChanged -= new EventHandler(supportInfillAngle_ValueChanged);
            // The roof angles are stored as an int array and only the first entry is shown.
            // supportInfillAngle_ValueChanged writes that same single angle to both the roof and
            // bottom keys.
            val = extruder[supportInfillAngle.Tag.ToString()].Value;
            try
            {
                supportInfillAngle.Value = System.Convert.ToDecimal(((int[])val)[0]);
            }
            catch
            {
                // Any failure falls back to the first standard one-nozzle angle: a value that is
                // not an int array, a null value, or an empty array.
                supportInfillAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0]);
            }
            supportInfillAngle.ValueChanged += new EventHandler(supportInfillAngle_ValueChanged);

            supportInitialLayerPattern.SelectedIndexChanged -= new EventHandler(extruder_SelectedIndexChanged);
            item = supportInitialLayerPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)extruder[supportInitialLayerPattern.Tag.ToString()].Value).FirstOrDefault();
            if (item != null)
            {
                supportInitialLayerPattern.SelectedItem = item;
            }
            supportInitialLayerPattern.SelectedIndexChanged += new EventHandler(extruder_SelectedIndexChanged);
        }

        /// <summary>
        /// Switches the panel to the user-defined type. It clears the selection and the remembered
        /// previous choice, shows the translated user caption and reports -1 to listeners. Every
        /// edit handler ends here, so any manual change ends the standard preset.
        /// </summary>
        public void ResetToUserSupportType()
        {
            supportTypeSelection.SelectedIndexChanged -= new EventHandler(supportTypeSelection_SelectedIndexChanged);
            supportTypeSelection.SelectedItem = null;
            prevSupportTypeSelection = null;
            supportTypeSelection.Text = Trans.T("CMBX_SUPPORT_TYPE_USER");
            supportTypeSelection.SelectedIndexChanged += new EventHandler(supportTypeSelection_SelectedIndexChanged);

            CommonValueChanged?.Invoke(supportTypeSelection.Tag, -1); // Выбираем в плагине пользовательское значение
            StandardPresetChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Flags the XY expansion box as invalid, but only while support is checked; support_KeyUp
        /// clears the flag on the next key release in that box.
        /// </summary>
        public void SetSupportOffsetError()
        {
            if (supportEnable.Checked)
            {
                supportOffset.ErrorState = true;
            }
        }

        /// <summary>
        /// With support checked or mixed, all main-panel controls are first enabled, then the
        /// root-only ones are narrowed. The check box itself is always re-enabled so support can be
        /// switched back on.
        /// </summary>
        private void ChangeSupportEnableState()
        {
            // Изменяет состояние контролов в зависимости от состояния чебокса "Поддержка"
            Utils.EnableChildren(mainBackground.WorkingArea.Controls, supportEnable.Checked || supportEnable.IsMixedMode);
            supportEnable.Enabled = true;

            // The root-only controls are exactly those read from globalDict, commonDict or the
            // extruder dictionaries. Controls read from the node's own dictionary (activation
            // angle, XY gap, XY priority and minimum area) follow only the support state.
            supportExtruderNozzle.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportTypeSelection.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportLineWidth.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportLineWidthLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillRate.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillRateLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportOffset.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportOffsetLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportWallCount.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportWallCountLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillFreq.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillFreqLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportPattern.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportPatternLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            // The offsets and optimisation panels are toggled as a whole, and their root-only
            // members are then narrowed again.
            offsetsBackground.Enabled = supportEnable.Checked || supportEnable.IsMixedMode;
            supportTopDistance.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportTopDistanceLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportBottomDistance.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportBottomDistanceLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);

            optiBackground.Enabled = supportEnable.Checked || supportEnable.IsMixedMode;
            supportInfillAngle.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInfillAngleLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInitialLayerPattern.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportInitialLayerPatternLabel.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
            supportType.Enabled = isRootNodeLevel && (supportEnable.Checked || supportEnable.IsMixedMode);
        }

        /// <summary>
        /// Handles a user toggle of support. Switching it off raises false for the main support
        /// flag and four related interface flags. Switching it on raises only the main flag and
        /// reapplies the selected standard type, if there is one, from the current layer height.
        /// </summary>
        private void supportEnable_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);

            ChangeSupportEnableState();
            if (!supportEnable.Checked)
            {
                LocalValueChanged?.Invoke("support_under_roof_enable", false);
                LocalValueChanged?.Invoke("support_roof_enable", false);
                LocalValueChanged?.Invoke("support_above_bottom_enable", false);
                LocalValueChanged?.Invoke("support_bottom_enable", false);
                LocalValueChanged?.Invoke("support_enable", false);
            }
            else
            {
                LocalValueChanged?.Invoke("support_enable", true);
                // This is null while the user type is shown. SupportInitBySupportPresetType then
                // does nothing, but SupportTypeChanged is still raised, with a null sender.
                var supportType = supportTypeSelection.SelectedItem as PresetsComboBoxItem;
                float layerHeight = (float)globalDict["layer_height"].Value;
                SupportInitBySupportPresetType(layerHeight, supportType);
                SupportTypeChanged?.Invoke(supportType, layerHeight);
            }

            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// The user picked another nozzle: the new index is reported as an integer, and the panel
        /// leaves the standard preset.
        /// </summary>
        private void global_NSValueChanged(object sender, EventArgs e)
        {
            var ns = sender as NozzleSelector;
            NozzleIndexChanged?.Invoke(ns.Tag, (int)ns.State);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Shared by the line width, density and XY expansion boxes. The value is sent as a float,
        /// for the currently selected nozzle only.
        /// </summary>
        private void extruder_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyTextBox;
            NozzleValueChanged?.Invoke(ns.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (float)ns.Value});
            ResetToUserSupportType();
        }

        /// <summary>
        /// Works like extruder_ValueChanged, but sends the wall count as an int.
        /// </summary>
        private void supportWallCount_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyNumericUpDown;
            NozzleValueChanged?.Invoke(ns.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)ns.Value });
            ResetToUserSupportType();
        }

        /// <summary>
        /// Shared by the support pattern and first-layer pattern boxes; it sends the selected
        /// item's PatternName for the current nozzle.
        /// </summary>
        private void extruder_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as CustomComboBoxBN;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (cb.SelectedItem as PresetsComboBoxItem).PatternName});
            ResetToUserSupportType();
        }

        /// <summary>
        /// Shared by the activation angle, XY gap and minimum area boxes, whose values live in the
        /// node's dictionary.
        /// </summary>
        private void local_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyTextBox;
            LocalValueChanged?.Invoke(ns.Tag, (float)ns.Value);
            ResetToUserSupportType();
        }

        private void local_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as CustomComboBoxBN;
            LocalValueChanged?.Invoke(cb.Tag, (cb.SelectedItem as PresetsComboBoxItem).PatternName);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Sends the PatternName of the SupportTypesList entry under key 1 when checked and key 0
        /// when not, the reverse of the lookup in LoadParams.
        /// </summary>
        private void global_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CustomCheckBox;
            GlobalValueChanged?.Invoke(cb.Tag, SlicingUtils.SupportTypesList[Convert.ToInt32(supportType.Checked)].PatternName);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Used by the top and bottom Z gap boxes, whose values live in globalDict.
        /// </summary>
        private void global_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyTextBox;
            GlobalValueChanged?.Invoke(ns.Tag, (float)ns.Value);
            ResetToUserSupportType();
        }

        private void support_KeyUp(object sender, KeyEventArgs e)
        {
            (sender as MyTextBox).ErrorState = false;
        }

        /// <summary>
        /// Derives a full standard setup from layerHeight and the type's PatternName; a null type
        /// does nothing. Each control is set with its handler detached and its value raised
        /// directly, so ResetToUserSupportType never runs and the preset stays selected.
        /// </summary>
        private void SupportInitBySupportPresetType(float layerHeight, PresetsComboBoxItem supportType)
        {
            if (supportType == null)
            {
                return;
            }

            // The first step picks the nozzle and wall count. Base and optimal use the first
            // nozzle with 0 walls, nozzle_2 uses the second nozzle with 0 walls, and soluble uses
            // the second nozzle with 1 wall. Any other name leaves both unchanged.
            switch (supportType.PatternName)
            {
                case "base":
                    supportExtruderNozzle.ValueChanged -= new EventHandler(global_NSValueChanged);
                    supportExtruderNozzle.State = NozzleSelectorState.nssFirst;
                    NozzleIndexChanged?.Invoke(supportExtruderNozzle.Tag, (int)supportExtruderNozzle.State);
                    supportExtruderNozzle.ValueChanged += new EventHandler(global_NSValueChanged);

                    supportWallCount.ValueChanged -= new EventHandler(supportWallCount_ValueChanged);
                    supportWallCount.Value = 0;
                    NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                    supportWallCount.ValueChanged += new EventHandler(supportWallCount_ValueChanged);
                    break;
                case "nozzle_2":
                    supportExtruderNozzle.ValueChanged -= new EventHandler(global_NSValueChanged);
                    supportExtruderNozzle.State = NozzleSelectorState.nssSecond;
                    NozzleIndexChanged?.Invoke(supportExtruderNozzle.Tag, (int)supportExtruderNozzle.State);
                    supportExtruderNozzle.ValueChanged += new EventHandler(global_NSValueChanged);

                    supportWallCount.ValueChanged -= new EventHandler(supportWallCount_ValueChanged);
                    supportWallCount.Value = 0;
                    NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                    supportWallCount.ValueChanged += new EventHandler(supportWallCount_ValueChanged);
                    break;
                case "soluble":
                    supportExtruderNozzle.ValueChanged -= new EventHandler(global_NSValueChanged);
                    supportExtruderNozzle.State = NozzleSelectorState.nssSecond;
                    NozzleIndexChanged?.Invoke(supportExtruderNozzle.Tag, (int)supportExtruderNozzle.State);
                    supportExtruderNozzle.ValueChanged += new EventHandler(global_NSValueChanged);

                    supportWallCount.ValueChanged -= new EventHandler(supportWallCount_ValueChanged);
                    supportWallCount.Value = 1;
                    NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                    supportWallCount.ValueChanged += new EventHandler(supportWallCount_ValueChanged);
                    break;
                case "optimal":
                    supportExtruderNozzle.ValueChanged -= new EventHandler(global_NSValueChanged);
                    supportExtruderNozzle.State = NozzleSelectorState.nssFirst;
                    NozzleIndexChanged?.Invoke(supportExtruderNozzle.Tag, (int)supportExtruderNozzle.State);
                    supportExtruderNozzle.ValueChanged += new EventHandler(global_NSValueChanged);

                    supportWallCount.ValueChanged -= new EventHandler(supportWallCount_ValueChanged);
                    supportWallCount.Value = 0;
                    NozzleValueChanged?.Invoke(supportWallCount.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = (int)supportWallCount.Value });
                    supportWallCount.ValueChanged += new EventHandler(supportWallCount_ValueChanged);
                    break;
            }

            //новое значение
            float newLayerHeight = layerHeight;
            // Line widths are the nozzle types' integer values divided by 100, so a value of 40
            // gives 0.4. Outside multi-nozzle mode, the second width copies the first.
            float wallWidth0 = Convert.ToInt32(nozzlesDict[0]) / 100f;
            float wallWidth1 = wallWidth0;
            if (isMultiNozzleType)
            {
                wallWidth1 = Convert.ToInt32(nozzlesDict[1]) / 100f;
            }
            // In the middle term the width cancels, since (2.22 * w) / w equals 2.22. Worked with
            // w = 0.4 and h = 0.2: 5.55 * 0.04 - 0.444 + 0.664 = 0.442.
            float minBridgeAreaPower0 = 2.22f / wallWidth0 * newLayerHeight * newLayerHeight - 2.22f * wallWidth0 / wallWidth0 * newLayerHeight + 1.66f * wallWidth0;
            float minBridgeAreaPower1 = 2.22f / wallWidth1 * newLayerHeight * newLayerHeight - 2.22f * wallWidth1 / wallWidth1 * newLayerHeight + 1.66f * wallWidth1;

            //Частота заполнения
            float infillLayersFreq0 = 0;
            // Layer heights below 0.35 times the width use the fast frequency, except for soluble
            // support. With w = 0.4 the limit is 0.14, so h = 0.1 takes the fast value and h = 0.2
            // takes the base one.
            if (newLayerHeight < 0.35 * wallWidth0 && supportType.PatternName != "soluble")
            {
                infillLayersFreq0 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                infillLayersFreq0 = Utils.BaseInfillLayersFreq;
            }
            float infillLayersFreq1 = 0;
            if (newLayerHeight < 0.35 * wallWidth1 && supportType.PatternName != "soluble")
            {
                infillLayersFreq1 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                infillLayersFreq1 = Utils.BaseInfillLayersFreq;
            }
            supportInfillFreq.ValueChanged -= new EventHandler(supportInfillFreq_ValueChanged);
            // The box shows the selected nozzle's layer count, but each nozzle receives a
            // thickness of height times its own count, for example 0.2 * 2 = 0.4.
            supportInfillFreq.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? System.Convert.ToDecimal(infillLayersFreq0) : System.Convert.ToDecimal(infillLayersFreq1);
            NozzleValueChanged?.Invoke(supportInfillFreq.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = newLayerHeight * infillLayersFreq0 });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportInfillFreq.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = newLayerHeight * infillLayersFreq1 });
            }
            supportInfillFreq.ValueChanged += new EventHandler(supportInfillFreq_ValueChanged);

            //Ширина линии
            supportLineWidth.ValueChanged -= new EventHandler(extruder_ValueChanged);
            // The box shows the selected nozzle's width, while each nozzle receives its own width.
            supportLineWidth.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? System.Convert.ToDecimal(wallWidth0) : System.Convert.ToDecimal(wallWidth1);
            NozzleValueChanged?.Invoke(supportLineWidth.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = wallWidth0 });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportLineWidth.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = wallWidth1 });
            }
            supportLineWidth.ValueChanged += new EventHandler(extruder_ValueChanged);

            //Плотность
            supportInfillRate.ValueChanged -= new EventHandler(extruder_ValueChanged);
            // Density, pattern and activation angle take fixed standard values, the same for every
            // type.
            supportInfillRate.Value = System.Convert.ToDecimal(Utils.BaseSupportInfillRate);
            NozzleValueChanged?.Invoke(supportInfillRate.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = Utils.BaseSupportInfillRate });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportInfillRate.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = Utils.BaseSupportInfillRate });
            }
            supportInfillRate.ValueChanged += new EventHandler(extruder_ValueChanged);

            //Рисунок заполнения
            supportPattern.SelectedIndexChanged -= new EventHandler(extruder_SelectedIndexChanged);
            // The standard pattern value must match exactly one item, because the selected item's
            // PatternName is read right after.
            supportPattern.SelectedItem = supportPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseSupportPattern).SingleOrDefault();
            NozzleValueChanged?.Invoke(supportPattern.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (supportPattern.SelectedItem as PresetsComboBoxItem).PatternName });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportPattern.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (supportPattern.SelectedItem as PresetsComboBoxItem).PatternName });
            }
            supportPattern.SelectedIndexChanged += new EventHandler(extruder_SelectedIndexChanged);

            //Угол активации
            supportAngle.ValueChanged -= new EventHandler(local_ValueChanged);
            supportAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportAngle);
            LocalValueChanged?.Invoke(supportAngle.Tag, (float)supportAngle.Value);
            supportAngle.ValueChanged += new EventHandler(local_ValueChanged);

            // The Z gap, XY gap and minimum area use the selected nozzle's width and bridge term,
            // while XY expansion keeps one value per nozzle.
            float wallWidth = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? wallWidth0 : wallWidth1;
            float minBridgeAreaPower = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? minBridgeAreaPower0 : minBridgeAreaPower1;
            float support_Z_distance = 0;
            float support_offset0 = 0;
            float support_offset1 = 0;
            int xyOverridesZ = 0;
            float xyDistance = 0;
            switch (supportType.PatternName)
            { 
                case "base":
                case "nozzle_2":
                    // With w = 0.4 and a bridge term of 0.442: the Z gap is 0.56 * 0.4 * 0.442 -
                    // 0.03 + 0.1026 ≈ 0.1716, the expansion is 4 * 0.442 = 1.768, and the XY gap
                    // is 0.442, or 0.663 with isSeries2.
                    support_Z_distance = (float)(0.56 * wallWidth * minBridgeAreaPower - 0.075 * wallWidth + 0.1026);
                    support_offset0 = 4f * minBridgeAreaPower0;
                    support_offset1 = 4f * minBridgeAreaPower1;
                    // These two types use priority entry 0, while soluble and optimal use entry 1.
                    // The entry's Value is then matched in the priority combo box.
                    xyOverridesZ = SlicingUtils.SupportOffsetsPriorityList[0].Value;
                    if (isSeries2)
                    {
                        xyDistance = 1.5f * minBridgeAreaPower;
                    }
                    else
                    {
                        xyDistance = minBridgeAreaPower;
                    }
                    break;
                case "soluble":
                case "optimal":
                    // Soluble and optimal get no Z gap, half the expansion, and half the bridge
                    // term as XY gap; with the numbers above, that is 0.884 and 0.221.
                    support_Z_distance = 0;
                    support_offset0 = 2f * minBridgeAreaPower0;
                    support_offset1 = 2f * minBridgeAreaPower1;
                    xyOverridesZ = SlicingUtils.SupportOffsetsPriorityList[1].Value;
                    xyDistance = minBridgeAreaPower / 2.0f;
                    break;
            }
            //Отступ сверху
            supportTopDistance.ValueChanged -= new EventHandler(global_ValueChanged);
            // The same derived gap is used for both top and bottom. The box is set first, and the
            // value raised is read back from the box.
            supportTopDistance.Value = System.Convert.ToDecimal(support_Z_distance);
            GlobalValueChanged?.Invoke(supportTopDistance.Tag, (float)supportTopDistance.Value);
            supportTopDistance.ValueChanged += new EventHandler(global_ValueChanged);

            //Отступ снизу
            supportBottomDistance.ValueChanged -= new EventHandler(global_ValueChanged);
            supportBottomDistance.Value = System.Convert.ToDecimal(support_Z_distance);
            GlobalValueChanged?.Invoke(supportBottomDistance.Tag, (float)supportBottomDistance.Value);
            supportBottomDistance.ValueChanged += new EventHandler(global_ValueChanged);

            //XY-зазор
            support_XY_Distance.ValueChanged -= new EventHandler(local_ValueChanged);
            support_XY_Distance.Value = System.Convert.ToDecimal(xyDistance);
            // The XY gap and XY priority belong to the node's dictionary, so they go out through
            // LocalValueChanged.
            LocalValueChanged?.Invoke(support_XY_Distance.Tag, (float)support_XY_Distance.Value);
            support_XY_Distance.ValueChanged += new EventHandler(local_ValueChanged);

            //приоритет XY
            support_XY_Overrides_Z.SelectedIndexChanged -= new EventHandler(local_SelectedIndexChanged);
            support_XY_Overrides_Z.SelectedItem = support_XY_Overrides_Z.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == xyOverridesZ).SingleOrDefault();
            LocalValueChanged?.Invoke(support_XY_Overrides_Z.Tag, (support_XY_Overrides_Z.SelectedItem as PresetsComboBoxItem).PatternName);
            support_XY_Overrides_Z.SelectedIndexChanged += new EventHandler(local_SelectedIndexChanged);

            //Минимальная площадь поддержки
            minimumSupportArea.ValueChanged -= new EventHandler(local_ValueChanged);
            // The minimum area is 4.5 times the selected width, so a width of 0.4 gives 1.8.
            minimumSupportArea.Value = System.Convert.ToDecimal(4.5f * wallWidth);
            LocalValueChanged?.Invoke(minimumSupportArea.Tag, (float)minimumSupportArea.Value);
            minimumSupportArea.ValueChanged += new EventHandler(local_ValueChanged);

            //XY-расширение
            supportOffset.ValueChanged -= new EventHandler(extruder_ValueChanged);
            supportOffset.Value = supportExtruderNozzle.State == NozzleSelectorState.nssFirst ? System.Convert.ToDecimal(support_offset0) : System.Convert.ToDecimal(support_offset1);
            NozzleValueChanged?.Invoke(supportOffset.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = support_offset0 });
            if(isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportOffset.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = support_offset1 });
            }
            supportOffset.ValueChanged += new EventHandler(extruder_ValueChanged);

            //Угол печати интерфейс слоёв
            supportInfillAngle.ValueChanged -= new EventHandler(supportInfillAngle_ValueChanged);
            // Base and nozzle_2 take the first one-nozzle angle, and soluble and optimal the first
            // two-nozzle angle; any other name keeps the current value.
            switch (supportType.PatternName)
            {
                case "base":
                    supportInfillAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0]);
                    break;
                case "nozzle_2":
                    supportInfillAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0]);
                    break;
                case "soluble":
                    supportInfillAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0]);
                    break;
                case "optimal":
                    supportInfillAngle.Value = System.Convert.ToDecimal(Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0]);
                    break;
            }
            // The angle is sent as a one-element int array to both the roof and bottom angle keys,
            // for nozzle 0 and, in multi-nozzle mode, nozzle 1.
            NozzleValueChanged?.Invoke("support_roof_angles",
                                new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = Enumerable.Repeat((int)supportInfillAngle.Value, 1).ToArray() });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_roof_angles",
                                    new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = Enumerable.Repeat((int)supportInfillAngle.Value, 1).ToArray() });

            }
            NozzleValueChanged?.Invoke("support_bottom_angles",
                                new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = Enumerable.Repeat((int)supportInfillAngle.Value, 1).ToArray() });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_bottom_angles",
                                    new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = Enumerable.Repeat((int)supportInfillAngle.Value, 1).ToArray() });

            }
            supportInfillAngle.ValueChanged += new EventHandler(supportInfillAngle_ValueChanged);

            //шаблон для первого слоя
            supportInitialLayerPattern.SelectedIndexChanged -= new EventHandler(extruder_SelectedIndexChanged);
            supportInitialLayerPattern.SelectedItem = supportInitialLayerPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseSupportInitialLayerPattern).SingleOrDefault();
            NozzleValueChanged?.Invoke(supportInitialLayerPattern.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = (supportInitialLayerPattern.SelectedItem as PresetsComboBoxItem).PatternName });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(supportInitialLayerPattern.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = (supportInitialLayerPattern.SelectedItem as PresetsComboBoxItem).PatternName });
            }
            supportInitialLayerPattern.SelectedIndexChanged += new EventHandler(extruder_SelectedIndexChanged);

            //Type
            this.supportType.CheckedChanged -= new EventHandler(global_CheckedChanged);
            // The standard support type must match exactly one SupportTypesList entry by Value.
            // That entry's Value sets the check box, and its PatternName goes to the global
            // setting.
            var item = SlicingUtils.SupportTypesList.Values.Where(x => x.Value == Utils.BaseSupportType).SingleOrDefault();
            this.supportType.Checked = System.Convert.ToBoolean(item.Value);
            GlobalValueChanged?.Invoke(this.supportType.Tag, item.PatternName);
            this.supportType.CheckedChanged += new EventHandler(global_CheckedChanged);

            // Загружать в плагин с последующим сохранением следует после изменения выбранного типа поддержки.
            CommonValueChanged?.Invoke(supportTypeSelection.Tag, (supportTypeSelection.SelectedItem as PresetsComboBoxItem).Value);
        }

        /// <summary>
        /// Handles a user pick of a standard type. With info messages on, a refusal stops here: it
        /// restores the previous type without re-entering this handler, or shows the user type if
        /// there was none.
        /// </summary>
        private void supportTypeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GlobalAccountManager.Instance.ShowInfoMessages)
                if (MessageBox.Show(Trans.T("MB_STANDARD_SUPPORT_PRESET_ACCEPT"), Trans.T("MB_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    if (prevSupportTypeSelection != null)
                    {
                        supportTypeSelection.SelectedIndexChanged -= new EventHandler(supportTypeSelection_SelectedIndexChanged);
                        supportTypeSelection.SelectedItem = prevSupportTypeSelection;
                        supportTypeSelection.SelectedIndexChanged += new EventHandler(supportTypeSelection_SelectedIndexChanged);
                    }
                    else
                    {
                        ResetToUserSupportType();
                    }
                    return;
                }

            // Accepting a type forces support on and raises that, again without running the check
            // box handler.
            supportEnable.CheckedChanged -= new EventHandler(supportEnable_CheckedChanged);
            supportEnable.IsMixedMode = false;
            supportEnable.Checked = true;
            LocalValueChanged?.Invoke(supportEnable.Tag, supportEnable.Checked);
            supportEnable.CheckedChanged += new EventHandler(supportEnable_CheckedChanged);

            var supType = (supportTypeSelection.SelectedItem as PresetsComboBoxItem);
            prevSupportTypeSelection = supType;

            // Values are derived from the current global layer height, and listeners then receive
            // the chosen type together with that height.
            float layerHeight = (float)globalDict["layer_height"].Value;
            SupportInitBySupportPresetType(layerHeight, supType);
            SupportTypeChanged?.Invoke(supType, layerHeight);
        }

        /// <summary>
        /// One angle serves both the roof and bottom interfaces. Each gets a one-element array for
        /// nozzle 0 and, with several nozzles, for nozzle 1.
        /// </summary>
        private void supportInfillAngle_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyTextBox;
            NozzleValueChanged?.Invoke("support_roof_angles",
                                       new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = Enumerable.Repeat((int)ns.Value, 1).ToArray() });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_roof_angles",
                                           new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = Enumerable.Repeat((int)ns.Value, 1).ToArray() });

            }
            NozzleValueChanged?.Invoke("support_bottom_angles",
                                        new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = Enumerable.Repeat((int)ns.Value, 1).ToArray() });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("support_bottom_angles",
                                           new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = Enumerable.Repeat((int)ns.Value, 1).ToArray() });

            }
            ResetToUserSupportType();
        }

        /// <summary>
        /// Converts the shown layer count back to a thickness, sent for the current nozzle only: 3
        /// layers at 0.2 give 0.6.
        /// </summary>
        private void supportInfillFreq_ValueChanged(object sender, EventArgs e)
        {
            var ns = sender as MyNumericUpDown;
            float layerHeight = (float)globalDict["layer_height"].Value;
            float newValue = layerHeight * (float)ns.Value;
            NozzleValueChanged?.Invoke(ns.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportExtruderNozzle.State, Value = newValue });
            ResetToUserSupportType();
        }
    }
}
