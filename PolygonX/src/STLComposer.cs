using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using PolygonX.model;
using PolygonX.view.utils;

namespace PolygonX.view
{
    /// <summary>
    /// The model list of the "create task" mode: the models of the scene, their
    /// placement on the bed, and the buttons that ask the main window for a transformation or
    /// the slicing panel.
    /// </summary>
    public class STLComposer : UserControl
    {
        public ThreeDView scene = new ThreeDView(true);

        /// <summary>
        /// Set when the last Autoposition could not fit every model on the bed.
        /// </summary>
        public bool autosizeFailed;

        public TreeListView modelsList = new TreeListView();
        public Button buttonAdd = new Button();
        public Button buttonRemove = new Button();
        public Button buttonSlice = new Button();
        public Button cancelButton = new Button();
        public Label dimensionsLabel = new Label();
        private readonly FlowLayoutPanel transformPanel = new FlowLayoutPanel();
        private readonly Dictionary<TransformationRequestType, Button> transformButtons = new Dictionary<TransformationRequestType, Button>();

        public event EventHandler<TransformationRequestType> TransformationRequest;
        public event EventHandler PrepareSlicing;
        public event EventHandler CancelSlicing;

        /// <summary>
        /// Gap between models placed by Autoposition, in mm.
        /// </summary>
        private const float Gap = 5f;

        public STLComposer()
        {
            modelsList.Dock = DockStyle.Fill;
            modelsList.AfterSelect += (s, e) => SelectModel(modelsList.SelectedNode?.Tag as STL);
            transformPanel.Dock = DockStyle.Bottom;
            transformPanel.AutoSize = true;
            foreach (TransformationRequestType type in Enum.GetValues(typeof(TransformationRequestType)))
            {
                var button = new Button { AutoSize = true, Tag = type, Enabled = false };
                button.Click += (s, e) => TransformationRequest?.Invoke(this, (TransformationRequestType)((Control)s).Tag);
                transformButtons.Add(type, button);
                transformPanel.Controls.Add(button);
            }
            buttonAdd.AutoSize = buttonRemove.AutoSize = buttonSlice.AutoSize = cancelButton.AutoSize = true;
            buttonAdd.Click += ButtonAdd_Click;
            buttonRemove.Click += (s, e) => RemoveSTL(modelsList.SelectedNode?.Tag as STL);
            buttonSlice.Click += (s, e) => PrepareSlicing?.Invoke(this, EventArgs.Empty);
            cancelButton.Click += (s, e) => CancelSlicing?.Invoke(this, EventArgs.Empty);
            cancelButton.Visible = false;
            buttonSlice.Enabled = false;
            transformPanel.Controls.AddRange(new Control[] { buttonAdd, buttonRemove, buttonSlice, cancelButton });
            dimensionsLabel.Dock = DockStyle.Bottom;
            Controls.Add(modelsList);
            Controls.Add(dimensionsLabel);
            Controls.Add(transformPanel);
            translate();
        }

        public IEnumerable<STL> Models
        {
            get { return scene.models.OfType<STL>(); }
        }

        public STL SelectedSTL
        {
            get { return Models.FirstOrDefault(m => m.Selected); }
        }

        public void translate()
        {
            buttonAdd.Text = Trans.T("B_STL_ADD");
            buttonRemove.Text = Trans.T("B_STL_REMOVE");
            buttonSlice.Text = Trans.T("B_STL_SLICE");
            cancelButton.Text = Trans.T("B_CANCEL");
            foreach (var pair in transformButtons)
                pair.Value.Text = Trans.T("B_STL_" + pair.Key.ToString().ToUpperInvariant());
            UpdateSTLDimensions();
        }

        /// <summary>
        /// Loads an STL file into the scene, lands it and places it: centred when it is the only
        /// model, else beside the others. The new model is selected.
        /// </summary>
        public STL AddSTL(string file)
        {
            var stl = new STL();
            stl.Load(file);
            AddModel(stl);
            if (scene.models.Count == 1)
                stl.Center(Main.printerSettings.BedLeft + Main.printerSettings.PrintAreaWidth / 2f, Main.printerSettings.BedFront + Main.printerSettings.PrintAreaDepth / 2f);
            else
                Autoposition();
            updateSTLState(stl);
            SelectModel(stl);
            return stl;
        }

