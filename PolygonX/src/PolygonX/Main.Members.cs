using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using GenericUndoRedo;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;
using PolygonX.model;
using PolygonX.view;
using PolygonX.view.PersonalizationAndNetwork.ContainerForms;
using PolygonX.view.Presets;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.FormResolver;
using PolygonX.view.ServiceForms;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;

namespace PolygonX
{
    /// <summary>
    /// Main's own members that Main.cs and its designer use: settings keys, language, title, the
    /// mode switch and the handlers the designer wires.
    /// </summary>
    public partial class Main
    {
        public Trans trans;
        public PrinterConnection conn;
        public RegistryKey NetPrintersListKey;
        public Icon CriticalErrorIcon;
        public PrinterItem selectedPrinter;
        public PresetsStorage PresetsStorage { get; set; }
        public GenericUndoRedo.UndoRedoHistory<STLTreeListView> history;
        public Dictionary<string, Printer> NetPrintersList;
        public PNCMode PNCMode = PNCMode.pncmFull;
        public GCodeEditor editor;
        public NetControl netControl;

        /// <summary>
        /// Raised after the language changes; every part with texts subscribes its translate().
        /// </summary>
        public event Action languageChanged;

        /// <summary>
        /// The last picture of the model scene (the task's thumbnail).
        /// </summary>
        public Image ModelView { get; set; }

        /// <summary>
        /// The window caption: the program's name and, when given, the task's.
        /// </summary>
        public string Title
        {
            get { return Text; }
            set { Text = String.IsNullOrEmpty(value) ? basicTitle : basicTitle + " - " + value; }
        }

        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        private void languageSelected(object sender, EventArgs e)
        {
            Trans.SelectLanguage((Translation)((ToolStripMenuItem)sender).Tag);
            languageChanged?.Invoke();
        }

        /// <summary>
        /// Gives the window's own texts in the current language.
        /// </summary>
        public void translate()
        {
            fileToolStripMenuItem.Text = Trans.T("Файл");
            openToolStripMenuItem.Text = Trans.T("Открыть...");
            recentFilesToolStripMenuItem.Text = Trans.T("Последние файлы");
            saveToolStripMenuItem.Text = Trans.T("Сохранить задание");
            exitToolStripMenuItem.Text = Trans.T("Выход");
            editToolStripMenuItem.Text = Trans.T("Правка");
            undoToolStripMenuItem.Text = Trans.T("Отменить");
            redoToolStripMenuItem.Text = Trans.T("Повторить");
            settingsToolStripMenuItem.Text = Trans.T("Настройки");
            printersToolStripMenuItem.Text = Trans.T("Принтеры и сеть...");
            accountToolStripMenuItem.Text = Trans.T("Учётная запись...");
            languageToolStripMenuItem.Text = Trans.T("Язык");
            helpToolStripMenuItem.Text = Trans.T("Справка");
            feedbackToolStripMenuItem.Text = Trans.T("Обратная связь...");
            updateToolStripMenuItem.Text = Trans.T("Проверить обновления...");
            aboutToolStripMenuItem.Text = Trans.T("О программе...");
            saveButton.Text = Trans.T("Сохранить задание");
            saveJobDialog.Title = Trans.T("Сохранить задание");
            openFileDialog.Title = Trans.T("Открыть...");
            firstNozzleColor.Text = Trans.T("Сопло №1");
            secondNozzleColor.Text = Trans.T("Сопло №2");
            extLoopsColor.Text = Trans.T("Периметры");
            intLoopsColor.Text = Trans.T("Внутренние периметры");
            infillColor.Text = Trans.T("Заполнение");
            topBottomColor.Text = Trans.T("Верхние и нижние слои");
            supportColor.Text = Trans.T("Поддержка");
            supportISPColor.Text = Trans.T("Интерфейсные слои");
            supportSISPColor.Text = Trans.T("Субинтерфейсные слои");
            adhesionColor.Text = Trans.T("Адгезия");
            bridgesColor.Text = Trans.T("Мосты");
            seamColorCheckBox.Text = Trans.T("Шов");
            navigationPanel.translate();
        }

