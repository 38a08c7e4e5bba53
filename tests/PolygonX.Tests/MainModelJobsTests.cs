using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PolygonX.model;
using PolygonX.view;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The model, slicing and task jobs as the main window runs them: a cube model, its scale and
    /// undo, slicing on the engine stand-in, saving the task and the task base.
    /// </summary>
    public class MainModelJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder and server.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "px-jobs-" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer server;
        private readonly Main main;

        public MainModelJobsTests()
        {
            AppHome.Init();
            server = new CloudServer(CloudServer.FreePort(), data);
            server.Start();
            Environment.SetEnvironmentVariable("POLYGONX_SERVER", server.BaseAddress);
            main = new Main();
            // Keeps the account manager's info messages from opening over the tests.
            GlobalAccountManager.Instance.ShowInfoMessages = false;
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The window closes before the account is forgotten and before the server and its data
            // folder go away.
            main.Close();
            // The signed-in account the window stored at its close would start the next windows active.
            MainServiceJobsTests.ForgetAccount(main);
            server.Dispose();
            Directory.Delete(data, true);
        }

        private static string Cube()
        {
            // A 20 mm cube, two triangles a side.
            int[][] v = { new[] { 0, 0, 0 }, new[] { 20, 0, 0 }, new[] { 20, 20, 0 }, new[] { 0, 20, 0 },
                new[] { 0, 0, 20 }, new[] { 20, 0, 20 }, new[] { 20, 20, 20 }, new[] { 0, 20, 20 } };
            // Each triple of indices is one triangle over the eight corners, 12 triangles in all.
            int[] faces = { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 };
            var text = new StringBuilder("solid cube\n");
            for (int f = 0; f < faces.Length; f += 3)
                text.Append("facet normal 0 0 0\nouter loop\n" + string.Concat(Enumerable.Range(f, 3).Select(i => $"vertex {v[faces[i]][0]} {v[faces[i]][1]} {v[faces[i]][2]}\n")) + "endloop\nendfacet\n");
            // A random subfolder keeps the file name cube.stl, which the recent-file and task-name
            // asserts check.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "cube.stl");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text + "endsolid cube\n");
            return file;
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Pumps messages every 20 ms until done or 60 s pass; the last done() call decides, so
            // a condition met at the deadline still passes.
            for (DateTime end = DateTime.Now.AddSeconds(60); !done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            return done();
        }

        /// <summary>
        /// Answers the windows (dialogs, message boxes) that open while the test waits for the main window.
        /// </summary>
        private System.Windows.Forms.Timer Answer(Action<Form> answer)
        {
            // Forms open now are remembered, so only windows opened later are answered.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer ticks while a click's modal dialog runs its own message loop, which lets
            // it answer that dialog.
            timer.Tick += (s, e) =>
            {
                // A copy of the list, since answering may close forms and change OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f)).ToList())
                    answer(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers Mono's own file dialog: the file's name, then its Open or Save button.
        /// </summary>
        private System.Windows.Forms.Timer AnswerFileDialog(string file)
        {
            return Answer(form =>
            {
                // Forms without a private owner field pointing to a FileDialog are left alone.
                var owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as FileDialog;
                if (owner == null)
                    return;
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = file;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        private static Button Find(Control owner, string name)
        {
            // Single throws if the name is missing or found twice.
            return (Button)owner.Controls.Find(name, true).Single();
        }

        private ToolStripMenuItem MenuItem(string name)
        {
            // Menu items are private fields of Main.
            return (ToolStripMenuItem)typeof(Main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
        }

        /// <summary>
        /// A task in Temp, loaded into the editor as the program loads a task file.
        /// </summary>
        private string LoadTask()
        {
            string temp = Path.Combine(Main.renveraPath, "Temp");
            Directory.CreateDirectory(temp);
            string task = Path.Combine(temp, Path.GetRandomFileName() + ".plgx");
            // The task file is moved into Temp and loaded under the name job.plgx, which the queue
            // test later finds as "job".
            File.Move(TaskFileTests.MakeTask(), task);
            main.LoadGCodeOrSTL(task, "job.plgx");
            Assert.True(WaitFor(() => main.editor.getContentArray().Count > 0));
            // With the task's time estimate done, the editor asks nothing more before a save or
            // an add to the queue.
            Assert.True(WaitFor(() => main.editor.TaskTime.TaskParams.TimeEstimate != null));
            return task;
        }

        /// <summary>
        /// A Designer Classic g-code of three layers ("M532 L&lt;n&gt;"), the quality print time stored
        /// as 90 min and the others left to its statistics line of 7500 s; layer 3 is written in lower case.
        /// </summary>
        private static string ClassicGCode()
        {
            var text = new StringBuilder(";LINES_COUNT_SERVICE=1\n;TASK_TIME_POLYGON_0=90\n;LINES_COUNT_PARAMS=3\n;POLYGON_DESIGNER_CL\n;POLYGON_SOPLO1_TYPE=3\n;POLYGON_END_PARAMS\n");
            for (int layer = 1; layer <= 3; layer++)
            {
                // Y and Z grow with the layer number.
                string commands = $"M532 L{layer}\nG0 X10 Y{10 * layer} Z{layer}\nG1 X30 Y{10 * layer} E{layer}\n";
                text.Append(layer == 3 ? commands.ToLowerInvariant() : commands);
            }
            // 7500 s is 125 min, shown below as "2 h 5 min".
            text.Append("; Filament used per extruder:\n; Time > Jump Path:7500:0:0:0:0\n");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gcode");
            File.WriteAllText(file, text.ToString());
            return file;
        }

        private static TreeListViewNode QueueNode(Main window, string name)
        {
            // Null when no top node has that task name; throws if two have it.
            return window.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes.Cast<TreeListViewNode>().SingleOrDefault(n => ((FileQueueNodeParams)n.Tag).TaskName == name);
        }

        [Fact]
        public void GCodeShowsOneLayerAndItsTimesInHoursAndMinutes()
        {
            // English texts, so the tree's strings below match.
            Trans.SelectLanguage(new Trans(Path.Combine(Main.polygonPath, "data", "translations")).translations["en.xml"]);
            main.LoadGCodeOrSTL(ClassicGCode(), null);
            Assert.True(WaitFor(() => main.editor.getContentArray().Count > 0));
            Func<TreeNodeCollection, IEnumerable<string>> texts = null;
            // Declared null first, so the lambda can call itself on child nodes.
            texts = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(texts(n.Nodes)));
            var tree = texts(((TreeView)main.editor.Controls.Find("ParamsTree", true).Single()).Nodes).ToList();
            // The stored 90 min reads as "1 h 30 min".
            Assert.Contains("Quality «1 h 30 min»", tree);
            Assert.Contains("Standard «2 h 5 min»", tree);
            // Layer 3, written in lower case, still counts as a layer.
            Assert.Equal(new[] { 1, 2, 3 }, main.jobVisual.segments.Select(s => s.layer));

            // Show mode limits the view to the single layer ShowMaxLayer, so both bounds are 2.
            main.editor.ShowMaxLayer = 2;
            ((CheckBox)main.editor.Controls.Find("showMode", true).Single()).Checked = true;
            Assert.Equal(2, main.jobVisual.MinLayer);
            Assert.Equal(2, main.jobVisual.MaxLayer);
            ((CheckBox)main.editor.Controls.Find("showMode", true).Single()).Checked = false;
            Assert.True(main.jobVisual.MinLayer <= 1);
        }

        [Fact]
        public void StlOpensIntoTheScene()
        {
            main.LoadGCodeOrSTL(Cube(), null);

            STL cube = main.stlComposer1.Models.Single();
            Assert.Same(cube, main.stlComposer1.SelectedSTL);
            Assert.Same(main.stlComposer1.scene, main.threedview.view);
            // 20 mm wide, within 3 decimal places.
            Assert.Equal(20f, cube.xMax - cube.xMin, 3);
            Assert.EndsWith("cube.stl", main.fileHistory.Files[0]);
            Assert.True(MenuItem("undoToolStripMenuItem").Enabled);
        }

        [Fact]
        public void ScaleChangesTheModelAndUndoRestoresIt()
        {
            main.LoadGCodeOrSTL(Cube(), null);
            STL cube = main.stlComposer1.Models.Single();
            // Scale 2 makes the 20 mm cube 40 mm wide.
            Scale(2);

            cube = main.stlComposer1.Models.Single();
            Assert.Equal(40f, cube.xMax - cube.xMin, 3);
            MenuItem("undoToolStripMenuItem").PerformClick();
            cube = main.stlComposer1.Models.Single();
            Assert.Equal(20f, cube.xMax - cube.xMin, 3);
            Assert.True(MenuItem("redoToolStripMenuItem").Enabled);

            // A model scaled before: the factor the panel shows is the model's whole factor.
            MenuItem("redoToolStripMenuItem").PerformClick();
            // After the redo the model is 40 mm; a factor of 3 gives 60 mm, 3 × the original 20,
            // not 3 × 40.
            Scale(3);
            cube = main.stlComposer1.Models.Single();
            Assert.Equal(60f, cube.xMax - cube.xMin, 3);
        }

        private void Scale(decimal factor)
        {
            var timer = Answer(form =>
            {
                // Only the dialog holding x_val is answered.
                var scale = form.Controls.Find("x_val", true).OfType<MyNumericUpDown>().SingleOrDefault();
                if (scale == null)
                    return;
                scale.Value = factor;
                Find(form, "acceptBtn").PerformClick();
            });
            // The scale button is the one whose Tag is the Scale request, among the composer's
            // grandchild controls.
            main.stlComposer1.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => TransformationRequestType.Scale.Equals(b.Tag)).PerformClick();
            // Stopped so the timer does not answer windows opened by later steps.
            timer.Stop();
        }

        [Fact]
        public void AddAndRemoveAreOneUndoStepEachAndAddIsARecentFile()
        {
            main.LoadGCodeOrSTL(Cube(), null);
            string added = Cube();
            var timer = AnswerFileDialog(added);
            main.stlComposer1.buttonAdd.PerformClick();
            timer.Stop();
            Assert.Equal(2, main.stlComposer1.Models.Count());
            Assert.Equal(added, main.fileHistory.Files[0]);

            // Models: 2 after the add, 1 after the remove, 2 after undoing the remove, 1 after
            // undoing the add; two redos end at 1 again.
            main.stlComposer1.buttonRemove.PerformClick();
            Assert.Single(main.stlComposer1.Models);
            MenuItem("undoToolStripMenuItem").PerformClick();
            Assert.Equal(2, main.stlComposer1.Models.Count());
            MenuItem("undoToolStripMenuItem").PerformClick();
            Assert.Single(main.stlComposer1.Models);
            MenuItem("redoToolStripMenuItem").PerformClick();
            MenuItem("redoToolStripMenuItem").PerformClick();
            Assert.Single(main.stlComposer1.Models);
        }

        [Fact]
        public void SlicingACubeOnTheEngineEndsWithTheTaskInTheEditor()
        {
            var manager = GlobalAccountManager.Instance;
            manager.RegisterAsync(new RegistrationParams { EMail = "user@example.com", FullName = "Test User", Phone = "+7 900 000-00-00", Locale = "EN", Config = new PolygonXConfigDto { VP_X = true } }).Await();
            // Reads a value such as "Code: x" from the last outbox file by name.
            Func<string, string> mailed = name => Regex.Match(File.ReadAllText(Directory.GetFiles(server.Outbox).OrderBy(f => f).Last()), name + @": (\S+)").Groups[1].Value;
            manager.ConfirmRegistrationAsync(mailed("Code")).Await();
            // Registration, confirmation with the mailed code, then sign-in with the mailed
            // password, in that order.
            manager.AuthorizeAsync(new LoginParams { Login = "user@example.com", Password = mailed("Password") }).Await();
            Assert.True(manager.TasksSlicingEnabled);
            main.printerTypeCombo.SelectedIndex = main.printerTypeCombo.Items.Cast<PrinterItem>().ToList().FindIndex(p => p.Type == PrinterType.DesignerX);
            main.LoadGCodeOrSTL(Cube(), null);

            main.stlComposer1.buttonSlice.PerformClick();
            // The slicer panel is found as the STLSlicerParent the click opened with main as
            // owner.
            Form panel = Application.OpenForms.OfType<STLSlicerParent>().Single(f => f.Owner == main);
            var settings = (Control)typeof(STLSlicerParent).GetField("slicerSettingsControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
            Find(settings, "startSliceBtn").PerformClick();
            Assert.True(WaitFor(() => main.editor.getContentArray().Count > 0));
            // The sliced task lands in Temp under the model's name with a .plgx extension.
            Assert.Equal(Path.Combine(Main.renveraPath, "Temp"), Path.GetDirectoryName(main.gCode_filename));
            Assert.Equal("cube.plgx", main.TaskName);
            Assert.Equal(NavigationMode.nmTask, main.navigationPanel.SelectedMode);
            Assert.Same(main.jobPreview, main.threedview.view);
            Assert.True(main.editor.MaxLayer > 1);
            Assert.NotEmpty(main.jobVisual.segments);
            Assert.True(main.stlComposer1.buttonSlice.Visible);
        }

        [Fact]
        public void TaskSavesToAPlgxThatReopens()
        {
            string task = LoadTask();
            int lines = main.editor.getContentArray().Count;
            string saved = Path.Combine(data, "saved.plgx");
            var timer = AnswerFileDialog(saved);
            main.saveButton.PerformClick();
            timer.Stop();

            // Saving moves the task out of Temp: the delayed-delete list empties and the Temp file
            // is gone.
            Assert.True(WaitFor(() => main.DelayedDeleteTaskList.Count == 0 && File.Exists(saved)));
            Assert.False(File.Exists(task));
            Assert.Equal(saved, main.gCode_filename);
            // Cleared so the wait below sees the reloaded lines.
            main.editor.ClearLines();
            main.LoadGCodeOrSTL(saved, null);
            Assert.True(WaitFor(() => main.editor.getContentArray().Count == lines));
            Assert.Equal("saved.plgx", main.TaskName);
        }

        [Fact]
        public void SavedTaskJoinsTheQueueAndTheOrderFileReadsBack()
        {
            LoadTask();
            // The only question is the message that the task is in the base.
            var timer = Answer(form => form.Controls.OfType<Button>().First().PerformClick());
            main.editor.buttonAddQueue.PerformClick();
            var tree = main.netControl.ncPolygonTasks.treeNetTaskQueue;
            Assert.True(WaitFor(() => tree.Nodes.Cast<LidorSystems.IntegralUI.Lists.TreeListViewNode>().Any(n => ((FileQueueNodeParams)n.Tag).TaskName == "job")));
            timer.Stop();

            string order = Path.Combine(main.tasksPath, "QueueOrder_v2.plqo");
            // Queue order lines end with "|" and the task name.
            Assert.Contains(File.ReadAllLines(order), l => l.EndsWith("|job"));
            main.Close();
            // A new window reads the order file again, as a restart would.
            var restarted = new Main();
            // Date, size, printer type and nozzles, each labelled.
            TreeListViewNode task = QueueNode(restarted, "job");
            // Compares only each row's label up to and including ": ".
            Assert.Equal(new[] { "NODE_TEXT_DATETIME", "NODE_TEXT_SIZE", "NODE_TEXT_PRINTER_TYPE", "NODE_TEXT_NOZZLES" }.Select(k => Trans.T(k) + ": "), task.Nodes.Cast<TreeListViewNode>().Select(r => r.SubItems[0].Text.Substring(0, r.SubItems[0].Text.IndexOf(": ") + 2)));
            Assert.Equal(Trans.T("NODE_TEXT_PRINTER_TYPE") + ": " + PrinterIconControl.PrinterTypeString[(int)PrinterType.DesignerX2], task.Nodes[2].SubItems[0].Text);
            restarted.Dispose();
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedTasksOfTheTaskBase()
        {
            var tree = main.netControl.ncPolygonTasks.treeNetTaskQueue;
            // The nodes already in the tree plus the three added.
            int count = tree.Nodes.Count + 3;
            foreach (string name in new[] { "one", "two", "three" })
                Main.InsertFileNameToTreeListView(tree, new FileInfo(ClassicGCode()), name);
            Assert.Equal(Trans.T("NODE_TEXT_NOZZLES") + ": " + Trans.T("CMBX_TASK_NOZZLE_0.40"), QueueNode(main, "one").Nodes[3].SubItems[0].Text);
            // The window's key handling, as a key press reaches it.
            Func<Keys, bool> press = keys => (bool)typeof(Main).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { new Message(), keys });

            // Ctrl+A is not handled in the mode the window opens in, only after switching to
            // nmNet.
            Assert.False(press(Keys.Control | Keys.A));
            main.navigationPanel.SelectedMode = NavigationMode.nmNet;
            Assert.True(press(Keys.Control | Keys.A));
            Assert.Equal(count, tree.SelectedNodes.Count);
            // Leaves only "two" selected, so Delete removes one node.
            foreach (TreeListViewNode node in tree.Nodes)
                node.Selected = node == QueueNode(main, "two");
            // The confirmation's first button is Yes.
            var timer = Answer(form => form.Controls.OfType<Button>().First().PerformClick());
            Assert.True(press(Keys.Delete));
            timer.Stop();
            Assert.Null(QueueNode(main, "two"));
            Assert.Equal(count - 1, tree.Nodes.Count);
        }
    }
}
