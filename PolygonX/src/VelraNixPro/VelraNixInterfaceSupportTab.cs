/*
 * A user control that edits four support interface blocks (roof, under-roof, above-bottom, bottom)
 * plus shared roof and bottom density and offset, and reports each edit through events instead of
 * writing settings itself. LoadParams fills the controls from three places: a tree node's
 * settings, the global dictionary (the nozzle for each block) and the per-nozzle dictionaries.
 * CalculateParamsFromLayerHeight instead derives preset values from the layer height and the
 * nozzle sizes. The Set* and Load* methods detach a control's handler, write the value, raise the
 * matching event by hand and reattach, so change handlers run only for user edits, and each of
 * those handlers ends in ResetToUserSupportType. The Change*EnableState methods keep the
 * enablement rules: the under-roof block depends on the roof block and the above-bottom block on
 * the bottom block.
 */
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PolygonX.view.VelraNixCommon;
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;

namespace PolygonX.view.VelraNixPro {
    /// <summary>
    /// A tab page on the interface support.
    /// </summary>
    public partial class VelraNixInterfaceSupportTab : UserControl {

        /// <summary>
        /// Set by LoadParams and true only for the root node (level 0). While it is false, the
        /// Change*EnableState methods disable every block input except height, so body and link
        /// nodes can change only heights and enable flags. It is false until the first LoadParams
        /// call.
        /// </summary>
        private bool isRootNodeLevel;
        /// <summary>
        /// The support switch that every Change*EnableState method reads.
        /// CalculateParamsFromLayerHeight sets it from its supportEnabled argument and LoadParams
        /// sets it from the node's support_enable value. SetSettingsState never writes it.
        /// </summary>
        private bool isSupportEnabled;

        /// <summary>
        /// Nozzle types by nozzle position. CalculateParamsFromLayerHeight reads entry 0 and, on
        /// multi-nozzle printers, entry 1, and turns each enum into a modifier by casting it to int
        /// and dividing by 100.
        /// </summary>
        private Presets.DataContracts.NozzleType[] nozzlesDict;
        /// <summary>
        /// Global settings keyed by control Tag. LoadParams reads each block's nozzle choice from
        /// here using the selector's Tag, for example support_roof_extruder_nr, and casts it with
        /// (int), so each of those entries must hold a boxed int.
        /// </summary>
        private Dictionary<string, PresetsValueItem> globalDict;
        /// <summary>
        /// Per-nozzle settings. The outer key is the int value of a NozzleSelectorState and the
        /// inner key is a control Tag. LoadParams picks one inner dictionary for each block from
        /// that block's selector. The LoadInterface*Params methods may rewrite its wall-count
        /// entries as ints.
        /// </summary>
        private Dictionary<int, Dictionary<string, PresetsValueItem>> extrudersDict;

        /// <summary>
        /// True for a two-nozzle printer. When true, CalculateParamsFromLayerHeight reads a second
        /// nozzle size, the Set* methods raise NozzleValueChanged for nozzle 1 as well as nozzle 0,
        /// and LoadParams leaves the nozzle selectors visible.
        /// </summary>
        private bool isMultiNozzleType;

        /// <summary>
        /// Occurs when changing the local setting value.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;

        /// <summary>
        /// Occurs when changing the common setting value.
        /// </summary>
        public event EventHandler<object> CommonValueChanged;

        /// <summary>
        /// Occurs when changing the nozzle index of a setting.
        /// </summary>
        public event EventHandler<object> NozzleIndexChanged;

        /// <summary>
        /// Occurs when changing a global setting value.
        /// </summary>
        public event EventHandler<object> GlobalValueChanged;

        /// <summary>
        /// Occurs when changing a nozzle setting value.
        /// </summary>
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;

        /// <summary>
        /// Occurs when the standard preset changes ("Custom").
        /// </summary>
        public event EventHandler StandardPresetChanged;

        /// <summary>
        /// Sets the settings to the specified state.
        /// </summary>
        /// <param name="state">Settings state.</param>
        public void SetSettingsState(bool state) {
            // With true, enablement is recomputed from the stored isSupportEnabled,
            // isRootNodeLevel and checkbox states, not from the state argument. The roof call also
            // refreshes the under-roof block, and the bottom call refreshes the above-bottom
            // block.
            if (state) {
                // Enable Support
                ChangeSupportRoofEnableState();
                ChangeSupportBottomEnableState();
            } else {
                // Support disable
                underTopBackground.WorkingArea.Controls.EnableChildren(false);
                // Only the four block panels get EnableChildren(false). The common panel with roof
                // and bottom density and offset, and the text panel, keep their current
                // enablement.
                topBackground.WorkingArea.Controls.EnableChildren(false);
                aboveBottomBackground.WorkingArea.Controls.EnableChildren(false);
                bottomBackground.WorkingArea.Controls.EnableChildren(false);
            }
        }

