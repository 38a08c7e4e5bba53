/*
 * Event handlers and helpers for the slicer settings control. They build tree rows for STL models
 * and their shells, swap the Pro parameter tabs, mirror tree selection onto the scene models,
 * react to nozzle changes, store the current preset state into InstanceSlicingParams, and collect
 * distinct effective wall settings from the tree. Tree depth carries meaning throughout. A level-0
 * node's Tag is a parameter dictionary and a level-1 node's Tag is an STL. A level-2 node is a
 * shell of its parent model and maps to per-mesh arrays at Index + 1. The tab at
 * tabContainer.Controls[0] marks the active Pro tab; several handlers read its Tag back.
 */
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Lists.Collections;
using Microsoft.WindowsAPICodePack.Dialogs;
using PolygonX.model;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixBasic;
using PolygonX.view.VelraNixPro;
using PolygonX.view.VelraNixSemiPro;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view.VelraNixCommon
{
    public partial class STLSlicerSettings : UserControl
    {
        /// <summary>
        /// Builds one master row for the model and attaches it to rootNode, with one child row per
        /// shell when the model has more than one shell. Per-mesh arrays are read with index 0 for
        /// the whole model and i + 1 for shell i. For example, nShells = 3 reads entries 1, 2 and
        /// 3, so meshNames, extruder_map and meshesBaseParamsValues each need nShells + 1 entries.
        /// Returns the master node, already added to the tree.
        /// </summary>
        private LidorSystems.IntegralUI.Lists.TreeListViewNode AddSTLToTreeListView(LidorSystems.IntegralUI.Lists.TreeListViewNode rootNode, PolygonX.model.STL model, bool isOneNozzlePrinter)
        {
            // Redrawing is suspended for the whole build and resumed only after the master row is
            // attached, so the tree repaints once.
            treeSTLObjects.SuspendUpdate();
            LidorSystems.IntegralUI.Lists.TreeListViewNode masterNode = null;
            LidorSystems.IntegralUI.Lists.TreeListViewNode childNode = null;
            LidorSystems.IntegralUI.Lists.TreeListViewSubItem item = null;

            //Add the master node
            masterNode = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            // Storing the STL here lets later handlers (wall collectors, AfterSelect) recover the
            // model from any level-1 node.
            masterNode.Tag = model;

            // Subitems are positional: index 0 holds the name, 1 the nozzle assignment, 2 the
            // override marker.
            for (var j = 0; j < 3; j++)
            {
                item = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();
                switch (j)
                {
                    case 0:
                        item.Text = model.ToString();
                        item.Tag = model.ToString();
                        break;
                    case 1:
                        if (isOneNozzlePrinter)
                        {
                            item.Image = Properties.Resources.N1Off_N2Off;
                            // Value 4 is kept apart from the 0..2 nozzle codes so one-nozzle rows
                            // are recognisable.
                            item.Value = 4;
                        }
                        else
                        {
                            // Map values 1, 2 and 3 (nozzle 1, nozzle 2, both) become zero-based
                            // Values 0, 1 and 2. Any other map value leaves the subitem without an
                            // image and with its default Value.
                            switch (model.extruder_map[0])
                            {
                                case 1:
                                    item.Image = Properties.Resources.Nozzle1;
                                    item.Value = 0;
                                    break;
                                case 2:
                                    item.Image = Properties.Resources.Nozzle2;
                                    item.Value = 1;
                                    break;
                                case 3:
                                    item.Image = Properties.Resources.Nozzle12;
                                    item.Value = 2;
                                    break;
                            }
                        }
                        break;
                    case 2:
                        // Shows the filled selector icon only when the whole-model entry has at
                        // least one changed base parameter key.
                        item.Image = model.meshesBaseParamsValues[0].ChangedBaseParamsKeys.Count > 0 ? Properties.Resources.MeshSelector : Properties.Resources.MeshSelectorEmpty;
                        break;
                }
                masterNode.SubItems.Add(item);
            }

            // A single-shell model gets no child rows; its master row stands for its only mesh.
            if (model.nShells > 1)
            {
                for (var i = 0; i < model.nShells; i++)
                {
                    childNode = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
                    for (var j = 0; j < 3; j++)
                    {
                        item = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();
                        switch (j)
                        {
                            case 0:
                                // The shell's name sits at i + 1 because entry 0 of meshNames
                                // belongs to the whole model.
                                item.Text = model.meshNames[i + 1].Name;
                                break;
                            case 1:
                            if (isOneNozzlePrinter)
                            {
                                item.Image = Properties.Resources.N1Off_N2Off;
                                item.Value = 4;
                            }
                            else
                            {
                                // Same 1/2/3 to 0/1/2 mapping as the master row, read from this
                                // shell's own extruder_map entry.
                                switch (model.extruder_map[i + 1])
                                    {
                                        case 1:
                                            item.Image = Properties.Resources.Nozzle1;
                                            item.Value = 0;
                                            break;
                                        case 2:
                                            item.Image = Properties.Resources.Nozzle2;
                                            item.Value = 1;
                                            break;
                                        case 3:
                                            item.Image = Properties.Resources.Nozzle12;
                                            item.Value = 2;
                                            break;
                                    }
                            }
                                
                            
                                    break;
                            case 2:
                                // Same override test as the master row, but for this shell's entry
                                // i + 1.
                                item.Image = model.meshesBaseParamsValues[i + 1].ChangedBaseParamsKeys.Count > 0 ? Properties.Resources.MeshSelector : Properties.Resources.MeshSelectorEmpty;
                                break;
                        }
                        childNode.SubItems.Add(item);
                    }
                    masterNode.Nodes.Add(childNode);
                }
            }
            rootNode.Nodes.Add(masterNode);
            treeSTLObjects.ResumeUpdate();
            return masterNode;
        }

        /// <summary>
        /// Records the preset choice for presetType in InstanceSlicingParams.BasePresets. The Id
        /// becomes Guid.Empty when no preset is selected. Non-Basic types also get QualityIndex and
        /// Density, each set to -1 when standard presets are off; for Basic these two fields are
        /// left as they were.
        /// </summary>
        private void UpdateInstanceSlicingParams(PresetType presetType)
        {
            // Set first because the following lines index BasePresets through CurrentPresetType.
            InstanceSlicingParams.CurrentPresetType = presetType;
            InstanceSlicingParams.BasePresets[InstanceSlicingParams.CurrentPresetType].Id = presetBox.SelectedItem == null ? Guid.Empty : (presetBox.SelectedItem as Preset).Id;
            if (presetType != PresetType.Basic)
            {
                InstanceSlicingParams.BasePresets[InstanceSlicingParams.CurrentPresetType].QualityIndex = StandardPresetsActivated ? (int)qualityBar.Value : -1;
                InstanceSlicingParams.BasePresets[InstanceSlicingParams.CurrentPresetType].Density = StandardPresetsActivated ? (int)draftStrengthSelector.Selected : -1;
            }
            // Only without a selected preset are the working override, nozzle, global, common and
            // extruder values passed to CloneTo with this entry's matching members.
            if (presetBox.SelectedItem == null)
            {
                utils.Utils.CloneTo(rootOverrideParams, InstanceSlicingParams.BasePresets[presetType].LocalPresetParams);
                utils.Utils.CloneTo(GlobalNozzleSizes, InstanceSlicingParams.BasePresets[presetType].Nozzles);
                utils.Utils.CloneTo(GlobalDictionary, InstanceSlicingParams.BasePresets[presetType].GlobalPresetParams);
                utils.Utils.CloneTo(CommonDictionary, InstanceSlicingParams.BasePresets[presetType].CommonPresetParams);
                utils.Utils.CloneTo(ExtrudersDictionary, InstanceSlicingParams.BasePresets[presetType].ExtrudersPresetParams);
            }
        }

        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        protected virtual void OnControlClosing(EventArgs e)
        {
            if (ControlClosing != null)
            {
                ControlClosing(this, e);
            }
        }

        /// <summary>
        /// Raises SliceStarting with the given args, skipping it when there are no subscribers.
        /// </summary>
        protected virtual void OnProSliceStarting(SliceEventArgs e)
        {
            if (SliceStarting != null)
            {
                SliceStarting(this, e);
            }
        }
        #region Events
        private void tabButtons_MouseEnter(object sender, EventArgs e)
        {
            (sender as ButtonWithCustomAlignmentClass).BackgroundImage = PolygonX.Properties.Resources.Tab_Hover;
            (sender as ButtonWithCustomAlignmentClass).ForeColor = Color.White;
        }

        /// <summary>
        /// The active tab is recognised by comparing the button's Tag with the Tag of the first
        /// control in tabContainer. This expects the container to already hold a tab.
        /// </summary>
        private void tabButtons_MouseLeave(object sender, EventArgs e)
        {

            Button tabButton = sender as Button;

            if (tabButton.Tag == tabContainer.Controls[0].Tag)
            {
                tabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Active;
                tabButton.ForeColor = Color.White;
            }
            else
            {
                tabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Inactive;
                // Inactive colour, the same one tabButtons_Click uses for every non-selected tab.
                tabButton.ForeColor = Color.FromArgb(131, 147, 202);
            }
        }

        /// <summary>
        /// Resets all four tab buttons to inactive, marks the sender active, and replaces the
        /// container's content with the tab named by the sender's Tag. Each tab loads the
        /// parameters of the currently selected tree node before it is shown.
        /// </summary>
        private void tabButtons_Click(object sender, EventArgs e)
        {
            // Layout is suspended and the container hidden during the swap so the empty
            // intermediate state is never drawn.
            SuspendLayout();
            tabContainer.SuspendLayout();
            printResolutionTabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Inactive;
            printResolutionTabButton.ForeColor = Color.FromArgb(131, 147, 202);
            supportTabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Inactive;
            supportTabButton.ForeColor = Color.FromArgb(131, 147, 202);
            iSupportTabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Inactive;
            iSupportTabButton.ForeColor = Color.FromArgb(131, 147, 202);
            otherTabButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Inactive;
            otherTabButton.ForeColor = Color.FromArgb(131, 147, 202);

            ButtonWithCustomAlignmentClass senderButton = sender as ButtonWithCustomAlignmentClass;
            senderButton.BackgroundImage = PolygonX.Properties.Resources.Tab_Active;
            senderButton.ForeColor = Color.White;

            tabContainer.Visible = false;
            // After Clear the container holds only the tab added below. That tab becomes
            // Controls[0], which MouseLeave and AfterSelect read to find the active tab.
            tabContainer.Controls.Clear();

            ParamsTabType tabType = (ParamsTabType)senderButton.Tag;

            switch (tabType)
            {
                case ParamsTabType.cpttPrintResolution:
                    printResolutionTab.LoadParams(treeSTLObjects.SelectedNode);
                    tabContainer.Controls.Add(printResolutionTab);
                    break;
                case ParamsTabType.cpttSupport:
                    supportTab.LoadParams(treeSTLObjects.SelectedNode);
                    tabContainer.Controls.Add(supportTab);
                    break;
                case ParamsTabType.cpttISupport:
                    iSupportTab.LoadParams(treeSTLObjects.SelectedNode);
                    tabContainer.Controls.Add(iSupportTab);
                    break;
                case ParamsTabType.cpttOther:
                    // massiveSingle is true only when the root holds exactly one model and that
                    // model has no shell rows. One model with nShells = 1 gives true; one model
                    // with 3 shells or two models give false. Root Nodes[0] must exist.
                    bool massiveSingle = treeSTLObjects.Nodes[0].Nodes.Count == 1;
                    massiveSingle = massiveSingle && treeSTLObjects.Nodes[0].Nodes[0].Nodes.Count == 0;
                    otherTab.LoadParams(treeSTLObjects.SelectedNode, massiveSingle);
                    tabContainer.Controls.Add(otherTab);
                    break;
            }

            tabContainer.Visible = true;
            tabContainer.ResumeLayout();
            ResumeLayout();
        }

        private void startSliceBtn_EnabledChanged(object sender, EventArgs e)
        {
            // The button image follows Enabled: active artwork when enabled, disabled artwork
            // otherwise.
            if ((sender as Button).Enabled)
            {
                startSliceBtn.BackgroundImage = PolygonX.Properties.Resources.Call_To_Action__active_;
            }
            else
            {
                startSliceBtn.BackgroundImage = PolygonX.Properties.Resources.Call_To_Action__disabled_;
            }
        }

        private void startSliceBtn_MouseEnter(object sender, EventArgs e)
        {
            startSliceBtn.BackgroundImage = PolygonX.Properties.Resources.Call_To_Action__hover_;
        }

        private void startSliceBtn_MouseLeave(object sender, EventArgs e)
        {
            startSliceBtn.BackgroundImage = PolygonX.Properties.Resources.Call_To_Action__active_;
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            OnControlClosing(new EventArgs());
        }

        /// <summary>
        /// Walks the tree recursively, adding each distinct effective wall count to destDict, keyed
        /// by its string form so duplicates collapse. The count is wall_line_count plus 0.5 when
        /// alternate_extra_perimeter is true. For example, 3 with alternate true gives 3.5 and with
        /// alternate false gives 3. A node with both values set does not descend. If either value
        /// is null, its children are read instead.
        /// </summary>
        private void GetRealWallCount(TreeListViewNodeCollection nodes, Dictionary<String, PresetsValueItem> destDict)
        {
            foreach (TreeListViewNode node in nodes)
            {
                Dictionary<String, PresetsValueItem> params2read = null;
                // Nodes deeper than level 2 match no case and leave params2read null.
                switch (node.Level)
                {
                    case 0:
                        params2read = node.Tag as Dictionary<String, PresetsValueItem>;
                        break;

                    case 1:
                        STL model = node.Tag as STL;
                        params2read = model.meshesVelraNixOverrides[0];
                        break;

                    case 2:
                        STL parent = node.Parent.Tag as STL;
                        // Level-2 nodes are parts of a model; parent.meshesVelraNixOverrides[0]
                        // belongs to the whole model, so part N of the tree (Index N-1) reads
                        // entry N.
                        params2read = parent.meshesVelraNixOverrides[node.Index + 1];
                        break;
                }

                // Both keys must be present in the dictionary, since the indexer is used.
                Object alternate_extra_perimeter = params2read["alternate_extra_perimeter"].Value;
                Object wall_line_count = params2read["wall_line_count"].Value;

                if (alternate_extra_perimeter != null && wall_line_count != null)
                {
                    // The casts unbox, so the stored values must be a boxed bool and a boxed
                    // float.
                    PresetsValueItem value = new PresetsValueItem((bool)alternate_extra_perimeter ? (float)wall_line_count + 0.5f : (float)wall_line_count);

                    if (!destDict.ContainsKey(value.ToString()))
                    {
                        destDict.Add(value.ToString(), value);
                    }
                }
                else
                {
                    GetRealWallCount(node.Nodes, destDict);
                }
            }
        }

        /// <summary>
        /// Same traversal as GetRealWallCount, but it maps two flags to a wall-order pattern name.
        /// Optimize off with outer first gives standart; optimize on with outer first gives
        /// outer_inner; optimize on with outer not first gives inner_outer. Both flags off keeps
        /// the initial standart value. Each name is looked up with SingleOrDefault, so it is
        /// expected exactly once in WallPrintingOrderPatternsList.
        /// </summary>
        private void GetRealWallPrintingOrder(TreeListViewNodeCollection nodes, Dictionary<String, PresetsValueItem> destDict)
        {
            foreach (TreeListViewNode node in nodes)
            {
                Dictionary<String, PresetsValueItem> params2read = null;
                switch (node.Level)
                {
                    case 0:
                        params2read = node.Tag as Dictionary<String, PresetsValueItem>;
                        break;

                    case 1:
                        STL model = node.Tag as STL;
                        params2read = model.meshesVelraNixOverrides[0];
                        break;

                    case 2:
                        STL parent = node.Parent.Tag as STL;
                        params2read = parent.meshesVelraNixOverrides[node.Index + 1];
                        break;
                }

                Object optimize_wall_printing_order = params2read["optimize_wall_printing_order"].Value;
                Object outer_inset_first = params2read["outer_inset_first"].Value;

                if (optimize_wall_printing_order != null && outer_inset_first != null)
                {
                    PresetsValueItem value = new PresetsValueItem(SlicingUtils.WallPrintingOrderPatternsList.Where(x => x.Value.PatternName == "standart").SingleOrDefault().Value.PatternName); //Standard

                    if (!(bool)optimize_wall_printing_order && (bool)outer_inset_first)
                    {
                        value = new PresetsValueItem(SlicingUtils.WallPrintingOrderPatternsList.Where(x => x.Value.PatternName == "standart").SingleOrDefault().Value.PatternName); //Standard
                    }
                    else if ((bool)optimize_wall_printing_order && (bool)outer_inset_first)
                    {
                        value = new PresetsValueItem(SlicingUtils.WallPrintingOrderPatternsList.Where(x => x.Value.PatternName == "outer_inner").SingleOrDefault().Value.PatternName); //Outer Inner
                    }
                    else if ((bool)optimize_wall_printing_order && !(bool)outer_inset_first)
                    {
                        value = new PresetsValueItem(SlicingUtils.WallPrintingOrderPatternsList.Where(x => x.Value.PatternName == "inner_outer").SingleOrDefault().Value.PatternName); //Inner Outer
                    }

                    // Keyed by the pattern's string form, so each order appears at most once
                    // however many nodes share it.
                    if (!destDict.ContainsKey(value.ToString()))
                    {
                        destDict.Add(value.ToString(), value);
                    }
                }
                else
                {
                    // Both flags unset at this level, so the children supply their own values.
                    GetRealWallPrintingOrder(node.Nodes, destDict);
                }
            }
        }

        /// <summary>
        /// The click only forwards to SliceStart.
        /// </summary>
        private void startSliceBtn_Click(object sender, EventArgs e)
        {
            SliceStart();
        }

        private void closeBtn_MouseEnter(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Properties.Resources.FormCloseButtonHover;
        }

        private void closeBtn_MouseLeave(object sender, EventArgs e)
        {
            closeBtn.BackgroundImage = Properties.Resources.FormCloseButton;
        }

        /// <summary>
        /// Stores nozzle 1's type in GlobalNozzleSizes[0] before any other step, so everything
        /// below runs with the new size in place. Basic mode only refreshes its tab and returns.
        /// Extended and Pro reset to a new preset, update the disabled area and, with standard
        /// presets on, call CalculateParams(false).
        /// </summary>
        private void nozzle1Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalNozzleSizes[0] = (NozzleType)(nozzle1Combo.SelectedItem as PresetsComboBoxItem).Value;

            PresetType presetType = (PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value;

            switch (presetType)
            {
                case PresetType.Basic:
                    basicTab.UpdateNozzle();
                    return;

                case PresetType.Extended:
                case PresetType.Pro:
                    {
                        ResetToNewPreset();
                        SetAutoPresetDisabledArea();
                        if (StandardPresetsActivated)
                        {
                            CalculateParams(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirror of the nozzle 1 handler, writing GlobalNozzleSizes[1].
        /// </summary>
        private void nozzle2Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalNozzleSizes[1] = (NozzleType)(nozzle2Combo.SelectedItem as PresetsComboBoxItem).Value;

            PresetType presetType = (PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value;

            switch (presetType)
            {
                case PresetType.Basic:
                    basicTab.UpdateNozzle();
                    return;
                case PresetType.Extended:
                case PresetType.Pro:
                    {
                        ResetToNewPreset();
                        SetAutoPresetDisabledArea();
                        if (StandardPresetsActivated)
                        {
                            CalculateParams(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps the first column clear of the vertical scroll bar. When the bar appears, the
        /// column loses the bar's width; when it disappears, that width is returned. For example,
        /// 200 becomes 183 with a 17-pixel bar, then 200 again. scrollBarVisible remembers the last
        /// state so each transition adjusts the width once. Changes while the tree is hidden are
        /// not recorded.
        /// </summary>
        private void treeSTLObjects_ScrollBarVisibilityChanged(object sender, EventArgs e)
        {
            if (treeSTLObjects.Visible)
            {
                treeSTLObjects.SuspendUpdate();
                if (!scrollBarVisible && treeSTLObjects.IsVScrollVisible())
                {
                    scrollBarVisible = true;
                    LidorSystems.IntegralUI.Lists.TreeListViewColumn column = treeSTLObjects.Columns[0];
                    column.Width -= SystemInformation.VerticalScrollBarWidth;
                }
                else if (scrollBarVisible && !treeSTLObjects.IsVScrollVisible())
                {
                    scrollBarVisible = false;
                    LidorSystems.IntegralUI.Lists.TreeListViewColumn column = treeSTLObjects.Columns[0];
                    column.Width += SystemInformation.VerticalScrollBarWidth;
                }
                treeSTLObjects.ResumeUpdate();
            }
        }

        /// <summary>
        /// Mirrors a new selection onto the scene and reloads the parameter UI. Deselect events and
        /// reselecting the current node are ignored through selectedItem. Level 0 selects every
        /// model with selected_volume 0. Level 1 selects only that model. Level 2 selects the
        /// parent model with the shell's volume. Models left unselected get selected_volume -1.
        /// </summary>
        private void treeSTLObjects_AfterSelect(object sender, ObjectEventArgs e)
        {
            LidorSystems.IntegralUI.Lists.TreeListViewNode node = e.Object as LidorSystems.IntegralUI.Lists.TreeListViewNode;

            if (node.Selected && node != selectedItem)
            {
                selectedItem = node;
                STL selectedModel = null;
                switch (node.Level)
                {
                    case 0:
                        selectedModel = null;
                        foreach (STL m in Main.main.stlComposer1.scene.models)
                        {
                            m.Selected = true;
                            m.selected_volume = 0;
                        }
                        break;

                    case 1:
                        selectedModel = node.Tag as STL;
                        selectedModel.selected_volume = 0;

                        foreach (STL m in Main.main.stlComposer1.scene.models)
                        {
                            m.Selected = m == selectedModel;
                            if (!m.Selected)
                            {
                                m.selected_volume = -1;
                            }
                        }
                        break;

                    case 2:
                        selectedModel = node.Parent.Tag as STL;
                        // Uses the same +1 offset as the tree build: the second shell row (Index
                        // 1) gives selected_volume 2, while 0 means the whole model.
                        selectedModel.selected_volume = node.Index + 1;

                        foreach (STL m in Main.main.stlComposer1.scene.models)
                        {
                            m.Selected = m == selectedModel;
                            if (!m.Selected)
                            {
                                m.selected_volume = -1;
                            }
                        }
                        break;
                }

                Main.main.stlComposer1.UpdateSTLDimensions();
                // The flag is raised before UpdateChanges so that call sees it.
                Main.main.threedview.updateCuts = true;
                Main.main.threedview.UpdateChanges();

                switch ((PresetType)(settingsType.SelectedItem as PresetsComboBoxItem).Value)
                {
                    case PresetType.Basic:
                        basicTab.LoadParams(node, InstanceSlicingParams.BasePresets[PresetType.Basic].QualityIndex, InstanceSlicingParams.BasePresets[PresetType.Basic].Density);
                        break;
                    case PresetType.Extended:
                        semiProTab.LoadParams(node);
                        break;
                    case PresetType.Pro:
                        {
                            // In Pro mode only the tab currently shown in the container is
                            // reloaded, identified by its Tag.
                            switch ((ParamsTabType)tabContainer.Controls[0].Tag)
                            {
                                case ParamsTabType.cpttPrintResolution:
                                    printResolutionTab.LoadParams(node);
                                    break;
                                case ParamsTabType.cpttSupport:
                                    supportTab.LoadParams(node);
                                    break;
                                case ParamsTabType.cpttISupport:
                                    iSupportTab.LoadParams(node);
                                    break;
                                case ParamsTabType.cpttOther:
                                    {
                                        // Same single-model, no-shell test as in tabButtons_Click.
                                        bool massiveSingle = treeSTLObjects.Nodes[0].Nodes.Count == 1;
                                        massiveSingle = massiveSingle && treeSTLObjects.Nodes[0].Nodes[0].Nodes.Count == 0;
                                        otherTab.LoadParams(node, massiveSingle);
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Without a selected preset only Save is offered; with one, only Upload, Rename and
        /// Delete. The menu opens at the cursor, since Control.MousePosition is in screen
        /// coordinates.
        /// </summary>
        private void presetButton_Click(object sender, EventArgs e)
        {
            bool noPresetSelected = presetBox.SelectedItem == null;
            savePresetMenuItem.Visible = noPresetSelected;
            uploadPresetMenuItem.Visible = !noPresetSelected;
            renamePresetMenuItem.Visible = !noPresetSelected;
            deletePresetMenuItem.Visible = !noPresetSelected;
            cmsPresetManageButton.Show(Control.MousePosition);
        }

        /// <summary>
        /// Hover artwork for the preset button; MouseLeave restores the "on" image.
        /// </summary>
        private void presetButton_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = PolygonX.Properties.Resources.NetPLModeButtonHovered;
        }

        private void presetButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackgroundImage = PolygonX.Properties.Resources.NetPLModeButtonOn;
        }

        #endregion
    }
}