        /// <summary>
        /// The Edit menu follows what the model history can undo and redo (none before it exists).
        /// </summary>
        public void UpdateHistory()
        {
            undoToolStripMenuItem.Enabled = history != null && history.CanUndo;
            redoToolStripMenuItem.Enabled = history != null && history.CanRedo;
        }

        private void History_HistoryChanged(object sender, EventArgs e)
        {
            UpdateHistory();
        }

        /// <summary>
        /// The side panel of the mode: the model list, the task editor or the task base; the right
        /// side shows the 3D view, or the printer tiles while monitoring.
        /// </summary>
        private void navigationPanel_SelectedModeChanged(object sender, NavigationMode mode)
        {
            Control side = mode == NavigationMode.nmModel ? stlComposer1 : mode == NavigationMode.nmTask ? (Control)editor : netControl;
            if (side != null && !tabModel.Controls.Contains(side))
            {
                tabModel.Controls.Clear();
                tabModel.Controls.Add(side);
            }
            netLayoutPanel.Visible = mode == NavigationMode.nmNet;
            tabPage3DView.Visible = mode != NavigationMode.nmNet;
            assign3DView();
        }

        /// <summary>
        /// Points the 3D view at the scene of the mode: the job preview for a task, else the models.
        /// </summary>
        public void assign3DView()
        {
            if (threedview == null)
                return;
            bool task = navigationPanel.SelectedMode == NavigationMode.nmTask;
            threedview.view = task ? jobPreview : stlComposer1.scene;
            colorsPanel.Visible = slider.Visible = task;
            // Docked last, so the fill takes what the colours leave.
            threedview.BringToFront();
            threedview.UpdateChanges();
        }

        private void slider_Scroll(object sender, EventArgs e)
        {
            editor.ShowMaxLayer = slider.Value;
        }

        private void Threedview_onScreenShotReady(object sender, Bitmap e)
        {
            ModelView = e;
        }

        /// <summary>
        /// Fills the task base from the saved queue order: "file|name" is a task, "PPL|file|name|guid|"
        /// a print list and "PPLI|file|name|guid|copies" an item of the list above it. Files are
        /// relative to the Tasks folder; tasks whose file is gone are skipped.
        /// </summary>
        public void CreateQueueList(IEnumerable<string> lines)
        {
            TreeListView tree = netControl.ncPolygonTasks.treeNetTaskQueue;
            TreeListViewNode printList = null;
            foreach (string line in lines)
            {
                string[] parts = line.Split('|');
                if (parts[0] == "PPL")
                {
                    printList = CreateEmptyPrintList(tree, new Guid(parts[3]));
                    FileQueueNodeParams list = (FileQueueNodeParams)printList.Tag;
                    list.FileName = parts[1];
                    list.TaskName = parts[2];
                    printList.SubItems[0].Text = parts[2];
                }
                else if (parts[0] == "PPLI" && printList != null && File.Exists(Path.Combine(tasksPath, parts[1])))
                {
                    AddFileNameToTreeListView(printList, Path.Combine(tasksPath, parts[1]), parts[2], 2);
                    ((FileQueueNodeParams)printList.Nodes[printList.Nodes.Count - 1].Tag).TaskCopiesCount = int.Parse(parts[4]);
                }
                else if (parts.Length == 2 && File.Exists(Path.Combine(tasksPath, parts[0])))
                {
                    AddFileNameToTreeListView(tree.RootNode, Path.Combine(tasksPath, parts[0]), parts[1], 1);
                }
            }
        }