        /// <summary>
        /// Replaces the designer texts with Trans.T lookups for labels, checkboxes, unit suffixes
        /// and tooltips. The constructor calls it right after InitializeComponent, once all
        /// controls exist. The four blocks share the keys for line width, height, wall count and
        /// pattern and differ only in the enable checkbox key and the nozzle tooltip key.
        /// </summary>
        private void translate() {
            supportRoofEnable.Text = Trans.T("CHBX_VELRANIX_ISUPPORT_ROOF_ENABLE");
            supportRoofLineWidthLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH");
            // FixedText is the unit suffix a MyTextBox draws beside its value. Every length box
            // gets L_TASK_LENGTH_UNIT here, while the two density boxes keep the percent sign set
            // in the designer.
            supportRoofLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportRoofHeightLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_HEIGHT");
            supportRoofHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportRoofWallCountLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT");
            supportRoofPatternLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_PATTERN");

            // Under-roof block: same keys as the roof block except the enable checkbox text.
            supportUnderRoofEnable.Text = Trans.T("CHBX_VELRANIX_ISUPPORT_UNDER_ROOF_ENABLE");
            supportUnderRoofLineWidthLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH");
            supportUnderRoofLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportUnderRoofHeightLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_HEIGHT");
            supportUnderRoofHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportUnderRoofWallCountLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT");
            supportUnderRoofPatternLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_PATTERN");

            // Above-bottom block: same keys as the roof block except the enable checkbox text.
            supportAboveBottomEnable.Text = Trans.T("CHBX_VELRANIX_ISUPPORT_ABOVE_BOTTOM_ENABLE");
            supportAboveBottomLineWidthLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH");
            supportAboveBottomLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportAboveBottomHeightLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_HEIGHT");
            supportAboveBottomHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportAboveBottomWallCountLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT");
            supportAboveBottomPatternLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_PATTERN");

            // Bottom block: same keys as the roof block except the enable checkbox text.
            supportBottomEnable.Text = Trans.T("CHBX_VELRANIX_ISUPPORT_BOTTOM_ENABLE");
            supportBottomLineWidthLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_LINE_WIDTH");
            supportBottomLineWidth.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportBottomHeightLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_HEIGHT");
            supportBottomHeight.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportBottomWallCountLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_WALL_COUNT");
            supportBottomPatternLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_PATTERN");

            // Common panel. Its density and offset boxes belong to the roof and bottom sides: they
            // are wired to the roof and bottom value handlers, not to a handler of their own.
            commonCaptionLabel.Text = Trans.T("VELRANIX_ISUPPORT_COMMON");
            supportRoofOffsetLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_ROOF_OFFSET");
            supportRoofOffset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportBottomOffsetLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_BOTTOM_OFFSET");
            supportBottomOffset.FixedText = Trans.T("L_TASK_LENGTH_UNIT");
            supportRoofDensityLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_ROOF_DENSITY");
            supportBottomDensityLabel.Text = Trans.T("L_VELRANIX_ISUPPORT_BOTTOM_DENSITY");

            // Explanatory text that fills the side panel; the designer leaves this label's text
            // unset.
            iSupportText.Text = Trans.T("L_VELRANIX_ISUPPORT_TEXT");

            // Tooltips: ToolTipExtensions.SetToolTipAll is used for nozzle selectors and for text
            // and numeric inputs, and plain SetToolTip for labels, enable checkboxes and pattern
            // combo boxes. A label and its input get the same tooltip text.
            iSupportToolTip.SetToolTip(supportRoofEnable, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_ENABLE"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_ROOF_NOZZLE"));
            iSupportToolTip.SetToolTip(supportRoofLineWidthLabel, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofLineWidth, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            iSupportToolTip.SetToolTip(supportRoofHeightLabel, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofHeight, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            iSupportToolTip.SetToolTip(supportRoofWallCountLabel, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofWallCount, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            iSupportToolTip.SetToolTip(supportRoofPatternLabel, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));
            iSupportToolTip.SetToolTip(supportRoofPattern, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));

            iSupportToolTip.SetToolTip(supportUnderRoofEnable, Trans.T("TT_VELRANIX_ISUPPORT_UNDER_ROOF_ENABLE"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportUnderRoofExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_UNDER_ROOF_NOZZLE"));
            iSupportToolTip.SetToolTip(supportUnderRoofLineWidthLabel, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportUnderRoofLineWidth, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            iSupportToolTip.SetToolTip(supportUnderRoofHeightLabel, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportUnderRoofHeight, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            iSupportToolTip.SetToolTip(supportUnderRoofWallCountLabel, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportUnderRoofWallCount, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            iSupportToolTip.SetToolTip(supportUnderRoofPatternLabel, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));
            iSupportToolTip.SetToolTip(supportUnderRoofPattern, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));

            iSupportToolTip.SetToolTip(supportAboveBottomEnable, Trans.T("TT_VELRANIX_ISUPPORT_ABOVE_BOTTOM_ENABLE"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportAboveBottomExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_ABOVE_BOTTOM_NOZZLE"));
            iSupportToolTip.SetToolTip(supportAboveBottomLineWidthLabel, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportAboveBottomLineWidth, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            iSupportToolTip.SetToolTip(supportAboveBottomHeightLabel, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportAboveBottomHeight, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            iSupportToolTip.SetToolTip(supportAboveBottomWallCountLabel, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportAboveBottomWallCount, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            iSupportToolTip.SetToolTip(supportAboveBottomPatternLabel, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));
            iSupportToolTip.SetToolTip(supportAboveBottomPattern, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));

            iSupportToolTip.SetToolTip(supportBottomEnable, Trans.T("TT_VELRANIX_ISUPPORT_BOTTOM_ENABLE"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomExtruderNozzle, Trans.T("TT_VELRANIX_SUPPORT_BOTTOM_NOZZLE"));
            iSupportToolTip.SetToolTip(supportBottomLineWidthLabel, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomLineWidth, Trans.T("TT_VELRANIX_ISUPPORT_LINE_WIDTH"));
            iSupportToolTip.SetToolTip(supportBottomHeightLabel, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomHeight, Trans.T("TT_VELRANIX_ISUPPORT_HEIGHT"));
            iSupportToolTip.SetToolTip(supportBottomWallCountLabel, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomWallCount, Trans.T("TT_VELRANIX_ISUPPORT_WALL_COUNT"));
            iSupportToolTip.SetToolTip(supportBottomPatternLabel, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));
            iSupportToolTip.SetToolTip(supportBottomPattern, Trans.T("TT_VELRANIX_ISUPPORT_PATTERN"));

            iSupportToolTip.SetToolTip(supportRoofOffsetLabel, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_OFFSET"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofOffset, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_OFFSET"));
            iSupportToolTip.SetToolTip(supportBottomOffsetLabel, Trans.T("TT_VELRANIX_ISUPPORT_BOTTOM_OFFSET"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomOffset, Trans.T("TT_VELRANIX_ISUPPORT_BOTTOM_OFFSET"));
            iSupportToolTip.SetToolTip(supportRoofDensityLabel, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_DENSITY"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportRoofDensity, Trans.T("TT_VELRANIX_ISUPPORT_ROOF_DENSITY"));
            iSupportToolTip.SetToolTip(supportBottomDensityLabel, Trans.T("TT_VELRANIX_ISUPPORT_BOTTOM_DENSITY"));
            ToolTipExtensions.SetToolTipAll(iSupportToolTip, supportBottomDensity, Trans.T("TT_VELRANIX_ISUPPORT_BOTTOM_DENSITY"));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VelraNixInterfaceSupportTab"/> class.
        /// </summary>
        /// <param name="nozzlesType">The type of nozzles on the printer.</param>
        /// <param name="nozzles">Index of nozzles.</param>
        /// <param name="global">Dictionary of global settings.</param>
        /// <param name="extruders">The dictionary of settings by nozzle.</param>
        public VelraNixInterfaceSupportTab(bool nozzlesType, Presets.DataContracts.NozzleType[] nozzles, Dictionary<string, PresetsValueItem> global, Dictionary<int, Dictionary<string, PresetsValueItem>> extruders) {
            // InitializeComponent must run first so translate finds the controls. The dictionaries
            // stored afterwards are not read until LoadParams or CalculateParamsFromLayerHeight.
            InitializeComponent();
            translate();

            this.isMultiNozzleType = nozzlesType;
            this.nozzlesDict = nozzles;
            this.globalDict = global;
            this.extrudersDict = extruders;

            #region Support infilll pattern
            // Each of the four pattern boxes gets the same list, in the order
            // SlicingUtils.SupportInterfacePatternsList yields it. Later code filters Items with
            // OfType<PresetsComboBoxItem> and matches on Value in SetSupportInterfacePattern and
            // on PatternName in the LoadInterface*Params methods, so code can only select items of
            // that type.
            supportRoofPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportInterfacePatternsList) {
                supportRoofPattern.Items.Add(item.Value);
            }
            supportUnderRoofPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportInterfacePatternsList) {
                supportUnderRoofPattern.Items.Add(item.Value);
            }
            supportAboveBottomPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportInterfacePatternsList) {
                supportAboveBottomPattern.Items.Add(item.Value);
            }
            supportBottomPattern.Items.Clear();
            foreach (var item in SlicingUtils.SupportInterfacePatternsList) {
                supportBottomPattern.Items.Add(item.Value);
            }
            #endregion
        }

        /// <summary>
        /// Calculation of dependent parameters from the layer height.
        /// </summary>
        /// <param name="layerHeight">Layer height.</param>
        /// <param name="supportType">The type of support.</param>
        /// <param name="supportEnabled">The state of the support switch.</param>
        public void CalculateParamsFromLayerHeight(float layerHeight, int supportType, bool supportEnabled) {
            // Drawing stays suspended for the whole batch of writes and is resumed at the end,
            // after enablement has been recomputed.
            ControlHelper.SuspendDrawing(this);

            // Stored so the enable-state expressions below and the Change*EnableState calls at the
            // end use the caller's switch.
            this.isSupportEnabled = supportEnabled;

            float layerHeightCalcValue = layerHeight;
            // The modifier is the enum's int value divided by 100. For an enum value of 40 it is
            // 0.4. The print modifier always comes from the first nozzle.
            float nozzlePrintModifier = ((int)nozzlesDict[0]) / 100.0f;
            // On a single-nozzle printer the support modifier equals the print modifier, so both
            // entries of each width, offset and density pair below are equal.
            float nozzleSupportModifier = nozzlePrintModifier;

            // Multi-nozzle printers take the support modifier from the second nozzle instead.
            if (isMultiNozzleType) {
                nozzleSupportModifier = ((int)nozzlesDict[1]) / 100.0f;
            }

            // Quadratic in layer height: width = (2.22 / m) * h * h - 2.22 * h + 1.66 * m, because
            // the factor m / m in the middle term is 1 for any non-zero m. With m = 0.4 and h =
            // 0.2: 5.55 * 0.04 = 0.222, minus 0.444, plus 0.664, gives 0.442. A nozzle value of 0
            // makes m zero and the first term infinite.
            float baseSupportLineWidth = (2.22f / nozzlePrintModifier) * layerHeightCalcValue * layerHeightCalcValue - (2.22f * nozzlePrintModifier / nozzlePrintModifier) * layerHeightCalcValue + 1.66f * nozzlePrintModifier;
            // Same formula with the support modifier. Each Set* call below receives both widths,
            // shows the one at its nozzleIndex and reports both.
            float baseSupportSecondaryLineWidth = (2.22f / nozzleSupportModifier) * layerHeightCalcValue * layerHeightCalcValue - (2.22f * nozzleSupportModifier / nozzleSupportModifier) * layerHeightCalcValue + 1.66f * nozzleSupportModifier;

            // supportType selects a preset. Cases 0 to 3 set nozzle, enable flags, widths,
            // heights, wall counts, patterns, offsets and densities. Any other value, including
            // the -1 that ResetToUserSupportType reports, only sets enable flags and leaves the
            // user's values in place.
            switch (supportType) {
                case 0: {
                        #region Support PLA
                        // Case 0 keeps every block on the first nozzle, and each width, offset and
                        // density shows the print-nozzle value (index 0).
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, NozzleSelectorState.nssFirst);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, NozzleSelectorState.nssFirst);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, NozzleSelectorState.nssFirst);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, NozzleSelectorState.nssFirst);

                        // Only roof and bottom get checked, and only while support is on.
                        // Under-roof and above-bottom get false whether or not support is on.
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isSupportEnabled ? false : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isSupportEnabled ? false : false);

                        // Both widths are passed so the setter can report each nozzle's own value.
                        // Index 0 picks the one shown in the box.
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);
                        
                        // Every block is seven layers thick: 7 * 0.2 = 1.4 for 0.2 layers. The
                        // designer gives the height boxes a range of 0 to 15.
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, (7f * layerHeight));

                        // Wall counts and patterns are fixed Utils constants. Cases 2 and 3 use
                        // the Soluble wall-count constants instead.
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCount);

                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        // The offset is four line widths: 4 * 0.442 = 1.768 for the example width
                        // above. Only roof and bottom have offset and density boxes, so under-roof
                        // and above-bottom get no call here.
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, new[] { (4 * baseSupportLineWidth), (4 * baseSupportSecondaryLineWidth) }, 0);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, new[] { (4 * baseSupportLineWidth), (4 * baseSupportSecondaryLineWidth) }, 0);

                        // Density drops by 10 per unit of modifier: 100 - 10 * 0.4 = 96.
                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, new[] { 100 - (10 * nozzlePrintModifier), 100 - (10 * nozzleSupportModifier) }, 0);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, new[] { 100 - (10 * nozzlePrintModifier), 100 - (10 * nozzleSupportModifier) }, 0);
                        #endregion
                        break;
                    }

                case 1: {
                        #region Support ABS
                        // Case 1 moves every block to the second nozzle and shows the
                        // support-nozzle values (index 1). Everything else matches case 0.
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, NozzleSelectorState.nssSecond);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isSupportEnabled ? false : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isSupportEnabled ? false : false);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);
                        
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, (7f * layerHeight));

                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCount);

                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, new[] { 4 * baseSupportLineWidth, 4 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, new[] { 4 * baseSupportLineWidth, 4 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, new[] { 100 - (10 * nozzlePrintModifier), 100 - (10 * nozzleSupportModifier) }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, new[] { 100 - (10 * nozzlePrintModifier), 100 - (10 * nozzleSupportModifier) }, 1);
                        #endregion
                        break;
                    }

                case 2: {
                        #region Support PVA
                        // Case 2 also uses the second nozzle. Roof and bottom are five layers
                        // thick (5 * 0.2 = 1.0), offsets are two line widths, densities are a
                        // fixed 100 for both nozzles, and wall counts use the Soluble constants.
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, NozzleSelectorState.nssSecond);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isSupportEnabled ? false : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isSupportEnabled ? false : false);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, (5f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, (5f * layerHeight));

                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCountSoluble);

                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        // Two line widths: 2 * 0.442 = 0.884 for the example width.
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, new[] { 2 * baseSupportLineWidth, 2 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, new[] { 2 * baseSupportLineWidth, 2 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, new[] { 100f, 100f }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, new[] { 100f, 100f }, 1);
                        #endregion
                        break;
                    }

                case 3: {
                        #region Support PLA-ABS
                        // Case 3 splits the nozzles: roof and bottom on the second nozzle,
                        // under-roof and above-bottom on the first. Each width call uses the index
                        // of the nozzle its block was just given.
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, NozzleSelectorState.nssFirst);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, NozzleSelectorState.nssFirst);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, NozzleSelectorState.nssSecond);

                        // This is the only preset that checks all four blocks, while support is
                        // on.
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, isSupportEnabled ? true : false);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isSupportEnabled ? true : false);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 0);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, new[] { baseSupportLineWidth, baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, (5f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, (7f * layerHeight));
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, (5f * layerHeight));

                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCountSoluble);

                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, new[] { 2 * baseSupportLineWidth, 2 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, new[] { 2 * baseSupportLineWidth, 2 * baseSupportSecondaryLineWidth }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, new[] { 100f, 100f }, 1);

                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, new[] { 100f, 100f }, 1);
                        #endregion
                        break;
                    }

                default: {
                        #region Support custom
                        // Enable flags only, with the same roof-and-bottom pattern as cases 0 to
                        // 2. Nozzles and values keep what the user set.
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, isSupportEnabled ? true : false);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isSupportEnabled ? false : false);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, isSupportEnabled ? true : false);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isSupportEnabled ? false : false);
                        #endregion
                        break;
                    }
            }

            // Run last because the SetSupportInterfaceEnableState calls above change Checked with
            // the checkbox handlers detached, so nothing has refreshed enablement yet.
            ChangeSupportRoofEnableState();
            ChangeSupportBottomEnableState();
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Changes the state of the nozzle of the specified block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="nozzleState">New nozzle.</param>
        public void SetSupportInterfaceNozzle(SupportInterfaceBlock blockType, NozzleSelectorState nozzleState) {
            // Picks the selector for the block. The same four-way mapping from block to control is
            // repeated in each setter below.
            NozzleSelector con = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        con = supportRoofExtruderNozzle;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        con = supportUnderRoofExtruderNozzle;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        con = supportAboveBottomExtruderNozzle;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        con = supportBottomExtruderNozzle;
                        break;
                    }
            }

            // The handler is detached while State is set, so global_NSValueChanged and its
            // ResetToUserSupportType call do not run for a change made by code. NozzleIndexChanged
            // is raised here instead, with the selector's Tag as sender and the state's int value
            // as the argument.
            con.ValueChanged -= global_NSValueChanged;
            con.State = nozzleState;
            NozzleIndexChanged?.Invoke(con.Tag, (int)con.State);
            con.ValueChanged += global_NSValueChanged;
        }

        /// <summary>
        /// Sets the state of parts of the printing support interface.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="enableState">Part Status.</param>
        public void SetSupportInterfaceEnableState(SupportInterfaceBlock blockType, bool enableState) {
            // The checkbox and its handler are chosen together so that the same delegate the
            // designer subscribed is removed and added back.
            CustomCheckBox cb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        cb = supportRoofEnable;
                        handler = supportRoofEnable_CheckedChanged;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        cb = supportUnderRoofEnable;
                        handler = supportUnderRoofEnable_CheckedChanged;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        cb = supportAboveBottomEnable;
                        handler = supportAboveBottomEnable_CheckedChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        cb = supportBottomEnable;
                        handler = supportBottomEnable_CheckedChanged;
                        break;
                    }
            }

            // Same detach, set, report, reattach order as the other setters. Listeners get the new
            // Checked value through LocalValueChanged, but the checkbox handler does not run, and
            // enablement is left for the caller to refresh.
            cb.CheckedChanged -= handler;
            cb.Checked = enableState;
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            cb.CheckedChanged += handler;
        }

        /// <summary>
        /// Sets the line width value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="width">Line width value.</param>
        /// <param name="nozzleIndex">The index of the nozzle to which the setting belongs.</param>
        public void SetSupportInterfaceLineWidth(SupportInterfaceBlock blockType, float[] width, int nozzleIndex) {
            // The width box shares its block's value handler, which is also wired to the roof and
            // bottom offset and density boxes.
            MyTextBox tb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        tb = supportRoofLineWidth;
                        handler = extruderRoof_ValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        tb = supportUnderRoofLineWidth;
                        handler = extruderUnderRoof_ValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        tb = supportAboveBottomLineWidth;
                        handler = extruderAboveBottom_ValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        tb = supportBottomLineWidth;
                        handler = extruderBottom_ValueChanged;
                        break;
                    }
            }

            tb.ValueChanged -= handler;
            // Only width[nozzleIndex] is shown. CalculateParamsFromLayerHeight passes the index of
            // the nozzle it just gave the block.
            tb.Value = (decimal)width[nozzleIndex];

            // Both entries are reported: nozzle 0 whenever anyone listens, and nozzle 1 only on
            // multi-nozzle printers. Each nozzle's dictionary thus gets its own width, even though
            // the box shows only one of them.
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = width[0] });
            if (isMultiNozzleType) NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = width[1] });

            tb.ValueChanged += handler;
        }

        /// <summary>
        /// Sets the block height value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="roofHeight">Block height value.</param>
        public void SetSupportInterfaceRoofHeight(SupportInterfaceBlock blockType, float roofHeight) {
            // Despite its name, this sets the height of any of the four blocks. Heights are
            // per-node settings, so it raises LocalValueChanged instead of NozzleValueChanged.
            MyTextBox tb = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        tb = supportRoofHeight;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        tb = supportUnderRoofHeight;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        tb = supportAboveBottomHeight;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        tb = supportBottomHeight;
                        break;
                    }
            }

            tb.ValueChanged -= local_ValueChanged;
            tb.Value = (decimal)roofHeight;
            // The event carries tb.Value read back after the assignment, so listeners get what the
            // control holds rather than the float argument.
            LocalValueChanged?.Invoke(tb.Tag, (float)tb.Value);
            tb.ValueChanged += local_ValueChanged;
        }

        /// <summary>
        /// Sets the wall count value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="wallCount">Wall count value.</param>
        public void SetSupportInterfaceWallCount(SupportInterfaceBlock blockType, int wallCount) {
            // Wall counts go to MyNumericUpDown boxes, which the designer limits to 0 to 50, and
            // are reported as ints.
            MyNumericUpDown tb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        tb = supportRoofWallCount;
                        handler = extruderRoof_IntValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        tb = supportUnderRoofWallCount;
                        handler = extruderUnderRoof_IntValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        tb = supportAboveBottomWallCount;
                        handler = extruderAboveBottom_IntValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        tb = supportBottomWallCount;
                        handler = extruderBottom_IntValueChanged;
                        break;
                    }
            }

            tb.ValueChanged -= handler;
            tb.Value = (decimal)wallCount;
            // The same count is reported for nozzle 0 and, on multi-nozzle printers, for nozzle 1.
            // Width, offset and density instead take a separate value for each nozzle.
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = wallCount });
            if (isMultiNozzleType) NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = wallCount });

            tb.ValueChanged += handler;
        }

        /// <summary>
        /// Sets the pattern value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="patternIndex">The index of the pattern of filling support structure.</param>
        public void SetSupportInterfacePattern(SupportInterfaceBlock blockType, int patternIndex) {
            // Each pattern box is paired with its block's SelectedIndexChanged handler.
            CustomComboBoxBN cb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        cb = supportRoofPattern;
                        handler = extruderRoof_SelectedIndexChanged;
                        break;
                    }

                case SupportInterfaceBlock.UnderRoof: {
                        cb = supportUnderRoofPattern;
                        handler = extruderUnderRoof_SelectedIndexChanged;
                        break;
                    }

                case SupportInterfaceBlock.AboveBottom: {
                        cb = supportAboveBottomPattern;
                        handler = extruderAboveBottom_SelectedIndexChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        cb = supportBottomPattern;
                        handler = extruderBottom_SelectedIndexChanged;
                        break;
                    }
            }

            cb.SelectedIndexChanged -= handler;
            // The item is found by its Value matching patternIndex, not by its position in the
            // list, and SingleOrDefault expects at most one match. The reported value is the
            // item's PatternName string, the same key the LoadInterface*Params methods use to find
            // the item again.
            cb.SelectedItem = cb.Items.OfType<PresetsComboBoxItem>().Where(x => x.Value == patternIndex).SingleOrDefault();
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            if (isMultiNozzleType) NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            cb.SelectedIndexChanged += handler;
        }

        /// <summary>
        /// Sets the offset value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="offset">Offset value.</param>
        /// <param name="nozzleIndex">The index of the nozzle to which the setting belongs.</param>
        public void SetSupportInterfaceOffset(SupportInterfaceBlock blockType, float[] offset, int nozzleIndex) {
            // Only roof and bottom have offset boxes. For UnderRoof or AboveBottom, tb stays null
            // and the null check below skips all work.
            MyTextBox tb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        tb = supportRoofOffset;
                        handler = extruderRoof_ValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        tb = supportBottomOffset;
                        handler = extruderBottom_ValueChanged;
                        break;
                    }
            }

            if (tb != null) {
                tb.ValueChanged -= handler;
                // The designer gives offset boxes one decimal place and a range of 0 to 120.
                tb.Value = (decimal)offset[nozzleIndex];

                // As with width, the box shows one nozzle's offset, but both nozzles' values are
                // reported.
                NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = offset[0] });
                if (isMultiNozzleType) NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = offset[1] });
                tb.ValueChanged += handler;
            }
        }

        /// <summary>
        /// Sets the density value for the specified interface block.
        /// </summary>
        /// <param name="blockType">Interface block type.</param>
        /// <param name="density">Density value.</param>
        /// <param name="nozzleIndex">The index of the nozzle to which the setting belongs.</param>
        public void SetSupportInterfaceDensity(SupportInterfaceBlock blockType, float[] density, int nozzleIndex) {
            // Same shape as SetSupportInterfaceOffset: only roof and bottom are handled, and other
            // blocks are ignored.
            MyTextBox tb = null;
            EventHandler handler = null;
            switch (blockType) {
                case SupportInterfaceBlock.Roof: {
                        tb = supportRoofDensity;
                        handler = extruderRoof_ValueChanged;
                        break;
                    }

                case SupportInterfaceBlock.Bottom: {
                        tb = supportBottomDensity;
                        handler = extruderBottom_ValueChanged;
                        break;
                    }
            }

            if (tb != null) {
                tb.ValueChanged -= handler;
                // Density boxes take whole percents (no decimal places, range 0 to 100). The case
                // 0 result of 96 fits as is.
                tb.Value = (decimal)density[nozzleIndex];

                NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 0, Value = density[0] });
                if (isMultiNozzleType) NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = 1, Value = density[1] });
                tb.ValueChanged += handler;
            }
        }

        /// <summary>
        /// Loads tab settings.
        /// </summary>
        /// <param name="node">A node with a set of settings.</param>
        public void LoadParams(TreeListViewNode node) {
            // Controls are filled from three sources. The node's values give enable flags, heights
            // and support_enable. globalDict gives each block's nozzle. The extrudersDict entry
            // picked by that nozzle gives width, wall count, pattern, offset and density. Each
            // value write happens with the control's handler detached.
            ControlHelper.SuspendDrawing(this);

            object val = null;

            // We collect a list of settings for redistribution.
            Dictionary<string, PresetsValueItem> values = null;

            // Tree depth decides where values come from: 0 is the root whose Tag is the settings
            // dictionary, 1 is a body whose STL keeps its own overrides at index 0, and 2 is a
            // link under a body. Only these depths assign values, and the lookups below need it
            // set.
            int level = node.Level;
            switch (level) {
                // Root node
                case 0: {
                        // The root node unlocks the per-nozzle inputs through isRootNodeLevel.
                        this.isRootNodeLevel = true;
                        values = node.Tag as Dictionary<string, PresetsValueItem>;
                        break;
                    }

                // Body node
                case 1: {
                        // Any non-root node locks the per-nozzle inputs. The Tag must be an STL,
                        // and entry 0 of its override list holds the body's own values.
                        this.isRootNodeLevel = false;
                        values = (node.Tag as STL).meshesVelraNixOverrides[0];
                        break;
                    }

                // Link node
                case 2: {
                        this.isRootNodeLevel = false;
                        STL parentObj = node.Parent.Tag as STL;
                        // Index 0 of meshesVelraNixOverrides belongs to the body itself, so a link
                        // at child Index i reads entry i + 1. For example, the second link (Index
                        // 1) reads entry 2. The parent's Tag must be an STL.
                        values = parentObj.meshesVelraNixOverrides[node.Index + 1];
                        break;
                    }
            }

            // Support counts as enabled unless the node holds a non-null support_enable. The key
            // must exist in values, or the indexer throws KeyNotFoundException.
            isSupportEnabled = true;

            if (values["support_enable"].Value != null)
                isSupportEnabled = (bool)values["support_enable"].Value;

            #region Support infill - Roof
            // The nozzle state comes from globalDict, not from the node, so every node shares it.
            // It is set before LoadInterfaceRoofParams because its int value chooses the
            // dictionary: a stored 1 becomes (NozzleSelectorState)1 and loads extrudersDict[1].
            supportRoofExtruderNozzle.ValueChanged -= global_NSValueChanged;
            val = globalDict[(string)supportRoofExtruderNozzle.Tag].Value;
            supportRoofExtruderNozzle.State = (NozzleSelectorState)(int)val;
            supportRoofExtruderNozzle.ValueChanged += global_NSValueChanged;

            // Single-nozzle printers hide the selector but still load through its state, so that
            // state must name a key that exists in extrudersDict.
            if (!isMultiNozzleType) supportRoofExtruderNozzle.Visible = false;

            LoadInterfaceRoofParams(extrudersDict[(int)supportRoofExtruderNozzle.State]);
            #endregion

            #region Support infill - Under roof
            // Same sequence for the under-roof block, with its own selector and nozzle dictionary.
            supportUnderRoofExtruderNozzle.ValueChanged -= global_NSValueChanged;
            val = globalDict[(string)supportUnderRoofExtruderNozzle.Tag].Value;
            supportUnderRoofExtruderNozzle.State = (NozzleSelectorState)(int)val;
            supportUnderRoofExtruderNozzle.ValueChanged += global_NSValueChanged;

            if (!isMultiNozzleType) supportUnderRoofExtruderNozzle.Visible = false;

            LoadInterfaceUnderRoofParams(extrudersDict[(int)supportUnderRoofExtruderNozzle.State]);
            #endregion

            #region Support infill - Above bottom
            // Same sequence for the above-bottom block.
            supportAboveBottomExtruderNozzle.ValueChanged -= global_NSValueChanged;
            val = globalDict[(string)supportAboveBottomExtruderNozzle.Tag].Value;
            supportAboveBottomExtruderNozzle.State = (NozzleSelectorState)(int)val;
            supportAboveBottomExtruderNozzle.ValueChanged += global_NSValueChanged;

            if (!isMultiNozzleType) supportAboveBottomExtruderNozzle.Visible = false;

            LoadInterfaceAboveBottomParams(extrudersDict[(int)supportAboveBottomExtruderNozzle.State]);
            #endregion

            #region Support infill - Bottom
            // Same sequence for the bottom block, which also loads the common bottom density and
            // offset.
            supportBottomExtruderNozzle.ValueChanged -= global_NSValueChanged;
            val = globalDict[(string)supportBottomExtruderNozzle.Tag].Value;
            supportBottomExtruderNozzle.State = (NozzleSelectorState)(int)val;
            supportBottomExtruderNozzle.ValueChanged += global_NSValueChanged;

            if (!isMultiNozzleType) supportBottomExtruderNozzle.Visible = false;

            LoadInterfaceBottomParams(extrudersDict[(int)supportBottomExtruderNozzle.State]);
            #endregion

            // A null value puts the checkbox into mixed mode and leaves Checked as it was. A
            // non-null value must be a boxed bool. The Change*EnableState methods treat mixed the
            // same as checked.
            supportRoofEnable.CheckedChanged -= supportRoofEnable_CheckedChanged;
            val = values[supportRoofEnable.Tag as string].Value;
            supportRoofEnable.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportRoofEnable.Checked = (bool)val;
            supportRoofEnable.CheckedChanged += supportRoofEnable_CheckedChanged;

            supportUnderRoofEnable.CheckedChanged -= supportUnderRoofEnable_CheckedChanged;
            val = values[supportUnderRoofEnable.Tag as string].Value;
            supportUnderRoofEnable.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportUnderRoofEnable.Checked = (bool)val;
            supportUnderRoofEnable.CheckedChanged += supportUnderRoofEnable_CheckedChanged;

            supportAboveBottomEnable.CheckedChanged -= supportAboveBottomEnable_CheckedChanged;
            val = values[supportAboveBottomEnable.Tag as string].Value;
            supportAboveBottomEnable.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportAboveBottomEnable.Checked = (bool)val;
            supportAboveBottomEnable.CheckedChanged += supportAboveBottomEnable_CheckedChanged;

            supportBottomEnable.CheckedChanged -= supportBottomEnable_CheckedChanged;
            val = values[supportBottomEnable.Tag as string].Value;
            supportBottomEnable.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportBottomEnable.Checked = (bool)val;
            supportBottomEnable.CheckedChanged += supportBottomEnable_CheckedChanged;

            // Heights are per-node too. A non-null value must be a boxed float, because it is
            // unboxed with (float) before the decimal conversion.
            supportRoofHeight.ValueChanged -= local_ValueChanged;
            val = values[supportRoofHeight.Tag as string].Value;
            supportRoofHeight.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportRoofHeight.Value = (decimal)((float)val);
            supportRoofHeight.ValueChanged += local_ValueChanged;

            supportUnderRoofHeight.ValueChanged -= local_ValueChanged;
            val = values[supportUnderRoofHeight.Tag as string].Value;
            supportUnderRoofHeight.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportUnderRoofHeight.Value = (decimal)((float)val);
            supportUnderRoofHeight.ValueChanged += local_ValueChanged;

            supportAboveBottomHeight.ValueChanged -= local_ValueChanged;
            val = values[supportAboveBottomHeight.Tag as string].Value;
            supportAboveBottomHeight.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportAboveBottomHeight.Value = (decimal)((float)val);
            supportAboveBottomHeight.ValueChanged += local_ValueChanged;

            supportBottomHeight.ValueChanged -= local_ValueChanged;
            val = values[supportBottomHeight.Tag as string].Value;
            supportBottomHeight.IsMixedMode = (val == null) ? true : false;
            if (val != null) supportBottomHeight.Value = (decimal)((float)val);
            supportBottomHeight.ValueChanged += local_ValueChanged;

            // Refreshed after all values are in place. If roof or bottom ends up unchecked and not
            // mixed, or support is off, this clears the dependent under-roof or above-bottom
            // checkbox while that checkbox's handler is attached, so loading can raise
            // LocalValueChanged and ResetToUserSupportType through that path.
            ChangeSupportRoofEnableState();
            ChangeSupportBottomEnableState();
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Loads the parameters of the roof interface block.
        /// </summary>
        /// <param name="extruder">Dictionary of settings.</param>
        public void LoadInterfaceRoofParams(Dictionary<string, PresetsValueItem> extruder) {
            // The roof block and the common roof density and offset all read from one nozzle
            // dictionary, the one chosen by the roof selector, each by its control's Tag.
            object val = null;  // Value of the setting.

            // Density
            supportRoofDensity.ValueChanged -= extruderRoof_ValueChanged;
            val = extruder[(string)supportRoofDensity.Tag].Value;
            // Density, offset and width entries must be boxed floats; unboxing any other type with
            // (float) throws InvalidCastException.
            supportRoofDensity.Value = (decimal)((float)val);
            supportRoofDensity.ValueChanged += extruderRoof_ValueChanged;

            // Offset
            supportRoofOffset.ValueChanged -= extruderRoof_ValueChanged;
            val = extruder[(string)supportRoofOffset.Tag].Value;
            supportRoofOffset.Value = (decimal)((float)val);
            supportRoofOffset.ValueChanged += extruderRoof_ValueChanged;

            // Line width
            supportRoofLineWidth.ValueChanged -= extruderRoof_ValueChanged;
            val = extruder[(string)supportRoofLineWidth.Tag].Value;
            supportRoofLineWidth.Value = (decimal)((float)val);
            supportRoofLineWidth.ValueChanged += extruderRoof_ValueChanged;

            // Wall count
            supportRoofWallCount.ValueChanged -= extruderRoof_IntValueChanged;
            val = extruder[(string)supportRoofWallCount.Tag].Value;
            // Wall counts may be stored as int or as float. A float is truncated toward zero (2.0
            // and 2.9 both become 2) and written back as an int PresetsValueItem, so later loads
            // take the int branch. Any other type throws at the float unboxing.
            int ival = 0;
            if (val is int) {
                ival = (int)val;
            } else {
                ival = (int)((float)val);
                extruder[(string)supportRoofWallCount.Tag] = new PresetsValueItem(ival);
            }
            supportRoofWallCount.Value = (decimal)ival;
            supportRoofWallCount.ValueChanged += extruderRoof_IntValueChanged;

            // Pattern
            supportRoofPattern.SelectedIndexChanged -= extruderRoof_SelectedIndexChanged;
            val = extruder[(string)supportRoofPattern.Tag].Value;
            // The pattern is matched by PatternName. If nothing matches, the previous selection
            // stays. FirstOrDefault takes the first of duplicate names.
            var item = supportRoofPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)val).FirstOrDefault();
            if (item != null) {
                supportRoofPattern.SelectedItem = item;
            }
            supportRoofPattern.SelectedIndexChanged += extruderRoof_SelectedIndexChanged;
        }

        /// <summary>
        /// Loads the parameters of the under-roof interface block.
        /// </summary>
        /// <param name="extruder">Dictionary of settings.</param>
        public void LoadInterfaceUnderRoofParams(Dictionary<string, PresetsValueItem> extruder) {
            // Under-roof has no density or offset boxes, so only width, wall count and pattern are
            // loaded, from the dictionary of the under-roof selector.
            object val = null;  // Value of the setting.

            // Line width
            supportUnderRoofLineWidth.ValueChanged -= extruderUnderRoof_ValueChanged;
            val = extruder[(string)supportUnderRoofLineWidth.Tag].Value;
            supportUnderRoofLineWidth.Value = (decimal)((float)val);
            supportUnderRoofLineWidth.ValueChanged += extruderUnderRoof_ValueChanged;

            // Wall count
            supportUnderRoofWallCount.ValueChanged -= extruderUnderRoof_IntValueChanged;
            val = extruder[(string)supportUnderRoofWallCount.Tag].Value;
            int ival = 0;
            if (val is int) {
                ival = (int)val;
            } else {
                ival = (int)((float)val);
                // Same normalisation to int as in the roof block, written into this nozzle's
                // dictionary.
                extruder[(string)supportUnderRoofWallCount.Tag] = new PresetsValueItem(ival);
            }
            supportUnderRoofWallCount.Value = (decimal)ival;
            supportUnderRoofWallCount.ValueChanged += extruderUnderRoof_IntValueChanged;

            // Pattern
            supportUnderRoofPattern.SelectedIndexChanged -= extruderUnderRoof_SelectedIndexChanged;
            val = extruder[(string)supportUnderRoofPattern.Tag].Value;
            var item = supportUnderRoofPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)val).FirstOrDefault();
            if (item != null) {
                supportUnderRoofPattern.SelectedItem = item;
            }
            supportUnderRoofPattern.SelectedIndexChanged += extruderUnderRoof_SelectedIndexChanged;
        }

        /// <summary>
        /// Loads the parameters of the above-bottom interface block.
        /// </summary>
        /// <param name="extruder">Dictionary of settings.</param>
        public void LoadInterfaceAboveBottomParams(Dictionary<string, PresetsValueItem> extruder) {
            // Same fields as the under-roof block, read from the dictionary chosen by the
            // above-bottom selector.
            object val = null;  // Value of the setting.

            // Line width
            supportAboveBottomLineWidth.ValueChanged -= extruderAboveBottom_ValueChanged;
            val = extruder[(string)supportAboveBottomLineWidth.Tag].Value;
            supportAboveBottomLineWidth.Value = (decimal)((float)val);
            supportAboveBottomLineWidth.ValueChanged += extruderAboveBottom_ValueChanged;

            // Wall count
            supportAboveBottomWallCount.ValueChanged -= extruderAboveBottom_IntValueChanged;
            val = extruder[(string)supportAboveBottomWallCount.Tag].Value;
            int ival = 0;
            if (val is int) {
                ival = (int)val;
            } else {
                ival = (int)((float)val);
                extruder[(string)supportAboveBottomWallCount.Tag] = new PresetsValueItem(ival);
            }
            supportAboveBottomWallCount.Value = (decimal)ival;
            supportAboveBottomWallCount.ValueChanged += extruderAboveBottom_IntValueChanged;

            // Pattern
            supportAboveBottomPattern.SelectedIndexChanged -= extruderAboveBottom_SelectedIndexChanged;
            val = extruder[(string)supportAboveBottomPattern.Tag].Value;
            var item = supportAboveBottomPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)val).FirstOrDefault();
            if (item != null) {
                supportAboveBottomPattern.SelectedItem = item;
            }
            supportAboveBottomPattern.SelectedIndexChanged += extruderAboveBottom_SelectedIndexChanged;
        }

        /// <summary>
        /// Loads the parameters of the bottom interface block.
        /// </summary>
        /// <param name="extruder">Dictionary of settings.</param>
        public void LoadInterfaceBottomParams(Dictionary<string, PresetsValueItem> extruder) {
            // Mirror of LoadInterfaceRoofParams for the bottom block and the common bottom density
            // and offset.
            object val = null;  // Value of the setting.

            // Density
            supportBottomDensity.ValueChanged -= extruderBottom_ValueChanged;
            val = extruder[(string)supportBottomDensity.Tag].Value;
            supportBottomDensity.Value = (decimal)((float)val);
            supportBottomDensity.ValueChanged += extruderBottom_ValueChanged;

            // Offset
            supportBottomOffset.ValueChanged -= extruderBottom_ValueChanged;
            val = extruder[(string)supportBottomOffset.Tag].Value;
            supportBottomOffset.Value = (decimal)((float)val);
            supportBottomOffset.ValueChanged += extruderBottom_ValueChanged;

            // Line width
            supportBottomLineWidth.ValueChanged -= extruderBottom_ValueChanged;
            val = extruder[(string)supportBottomLineWidth.Tag].Value;
            supportBottomLineWidth.Value = (decimal)((float)val);
            supportBottomLineWidth.ValueChanged += extruderBottom_ValueChanged;

            // Wall count
            supportBottomWallCount.ValueChanged -= extruderBottom_IntValueChanged;
            val = extruder[(string)supportBottomWallCount.Tag].Value;
            int ival = 0;
            if (val is int) {
                ival = (int)val;
            } else {
                ival = (int)((float)val);
                extruder[(string)supportBottomWallCount.Tag] = new PresetsValueItem(ival);
            }
            supportBottomWallCount.Value = (decimal)ival;
            supportBottomWallCount.ValueChanged += extruderBottom_IntValueChanged;

            // Pattern
            supportBottomPattern.SelectedIndexChanged -= extruderBottom_SelectedIndexChanged;
            val = extruder[(string)supportBottomPattern.Tag].Value;
            var item = supportBottomPattern.Items.OfType<PresetsComboBoxItem>().Where(x => x.PatternName == (string)val).FirstOrDefault();
            if (item != null) {
                supportBottomPattern.SelectedItem = item;
            }
            supportBottomPattern.SelectedIndexChanged += extruderBottom_SelectedIndexChanged;
        }

        /// <summary>
        /// Resets the settings support to the user state.
        /// </summary>
        public void ResetToUserSupportType() {
            // Every change handler ends here. It reports support_type_selection as -1 through
            // CommonValueChanged, then raises StandardPresetChanged with this control as sender,
            // so any manual edit moves away from the fixed presets. The Set* and Load* methods
            // detach handlers so that filling controls from code does not reach this.
            CommonValueChanged?.Invoke("support_type_selection", -1);
            StandardPresetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Selects as an error the offset textbox for roof.
        /// </summary>
        public void SetSupportRoofOffsetError() {
            // The error mark is set only while the roof block is checked. support_KeyUp clears it
            // on the next key release in the offset box.
            if (supportRoofEnable.Checked) supportRoofOffset.ErrorState = true;
        }

        /// <summary>
        /// Selects as an error the offset textbox for bottom.
        /// </summary>
        public void SetSupportBottomOffsetError() {
            // Same rule for the bottom offset box, depending on the bottom checkbox.
            if (supportBottomEnable.Checked) supportBottomOffset.ErrorState = true;
        }

        #region Events

        #region Roof part
        /// <summary>
        /// The roof checkbox depends only on the support switch. Each roof input needs support on
        /// and the roof box checked or mixed, and every input except height also needs the root
        /// node.
        /// </summary>
        private void ChangeSupportRoofEnableState() {
            supportRoofEnable.Enabled = isSupportEnabled;

            supportRoofExtruderNozzle.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            // The common-panel density and offset follow the roof checkbox as well.
            supportRoofDensity.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofDensityLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            supportRoofOffset.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofOffsetLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            supportRoofLineWidth.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofLineWidthLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            // Height skips the root-node test, so body and link nodes can override it.
            supportRoofHeight.Enabled = isSupportEnabled && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofHeightLabel.Enabled = isSupportEnabled && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            supportRoofWallCount.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofWallCountLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            supportRoofPattern.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            supportRoofPatternLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);

            // Under-roof depends on the roof checkbox, so it is refreshed whenever the roof block
            // is.
            ChangeSupportUnderRoofEnableState();
        }

        /// <summary>
        /// User toggled roof. Enablement is redrawn once with drawing suspended, and then the
        /// events follow.
        /// </summary>
        private void supportRoofEnable_CheckedChanged(object sender, EventArgs e) {
            ControlHelper.SuspendDrawing(this);
            ChangeSupportRoofEnableState();
            ControlHelper.ResumeDrawing(this);
            // Unchecking roof also reports under-roof as false, because
            // ChangeSupportUnderRoofEnableState has just cleared that box. This line reports it
            // even when the box was already unchecked and its own handler had nothing to fire for.
            if (!supportRoofEnable.Checked) LocalValueChanged?.Invoke("support_under_roof_enable", false);
            var cb = sender as CustomCheckBox;
            // sender is the roof checkbox, so its Tag support_roof_enable keys the reported value.
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            ResetToUserSupportType();
        }
        #endregion

        #region Bottom Part
        /// <summary>
        /// Bottom version of ChangeSupportRoofEnableState: the same root-node and height rules,
        /// ending with the dependent above-bottom block.
        /// </summary>
        private void ChangeSupportBottomEnableState() {
            supportBottomEnable.Enabled = isSupportEnabled;

            supportBottomExtruderNozzle.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomDensity.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomDensityLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomOffset.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomOffsetLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomLineWidth.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomLineWidthLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomHeight.Enabled = isSupportEnabled && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomHeightLabel.Enabled = isSupportEnabled && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomWallCount.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomWallCountLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            supportBottomPattern.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            supportBottomPatternLabel.Enabled = isSupportEnabled && isRootNodeLevel && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);

            ChangeSupportAboveBottomEnableState();
        }

        private void supportBottomEnable_CheckedChanged(object sender, EventArgs e) {
            ControlHelper.SuspendDrawing(this);
            ChangeSupportBottomEnableState();
            ControlHelper.ResumeDrawing(this);
            // Like the roof handler: unchecking bottom also reports above-bottom as false.
            if (!supportBottomEnable.Checked) LocalValueChanged?.Invoke("support_above_bottom_enable", false);
            var cb = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            ResetToUserSupportType();
        }
        #endregion

        #region Under Roof Part
        private void ChangeSupportUnderRoofEnableState() {
            // Under-roof can be ticked only while support is on and roof is checked or mixed. When
            // it cannot, it is forced unchecked and out of mixed mode, so a disabled block never
            // reads as active.
            supportUnderRoofEnable.Enabled = isSupportEnabled && (supportRoofEnable.Checked || supportRoofEnable.IsMixedMode);
            if (!supportUnderRoofEnable.Enabled) {
                supportUnderRoofEnable.Checked = false;
                supportUnderRoofEnable.IsMixedMode = false;
            }

            // Every under-roof input also needs the under-roof checkbox to be enabled, so turning
            // roof off disables the whole under-roof block.
            supportUnderRoofExtruderNozzle.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);

            supportUnderRoofLineWidth.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);
            supportUnderRoofLineWidthLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);

            // Height again skips the root-node test.
            supportUnderRoofHeight.Enabled = isSupportEnabled && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);
            supportUnderRoofHeightLabel.Enabled = isSupportEnabled && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);

            supportUnderRoofWallCount.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);
            supportUnderRoofWallCountLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);

            supportUnderRoofPattern.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);
            supportUnderRoofPatternLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportUnderRoofEnable.Enabled && (supportUnderRoofEnable.Checked || supportUnderRoofEnable.IsMixedMode);
        }

        /// <summary>
        /// User toggled under-roof: only this block is refreshed, then the new value is reported
        /// and the preset is marked custom.
        /// </summary>
        private void supportUnderRoofEnable_CheckedChanged(object sender, EventArgs e) {
            ControlHelper.SuspendDrawing(this);
            ChangeSupportUnderRoofEnableState();
            ControlHelper.ResumeDrawing(this);
            var cb = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            ResetToUserSupportType();
        }
        #endregion

        #region Above Bottom Part
        private void ChangeSupportAboveBottomEnableState() {
            // Same rule as under-roof, driven by the bottom checkbox.
            supportAboveBottomEnable.Enabled = isSupportEnabled && (supportBottomEnable.Checked || supportBottomEnable.IsMixedMode);
            if (!supportAboveBottomEnable.Enabled) {
                supportAboveBottomEnable.Checked = false;
                supportAboveBottomEnable.IsMixedMode = false;
            }

            supportAboveBottomExtruderNozzle.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);

            supportAboveBottomLineWidth.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);
            supportAboveBottomLineWidthLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);

            supportAboveBottomHeight.Enabled = isSupportEnabled && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);
            supportAboveBottomHeightLabel.Enabled = isSupportEnabled && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);

            supportAboveBottomWallCount.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);
            supportAboveBottomWallCountLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);

            supportAboveBottomPattern.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);
            supportAboveBottomPatternLabel.Enabled = isSupportEnabled && isRootNodeLevel && supportAboveBottomEnable.Enabled && (supportAboveBottomEnable.Checked || supportAboveBottomEnable.IsMixedMode);
        }
        /// <summary>
        /// User toggled above-bottom: refresh this block, report the value, mark the preset custom.
        /// </summary>
        private void supportAboveBottomEnable_CheckedChanged(object sender, EventArgs e) {
            ControlHelper.SuspendDrawing(this);
            ChangeSupportAboveBottomEnableState();
            ControlHelper.ResumeDrawing(this);
            var cb = sender as CustomCheckBox;
            LocalValueChanged?.Invoke(cb.Tag, cb.Checked);
            ResetToUserSupportType();
        }
        #endregion

        #region Common setting

        /// <summary>
        /// User picked a nozzle for a block. NozzleIndexChanged carries the selector's Tag and the
        /// new state's int value. The block's inputs keep the values loaded from the previous
        /// nozzle's dictionary until a Load method runs again.
        /// </summary>
        private void global_NSValueChanged(object sender, EventArgs e) {
            var cont = sender as NozzleSelector;
            NozzleIndexChanged?.Invoke(cont.Tag, (int)cont.State);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Wired to the four height boxes. Heights are reported as per-node values, as floats.
        /// </summary>
        private void local_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            LocalValueChanged?.Invoke(tb.Tag, (float)tb.Value);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Roof width, offset and density edits go to the nozzle the roof selector holds at the
        /// moment of the edit. The Set* methods instead report values for both nozzles.
        /// </summary>
        private void extruderRoof_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportRoofExtruderNozzle.State, Value = (float)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Under-roof width edits use the under-roof selector's nozzle.
        /// </summary>
        private void extruderUnderRoof_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportUnderRoofExtruderNozzle.State, Value = (float)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Above-bottom width edits use the above-bottom selector's nozzle.
        /// </summary>
        private void extruderAboveBottom_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportAboveBottomExtruderNozzle.State, Value = (float)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Bottom width, offset and density edits use the bottom selector's nozzle.
        /// </summary>
        private void extruderBottom_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportBottomExtruderNozzle.State, Value = (float)tb.Value });
            ResetToUserSupportType();
        }

        /// <summary>
        /// Wall-count edits are reported as int. The cast truncates, but the boxes have no decimal
        /// places, so nothing is lost.
        /// </summary>
        private void extruderRoof_IntValueChanged(object sender, EventArgs e) {
            var tb = sender as MyNumericUpDown;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportRoofExtruderNozzle.State, Value = (int)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Under-roof wall count, sent to the under-roof selector's nozzle.
        /// </summary>
        private void extruderUnderRoof_IntValueChanged(object sender, EventArgs e) {
            var tb = sender as MyNumericUpDown;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportUnderRoofExtruderNozzle.State, Value = (int)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Above-bottom wall count, sent to the above-bottom selector's nozzle.
        /// </summary>
        private void extruderAboveBottom_IntValueChanged(object sender, EventArgs e) {
            var tb = sender as MyNumericUpDown;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportAboveBottomExtruderNozzle.State, Value = (int)tb.Value });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Bottom wall count, sent to the bottom selector's nozzle.
        /// </summary>
        private void extruderBottom_IntValueChanged(object sender, EventArgs e) {
            var tb = sender as MyNumericUpDown;
            NozzleValueChanged?.Invoke(tb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportBottomExtruderNozzle.State, Value = (int)tb.Value });
            ResetToUserSupportType();
        }

        /// <summary>
        /// Pattern edits report the selected item's PatternName, the same string
        /// LoadInterfaceRoofParams matches on. SelectedItem must be a PresetsComboBoxItem for the
        /// cast to succeed.
        /// </summary>
        private void extruderRoof_SelectedIndexChanged(object sender, EventArgs e) {
            var cb = sender as CustomComboBoxBN;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportRoofExtruderNozzle.State, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Under-roof pattern, sent to the under-roof selector's nozzle.
        /// </summary>
        private void extruderUnderRoof_SelectedIndexChanged(object sender, EventArgs e) {
            var cb = sender as CustomComboBoxBN;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportUnderRoofExtruderNozzle.State, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Above-bottom pattern, sent to the above-bottom selector's nozzle.
        /// </summary>
        private void extruderAboveBottom_SelectedIndexChanged(object sender, EventArgs e) {
            var cb = sender as CustomComboBoxBN;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportAboveBottomExtruderNozzle.State, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            ResetToUserSupportType();
        }
        /// <summary>
        /// Bottom pattern, sent to the bottom selector's nozzle.
        /// </summary>
        private void extruderBottom_SelectedIndexChanged(object sender, EventArgs e) {
            var cb = sender as CustomComboBoxBN;
            NozzleValueChanged?.Invoke(cb.Tag, new NozzleValueChangedEventArgs { NozzleIndex = (int)supportBottomExtruderNozzle.State, Value = ((PresetsComboBoxItem)cb.SelectedItem).PatternName });
            ResetToUserSupportType();
        }
        #endregion

        #region Global setting

        /// <summary>
        /// Reports a text box value as a global setting, as a float, through GlobalValueChanged,
        /// then marks the preset custom.
        /// </summary>
        private void global_ValueChanged(object sender, EventArgs e) {
            var tb = sender as MyTextBox;
            GlobalValueChanged?.Invoke(tb.Tag, (float)tb.Value);
            ResetToUserSupportType();
        }

        /// <summary>
        /// Wired in the designer to the roof and bottom offset boxes. Any key release clears the
        /// error mark set by SetSupportRoofOffsetError or SetSupportBottomOffsetError.
        /// </summary>
        private void support_KeyUp(object sender, KeyEventArgs e) {
            ((MyTextBox)sender).ErrorState = false;
        }

        #endregion

        #endregion
    }
}
