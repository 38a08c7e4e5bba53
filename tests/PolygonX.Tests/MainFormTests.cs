using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.utils;
using PolygonX.view.VelraNixCommon;
using Xunit;

namespace PolygonX.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            AppHome.Init();
        }

        /// <summary>
        /// The main window on a fresh registry and home folder (the task base holding one saved task
        /// and a print list with one item): its constructor loads materials, presets, the queue,
        /// printers and the account, the mode buttons swap the panels, and the window closes.
        /// </summary>
        [Fact]
        public void MainStartsOnAFreshHomeShowsAndCloses()
        {
            string tasks = Path.Combine(Main.renveraPath, "Tasks");
            Directory.CreateDirectory(tasks);
            File.WriteAllText(Path.Combine(tasks, "cube.plgx"), "G1 X1\n");
            Guid list = Guid.NewGuid();
            File.WriteAllLines(Path.Combine(tasks, "QueueOrder_v2.plqo"), new[] { "cube.plgx|Cube", "gone.plgx|Gone",
                "PPL||Night|" + list + "|", "PPLI|cube.plgx|Cube|" + list + "|3" });

            var main = new Main();
            Assert.Same(main, Main.main);
            main.Show();
            Application.DoEvents();

            Assert.True(main.Visible);
            Assert.NotEmpty(main.filament_list);
            Assert.NotNull(main.PresetsStorage);
            Assert.Equal(10, main.printerTypeCombo.Items.Count);
            Assert.Empty(main.NetPrintersList);
            Assert.NotNull(GlobalAccountManager.Instance);
            Assert.NotNull(GlobalSlicingManager.Instance);
            Assert.Contains(main.stlComposer1, main.tabModel.Controls.Cast<Control>());

            var queue = main.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes.Select(n => (FileQueueNodeParams)n.Tag).ToList();
            Assert.Equal(new[] { "Cube", "Night" }, queue.Select(q => q.TaskName));
            Assert.Equal(FileQueueNodeType.PrintListNode, queue[1].NodeType);
            Assert.Equal(list, queue[1].TaskParams.Guid);
            TreeListViewNode item = main.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes[1].Nodes.Single();
            Assert.Equal((FileQueueNodeType.PrintListItemNode, "cube.plgx", 3),
                (((FileQueueNodeParams)item.Tag).NodeType, ((FileQueueNodeParams)item.Tag).FileName, ((FileQueueNodeParams)item.Tag).TaskCopiesCount));

            // The mode buttons swap the side panel and the right side.
            foreach (var (button, side) in new (string, Control)[] { ("taskPanel", main.editor), ("netPanel", main.netControl), ("modelPanel", main.stlComposer1) })
            {
                var panel = typeof(NavigationPanel).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.navigationPanel);
                typeof(NavigationPanel).GetMethod("Buttons_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main.navigationPanel, new[] { panel, EventArgs.Empty });
                Assert.Same(side, main.tabModel.Controls.Cast<Control>().Single());
                Assert.Equal(button == "netPanel", main.netLayoutPanel.Visible);
                Assert.Same(button == "taskPanel" ? main.jobPreview : main.stlComposer1.scene, main.threedview.view);
            }

            main.Close();
            Application.DoEvents();
            Assert.True(main.IsDisposed);
        }

        /// <summary>
        /// Each language of the Language menu gives the mode tabs its texts at once, and the
        /// registration status panel has a text for each of its labels.
        /// </summary>
        [Fact]
        public void LanguageMenuTranslatesTheModeTabsAndTheRegistrationStatus()
        {
            var main = new Main();
            var modelTab = (Label)typeof(NavigationPanel).GetField("modelLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main.navigationPanel);
            // The Language menu's items, as the program builds them from its translations.
            var languages = new Trans(Path.Combine(Main.polygonPath, "data", "translations")).translations.Values.Select(t => new ToolStripMenuItem { Tag = t }).ToList();
            Assert.Equal(2, languages.Count);
            foreach (ToolStripItem language in languages)
            {
                typeof(Main).GetMethod("languageSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { language, EventArgs.Empty });
                Assert.Equal(((Translation)language.Tag).texts["NP_MODEL"], modelTab.Text);
                using (var status = new OnlineRegStatusControl())
                    Assert.All(status.Controls.OfType<Label>(), label => Assert.DoesNotMatch("^L_", label.Text));
            }
            main.Dispose();
        }
    }
}