        /// <summary>
        /// Adds a task file's node under node: a task of the base (type 1) or an item of a print
        /// list (type 2), named name, with its date, size, printer type and nozzle rows.
        /// </summary>
        public void AddFileNameToTreeListView(TreeListViewNode node, string fullName, string name, int type)
        {
            FileInfo fi = new FileInfo(fullName);
            TreeListViewNode task = new TreeListViewNode();
            task.Tag = new FileQueueNodeParams
            {
                NodeType = type == 1 ? FileQueueNodeType.TaskFileNode : FileQueueNodeType.PrintListItemNode,
                FileName = fi.Name,
                TaskName = name,
                TaskParams = GetGCodeParams(fullName) ?? new ShortTaskParamsClass(),
                TaskCopiesCount = 1,
            };
            task.SubItems.Add(new TreeListViewSubItem(name));
            task.SubItems.Add(new TreeListViewSubItem(""));
            task.SubItems.Add(new TreeListViewSubItem(""));
            // The header's comment lines; its nozzle lines say how many nozzles the task uses.
            List<string> header = File.ReadLines(fullName).TakeWhile(line => line.Length == 0 || line[0] == ';').ToList();
            TaskParamsClass taskParams = SetContentThread.ReadTaskParams(header);
            string printer = taskParams.PrinterType == PrinterType.None ? Trans.T("UNKNOWN_PRINTER_TYPE") : PrinterIconControl.PrinterTypeString[(int)taskParams.PrinterType];
            string nozzles = string.Join(", ", taskParams.SoplosType.Take(header.Count(line => line.StartsWith(";POLYGON_SOPLO"))).Select(type => Trans.T(STLSliceClass.SoplosStrings[type])));
            foreach (string value in new[] { fi.LastWriteTime.ToString("g"), (fi.Length / 1024) + " KB", printer, nozzles })
            {
                TreeListViewNode row = new TreeListViewNode();
                row.SubItems.Add(new TreeListViewSubItem(""));
                row.SubItems.Add(new TreeListViewSubItem { Value = value });
                task.Nodes.Add(row);
            }
            node.Nodes.Add(task);
            netControl.ncPolygonTasks.TryToTranslate(node.Nodes);
        }

        /// <summary>
        /// Adds an empty print list with this key at the end of the task base.
        /// </summary>
        public static TreeListViewNode CreateEmptyPrintList(TreeListView tree, Guid key)
        {
            TreeListViewNode list = new TreeListViewNode();
            list.Tag = new FileQueueNodeParams
            {
                NodeType = FileQueueNodeType.PrintListNode,
                FileName = "",
                TaskName = Trans.T("Список печати"),
                TaskParams = new ShortTaskParamsClass { Guid = key },
            };
            list.SubItems.Add(new TreeListViewSubItem(Trans.T("Список печати")));
            list.SubItems.Add(new TreeListViewSubItem(""));
            list.SubItems.Add(new TreeListViewSubItem(""));
            tree.Nodes.Add(list);
            return list;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Handlers of the model, slicing and task jobs

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                LoadGCodeOrSTL(openFileDialog.FileName, null);
        }

