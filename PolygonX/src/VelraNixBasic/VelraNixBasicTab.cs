/*
 * Turns four basic-mode controls (a layer-height slider, a draft/strength selector, a support
 * check box and a support type combo) into many derived slicing settings. CalculateParams reads
 * those controls and maps the slider index to a layer height. It derives nozzle sizes from
 * nozzlesDict and line widths from one shared quadratic. It then raises setting events keyed by
 * setting ID, or writes results into dictionaries on the tree's nodes. The owner builds the tab
 * with the tree, nozzle array and common settings, then calls LoadParams for the edited node and
 * UpdateNozzle after nozzle changes. Handlers are detached while code sets controls, so only user
 * changes recalculate and report back.
 */
using PolygonX.model;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.utils;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixBasic
{
    /// <summary>
    /// Basic-mode settings tab. It keeps no settings of its own. Most derived values are raised
    /// through the events below. Per-model and per-shell line widths, infill thickness, overlap and
    /// ironing values are written straight into the PresetsValueItem dictionaries on the tree
    /// nodes.
    /// </summary>
    public class VelraNixBasicTab : UserControl
    {
        /// <summary>
        /// The root node Nodes[0] must carry the object-level settings dictionary in its Tag, and
        /// its child nodes must carry STL models.
        /// </summary>
        TreeListView tree;
        /// <summary>
        /// Element 0 is read by every calculation. Element 1 is read only when isMultiNozzleType is
        /// set. Each element is turned into a nozzle size by casting it to int and dividing by 100.
        /// SetAutoPresetDisabledArea also matches those same integers against the Value of
        /// NozzlesList items.
        /// </summary>
        NozzleType[] nozzlesDict;
        /// <summary>
        /// Read only in LoadParams, to find the stored support type under the combo's Tag key.
        /// Nothing here writes into it. Selection changes leave through CommonValueChanged instead,
        /// and the owner decides what to store.
        /// </summary>
        Dictionary<string, PresetsValueItem> commonDict;

        /// <summary>
        /// When false, the second nozzle size copies the first, most nozzle-1 events are skipped,
        /// and the support combo holds a single entry. The value is fixed at construction.
        /// </summary>
        bool isMultiNozzleType = false;
        /// <summary>
        /// In the code here, isSeries2 only changes the support XY distance.
        /// </summary>
        bool isSeries2 = false;

        /// <summary>
        /// Setting events pass the setting ID string as the sender argument and the new value as
        /// the payload. QualityIndexChanged and DensityChanged pass this control instead.
        /// </summary>
        public event EventHandler<object> LocalValueChanged;
        /// <summary>
        /// Raised once per support recalculation, with the combo's Tag string as sender and the
        /// selected item's integer Value as payload.
        /// </summary>
        public event EventHandler<object> CommonValueChanged;
        /// <summary>
        /// Carries print-wide values: both layer heights, the support Z roof and bottom offsets,
        /// support_type, adhesion_type and several flags from CalculateOtherParamsFromLayerHeight.
        /// </summary>
        public event EventHandler<object> GlobalValueChanged;
        /// <summary>
        /// The payload is a nozzle index as an int. It is used for support_extruder_nr, the four
        /// interface extruder settings and adhesion_extruder_nr.
        /// </summary>
        public event EventHandler<object> NozzleIndexChanged;
        /// <summary>
        /// Each event names one nozzle through NozzleIndex, 0 or 1. A setting with values for both
        /// nozzles is raised twice, first for nozzle 0 and then, if isMultiNozzleType, for nozzle
        /// 1.
        /// </summary>
        public event EventHandler<NozzleValueChangedEventArgs> NozzleValueChanged;
        /// <summary>
        /// Raised only from the slider's ValueChanged handler, after CalculateParams has finished.
        /// LoadParams and SetAutoPresetDisabledArea detach that handler, so slider moves made from
        /// code never raise it.
        /// </summary>
        public event EventHandler<int> QualityIndexChanged;
        /// <summary>
        /// Raised only from the selector handler, after recalculation. The payload is the
        /// DraftStrengthSelectorState cast to int, the same form LoadParams takes back as its
        /// density argument.
        /// </summary>
        public event EventHandler<int> DensityChanged;

        /// <summary>
        /// Replaces the designer texts with strings looked up by key through Trans.T. It changes
        /// only Text properties, reads no fields and raises no setting events, so it can run before
        /// the constructor stores its arguments.
        /// </summary>
        public void translate()
        {
            qualityLabel.Text = Trans.T("L_VELRANIX_TASK_QUALITY"); 
            qualityCaptionLabel.Text = Trans.T("L_VELRANIX_TASK_QUALITY_CAPTION");

            // The check box caption is translated too; only its text changes here, not its checked
            // state.
            supportEnable.Text = Trans.T("CHBX_VELRANIX_SUPPORT_ENABLE");
            supportTypeSelectionLabel.Text = Trans.T("L_VELRANIX_SUPPORT_TYPE_SELECTION");

            // These three labels are painted by label_Paint, which wraps the translated text
            // itself rather than relying on the Label's own drawing.
            resolutionLabel.Text = Trans.T("L_VELRANIX_BASIC_RESOLUTION_INFO");
            strengthLabel.Text = Trans.T("L_VELRANIX_BASIC_STRENGTH_INFO");
            supportLabel.Text = Trans.T("L_VELRANIX_BASIC_SUPPORT_INFO");
            simpleLabel.Text = Trans.T("L_VELRANIX_BASIC_SIMPLE");
            simpleNozzle2Label.Text = Trans.T("L_VELRANIX_BASIC_SIMPLE_N2");
            solubleLabel.Text = Trans.T("L_VELRANIX_BASIC_SOLUBLE");
            optimumLabel.Text = Trans.T("L_VELRANIX_BASIC_OPTIMUM");
        }

        /// <summary>
        /// translate runs before any field is assigned, so it may only touch labels. The support
        /// combo lists every type with two nozzle types, but only the key-0 entry with one.
        /// </summary>
        public VelraNixBasicTab(TreeListView tree, bool nozzlesType, bool series2, NozzleType[] nozzles, Dictionary<string, PresetsValueItem> common)
        {
            // InitializeComponent creates every control, sets designer defaults (support checked,
            // slider at 4, left selector position) and attaches the handlers. translate writes to
            // those controls, so it must come after.
            InitializeComponent();
            translate();

            // No calculation runs in the constructor, so no setting event is raised until
            // LoadParams or UpdateNozzle is called.
            this.tree = tree;
            isMultiNozzleType = nozzlesType;
            isSeries2 = series2;
            nozzlesDict = nozzles;
            commonDict = common;

            // Empties the combo first, so it holds only the entries added below, in the order the
            // loop visits them.
            supportTypeSelection.Items.Clear();

            if (isMultiNozzleType)
            {
                // Each Value added is a PresetsComboBoxItem. LoadParams later filters Items with
                // OfType<PresetsComboBoxItem>, so items of any other type would never be matched
                // there.
                foreach (var item in SlicingUtils.SupportTypeList)
                {
                    supportTypeSelection.Items.Add(item.Value);
                }
            }
            else
            {
                // This is the same item object that LoadParams selects as its fallback. With one
                // nozzle type, that fallback is therefore always present in the list.
                supportTypeSelection.Items.Add(SlicingUtils.SupportTypeList[0]);
            }
        }

        /// <summary>
        /// Fills the controls from the tree node being edited, then recalculates once. Level 0 is
        /// the root with a settings dictionary. Level 1 is a model, whose own settings are
        /// meshesVelraNixOverrides[0]. Level 2 is a shell, whose settings sit at its index plus 1.
        /// Any other level leaves pars null, and the support read below needs it, so only levels 0
        /// to 2 may be passed.
        /// </summary>
        public void LoadParams(TreeListViewNode node, int qualityIndex, int density)
        {
            // Drawing stays suspended until the ResumeDrawing call at the end, so the controls
            // repaint once after every value below is in place.
            ControlHelper.SuspendDrawing(this);
            // Holds the raw support_enable object before it is cast to bool further down.
            object value = null;
            Dictionary<string, PresetsValueItem> pars = null;
            switch (node.Level)
            {
                case 0:
                    // At level 0 the node's Tag is the object-level dictionary, the same one the
                    // calculation methods reach through tree.Nodes[0].
                    pars = node.Tag as Dictionary<string, PresetsValueItem>;
                    break;
                case 1:
                    // A level-1 Tag must be an STL; otherwise the as-cast yields null and the
                    // member access throws.
                    pars = (node.Tag as STL).meshesVelraNixOverrides[0];
                    break;
                case 2:
                    STL parentSTL = node.Parent.Tag as STL;
                    // node.Index counts siblings from 0, so the first shell (Index 0) uses
                    // dictionary 1. The calculation loops also number shells from 1 to nShells.
                    pars = parentSTL.meshesVelraNixOverrides[node.Index + 1];
                    break;
            }

            // Handlers are detached while saved state is applied. Restoring the slider then
            // neither recalculates on its own nor reports QualityIndexChanged back to the caller;
            // CalculateParams runs once at the end instead.
            qualityBar.ValueChanged -= qualityBar_ValueChanged;
            qualityBar.BeforeValueChanged -= qualityBar_BeforeValueChanged;
            // The stored index is applied before SetAutoPresetDisabledArea adjusts the enabled
            // range for the current nozzles.
            qualityBar.Value = qualityIndex;
            // Reattached immediately, so any later slider change made by the user recalculates and
            // reports as usual.
            qualityBar.BeforeValueChanged += qualityBar_BeforeValueChanged;
            qualityBar.ValueChanged += qualityBar_ValueChanged;

            // BeforeValueChanged is detached at this point, so the label is refreshed by hand.
            currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];

            // Detached so that restoring the stored mode neither triggers a separate recalculation
            // nor echoes DensityChanged to the caller.
            draftStrengthSelector.SelectorChanged -= draftStrengthSelector_SelectorChanged;
            // The stored density is the selector state's integer value, the same form
            // DensityChanged reports.
            draftStrengthSelector.Selected = (DraftStrengthSelectorState)density;
            draftStrengthSelector.SelectorChanged += draftStrengthSelector_SelectorChanged;

            // The stored support type is read from the common settings under the combo's Tag key
            // and must be an int. SingleOrDefault throws if two items share that value.
            var selectedItem = (from x in supportTypeSelection.Items.OfType<PresetsComboBoxItem>()
                                where x.Value == (int)commonDict[(string)supportTypeSelection.Tag].Value
                                select x).SingleOrDefault();

            // In the else branch the SelectedIndexChanged handler stays attached. If the combo
            // raises it for the fallback selection, support values are sent there and once more by
            // CalculateParams below.
            if (selectedItem != null)
            {
                // Detached so that restoring the stored type sends nothing by itself.
                // CalculateParams at the end sends the support values if support is on.
                supportTypeSelection.SelectedIndexChanged -= supportTypeSelection_SelectedIndexChanged;
                supportTypeSelection.SelectedItem = selectedItem;
                supportTypeSelection.SelectedIndexChanged += supportTypeSelection_SelectedIndexChanged;
            }
            else
            {
                // If no item matches the stored type, the entry under key 0 is selected instead.
                supportTypeSelection.SelectedItem = SlicingUtils.SupportTypeList[0];
            }

            // Detached so that restoring the flag neither resends support_enable nor fires the
            // four interface-disable events handled in supportEnable_CheckedChanged.
            supportEnable.CheckedChanged -= supportEnable_CheckedChanged;
            // support_enable is read from this node's own settings, so each model or shell keeps
            // its own flag; the value must be a bool.
            value = pars[supportEnable.Tag as string].Value;
            // The cast throws unless the stored object is a bool.
            supportEnable.Checked = (bool)value;
            supportEnable.CheckedChanged += supportEnable_CheckedChanged;

            // The type selector is usable only while support is on.
            supportTypeSelectionLabel.Enabled = supportEnable.Checked;
            supportTypeSelection.Enabled = supportEnable.Checked;

            // Sets the slider's enabled range for the current nozzle pair before anything reads
            // the slider.
            SetAutoPresetDisabledArea();
            // CalculateParams reads the slider, selector, check box and combo that were just
            // restored, so it has to run last.
            CalculateParams();

            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Recomputes after the fitted nozzles change. nozzlesDict is the array passed to the
        /// constructor, held by reference, so element changes made by the owner are seen here.
        /// </summary>
        public void UpdateNozzle()
        {
            // The range is updated first, so the recalculation reads the slider only after the new
            // limits have been applied.
            SetAutoPresetDisabledArea();
            CalculateParams();
        }

        #region Support controls handlers
        /// <summary>
        /// Runs only for user changes. LoadParams detaches it while restoring the stored flag.
        /// </summary>
        private void supportEnable_CheckedChanged(object sender, EventArgs e)
        {            
            ControlHelper.SuspendDrawing(this);
            // Keeps the type controls' enabled state matching the check box, as LoadParams does.
            supportTypeSelectionLabel.Enabled = supportEnable.Checked;
            supportTypeSelection.Enabled = supportEnable.Checked;

            // Turning support off disables the four interface blocks before support_enable itself.
            // The other support values are not sent again.
            if (!supportEnable.Checked)
            {
                LocalValueChanged?.Invoke("support_under_roof_enable", false);
                LocalValueChanged?.Invoke("support_roof_enable", false);
                LocalValueChanged?.Invoke("support_above_bottom_enable", false);
                LocalValueChanged?.Invoke("support_bottom_enable", false);

                // support_enable itself goes out after the four interface flags have been cleared.
                LocalValueChanged?.Invoke("support_enable", false);
            }
            else
            {
                // Turning support on re-sends every support value for the current height and type.
                // CalculateParams skips them while support is off, so they may have been computed
                // for another layer height.
                LocalValueChanged?.Invoke("support_enable", true);

                // The combo must have a selection here, because
                // CalculateISupportParamsFromLayerHeight reads supportType.Value without a null
                // check.
                PresetsComboBoxItem item = supportTypeSelection.SelectedItem as PresetsComboBoxItem;
                // qualityBar.Value is a decimal slider position. The support methods turn it into
                // a layer height through the reversed height table.
                int index = (int)qualityBar.Value;
                PresetsComboBoxItem supportType = item;

                // Main support values go first, then the four interface blocks. The interface pass
                // turns roof and bottom back on after the off branch above disabled them.
                CalculateSupportParamsFromLayerHeight(index, supportType);
                CalculateISupportParamsFromLayerHeight(index, supportType);
            }
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Recomputes both the main support values and the four interface blocks for the newly
        /// chosen type.
        /// </summary>
        private void supportTypeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for user selections and for code selections made while the handler is attached;
            // the fallback selection in LoadParams is one such case.
            PresetsComboBoxItem item = supportTypeSelection.SelectedItem as PresetsComboBoxItem;
            // Nothing here checks supportEnable. The combo is disabled while support is off, so
            // user changes arrive only while it is on.
            int index = (int)qualityBar.Value;
            PresetsComboBoxItem supportType = item;

            // Uses the same order as the check box handler: main support values first, then the
            // interface blocks.
            CalculateSupportParamsFromLayerHeight(index, supportType);
            CalculateISupportParamsFromLayerHeight(index, supportType);
        }

        /// <summary>
        /// Sends the main support values for one support type at the given layer height; a null
        /// type sends nothing. Types are told apart by PatternName. base and nozzle_2 set
        /// support_extruder_nr to 0 and 1, soluble uses nozzle 1 with one support wall, and optimal
        /// uses nozzle 0. An unknown name keeps every derived value at 0 and the nozzle index at 0.
        /// </summary>
        private void SupportInitBySupportPresetType(float layerHeight, PresetsComboBoxItem supportType)
        {
            if (supportType != null)
            {
                // Only element 0 of the chosen angle table is used, for both roof and bottom
                // angles further down.
                int roofSupportAngle = 0;
                int supportXYExtruderIndex = 0;
                int supportExtruderWallCount = 0;
                // A case-sensitive match on the item's PatternName string, not on its Value.
                // CalculateISupportParamsFromLayerHeight chooses its layout by Value instead.
                switch (supportType.PatternName)
                {
                    case "base":
                        roofSupportAngle = Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0];
                        supportXYExtruderIndex = 0;
                        supportExtruderWallCount = 0;
                        break;
                    case "nozzle_2":
                        roofSupportAngle = Utils.BaseSupportInterfaceInfillAnglesOneNozzle[0];
                        supportXYExtruderIndex = 1;
                        supportExtruderWallCount = 0;
                        break;
                    case "soluble":
                        roofSupportAngle = Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0];
                        supportXYExtruderIndex = 1;
                        supportExtruderWallCount = 1;
                        break;
                    case "optimal":
                        roofSupportAngle = Utils.BaseSupportInterfaceInfillAnglesTwoNozzles[0];
                        supportXYExtruderIndex = 0;
                        supportExtruderWallCount = 0;
                        break;
                    default:
                        break;
                }
                // The support nozzle is announced before any support value that depends on it.
                NozzleIndexChanged?.Invoke("support_extruder_nr", supportXYExtruderIndex);
                // The wall count goes only to the nozzle chosen for support, not to both.
                NozzleValueChanged?.Invoke("support_wall_count", new NozzleValueChangedEventArgs() { NozzleIndex = supportXYExtruderIndex, Value = supportExtruderWallCount });

                float currentLayerHeight = layerHeight;

                // interfaceNozzle1 and interfaceNozzle2 are nozzle sizes. infillNozzle1 and
                // infillNozzle2 below are line widths from the same formula as lineWidthN1
                // elsewhere.
                float interfaceNozzle1 = (int)nozzlesDict[0] / 100.0f;
                // Mirrors the first nozzle unless two nozzle types are fitted.
                float interfaceNozzle2 = interfaceNozzle1;
                if (isMultiNozzleType) { interfaceNozzle2 = (int)nozzlesDict[1] / 100.0f; }

                // infillNozzle1 and infillNozzle2 are used further down only for the support
                // offsets and the XY distance, not for the support line width.
                float infillNozzle1 = 2.22f / (interfaceNozzle1) * currentLayerHeight * currentLayerHeight -
                                      2.22f * (interfaceNozzle1) / interfaceNozzle1 * currentLayerHeight +
                                      1.66f * (interfaceNozzle1);
                float infillNozzle2 = 2.22f / (interfaceNozzle2) * currentLayerHeight * currentLayerHeight -
                                      2.22f * (interfaceNozzle2) / interfaceNozzle2 * currentLayerHeight +
                                      1.66f * (interfaceNozzle2);

                float nozzle1InfillThickness = 0.0f;
                // Soluble support never uses the fast infill frequency. Other types use it below
                // 35% of the nozzle size, whatever the draft or strength mode.
                if (currentLayerHeight < 0.35 * interfaceNozzle1 && supportType.PatternName != "soluble")
                {
                    nozzle1InfillThickness = Utils.BaseFastInfillLayersFreq;
                }
                else
                {
                    nozzle1InfillThickness = Utils.BaseInfillLayersFreq;
                }

                float nozzle2InfillThickness = 0.0f;
                // Each nozzle is tested against its own size, so mixed nozzles can differ. At h =
                // 0.2 with nozzles 0.4 and 0.6, the limits are 0.14 and 0.21, so only the second
                // nozzle takes the fast frequency.
                if (currentLayerHeight < 0.35 * interfaceNozzle2 && supportType.PatternName != "soluble")
                {
                    nozzle2InfillThickness = Utils.BaseFastInfillLayersFreq;
                }
                else
                {
                    nozzle2InfillThickness = Utils.BaseInfillLayersFreq;
                }

                // Support infill thickness is layer height times the chosen frequency, e.g. 0.2 ×
                // 2 = 0.4.
                NozzleValueChanged?.Invoke("support_infill_sparse_thickness", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = currentLayerHeight * nozzle1InfillThickness
                });
                // With one nozzle type, only nozzle 0 receives the support infill thickness.
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_infill_sparse_thickness", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = currentLayerHeight * nozzle2InfillThickness
                    });
                }

                // support_line_width carries the nozzle size itself, for example 0.4, and not the
                // layer-height-dependent width computed above.
                NozzleValueChanged?.Invoke("support_line_width", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = interfaceNozzle1
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_line_width", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = interfaceNozzle2
                    });
                }

                // The support infill rate is the fixed Utils value, whatever the height or type.
                NozzleValueChanged?.Invoke("support_infill_rate", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = Utils.BaseSupportInfillRate
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_infill_rate", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = Utils.BaseSupportInfillRate
                    });
                }

                // One pattern, looked up by the BaseSupportPattern key, is sent to both nozzles by
                // its PatternName.
                PresetsComboBoxItem supportPattern = SlicingUtils.SupportPatternsList[Utils.BaseSupportPattern];

                NozzleValueChanged?.Invoke("support_pattern", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = supportPattern.PatternName
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_pattern", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = supportPattern.PatternName
                    });
                }

                // The support angle is a single fixed value and is not sent per nozzle.
                LocalValueChanged?.Invoke("support_angle", Utils.BaseSupportAngle);

                // The Z and XY distances follow the nozzle chosen for support_extruder_nr above.
                float supportNozzle = supportXYExtruderIndex == 0 ? interfaceNozzle1 : interfaceNozzle2;
                // The line width of the nozzle printing support. It drives the Z gap and the XY
                // distance below.
                float supportnfillLayer = supportXYExtruderIndex == 0 ? infillNozzle1 : infillNozzle2;
                float supportZDistance = 0.0f;
                float supportLineDistance = 0.0f;
                float supportSparseDistance = 0.0f;
                int supportZOffsetPriority = 0;
                float supportXYDistance = 0.0f;
                // The second switch on PatternName. Both switches must list the same four names,
                // or a type gets its nozzle from the first switch and zero distances from this
                // one.
                switch (supportType.PatternName)
                {
                    case "base":
                    case "nozzle_2":
                        // Z gap = 0.56·d·w − 0.075·d + 0.1026, with d the size of the nozzle that
                        // prints support and w its line width. For d = 0.4 and w = 0.442 this is
                        // 0.099 − 0.030 + 0.1026 ≈ 0.172. Soluble and optimal use a gap of 0.
                        supportZDistance = (float)(0.56 * supportNozzle * supportnfillLayer - 0.075 * supportNozzle + 0.1026);
                        // Offsets are sent per nozzle, not per support nozzle. Nozzle 0 gets 4 ×
                        // the first nozzle's width and nozzle 1 gets 4 × the second's (2 × for
                        // soluble and optimal), e.g. 1.768 for w = 0.442.
                        supportLineDistance = 4.0f * infillNozzle1;
                        supportSparseDistance = 4.0f * infillNozzle2;
                        // supportZOffsetPriority holds an entry's Value, and further down it is
                        // used as an index into the same list. Each such Value must therefore also
                        // be a valid key of SupportOffsetsPriorityList.
                        supportZOffsetPriority = SlicingUtils.SupportOffsetsPriorityList[0].Value;
                        // isSeries2 changes only this XY distance: 1.5 line widths instead of one,
                        // e.g. 0.663 instead of 0.442.
                        if (isSeries2)
                        {
                            supportXYDistance = 1.5f * supportnfillLayer;
                        }
                        else
                        {
                            supportXYDistance = supportnfillLayer;
                        }
                        break;
                    case "soluble":
                    case "optimal":
                        supportZDistance = 0.0f;
                        supportLineDistance = 2.0f * infillNozzle1;
                        supportSparseDistance = 2.0f * infillNozzle2;
                        supportZOffsetPriority = SlicingUtils.SupportOffsetsPriorityList[1].Value;
                        supportXYDistance = supportnfillLayer / 2.0f;
                        break;
                    default:
                        break;
                }

                // Roof and bottom get the same gap. With a 0.6 support nozzle at h = 0.2 (width
                // 0.7), the formula gives 0.2352 − 0.045 + 0.1026 ≈ 0.293.
                GlobalValueChanged?.Invoke("support_z_roof_offset", supportZDistance);
                GlobalValueChanged?.Invoke("support_z_bottom_offset", supportZDistance);

                // Nozzle 0 always receives the first nozzle's offset and nozzle 1 the second's,
                // whichever nozzle prints support.
                NozzleValueChanged?.Invoke("support_offset", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = supportLineDistance
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_offset", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = supportSparseDistance
                    });
                }

                // The XY distance follows the support nozzle's width: one width, 1.5 widths on
                // isSeries2, or half a width for soluble and optimal.
                LocalValueChanged?.Invoke("support_xy_distance", supportXYDistance);

                PresetsComboBoxItem supportXYOverride = SlicingUtils.SupportOffsetsPriorityList[supportZOffsetPriority];

                // The override is sent by its PatternName, looked up from the Value chosen in the
                // switch.
                LocalValueChanged?.Invoke("support_xy_overrides_z", supportXYOverride.PatternName);
                // Minimum support area scales with the support nozzle, e.g. 4.5 × 0.4 = 1.8.
                LocalValueChanged?.Invoke("minimum_support_area", 4.5f * supportNozzle);

                // Roof and bottom angles are sent as one-element arrays holding the same angle. A
                // new array is built for each event, so no two receivers share one.
                NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = Enumerable.Repeat(roofSupportAngle, 1).ToArray()
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_roof_angles", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = Enumerable.Repeat(roofSupportAngle, 1).ToArray()
                    });
                }

                NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = Enumerable.Repeat(roofSupportAngle, 1).ToArray()
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_bottom_angles", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = Enumerable.Repeat(roofSupportAngle, 1).ToArray()
                    });
                }

                // The initial-layer pattern is fixed by the BaseSupportInitialLayerPattern key and
                // is the same for both nozzles.
                PresetsComboBoxItem supportInitialPattern = SlicingUtils.SupportInitialLayerPatternsList[Utils.BaseSupportInitialLayerPattern];

                NozzleValueChanged?.Invoke("support_initial_layer_pattern", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = supportInitialPattern.PatternName
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke("support_initial_layer_pattern", new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = supportInitialPattern.PatternName
                    });
                }

                // support_type always comes from Utils.BaseSupportType, whatever type was chosen.
                // If no entry matches, supportPreset is null and reading PatternName throws. If
                // several match, SingleOrDefault throws.
                PresetsComboBoxItem supportPreset = (from x in SlicingUtils.SupportTypesList.Values
                                                     where x.Value == Utils.BaseSupportType
                                                     select x).SingleOrDefault();

                // Sent as the preset's PatternName through the global event, separately from the
                // combo-based common setting below.
                GlobalValueChanged?.Invoke("support_type", supportPreset.PatternName);
                // The common setting stores the combo's current selection, not the supportType
                // argument. Every caller shown passes that same selection, and the combo must have
                // one at this point.
                CommonValueChanged?.Invoke(supportTypeSelection.Tag, (supportTypeSelection.SelectedItem as PresetsComboBoxItem).Value);
            }
        }
        #endregion

        #region Calculation functions
        /// <summary>
        /// Sends the layer-height and mode-dependent print values as events, then writes per-model,
        /// per-shell and object-level widths, infill thickness and overlap into the tree. isDraft
        /// comes from the selector's left position. Both layer heights go out first, before any
        /// other value.
        /// </summary>
        private void CalculateParamsFromLayerHeight(int layerIndex, bool isDraft)
        {
            // Slider positions count from the end of the table: index i reads entry Length − i −
            // 1, so a higher slider value picks an earlier entry. The index must lie in 0..Length
            // − 1. The text table behind currentQualityLabel uses the same reversal, which keeps
            // the label and the value in step.
            float currentLayerHeight = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];

            // Nozzle size is the enum's integer value divided by 100, so a value of 40 gives 0.4.
            // With a single nozzle type the second nozzle mirrors the first, every N2 value equals
            // its N1 value, and only nozzlesDict[0] is read.
            float nozzle1_distance = (int)nozzlesDict[0] / 100.0f;
            float nozzle2_distance = nozzle1_distance;
            if (isMultiNozzleType) { nozzle2_distance = (int)nozzlesDict[1] / 100.0f; }

            // Line width from layer height h and nozzle size d is 2.22/d·h² − 2.22·h + 1.66·d,
            // because the d/d in the middle term cancels. For d = 0.4 and h = 0.2 this gives 0.222
            // − 0.444 + 0.664 = 0.442. The same expression appears in
            // SupportInitBySupportPresetType, CalculateISupportParamsFromLayerHeight and
            // CalculateOtherParamsFromLayerHeight. All four must change together, or support,
            // skirt, raft and ironing widths stop matching wall widths.
            float lineWidthN1 = 2.22f / nozzle1_distance * currentLayerHeight * currentLayerHeight -
                    2.22f * nozzle1_distance / nozzle1_distance * currentLayerHeight +
                    1.66f * nozzle1_distance;
            float lineWidthN2 = 2.22f / nozzle2_distance * currentLayerHeight * currentLayerHeight -
                    2.22f * nozzle2_distance / nozzle2_distance * currentLayerHeight +
                    1.66f * nozzle2_distance;

            // Chosen per nozzle, because each nozzle's fast-frequency limit depends on its own
            // size.
            float infillLayersN1 = 0.0f;
            // Draft mode uses BaseFastInfillLayersFreq only while the layer is thinner than 35% of
            // the nozzle size, which is below 0.14 for a 0.4 nozzle. Strength mode and thicker
            // layers always use BaseInfillLayersFreq.
            if (isDraft && currentLayerHeight < 0.35 * nozzle1_distance)
            {
                infillLayersN1 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                infillLayersN1 = Utils.BaseInfillLayersFreq;
            }

            float infillLayersN2 = 0.0f;
            if (isDraft && currentLayerHeight < 0.35 * nozzle2_distance)
            {
                infillLayersN2 = Utils.BaseFastInfillLayersFreq;
            }
            else
            {
                infillLayersN2 = Utils.BaseInfillLayersFreq;
            }

            // The first layer is given the same height as every other layer.
            GlobalValueChanged?.Invoke("layer_height", currentLayerHeight);
            GlobalValueChanged?.Invoke("layer_height_0", currentLayerHeight);

            // Infill angles are the fixed Utils value in both modes.
            LocalValueChanged?.Invoke("infill_angles", Utils.BaseInfillAngles);

            // Draft takes BasePrototypeInfillDensity and strength takes BaseRobastInfillDensity.
            float drestType = isDraft ? Utils.BasePrototypeInfillDensity : Utils.BaseRobastInfillDensity;
            LocalValueChanged?.Invoke("infill_sparse_density", drestType);

            // Single throws unless exactly one pattern has the configured name.
            PresetsComboBoxItem infillPatternType = (from val in SlicingUtils.InfillPatternsList.Values
                                                     where val.PatternName == (isDraft ? Utils.BaseInfillPatternDraft : Utils.BaseInfillPatternStrength)
                                                     select val).Single();
            // Sent by PatternName, so the event carries the same string that matched the
            // configured name above.
            LocalValueChanged?.Invoke("infill_pattern", infillPatternType.PatternName);

            // Skin overlap and zig-zag connection are fixed and do not depend on height or mode.
            LocalValueChanged?.Invoke("skin_overlap", Utils.BaseSkinOverlap);
            LocalValueChanged?.Invoke("zig_zaggify_infill", Utils.BaseInfillConnectZigZag);

            // Seam type, corner and cross are looked up by fixed Utils keys, and each is sent by
            // its PatternName.
            PresetsComboBoxItem seamType = SlicingUtils.ProSeamTypesList[Utils.BaseSeamType];
            LocalValueChanged?.Invoke("z_seam_type", seamType.PatternName);
            PresetsComboBoxItem seamCorner = SlicingUtils.SeamCornersTypesList[Utils.BaseSeamUsingCorners];
            LocalValueChanged?.Invoke("z_seam_corner", seamCorner.PatternName);
            PresetsComboBoxItem seamCross = SlicingUtils.SeamCrossTypesList[Utils.BaseSeamCross];
            LocalValueChanged?.Invoke("z_seam_cross", seamCross.PatternName);
            // The seam angle is sent as a raw Utils value, not through a list lookup.
            LocalValueChanged?.Invoke("z_seam_bb_center_angle", Utils.BaseSeamAngle);

            // Wall count is 3 in draft and 6 in strength. Math.Truncate works on double, so the
            // event carries a double. alternate_extra_perimeter is true only for a fractional
            // count, and these two whole values never are.
            float objLines = isDraft ? 3.0f : 6.0f;
            LocalValueChanged?.Invoke("wall_line_count", Math.Truncate(objLines));
            LocalValueChanged?.Invoke("alternate_extra_perimeter", (objLines % 1) == 0.0f ? false : true);

            // Wall order is fixed: no wall-order optimisation, and the outer wall printed first.
            LocalValueChanged?.Invoke("optimize_wall_printing_order", false);
            LocalValueChanged?.Invoke("outer_inset_first", true);

            // Top and bottom layer counts are fixed and do not scale with the layer height.
            LocalValueChanged?.Invoke("top_layers", Utils.BaseTopLayersCount);
            LocalValueChanged?.Invoke("bottom_layers", Utils.BaseBottomLayersCount);

            // The top and bottom surface pattern is looked up by the BaseTopBottomPattern key.
            PresetsComboBoxItem topSurfacePatternType = SlicingUtils.SkinPatternsList[Utils.BaseTopBottomPattern];
            LocalValueChanged?.Invoke("surface_pattern", topSurfacePatternType.PatternName);

            // These values are written into the tree's dictionaries, not raised as events, because
            // they differ per model and per shell.
            TreeListViewNode rootNode = tree.Nodes[0];
            Dictionary<string, PresetsValueItem> objectTowerValues = rootNode.Tag as Dictionary<string, PresetsValueItem>;
            int n = 0;
            foreach (TreeListViewNode node in rootNode.Nodes)
            {
                // Every child of the root must carry an STL; a null from the as-cast fails on the
                // next line.
                STL node_tag = node.Tag as STL;
                // extruder_map[0] describes the model as a whole; entries 1 to nShells describe
                // its shells.
                int extruder_max = node_tag.extruder_map[0];
                Dictionary<string, PresetsValueItem> shellTowerValues = node_tag.meshesVelraNixOverrides[0];

                // extruder_map[0] is each model's nozzle set, and n ORs the sets of all models
                // together. In the switches, 1 uses first-nozzle values, 2 uses second-nozzle
                // values and 3 means both nozzles are in use. With no models n stays 0, and the
                // root values are left unchanged.
                n = n | extruder_max;

                // Shells are written first, then the model's own dictionary, then after the loop
                // the object dictionary. Each level is computed from the same widths, so the order
                // among levels does not change any value.
                for (int shellIndex = 1; shellIndex <= node_tag.nShells; shellIndex++)
                {
                    int extruder = node_tag.extruder_map[shellIndex];
                    Dictionary<string, PresetsValueItem> shellVelraNixOverrides = node_tag.meshesVelraNixOverrides[shellIndex];

                    // Per shell, extruder 1 takes first-nozzle values and any other number takes
                    // second-nozzle values. Shell dictionaries run from index 1 to nShells; index
                    // 0 is the model's own dictionary.
                    shellVelraNixOverrides["infill_sparse_thickness"].Value = extruder == 1 ? currentLayerHeight * infillLayersN1 : currentLayerHeight * infillLayersN2;
                    // infill_overlap reads the thickness written on the line above, so it must
                    // stay after it, and that Value must be a float. When sparse infill spans more
                    // than one layer the overlap is 0; otherwise it is BasePerimOverlap. For
                    // example, h = 0.2 with a frequency of 2 gives 0.4 > 0.2, so the overlap is 0.
                    shellVelraNixOverrides["infill_overlap"].Value = (float)shellVelraNixOverrides["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;

                    // The seven width-related entries always receive the same width. Any change to
                    // one should be made to all seven, here and in the two switches below.
                    shellVelraNixOverrides["infill_line_width"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["surface_line_width"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["wall_line_width_0"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["wall_line_width_1"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["wall_line_width_x"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["z_seam_cross_0_start_distance"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellVelraNixOverrides["z_seam_cross_0_finish_distance"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                }

                // Only nozzle sets 1, 2 and 3 touch the model dictionary; any other value leaves
                // it as it was.
                switch (extruder_max)
                {
                    case 1:
                    case 2:
                        shellTowerValues["infill_sparse_thickness"].Value = extruder_max == 1 ? currentLayerHeight * infillLayersN1 : currentLayerHeight * infillLayersN2;
                        shellTowerValues["infill_overlap"].Value = (float)shellTowerValues["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;

                        shellTowerValues["infill_line_width"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["surface_line_width"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["wall_line_width_0"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["wall_line_width_1"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["wall_line_width_x"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["z_seam_cross_0_start_distance"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellTowerValues["z_seam_cross_0_finish_distance"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        break;
                    // A model that uses both nozzles gets a shared value only when both nozzles
                    // compute the same one; otherwise the entry is set to null. The test is exact
                    // float equality. It holds whenever both nozzles have the same size, because
                    // the same arithmetic then runs on the same inputs.
                    case 3:
                        if (infillLayersN1 == infillLayersN2)
                        {
                            shellTowerValues["infill_sparse_thickness"].Value = currentLayerHeight * infillLayersN1;
                            shellTowerValues["infill_overlap"].Value = (float)shellTowerValues["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;
                        }
                        else
                        {
                            // Null marks the setting as differing between the two nozzles, so no
                            // single value is stored for the model.
                            shellTowerValues["infill_sparse_thickness"].Value = null;
                            shellTowerValues["infill_overlap"].Value = null;
                        }

                        // Exact float comparison. For nozzles 0.4 and 0.6 at h = 0.2, the widths
                        // are 0.442 and 0.700, so all seven entries become null.
                        if (lineWidthN1 == lineWidthN2)
                        {
                            shellTowerValues["infill_line_width"].Value = lineWidthN1;
                            shellTowerValues["surface_line_width"].Value = lineWidthN1;
                            shellTowerValues["wall_line_width_0"].Value = lineWidthN1;
                            shellTowerValues["wall_line_width_1"].Value = lineWidthN1;
                            shellTowerValues["wall_line_width_x"].Value = lineWidthN1;
                            shellTowerValues["z_seam_cross_0_start_distance"].Value = lineWidthN1;
                            shellTowerValues["z_seam_cross_0_finish_distance"].Value = lineWidthN1;
                        }
                        else
                        {
                            shellTowerValues["infill_line_width"].Value = null;
                            shellTowerValues["surface_line_width"].Value = null;
                            shellTowerValues["wall_line_width_0"].Value = null;
                            shellTowerValues["wall_line_width_1"].Value = null;
                            shellTowerValues["wall_line_width_x"].Value = null;
                            shellTowerValues["z_seam_cross_0_start_distance"].Value = null;
                            shellTowerValues["z_seam_cross_0_finish_distance"].Value = null;
                        }
                        break;
                    default:
                        break;
                }

            }

            // Uses the same rules as the per-model switch, applied to the combined set of every
            // model. For example, one model on set 1 and another on set 2 give n = 3.
            switch (n)
            {
                case 1:
                    // Only the first nozzle is in use across all models, so its values fill the
                    // object dictionary.
                    objectTowerValues["infill_sparse_thickness"].Value = currentLayerHeight * infillLayersN1;
                    objectTowerValues["infill_overlap"].Value = (float)objectTowerValues["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;

                    objectTowerValues["infill_line_width"].Value = lineWidthN1;
                    objectTowerValues["surface_line_width"].Value = lineWidthN1;
                    objectTowerValues["wall_line_width_0"].Value = lineWidthN1;
                    objectTowerValues["wall_line_width_1"].Value = lineWidthN1;
                    objectTowerValues["wall_line_width_x"].Value = lineWidthN1;
                    objectTowerValues["z_seam_cross_0_start_distance"].Value = lineWidthN1;
                    objectTowerValues["z_seam_cross_0_finish_distance"].Value = lineWidthN1;
                    break;
                case 2:
                    // Only the second nozzle is in use, so the N2 thickness and widths are stored.
                    objectTowerValues["infill_sparse_thickness"].Value = currentLayerHeight * infillLayersN2;
                    objectTowerValues["infill_overlap"].Value = (float)objectTowerValues["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;

                    objectTowerValues["infill_line_width"].Value = lineWidthN2;
                    objectTowerValues["surface_line_width"].Value = lineWidthN2;
                    objectTowerValues["wall_line_width_0"].Value = lineWidthN2;
                    objectTowerValues["wall_line_width_1"].Value = lineWidthN2;
                    objectTowerValues["wall_line_width_x"].Value = lineWidthN2;
                    objectTowerValues["z_seam_cross_0_start_distance"].Value = lineWidthN2;
                    objectTowerValues["z_seam_cross_0_finish_distance"].Value = lineWidthN2;
                    break;
                case 3:
                    // Both nozzles are in use; a shared value is stored only when both nozzles
                    // compute the same one.
                    if (infillLayersN1 == infillLayersN2)
                    {
                        objectTowerValues["infill_sparse_thickness"].Value = currentLayerHeight * infillLayersN1;
                        objectTowerValues["infill_overlap"].Value = (float)objectTowerValues["infill_sparse_thickness"].Value > currentLayerHeight ? 0.0f : Utils.BasePerimOverlap;
                    }
                    else
                    {
                        objectTowerValues["infill_sparse_thickness"].Value = null;
                        objectTowerValues["infill_overlap"].Value = null;
                    }

                    if (lineWidthN1 == lineWidthN2)
                    {
                        objectTowerValues["infill_line_width"].Value = lineWidthN1;
                        objectTowerValues["surface_line_width"].Value = lineWidthN1;
                        objectTowerValues["wall_line_width_0"].Value = lineWidthN1;
                        objectTowerValues["wall_line_width_1"].Value = lineWidthN1;
                        objectTowerValues["wall_line_width_x"].Value = lineWidthN1;
                        objectTowerValues["z_seam_cross_0_start_distance"].Value = lineWidthN1;
                        objectTowerValues["z_seam_cross_0_finish_distance"].Value = lineWidthN1;
                    }
                    else
                    {
                        objectTowerValues["infill_line_width"].Value = null;
                        objectTowerValues["surface_line_width"].Value = null;
                        objectTowerValues["wall_line_width_0"].Value = null;
                        objectTowerValues["wall_line_width_1"].Value = null;
                        objectTowerValues["wall_line_width_x"].Value = null;
                        objectTowerValues["z_seam_cross_0_start_distance"].Value = null;
                        objectTowerValues["z_seam_cross_0_finish_distance"].Value = null;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts the slider index to a layer height through the reversed table, then hands the
        /// height and type to SupportInitBySupportPresetType. A null type therefore sends nothing.
        /// </summary>
        private void CalculateSupportParamsFromLayerHeight(int layerIndex, PresetsComboBoxItem supportType)
        {
            SupportInitBySupportPresetType(SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1],
                                           supportType);
        }

        /// <summary>
        /// Sends the four support interface blocks. A non-null support type is required, and its
        /// Value picks the layout. Values 0 and 1 put every block on the first or second nozzle and
        /// enable only roof and bottom. Values 2 and 3 keep roof and bottom on the second nozzle; 3
        /// also enables the inner blocks on the first nozzle. Any other Value only sets the enable
        /// flags.
        /// </summary>
        public void CalculateISupportParamsFromLayerHeight(int layerIndex, PresetsComboBoxItem supportType)
        {
            // Uses the same reversed lookup as the other calculation methods, so the index must
            // lie within the table.
            float currentLayerHeight = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];
            float nozzle1_distance = (int)nozzlesDict[0] / 100.0f;
            float nozzle2_distance = nozzle1_distance;
            if (isMultiNozzleType) { nozzle2_distance = (int)nozzlesDict[1] / 100.0f; }

            float lineWidthN1 = 2.22f / nozzle1_distance * currentLayerHeight * currentLayerHeight -
                    2.22f * nozzle1_distance / nozzle1_distance * currentLayerHeight +
                    1.66f * nozzle1_distance;
            float lineWidthN2 = 2.22f / nozzle2_distance * currentLayerHeight * currentLayerHeight -
                    2.22f * nozzle2_distance / nozzle2_distance * currentLayerHeight +
                    1.66f * nozzle2_distance;

            // Index 0 holds the first nozzle's value and index 1 the second's. The per-block
            // setters read both entries when two nozzle types are fitted.
            float[] lineWidths = new float[] { lineWidthN1, lineWidthN2 };
            // Interface offsets are 4 line widths for simple types and 2 for the others, e.g.
            // 1.768 and 0.884 for w = 0.442.
            float[] simpleOffsets = new float[] { 4.0f * lineWidthN1, 4.0f * lineWidthN2 };
            float[] solubleOffsets = new float[] { 2.0f * lineWidthN1, 2.0f * lineWidthN2 };
            // Simple roof and bottom density drops 10 points per unit of nozzle size, e.g. 100 −
            // 10 × 0.4 = 96. Soluble layouts use 100 on both nozzles.
            float[] simpleDensities = new float[] { 100.0f - 10.0f * nozzle1_distance, 100.0f - 10.0f * nozzle2_distance };
            float[] solubleDensities = new float[] { 100.0f, 100.0f };

            // The switch uses the item's integer Value, the same Value stored under the combo's
            // Tag key in the common settings.
            switch (supportType.Value)
            {
                case 0:
                case 1:
                    {
                        // The setter sends this state cast to int as the nozzle index.
                        NozzleSelectorState nozzleState = supportType.Value == 0 ? NozzleSelectorState.nssFirst : NozzleSelectorState.nssSecond;
                        // The same choice as a plain index, passed to the width, offset and
                        // density setters.
                        int nozzleIndex = supportType.Value == 0 ? 0 : 1;

                        // All four blocks are put on one nozzle, although only roof and bottom are
                        // enabled just below.
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, nozzleState);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, nozzleState);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, nozzleState);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, nozzleState);

                        // Roof and bottom are enabled; under-roof and above-bottom stay off in
                        // this layout.
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, true);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, false);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, true);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, false);

                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, lineWidths, nozzleIndex);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, lineWidths, nozzleIndex);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, lineWidths, nozzleIndex);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, lineWidths, nozzleIndex);

                        // Every block is 7 layers thick, e.g. 1.4 at h = 0.2.
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, 7.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, 7.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, 7.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, 7.0f * currentLayerHeight);

                        // Wall counts come from per-block Utils constants, and each count goes to
                        // both nozzles.
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCount);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCount);

                        // Pattern keys are per-block Utils constants; the setter turns each key
                        // into a PatternName.
                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        // Only roof and bottom have offset and density settings; the setters send
                        // nothing for the inner blocks.
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, simpleOffsets, nozzleIndex);
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, simpleOffsets, nozzleIndex);

                        // With a 0.6 second nozzle, the densities are 96 and 94.
                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, simpleDensities, nozzleIndex);
                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, simpleDensities, nozzleIndex);
                    }
                    break;
                case 2:
                case 3:
                    {
                        // Value 3 adds the inner blocks on the first nozzle; value 2 leaves them
                        // off on the second.
                        bool isOptimal = supportType.Value == 3;
                        NozzleSelectorState innerNozzleState = isOptimal ? NozzleSelectorState.nssFirst : NozzleSelectorState.nssSecond;
                        int innerNozzleIndex = isOptimal ? 0 : 1;

                        // Roof and bottom always use the second nozzle in these two layouts.
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Roof, NozzleSelectorState.nssSecond);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.UnderRoof, innerNozzleState);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.AboveBottom, innerNozzleState);
                        SetSupportInterfaceNozzle(SupportInterfaceBlock.Bottom, NozzleSelectorState.nssSecond);

                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, true);
                        // The inner blocks are enabled only for Value 3.
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, isOptimal);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, true);
                        SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, isOptimal);

                        // Roof and bottom widths use index 1, the second nozzle's width, as their
                        // nozzle.
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Roof, lineWidths, 1);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.UnderRoof, lineWidths, innerNozzleIndex);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.AboveBottom, lineWidths, innerNozzleIndex);
                        SetSupportInterfaceLineWidth(SupportInterfaceBlock.Bottom, lineWidths, 1);

                        // Roof and bottom are 5 layers thick here (1.0 at h = 0.2); the inner
                        // blocks keep 7.
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Roof, 5.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.UnderRoof, 7.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.AboveBottom, 7.0f * currentLayerHeight);
                        SetSupportInterfaceRoofHeight(SupportInterfaceBlock.Bottom, 5.0f * currentLayerHeight);

                        // The soluble wall-count constants apply to both Value 2 and Value 3.
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomWallCountSoluble);
                        SetSupportInterfaceWallCount(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomWallCountSoluble);

                        SetSupportInterfacePattern(SupportInterfaceBlock.Roof, Utils.BaseSupportRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.UnderRoof, Utils.BaseSupportUnderRoofPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.AboveBottom, Utils.BaseSupportAboveBottomPattern);
                        SetSupportInterfacePattern(SupportInterfaceBlock.Bottom, Utils.BaseSupportBottomPattern);

                        // Roof and bottom offsets are two widths (0.884 at w = 0.442). The inner
                        // blocks get no offset because the setter has no ID for them.
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Roof, solubleOffsets, 1);
                        SetSupportInterfaceOffset(SupportInterfaceBlock.Bottom, solubleOffsets, 1);

                        // Full density, 100, on both nozzles, whatever the nozzle size.
                        SetSupportInterfaceDensity(SupportInterfaceBlock.Roof, solubleDensities, 1);
                        SetSupportInterfaceDensity(SupportInterfaceBlock.Bottom, solubleDensities, 1);
                    }
                    break;
                default:
                    // Only the enable flags are sent. Nozzle, width, height, wall, pattern, offset
                    // and density values are left as they were.
                    SetSupportInterfaceEnableState(SupportInterfaceBlock.Roof, true);
                    SetSupportInterfaceEnableState(SupportInterfaceBlock.UnderRoof, false);
                    SetSupportInterfaceEnableState(SupportInterfaceBlock.Bottom, true);
                    SetSupportInterfaceEnableState(SupportInterfaceBlock.AboveBottom, false);
                    break;
            }
        }

        /// <summary>
        /// The nozzle is sent as the integer value of NozzleSelectorState.
        /// </summary>
        public void SetSupportInterfaceNozzle(SupportInterfaceBlock blockType, NozzleSelectorState nozzleState)
        {
            // Each block maps to one setting ID, which is raised as the sender.
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_extruder_nr";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_extruder_nr";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_extruder_nr";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_extruder_nr";
                    break;
                default:
                    break;
            }

            // Raised once, not per nozzle, because it selects a nozzle rather than setting a value
            // for one.
            NozzleIndexChanged?.Invoke(profileValueID, (int)nozzleState);
        }

        /// <summary>
        /// Sends one enable flag per block through LocalValueChanged, like the other per-node
        /// settings.
        /// </summary>
        public void SetSupportInterfaceEnableState(SupportInterfaceBlock blockType, bool enableState)
        {
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_enable";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_enable";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_enable";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_enable";
                    break;
                default:
                    break;
            }

            // A single bool per block, with no per-nozzle split.
            LocalValueChanged?.Invoke(profileValueID, enableState);
        }

        /// <summary>
        /// Sends width[0] for nozzle 0 and, with two nozzle types, width[1] for nozzle 1. The array
        /// needs both entries whenever isMultiNozzleType is set.
        /// </summary>
        public void SetSupportInterfaceLineWidth(SupportInterfaceBlock blockType, float[] width, int nozzleIndex)
        {
            // The ID is picked first; the width array supplies the values.
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_line_width";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_line_width";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_line_width";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_line_width";
                    break;
                default:
                    break;
            }

            // Nozzle 0 always receives width[0], whatever nozzle the block is assigned to.
            NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = width[0]
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = width[1]
                });
            }
        }

        /// <summary>
        /// Despite its name, this sets the height of any of the four blocks, including the inner
        /// ones and the bottom.
        /// </summary>
        public void SetSupportInterfaceRoofHeight(SupportInterfaceBlock blockType, float roofHeight)
        {
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_height";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_height";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_height";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_height";
                    break;
                default:
                    break;
            }

            // Heights go through the local event, one value per block, not per nozzle.
            LocalValueChanged?.Invoke(profileValueID, roofHeight);
        }

        public void SetSupportInterfaceWallCount(SupportInterfaceBlock blockType, int wallCount)
        {
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_wall_count";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_wall_count";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_wall_count";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_wall_count";
                    break;
                default:
                    break;
            }

            // The same wall count is sent to each nozzle.
            NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = wallCount
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = wallCount
                });
            }
        }

        /// <summary>
        /// patternIndex is a key into SupportInterfacePatternsList, not a position in the combo.
        /// </summary>
        public void SetSupportInterfacePattern(SupportInterfaceBlock blockType, int patternIndex)
        {
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_pattern";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    profileValueID = "support_under_roof_pattern";
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    profileValueID = "support_above_bottom_pattern";
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_pattern";
                    break;
                default:
                    break;
            }

            // Only the entry's PatternName is sent, the same string for both nozzles.
            PresetsComboBoxItem supportPattern = SlicingUtils.SupportInterfacePatternsList[patternIndex];

            NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = supportPattern.PatternName
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = supportPattern.PatternName
                });
            }
        }

        /// <summary>
        /// Only roof and bottom map to a setting ID. The inner blocks leave the ID empty, and
        /// nothing is sent for them.
        /// </summary>
        public void SetSupportInterfaceOffset(SupportInterfaceBlock blockType, float[] offset, int nozzleIndex)
        {
            // Starts empty; only roof and bottom replace it, and the empty check below skips the
            // rest.
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_offset";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_offset";
                    break;
                default:
                    break;
            }

            // Compared with string.Empty, so a block that maps to no ID raises no event.
            if (profileValueID != string.Empty)
            {
                NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = offset[0]
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = offset[1]
                    });
                }
            }
        }

        public void SetSupportInterfaceDensity(SupportInterfaceBlock blockType, float[] density, int nozzleIndex)
        {
            // Uses the same two-block mapping as the offset setter.
            string profileValueID = string.Empty;
            switch (blockType)
            {
                case SupportInterfaceBlock.Roof:
                    profileValueID = "support_roof_density";
                    break;
                case SupportInterfaceBlock.UnderRoof:
                    break;
                case SupportInterfaceBlock.AboveBottom:
                    break;
                case SupportInterfaceBlock.Bottom:
                    profileValueID = "support_bottom_density";
                    break;
                default:
                    break;
            }

            // Density for the inner blocks is never sent, so they keep whatever value they had.
            if (profileValueID != string.Empty)
            {
                NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 0,
                    Value = density[0]
                });
                if (isMultiNozzleType)
                {
                    NozzleValueChanged?.Invoke(profileValueID, new NozzleValueChangedEventArgs()
                    {
                        NozzleIndex = 1,
                        Value = density[1]
                    });
                }
            }
        }

        /// <summary>
        /// Sends adhesion, raft, special-mode and ironing values, and writes ironing overrides into
        /// the tree. The dictionary names are the reverse of those in
        /// CalculateParamsFromLayerHeight: here shellVelraNixOverrides is the model's own dictionary
        /// (index 0) and shellTowerValues is one shell's.
        /// </summary>
        public void CalculateOtherParamsFromLayerHeight(int layerIndex)
        {
            // Uses the same reversed table lookup as the other calculation methods.
            float currentLayerHeight = SlicingUtils.FloatLayerHeightByIndex[SlicingUtils.FloatLayerHeightByIndex.Length - layerIndex - 1];
            float nozzle1_distance = (int)nozzlesDict[0] / 100.0f;
            float nozzle2_distance = nozzle1_distance;
            if (isMultiNozzleType) { nozzle2_distance = (int)nozzlesDict[1] / 100.0f; }

            // The parentheses do not change the result; this equals lineWidthN1 in the other
            // methods.
            float lineWidthN1 = (2.22f / nozzle1_distance) * (currentLayerHeight * currentLayerHeight) -
                    2.22f * nozzle1_distance / nozzle1_distance * currentLayerHeight +
                    1.66f * nozzle1_distance;
            float lineWidthN2 = 2.22f / (nozzle2_distance) * (currentLayerHeight * currentLayerHeight) -
                    2.22f * nozzle2_distance / nozzle2_distance * currentLayerHeight +
                    1.66f * nozzle2_distance;

            // The adhesion type comes from a fixed key and is sent by its PatternName through the
            // global event.
            PresetsComboBoxItem skirtTowerMode = SlicingUtils.AdhezionTypesList[Utils.BaseAdhesionType];
            GlobalValueChanged?.Invoke("adhesion_type", skirtTowerMode.PatternName);

            // The adhesion nozzle is a fixed Utils value, whatever the support or nozzle choices.
            NozzleIndexChanged?.Invoke("adhesion_extruder_nr", Utils.BaseAdhesionExtruderNozzle);

            // The skirt gap is fixed; it is sent to both nozzles when two types are fitted.
            NozzleValueChanged?.Invoke("skirt_gap", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Utils.BaseSkirtGap
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("skirt_gap", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Utils.BaseSkirtGap
                });
            }

            // Skirt and brim width follow the layer-height width, e.g. 0.442 for a 0.4 nozzle at h
            // = 0.2.
            NozzleValueChanged?.Invoke("skirt_brim_line_width", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = lineWidthN1
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("skirt_brim_line_width", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = lineWidthN2
                });
            }

            NozzleValueChanged?.Invoke("brim_outside_only", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Utils.BaseBrimOutsideOnly
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("brim_outside_only", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Utils.BaseBrimOutsideOnly
                });
            }

            // The raft margin is four line widths, e.g. 1.768 for w = 0.442.
            NozzleValueChanged?.Invoke("raft_margin", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = lineWidthN1 * 4
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("raft_margin", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = lineWidthN2 * 4
                });
            }

            // The raft air gap and first-layer Z overlap are fixed Utils values.
            NozzleValueChanged?.Invoke("raft_airgap", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Utils.BaseRaftAirgap
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("raft_airgap", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Utils.BaseRaftAirgap
                });
            }

            NozzleValueChanged?.Invoke("layer_0_z_overlap", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = Utils.BaseRaftZOverlap
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("layer_0_z_overlap", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = Utils.BaseRaftZOverlap
                });
            }

            // The raft surface width equals the layer-height line width of each nozzle.
            NozzleValueChanged?.Invoke("raft_surface_line_width", new NozzleValueChangedEventArgs()
            {
                NozzleIndex = 0,
                Value = lineWidthN1
            });
            if (isMultiNozzleType)
            {
                NozzleValueChanged?.Invoke("raft_surface_line_width", new NozzleValueChangedEventArgs()
                {
                    NozzleIndex = 1,
                    Value = lineWidthN2
                });
            }

            // Smoothing of spiralized contours follows the spiralize flag itself.
            GlobalValueChanged?.Invoke("magic_spiralize", Utils.BaseMagicSpiralize);
            GlobalValueChanged?.Invoke("smooth_spiralized_contours", Utils.BaseMagicSpiralize);

            // The mold and draft-shield flags are fixed values; mold is local and draft shield is
            // global.
            LocalValueChanged?.Invoke("mold_enabled", Utils.BaseMoldEnabled);
            GlobalValueChanged?.Invoke("draft_shield_enabled", Utils.BaseDraftShieldEnabled);
            // Slicing tolerance, print order and gap filling are looked up by fixed keys and sent
            // by PatternName.
            PresetsComboBoxItem slicingResolViz = SlicingUtils.SlicingToleranceList[Utils.BaseSlicingTolerance];
            LocalValueChanged?.Invoke("slicing_tolerance", slicingResolViz.PatternName);
            PresetsComboBoxItem PSDFer = SlicingUtils.PrintOrderList[Utils.BaseMagicPrintOrder];
            GlobalValueChanged?.Invoke("magic_print_order", PSDFer.PatternName);
            LocalValueChanged?.Invoke("travel_compensate_overlapping_walls_enabled", Utils.BaseThinWallsOptimization);
            PresetsComboBoxItem thickGapsFiller = SlicingUtils.FillPerimetersGapsList[Utils.BaseFillGaps];
            LocalValueChanged?.Invoke("fill_perimeter_gaps", thickGapsFiller.PatternName);
            // Adaptive layer height follows a fixed Utils flag and is sent as a global value.
            GlobalValueChanged?.Invoke("adaptive_layer_height_enabled", Utils.BaseAdaptiveLayerHeightEnabled);

            // Ironing enable, pattern and highest-layer-only are sent as events. The
            // width-dependent ironing values are written into the tree below.
            LocalValueChanged?.Invoke("ironing_enabled", Utils.BaseIroningEnable);
            PresetsComboBoxItem ironingType = SlicingUtils.IroningPatternsList[Utils.BaseIroningPattern];
            LocalValueChanged?.Invoke("ironing_pattern", ironingType.PatternName);
            LocalValueChanged?.Invoke("ironing_only_highest_layer", Utils.BaseIroningOnlyHighestLayer);

            // Needs the same tree layout as CalculateParamsFromLayerHeight: a root dictionary and
            // STL children.
            TreeListViewNode rootNode = tree.Nodes[0];
            Dictionary<string, PresetsValueItem> objectTowerValues = rootNode.Tag as Dictionary<string, PresetsValueItem>;
            int n = 0;
            // Ironing flow falls as line width grows, e.g. 12.4 − 6.6 × 0.442 ≈ 9.48. Line spacing
            // is half the width, 0.221.
            float ironingQuantTower = 12.4f - 6.6f * lineWidthN1;
            // For a 0.6 nozzle at h = 0.2 (width 0.7), the flow is 12.4 − 4.62 = 7.78 and the
            // spacing is 0.35.
            float ironingQuantTowerN2 = 12.4f - 6.6f * lineWidthN2;
            float ironingLineDistance = 0.5f * lineWidthN1;
            float ironingLineDistanceN2 = 0.5f * lineWidthN2;

            // Shell dictionaries are written first, then the model's own dictionary, then the
            // object dictionary after the loop.
            foreach (TreeListViewNode node in rootNode.Nodes)
            {
                STL node_tag = node.Tag as STL;
                int extruder_max = node_tag.extruder_map[0];
                Dictionary<string, PresetsValueItem> shellVelraNixOverrides = node_tag.meshesVelraNixOverrides[0];

                n = n | extruder_max;

                for (int shellIndex = 1; shellIndex <= node_tag.nShells; shellIndex++)
                {
                    int extruder = node_tag.extruder_map[shellIndex];
                    Dictionary<string, PresetsValueItem> shellTowerValues = node_tag.meshesVelraNixOverrides[shellIndex];

                    // The ironing inset equals the line width of the shell's nozzle. Extruder 1
                    // takes the first nozzle's values and any other number the second's.
                    shellTowerValues["ironing_inset"].Value = extruder == 1 ? lineWidthN1 : lineWidthN2;
                    shellTowerValues["ironing_flow"].Value = extruder == 1 ? ironingQuantTower : ironingQuantTowerN2;
                    shellTowerValues["ironing_line_spacing"].Value = extruder == 1 ? ironingLineDistance : ironingLineDistanceN2;
                }

                // Same nozzle-set rule as for line widths. The three ironing values depend only on
                // line width, so one width comparison decides all of them for set 3.
                switch (extruder_max)
                {
                    case 1:
                    case 2:
                        // A model on a single nozzle set takes that nozzle's three ironing values.
                        shellVelraNixOverrides["ironing_inset"].Value = extruder_max == 1 ? lineWidthN1 : lineWidthN2;
                        shellVelraNixOverrides["ironing_flow"].Value = extruder_max == 1 ? ironingQuantTower : ironingQuantTowerN2;
                        shellVelraNixOverrides["ironing_line_spacing"].Value = extruder_max == 1 ? ironingLineDistance : ironingLineDistanceN2;
                        break;
                    case 3:
                        if (lineWidthN1 == lineWidthN2)
                        {
                            shellVelraNixOverrides["ironing_inset"].Value = lineWidthN1;
                            shellVelraNixOverrides["ironing_flow"].Value = ironingQuantTower;
                            shellVelraNixOverrides["ironing_line_spacing"].Value = ironingLineDistance;
                        }
                        else
                        {
                            // Null marks the values as differing between the two nozzles.
                            shellVelraNixOverrides["ironing_inset"].Value = null;
                            shellVelraNixOverrides["ironing_flow"].Value = null;
                            shellVelraNixOverrides["ironing_line_spacing"].Value = null;
                        }
                        break;
                    default:
                        break;
                }

            }

            // n is the OR of every model's nozzle set. With no models it is 0, and the root
            // ironing values are left as they were.
            switch (n)
            {
                case 1:
                    // Set 1 stores the first nozzle's ironing values.
                    objectTowerValues["ironing_inset"].Value = lineWidthN1;
                    objectTowerValues["ironing_flow"].Value = ironingQuantTower;
                    objectTowerValues["ironing_line_spacing"].Value = ironingLineDistance;
                    break;
                case 2:
                    // Set 2 stores the second nozzle's ironing values.
                    objectTowerValues["ironing_inset"].Value = lineWidthN2;
                    objectTowerValues["ironing_flow"].Value = ironingQuantTowerN2;
                    objectTowerValues["ironing_line_spacing"].Value = ironingLineDistanceN2;
                    break;
                case 3:
                    // The same exact width test as in the per-model switch.
                    if (lineWidthN1 == lineWidthN2)
                    {
                        objectTowerValues["ironing_inset"].Value = lineWidthN1;
                        objectTowerValues["ironing_flow"].Value = ironingQuantTower;
                        objectTowerValues["ironing_line_spacing"].Value = ironingLineDistance;
                    }
                    else
                    {
                        objectTowerValues["ironing_inset"].Value = null;
                        objectTowerValues["ironing_flow"].Value = null;
                        objectTowerValues["ironing_line_spacing"].Value = null;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Set global parameters
        /// <summary>
        /// Recomputes everything for the current slider index and mode. Support values are skipped
        /// while support is off; the remaining parameters are always sent.
        /// </summary>
        private void CalculateParams()
        {
            // The using block disposes the HourGlass when the block ends, including when a
            // calculation throws.
            using (new HourGlass()) // Set hourglass to due to potentially lengthy process
            {
                // Only the left selector position counts as draft; every other state is strength.
                bool isDraft = draftStrengthSelector.Selected == DraftStrengthSelectorState.LeftSelected;

                // Main values go first, then support, then the rest; all three read the same
                // slider index.
                CalculateParamsFromLayerHeight((int)qualityBar.Value, isDraft);

                // With support off, nothing support-related is sent here.
                // supportEnable_CheckedChanged sends it when support is turned back on.
                if (supportEnable.Checked)
                {
                    CalculateSupportParamsFromLayerHeight((int)qualityBar.Value, supportTypeSelection.SelectedItem as PresetsComboBoxItem);
                    // Both support calls take the combo's current selection, which must not be
                    // null while support is checked.
                    CalculateISupportParamsFromLayerHeight((int)qualityBar.Value, supportTypeSelection.SelectedItem as PresetsComboBoxItem);
                }

                // Adhesion, raft, special-mode and ironing values are sent whatever the support
                // state.
                CalculateOtherParamsFromLayerHeight((int)qualityBar.Value);
            }
        }
        #endregion

        #region Main controls handlers
        /// <summary>
        /// The density is reported after recalculating, as the selector state's integer value.
        /// </summary>
        private void draftStrengthSelector_SelectorChanged(object sender, EventArgs e)
        {
            // Recalculates before reporting, so every setting event for the new mode has gone out
            // before DensityChanged.
            CalculateParams();
            // Sender is this control; the payload is the selector state as an int.
            DensityChanged?.Invoke(this, (int)draftStrengthSelector.Selected);
        }

        /// <summary>
        /// Runs only for user moves, since code paths that set the slider detach it first.
        /// </summary>
        private void qualityBar_ValueChanged(object sender, EventArgs e)
        {
            CalculateParams();
            // Sent after all recalculated values, carrying the slider index rather than the layer
            // height.
            QualityIndexChanged?.Invoke(this, (int)qualityBar.Value);
        }

        /// <summary>
        /// Only refreshes the height text; all recalculation happens in qualityBar_ValueChanged.
        /// </summary>
        private void qualityBar_BeforeValueChanged(object sender, EventArgs e)
        {
            // Uses the same reversed index as the calculations, applied to the string height
            // table.
            currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];
        }
        #endregion


        #region Auto preset
        /// <summary>
        /// Limits the slider to the layer heights allowed for the fitted nozzle pair, using a table
        /// indexed by both nozzles' list positions; with one nozzle type the pair is that nozzle
        /// twice. A nozzle value with no list entry gives a default KeyValuePair whose Value is
        /// null, and the range is then left as it was. Duplicate entries make SingleOrDefault
        /// throw.
        /// </summary>
        private void SetAutoPresetDisabledArea()
        {
            // Matches the nozzle enum's integer against each item's Value, e.g. a nozzle of 40
            // finds the item whose Value is 40, and keeps the item itself.
            PresetsComboBoxItem nozzle1 = SlicingUtils.NozzlesList.Where(x => x.Value.Value == (int)nozzlesDict[0]).SingleOrDefault().Value;
            PresetsComboBoxItem nozzle2 = isMultiNozzleType ?
                                          SlicingUtils.NozzlesList.Where(x => x.Value.Value == (int)nozzlesDict[1]).SingleOrDefault().Value :
                                          nozzle1;

            if (nozzle1 != null && nozzle2 != null)
            {
                // Handlers are detached so that moving the range limits starts no recalculation
                // from here. Both callers run CalculateParams right after this method.
                qualityBar.ValueChanged -= qualityBar_ValueChanged;
                qualityBar.BeforeValueChanged -= qualityBar_BeforeValueChanged;
                // The table is indexed by both nozzles' Index positions; Item1 sets the lowest
                // enabled slider position and Item2 the highest.
                qualityBar.EnabledMinimum = SlicingUtils.EnabledLayerHeightsMinMax[nozzle1.Index, nozzle2.Index].Item1;
                qualityBar.EnabledMaximum = SlicingUtils.EnabledLayerHeightsMinMax[nozzle1.Index, nozzle2.Index].Item2;
                qualityBar.BeforeValueChanged += qualityBar_BeforeValueChanged;
                qualityBar.ValueChanged += qualityBar_ValueChanged;

                // Refreshed here because BeforeValueChanged was detached while the limits changed.
                currentQualityLabel.Text = SlicingUtils.LayerHeightByIndex[SlicingUtils.LayerHeightByIndex.Length - (int)qualityBar.Value - 1];
            }
        }
        #endregion

        #region somewhere
        /// <summary>
        /// Paints the label text in chunks. MeasureString with word trimming reports how many
        /// characters fit the clip rectangle; those characters are drawn, and the loop continues
        /// from the next one until the text is used up. Clearing first erases what the Label
        /// painted itself, so only this drawing shows.
        /// </summary>
        private void label_Paint(object sender, PaintEventArgs e)
        {
            // Wired to supportLabel, strengthLabel and resolutionLabel; the sender must be a
            // Label.
            Label label = sender as Label;

            // Fills the clip area with the label's back colour before any text is drawn.
            e.Graphics.Clear(label.BackColor);
            // chars and lines receive MeasureString's counts; only chars is used.
            int start = 0, chars, lines;
            string str = label.Text;
            float y = 0;

            // Word trimming makes the measured fit end on a word boundary where possible.
            StringFormat stringFormat = new StringFormat(StringFormat.GenericDefault);
            stringFormat.Trimming = StringTrimming.Word;

            do
            {
                // The rest of the text from start onward is measured each pass.
                var toMeasure = str.Substring(start);

                // Measures within the clip size, so each pass fits at most one clip rectangle of
                // text.
                SizeF measured = e.Graphics.MeasureString(toMeasure, label.Font, (SizeF)e.ClipRectangle.Size, stringFormat, out chars, out lines);

                using (SolidBrush sb = new SolidBrush(label.ForeColor))
                {
                    // Each chunk is drawn at the clip's left edge, shifted down by the total
                    // height drawn so far.
                    e.Graphics.DrawString(toMeasure.Substring(0, chars), label.Font, sb, new RectangleF(e.ClipRectangle.X, e.ClipRectangle.Y + y, e.ClipRectangle.Width, e.ClipRectangle.Height), stringFormat);
                }
                // y grows by each chunk's measured height, so chunks stack without overlapping.
                y += measured.Height;
                // With empty text the loop still runs once, drawing an empty string, then stops
                // because 0 is not below 0.
                start += chars;
            } while (start < str.Length);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Dispose disposes it only when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds the support check box, type combo and support help panel, on the right of the tab.
        /// </summary>
        private Background supportBackground;
        private Label supportTypeSelectionLabel;
        /// <summary>
        /// Its Tag is the common-settings key used by LoadParams and by CommonValueChanged.
        /// </summary>
        private CustomComboBoxBN supportTypeSelection;
        /// <summary>
        /// Its Tag is the node-settings key for the support flag; its designer default is checked.
        /// </summary>
        private CustomCheckBox supportEnable;
        private PictureBox pictureBox10;
        /// <summary>
        /// Holds the slider, selector and quality help text, on the left of the tab.
        /// </summary>
        private Background background3;
        private PictureBox pictureBox8;
        private Label qualityCaptionLabel;
        private PictureBox pictureBox2;
        /// <summary>
        /// Its decimal Value is cast to int everywhere and used as the reversed index into the
        /// height tables.
        /// </summary>
        private HorizontalSlider qualityBar;
        /// <summary>
        /// Only its LeftSelected state counts as draft; the state's int value is the stored
        /// density.
        /// </summary>
        private DraftStrengthSelector draftStrengthSelector;
        private Label qualityLabel;
        /// <summary>
        /// Shows the text height for the slider index, refreshed on BeforeValueChanged and after
        /// code changes.
        /// </summary>
        private Label currentQualityLabel;
        private PanelWithDoubleBuffer supportPanel;
        /// <summary>
        /// Painted by label_Paint, as are strengthLabel and resolutionLabel.
        /// </summary>
        private Label supportLabel;
        private Label strengthLabel;
        private PanelWithDoubleBuffer qualityPanel;
        private Label resolutionLabel;
        private Label optimumLabel;
        private Label solubleLabel;
        private Label simpleNozzle2Label;
        private Label simpleLabel;
        /// <summary>
        /// The four image panels show the support types; the four labels beneath them carry their
        /// translated names.
        /// </summary>
        private PanelWithDoubleBuffer panelWithDoubleBuffer3;
        private PanelWithDoubleBuffer panelWithDoubleBuffer2;
        private PanelWithDoubleBuffer panelWithDoubleBuffer1;
        private PanelWithDoubleBuffer simpleSupportPanel;

        /// <summary>
        /// The standard disposal pattern: owned components are released only on explicit disposal,
        /// then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the components container when there is one.
                components.Dispose();
            }
            // Always called, so the base UserControl releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings set here are lookup keys used in code: support_enable for node settings
        /// and support_type_selection for common settings. This method also wires the handlers that
        /// LoadParams and SetAutoPresetDisabledArea detach and reattach.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VelraNixBasicTab));
            this.supportBackground = new Background();
            this.supportPanel = new PanelWithDoubleBuffer();
            this.optimumLabel = new Label();
            this.solubleLabel = new Label();
            this.simpleNozzle2Label = new Label();
            this.simpleLabel = new Label();
            this.panelWithDoubleBuffer3 = new PanelWithDoubleBuffer();
            this.panelWithDoubleBuffer2 = new PanelWithDoubleBuffer();
            this.panelWithDoubleBuffer1 = new PanelWithDoubleBuffer();
            this.simpleSupportPanel = new PanelWithDoubleBuffer();
            this.supportLabel = new Label();
            this.supportTypeSelectionLabel = new Label();
            this.supportTypeSelection = new CustomComboBoxBN();
            this.supportEnable = new CustomCheckBox();
            this.pictureBox10 = new PictureBox();
            this.background3 = new Background();
            this.strengthLabel = new Label();
            this.qualityPanel = new PanelWithDoubleBuffer();
            this.resolutionLabel = new Label();
            this.currentQualityLabel = new Label();
            this.qualityLabel = new Label();
            this.qualityBar = new HorizontalSlider();
            this.draftStrengthSelector = new DraftStrengthSelector();
            this.pictureBox8 = new PictureBox();
            this.qualityCaptionLabel = new Label();
            this.pictureBox2 = new PictureBox();
            this.supportBackground.WorkingArea.SuspendLayout();
            this.supportBackground.SuspendLayout();
            this.supportPanel.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.background3.WorkingArea.SuspendLayout();
            this.background3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // supportBackground
            // 
            this.supportBackground.BackColor = Color.Transparent;
            this.supportBackground.Location = new Point(288, 0);
            this.supportBackground.Name = "supportBackground";
            this.supportBackground.Size = new Size(536, 428);
            this.supportBackground.TabIndex = 1;
            // 
            // supportBackground.WorkingArea
            // 
            this.supportBackground.WorkingArea.BackColor = Color.FromArgb(235, 235, 235);
            this.supportBackground.WorkingArea.Controls.Add(this.supportPanel);
            this.supportBackground.WorkingArea.Controls.Add(this.supportLabel);
            this.supportBackground.WorkingArea.Controls.Add(this.supportTypeSelectionLabel);
            this.supportBackground.WorkingArea.Controls.Add(this.supportTypeSelection);
            this.supportBackground.WorkingArea.Controls.Add(this.supportEnable);
            this.supportBackground.WorkingArea.Controls.Add(this.pictureBox10);
            this.supportBackground.WorkingArea.Dock = DockStyle.Fill;
            this.supportBackground.WorkingArea.DoubleBuffer = true;
            this.supportBackground.WorkingArea.IsMyBackgroundDraw = false;
            this.supportBackground.WorkingArea.LeftBottomImage = null;
            this.supportBackground.WorkingArea.Location = new Point(0, 5);
            this.supportBackground.WorkingArea.Name = "WorkingArea";
            this.supportBackground.WorkingArea.RightBottomImage = null;
            this.supportBackground.WorkingArea.Size = new Size(536, 418);
            this.supportBackground.WorkingArea.TabIndex = 2;
            // 
            // supportPanel
            // 
            this.supportPanel.BackColor = Color.FromArgb(235, 235, 235);
            this.supportPanel.Controls.Add(this.optimumLabel);
            this.supportPanel.Controls.Add(this.solubleLabel);
            this.supportPanel.Controls.Add(this.simpleNozzle2Label);
            this.supportPanel.Controls.Add(this.simpleLabel);
            this.supportPanel.Controls.Add(this.panelWithDoubleBuffer3);
            this.supportPanel.Controls.Add(this.panelWithDoubleBuffer2);
            this.supportPanel.Controls.Add(this.panelWithDoubleBuffer1);
            this.supportPanel.Controls.Add(this.simpleSupportPanel);
            this.supportPanel.DoubleBuffer = true;
            this.supportPanel.IsMyBackgroundDraw = false;
            this.supportPanel.LeftBottomImage = null;
            this.supportPanel.Location = new Point(273, 37);
            this.supportPanel.Name = "supportPanel";
            this.supportPanel.RightBottomImage = null;
            this.supportPanel.Size = new Size(248, 371);
            this.supportPanel.TabIndex = 4;
            // 
            // optimumLabel
            // 
            this.optimumLabel.BackColor = Color.Transparent;
            this.optimumLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.optimumLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.optimumLabel.Location = new Point(123, 339);
            this.optimumLabel.Name = "optimumLabel";
            this.optimumLabel.Size = new Size(107, 50);
            this.optimumLabel.TabIndex = 12;
            this.optimumLabel.Text = "Оптимизированная";
            this.optimumLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // solubleLabel
            // 
            this.solubleLabel.BackColor = Color.Transparent;
            this.solubleLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.solubleLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.solubleLabel.Location = new Point(12, 339);
            this.solubleLabel.Name = "solubleLabel";
            this.solubleLabel.Size = new Size(101, 50);
            this.solubleLabel.TabIndex = 11;
            this.solubleLabel.Text = "Растворимая";
            this.solubleLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // simpleNozzle2Label
            // 
            this.simpleNozzle2Label.BackColor = Color.Transparent;
            this.simpleNozzle2Label.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.simpleNozzle2Label.ForeColor = Color.FromArgb(48, 48, 48);
            this.simpleNozzle2Label.Location = new Point(126, 144);
            this.simpleNozzle2Label.Name = "simpleNozzle2Label";
            this.simpleNozzle2Label.Size = new Size(101, 50);
            this.simpleNozzle2Label.TabIndex = 10;
            this.simpleNozzle2Label.Text = "Отделяемая";
            this.simpleNozzle2Label.TextAlign = ContentAlignment.TopCenter;
            // 
            // simpleLabel
            // 
            this.simpleLabel.BackColor = Color.Transparent;
            this.simpleLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.simpleLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.simpleLabel.Location = new Point(12, 144);
            this.simpleLabel.Name = "simpleLabel";
            this.simpleLabel.Size = new Size(101, 50);
            this.simpleLabel.TabIndex = 9;
            this.simpleLabel.Text = "Обычная";
            this.simpleLabel.TextAlign = ContentAlignment.TopCenter;
            // 
            // panelWithDoubleBuffer3
            // 
            this.panelWithDoubleBuffer3.BackColor = Color.FromArgb(235, 235, 235);
            this.panelWithDoubleBuffer3.BackgroundImage = global::PolygonX.Properties.Resources.optimumSupport;
            this.panelWithDoubleBuffer3.DoubleBuffer = true;
            this.panelWithDoubleBuffer3.IsMyBackgroundDraw = false;
            this.panelWithDoubleBuffer3.LeftBottomImage = null;
            this.panelWithDoubleBuffer3.Location = new Point(130, 222);
            this.panelWithDoubleBuffer3.Name = "panelWithDoubleBuffer3";
            this.panelWithDoubleBuffer3.RightBottomImage = null;
            this.panelWithDoubleBuffer3.Size = new Size(101, 114);
            this.panelWithDoubleBuffer3.TabIndex = 8;
            // 
            // panelWithDoubleBuffer2
            // 
            this.panelWithDoubleBuffer2.BackColor = Color.FromArgb(235, 235, 235);
            this.panelWithDoubleBuffer2.BackgroundImage = global::PolygonX.Properties.Resources.solubleSupport;
            this.panelWithDoubleBuffer2.DoubleBuffer = true;
            this.panelWithDoubleBuffer2.IsMyBackgroundDraw = false;
            this.panelWithDoubleBuffer2.LeftBottomImage = null;
            this.panelWithDoubleBuffer2.Location = new Point(16, 222);
            this.panelWithDoubleBuffer2.Name = "panelWithDoubleBuffer2";
            this.panelWithDoubleBuffer2.RightBottomImage = null;
            this.panelWithDoubleBuffer2.Size = new Size(101, 114);
            this.panelWithDoubleBuffer2.TabIndex = 7;
            // 
            // panelWithDoubleBuffer1
            // 
            this.panelWithDoubleBuffer1.BackColor = Color.FromArgb(235, 235, 235);
            this.panelWithDoubleBuffer1.BackgroundImage = global::PolygonX.Properties.Resources.simpleSupportNozzle2;
            this.panelWithDoubleBuffer1.DoubleBuffer = true;
            this.panelWithDoubleBuffer1.IsMyBackgroundDraw = false;
            this.panelWithDoubleBuffer1.LeftBottomImage = null;
            this.panelWithDoubleBuffer1.Location = new Point(130, 27);
            this.panelWithDoubleBuffer1.Name = "panelWithDoubleBuffer1";
            this.panelWithDoubleBuffer1.RightBottomImage = null;
            this.panelWithDoubleBuffer1.Size = new Size(101, 114);
            this.panelWithDoubleBuffer1.TabIndex = 6;
            // 
            // simpleSupportPanel
            // 
            this.simpleSupportPanel.BackColor = Color.FromArgb(235, 235, 235);
            this.simpleSupportPanel.BackgroundImage = global::PolygonX.Properties.Resources.simpleSupport;
            this.simpleSupportPanel.DoubleBuffer = true;
            this.simpleSupportPanel.IsMyBackgroundDraw = false;
            this.simpleSupportPanel.LeftBottomImage = null;
            this.simpleSupportPanel.Location = new Point(16, 27);
            this.simpleSupportPanel.Name = "simpleSupportPanel";
            this.simpleSupportPanel.RightBottomImage = null;
            this.simpleSupportPanel.Size = new Size(101, 114);
            this.simpleSupportPanel.TabIndex = 5;
            // 
            // supportLabel
            // 
            this.supportLabel.BackColor = Color.FromArgb(235, 235, 235);
            this.supportLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.supportLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.supportLabel.Location = new Point(13, 94);
            this.supportLabel.Name = "supportLabel";
            this.supportLabel.Size = new Size(248, 316);
            this.supportLabel.TabIndex = 3;
            this.supportLabel.Text = resources.GetString("supportLabel.Text");
            this.supportLabel.Paint += new PaintEventHandler(this.label_Paint);
            // 
            // supportTypeSelectionLabel
            // 
            this.supportTypeSelectionLabel.AutoSize = true;
            this.supportTypeSelectionLabel.BackColor = Color.Transparent;
            this.supportTypeSelectionLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.supportTypeSelectionLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.supportTypeSelectionLabel.Location = new Point(12, 33);
            this.supportTypeSelectionLabel.Name = "supportTypeSelectionLabel";
            this.supportTypeSelectionLabel.Size = new Size(86, 16);
            this.supportTypeSelectionLabel.TabIndex = 1;
            this.supportTypeSelectionLabel.Text = "Тип поддержки";
            // 
            // supportTypeSelection
            // 
            this.supportTypeSelection.BackColor = Color.Transparent;
            this.supportTypeSelection.DrawMode = DrawMode.Normal;
            this.supportTypeSelection.DropDownHeight = 200;
            this.supportTypeSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.supportTypeSelection.DropDownWidth = 203;
            this.supportTypeSelection.Font = new Font("Trebuchet MS", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.supportTypeSelection.ForeColor = Color.FromArgb(48, 48, 48);
            this.supportTypeSelection.IsDroppedDown = false;
            this.supportTypeSelection.IsMixedMode = false;
            this.supportTypeSelection.ItemsArray = new string[0];
            this.supportTypeSelection.Location = new Point(15, 49);
            this.supportTypeSelection.MaxDropDownItems = 8;
            this.supportTypeSelection.MaxLength = 0;
            this.supportTypeSelection.Name = "supportTypeSelection";
            this.supportTypeSelection.Padding = new Padding(5);
            this.supportTypeSelection.SelectedIndex = -1;
            this.supportTypeSelection.SelectedItem = null;
            this.supportTypeSelection.Size = new Size(203, 34);
            this.supportTypeSelection.Sorted = false;
            this.supportTypeSelection.TabIndex = 2;
            this.supportTypeSelection.Tag = "support_type_selection";
            this.supportTypeSelection.TransparentImage = null;
            this.supportTypeSelection.UseFocusFrame = true;
            this.supportTypeSelection.SelectedIndexChanged += new EventHandler(this.supportTypeSelection_SelectedIndexChanged);
            // 
            // supportEnable
            // 
            this.supportEnable.AutoSize = true;
            this.supportEnable.BackColor = Color.FromArgb(235, 235, 235);
            this.supportEnable.Checked = true;
            this.supportEnable.CheckState = CheckState.Checked;
            this.supportEnable.FlatAppearance.BorderSize = 0;
            this.supportEnable.Font = new Font("Trebuchet MS", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.supportEnable.ForeColor = Color.FromArgb(48, 48, 48);
            this.supportEnable.IsMixedMode = false;
            this.supportEnable.Location = new Point(15, 1);
            this.supportEnable.Name = "supportEnable";
            this.supportEnable.Size = new Size(101, 22);
            this.supportEnable.TabIndex = 0;
            this.supportEnable.Tag = "support_enable";
            this.supportEnable.Text = "Поддержка";
            this.supportEnable.UseVisualStyleBackColor = false;
            this.supportEnable.CheckedChanged += new EventHandler(this.supportEnable_CheckedChanged);
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = Color.Transparent;
            this.pictureBox10.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox10.Location = new Point(0, 26);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(536, 1);
            this.pictureBox10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 53;
            this.pictureBox10.TabStop = false;
            // 
            // background3
            // 
            this.background3.BackColor = Color.Transparent;
            this.background3.Location = new Point(0, 0);
            this.background3.Name = "background3";
            this.background3.Size = new Size(267, 428);
            this.background3.TabIndex = 0;
            // 
            // background3.WorkingArea
            // 
            this.background3.WorkingArea.BackColor = Color.FromArgb(235, 235, 235);
            this.background3.WorkingArea.Controls.Add(this.strengthLabel);
            this.background3.WorkingArea.Controls.Add(this.qualityPanel);
            this.background3.WorkingArea.Controls.Add(this.resolutionLabel);
            this.background3.WorkingArea.Controls.Add(this.currentQualityLabel);
            this.background3.WorkingArea.Controls.Add(this.qualityLabel);
            this.background3.WorkingArea.Controls.Add(this.qualityBar);
            this.background3.WorkingArea.Controls.Add(this.draftStrengthSelector);
            this.background3.WorkingArea.Controls.Add(this.pictureBox8);
            this.background3.WorkingArea.Controls.Add(this.qualityCaptionLabel);
            this.background3.WorkingArea.Controls.Add(this.pictureBox2);
            this.background3.WorkingArea.Dock = DockStyle.Fill;
            this.background3.WorkingArea.DoubleBuffer = true;
            this.background3.WorkingArea.IsMyBackgroundDraw = false;
            this.background3.WorkingArea.LeftBottomImage = null;
            this.background3.WorkingArea.Location = new Point(0, 5);
            this.background3.WorkingArea.Name = "WorkingArea";
            this.background3.WorkingArea.RightBottomImage = null;
            this.background3.WorkingArea.Size = new Size(267, 418);
            this.background3.WorkingArea.TabIndex = 2;
            // 
            // strengthLabel
            // 
            this.strengthLabel.BackColor = Color.FromArgb(235, 235, 235);
            this.strengthLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.strengthLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.strengthLabel.Location = new Point(12, 284);
            this.strengthLabel.Name = "strengthLabel";
            this.strengthLabel.Size = new Size(242, 93);
            this.strengthLabel.TabIndex = 6;
            this.strengthLabel.Text = "Если на изделие будут оказываться физические нагрузки, используйте режим \"Прочность\".\r\n\r\nДля большинства задач подойдёт режим \"Прототип\".";
            this.strengthLabel.Paint += new PaintEventHandler(this.label_Paint);
            // 
            // qualityPanel
            // 
            this.qualityPanel.BackColor = Color.FromArgb(235, 235, 235);
            this.qualityPanel.BackgroundImage = global::PolygonX.Properties.Resources.BasicDetails;
            this.qualityPanel.DoubleBuffer = true;
            this.qualityPanel.IsMyBackgroundDraw = false;
            this.qualityPanel.LeftBottomImage = null;
            this.qualityPanel.Location = new Point(15, 172);
            this.qualityPanel.Name = "qualityPanel";
            this.qualityPanel.RightBottomImage = null;
            this.qualityPanel.Size = new Size(237, 100);
            this.qualityPanel.TabIndex = 5;
            // 
            // resolutionLabel
            // 
            this.resolutionLabel.BackColor = Color.FromArgb(235, 235, 235);
            this.resolutionLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.resolutionLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.resolutionLabel.Location = new Point(12, 77);
            this.resolutionLabel.Name = "resolutionLabel";
            this.resolutionLabel.Size = new Size(250, 94);
            this.resolutionLabel.TabIndex = 4;
            this.resolutionLabel.Text = resources.GetString("resolutionLabel.Text");
            this.resolutionLabel.Paint += new PaintEventHandler(this.label_Paint);
            // 
            // currentQualityLabel
            // 
            this.currentQualityLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.currentQualityLabel.BackColor = Color.Transparent;
            this.currentQualityLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.currentQualityLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.currentQualityLabel.Location = new Point(183, 37);
            this.currentQualityLabel.Name = "currentQualityLabel";
            this.currentQualityLabel.Size = new Size(74, 16);
            this.currentQualityLabel.TabIndex = 2;
            this.currentQualityLabel.Text = "0.25";
            this.currentQualityLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // qualityLabel
            // 
            this.qualityLabel.AutoSize = true;
            this.qualityLabel.BackColor = Color.FromArgb(235, 235, 235);
            this.qualityLabel.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.qualityLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.qualityLabel.Location = new Point(12, 37);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new Size(74, 16);
            this.qualityLabel.TabIndex = 1;
            this.qualityLabel.Text = "Детализация";
            // 
            // qualityBar
            // 
            this.qualityBar.Activated = true;
            this.qualityBar.BackColor = Color.Transparent;
            this.qualityBar.DecimalPlaces = 0;
            this.qualityBar.EdIzm = "%";
            this.qualityBar.EdIzmVisible = false;
            this.qualityBar.EnabledMaximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.qualityBar.EnabledMinimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.qualityBar.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.qualityBar.Location = new Point(8, 51);
            this.qualityBar.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.qualityBar.MaximumSize = new Size(0, 18);
            this.qualityBar.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.qualityBar.MinimumSize = new Size(60, 18);
            this.qualityBar.Name = "qualityBar";
            this.qualityBar.Selected = false;
            this.qualityBar.ShowToolTip = false;
            this.qualityBar.Size = new Size(250, 18);
            this.qualityBar.SkipValueChangeOnScroll = false;
            this.qualityBar.TabIndex = 3;
            this.qualityBar.Tag = "standard_preset_index";
            this.qualityBar.ToolTipHint = "";
            this.qualityBar.TransparentImage = null;
            this.qualityBar.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.qualityBar.WheelIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            this.qualityBar.BeforeValueChanged += new EventHandler(this.qualityBar_BeforeValueChanged);
            this.qualityBar.ValueChanged += new EventHandler(this.qualityBar_ValueChanged);
            // 
            // draftStrengthSelector
            // 
            this.draftStrengthSelector.BackColor = Color.Transparent;
            this.draftStrengthSelector.BackgroundImage = ((Image)(resources.GetObject("draftStrengthSelector.BackgroundImage")));
            this.draftStrengthSelector.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
            this.draftStrengthSelector.ForeColor = Color.FromArgb(137, 139, 143);
            this.draftStrengthSelector.Hovered = DraftStrengthSelectorState.NonSelected;
            this.draftStrengthSelector.Location = new Point(15, 379);
            this.draftStrengthSelector.Name = "draftStrengthSelector";
            this.draftStrengthSelector.Padding = new Padding(1);
            this.draftStrengthSelector.Selected = DraftStrengthSelectorState.LeftSelected;
            this.draftStrengthSelector.Size = new Size(237, 29);
            this.draftStrengthSelector.TabIndex = 7;
            this.draftStrengthSelector.Tag = "standard_preset_density";
            this.draftStrengthSelector.SelectorChanged += new EventHandler(this.draftStrengthSelector_SelectorChanged);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = Color.Transparent;
            this.pictureBox8.Image = global::PolygonX.Properties.Resources.ResolutionIcon;
            this.pictureBox8.Location = new Point(15, 2);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(17, 17);
            this.pictureBox8.TabIndex = 75;
            this.pictureBox8.TabStop = false;
            // 
            // qualityCaptionLabel
            // 
            this.qualityCaptionLabel.AutoSize = true;
            this.qualityCaptionLabel.BackColor = Color.FromArgb(235, 235, 235);
            this.qualityCaptionLabel.Font = new Font("Trebuchet MS", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.qualityCaptionLabel.ForeColor = Color.FromArgb(48, 48, 48);
            this.qualityCaptionLabel.Location = new Point(41, 1);
            this.qualityCaptionLabel.Name = "qualityCaptionLabel";
            this.qualityCaptionLabel.Size = new Size(129, 18);
            this.qualityCaptionLabel.TabIndex = 0;
            this.qualityCaptionLabel.Text = "Настройки качества";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = global::PolygonX.Properties.Resources._8_nastroiki_vibrannogo_profilya__fon_liniya;
            this.pictureBox2.Location = new Point(0, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(267, 1);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.TabStop = false;
            // 
            // VelraNixBasicTab
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.supportBackground);
            this.Controls.Add(this.background3);
            this.DoubleBuffered = true;
            this.Font = new Font("Trebuchet MS", 11F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(204)));
            this.ForeColor = Color.FromArgb(48, 48, 48);
            this.Name = "VelraNixBasicTab";
            this.Size = new Size(825, 547);
            this.supportBackground.WorkingArea.ResumeLayout(false);
            this.supportBackground.WorkingArea.PerformLayout();
            this.supportBackground.ResumeLayout(false);
            this.supportPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox10)).EndInit();
            this.background3.WorkingArea.ResumeLayout(false);
            this.background3.WorkingArea.PerformLayout();
            this.background3.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
