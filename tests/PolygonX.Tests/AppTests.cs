/*
 * Tests language selection, the recent files list, window position storage and the motion types
 * panel, all of which keep their state in the Mono registry or the user data folder. AppHome
 * empties the test home folder once, before any of these tests reaches the registry. Each test
 * class constructor calls AppHome.Init, which does nothing itself but makes the runtime run the
 * static constructor first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PolygonX;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The run settings give the test process its own home folder (bin/test-home); this empties it once per run,
    /// before the first registry access, so Mono's registry (~/.mono/registry) starts empty.
    /// Tests that use the registry or the user data folder call Init first.
    /// </summary>
    static class AppHome
    {
        /// <summary>
        /// A static constructor runs once per process, on the first use of the type.
        /// </summary>
        static AppHome()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            // Guards the delete below: it only runs when HOME points at the test home folder.
            Assert.EndsWith("test-home", home);
            if (Directory.Exists(home))
                Directory.Delete(home, true);
            Directory.CreateDirectory(home);
        }

        /// <summary>
        /// Empty on purpose: calling it is enough to run the static constructor before the caller
        /// goes on.
        /// </summary>
        public static void Init() { }
    }

    public class AppFoundationTests
    {
        public AppFoundationTests()
        {
            AppHome.Init();
        }

        [Fact]
        public void TransReadsShippedLanguagesAndSwitches()
        {
            string folder = Path.Combine(Main.polygonPath, "data", "translations");
            var trans = new Trans(folder);
            // Translations are keyed by file name in the shipped translations folder.
            Translation en = trans.translations["en.xml"], ru = trans.translations["ru.xml"];

            Trans.SelectLanguage(en);
            Assert.Equal("Create task", Trans.T("NP_MODEL"));
            // A key written in Russian is translated when English is selected and comes back
            // unchanged when Russian is.
            Assert.Equal("Bridges", Trans.T("Мосты"));

            Trans.SelectLanguage(ru);
            Assert.Equal("Создать задание", Trans.T("NP_MODEL"));
            Assert.Equal("Мосты", Trans.T("Мосты"));

            // The choice is kept: the next start comes up in Russian even after English was active.
            Trans.SelectLanguage(en);
            Trans.SelectLanguage(ru);
            // A new Trans restores the last selected language, here Russian, which the next lookup
            // proves.
            new Trans(folder);
            Assert.Equal("Мониторинг", Trans.T("NP_NET"));
        }

        [Fact]
        public void FilesHistoryKeepsNewestEightOnce()
        {
            // A list of at most 8 entries, stored under the given registry name.
            var history = new RegMemory.FilesHistory("testFileHistory", 8);
            for (int i = 0; i < 10; i++)
                history.Add("/tmp/model" + i + ".stl");
            // After ten adds the list, newest first, is model9 to model2; adding model5 again
            // moves it to the front: model5, model9, model8, model7, model6, model4, model3,
            // model2.
            history.Add("/tmp/model5.stl");

            // A second instance with the same name reads what the first one stored, so this checks
            // the registry copy as well.
            var files = new RegMemory.FilesHistory("testFileHistory", 8).Files;
            Assert.Equal(8, files.Count);
            Assert.Equal("/tmp/model5.stl", files[0]);
            Assert.Equal("/tmp/model9.stl", files[1]);
            Assert.Equal(1, files.Count(f => f == "/tmp/model5.stl"));
            // model0 and model1 were pushed out by the limit of 8.
            Assert.DoesNotContain("/tmp/model1.stl", files);
        }

        [Fact]
        public void WindowPositionRoundTrips()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 50, 640, 480) })
            using (var restored = new Form())
            {
                // Nothing has been stored under this name yet.
                Assert.False(RegMemory.RestoreWindowPos("testWindow", restored));

                RegMemory.StoreWindowPos("testWindow", form);
                Assert.False(RegMemory.RestoreWindowPos("testWindow", restored));
                // The stored bounds, 640 by 480 at (40, 50), are applied to the second form.
                Assert.Equal(new Rectangle(40, 50, 640, 480), restored.Bounds);
            }
        }

        [Fact]
        public void MotionTypesControlSwitchesBetweenNozzleAndMotionColours()
        {
            using (var control = new MotionTypesControl())
            {
                var mode = control.Controls.OfType<CustomComboBoxBN>().Single();
                var boxes = control.Controls.OfType<PolygonX.utils.ColorCheckBox>().ToList();
                // The combo box offers two modes and starts on the first.
                Assert.Equal(2, mode.Items.Count);
                Assert.Equal(0, mode.SelectedIndex);

                mode.SelectedIndex = 1;
                // The second mode shows 9 colour boxes, and going back to the first shows 2.
                Assert.Equal(9, boxes.Count(b => b.Visible));
                mode.SelectedIndex = 0;
                Assert.Equal(2, boxes.Count(b => b.Visible));
            }
        }
    }
}
