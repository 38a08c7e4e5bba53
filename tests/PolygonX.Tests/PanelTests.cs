using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PolygonX.model;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PolygonX.view;
using PolygonX.view.Presets;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The slicing panel as the main window opens it for a loaded cube: its parent form, the mode
    /// switch, the start that hands the settings to the slicing class and the engine stand-in.
    /// </summary>
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own data folder. Dispose deletes it with all its contents.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "px-panel-" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer server;
        private readonly AccountManager manager;

        /// <summary>
        /// An account as the program builds it, on the cloud service stand-in, not signed in.
        /// </summary>
        public PanelTests()
        {
            AppHome.Init();
            server = new CloudServer(CloudServer.FreePort(), data);
            server.Start();
            Environment.SetEnvironmentVariable("POLYGONX_SERVER", server.BaseAddress);
            manager = new AccountManager(false, Guid.NewGuid(), string.Empty, AccountContext.Empty);
            manager.ShowInfoMessages = false;
            GlobalAccountManager.SetInstance(manager);
        }

        public void Dispose()
        {
            // The manager is disposed before the server it talks to, and the data folder goes
            // last.
            manager.Dispose();
            server.Dispose();
            Directory.Delete(data, true);
        }

        private string Mailed(string name)
        {
            // The mail whose file name sorts last is read. The pattern takes the first run of
            // non-space characters after "Name: ", so "Code: 4821" gives "4821". If the name is
            // absent, the result is an empty string, because a failed match has an empty group.
            string mail = File.ReadAllText(Directory.GetFiles(server.Outbox).OrderBy(f => f).Last());
            return Regex.Match(mail, name + @": (\S+)").Groups[1].Value;
        }

        /// <summary>
        /// Registration, its mailed code and a sign-in with the mailed password.
        /// </summary>
        private void SignIn()
        {
            // Order matters: the confirmation reads the code from the registration mail, and the
            // login reads the password from the next mail.
            manager.RegisterAsync(new RegistrationParams { EMail = "user@example.com", FullName = "Test User", Phone = "+7 900 000-00-00", Locale = "EN", Config = new PolygonXConfigDto { VP_X = true } }).Await();
            manager.ConfirmRegistrationAsync(Mailed("Code")).Await();
            manager.AuthorizeAsync(new LoginParams { Login = "user@example.com", Password = Mailed("Password") }).Await();
        }

        static STL LoadCube()
        {
            // A 20 mm cube in the middle of the bed, two triangles a side.
            int[][] v = { new[] { 90, 90, 0 }, new[] { 110, 90, 0 }, new[] { 110, 110, 0 }, new[] { 90, 110, 0 },
                new[] { 90, 90, 20 }, new[] { 110, 90, 20 }, new[] { 110, 110, 20 }, new[] { 90, 110, 20 } };
            // Each side of the cube is split into two triangles, giving 12 in all, from the
            // corners 90 to 110 in X and Y and 0 to 20 in Z. The written normals are all zero.
            int[][] faces = { new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                new[] { 1, 2, 6 }, new[] { 1, 6, 5 }, new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 } };
            StringBuilder text = new StringBuilder("solid cube\n");
            foreach (int[] f in faces)
                text.Append("facet normal 0 0 0\nouter loop\n" + string.Concat(f.Select(i => $"vertex {v[i][0]} {v[i][1]} {v[i][2]}\n")) + "endloop\nendfacet\n");
            // The file has a fixed name in the temp folder, so each call overwrites the last one.
            string file = Path.Combine(Path.GetTempPath(), "cube.stl");
            File.WriteAllText(file, text + "endsolid cube\n");
            STL stl = new STL();
            stl.Load(file);
            return stl;
        }

        static T Field<T>(object owner, string name)
        {
            // GetField returns null for a name that does not exist, and the cast then throws
            // NullReferenceException. Private fields declared in base classes are not found.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The panel in its parent form, as Main's ShowSliceConfigForm opens it.
        /// </summary>
        STLSlicerSettings OpenPanel(PrinterType printer)
        {
            // A new Main on every call, so a test that calls OpenPanel twice gets two separate
            // main windows.
            Main.main = new Main();
            // The main window registers an account of its own; the test's stays the program's.
            GlobalAccountManager.SetInstance(manager);
            Main.main.stlComposer1 = new STLComposer();
            Main.main.threedview = new ThreeDControl();
            Main.main.left_panel = new Panel();
            // The task file is written to this Temp folder, as the theory's path check confirms.
            Directory.CreateDirectory(Path.Combine(Main.renveraPath, "Temp"));
            InstanceSlicingParams.Load(printer);
            STL cube = LoadCube();
            Main.main.stlComposer1.scene.models.AddLast(cube);
            GlobalSlicingManager.SetInstance(new STLSliceClass());

            // The bounds values 110, 90, 110, 90 and 20 repeat the cube's extent.
            STLSlicerParent parent = new STLSlicerParent(new STLSliceShadow(), printer, new List<STL> { cube }, new STLInfo(1, 110, 90, 110, 90, 20, 0), new PresetsStorage(Path.Combine(Main.renveraPath, "data")));
            // The slicing mode is set before Show, so the form opens with the slicer settings
            // control.
            parent.SetSliceMode();
            parent.Show();
            return Field<STLSlicerSettings>(parent, "slicerSettingsControl");
        }

        static bool WaitFor(Func<bool> done)
        {
            // Waits up to 60 s, pumping the message loop every 50 ms. It returns the condition's
            // final value, so a timeout shows up as false.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        [Theory]
        [InlineData(PrinterType.DesignerX)]
        [InlineData(PrinterType.DesignerXPro)]
        public void PanelSwitchesModesAndItsValueReachesTheTaskOnTheEngine(PrinterType printer)
        {
            SignIn();
            STLSlicerSettings panel = OpenPanel(printer);
            CustomComboBoxBN settingsType = Field<CustomComboBoxBN>(panel, "settingsType");
            LidorSystems.IntegralUI.Lists.TreeListView tree = Field<LidorSystems.IntegralUI.Lists.TreeListView>(panel, "treeSTLObjects");
            // Switch index i must give PresetType value i, for each of the three modes.
            for (int mode = 0; mode <= 2; mode++)
            {
                // Selecting a mode sets the program's current preset type.
                settingsType.SelectedIndex = mode;
                Assert.Equal((PresetType)mode, InstanceSlicingParams.CurrentPresetType);
                // The model's own settings, then the job's again.
                tree.Nodes[0].Nodes[0].Selected = true;
                Assert.Equal(1, tree.SelectedNode.Level);
                tree.Nodes[0].Selected = true;
            }
            // Each Pro tab shows the job's values.
            Panel tabContainer = Field<Panel>(panel, "tabContainer");
            // Each tab button must put its own tab first in the shared container.
            foreach (string tab in new[] { "supportTab", "iSupportTab", "otherTab", "printResolutionTab" })
            {
                Field<Button>(panel, tab + "Button").PerformClick();
                Assert.Same(Field<Control>(panel, tab), tabContainer.Controls[0]);
            }

            // The infill density is set in the print-resolution tab, in the last mode selected.
            Field<MyTextBox>(Field<object>(panel, "printResolutionTab"), "infillDensity").Value = 37;
            SliceEventArgs sent = null;
            panel.SliceStarting += (s, e) => sent = e;
            // The assertion below reads sent, so SliceStarting must be raised during the click
            // itself.
            Field<Button>(panel, "startSliceBtn").PerformClick();

            // The panel's value reaches the single mesh override as the text "37" under
            // infill_sparse_density.
            Assert.Equal("37", sent.MeshesOverrides.Single().Value["infill_sparse_density"]);
            Assert.True(WaitFor(() => Main.main.gCode_filename.EndsWith(".plgx")));
            Assert.Equal(Path.Combine(Main.renveraPath, "Temp"), Path.GetDirectoryName(Main.main.gCode_filename));
            // The finished task must hold movement commands.
            Assert.Contains("G1", File.ReadAllText(Main.main.gCode_filename));
        }

        [Fact]
        public void StartWaitsForASignedInAccount()
        {
            STLSlicerSettings panel = OpenPanel(PrinterType.DesignerX);
            // With no signed-in account, the start button is disabled.
            Assert.False(Field<Button>(panel, "startSliceBtn").Enabled);
            // Ctrl+Enter's way in starts nothing either.
            bool started = false;
            panel.SliceStarting += (s, e) => started = true;
            panel.SliceStart();
            Assert.False(started);
            SignIn();
            // A panel opened after the sign-in has its start button enabled.
            Assert.True(Field<Button>(OpenPanel(PrinterType.DesignerX), "startSliceBtn").Enabled);
        }

        /// <summary>
        /// A preset saved after an edit keeps the edited values, not those of the preset picked
        /// before; a rename renames the preset it started on.
        /// </summary>
        [Fact]
        public void PresetsKeepTheEditedValuesAndRenameTheChosenOne()
        {
            STLSlicerSettings panel = OpenPanel(PrinterType.DesignerX);
            // The preset below is saved while the panel is in Pro mode.
            Field<CustomComboBoxBN>(panel, "settingsType").SelectedIndex = (int)PresetType.Pro;
            ComboBox presetBox = Field<ComboBox>(panel, "presetBox");
            MyTextBox infill = Field<MyTextBox>(Field<object>(panel, "printResolutionTab"), "infillDensity");
            // Runs a menu handler with a null sender, types the name into the preset box, and then
            // confirms it with Return through the box's KeyUp handler.
            Action<string, string> menu = (item, name) =>
            {
                typeof(STLSlicerSettings).GetMethod(item, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, EventArgs.Empty });
                presetBox.Text = name;
                // A typed name that matches no item drops Mono's selection, with no event.
                if (presetBox.FindStringExact(name) < 0)
                    typeof(ComboBox).GetField("selected_index", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presetBox, -1);
                typeof(STLSlicerSettings).GetMethod("presetBox_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { presetBox, new KeyEventArgs(Keys.Return) });
            };
            // Returns null when no preset has this name, and throws if two presets share it.
            Func<string, Preset> saved = name => presetBox.Items.OfType<Preset>().SingleOrDefault(p => p.Name == name);
            Func<Preset, object> density = preset => preset.LocalPresetParams["infill_sparse_density"].Value;

            infill.Value = 25;
            menu("savePresetMenuItem_Click", "Fine");
            infill.Value = 10;
            menu("savePresetMenuItem_Click", "Draft");
            // Draft holds the value typed before it was saved. Fine keeps its own 25, and the box
            // still shows 10.
            Assert.Equal(10f, Convert.ToSingle(density(saved("Draft"))));
            Assert.Equal(25f, Convert.ToSingle(density(saved("Fine"))));
            Assert.Equal(10m, infill.Value);

            // Fine is selected first, so the rename must apply to it and not to Draft, which was
            // saved last.
            presetBox.SelectedItem = saved("Fine");
            menu("renamePresetMenuItem_Click", "Coarse");
            Assert.Null(saved("Fine"));
            Assert.Equal(25f, Convert.ToSingle(density(saved("Coarse"))));
        }

        [Fact]
        public void StopSlicingKillsTheEngineAndLeavesNoTask()
        {
            SignIn();
            STLSlicerSettings panel = OpenPanel(PrinterType.DesignerX);
            SliceEventArgs sent = null;
            panel.SliceStarting += (s, e) => sent = e;
            Field<Button>(panel, "startSliceBtn").PerformClick();
            Assert.True(WaitFor(() => Main.main.gCode_filename.EndsWith(".plgx")));

            // A second slicing instance reuses the arguments of the first slice. Clearing the file
            // name first means any finished slice would show up in the file name.
            STLSliceClass slicing = new STLSliceClass();
            Main.main.gCode_filename = string.Empty;
            slicing.StartSlicing(sent);
            Assert.True(slicing.IsBusy());
            slicing.StopSlicing();

            // IsBusy must drop within 60 s of the stop, and no task name may have been set.
            Assert.True(WaitFor(() => !slicing.IsBusy()));
            Assert.Equal(string.Empty, Main.main.gCode_filename);
        }
    }
}
