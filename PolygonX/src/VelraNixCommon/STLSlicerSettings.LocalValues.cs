/*
 * Applies an edit to one slicer setting, made in the settings tabs, to whichever node is selected
 * in the object tree. The new value is written into that node's override dictionary, pushed down
 * to child objects and shells, and reconciled upward with parents. The tree has three levels: a
 * group node whose Tag is a settings dictionary, object nodes whose Tag is an STL, and shell nodes
 * under an object. Each STL keeps override dictionaries and base-parameter records by index: 0 for
 * the object itself and N + 1 for shell N. When a parent's children do not all hold one value, the
 * parent's value is set to null. After that, nodes that still differ from their base parameters
 * are marked through SetMeshSelector or cleared through ClearMeshSelector, and extruder keys
 * refresh extruder_map and the nozzle image before the 3D view is redrawn.
 */
using LidorSystems.IntegralUI;
using PeldaVia;
using PolygonX.model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using System.ServiceModel;
using System.Linq;
using LidorSystems.IntegralUI.Lists;
using GenericUndoRedo;
using PolygonX.Properties;
using System.Drawing;

namespace PolygonX.view.VelraNixCommon
{
	partial class STLSlicerSettings
    {
        /// <summary>
        /// Receives the setting key as sender and the new value as e, and casts the key without
        /// checks. The selected node must exist and sit at level 0, 1 or 2. At any other level
        /// treeNodeTag stays null, and the lookup below throws a NullReferenceException.
        /// </summary>
        private void Tabs_LocalValueChanged(object sender, object e)
        {
            string settingKey = (string)sender;
            object settingOldValue = null;
            // treeNodeTag is the override dictionary of the selected node itself. Every branch
            // below compares other nodes against the value stored here.
            Dictionary<string, PresetsValueItem> treeNodeTag = null;
            // Index 0 of meshesVelraNixOverrides holds the object's own settings. Shells are stored
            // from index 1 up, so shell node N uses index N + 1.
            switch (treeSTLObjects.SelectedNode.Level)
            {
                case 0:
                    // A group node carries its settings dictionary directly as its Tag.
                    treeNodeTag = (Dictionary<string, PresetsValueItem>)treeSTLObjects.SelectedNode.Tag;
                    break;
                case 1:
                    // An object node's own settings are index 0 of its STL's override
                    // dictionaries, not a shell entry.
                    treeNodeTag = ((STL)treeSTLObjects.SelectedNode.Tag).meshesVelraNixOverrides[0];
                    break;
                case 2:
                    {
                        STL stl = (STL)treeSTLObjects.SelectedNode.Parent.Tag;
                        // Shell nodes are children of the object node, so the STL comes from the
                        // parent's Tag. For example, the second shell (Index 1) reads override
                        // index 2.
                        treeNodeTag = stl.meshesVelraNixOverrides[treeSTLObjects.SelectedNode.Index + 1];
                    }
                    break;
            }
            // When the stored value already equals the new one, the handler returns at once.
            // ResetToNewPreset and all propagation are then skipped.
            if (treeNodeTag[settingKey].Equal(e))
                return;
            // Called only for real changes, and before any dictionary is modified.
            ResetToNewPreset();
            settingOldValue = treeNodeTag[settingKey].Value;
            // The selected node's own entry is updated first. The level branches below then bring
            // children and parents into line with it.
            treeNodeTag[settingKey].Value = e;
            switch (treeSTLObjects.SelectedNode.Level)
            {
                // Group level: the value is pushed down to every object under the group and to all
                // of that object's shells, subject to the support-setting dependencies checked
                // below.
                case 0:
                    {
                        // Set when any object or shell keeps its old value because of a
                        // dependency. Only in that case can the group's value disagree with its
                        // children, so only then is it rechecked.
                        bool invertedOverride = false;
                        foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Nodes)
                        {
                            bool mixedSettingToMesh = false;
                            STL stl = (STL)node.Tag;
                            // Walks every override dictionary of the object, keyed by int: key 0
                            // is the object entry and the higher keys are its shells.
                            foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> stl1 in stl.meshesVelraNixOverrides)
                            {
                                bool meshSettingException = false;
                                // A dependent support option is not written into a dictionary
                                // whose controlling switch is false there. For example, setting
                                // support_roof_enable leaves the old value in any dictionary where
                                // support_enable is false. The four pairs are: under-roof depends
                                // on roof, above-bottom depends on bottom, and roof and bottom
                                // both depend on support_enable.
                                if ((settingKey == "support_under_roof_enable" && stl1.Value["support_roof_enable"].Equal(false)) || (settingKey == "support_above_bottom_enable" && stl1.Value["support_bottom_enable"].Equal(false)) || (settingKey == "support_roof_enable" && stl1.Value["support_enable"].Equal(false)) || (settingKey == "support_bottom_enable" && stl1.Value["support_enable"].Equal(false)))
                                {
                                    meshSettingException = true;
                                    mixedSettingToMesh = true;
                                    invertedOverride = true;
                                }
                                if (!meshSettingException)
                                {
                                    stl1.Value[settingKey].Value = e;
                                }
                            }
                            // When some dictionaries of this object were skipped, the object entry
                            // at index 0 is compared with each dictionary, itself included. A
                            // single mismatch sets it to null.
                            if (mixedSettingToMesh)
                            {
                                foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> stl1 in stl.meshesVelraNixOverrides)
                                {
                                    if (!stl.meshesVelraNixOverrides[0][settingKey].Equal(stl1.Value[settingKey].Value))
                                    {
                                        stl.meshesVelraNixOverrides[0][settingKey].Value = null;
                                        break;
                                    }
                                }
                            }
                        }
                        // The group keeps the new value only if it equals every object's index-0
                        // value; otherwise it becomes null. Without a skip, every object received
                        // e, so no check is needed.
                        if (invertedOverride)
                        {
                            foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Nodes)
                            {
                                STL stl = (STL)node.Tag;
                                if (!treeNodeTag[settingKey].Equal(stl.meshesVelraNixOverrides[0][settingKey].Value))
                                {
                                    treeNodeTag[settingKey].Value = null;
                                    break;
                                }
                            }
                        }
                        // Rebuilds base-parameter tracking: each object's base value becomes e.
                        // The key counts as changed only where the object's override still differs
                        // from e, which happens after a dependency skip or a null set above.
                        foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Nodes)
                        {
                            STL stl = (STL)node.Tag;
                            Dictionary<string, PresetsValueItem> meshNodeTag = stl.meshesVelraNixOverrides[0];
                            // meshesBaseParamsValues follows the same indexing as
                            // meshesVelraNixOverrides: 0 for the object and j for shell tree child
                            // j - 1.
                            BaseParamsValueItem meshBaseParams = stl.meshesBaseParamsValues[0];
                            meshBaseParams.BaseParams[settingKey].Value = e;
                            // Removing the key first keeps it from being listed twice after the
                            // Add below.
                            if (meshBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                            {
                                meshBaseParams.ChangedBaseParamsKeys.Remove(settingKey);
                            }
                            // A differing override adds the key and shows the selector marker. A
                            // matching override clears the marker only when no other key remains
                            // changed; otherwise the marker stays.
                            if (!meshNodeTag[settingKey].Equal(e))
                            {
                                meshBaseParams.ChangedBaseParamsKeys.Add(settingKey);
                                SetMeshSelector(node);
                            }
                            else if (meshBaseParams.ChangedBaseParamsKeys.Count == 0)
                            {
                                ClearMeshSelector(node);
                            }
                            // Runs only for objects with more than one shell. Base index j maps to
                            // tree child j - 1; for example j = 1 uses meshesBaseParamsValues[1]
                            // and node.Nodes[0].
                            if (stl.nShells > 1)
                            {
                                for (int j = 1; j < stl.meshesBaseParamsValues.Count; j++)
                                {
                                    Dictionary<string, PresetsValueItem> shellNodeTag = stl.meshesVelraNixOverrides[j];
                                    BaseParamsValueItem shellBaseParams = stl.meshesBaseParamsValues[j];
                                    shellBaseParams.BaseParams[settingKey].Value = e;
                                    if (shellBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                                    {
                                        shellBaseParams.ChangedBaseParamsKeys.Remove(settingKey);
                                    }
                                    if (!shellNodeTag[settingKey].Equal(e))
                                    {
                                        shellBaseParams.ChangedBaseParamsKeys.Add(settingKey);
                                        SetMeshSelector(node.Nodes[j - 1]);
                                    }
                                    else if (shellBaseParams.ChangedBaseParamsKeys.Count == 0)
                                    {
                                        ClearMeshSelector(node.Nodes[j - 1]);
                                    }
                                }
                            }
                        }
                        // Only these six extruder keys affect extruder_map and the nozzle image in
                        // sub-item 1. Edits to any other key end the group branch here, with no 3D
                        // refresh.
                        if (settingKey == "infill_extruder_nr" || settingKey == "wall_0_extruder_nr" || settingKey == "wall_1_extruder_nr"
                            || settingKey == "wall_x_extruder_nr" || settingKey == "roofing_extruder_nr" || settingKey == "surface_extruder_nr")
                        {
                            foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Nodes)
                            {
                                STL stl = (STL)node.Tag;
                                // An object shows a single extruder only when the group's new
                                // value matches all six extruder keys in its index-0 dictionary.
                                // Values are compared as strings through GetValueString.
                                if (treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["infill_extruder_nr"].GetValueString()
                                    && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["wall_0_extruder_nr"].GetValueString()
                                    && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["wall_1_extruder_nr"].GetValueString()
                                    && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["wall_x_extruder_nr"].GetValueString()
                                    && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["roofing_extruder_nr"].GetValueString()
                                    && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[0]["surface_extruder_nr"].GetValueString())
                                {
                                    // extruder_map stores the setting plus one. Setting 0 gives 1,
                                    // Nozzle1 and sub-item value 0; setting 1 gives 2, Nozzle2 and
                                    // sub-item value 1. The cast requires Value to hold a boxed
                                    // int. Any other result falls through the switch and leaves
                                    // the sub-item unchanged.
                                    stl.extruder_map[0] = ((int)treeNodeTag[settingKey].Value) + 1;
                                    switch(stl.extruder_map[0])
                                    {
                                        case 1:
                                            node.SubItems[1].Image = Resources.Nozzle1;
                                            node.SubItems[1].Value = 0;
                                            break;
                                        case 2:
                                            node.SubItems[1].Image = Resources.Nozzle2;
                                            node.SubItems[1].Value = 1;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Any mismatch among the six keys marks the object as mixed:
                                    // extruder_map 3, the Nozzle12 image and sub-item value 2.
                                    stl.extruder_map[0] = 3;
                                    node.SubItems[1].Image = Resources.Nozzle12;
                                    node.SubItems[1].Value = 2;
                                }
                                // For an object with no shell nodes, key 1 is kept equal to key 0.
                                if (node.Nodes.Count == 0)
                                {
                                    stl.extruder_map[1] = stl.extruder_map[0];
                                }
                                else
                                {
                                    // Each shell gets the same six-key test against its own
                                    // dictionary at Index + 1, and the result is written to
                                    // extruder_map at that same key.
                                    foreach (TreeListViewNode node1 in node.Nodes)
                                    {
                                        if (treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["infill_extruder_nr"].GetValueString()
                                            && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_0_extruder_nr"].GetValueString()
                                            && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_1_extruder_nr"].GetValueString()
                                            && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_x_extruder_nr"].GetValueString()
                                            && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["roofing_extruder_nr"].GetValueString()
                                            && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["surface_extruder_nr"].GetValueString())
                                        {
                                            stl.extruder_map[node1.Index + 1] = ((int)treeNodeTag[settingKey].Value) + 1;
                                            switch (stl.extruder_map[node1.Index + 1])
                                            {
                                                case 1:
                                                    node1.SubItems[1].Image = Resources.Nozzle1;
                                                    node1.SubItems[1].Value = 0;
                                                    break;
                                                case 2:
                                                    node1.SubItems[1].Image = Resources.Nozzle2;
                                                    node1.SubItems[1].Value = 1;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            stl.extruder_map[node1.Index + 1] = 3;
                                            node1.SubItems[1].Image = Resources.Nozzle12;
                                            node1.SubItems[1].Value = 2;
                                        }
                                    }
                                }
                            }
                            // Flags the cuts for rebuilding and refreshes the 3D view after
                            // extruder assignments change.
                            Main.main.threedview.updateCuts = true;
                            Main.main.threedview.UpdateChanges();
                        }
                        break;
                    }
                // Object level: the value goes into the object's dictionary and every shell
                // dictionary. The parent group, the base-parameter markers and the extruder
                // display are then reconciled.
                case 1:
                    // True when any dictionary of this object kept its old value because of a
                    // support dependency.
                    bool invertedOverride1 = false;
                    {
                        STL stl = (STL)treeSTLObjects.SelectedNode.Tag;
                        // treeNodeTag is index 0 of this same STL, so this loop also revisits the
                        // entry that was already set above.
                        foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> stl1 in stl.meshesVelraNixOverrides)
                        {
                            bool meshSettingException = false;
                            if ((settingKey == "support_under_roof_enable" && stl1.Value["support_roof_enable"].Equal(false))
                                || (settingKey == "support_above_bottom_enable" && stl1.Value["support_bottom_enable"].Equal(false))
                                || (settingKey == "support_roof_enable" && stl1.Value["support_enable"].Equal(false))
                                || (settingKey == "support_bottom_enable" && stl1.Value["support_enable"].Equal(false)))
                            {
                                meshSettingException = true;
                                invertedOverride1 = true;
                            }
                            if (!meshSettingException)
                            {
                                stl1.Value[settingKey].Value = e;
                            }
                        }
                        // After a skip, the object entry becomes null if any of its dictionaries
                        // now differs from it.
                        if (invertedOverride1)
                        {
                            foreach (KeyValuePair<int, Dictionary<string, PresetsValueItem>> stl1 in stl.meshesVelraNixOverrides)
                            {
                                if (!stl.meshesVelraNixOverrides[0][settingKey].Equal(stl1.Value[settingKey].Value))
                                {
                                    stl.meshesVelraNixOverrides[0][settingKey].Value = null;
                                    break;
                                }
                            }
                        }
                        // The group takes e only if every object under it has a non-null index-0
                        // value equal to this object's. One null or mismatch leaves the group
                        // value null.
                        bool invertedOverride2 = true;
                        foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Parent.Nodes)
                        {
                            if ((((STL)node.Tag).meshesVelraNixOverrides[0][settingKey].Value == null || !treeNodeTag[settingKey].Equal(((STL)node.Tag).meshesVelraNixOverrides[0][settingKey].Value)))
                            {
                                invertedOverride2 = false;
                                break;
                            }
                        }
                        if (invertedOverride2)
                        {
                            ((Dictionary<string, PresetsValueItem>)treeSTLObjects.SelectedNode.Parent.Tag)[settingKey].Value = e;
                        }
                        else
                        {
                            ((Dictionary<string, PresetsValueItem>)treeSTLObjects.SelectedNode.Parent.Tag)[settingKey].Value = null;
                        }
                        // Unlike the group level, the object's base value is not overwritten here.
                        // The key is marked when e differs from the stored base and cleared when
                        // it matches.
                        BaseParamsValueItem meshBaseParams = stl.meshesBaseParamsValues[0];
                        if (meshBaseParams.BaseParams[settingKey].Equal(e))
                        {
                            if (meshBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                            {
                                meshBaseParams.ChangedBaseParamsKeys.Remove(settingKey);
                            }
                            // The marker is cleared only when this was the last changed key of the
                            // object.
                            if (meshBaseParams.ChangedBaseParamsKeys.Count == 0)
                                ClearMeshSelector(treeSTLObjects.SelectedNode);
                        }
                        else if (!meshBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                        {
                            // When the object is the only child of its group, the base takes the
                            // new value instead of being marked. A lone object therefore never
                            // shows the selector for this key.
                            if (treeSTLObjects.SelectedNode.Parent.Nodes.Count == 1)
                                meshBaseParams.BaseParams[settingKey].Value = e;
                            else
                            {
                                meshBaseParams.ChangedBaseParamsKeys.Add(settingKey);
                                SetMeshSelector(treeSTLObjects.SelectedNode);
                            }
                        }

                        // Shells get the same treatment as at group level: their base takes e, and
                        // the key is marked only where a shell override still differs, for example
                        // after a dependency skip.
                        if (stl.nShells > 1)
                        {
                            for (int j = 1; j < stl.meshesBaseParamsValues.Count; j++)
                            {
                                Dictionary<string, PresetsValueItem> shellNodeTag = stl.meshesVelraNixOverrides[j];
                                BaseParamsValueItem shellBaseParams = stl.meshesBaseParamsValues[j];
                                shellBaseParams.BaseParams[settingKey].Value = e;
                                if (shellBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                                {
                                    shellBaseParams.ChangedBaseParamsKeys.Remove(settingKey);
                                }
                                if (!shellNodeTag[settingKey].Equal(e))
                                {
                                    shellBaseParams.ChangedBaseParamsKeys.Add(settingKey);
                                    SetMeshSelector(treeSTLObjects.SelectedNode.Nodes[j - 1]);
                                }
                                else if (shellBaseParams.ChangedBaseParamsKeys.Count == 0)
                                {
                                    ClearMeshSelector(treeSTLObjects.SelectedNode.Nodes[j - 1]);
                                }
                            }
                        }
                        // Extruder keys are compared within the object's own dictionary here. The
                        // test is whether all six of the object's keys now agree.
                        if (settingKey == "infill_extruder_nr" || settingKey == "wall_0_extruder_nr" || settingKey == "wall_1_extruder_nr"
                            || settingKey == "wall_x_extruder_nr" || settingKey == "roofing_extruder_nr" || settingKey == "surface_extruder_nr")
                        {
                            // Sub-item 1 of each node holds its nozzle image and extruder index
                            // value.
                            TreeListViewSubItem currentSubItem = treeSTLObjects.SelectedNode.SubItems[1];
                            if (treeNodeTag[settingKey].GetValueString() == treeNodeTag["infill_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_0_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_1_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_x_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["roofing_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["surface_extruder_nr"].GetValueString())
                            {
                                stl.extruder_map[0] = ((int)treeNodeTag[settingKey].Value) + 1;
                                switch (stl.extruder_map[0])
                                {
                                    case 1:
                                        currentSubItem.Image = Resources.Nozzle1;
                                        currentSubItem.Value = 0;
                                        break;
                                    case 2:
                                        currentSubItem.Image = Resources.Nozzle2;
                                        currentSubItem.Value = 1;
                                        break;
                                }
                            }
                            else
                            {
                                stl.extruder_map[0] = 3;
                                currentSubItem.Image = Resources.Nozzle12;
                                currentSubItem.Value = 2;
                            }
                            // Same handling as at group level: without shells key 1 mirrors key 0,
                            // and otherwise each shell is tested against its own dictionary.
                            if (treeSTLObjects.SelectedNode.Nodes.Count == 0)
                            {
                                stl.extruder_map[1] = stl.extruder_map[0];
                            }
                            else
                            {
                                foreach (TreeListViewNode node1 in treeSTLObjects.SelectedNode.Nodes)
                                {
                                    if (treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["infill_extruder_nr"].GetValueString()
                                        && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_0_extruder_nr"].GetValueString()
                                        && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_1_extruder_nr"].GetValueString()
                                        && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["wall_x_extruder_nr"].GetValueString()
                                        && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["roofing_extruder_nr"].GetValueString()
                                        && treeNodeTag[settingKey].GetValueString() == stl.meshesVelraNixOverrides[node1.Index + 1]["surface_extruder_nr"].GetValueString())
                                    {
                                        stl.extruder_map[node1.Index + 1] = ((int)treeNodeTag[settingKey].Value) + 1;
                                        switch (stl.extruder_map[node1.Index + 1])
                                        {
                                            case 1:
                                                node1.SubItems[1].Image = Resources.Nozzle1;
                                                node1.SubItems[1].Value = 0;
                                                break;
                                            case 2:
                                                node1.SubItems[1].Image = Resources.Nozzle2;
                                                node1.SubItems[1].Value = 1;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        stl.extruder_map[node1.Index + 1] = 3;
                                        node1.SubItems[1].Image = Resources.Nozzle12;
                                        node1.SubItems[1].Value = 2;
                                    }
                                }
                            }
                            Main.main.threedview.updateCuts = true;
                            Main.main.threedview.UpdateChanges();
                        }
                    }
                    break;
                // Shell level: there are no children to update, so only the parent object and the
                // group are reconciled upward.
                case 2:
                    {
                        // The object entry at index 0 takes e only if every sibling shell's
                        // dictionary at Index + 1 now equals this shell's value. Otherwise it
                        // becomes null.
                        bool invertedOverride = true;
                        foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Parent.Nodes)
                        {
                            if (!treeNodeTag[settingKey].Equal(((STL)treeSTLObjects.SelectedNode.Parent.Tag).meshesVelraNixOverrides[node.Index + 1][settingKey].Value))
                            {
                                invertedOverride = false;
                                break;
                            }
                        }
                        if (invertedOverride)
                        {
                            ((STL)treeSTLObjects.SelectedNode.Parent.Tag).meshesVelraNixOverrides[0][settingKey].Value = e;
                        }
                        else
                        {
                            ((STL)treeSTLObjects.SelectedNode.Parent.Tag).meshesVelraNixOverrides[0][settingKey].Value = null;
                        }

                        // Reuses the flag for the group: it takes e only if every object's index-0
                        // value is non-null and equal. A null written to the object entry just
                        // above therefore also nulls the group.
                        invertedOverride = true;
                        foreach (TreeListViewNode node in treeSTLObjects.SelectedNode.Parent.Parent.Nodes)
                        {
                            if ((((STL)node.Tag).meshesVelraNixOverrides[0][settingKey].Value == null || !treeNodeTag[settingKey].Equal(((STL)node.Tag).meshesVelraNixOverrides[0][settingKey].Value)))
                            {
                                invertedOverride = false;
                                break;
                            }
                        }
                        if (invertedOverride)
                        {
                            ((Dictionary<string, PresetsValueItem>)treeSTLObjects.SelectedNode.Parent.Parent.Tag)[settingKey].Value = e;
                        }
                        else
                        {
                            ((Dictionary<string, PresetsValueItem>)treeSTLObjects.SelectedNode.Parent.Parent.Tag)[settingKey].Value = null;
                        }
                        // The shell's base record sits at Index + 1. It is marked when e differs
                        // from the stored base and cleared when it matches and no other key
                        // remains. There is no single-child case as at object level.
                        BaseParamsValueItem shellBaseParams = ((STL)treeSTLObjects.SelectedNode.Parent.Tag).meshesBaseParamsValues[treeSTLObjects.SelectedNode.Index + 1];
                        if (shellBaseParams.BaseParams[settingKey].Equal(e))
                        {
                            if (shellBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                            {
                                shellBaseParams.ChangedBaseParamsKeys.Remove(settingKey);
                            }
                            if (shellBaseParams.ChangedBaseParamsKeys.Count == 0)
                                ClearMeshSelector(treeSTLObjects.SelectedNode);
                        }
                        else if (!shellBaseParams.ChangedBaseParamsKeys.Contains(settingKey))
                        {
                            shellBaseParams.ChangedBaseParamsKeys.Add(settingKey);
                            SetMeshSelector(treeSTLObjects.SelectedNode);
                        }
                        TreeListViewSubItem currentSubItem;
                        TreeListViewSubItem oneLevelUpSubItem;
                        if (settingKey == "infill_extruder_nr" || settingKey == "wall_0_extruder_nr" || settingKey == "wall_1_extruder_nr"
                            || settingKey == "wall_x_extruder_nr" || settingKey == "roofing_extruder_nr" || settingKey == "surface_extruder_nr")
                        {
                            // index is the shell's key in extruder_map, matching the
                            // meshesVelraNixOverrides offset of + 1.
                            int index = treeSTLObjects.SelectedNode.Index + 1;
                            STL stl = (STL)treeSTLObjects.SelectedNode.Parent.Tag;
                            currentSubItem = treeSTLObjects.SelectedNode.SubItems[1];
                            oneLevelUpSubItem = treeSTLObjects.SelectedNode.Parent.SubItems[1];
                            // A shell shows a single extruder only when all six extruder keys in
                            // its own dictionary agree.
                            if (treeNodeTag[settingKey].GetValueString() == treeNodeTag["infill_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_0_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_1_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["wall_x_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["roofing_extruder_nr"].GetValueString()
                                && treeNodeTag[settingKey].GetValueString() == treeNodeTag["surface_extruder_nr"].GetValueString())
                            {
                                stl.extruder_map[index] = ((int)treeNodeTag[settingKey].Value) + 1;
                                switch (stl.extruder_map[index])
                                {
                                    case 1:
                                        currentSubItem.Image = Resources.Nozzle1;
                                        currentSubItem.Value = 0;
                                        break;
                                    case 2:
                                        currentSubItem.Image = Resources.Nozzle2;
                                        currentSubItem.Value = 1;
                                        break;
                                }
                            }
                            else
                            {
                                stl.extruder_map[index] = 3;
                                currentSubItem.Image = Resources.Nozzle12;
                                currentSubItem.Value = 2;
                            }
                            // Summarizes the shells into the object's key 0. Every key from 1 to
                            // Count - 1 is compared with key 1; for keys 0, 1 and 2 this compares
                            // [1] with [1] and [2]. The keys must run contiguously from 0.
                            bool mixedObjecShells = false;
                            for (int j = 1; j < stl.extruder_map.Values.Count; j++)
                            {
                                if (stl.extruder_map[1] != stl.extruder_map[j])
                                {
                                    mixedObjecShells = true; break;
                                }
                            }
                            if (mixedObjecShells)
                            {
                                // Shells that disagree mark the object as mixed in both
                                // extruder_map and its sub-item.
                                stl.extruder_map[0] = 3;
                                oneLevelUpSubItem.Image = Resources.Nozzle12;
                                oneLevelUpSubItem.Value = 2;
                            }
                            else
                            {
                                // When all shells agree, the object takes this shell's entry and
                                // matching image. For example, shells at 2 and 2 give the object 2
                                // and Nozzle2.
                                stl.extruder_map[0] = stl.extruder_map[index];
                                switch (stl.extruder_map[0])
                                {
                                    case 1:
                                        oneLevelUpSubItem.Image = Resources.Nozzle1;
                                        oneLevelUpSubItem.Value = 0;
                                        break;
                                    case 2:
                                        oneLevelUpSubItem.Image = Resources.Nozzle2;
                                        oneLevelUpSubItem.Value = 1;
                                        break;
                                }
                            }
                        }
                        // Unlike levels 0 and 1, a shell edit always flags the cuts and refreshes
                        // the 3D view, whatever the key.
                        Main.main.threedview.updateCuts = true;
                        Main.main.threedview.UpdateChanges();
                        break;
                    }
            }
        }

        /// <summary>
        /// Any standard-preset change reported by the tabs clears StandardPresetsActivated.
        /// </summary>
        private void Tabs_StandardPresetChanged(object sender, EventArgs e)
        {
            StandardPresetsActivated = false;
        }
    }

    partial class STLSlicerSettings
    {
        /// <summary>
        /// Sub-item 2 marks whether a node has settings that differ from its base parameters. The
        /// empty image is set once none remain in ChangedBaseParamsKeys.
        /// </summary>
        private void ClearMeshSelector(TreeListViewNode node)
        {
            node.SubItems[2].Image = Resources.MeshSelectorEmpty;
        }

        /// <summary>
        /// Shown on a node once at least one key has been added to its ChangedBaseParamsKeys.
        /// </summary>
        private void SetMeshSelector(TreeListViewNode node)
        {
            node.SubItems[2].Image = Resources.MeshSelector;
        }
    }
}
