using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GenericUndoRedo;
using LidorSystems.IntegralUI.Lists;
using OpenTK;
using PolygonX.model;
using PolygonX.view;
using PolygonX.view.Presets;
using PolygonX.view.utils;
using Slicer.Engine.TimeEstimate.Types;

namespace PolygonX
{
    /// <summary>
    /// Main's part of the model, slicing and task jobs: loading a model or a task, the job preview,
    /// the transformation panels, the slicing panel, saving the task and the task queue.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// The model list's state now, for the undo history before a change.
        /// </summary>
        public IUndoRedoMemento<STLTreeListView> ModelsMemento()
        {
            return new STLTreeListView(stlComposer1, threedview).CreateMemento();
        }

        /// <summary>
        /// Shows the mode's side panel, as the navigation buttons do.
        /// </summary>
        private void SelectMode(NavigationMode mode)
        {
            navigationPanel.SelectedMode = mode;
            navigationPanel_SelectedModeChanged(navigationPanel, mode);
        }

        /// <summary>
        /// Puts the task's lines into the editor and the job preview once SetContentThread has
        /// read them (on the main window's thread).
        /// </summary>
        private void SetContentThreadCallback(List<GCodeShort> lines, List<uint> pauses, PathTimeElapsedClass pathTimeElapsed, RecTaskParams taskParams, LoadGCodeStatus warning, bool headerParsed)
        {
            navigationPanel.HideInfoText(NavigationMode.nmTask, ProgressID.PLG_FILE_READ);
            if (warning == LoadGCodeStatus.isOutOfMemory)
                MessageBox.Show(Trans.T("MB_FILE_READ_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            editor.TaskTime = pathTimeElapsed;
            editor.TaskParams = taskParams;
            pauseList = pauses;
            // Shown first, so that the editor's controls have their handles before SetLines starts
            // the time estimate, whose events are invoked on them.
            SelectMode(NavigationMode.nmTask);
            editor.SetLines(lines);
            editor.MaxLayer = Math.Max(1, lines.Count > 0 ? lines[lines.Count - 1].layer : 1);
            editor.SetButtonsState(true);
        }

        /// <summary>
        /// The kind of toolpath of a feature of the task's "M1105 S&lt;n&gt;" lines.
        /// </summary>
        private static VelraNixMotionTypes MotionType(PathConfigFeature feature)
        {
            switch (feature)
            {
                case PathConfigFeature.Inset0: return VelraNixMotionTypes.ExtLoops;
                case PathConfigFeature.Inset0SeamCrossStart:
                case PathConfigFeature.Inset0SeamCrossFinish: return VelraNixMotionTypes.Seam;
                case PathConfigFeature.Inset1:
                case PathConfigFeature.InsetX:
                case PathConfigFeature.PerimeterGap: return VelraNixMotionTypes.IntLoops;
                case PathConfigFeature.BridgeInset0:
                case PathConfigFeature.BridgeInset1:
                case PathConfigFeature.BridgeInsetX:
                case PathConfigFeature.BridgeSkin1:
                case PathConfigFeature.BridgeSkin2:
                case PathConfigFeature.BridgeSkin3: return VelraNixMotionTypes.Bridges;
                case PathConfigFeature.Skin:
                case PathConfigFeature.Roofing:
                case PathConfigFeature.Flooring:
                case PathConfigFeature.Ironing: return VelraNixMotionTypes.TopBottomLayers;
                case PathConfigFeature.RaftBase:
                case PathConfigFeature.RaftInterface:
                case PathConfigFeature.RaftSurface:
                case PathConfigFeature.ExtruderSkirtBrim:
                case PathConfigFeature.ExtruderPrimeTower: return VelraNixMotionTypes.Adhesion;
                case PathConfigFeature.SupportInfill: return VelraNixMotionTypes.Support;
                case PathConfigFeature.SupportRoof:
                case PathConfigFeature.SupportBottom: return VelraNixMotionTypes.SupportISP;
                case PathConfigFeature.SupportUnderRoof:
                case PathConfigFeature.SupportAboveBottom: return VelraNixMotionTypes.SupportSISP;
                default: return VelraNixMotionTypes.Infill;
            }
        }

        /// <summary>
        /// The colour box of each kind of toolpath; a cleared box hides that kind.
        /// </summary>
        private Dictionary<VelraNixMotionTypes, PolygonX.utils.ColorCheckBox> MotionBoxes()
        {
            return new Dictionary<VelraNixMotionTypes, PolygonX.utils.ColorCheckBox>
            {
                { VelraNixMotionTypes.ExtLoops, extLoopsColor }, { VelraNixMotionTypes.Seam, extLoopsColor },
                { VelraNixMotionTypes.IntLoops, intLoopsColor }, { VelraNixMotionTypes.Infill, infillColor },
                { VelraNixMotionTypes.TopBottomLayers, topBottomColor }, { VelraNixMotionTypes.Support, supportColor },
                { VelraNixMotionTypes.SupportISP, supportISPColor }, { VelraNixMotionTypes.SupportSISP, supportSISPColor },
                { VelraNixMotionTypes.Adhesion, adhesionColor }, { VelraNixMotionTypes.Bridges, bridgesColor },
                { VelraNixMotionTypes.SeamPoint, seamColorCheckBox },
            };
        }

        /// <summary>
        /// Fills the job preview's toolpaths from the task's lines: each extruding G1 move becomes a
        /// segment of its layer ("M532 L&lt;n&gt;") and feature ("M1105 S&lt;n&gt;"), when the colour
        /// boxes of its kind and nozzle are checked.
        /// </summary>
        private void FillJobVisual(List<GCodeShort> lines)
        {
            jobVisual.Clear();
            var boxes = MotionBoxes();
            var nozzles = new[] { firstNozzleColor, secondNozzleColor };
            Vector3 at = Vector3.Zero;
            float e = 0f;
            int tool = 0;
            VelraNixMotionTypes type = VelraNixMotionTypes.ExtLoops;
            foreach (GCodeShort line in lines)
            {
                string text = GCodeCompressed.enc.GetString(line.text);
                int comment = text.IndexOf(';');
                string[] words = (comment >= 0 ? text.Substring(0, comment) : text).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                Func<char, float?> value = c =>
                {
                    string w = words.FirstOrDefault(x => x.Length > 1 && char.ToUpperInvariant(x[0]) == c);
                    float v;
                    return w != null && float.TryParse(w.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : (float?)null;
                };
                string command = words[0].ToUpperInvariant();
                switch (command)
                {
                    case "G0":
                    case "G1":
                        Vector3 to = new Vector3(value('X') ?? at.X, value('Y') ?? at.Y, value('Z') ?? at.Z);
                        float? ne = value('E');
                        if (ne.HasValue && ne.Value > e && command == "G1" && boxes[type].Checked && nozzles[Math.Min(tool, 1)].Checked)
                            jobVisual.AddSegment(at, to, type, line.layer);
                        e = ne ?? e;
                        at = to;
                        break;
                    case "G92":
                        e = value('E') ?? e;
                        break;
                    case "M1105":
                        type = MotionType((PathConfigFeature)(int)(value('S') ?? 0));
                        break;
                    case "T0":
                    case "T1":
                        tool = words[0][1] - '0';
                        break;
                }
            }
        }

        private STLTransformationContainer ShowTransformationContainer(Action<STLTransformationContainer> setMode)
        {
            STLSliceShadow shadow = new STLSliceShadow();
            STLTransformationContainer form = new STLTransformationContainer(shadow);
            setMode(form);
            form.Location = new Point(Location.X + Padding.Left, Location.Y + left_panel.Location.Y);
            // The scale and rotate panels span the window as the overlay below them does; the copy
            // panel (Style 0) covers the model list.
            form.Width = form.Style == 0 ? left_panel.Width : DisplayRectangle.Width;
            shadow.Width = DisplayRectangle.Width;
            shadow.Show(this);
            form.ShowDialog(this);
            shadow.Close();
            Transformation = TransformationAxis.None;
            threedview.UpdateChanges();
            return form;
        }

        /// <summary>
        /// Opens a transformation panel on the account overlay over the window (mirror, z offset).
        /// </summary>
        private view.RenveraAccountManagement.ContainerForms.InitialFormContainer ShowTransformationOverlay(view.RenveraAccountManagement.FormResolver.InitialFormType type)
        {
            var overlay = new view.RenveraAccountManagement.ContainerForms.InitialFormContainer();
            overlay.Bounds = RectangleToScreen(ClientRectangle);
            overlay.PrepareForm(type, view.RenveraAccountManagement.ContainerForms.WindowLocationType.Left);
            overlay.FormClosed += (s, e) =>
            {
                Transformation = TransformationAxis.None;
                threedview.UpdateChanges();
            };
            overlay.Show(this);
            overlay.ShowChildForm();
            return overlay;
        }

        /// <summary>
        /// The bounds of all models, with the first model's extruder.
        /// </summary>
        private static STLInfo SceneInfo(List<STL> models)
        {
            var bounds = models.Select(m => m.GetMeshBounds(0)).ToList();
            return new STLInfo(bounds[0].extruder, bounds.Max(b => b.xMax), bounds.Min(b => b.xMin), bounds.Max(b => b.yMax), bounds.Min(b => b.yMin), bounds.Max(b => b.zMax), bounds.Min(b => b.zMin));
        }

        private void Fw_FileSaveAsyncProgress(object sender, int e)
        {
            FileWriteAsyncClass fw = (FileWriteAsyncClass)sender;
            if (e == FileWriteAsyncClass.Success || e == FileWriteAsyncClass.Failure)
            {
                DelayedDeleteTaskList.Remove(fw);
                fw.DeleteSourceFile();
                navigationPanel.HideInfoText(NavigationMode.nmTask, ProgressID.PLG_FILE_WRITE, fw.UUID);
                if (e == FileWriteAsyncClass.Failure)
                    MessageBox.Show(Trans.T("MB_FILE_SAVE_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The task moved out of Temp is now the saved file.
                else if (fw.NeedFileDelete && gCode_filename == fw.SourceFileName)
                    gCode_filename = fw.FileName;
            }
            else
            {
                navigationPanel.SetInfoProgress(NavigationMode.nmTask, e, ProgressID.PLG_FILE_WRITE, fw.UUID);
            }
        }

        /// <summary>
        /// Adds a copy of a task of the base to a print list item by item.
        /// </summary>
        private static void AddPrintListItem(TreeListViewNode list, TreeListViewNode task)
        {
            FileQueueNodeParams p = (FileQueueNodeParams)task.Tag;
            main.AddFileNameToTreeListView(list, Path.Combine(main.tasksPath, p.FileName), p.TaskName, 2);
        }
    }
}
