using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PolygonX.view.PersonalizationAndNetwork;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The Network page of the settings form under Xvfb, against the printer stand-in.
    /// </summary>
    [Collection("PrinterStandIn")]
    public class NetworkSettingsTests
    {
        [Fact]
        public void SearchFindsStandInPrintersAndTheEnabledOneLoadsBack()
        {
            Main previousMain = Main.main;
            int previousTimeout = Main.LookingTimeout;
            Main.LookingTimeout = 300;
            // The page reads the main window's number format; the window itself is not needed.
            Main.main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(Main.main);
            Main.main.provider = new System.Globalization.NumberFormatInfo();
            var printers = new Dictionary<string, Printer>();
            try
            {
                using (var standIn = new NetworkStandIn("Alpha", "Beta"))
                using (var form = new Form())
                {
                    var page = new NetworkSettingsUC(printers, standIn.Key);
                    form.Controls.Add(page);
                    form.Show();
                    var search = (Button)page.Controls.Find("printerSearchButton", true).Single();
                    var list = (ListView)page.Controls.Find("printersList", true).Single();
                    // After the controls, which install Mono's own context.
                    using (var loop = new TestLoop())
                    {
                        search.PerformClick();
                        Assert.True(loop.RunUntil(() => printers.Count == 2 && search.Enabled));
                    }
                    // The first printer is selected and its details are shown.
                    Assert.Equal(standIn.PrinterIP(1), page.Controls.Find("IPLabel", true).Single().Text);
                    Assert.Equal("0.4", page.Controls.Find("nozzle1SizeLabel", true).Single().Text);
                    // A click in the first column of Beta's row enables Beta.
                    ListViewItem beta = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Beta");
                    typeof(NetworkSettingsUC).GetMethod("printersList_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, beta.Bounds.X + 10, beta.Bounds.Y + beta.Bounds.Height / 2, 0) });
                    // What the form's close button does.
                    page.SaveNetworkSettings();

                    // What Main does at start.
                    var loaded = new Printer(standIn.Key);
                    int index = loaded.LoadParams("02:00:00:00:00:02");
                    Assert.True(loaded.Enabled);
                    Assert.True(index >= 0);
                    Assert.Equal(("Beta", standIn.PrinterIP(2)), (loaded.Name, loaded.IP.ToString()));
                    Assert.False(Convert.ToBoolean(standIn.Key.OpenSubKey("02:00:00:00:00:01").GetValue("Enabled")));
                }
            }
            finally
            {
                Main.main = previousMain;
                Main.LookingTimeout = previousTimeout;
            }
        }
    }
}
