using System.Linq;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement.Common;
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

        [Fact]
        public void MainStartsOnAFreshHomeShowsAndCloses()
        {
            var main = new Main();
            Assert.Same(main, Main.main);
            main.Show();
            Application.DoEvents();

            Assert.True(main.Visible);
            Assert.NotEmpty(main.filament_list);
            Assert.NotNull(main.PresetsStorage);
            Assert.Equal(10, main.printerTypeCombo.Items.Count);
            Assert.Equal(0, main.printerTypeCombo.SelectedIndex);
            Assert.NotNull(main.netControl.ncPolygonTasks.treeNetTaskQueue);
            Assert.NotNull(GlobalAccountManager.Instance);
            Assert.NotNull(GlobalSlicingManager.Instance);
            Assert.Contains(main.stlComposer1, main.tabModel.Controls.Cast<Control>());

            main.Close();
            Application.DoEvents();
            Assert.True(main.IsDisposed);
        }
    }
}