        /// <summary>
        /// Adds a model to the scene and the list, as it is.
        /// </summary>
        public void AddModel(STL stl)
        {
            // A copied model has no GL arrays yet.
            stl.ForceViewRegeneration();
            stl.node = new TreeListViewNode { Content = stl.ToString(), Tag = stl };
            modelsList.Nodes.Add(stl.node);
            scene.models.AddLast(stl);
            buttonSlice.Enabled = true;
        }

        public void RemoveSTL(STL stl)
        {
            if (stl == null)
                return;
            Main.main.history.Do(Main.main.ModelsMemento());
            scene.models.Remove(stl);
            modelsList.Nodes.Remove(stl.node);
            SelectModel(null);
            UpdateButtons();
        }

        /// <summary>
        /// Replaces the scene's models (undo and redo).
        /// </summary>
        public void SetModels(IEnumerable<STL> models)
        {
            scene.models.Clear();
            modelsList.Nodes.Clear();
            foreach (STL stl in models)
                AddModel(stl);
            SelectModel(SelectedSTL);
            UpdateButtons();
        }

        public void SelectModel(STL selected)
        {
            foreach (STL stl in Models)
            {
                if (stl.Selected != (stl == selected))
                    stl.ForceViewRegeneration();
                stl.Selected = stl == selected;
            }
            if (selected != null && !selected.node.Selected)
                selected.node.Selected = true;
            foreach (Button button in transformButtons.Values)
                button.Enabled = selected != null;
            UpdateSTLDimensions();
            Main.main?.threedview?.UpdateChanges();
        }

        /// <summary>
        /// Places the models in rows from the front left corner of the bed, largest first, Gap
        /// apart, and lands them. autosizeFailed tells whether they all fit.
        /// </summary>
        public void Autoposition()
        {
            PrinterSettings ps = Main.printerSettings;
            float x = ps.BedLeft + Gap, y = ps.BedFront + Gap, rowDepth = 0f;
            autosizeFailed = false;
            foreach (STL stl in Models.OrderByDescending(m => m.yMax - m.yMin).ToList())
            {
                stl.UpdateBoundingBox();
                float width = stl.xMax - stl.xMin, depth = stl.yMax - stl.yMin;
                if (x + width > ps.BedLeft + ps.PrintAreaWidth && x > ps.BedLeft + Gap)
                {
                    x = ps.BedLeft + Gap;
                    y += rowDepth + Gap;
                    rowDepth = 0f;
                }
                stl.Center(x + width / 2, y + depth / 2);
                stl.UpdateBoundingBox();
                autosizeFailed |= !STLInfo.IsInsideTable(stl.GetMeshBounds(0), ps, 0f);
                x += width + Gap;
                rowDepth = Math.Max(rowDepth, depth);
            }
        }

        /// <summary>
        /// Refreshes a model's bounds, whether it lies outside the print area, and its row; the
        /// slice button is enabled only while every model fits.
        /// </summary>
        public void updateSTLState(STL stl)
        {
            stl.UpdateBoundingBox();
            stl.oldOutside = stl.outside;
            stl.outside = !STLInfo.IsInsideTable(stl.GetMeshBounds(0), Main.printerSettings, 0f);
            if (stl.node != null)
                stl.node.Content = stl.ToString() + (stl.outside ? " (" + Trans.T("L_STL_OUTSIDE") + ")" : "");
            UpdateButtons();
        }

        /// <summary>
        /// Shows the selected model's size in mm.
        /// </summary>
        public void UpdateSTLDimensions()
        {
            STL stl = SelectedSTL;
            if (stl == null)
            {
                dimensionsLabel.Text = "";
                return;
            }
            stl.UpdateBoundingBox();
            dimensionsLabel.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F1} x {1:F1} x {2:F1} {3}",
                stl.xMax - stl.xMin, stl.yMax - stl.yMin, stl.zMax - stl.zMin, Trans.T("L_TASK_LENGTH_UNIT"));
        }

        /// <summary>
        /// The task's name: the first model's name, with the count of the others.
        /// </summary>
        public string MakeTaskName()
        {
            var models = Models.ToList();
            if (models.Count == 0)
                return "";
            return models.Count == 1 ? models[0].ToString() : models[0].ToString() + "+" + (models.Count - 1);
        }

        private void UpdateButtons()
        {
            buttonSlice.Enabled = Models.Any() && Models.All(m => !m.outside);
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "STL (*.stl)|*.stl", Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dialog.FileNames)
                    Main.main.LoadGCodeOrSTL(file, null);
            }
        }
    }
}