        /// <summary>
        /// Lists the recent files (fileHistory) when the File menu opens.
        /// </summary>
        private void recentFilesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            recentFilesToolStripMenuItem.DropDownItems.Clear();
            foreach (string file in fileHistory.Files)
                recentFilesToolStripMenuItem.DropDownItems.Add(file, null, (s, a) => LoadGCodeOrSTL(((ToolStripItem)s).Text, null));
            recentFilesToolStripMenuItem.Enabled = recentFilesToolStripMenuItem.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Saves the loaded task where the user chooses; a task of Temp moves there.
        /// </summary>
        public void saveButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(gCode_filename))
                return;
            saveJobDialog.FileName = TaskName;
            if (saveJobDialog.ShowDialog(this) != DialogResult.OK)
                return;
            bool temp = Path.GetDirectoryName(gCode_filename) == Path.Combine(renveraPath, "Temp");
            FileWriteAsyncClass fw = new FileWriteAsyncClass(saveJobDialog.FileName, gCode_filename, temp, editor.TaskTime, editor.TaskParams, pauseList, false, null);
            DelayedDeleteTaskList.Add(fw);
            fw.FileSaveAsyncProgress += Fw_FileSaveAsyncProgress;
            navigationPanel.SetInfoLabelText(NavigationMode.nmTask, String.Format(Trans.T("INFO_FILE_WRITING"), Path.GetFileName(saveJobDialog.FileName)), ProgressID.PLG_FILE_WRITE, fw.UUID);
            fw.StartFileWriteAsync();
            GCodeSaved = true;
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            history.Undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            history.Redo();
        }

        /// <summary>
        /// The task base's keys while it is shown: Delete removes the selected tasks, Ctrl+A
        /// selects them all. While a name is being edited the key goes on to the editor.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            TreeListViewNode selected = netControl.ncPolygonTasks.treeNetTaskQueue.SelectedNode;
            if (navigationPanel.SelectedMode == NavigationMode.nmNet && netControl.IsPolygonTasks && !(selected != null && selected.IsEditing))
            {
                if (keyData == Keys.Delete)
                    return netControl.RemoveTasks() || base.ProcessCmdKey(ref msg, keyData);
                if (keyData == (Keys.Control | Keys.A))
                {
                    netControl.SelectAll();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void colorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Update3D();
        }

        private void Main_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Main_DragDrop(object sender, DragEventArgs e)
        {
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
                LoadGCodeOrSTL(file, null);
        }

        /// <summary>
        /// Opens a file: an STL model joins the scene, a task (or g-code) is read into the editor
        /// and the job preview under name (the file's name when null).
        /// </summary>
        public void LoadGCodeOrSTL(string file, string name)
        {
            if (!File.Exists(file))
                return;
            fileHistory.Add(file);
            if (Path.GetExtension(file).Equals(".stl", StringComparison.OrdinalIgnoreCase))
            {
                history.Do(ModelsMemento());
                stlComposer1.AddSTL(file);
                SelectMode(NavigationMode.nmModel);
                return;
            }
            gCode_filename = file;
            TaskName = name ?? Path.GetFileName(file);
            Title = TaskName;
            GCodeSaved = true;
            LoadGCodeInThread(file);
        }

        /// <summary>
        /// Reads a task file on a worker thread (SetContentThread), showing the progress; the
        /// result comes to SetContentThreadCallback.
        /// </summary>
        public void LoadGCodeInThread(string file)
        {
            editor.ClearLines();
            navigationPanel.SetInfoLabelText(NavigationMode.nmTask, Path.GetFileName(file), ProgressID.PLG_FILE_READ);
            SetContentThread reader = new SetContentThread(file, SetContentThreadCallback, navigationPanel.SetInfoProgress, Guid.NewGuid());
            new System.Threading.Thread(reader.ThreadProc) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The editor's shown layers changed: the preview draws up to its top layer, or that
        /// layer alone in the editor's one-layer mode.
        /// </summary>
        public void JobPreview()
        {
            jobVisual.MaxLayer = editor.ShowMaxLayer;
            jobVisual.MinLayer = editor.ShowMode == 1 ? editor.ShowMaxLayer : int.MinValue;
            if (slider.Maximum >= editor.ShowMaxLayer)
                slider.Value = editor.ShowMaxLayer;
            threedview.UpdateChanges();
        }

        /// <summary>
        /// Rebuilds the job preview from the editor's task.
        /// </summary>
        public void Update3D()
        {
            FillJobVisual(editor.getContentArray());
            if (!jobPreview.models.Contains(jobVisual))
                jobPreview.models.AddLast(jobVisual);
            JobPreview();
        }

        /// <summary>
        /// Opens the slicing panel for the models with the chosen printer's settings, which are
        /// read before and kept after it.
        /// </summary>
        private void ShowSliceConfigForm()
        {
            List<STL> models = stlComposer1.Models.ToList();
            if (models.Count == 0 || !(printerTypeCombo.SelectedItem is PrinterItem))
                return;
            PrinterType printer = ((PrinterItem)printerTypeCombo.SelectedItem).Type;
            // The slicing class writes its task there.
            Directory.CreateDirectory(Path.Combine(renveraPath, "Temp"));
            InstanceSlicingParams.Load(printer);
            STLSliceShadow shadow = new STLSliceShadow();
            STLSlicerParent slicer = new STLSlicerParent(shadow, printer, models, SceneInfo(models), PresetsStorage);
            slicer.StartSlicing += (s, e) =>
            {
                stlComposer1.buttonSlice.Visible = false;
                stlComposer1.cancelButton.Visible = true;
            };
            slicer.FormClosed += (s, e) =>
            {
                shadow.Close();
                InstanceSlicingParams.Save(printer);
            };
            slicer.Location = new Point(Location.X + Padding.Left, Location.Y + left_panel.Location.Y);
            // The panel spans the window, as the overlay below it does.
            slicer.Width = DisplayRectangle.Width;
            shadow.Width = DisplayRectangle.Width;
            slicer.SetSliceMode();
            shadow.Show(this);
            slicer.Show(this);
        }

        private void ShowTimeEstimateForm(TaskParamsClass taskParams)
        {
            var overlay = new view.RenveraAccountManagement.ContainerForms.InitialFormContainer();
            overlay.Bounds = RectangleToScreen(ClientRectangle);
            overlay.PrepareForm(view.RenveraAccountManagement.FormResolver.InitialFormType.iftTimeEstimate, view.RenveraAccountManagement.ContainerForms.WindowLocationType.Floating);
            overlay.SetTimeInfo(taskParams);
            overlay.Show(this);
            overlay.ShowChildForm();
        }

        private void ShowScaleForm()
        {
            STL stl = stlComposer1.SelectedSTL;
            if (stl == null)
                return;
            history.Do(ModelsMemento());
            ShowTransformationContainer(form => form.SetScaleMode(stl, stlComposer1.scene.models.Count));
        }

        private void ShowRotateForm()
        {
            STL stl = stlComposer1.SelectedSTL;
            if (stl == null)
                return;
            history.Do(ModelsMemento());
            ShowTransformationContainer(form => form.SetRotateMode(stl, stlComposer1.scene.models.Count));
        }

        /// <summary>
        /// Adds the chosen number of copies of the selected model, placed beside it or by
        /// Autoposition.
        /// </summary>
        private void ShowCopyForm()
        {
            STL stl = stlComposer1.SelectedSTL;
            if (stl == null)
                return;
            STLTransformationContainer form = ShowTransformationContainer(f => f.SetCopyMode());
            if (form.DialogResult != DialogResult.OK || form.GetCopies() <= 0)
                return;
            history.Do(ModelsMemento());
            STL last = stl;
            for (int i = 0; i < form.GetCopies(); i++)
            {
                last = last.copySTL();
                stlComposer1.AddModel(last);
            }
            if (form.GetAutoposition() == true)
                stlComposer1.Autoposition();
            foreach (STL model in stlComposer1.Models)
                stlComposer1.updateSTLState(model);
            threedview.UpdateChanges();
        }

        /// <summary>
        /// Mirrors the selected model about the axis chosen on the panel; reset puts it back.
        /// </summary>
        private void ShowMirrorForm()
        {
            STL stl = stlComposer1.SelectedSTL;
            if (stl == null)
                return;
            IUndoRedoMemento<STLTreeListView> before = ModelsMemento();
            history.Do(before);
            var overlay = ShowTransformationOverlay(view.RenveraAccountManagement.FormResolver.InitialFormType.iftMirror);
            overlay.TransformationAxisChanged += (s, axis) =>
            {
                Transformation = axis;
                stl.Mirror(axis);
                stl.ForceViewRegeneration();
                stlComposer1.updateSTLState(stl);
                threedview.UpdateChanges();
            };
            overlay.TransformationReset += (s, e) =>
            {
                before.Restore(new STLTreeListView(stlComposer1, threedview));
                stl = stlComposer1.SelectedSTL;
            };
        }

        private void ShowZOffsetForm()
        {
            STL stl = stlComposer1.SelectedSTL;
            if (stl == null)
                return;
            history.Do(ModelsMemento());
            var overlay = ShowTransformationOverlay(view.RenveraAccountManagement.FormResolver.InitialFormType.iftZOffset);
            overlay.SetZOffset(stl.ZOffset);
            overlay.TransformationValueChanged += (s, offset) =>
            {
                stl.SetZOffset(offset.z);
                stlComposer1.updateSTLState(stl);
                threedview.UpdateChanges();
            };
        }

        /// <summary>
        /// Turns the flat rotate mode of the 3D view on or off; the faces laid flat while it is on
        /// are one step of the history.
        /// </summary>
        private void EnableDisableModeFlatRotate()
        {
            threedview.FlatRotateMode = !threedview.FlatRotateMode;
            if (threedview.FlatRotateMode)
                history.Do(ModelsMemento());
        }

        /// <summary>
        /// Every change of the task base keeps its order file up to date.
        /// </summary>
        public static void SendQueueNodeChangerMessage(QueueNodeChangerMode mode, string value, int index, int toIndex, int parentIndex, int level)
        {
            main.netControl.ncPolygonTasks.SaveFilesQueue();
        }

        /// <summary>
        /// Adds a task file to the task base under its task name (the file's name when empty).
        /// </summary>
        public static void InsertFileNameToTreeListView(TreeListView tree, FileInfo file, string taskName)
        {
            main.AddFileNameToTreeListView(tree.RootNode, file.FullName, String.IsNullOrEmpty(taskName) ? Path.GetFileNameWithoutExtension(file.Name) : taskName, 1);
        }

        /// <summary>
        /// Adds the task node to the print list of target; dropped on a task of the base, both
        /// tasks form a new print list with this key.
        /// </summary>
        public static void PrintListItemAdd(TreeListView tree, TreeListViewNode node, TreeListViewNode target, Guid key)
        {
            FileQueueNodeParams targetParams = (FileQueueNodeParams)target.Tag;
            TreeListViewNode list = targetParams.NodeType == FileQueueNodeType.PrintListNode ? target
                : targetParams.NodeType == FileQueueNodeType.PrintListItemNode ? target.Parent : null;
            if (list == null)
            {
                list = CreateEmptyPrintList(tree, key);
                AddPrintListItem(list, target);
            }
            AddPrintListItem(list, node);
        }

        /// <summary>
        /// The print lists of the task base, a line each, as the order file writes them.
        /// </summary>
        public static List<string> GetQueueListBasic()
        {
            List<string> lists = new List<string>();
            foreach (TreeListViewNode node in main.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes)
            {
                FileQueueNodeParams p = (FileQueueNodeParams)node.Tag;
                if (p.NodeType == FileQueueNodeType.PrintListNode)
                    lists.Add("PPL|" + p.FileName + '|' + p.TaskName + '|' + p.TaskParams.Guid + '|');
            }
            return lists;
        }

        /// <summary>
        /// The task's identity from its service block (";TID: "), or null when the file can't be
        /// read.
        /// </summary>
        public static ShortTaskParamsClass GetGCodeParams(string path)
        {
            try
            {
                ShortTaskParamsClass task = new ShortTaskParamsClass();
                using (StreamReader reader = new StreamReader(path))
                {
                    string line = reader.ReadLine();
                    if (line != null && line.StartsWith(";LINES_COUNT_SERVICE="))
                        for (int i = int.Parse(line.Substring(";LINES_COUNT_SERVICE=".Length)); i > 0 && (line = reader.ReadLine()) != null; i--)
                            if (line.StartsWith(";TID: "))
                                Guid.TryParse(line.Substring(";TID: ".Length), out task.Guid);
                }
                return task;
            }
            catch (Exception e)
            {
                logger.Warn(e, "Task header not read: " + path);
                return null;
            }
        }

        #endregion

        #region Handlers of the settings, printers, account and service jobs

        /// <summary>
        /// The settings form on its printers page, with the network printers; on closing, the
        /// printers enabled there get tiles and the options it changed are kept.
        /// </summary>
        private void printersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ConfigurationForm form = new ConfigurationForm(ConfigFormMode.cfmPrinters, printerTypeCombo.Items.Cast<PrinterItem>().ToList(), NetPrintersList, NetPrintersListKey))
            {
                form.UsedPrintersListChanged += UsedPrintersChanged;
                if (form.ShowDialog(this) == DialogResult.Retry)
                {
                    Application.Restart();
                    return;
                }
            }
            SaveOptions();
            UpdatePrinterTiles();
        }

        private void accountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOverlay(InitialFormType.iftLoginNormal);
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOverlay(InitialFormType.iftFeedback);
        }

        private async void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (await PXUpdateControl.checkForUpdates(false))
                ShowOverlay(InitialFormType.iftUpdatePX, overlay => overlay.SetUpdateMode(false));
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOverlay(InitialFormType.iftAbout);
        }

        /// <summary>
        /// The printer chosen for new tasks: its bed is drawn and kept for the next start.
        /// </summary>
        private void printerTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedPrinter = printerTypeCombo.SelectedItem as PrinterItem;
            if (selectedPrinter == null)
                return;
            polygonRootKey.SetValue("LastUsingPrinter", (int)selectedPrinter.Type);
            printerSettings.SetDimensions(selectedPrinter.Type);
            stlSettings.SetDimensions(selectedPrinter.Type);
            threedview?.UpdateChanges();
        }

        /// <summary>
        /// Searches the printers now and then (from POLYGONX_PRINTER_NET alone when it is set, as
        /// the settings form does), so that the enabled ones follow a change of their address or
        /// name; one search at a time, and none while no printer is enabled.
        /// </summary>
        private void UDPServerTimer_Tick(object sender, EventArgs e)
        {
            if (udpSearches > 0 || !NetPrintersList.Values.Any(p => p.Enabled))
                return;
            IPAddress[] addresses = Utils.PrinterNet != null ? new[] { Utils.PrinterNet } : Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (IPAddress ip in addresses.Where(a => a.AddressFamily == AddressFamily.InterNetwork))
            {
                UdpListener UDPServer = new UdpListener(new IPEndPoint(ip, 0), NetPrintersListKey);
                UDPServer.PrinterFound += UDPServer_PrinterFound;
                UDPServer.Completed += UDPServer_Completed;
                if (UDPServer.StartListen(LookingTimeout))
                    udpSearches++;
            }
        }

        /// <summary>
        /// Asks every tile's printer for its state; the timer waits until all have answered.
        /// </summary>
        private async void StateTimer_Tick(object sender, EventArgs e)
        {
            StateTimer.Stop();
            await Task.WhenAll(netLayoutPanel.Controls.OfType<PrinterNetControl>().Select(pnc => pnc.UpdateState()).ToList());
            if (!IsDisposed)
                StateTimer.Start();
        }

        /// <summary>
        /// A click beside the tiles, or on the selected tile, goes back to the local task base.
        /// </summary>
        private void netLayoutPanel_Click(object sender, EventArgs e)
        {
            foreach (PrinterNetControl pnc in netLayoutPanel.Controls.OfType<PrinterNetControl>())
                pnc.Selected = false;
            netControl.IsPolygonTasks = true;
        }

        /// <summary>
        /// Keeps the queue, the window's place, the task editor's choices, the options and the
        /// account for the next start, and stops the searches, the account ping and the slicing.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            UDPServerTimer.Stop();
            StateTimer.Stop();
            RegMemory.StoreWindowPos("mainWindow", this);
            netControl.ncPolygonTasks.SaveFilesQueue();
            editor.SaveToReg();
            SaveOptions();
            SaveAccount();
            // Mono writes the registry to disk a while after a change; a restart reads it at once.
            polygonRootKey.Flush();
            GlobalAccountManager.FreeInstance();
            GlobalSlicingManager.FreeInstance();
        }

        /// <summary>
        /// Closing keeps what the next start reads; the new process starts with it. Asked from
        /// the settings form, the restart waits until the form is closed (with Retry): under Mono
        /// a quit asked inside the form's loop ends only that loop and leaves the process running.
        /// </summary>
        public void RestartApplication()
        {
            ConfigurationForm form = Application.OpenForms.OfType<ConfigurationForm>().FirstOrDefault();
            if (form != null)
                form.DialogResult = DialogResult.Retry;
            else
                Application.Restart();
        }

        /// <summary>
        /// The tile's printer is no longer used: it loses its tile and keeps no place among them.
        /// </summary>
        private void Pnc_Closing(object sender, EventArgs e)
        {
            PrinterNetControl pnc = (PrinterNetControl)sender;
            pnc.Printer.Enabled = false;
            pnc.Printer.SaveParams();
            RemovePrinterTile(pnc);
        }

        /// <summary>
        /// One tile is selected at a time; while one is, the side panel shows the printer's tasks.
        /// </summary>
        private void Pnc_SelectedChanged(object sender, EventArgs e)
        {
            PrinterNetControl selected = (PrinterNetControl)sender;
            if (!selected.Selected)
                return;
            foreach (PrinterNetControl pnc in netLayoutPanel.Controls.OfType<PrinterNetControl>())
                if (pnc != selected)
                    pnc.Selected = false;
            netControl.IsPolygonTasks = false;
        }

        private void Pnc_ShowToolTip(object sender, string e)
        {
            toolTip.Show(e, (Control)sender, 0, ((Control)sender).Height);
        }

        private void Pnc_HideToolTip(object sender, EventArgs e)
        {
            toolTip.Hide((Control)sender);
        }

        /// <summary>
        /// The header tells whether the account is activated and the server answers; once it
        /// does, the session is renewed when due, the system data sent when the version changed,
        /// and the first time a newer version is looked for.
        /// </summary>
        private async void AccountManager_PingPongResult(object sender, EchoResult e)
        {
            AccountManager am = (AccountManager)sender;
            activationLabel.ActivationInfoState = !am.AccountActivated ? ActivationInfoType.aitNotActivated : e == EchoResult.Online ? ActivationInfoType.aitOnline : ActivationInfoType.aitOffline;
            activationLabel.Visible = true;
            if (e != EchoResult.Online || !am.AccountActivated)
                return;
            if (am.IsCookieSetTime())
                await am.SetCookieAsync();
            if (am.IsCustomerDataSetTime() && await am.SetCustomerDataAsync() == WebApiConnectionResult.Ok)
                am.ActualizeVersionInfo();
            if (!updateChecked)
            {
                updateChecked = true;
                if (await PXUpdateControl.checkForUpdates(true))
                    ShowOverlay(InitialFormType.iftUpdatePX, overlay => overlay.SetUpdateMode(true));
            }
        }

        /// <summary>
        /// Early in a slicing run: a poll the account has not answered, else a piece of advice.
        /// </summary>
        private async void StlSliceClass_ReadyForAdviceOrPolling(object sender, EventArgs e)
        {
            AccountManager am = GlobalAccountManager.Instance;
            if (am.NetworkServicesEnabled)
            {
                var polls = await am.GetPollingListAsync(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                if (polls.res == WebApiConnectionResult.Ok && polls.list.Length > 0)
                {
                    var poll = await am.GetPollingInfoAsync(polls.list[0].Id.ToString());
                    if (poll.res == WebApiConnectionResult.Ok)
                    {
                        ShowOverlay(InitialFormType.iftPolling, overlay => overlay.SetPollingParams(poll.polldto));
                        return;
                    }
                }
            }
            if (am.AllowAdviceService && GlobalSlicingManager.Instance.IsBusy())
                ShowOverlay(InitialFormType.iftAdvice);
        }

        private void NetControl_ProfilesEditButtonClick(object sender, EventArgs e)
        {
            using (var form = new FilamentProfileManagerV2())
                form.ShowDialog(this);
        }

        /// <summary>
        /// The task editor's material lists follow the saved material list.
        /// </summary>
        private void Filament_list_OnListChange(object sender, EventArgs e)
        {
            editor.RefreshFilamentLists();
        }

        #endregion
    }
}
