/*
 * Drives the main window through its private handlers, navigation buttons and modal dialogs. It
 * checks that settings, network printer search, account sign-in with a poll, materials, language,
 * window place and the task queue reach the registry or a next Main. Call invokes a handler as an
 * event, and Field and Find fetch private fields and named controls. Resume reinstates a TestLoop
 * as the synchronization context before asynchronous work, and Modal runs code while a modal form
 * is shown. Tests that change registry values, LookingTimeout or POLYGONX_SERVER put them back in
 * finally blocks, so later windows start as before.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Newtonsoft.Json;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PolygonX.view;
using PolygonX.view.PersonalizationAndNetwork;
using PolygonX.view.PersonalizationAndNetwork.Controls;
using PolygonX.view.PersonalizationAndNetwork.ContainerForms;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.ContainerForms;
using PolygonX.view.ServiceForms.PollingForms;
using PolygonX.view.utils;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The settings, printers, account, materials, language and closing jobs through the main
    /// window under Xvfb, with the stand-ins.
    /// </summary>
    public class MainServiceJobsTests
    {
        /// <summary>
        /// Public and non-public instance members, so private handlers and fields are found.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public MainServiceJobsTests()
        {
            AppHome.Init();
        }

        /// <summary>
        /// The handler is invoked with the given sender and EventArgs.Empty, so it must take two
        /// parameters those fit.
        /// </summary>
        private static void Call(object target, string handler, object sender = null)
        {
            target.GetType().GetMethod(handler, Members).Invoke(target, new[] { sender, EventArgs.Empty });
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        /// <summary>
        /// Controls.Find searches the whole child tree; Single throws unless exactly one control
        /// has the name.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Puts the test's loop back as the thread's context, which Mono replaces with its own
        /// whenever a control is made (its posts go to the process's first UI thread)
        /// </summary>
        private static void Resume(TestLoop loop)
        {
            SynchronizationContext.SetSynchronizationContext(loop);
        }

        /// <summary>
        /// The mode buttons of the window's navigation panel
        /// </summary>
        private static void SelectMode(Main main, NavigationMode mode)
        {
            // Button searches depth-first for the first control whose Tag equals the mode; with
            // none found it yields null, which Call then passes as sender.
            Control Button(Control parent) => parent.Controls.Cast<Control>().Select(c => mode.Equals(c.Tag) ? c : Button(c)).FirstOrDefault(c => c != null);
            Call(main.navigationPanel, "Buttons_Click", Button(main.navigationPanel));
        }

        /// <summary>
        /// Runs open, which shows a T modally, and act on that form while it is shown
        /// </summary>
        private static void Modal<T>(Action open, Action<T> act) where T : Form
        {
            // The tick's exception is kept here rather than thrown inside the modal message loop,
            // and rethrown after open returns with its original stack trace.
            Exception failure = null;
            bool shown = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The timer ticks inside the modal form's message loop, so act runs while open is
                // still waiting for the form to close.
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    // Stopped first so act runs once even if it pumps messages itself.
                    timer.Stop();
                    shown = true;
                    // On failure the form is closed so its modal loop ends and open returns.
                    try { act(form); }
                    catch (Exception ex) { failure = ex; form.Close(); }
                };
                timer.Start();
                open();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            // False means open returned without a visible T ever appearing.
            Assert.True(shown);
        }

        [Fact]
        public void SettingsFormFindsAPrinterWhoseTileShowsItsState()
        {
            // A 300 ms search time keeps the printer search short; the old value comes back in
            // finally.
            int timeout = Main.LookingTimeout;
            Main.LookingTimeout = 300;
            var main = new Main();
            try
            {
                using (var standIn = new NetworkStandIn("Alpha"))
                using (var loop = new TestLoop())
                {
                    main.Show();
                    SelectMode(main, NavigationMode.nmNet);
                    Modal<ConfigurationForm>(() => Call(main, "printersToolStripMenuItem_Click"), form =>
                    {
                        // Printers page: one model less in use, and an option changed.
                        var printersPage = Field<PrintersSettingsUC>(form, "printersTab");
                        // Deselecting one model drops the printer type list from the 10 models a
                        // fresh start shows to 9.
                        Field<PrinterSelector>(printersPage, "optimumSelector").Selected = false;
                        Find<CheckBox>(printersPage, "cameraButtonBox").Checked = false;

                        Call(form, "networkTabButton_Click");
                        var page = Field<NetworkSettingsUC>(form, "networkTab");
                        var search = Find<Button>(page, "printerSearchButton");
                        // Set just before the click so the search's continuations are posted to
                        // the loop RunUntil pumps.
                        Resume(loop);
                        search.PerformClick();
                        // One printer found and the button enabled again mark the end of the
                        // search.
                        Assert.True(loop.RunUntil(() => main.NetPrintersList.Count == 1 && search.Enabled));
                        var list = Find<ListView>(page, "printersList");
                        // The left click lands 10 px into the first column of Alpha's row, halfway
                        // down, which enables that printer and gives it a tile.
                        Rectangle row = list.Items[0].Bounds;
                        typeof(NetworkSettingsUC).GetMethod("printersList_MouseDown", Members)
                            .Invoke(page, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, row.X + 10, row.Y + row.Height / 2, 0) });
                        // Closing through the close button stores the pages' settings in the
                        // registry checked below.
                        Call(form, "closeBtn_Click");
                    });

                    Assert.Equal(9, main.printerTypeCombo.Items.Count);
                    Assert.DoesNotContain("Optimum", (string)main.polygonRootKey.GetValue("PrintersList"));
                    Assert.False(Convert.ToBoolean(main.polygonRootKey.GetValue("LeftButtonCamera")));

                    PrinterNetControl tile = Assert.IsType<PrinterNetControl>(Assert.Single(main.netLayoutPanel.Controls));
                    Assert.Equal("Alpha", tile.Printer.Name);
                    Resume(loop);
                    // The tile's State is filled once the printer has answered; its status is then
                    // waiting for a new task.
                    Assert.True(loop.RunUntil(() => tile.State != null));
                    Assert.Equal(NetPrinterStatus.npsWaitNewTask, tile.Status);
                    main.Close();
                    // The enabled printer keeps its place: the next start gives it its tile.
                    using (var next = new Main())
                        Assert.Equal("Alpha", Assert.IsType<PrinterNetControl>(Assert.Single(next.netLayoutPanel.Controls)).Printer.Name);
                }
            }
            finally
            {
                Main.LookingTimeout = timeout;
                main.Dispose();
                // The next windows of the tests start with the shipped printer list and no printers
                // (through the window's keys: under Mono closing a key closes all of its path).
                main.polygonRootKey.DeleteValue("PrintersList", false);
                main.polygonRootKey.DeleteValue("LeftButtonCamera", false);
                // Each printer found by the search has its own subkey, removed with everything
                // under it.
                foreach (string printer in main.NetPrintersListKey.GetSubKeyNames())
                    main.NetPrintersListKey.DeleteSubKeyTree(printer, false);
            }
        }

        [Fact]
        public void SignInFromTheOverlayActivatesTheAccountSlicingAndPolls()
        {
            // A unique folder per run holds the server's data and outbox.
            string data = Path.Combine(Path.GetTempPath(), "px-main-account-" + Guid.NewGuid().ToString("N"));
            // Takes the newest outbox file by name and returns the first non-space token after
            // "Code: " or "Password: ".
            string Mailed(CloudServer server, string name) => Regex.Match(File.ReadAllText(Directory.GetFiles(server.Outbox).OrderBy(f => f).Last()), name + @": (\S+)").Groups[1].Value;
            // Kept to be put back in finally.
            string serverAddress = Environment.GetEnvironmentVariable("POLYGONX_SERVER");
            using (var server = new CloudServer(CloudServer.FreePort(), data))
            {
                server.Start();
                // Set before any window is made, so the windows below see this server's address.
                Environment.SetEnvironmentVariable("POLYGONX_SERVER", server.BaseAddress);
                var main = new Main();
                // An account another test's window stored at its close would start this one active.
                main.Dispose();
                // Clears stored account values so the second window starts with no account.
                ForgetAccount(main);
                main = new Main();
                try
                {
                    AccountManager manager = GlobalAccountManager.Instance;
                    var registration = new RegistrationParams { EMail = "main@example.com", FullName = "Main User", Phone = "+7 900 000-00-01", Locale = "EN", Config = new PolygonXConfigDto { VP_X = true } };
                    // Registration mails a code; confirming it mails the password used to sign in
                    // below.
                    Assert.Equal(WebApiConnectionResult.Ok, manager.RegisterAsync(registration).Await());
                    Assert.Equal(WebApiConnectionResult.Ok, manager.ConfirmRegistrationAsync(Mailed(server, "Code")).Await());
                    using (var loop = new TestLoop())
                    {
                        main.Show();
                        // The account exists but is not signed in, so the label reports not
                        // activated and slicing stays off.
                        Assert.True(loop.RunUntil(() => main.activationLabel.Visible));
                        Assert.Equal(ActivationInfoType.aitNotActivated, main.activationLabel.ActivationInfoState);
                        Assert.False(manager.TasksSlicingEnabled);

                        Call(main, "accountToolStripMenuItem_Click");
                        var overlay = Application.OpenForms.OfType<InitialFormContainer>().Single();
                        var login = Field<Form>(overlay, "commonForm").Controls.OfType<LoginFormControl>().Single();
                        Find<MyTextBox>(login, "loginTB").TextString = registration.EMail;
                        Find<MyTextBox>(login, "passTB").TextString = Mailed(server, "Password");
                        // Controls made by the overlay replaced the context; the login's
                        // continuations must come back to the loop.
                        Resume(loop);
                        Call(login, "loginButton_Click");
                        // Success shows as the overlay closing and the label turning online.
                        Assert.True(loop.RunUntil(() => overlay.IsDisposed && main.activationLabel.ActivationInfoState == ActivationInfoType.aitOnline));

                        // Early in a slicing run the account is asked the poll it has not answered.
                        var poll = new PollingDto { Id = Guid.NewGuid(), Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, SDateUtc = DateTime.UtcNow.AddDays(-1), Type = PollingType.Text, Text = "What do you print?" };
                        Directory.CreateDirectory(Path.Combine(data, "polls"));
                        // Written into the server's polls folder only after sign-in.
                        File.WriteAllText(Path.Combine(data, "polls", "poll.json"), JsonConvert.SerializeObject(poll));
                        Resume(loop);
                        // Invoked as if the slicer reported it is ready; the poll then appears in
                        // a new overlay.
                        Call(main, "StlSliceClass_ReadyForAdviceOrPolling");
                        Assert.True(loop.RunUntil(() => Application.OpenForms.OfType<InitialFormContainer>()
                            .Any(o => Field<Form>(o, "commonForm").Controls.OfType<PollingControl>().Any(c => c.Polling.Id == poll.Id))));
                        Application.OpenForms.OfType<InitialFormContainer>().Single().Close();
                    }
                    // Sign-in turned on both activation and task slicing.
                    Assert.True(manager.AccountActivated && manager.TasksSlicingEnabled);
                    main.Close();
                    // The next start finds the account activated.
                    Assert.True(Convert.ToBoolean(main.polygonRootKey.GetValue("currentState")));
                }
                finally
                {
                    main.Dispose();
                    // The previous server address is restored even when the test fails.
                    Environment.SetEnvironmentVariable("POLYGONX_SERVER", serverAddress);
                    ForgetAccount(main);
                }
            }
            // Deleted after the server's using block has ended.
            Directory.Delete(data, true);
        }

        internal static void ForgetAccount(Main main)
        {
            // DeleteValue with false ignores values that are not there.
            foreach (string name in new[] { "currentState", "AccountID", "UserName", "Token", "TokenExpirationUTC" })
                main.polygonRootKey.DeleteValue(name, false);
        }

        [Fact]
        public void MaterialsManagerOpensFromTheMainWindow()
        {
            var main = new Main();
            main.Show();
            SelectMode(main, NavigationMode.nmNet);
            // Material count before the new profile is made.
            int count = main.filament_list.Count;
            Modal<FilamentProfileManagerV2>(() => Field<Button>(main.netControl, "profilesEditButton").PerformClick(), form =>
            {
                Call(form, "createProfileMenuItem_Click");
                form.Close();
            });
            // The task editor offers the material just made.
            Assert.Equal(count + 1, main.editor.filament1Combo.Items.Count);
            // The new material is removed and the file saved again so other windows start with the
            // former list.
            main.filament_list.RemoveAt(main.filament_list.Count - 1);
            main.filament_list.Save();
            main.Close();
        }

        [Fact]
        public void ChoosingALanguageRetitlesTheMenu()
        {
            // The test host is not the program: the languages are found in the user data folder.
            string languages = Path.Combine(Main.renveraPath, "data", "translations");
            // Files already copied are overwritten, so the folder holds the current translations.
            Directory.CreateDirectory(languages);
            foreach (string file in Directory.GetFiles(Path.Combine(Main.polygonPath, "data", "translations")))
                File.Copy(file, Path.Combine(languages, Path.GetFileName(file)), true);
            var main = new Main();
            main.Show();
            // Menu items carry their Translation in Tag; Single requires exactly one item per file
            // name.
            ToolStripMenuItem Language(string file) => main.languageToolStripMenuItem.DropDownItems.OfType<ToolStripMenuItem>().Single(i => ((Translation)i.Tag).fileName == file);

            Language("ru.xml").PerformClick();
            Assert.Equal("Файл", main.menu.Items[0].Text);
            Assert.Equal("Язык", main.languageToolStripMenuItem.Text);
            Language("en.xml").PerformClick();
            Assert.Equal("File", main.menu.Items[0].Text);
            Assert.Equal("Language", main.languageToolStripMenuItem.Text);
            main.Close();
        }

        [Fact]
        public void WindowPlaceAndQueueComeBackAfterACloseAndANewStart()
        {
            string tasks = Path.Combine(Main.renveraPath, "Tasks");
            // The Tasks folder is emptied so the queue holds exactly the two files written below.
            if (Directory.Exists(tasks))
                Directory.Delete(tasks, true);
            Directory.CreateDirectory(tasks);
            File.WriteAllText(Path.Combine(tasks, "first.plgx"), "G1 X1\n");
            File.WriteAllText(Path.Combine(tasks, "second.plgx"), "G1 X2\n");
            // Names of the top-level queue nodes, in display order.
            string[] Queue(Main window) => window.netControl.ncPolygonTasks.treeNetTaskQueue.Nodes.Cast<TreeListViewNode>().Select(n => ((FileQueueNodeParams)n.Tag).TaskName).ToArray();
            var place = new Rectangle(40, 30, 1000, 700);

            var main = new Main();
            main.Show();
            // Set after Show so the shown window takes this place.
            main.Bounds = place;
            Application.DoEvents();
            string[] scanned = Queue(main);
            Assert.Equal(2, scanned.Length);
            // The last task moves to the top under another name.
            TreeListView tree = main.netControl.ncPolygonTasks.treeNetTaskQueue;
            // The second node moves to index 0 and is renamed; closing the window saves the order
            // and names.
            TreeListViewNode last = tree.Nodes[1];
            tree.Nodes.RemoveAt(1);
            tree.Nodes.Insert(0, last);
            ((FileQueueNodeParams)last.Tag).TaskName = "Renamed";
            main.Close();

            var next = new Main();
            next.Show();
            Application.DoEvents();
            Assert.Equal(place, next.Bounds);
            // The next window reads back the moved, renamed task first and the other one after it.
            Assert.Equal(new[] { "Renamed", scanned[0] }, Queue(next));
            next.Close();
        }
    }
}
