/*
 * Edits the adhesion, special-mode, slicing/print, adaptive-layer-height and ironing settings of a
 * print profile, and reports every change through events instead of writing to the dictionaries
 * itself. After the constructor stores the shared dictionaries and fills the combo boxes,
 * LoadParams copies values into the controls for the selected tree node. It reads per-node
 * settings from the node's own dictionary, global settings from globalDict, and per-extruder
 * adhesion values from extrudersDict. Whenever it sets a control, it first detaches that control's
 * handler and then reattaches it, so loading is not echoed back as an edit.
 * CalculateParamsFromLayerHeight resets the controls to base values derived from nozzle size and
 * layer height, and pushes them out through the same events. The isRootNodeLevel flag, set on each
 * load, decides which global controls can be edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PolygonX.model;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using LidorSystems.IntegralUI.Lists;

namespace PolygonX.view.VelraNixPro
{
    public partial class VelraNixOtherTab : UserControl
    {
        /// <summary>
        /// Nozzle sizes per extruder. Only slots 0 and 1 are read. Each is cast to float and
        /// divided by 100 before it is used in the line-width formula.
        /// </summary>
        private NozzleType[] nozzlesDict;

        /// <summary>
        /// Both dictionaries are keyed by the setting names stored in the controls' Tag properties.
        /// commonDict is read only as the fallback adhesion type in LoadParams, and globalDict
        /// supplies every setting shared by the whole print.
        /// </summary>
        private Dictionary<string, PresetsValueItem> commonDict, globalDict;
        /// <summary>
        /// Per-extruder setting dictionaries, keyed by the integer value of a NozzleSelectorState.
        /// LoadParams reads the one matching the adhesion nozzle selector.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> extrudersDict;

        /// <summary>
        /// Raised for settings that belong to the selected node (model, shell or root). The first
        /// argument is the setting key, normally the control's Tag, and the second is the new
        /// value.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;

        /// <summary>
        /// Raised only from adhesionEnable_CheckedChanged when adhesion is switched off. It carries
        /// the adhesion_type key and the value false.
        /// </summary>
        public event EventHandler<object> CommonValueChanged;

        /// <summary>
        /// Raised for print-wide settings. Combo boxes send the selected item's PatternName, check
        /// boxes send a bool, and numeric boxes send a float.
        /// </summary>
        public event EventHandler<object> GlobalValueChanged;

        /// <summary>
        /// Raised with the adhesion nozzle selector's key and its state as an int, whether the user
        /// changes it or CalculateParamsFromLayerHeight resets it.
        /// </summary>
        public event EventHandler<object> NozzleIndexChanged;

        /// <summary>
        /// Carries per-extruder values. NozzleIndex names the extruder, and Value holds either a
        /// float or a bool.
        /// </summary>
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;

        /// <summary>
        /// Signals that the user changed something that differs from a standard preset. The numeric
        /// local and global handlers and the nozzle selector handler do not raise it.
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// isRootNodeLevel is rewritten by every LoadParams call and gates all global and adhesion
        /// controls. isMultiNozzleType is fixed in the constructor and decides whether the nozzle
        /// selector is shown and whether extruder 1 values are sent.
        /// </summary>
        bool isRootNodeLevel = false, isMultiNozzleType = false;

        /// <summary>
        /// Replaces the designer texts with localized strings looked up by key. Labels and check
        /// boxes get a tooltip through SetToolTip. The compound input controls (MyTextBox,
        /// NozzleSelector and brimOutsideOnly) go through ToolTipExtensions.SetToolTipAll instead.
        /// </summary>
        private void translate()
        {
            adhesionEnable.Text = Trans.T("CHBX_VELRANIX_ADHESION_ENABLE");
            adhesionTypeLabel.Text = Trans.T("L_VELRANIX_ADHESION_TYPE");
            raftSurfaceLineWidthLabel.Text = Trans.T("L_VELRANIX_RAFT_LINE_WIDTH");
            // FixedText is the unit suffix drawn inside a numeric box. Every millimetre field
            // receives the same translated length unit.
            raftSurfaceLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftMarginLabel.Text = Trans.T("L_VELRANIX_RAFT_MARGIN");
            raftMargin.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftAirgapLabel.Text = Trans.T("L_VELRANIX_RAFT_AIRGAP");
            raftAirgap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            raftZOverlapLabel.Text = Trans.T("L_VELRANIX_RAFT_Z_OVERLAP");
            raftZOverlap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            skirtBrimLineWidthLabel.Text = Trans.T("L_VELRANIX_SKIRT_BRIM_LINE_WIDTH");
            skirtBrimLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            skirtGapLabel.Text = Trans.T("L_VELRANIX_SKIRT_GAP");
            skirtGap.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            brimWidthLabel.Text = Trans.T("L_VELRANIX_BRIM_WIDTH");
            brimWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            brimOutsideOnly.Text = Trans.T("CHBX_VELRANIX_BRIM_OUTSIDE_ONLY");

            // Texts for the special-modes panel: vase mode, smoothing, mold mode and draft shield.
            specialModesLabel.Text = Trans.T("L_VELRANIX_SPECIAL_MODES");
            magicSpiralize.Text = Trans.T("CHBX_VELRANIX_VASE_MODE");
            smoothContours.Text = Trans.T("CHBX_VELRANIX_SMOOTH_CONTOURS");
            moldEnabled.Text = Trans.T("CHBX_VELRANIX_MOLD_MODE");
            draftShieldEnabled.Text = Trans.T("CHBX_VELRANIX_DRAFT_SHIELD_MODE");
            draftShieldDistLabel.Text = Trans.T("L_VELRANIX_DRAFT_SHIELD_DIST");
            draftShieldDist.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            draftShieldHeightLabel.Text = Trans.T("L_VELRANIX_DRAFT_SHIELD_HEIGHT");
            draftShieldHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");

            // Texts for the slicing-and-print panel. Its adaptive-layer-height block follows.
            printAndGenerationLabel.Text = Trans.T("L_VELRANIX_PRINT_AND_GENERATION");
            slicingToleranceLabel.Text = Trans.T("L_VELRANIX_SLICING_TYPE");
            magicPrintOrderLabel.Text = Trans.T("L_VELRANIX_PRINT_ORDER");
            thinWallOptimization.Text = Trans.T("CHBX_VELRANIX_THIN_WALL_OPTIMIZATION");
            fillGaps.Text = Trans.T("CHBX_VELRANIX_FILL_GAPS");

            adaptiveLayerHeightEnabled.Text = Trans.T("CHBX_VELRANIX_ADAPTIVE_LAYER");
            adaptiveLayerHeightVariationLabel.Text = Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION");
            adaptiveLayerHeightVariation.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            adaptiveLayerHeightVariationStepLabel.Text = Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION_STEP");
            adaptiveLayerHeightVariationStep.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            adaptiveLayerHeightThresholdLabel.Text = Trans.T("L_VELRANIX_ADAPTIVE_LAYER_HEIGHT_THRESHOLD");
            adaptiveLayerHeightThreshold.FixedText = Trans.T("L_TASK_LENGTH_UNIT");

            ironingEnable.Text = Trans.T("L_VELRANIX_IRONING");
            ironingInsetLabel.Text = Trans.T("L_VELRANIX_IRONING_INSET");
            ironingInset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            ironingPatternLabel.Text = Trans.T("L_VELRANIX_IRONING_PATTERN");
            // ironingFlow gets a label here but no FixedText, so it keeps the percent suffix set
            // in the designer.
            ironingFlowLabel.Text = Trans.T("L_VELRANIX_IRONING_FLOW");
            ironingLineSpacingLabel.Text = Trans.T("L_VELRANIX_IRONING_LINE_SPACING");
            ironingLineSpacing.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            ironingOnlyHighestLayer.Text = Trans.T("CHBX_VELRANIX_IRONING_ONLY_HIGHEST_LAYER");

            // Tooltips below are assigned per panel, in the same grouping as the texts above.
            otherToolTip.SetToolTip(adhesionEnable, Trans.T("TT_VELRANIX_ADHESION_ENABLE"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, adhesionExtruderNozzle, Trans.T("TT_VELRANIX_ADHESION_NOZZLE"));
            otherToolTip.SetToolTip(adhesionTypeLabel, Trans.T("TT_VELRANIX_ADHESION_TYPE"));
            otherToolTip.SetToolTip(adhesionType, Trans.T("TT_VELRANIX_ADHESION_TYPE"));
            otherToolTip.SetToolTip(raftSurfaceLineWidthLabel, Trans.T("TT_VELRANIX_RAFT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, raftSurfaceLineWidth, Trans.T("TT_VELRANIX_RAFT_LINE_WIDTH"));
            otherToolTip.SetToolTip(raftMarginLabel, Trans.T("TT_VELRANIX_RAFT_MARGIN"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, raftMargin, Trans.T("TT_VELRANIX_RAFT_MARGIN"));
            otherToolTip.SetToolTip(raftAirgapLabel, Trans.T("TT_VELRANIX_RAFT_AIRGAP"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, raftAirgap, Trans.T("TT_VELRANIX_RAFT_AIRGAP"));
            otherToolTip.SetToolTip(raftZOverlapLabel, Trans.T("TT_VELRANIX_RAFT_Z_OVERLAP"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, raftZOverlap, Trans.T("TT_VELRANIX_RAFT_Z_OVERLAP"));
            otherToolTip.SetToolTip(skirtBrimLineWidthLabel, Trans.T("TT_VELRANIX_SKIRT_BRIM_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, skirtBrimLineWidth, Trans.T("TT_VELRANIX_SKIRT_BRIM_LINE_WIDTH"));
            otherToolTip.SetToolTip(skirtGapLabel, Trans.T("TT_VELRANIX_SKIRT_GAP"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, skirtGap, Trans.T("TT_VELRANIX_SKIRT_GAP"));
            otherToolTip.SetToolTip(brimWidthLabel, Trans.T("TT_VELRANIX_BRIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, brimWidth, Trans.T("TT_VELRANIX_BRIM_WIDTH"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, brimOutsideOnly, Trans.T("TT_VELRANIX_BRIM_OUTSIDE_ONLY"));

            otherToolTip.SetToolTip(ironingEnable, Trans.T("TT_VELRANIX_IRONING"));
            otherToolTip.SetToolTip(ironingInsetLabel, Trans.T("TT_VELRANIX_IRONING_INSET"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, ironingInset, Trans.T("TT_VELRANIX_IRONING_INSET"));
            otherToolTip.SetToolTip(ironingPatternLabel, Trans.T("TT_VELRANIX_IRONING_PATTERN"));
            otherToolTip.SetToolTip(ironingPattern, Trans.T("TT_VELRANIX_IRONING_PATTERN"));
            otherToolTip.SetToolTip(ironingFlowLabel, Trans.T("TT_VELRANIX_IRONING_FLOW"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, ironingFlow, Trans.T("TT_VELRANIX_IRONING_FLOW"));
            otherToolTip.SetToolTip(ironingLineSpacingLabel, Trans.T("TT_VELRANIX_IRONING_LINE_SPACING"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, ironingLineSpacing, Trans.T("TT_VELRANIX_IRONING_LINE_SPACING"));
            otherToolTip.SetToolTip(ironingOnlyHighestLayer, Trans.T("TT_VELRANIX_IRONING_ONLY_HIGHEST_LAYER"));

            otherToolTip.SetToolTip(magicSpiralize, Trans.T("TT_VELRANIX_VASE_MODE"));
            otherToolTip.SetToolTip(smoothContours, Trans.T("TT_VELRANIX_SMOOTH_CONTOURS"));
            otherToolTip.SetToolTip(moldEnabled, Trans.T("TT_VELRANIX_MOLD_MODE"));
            otherToolTip.SetToolTip(draftShieldEnabled, Trans.T("TT_VELRANIX_DRAFT_SHIELD_MODE"));
            otherToolTip.SetToolTip(draftShieldDistLabel, Trans.T("TT_VELRANIX_DRAFT_SHIELD_DIST"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, draftShieldDist, Trans.T("TT_VELRANIX_DRAFT_SHIELD_DIST"));
            otherToolTip.SetToolTip(draftShieldHeightLabel, Trans.T("TT_VELRANIX_DRAFT_SHIELD_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, draftShieldHeight, Trans.T("TT_VELRANIX_DRAFT_SHIELD_HEIGHT"));

            otherToolTip.SetToolTip(slicingToleranceLabel, Trans.T("TT_VELRANIX_SLICING_TYPE"));
            otherToolTip.SetToolTip(slicingTolerance, Trans.T("TT_VELRANIX_SLICING_TYPE"));
            otherToolTip.SetToolTip(magicPrintOrderLabel, Trans.T("TT_VELRANIX_PRINT_ORDER"));
            otherToolTip.SetToolTip(magicPrintOrder, Trans.T("TT_VELRANIX_PRINT_ORDER"));
            otherToolTip.SetToolTip(thinWallOptimization, Trans.T("TT_VELRANIX_THIN_WALL_OPTIMIZATION"));
            otherToolTip.SetToolTip(fillGaps, Trans.T("TT_VELRANIX_FILL_GAPS"));

            otherToolTip.SetToolTip(adaptiveLayerHeightEnabled, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER"));
            otherToolTip.SetToolTip(adaptiveLayerHeightVariationLabel, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, adaptiveLayerHeightVariation, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION"));
            otherToolTip.SetToolTip(adaptiveLayerHeightVariationStepLabel, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION_STEP"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, adaptiveLayerHeightVariationStep, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_VARIATION_STEP"));
            otherToolTip.SetToolTip(adaptiveLayerHeightThresholdLabel, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_THRESHOLD"));
            ToolTipExtensions.SetToolTipAll(otherToolTip, adaptiveLayerHeightThreshold, Trans.T("TT_VELRANIX_ADAPTIVE_LAYER_HEIGHT_THRESHOLD"));
        }

        /// <summary>
        /// nozzlesType is stored as isMultiNozzleType. The dictionaries are kept by reference, so
        /// later reads in LoadParams see whatever the owner has put into them since.
        /// </summary>
        public VelraNixOtherTab(bool nozzlesType, NozzleType[] nozzles,
            Dictionary<string, PresetsValueItem> common, Dictionary<string, PresetsValueItem> global,
            Dictionary<int, Dictionary<string, PresetsValueItem>> extruders)
        {
            // InitializeComponent must run before translate, because translate writes to controls
            // that only exist once the designer code has created them.
            InitializeComponent();
            translate();
            isMultiNozzleType = nozzlesType;
            nozzlesDict = nozzles;
            commonDict = common;
            globalDict = global;
            extrudersDict = extruders;
            // Заполняем выпадающие списки
            //
            // Адгезия платформы
            adhesionType.Items.Clear();
            // Items are added in the list's enumeration order. ChangeAdhesionType treats index 0
            // as skirt, 1 as brim and 2 as raft, so this list must enumerate in that order.
            foreach (KeyValuePair<int, PresetsComboBoxItem> i in SlicingUtils.AdhezionTypesList)
            {
                adhesionType.Items.Add(i.Value);
            }
            // Сглаживание
            ironingPattern.Items.Clear();
            // Ironing patterns are later matched by PatternName, both against the node dictionary
            // and against Utils.BaseIroningPattern through Value.
            foreach (KeyValuePair<int, PresetsComboBoxItem> i in SlicingUtils.IroningPatternsList)
            {
                ironingPattern.Items.Add(i.Value);
            }
            // Настройка нарезки
            slicingTolerance.Items.Clear();
            // Slicing tolerance is a per-node setting. LoadParams matches the stored pattern name
            // against these items.
            foreach (KeyValuePair<int, PresetsComboBoxItem> i in SlicingUtils.SlicingToleranceList)
            {
                slicingTolerance.Items.Add(i.Value);
            }
            // Порядок печати
            magicPrintOrder.Items.Clear();
            // Print order is global. CalculateParamsFromLayerHeight selects the item whose Value
            // equals Utils.BaseMagicPrintOrder.
            foreach (KeyValuePair<int, PresetsComboBoxItem> i in SlicingUtils.PrintOrderList)
            {
                magicPrintOrder.Items.Add(i.Value);
            }
        }

        /// <summary>
        /// node.Level picks the dictionary for per-node settings. canUseVaseMode false forces vase
        /// mode to show unchecked and disabled. Every lookup indexes the dictionaries directly, so
        /// a missing key throws KeyNotFoundException.
        /// </summary>
        public void LoadParams(TreeListViewNode node, bool canUseVaseMode)
        {
            // Painting is suspended for the whole load and resumed at the end, so dozens of
            // control updates redraw once.
            ControlHelper.SuspendDrawing(this);
            object value = null;
            Dictionary<string, PresetsValueItem> dict = null;
            // Определяем, какой уровень дерева загружается
            switch (node.Level)
            {
                // Level 0 is the root node, whose Tag is the profile dictionary itself. Only here
                // do global controls become editable.
                case 0:
                    isRootNodeLevel = true;
                    dict = node.Tag as Dictionary<string, PresetsValueItem>;
                    break;
                case 1:
                    isRootNodeLevel = false;
                    // A model node's STL keeps its own overrides in slot 0 of
                    // meshesVelraNixOverrides.
                    dict = (node.Tag as STL).meshesVelraNixOverrides[0];
                    break;
                case 2:
                    isRootNodeLevel = false;
                    STL parent = node.Parent.Tag as STL;
                    // Shells use slots from 1 upward because slot 0 is the whole model. For
                    // example, a shell at child Index 1 reads slot 2.
                    dict = parent.meshesVelraNixOverrides[node.Index + 1];
                    break;
            }
            // А) Настройка адгезии
            adhesionExtruderNozzle.ValueChanged -= global_NSValueChanged;
            // The stored value is a boxed int. It is unboxed to int before the cast to
            // NozzleSelectorState, since a boxed int cannot be unboxed straight to the enum's
            // type.
            value = globalDict[(string)adhesionExtruderNozzle.Tag].Value;
            adhesionExtruderNozzle.State = (NozzleSelectorState)(int)value;
            // Only the root node may change which extruder prints adhesion.
            // ChangeAdhesionEnableState below recomputes this from isRootNodeLevel and the
            // adhesion check box.
            adhesionExtruderNozzle.Enabled = isRootNodeLevel;
            adhesionExtruderNozzle.ValueChanged += global_NSValueChanged;
            // Если в голове только одно сопло
            if (!isMultiNozzleType)
            {
                // With a single-nozzle head the selector is hidden. Nothing in this class makes it
                // visible again.
                adhesionExtruderNozzle.Visible = false;
            }
            // Both adhesion handlers are detached together, because setting Checked and
            // SelectedItem below would otherwise raise GlobalValueChanged and CommonValueChanged.
            adhesionEnable.CheckedChanged -= adhesionEnable_CheckedChanged;
            adhesionType.SelectedIndexChanged -= adhesionType_SelectedIndexChanged;

            // The global adhesion_type is matched by PatternName. When nothing matches, such as
            // the "none" written by adhesionEnable_CheckedChanged, adhesion counts as off, and the
            // combo shows the common dictionary's type so the user sees a sensible choice when
            // turning it back on.
            var valToSel = globalDict[(string)adhesionType.Tag].Value;
            var query = adhesionType.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valToSel);
            var itemToSelect = query.FirstOrDefault();
            if (itemToSelect == null)
            {
                adhesionEnable.Checked = false;
                valToSel = commonDict[(string)adhesionType.Tag].Value;
                query = adhesionType.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valToSel);
                itemToSelect = query.FirstOrDefault();
            }
            else
            {
                adhesionEnable.Checked = true;
            }

            // itemToSelect is still null if the common value matches no item either. The combo
            // then has no selection.
            adhesionType.SelectedItem = itemToSelect;

            adhesionEnable.Enabled = isRootNodeLevel;
            adhesionType.Enabled = isRootNodeLevel;
            // Shows only the size fields of the selected adhesion type. It reads SelectedIndex, so
            // it must run after SelectedItem is set.
            ChangeAdhesionType();

            adhesionType.SelectedIndexChanged += adhesionType_SelectedIndexChanged;
            adhesionEnable.CheckedChanged += adhesionEnable_CheckedChanged;

            // Runs after the handlers are reattached. LoadAdhesionParams detaches each field's own
            // handler while it writes, so loading raises no NozzleValueChanged.
            LoadAdhesionParams(extrudersDict[(int)adhesionExtruderNozzle.State]);
            // Recomputes Enabled for the selector, the type combo and every size field as
            // isRootNodeLevel && adhesionEnable.Checked. This overrides the plain isRootNodeLevel
            // assignments above.
            ChangeAdhesionEnableState();

            // Сглаживание
            ironingEnable.CheckedChanged -= ironingEnable_CheckedChanged;
            // A null per-node value means no single value applies, so the check box goes into
            // mixed mode and keeps its previous Checked state.
            value = dict[(string)ironingEnable.Tag].Value;
            ironingEnable.IsMixedMode = (value == null);
            if (value != null)
                ironingEnable.Checked = (bool)value;
            // In mixed mode the ironing fields stay enabled, so a value can still be entered for
            // all nodes at once.
            IroningPanelState(ironingEnable.IsMixedMode || ironingEnable.Checked);
            ironingEnable.CheckedChanged += ironingEnable_CheckedChanged;
            // Отступ от края
            ironingInset.ValueChanged -= local_ValueChanged;
            value = dict[(string)ironingInset.Tag].Value;
            ironingInset.IsMixedMode = (value == null);
            // The value must be a boxed float. Unboxing with (float) fails on any other boxed
            // numeric type, and only then is it widened to decimal for the control.
            if (value != null)
                ironingInset.Value = (decimal)(float)value;
            ironingInset.ValueChanged += local_ValueChanged;
            // Рисунок
            ironingPattern.SelectedIndexChanged -= local_SelectedIndexChanged;
            valToSel = dict[(string)ironingPattern.Tag].Value;
            // An unmatched or null pattern name leaves the previous selection in place and marks
            // the combo as mixed.
            query = ironingPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valToSel);
            itemToSelect = query.FirstOrDefault();
            if (itemToSelect != null)
            {
                ironingPattern.SelectedItem = itemToSelect;
            }
            ironingPattern.IsMixedMode = (itemToSelect == null);
            ironingPattern.SelectedIndexChanged += local_SelectedIndexChanged;
            // Коэффициент подачи
            ironingFlow.ValueChanged -= local_ValueChanged;
            value = dict[(string)ironingFlow.Tag].Value;
            ironingFlow.IsMixedMode = (value == null);
            if (value != null)
                ironingFlow.Value = (decimal)(float)value;
            ironingFlow.ValueChanged += local_ValueChanged;
            // Регулярный зазор
            ironingLineSpacing.ValueChanged -= local_ValueChanged;
            value = dict[(string)ironingLineSpacing.Tag].Value;
            ironingLineSpacing.IsMixedMode = (value == null);
            if (value != null)
                ironingLineSpacing.Value = (decimal)(float)value;
            ironingLineSpacing.ValueChanged += local_ValueChanged;
            // Только для верхнего слоя
            ironingOnlyHighestLayer.CheckedChanged -= local_CheckedChanged;
            // Same null-means-mixed rule as the other per-node check boxes.
            value = dict[(string)ironingOnlyHighestLayer.Tag].Value;
            ironingOnlyHighestLayer.IsMixedMode = (value == null);
            if (value != null)
                ironingOnlyHighestLayer.Checked = (bool)value;
            ironingOnlyHighestLayer.CheckedChanged += local_CheckedChanged;

            // Б) Специальные особые режимы
            magicSpiralize.CheckedChanged -= global_CheckedChanged;
            value = globalDict[(string)magicSpiralize.Tag].Value;
            // When canUseVaseMode is false the box is shown unchecked whatever the stored value
            // is. It is only editable on the root node when vase mode is allowed.
            magicSpiralize.Checked = canUseVaseMode ? (bool)value : false;
            magicSpiralize.Enabled = isRootNodeLevel && canUseVaseMode;
            magicSpiralize.CheckedChanged += global_CheckedChanged;

            smoothContours.CheckedChanged -= global_CheckedChanged;
            value = globalDict[(string)smoothContours.Tag].Value;
            // Contour smoothing only applies inside vase mode. Unless vase mode is both enabled
            // and checked, it is shown unchecked and disabled, and its stored value is ignored.
            var isEnabled = (magicSpiralize.Enabled && magicSpiralize.Checked);
            smoothContours.Checked = isEnabled ? (bool)value : false;
            smoothContours.Enabled = isEnabled;
            smoothContours.CheckedChanged += global_CheckedChanged;

            moldEnabled.CheckedChanged -= local_CheckedChanged;
            // Mold mode is per-node, so a null value gives mixed mode like the ironing boxes.
            value = dict[(string)moldEnabled.Tag].Value;
            moldEnabled.IsMixedMode = (value == null);
            if (value != null)
                moldEnabled.Checked = (bool)value;
            moldEnabled.CheckedChanged += local_CheckedChanged;

            // Защитный щит
            draftShieldEnabled.CheckedChanged -= draftShieldEnabled_CheckedChanged;
            // The draft shield is global, so its value is assumed never null. The direct (bool)
            // unboxing would throw on null.
            value = globalDict[(string)draftShieldEnabled.Tag].Value;
            draftShieldEnabled.Checked = (bool)value;
            draftShieldEnabled.Enabled = isRootNodeLevel;
            // Must follow the Checked assignment, because ChangeDraftShieldState reads
            // draftShieldEnabled.Checked and isRootNodeLevel.
            ChangeDraftShieldState();
            draftShieldEnabled.CheckedChanged += draftShieldEnabled_CheckedChanged;

            draftShieldDist.ValueChanged -= global_ValueChanged;
            value = globalDict[(string)draftShieldDist.Tag].Value;
            draftShieldDist.Value = (decimal)(float)value;
            draftShieldDist.ValueChanged += global_ValueChanged;

            draftShieldHeight.ValueChanged -= global_ValueChanged;
            value = globalDict[(string)draftShieldHeight.Tag].Value;
            draftShieldHeight.Value = (decimal)(float)value;
            draftShieldHeight.ValueChanged += global_ValueChanged;

            // в) Нарезка и печать
            slicingTolerance.SelectedIndexChanged -= local_SelectedIndexChanged;
            // Per-node slicing tolerance. No match means mixed mode and an unchanged selection.
            valToSel = dict[(string)slicingTolerance.Tag].Value;
            query = slicingTolerance.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valToSel);
            itemToSelect = query.FirstOrDefault();
            if (itemToSelect != null)
            {
                slicingTolerance.SelectedItem = itemToSelect;
            }
            slicingTolerance.IsMixedMode = (itemToSelect == null);
            slicingTolerance.SelectedIndexChanged += local_SelectedIndexChanged;

            magicPrintOrder.SelectedIndexChanged -= global_SelectedIndexChanged;
            // Global print order. An unmatched value keeps the previous selection, and unlike the
            // per-node combos there is no mixed mode.
            valToSel = globalDict[(string)magicPrintOrder.Tag].Value;
            query = magicPrintOrder.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)valToSel);
            itemToSelect = query.FirstOrDefault();
            if (itemToSelect != null)
            {
                magicPrintOrder.SelectedItem = itemToSelect;
            }
            magicPrintOrder.Enabled = isRootNodeLevel;
            magicPrintOrder.SelectedIndexChanged += global_SelectedIndexChanged;

            thinWallOptimization.CheckedChanged -= local_CheckedChanged;
            // Per-node thin-wall option, stored as a bool.
            value = dict[(string)thinWallOptimization.Tag].Value;
            thinWallOptimization.IsMixedMode = (value == null);
            if (value != null)
                thinWallOptimization.Checked = (bool)value;
            thinWallOptimization.CheckedChanged += local_CheckedChanged;

            fillGaps.CheckedChanged -= fillGaps_CheckedChanged;
            // Fill-gaps is stored as a pattern name. The matching list item's Value is converted
            // to bool: zero gives unchecked, anything else gives checked. No match gives mixed
            // mode.
            value = SlicingUtils.FillPerimetersGapsList.Values.Where(x => x.PatternName == (string)dict[(string)fillGaps.Tag].Value).FirstOrDefault();
            fillGaps.IsMixedMode = (value == null);
            if (value != null)
                fillGaps.Checked = Convert.ToBoolean(((PresetsComboBoxItem)value).Value);
            fillGaps.CheckedChanged += fillGaps_CheckedChanged;

            adaptiveLayerHeightEnabled.CheckedChanged -= adaptiveLayerHeightEnabled_CheckedChanged;
            value = globalDict[(string)adaptiveLayerHeightEnabled.Tag].Value;
            // Global check box. It is editable only on the root node, and
            // ChangeAdaptiveLayerHeightState then gates its three value fields.
            adaptiveLayerHeightEnabled.Checked = (bool)value;
            adaptiveLayerHeightEnabled.Enabled = isRootNodeLevel;
            ChangeAdaptiveLayerHeightState();
            adaptiveLayerHeightEnabled.CheckedChanged += adaptiveLayerHeightEnabled_CheckedChanged;

            adaptiveLayerHeightVariation.ValueChanged -= global_ValueChanged;
            value = globalDict[(string)adaptiveLayerHeightVariation.Tag].Value;
            // The three adaptive values are global floats and never mixed. They are loaded even
            // while their fields are disabled.
            adaptiveLayerHeightVariation.Value = (decimal)(float)value;
            adaptiveLayerHeightVariation.ValueChanged += global_ValueChanged;

            adaptiveLayerHeightVariationStep.ValueChanged -= global_ValueChanged;
            value = globalDict[(string)adaptiveLayerHeightVariationStep.Tag].Value;
            adaptiveLayerHeightVariationStep.Value = (decimal)(float)value;
            adaptiveLayerHeightVariationStep.ValueChanged += global_ValueChanged;

            adaptiveLayerHeightThreshold.ValueChanged -= global_ValueChanged;
            value = globalDict[(string)adaptiveLayerHeightThreshold.Tag].Value;
            adaptiveLayerHeightThreshold.Value = (decimal)(float)value;
            adaptiveLayerHeightThreshold.ValueChanged += global_ValueChanged;

            // Pairs with the SuspendDrawing call at the top of the method.
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Resets this tab to base values for the layer height picked by layerIndex. Every value is
        /// pushed out through the events, because handlers are detached while the controls are set.
        /// It then rewrites the ironing values in the root, in every model node under
        /// tree.Nodes[0], and in every shell.
        /// </summary>
        public void CalculateParamsFromLayerHeight(int layerIndex, TreeListView tree)
        {
            // Линия по X/Y = 100%
            float baseNozzle = (float)nozzlesDict[0] / 100;
            float extruder1Nozzle = (float)nozzlesDict[0] / 100;
            if (isMultiNozzleType)
            {
                extruder1Nozzle = (float)nozzlesDict[1] / 100;
            }

            // Line width w = 2.22·h²/d − 2.22·h + 1.66·d, where h is read from
            // FloatLayerHeightByIndex counted from the end (layerIndex 0 takes the last entry).
            // For example, d = 0.4 and h = 0.2 give 0.222 − 0.444 + 0.664 = 0.442.
            float baseNozzleCalculated = (2.22f / baseNozzle * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] - 2.22f * baseNozzle / baseNozzle * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] + 1.66f * baseNozzle);
            // The same formula for extruder 1. It equals the line above unless isMultiNozzleType
            // is set and the nozzles differ.
            float extruder1NozzleCalculated = (2.22f / extruder1Nozzle * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] - 2.22f * extruder1Nozzle / extruder1Nozzle * SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1] + 1.66f * extruder1Nozzle);

            ControlHelper.SuspendDrawing(this);
            // Метод адгезии принудительно меняем на базовый
            adhesionEnable.CheckedChanged -= adhesionEnable_CheckedChanged;
            // Adhesion is forced on with its handler detached, so no CommonValueChanged or "none"
            // is sent. The type event is raised explicitly just below.
            adhesionEnable.Checked = true;
            adhesionEnable.CheckedChanged += adhesionEnable_CheckedChanged;
            adhesionType.SelectedIndexChanged -= adhesionType_SelectedIndexChanged;
            // Looks up the item by its Value, not its PatternName. Exactly one item must match,
            // since SingleOrDefault throws on duplicates and the next line dereferences the
            // result.
            adhesionType.SelectedItem = adhesionType.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseAdhesionType).SingleOrDefault();
            GlobalValueChanged?.Invoke(adhesionType.Tag, (adhesionType.SelectedItem as PresetsComboBoxItem).PatternName);
            adhesionType.SelectedIndexChanged += adhesionType_SelectedIndexChanged;
            // Значения ниже отправляем в конфиг
            adhesionExtruderNozzle.ValueChanged -= global_NSValueChanged;
            // The selector is set with its handler detached, so NozzleIndexChanged is raised by
            // hand to keep the stored index in step.
            adhesionExtruderNozzle.State = (NozzleSelectorState)Utils.BaseAdhesionExtruderNozzle;
            // Синхронизируем состояние и в XML
            NozzleIndexChanged?.Invoke(adhesionExtruderNozzle.Tag, Utils.BaseAdhesionExtruderNozzle);
            adhesionExtruderNozzle.ValueChanged += global_NSValueChanged;

            skirtGap.ValueChanged -= extruder_ValueChanged;
            // The base skirt gap is the same for both extruders. Extruder 1 is only written on
            // multi-nozzle heads.
            skirtGap.Value = (decimal)Utils.BaseSkirtGap;
            NozzleValueChanged?.Invoke(skirtGap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = (float)skirtGap.Value });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(skirtGap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = (float)skirtGap.Value });
            }
            skirtGap.ValueChanged += extruder_ValueChanged;

            skirtBrimLineWidth.ValueChanged -= extruder_ValueChanged;
            // The UI shows extruder 0's computed width, and each extruder receives its own width
            // through NozzleValueChanged.
            skirtBrimLineWidth.Value = (decimal)baseNozzleCalculated;
            NozzleValueChanged?.Invoke(skirtBrimLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = baseNozzleCalculated });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(skirtBrimLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = extruder1NozzleCalculated });
            }
            skirtBrimLineWidth.ValueChanged += extruder_ValueChanged;

            brimOutsideOnly.CheckedChanged -= extruder_CheckedChanged;
            // Same base flag for both extruders.
            brimOutsideOnly.Checked = Utils.BaseBrimOutsideOnly;
            NozzleValueChanged?.Invoke(brimOutsideOnly.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = brimOutsideOnly.Checked });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(brimOutsideOnly.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = brimOutsideOnly.Checked });
            }
            brimOutsideOnly.CheckedChanged += extruder_CheckedChanged;

            raftMargin.ValueChanged -= extruder_ValueChanged;
            // The raft margin is four line widths. With w = 0.442 that gives 1.768 for extruder 0.
            raftMargin.Value = (decimal)(4 * baseNozzleCalculated);
            NozzleValueChanged?.Invoke(raftMargin.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = 4 * baseNozzleCalculated });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(raftMargin.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = 4 * extruder1NozzleCalculated });
            }
            raftMargin.ValueChanged += extruder_ValueChanged;

            raftAirgap.ValueChanged -= extruder_ValueChanged;
            // Air gap and Z overlap use fixed base values, not the layer-height formula.
            raftAirgap.Value = (decimal)Utils.BaseRaftAirgap;
            NozzleValueChanged?.Invoke(raftAirgap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = Utils.BaseRaftAirgap });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(raftAirgap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = Utils.BaseRaftAirgap });
            }
            raftAirgap.ValueChanged += extruder_ValueChanged;

            raftZOverlap.ValueChanged -= extruder_ValueChanged;
            raftZOverlap.Value = (decimal)Utils.BaseRaftZOverlap;
            NozzleValueChanged?.Invoke(raftZOverlap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = Utils.BaseRaftZOverlap });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(raftZOverlap.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = Utils.BaseRaftZOverlap });
            }
            raftZOverlap.ValueChanged += extruder_ValueChanged;

            raftSurfaceLineWidth.ValueChanged -= extruder_ValueChanged;
            // The raft surface line width reuses the same computed width as the skirt/brim lines.
            raftSurfaceLineWidth.Value = (decimal)baseNozzleCalculated;
            NozzleValueChanged?.Invoke(raftSurfaceLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 0, Value = baseNozzleCalculated });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(raftSurfaceLineWidth.Tag, new NozzleValueChangedEventArgs() { NozzleIndex = 1, Value = extruder1NozzleCalculated });
            }
            raftSurfaceLineWidth.ValueChanged += extruder_ValueChanged;

            magicSpiralize.CheckedChanged -= magicSpiralize_CheckedChanged;
            // Here the vase-mode handler actually subscribed in the designer is detached, so the
            // event is sent explicitly.
            magicSpiralize.Checked = Utils.BaseMagicSpiralize;
            GlobalValueChanged?.Invoke(magicSpiralize.Tag, magicSpiralize.Checked);
            magicSpiralize.CheckedChanged += magicSpiralize_CheckedChanged;

            smoothContours.CheckedChanged -= global_CheckedChanged;
            // Contour smoothing mirrors vase mode in both Checked and Enabled, as in
            // magicSpiralize_CheckedChanged.
            smoothContours.Enabled = smoothContours.Checked = magicSpiralize.Checked;
            GlobalValueChanged?.Invoke(smoothContours.Tag, smoothContours.Checked);
            smoothContours.CheckedChanged += global_CheckedChanged;

            moldEnabled.CheckedChanged -= local_CheckedChanged;
            // Mold mode is per-node, so it goes out through LocalValueChanged.
            moldEnabled.Checked = Utils.BaseMoldEnabled;
            LocalValueChanged?.Invoke(moldEnabled.Tag, moldEnabled.Checked);
            moldEnabled.CheckedChanged += local_CheckedChanged;

            draftShieldEnabled.CheckedChanged -= draftShieldEnabled_CheckedChanged;
            draftShieldEnabled.Checked = Utils.BaseDraftShieldEnabled;
            GlobalValueChanged?.Invoke(draftShieldEnabled.Tag, draftShieldEnabled.Checked);
            draftShieldEnabled.CheckedChanged += draftShieldEnabled_CheckedChanged;

            slicingTolerance.SelectedIndexChanged -= local_SelectedIndexChanged;
            // Selected by base Value. As with the adhesion type, a missing match would throw on
            // the PatternName dereference below.
            slicingTolerance.SelectedItem = slicingTolerance.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseSlicingTolerance).SingleOrDefault();
            LocalValueChanged?.Invoke(slicingTolerance.Tag, (slicingTolerance.SelectedItem as PresetsComboBoxItem).PatternName);
            slicingTolerance.SelectedIndexChanged += local_SelectedIndexChanged;

            magicPrintOrder.SelectedIndexChanged -= global_SelectedIndexChanged;
            magicPrintOrder.SelectedItem = magicPrintOrder.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseMagicPrintOrder).SingleOrDefault();
            GlobalValueChanged?.Invoke(magicPrintOrder.Tag, (magicPrintOrder.SelectedItem as PresetsComboBoxItem).PatternName);
            magicPrintOrder.SelectedIndexChanged += global_SelectedIndexChanged;

            thinWallOptimization.CheckedChanged -= local_CheckedChanged;
            thinWallOptimization.Checked = Utils.BaseThinWallsOptimization;
            LocalValueChanged?.Invoke(thinWallOptimization.Tag, thinWallOptimization.Checked);
            thinWallOptimization.CheckedChanged += local_CheckedChanged;

            fillGaps.CheckedChanged -= fillGaps_CheckedChanged;
            // BaseFillGaps is a key into FillPerimetersGapsList. The box shows the item's Value as
            // a bool, and the event sends its PatternName, the same form fillGaps_CheckedChanged
            // and LoadParams use.
            fillGaps.Checked = Convert.ToBoolean(SlicingUtils.FillPerimetersGapsList[Utils.BaseFillGaps].Value);
            LocalValueChanged?.Invoke(fillGaps.Tag, SlicingUtils.FillPerimetersGapsList[Utils.BaseFillGaps].PatternName);
            fillGaps.CheckedChanged += fillGaps_CheckedChanged;

            adaptiveLayerHeightEnabled.CheckedChanged -= adaptiveLayerHeightEnabled_CheckedChanged;
            adaptiveLayerHeightEnabled.Checked = Utils.BaseAdaptiveLayerHeightEnabled;
            GlobalValueChanged?.Invoke(adaptiveLayerHeightEnabled.Tag, adaptiveLayerHeightEnabled.Checked);
            adaptiveLayerHeightEnabled.CheckedChanged += adaptiveLayerHeightEnabled_CheckedChanged;

            adaptiveLayerHeightThreshold.ValueChanged -= global_ValueChanged;
            // Only the threshold is reset here. The variation and variation step keep their
            // current values.
            adaptiveLayerHeightThreshold.Value = (decimal)Utils.BaseAdaptiveLayerHeightThreshold;
            GlobalValueChanged?.Invoke(adaptiveLayerHeightThreshold.Tag, (float)adaptiveLayerHeightThreshold.Value);
            adaptiveLayerHeightThreshold.ValueChanged += global_ValueChanged;

            ironingEnable.CheckedChanged -= ironingEnable_CheckedChanged;
            // Ironing enable is per-node. The panel's enabled state is refreshed by
            // IroningPanelState at the end.
            ironingEnable.Checked = Utils.BaseIroningEnable;
            LocalValueChanged?.Invoke(ironingEnable.Tag, ironingEnable.Checked);
            ironingEnable.CheckedChanged += ironingEnable_CheckedChanged;

            ironingPattern.SelectedIndexChanged -= local_SelectedIndexChanged;
            ironingPattern.SelectedItem = ironingPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == Utils.BaseIroningPattern).SingleOrDefault();
            LocalValueChanged?.Invoke(ironingPattern.Tag, (ironingPattern.SelectedItem as PresetsComboBoxItem).PatternName);
            ironingPattern.SelectedIndexChanged += local_SelectedIndexChanged;

            ironingOnlyHighestLayer.CheckedChanged -= local_CheckedChanged;
            ironingOnlyHighestLayer.Checked = Utils.BaseIroningOnlyHighestLayer;
            LocalValueChanged?.Invoke(ironingOnlyHighestLayer.Tag, ironingOnlyHighestLayer.Checked);
            ironingOnlyHighestLayer.CheckedChanged += local_CheckedChanged;

            // The root's Tag is the profile dictionary. It receives the final ironing values after
            // every model and shell has been updated.
            TreeListViewNode root = tree.Nodes[0];
            var dict = (root.Tag as Dictionary<string, PresetsValueItem>);
            int extruderNr = 0;
            // Ironing flow = 12.4 − 6.6·w and line spacing = 0.5·w. With w = 0.442 that gives
            // about 9.48 and 0.221.
            float ironing_flow_0 = 12.4f - (6.6f * baseNozzleCalculated);
            float ironing_flow_1 = 12.4f - (6.6f * extruder1NozzleCalculated);
            float ironing_line_spacing_0 = 0.5f * baseNozzleCalculated;
            float ironing_line_spacing_1 = 0.5f * extruder1NozzleCalculated;
            // All three ironing handlers stay detached for the whole loop, because the controls
            // are reused as scratch values for every node. They are reattached once after the root
            // values are shown.
            ironingInset.ValueChanged -= local_ValueChanged;
            ironingFlow.ValueChanged -= local_ValueChanged;
            ironingLineSpacing.ValueChanged -= local_ValueChanged;
            // Visits each model node directly under the root. Each Tag must be an STL.
            foreach (TreeListViewNode node in root.Nodes)
            {
                STL stl = node.Tag as STL;
                var meshDict = stl.meshesVelraNixOverrides[0];
                var meshBaseParams = stl.meshesBaseParamsValues[0].BaseParams;
                var changedKeys = stl.meshesBaseParamsValues[0].ChangedBaseParamsKeys;
                // A model with its own surface extruder gets that extruder's ironing values in its
                // overrides dictionary.
                if (meshDict["surface_extruder_nr"].Value != null)
                {
                    extruderNr = (int)meshDict["surface_extruder_nr"].Value;
                    meshDict["ironing_inset"].Value = extruderNr == 0 ? baseNozzleCalculated : extruder1NozzleCalculated;
                    meshDict["ironing_flow"].Value = extruderNr == 0 ? ironing_flow_0 : ironing_flow_1;
                    meshDict["ironing_line_spacing"].Value = extruderNr == 0 ? ironing_line_spacing_0 : ironing_line_spacing_1;

                    // Если были изменения в предметной области, то новые значения делаем активными
                    if (changedKeys.Contains("surface_extruder_nr"))
                    {
                        ironingInset.Value = extruderNr == 0 ? (decimal)extruder1NozzleCalculated : (decimal)baseNozzleCalculated;
                        ironingFlow.Value = extruderNr == 0 ? (decimal)ironing_flow_1 : (decimal)ironing_flow_0;
                        ironingLineSpacing.Value = extruderNr == 0 ? (decimal)ironing_line_spacing_1 : (decimal)ironing_line_spacing_0;
                    }
                    else
                    {
                        ironingInset.Value = extruderNr == 0 ? (decimal)baseNozzleCalculated : (decimal)extruder1NozzleCalculated;
                        ironingFlow.Value = extruderNr == 0 ? (decimal)ironing_flow_0 : (decimal)ironing_flow_1;
                        ironingLineSpacing.Value = extruderNr == 0 ? (decimal)ironing_line_spacing_0 : (decimal)ironing_line_spacing_1;
                    }
                    // Base params are copied back from the controls, so they hold the
                    // decimal-converted control values rather than the raw floats.
                    meshBaseParams["ironing_inset"].Value = (float)ironingInset.Value;
                    meshBaseParams["ironing_flow"].Value = (float)ironingFlow.Value;
                    meshBaseParams["ironing_line_spacing"].Value = (float)ironingLineSpacing.Value;
                }
                else
                {
                    // With no surface extruder set, a single value applies only if both extruders
                    // compute the same width. For a single-nozzle head they always do.
                    if (baseNozzleCalculated == extruder1NozzleCalculated)
                    {
                        meshDict["ironing_inset"].Value = baseNozzleCalculated;
                        meshDict["ironing_flow"].Value = ironing_flow_0;
                        meshDict["ironing_line_spacing"].Value = ironing_line_spacing_0;
                        ironingInset.Value = (decimal)baseNozzleCalculated; meshBaseParams["ironing_inset"].Value = (float)ironingInset.Value;
                        ironingFlow.Value = (decimal)ironing_flow_0; meshBaseParams["ironing_flow"].Value = (float)ironingFlow.Value;
                        ironingLineSpacing.Value = (decimal)ironing_line_spacing_0; meshBaseParams["ironing_line_spacing"].Value = (float)ironingLineSpacing.Value;
                    }
                    else
                    {
                        // Differing extruders leave no common value. Null in both dictionaries
                        // marks the setting as mixed for LoadParams.
                        meshDict["ironing_inset"].Value = null;
                        meshBaseParams["ironing_inset"].Value = null;
                        meshDict["ironing_flow"].Value = null;
                        meshBaseParams["ironing_flow"].Value = null;
                        meshDict["ironing_line_spacing"].Value = null;
                        meshBaseParams["ironing_line_spacing"].Value = null;
                    }
                }
                // Shell slots run from 1 to nShells, matching the Index + 1 mapping in LoadParams.
                // Each shell must have a non-null surface_extruder_nr, because the (int) unboxing
                // throws on null.
                for (int shellID = 1; shellID <= stl.nShells; shellID++)
                {
                    var shellDict = stl.meshesVelraNixOverrides[shellID];
                    var shellBaseParams = stl.meshesBaseParamsValues[shellID].BaseParams;
                    var shellChangedKeys = stl.meshesBaseParamsValues[shellID].ChangedBaseParamsKeys;
                    extruderNr = (int)shellDict["surface_extruder_nr"].Value;
                    shellDict["ironing_inset"].Value = extruderNr == 0 ? baseNozzleCalculated : extruder1NozzleCalculated;
                    shellDict["ironing_flow"].Value = extruderNr == 0 ? ironing_flow_0 : ironing_flow_1;
                    shellDict["ironing_line_spacing"].Value = extruderNr == 0 ? ironing_line_spacing_0 : ironing_line_spacing_1;

                    // Если были изменения в предметной области, то новые значения делаем активными
                    if (shellChangedKeys.Contains("surface_extruder_nr"))
                    {
                        // Same swap as for models: a changed surface extruder puts the other
                        // extruder's values into the controls and base params.
                        ironingInset.Value = extruderNr == 0 ? (decimal)extruder1NozzleCalculated : (decimal)baseNozzleCalculated;
                        ironingFlow.Value = extruderNr == 0 ? (decimal)ironing_flow_1 : (decimal)ironing_flow_0;
                        ironingLineSpacing.Value = extruderNr == 0 ? (decimal)ironing_line_spacing_1 : (decimal)ironing_line_spacing_0;
                    }
                    else
                    {
                        ironingInset.Value = extruderNr == 0 ? (decimal)baseNozzleCalculated : (decimal)extruder1NozzleCalculated;
                        ironingFlow.Value = extruderNr == 0 ? (decimal)ironing_flow_0 : (decimal)ironing_flow_1;
                        ironingLineSpacing.Value = extruderNr == 0 ? (decimal)ironing_line_spacing_0 : (decimal)ironing_line_spacing_1;
                    }
                    shellBaseParams["ironing_inset"].Value = (float)ironingInset.Value;
                    shellBaseParams["ironing_flow"].Value = (float)ironingFlow.Value;
                    shellBaseParams["ironing_line_spacing"].Value = (float)ironingLineSpacing.Value;
                }
            }
            // The root follows the model rule, but it has no base params to update.
            if (dict["surface_extruder_nr"].Value != null)
            {
                extruderNr = (int)dict["surface_extruder_nr"].Value;
                dict["ironing_inset"].Value = extruderNr == 0 ? baseNozzleCalculated : extruder1NozzleCalculated;
                dict["ironing_flow"].Value = extruderNr == 0 ? ironing_flow_0 : ironing_flow_1;
                dict["ironing_line_spacing"].Value = extruderNr == 0 ? ironing_line_spacing_0 : ironing_line_spacing_1;
            }
            else
            {
                if (baseNozzleCalculated == extruder1NozzleCalculated)
                {
                    dict["ironing_inset"].Value = baseNozzleCalculated;
                    dict["ironing_flow"].Value = ironing_flow_0;
                    dict["ironing_line_spacing"].Value = ironing_line_spacing_0;
                }
                else
                {
                    dict["ironing_inset"].Value = null;
                    dict["ironing_flow"].Value = null;
                    dict["ironing_line_spacing"].Value = null;
                }
            }
            // Все присваиваем
            if (dict["ironing_inset"].Value == null)
            {
                ironingInset.IsMixedMode = true;
            }
            else
            {
                ironingInset.Value = (decimal)(float)dict["ironing_inset"].Value;
                ironingInset.IsMixedMode = false; LocalValueChanged?.Invoke("ironing_inset", (float)ironingInset.Value);
            }
            if (dict["ironing_flow"].Value == null)
            {
                ironingFlow.IsMixedMode = true;
            }
            else
            {
                ironingFlow.Value = (decimal)(float)dict["ironing_flow"].Value;
                ironingFlow.IsMixedMode = false; LocalValueChanged?.Invoke("ironing_flow", (float)ironingFlow.Value);
            }
            if (dict["ironing_line_spacing"].Value == null)
            {
                ironingLineSpacing.IsMixedMode = true;
            }
            else
            {
                ironingLineSpacing.Value = (decimal)(float)dict["ironing_line_spacing"].Value;
                ironingLineSpacing.IsMixedMode = false; LocalValueChanged?.Invoke("ironing_line_spacing", (float)ironingLineSpacing.Value);
            }
            // Reattached only after the final root values are set, so none of the loop's
            // intermediate writes was reported.
            ironingInset.ValueChanged += local_ValueChanged;
            ironingFlow.ValueChanged += local_ValueChanged;
            ironingLineSpacing.ValueChanged += local_ValueChanged;

            // The check boxes above changed with their handlers detached, so the dependent enabled
            // and visible states are refreshed here in one pass.
            ChangeAdhesionEnableState();
            ChangeAdhesionType();
            ChangeDraftShieldState();
            ChangeAdaptiveLayerHeightState();
            // The panel follows Checked only. Mixed mode is not considered here, unlike in
            // LoadParams.
            IroningPanelState(ironingEnable.Checked);
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Fills the adhesion size fields from one extruder's dictionary. Each number must be a
        /// boxed float, and brim_outside_only a boxed bool. Each handler is detached while its
        /// value is set, so nothing is reported back.
        /// </summary>
        public void LoadAdhesionParams(Dictionary<string, PresetsValueItem> extruder)
        {
            object value = null;
            skirtBrimLineWidth.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)skirtBrimLineWidth.Tag].Value;
            skirtBrimLineWidth.Value = (decimal)(float)value;
            skirtBrimLineWidth.ValueChanged += extruder_ValueChanged;

            skirtGap.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)skirtGap.Tag].Value;
            skirtGap.Value = (decimal)(float)value;
            skirtGap.ValueChanged += extruder_ValueChanged;

            brimWidth.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)brimWidth.Tag].Value;
            brimWidth.Value = (decimal)(float)value;
            brimWidth.ValueChanged += extruder_ValueChanged;

            raftSurfaceLineWidth.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)raftSurfaceLineWidth.Tag].Value;
            raftSurfaceLineWidth.Value = (decimal)(float)value;
            raftSurfaceLineWidth.ValueChanged += extruder_ValueChanged;

            raftMargin.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)raftMargin.Tag].Value;
            raftMargin.Value = (decimal)(float)value;
            raftMargin.ValueChanged += extruder_ValueChanged;

            raftAirgap.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)raftAirgap.Tag].Value;
            raftAirgap.Value = (decimal)(float)value;
            raftAirgap.ValueChanged += extruder_ValueChanged;

            raftZOverlap.ValueChanged -= extruder_ValueChanged;
            value = extruder[(string)raftZOverlap.Tag].Value;
            raftZOverlap.Value = (decimal)(float)value;
            raftZOverlap.ValueChanged += extruder_ValueChanged;

            brimOutsideOnly.CheckedChanged -= extruder_CheckedChanged;
            value = extruder[(string)brimOutsideOnly.Tag].Value;
            brimOutsideOnly.Checked = (bool)value;
            brimOutsideOnly.CheckedChanged += extruder_CheckedChanged;
        }

        /// <summary>
        /// Flags the size field of the active adhesion type by item Value: 0 is the skirt gap, 1
        /// the brim width, 2 the raft margin. Nothing is flagged while adhesion is off.
        /// adhesion_KeyUp clears the flag once the user types in that field.
        /// </summary>
        public void SetAdhesionError()
        {
            if (adhesionEnable.Checked)
            {
                switch ((adhesionType.SelectedItem as PresetsComboBoxItem).Value)
                {
                    case 0:
                        skirtGap.ErrorState = true;
                        break;
                    case 1:
                        brimWidth.ErrorState = true;
                        break;
                    case 2:
                        raftMargin.ErrorState = true;
                        break;
                }
            }
        }

        /// <summary>
        /// One chained assignment, so every ironing field and label shares the same state.
        /// ironingEnable itself stays editable.
        /// </summary>
        private void IroningPanelState(bool enabled)
        {
            ironingInsetLabel.Enabled =
            ironingInset.Enabled =
            ironingPatternLabel.Enabled =
            ironingPattern.Enabled =
            ironingFlowLabel.Enabled =
            ironingFlow.Enabled =
            ironingLineSpacingLabel.Enabled =
            ironingLineSpacing.Enabled =
            ironingOnlyHighestLayer.Enabled = enabled;
        }
        /// <summary>
        /// Refreshes the panel before reporting, so the fields are already usable when listeners
        /// react.
        /// </summary>
        private void ironingEnable_CheckedChanged(object sender, EventArgs e)
        {
            IroningPanelState(ironingEnable.Checked);
            LocalValueChanged?.Invoke(ironingEnable.Tag, ironingEnable.Checked);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The three adaptive fields and their labels are editable only on the root node with the
        /// feature checked. On other nodes they stay disabled even when it is on.
        /// </summary>
        private void ChangeAdaptiveLayerHeightState()
        {
            adaptiveLayerHeightVariation.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;
            adaptiveLayerHeightVariationLabel.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;

            adaptiveLayerHeightVariationStep.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;
            adaptiveLayerHeightVariationStepLabel.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;

            adaptiveLayerHeightThreshold.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;
            adaptiveLayerHeightThresholdLabel.Enabled = isRootNodeLevel && adaptiveLayerHeightEnabled.Checked;
        }

        /// <summary>
        /// Only the enable flag is reported here. The three values go out separately through
        /// global_ValueChanged.
        /// </summary>
        private void adaptiveLayerHeightEnabled_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeAdaptiveLayerHeightState();
            ControlHelper.ResumeDrawing(this);
            CustomCheckBox cb = sender as CustomCheckBox;
            GlobalValueChanged?.Invoke(cb.Tag, cb.Checked);

            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as the adaptive block: distance and height are editable only on the root
        /// with the shield checked.
        /// </summary>
        private void ChangeDraftShieldState()
        {
            draftShieldDist.Enabled = isRootNodeLevel && draftShieldEnabled.Checked;
            draftShieldDistLabel.Enabled = isRootNodeLevel && draftShieldEnabled.Checked;
            draftShieldHeight.Enabled = isRootNodeLevel && draftShieldEnabled.Checked;
            draftShieldHeightLabel.Enabled = isRootNodeLevel && draftShieldEnabled.Checked;
        }

        /// <summary>
        /// The layout change is wrapped in suspend/resume so the four controls redraw once. The key
        /// comes from the sender's Tag.
        /// </summary>
        private void draftShieldEnabled_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeDraftShieldState();
            ControlHelper.ResumeDrawing(this);
            CustomCheckBox cb = sender as CustomCheckBox;
            GlobalValueChanged?.Invoke(cb.Tag, cb.Checked);

            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Skirt gap, brim width and raft margin all sit at the same spot in the panel, as do the
        /// two line-width boxes, so exactly one set must be visible. SelectedIndex −1 or any other
        /// value leaves visibility unchanged.
        /// </summary>
        private void ChangeAdhesionType()
        {
            switch (adhesionType.SelectedIndex)
            {
                // Skirt: shared line width plus gap from the model.
                case 0: // Юбка
                    skirtBrimLineWidthLabel.Visible =
                    skirtBrimLineWidth.Visible =
                    skirtGapLabel.Visible =
                    skirtGap.Visible = true;
                    brimWidthLabel.Visible =
                    brimWidth.Visible =
                    raftSurfaceLineWidthLabel.Visible =
                    raftSurfaceLineWidth.Visible =
                    raftMarginLabel.Visible =
                    raftMargin.Visible =
                    raftAirgapLabel.Visible =
                    raftAirgap.Visible =
                    raftZOverlapLabel.Visible =
                    raftZOverlap.Visible =
                    brimOutsideOnly.Visible = false;
                    break;
                // Brim: shared line width, brim width and the outside-only option.
                case 1: // Оконтуривание
                    skirtBrimLineWidthLabel.Visible =
                    skirtBrimLineWidth.Visible =
                    brimWidthLabel.Visible =
                    brimWidth.Visible =
                    brimOutsideOnly.Visible = true;
                    skirtGapLabel.Visible =
                    skirtGap.Visible =
                    raftSurfaceLineWidthLabel.Visible =
                    raftSurfaceLineWidth.Visible =
                    raftMarginLabel.Visible =
                    raftMargin.Visible =
                    raftAirgapLabel.Visible =
                    raftAirgap.Visible =
                    raftZOverlapLabel.Visible =
                    raftZOverlap.Visible = false;
                    break;
                // Raft: its own surface line width, margin, air gap and Z overlap.
                case 2: // Подложка
                    raftSurfaceLineWidthLabel.Visible =
                    raftSurfaceLineWidth.Visible =
                    raftMarginLabel.Visible =
                    raftMargin.Visible =
                    raftAirgapLabel.Visible =
                    raftAirgap.Visible =
                    raftZOverlapLabel.Visible =
                    raftZOverlap.Visible = true;
                    skirtBrimLineWidthLabel.Visible =
                    skirtBrimLineWidth.Visible =
                    skirtGapLabel.Visible =
                    skirtGap.Visible =
                    brimWidthLabel.Visible =
                    brimWidth.Visible =
                    brimOutsideOnly.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// The selected item must be a PresetsComboBoxItem, because its PatternName is dereferenced
        /// without a null check.
        /// </summary>
        private void adhesionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeAdhesionType();
            ControlHelper.ResumeDrawing(this);
            CustomComboBoxBN cb = sender as CustomComboBoxBN;
            GlobalValueChanged?.Invoke(cb.Tag, (cb.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only reports the new index. The size fields keep showing the previous extruder's values
        /// until something calls LoadAdhesionParams.
        /// </summary>
        private void global_NSValueChanged(object sender, EventArgs e)
        {
            NozzleSelector cb = sender as NozzleSelector;
            NozzleIndexChanged?.Invoke(cb.Tag, (int)cb.State);
        }

        /// <summary>
        /// Values are tagged with the extruder currently chosen in the selector, so edits go to
        /// that extruder's dictionary.
        /// </summary>
        private void extruder_ValueChanged(object sender, EventArgs e)
        {
            MyTextBox tb = sender as MyTextBox;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs()
            {
                NozzleIndex = (int)adhesionExtruderNozzle.State,
                Value = (float)tb.Value
            });
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Read through the CheckBox base type. It reports a bool for the selected extruder, like
        /// the numeric handler above.
        /// </summary>
        private void extruder_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs()
            {
                NozzleIndex = (int)adhesionExtruderNozzle.State,
                Value = cb.Checked
            });
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by the check boxes whose setting is print-wide: smooth contours, plus vase mode
        /// after a LoadParams call.
        /// </summary>
        private void global_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox cb = sender as CustomCheckBox;
            GlobalValueChanged?.Invoke(cb.Tag, cb.Checked);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Numeric per-node edits report only the float value. StandardPresetChanged is not raised
        /// from here.
        /// </summary>
        private void local_ValueChanged(object sender, EventArgs e)
        {
            MyTextBox tb = sender as MyTextBox;
            float varFloat = (float)tb.Value;
            LocalValueChanged?.Invoke(tb.Tag, varFloat);
        }

        /// <summary>
        /// Shared by the per-node check boxes: mold mode, ironing only on the highest layer, and
        /// thin walls after a LoadParams call.
        /// </summary>
        private void local_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox cb = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Per-node combo boxes report the selected PatternName.
        /// </summary>
        private void local_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomComboBoxBN cb = sender as CustomComboBoxBN;
            LocalValueChanged?.Invoke(cb.Tag, (cb.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Used by the print-order combo. It sends the PatternName as a global value.
        /// </summary>
        private void global_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomComboBoxBN cb = sender as CustomComboBoxBN;
            GlobalValueChanged?.Invoke(cb.Tag, (cb.SelectedItem as PresetsComboBoxItem).PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Global numeric fields (draft shield and adaptive layer height) report a float, without
        /// StandardPresetChanged.
        /// </summary>
        private void global_ValueChanged(object sender, EventArgs e)
        {
            MyTextBox tb = sender as MyTextBox;
            GlobalValueChanged?.Invoke(tb.Tag, (float)tb.Value);
        }

        /// <summary>
        /// One chained assignment covering the selector, the type combo and every size field with
        /// its label. All are editable only on the root with adhesion checked; hidden fields get
        /// the same state.
        /// </summary>
        private void ChangeAdhesionEnableState()
        {
            adhesionExtruderNozzle.Enabled =
            adhesionType.Enabled =
            adhesionTypeLabel.Enabled =
            skirtBrimLineWidth.Enabled =
            skirtBrimLineWidthLabel.Enabled =
            skirtGap.Enabled =
            skirtGapLabel.Enabled =
            brimWidth.Enabled =
            brimWidthLabel.Enabled =
            raftSurfaceLineWidth.Enabled =
            raftSurfaceLineWidthLabel.Enabled =
            raftMargin.Enabled =
            raftMarginLabel.Enabled =
            raftAirgap.Enabled =
            raftAirgapLabel.Enabled =
            raftZOverlap.Enabled =
            raftZOverlapLabel.Enabled =
            brimOutsideOnly.Enabled =
            isRootNodeLevel && adhesionEnable.Checked;
        }

        /// <summary>
        /// The layout change is wrapped in suspend/resume so the adhesion fields redraw once.
        /// </summary>
        private void adhesionEnable_CheckedChanged(object sender, EventArgs e)
        {
            ControlHelper.SuspendDrawing(this);
            ChangeAdhesionEnableState();
            ControlHelper.ResumeDrawing(this);

            // Turning adhesion off also writes false under the adhesion_type key to the common
            // settings.
            if (!adhesionEnable.Checked)
            {
                CommonValueChanged?.Invoke(adhesionEnable.Tag, adhesionEnable.Checked);
            }

            // When adhesion is off the global adhesion_type becomes "none". LoadParams later reads
            // that as "off" because no combo item has that PatternName.
            GlobalValueChanged?.Invoke(adhesionType.Tag,
                adhesionEnable.Checked ? (adhesionType.SelectedItem as PresetsComboBoxItem).PatternName : "none");
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Typing in a flagged field clears the error set by SetAdhesionError. Only the skirt gap,
        /// brim width and raft margin have this handler.
        /// </summary>
        private void adhesion_KeyUp(object sender, KeyEventArgs e)
        {
            (sender as MyTextBox).ErrorState = false;
        }

        /// <summary>
        /// Uses the literal key, which equals the box's Tag. Mirroring it into smoothContours
        /// raises that box's own CheckedChanged whenever its value actually changes.
        /// </summary>
        private void magicSpiralize_CheckedChanged(object sender, EventArgs e)
        {
            GlobalValueChanged?.Invoke("magic_spiralize", magicSpiralize.Checked);
            smoothContours.Enabled = smoothContours.Checked = magicSpiralize.Checked;
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Convert.ToInt32 maps unchecked to key 0 and checked to key 1, so FillPerimetersGapsList
        /// must contain both keys. The stored value is that item's pattern name, not a bool.
        /// </summary>
        private void fillGaps_CheckedChanged(object sender, EventArgs e)
        {
            CustomCheckBox cb = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(cb.Tag, SlicingUtils.FillPerimetersGapsList[Convert.ToInt32(cb.Checked)].PatternName);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enabling the thin-wall option also sets z_seam_cross to z_seam_cross_none for the node.
        /// Turning it off leaves z_seam_cross as it is.
        /// </summary>
        private void thinWallOptimization_CheckedChanged(object sender, EventArgs e)
        {
            LocalValueChanged?.Invoke(thinWallOptimization.Tag, thinWallOptimization.Checked);
            if (thinWallOptimization.Checked)
                LocalValueChanged?.Invoke("z_seam_cross", "z_seam_cross_none");
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
