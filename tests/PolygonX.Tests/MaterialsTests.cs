/*
 * Checks the materials store and the materials manager form. A Filament is saved through
 * FilamentList's file and through its single-material export, and both read back equal. The
 * manager's private handlers, called by reflection, create, rename, edit, export, delete, import
 * and download profiles, each change checked by reloading the file into a fresh FilamentList. The
 * manager tests use an uninitialized Main holding only filament_list as Main.main, the list the
 * form works on. The cloud test runs a CloudServer in a temporary folder and registers and signs
 * in an account with the code and password it writes to its outbox.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PolygonX;
using PolygonX.view;
using PolygonX.view.RenveraAccountManagement.Common;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    public class MaterialsTests
    {
        /// <summary>
        /// A random name in the temp folder; nothing is created until a list is saved.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        private static Filament Sample()
        {
            // ID ORs the user and soluble masks, so the profile carries both flags.
            var f = new Filament { Name = "Test material", ID = Filament.USER_MASK | Filament.SOLUBLE_MASK, Guid = Guid.NewGuid() };
            f.TemperatureParams.ExtrTemp = 245;
            f.TemperatureParams.ExtractTemp = 300;
            f.TemperatureParams.BedTemp = 90;
            f.TemperatureParams.ExtrTempFL = 250;
            f.TemperatureParams.BedTempFL = 95;
            f.TemperatureParams.CoolTime = 12;
            f.MechanicParams.RetractLength = 150;
            f.MechanicParams.UnretractLength = 150;
            f.MechanicParams.AddUnretractLength = 20;
            f.CoolingParams.MinLayerTime = 7;
            f.CommonParams.Flowrate = 103;
            return f;
        }

        [Fact]
        public void MaterialKeepsItsValuesThroughTheMaterialsFile()
        {
            string file = TempFile();
            var list = new FilamentList(file) { Sample() };
            // Subscribed after the initializer added the sample, so only calls made afterwards
            // count.
            int changes = 0;
            list.OnListChange += (s, e) => changes++;
            list.Save();

            var loaded = new FilamentList(file);
            loaded.FillFilamentList();
            // The one change comes from Save; loaded is another list with its own event.
            Assert.Equal(1, changes);
            Assert.Equal(list[0], Assert.Single(loaded));
        }

        [Fact]
        public void MaterialKeepsItsValuesThroughALegacyLine()
        {
            string file = TempFile();
            Filament f = Sample();
            // ExportFilament writes the single-material form that FillFilamentList also reads.
            using (var fs = new FileStream(file, FileMode.Create))
                f.ExportFilament(fs);

            var loaded = new FilamentList(file);
            loaded.FillFilamentList();
            Filament g = Assert.Single(loaded);
            // A legacy line has no GUID and no heater type; a new GUID is given on import.
            f.Guid = g.Guid;
            Assert.Equal(f, g);
        }

        [Fact]
        public void ManagerAddsEditsDeletesExportsAndImportsProfiles()
        {
            string file = TempFile();
            // GetUninitializedObject skips Main's constructor; only filament_list is set on it.
            var main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            Main.main = main;
            main.filament_list = new FilamentList(file);
            main.filament_list.FillFilamentList();
            // The file does not exist yet, so this count is what FillFilamentList gives on its
            // own.
            int shipped = main.filament_list.Count;
            Assert.True(shipped > 0);

            using (var form = new FilamentProfileManagerV2())
            {
                form.Show();
                Call(form, "createProfileMenuItem_Click");
                // Reload reads the file anew, so this shows the handler saved the list.
                Assert.Equal(shipped + 1, Reload(file).Count);
                Filament added = main.filament_list.Last();
                Assert.True(added.IsUser);
                var list = Field<ListView>(form, "listFilaments");
                // Called as the ListView would after a label edit of the selected row.
                Method(form, "listFilaments_AfterLabelEdit").Invoke(form, new object[] { null, new LabelEditEventArgs(list.SelectedIndices[0], "Renamed") });
                Assert.Equal("Renamed", list.SelectedItems[0].SubItems[1].Text);
                Assert.NotNull(Reload(file).GetFilament("Renamed"));

                Field<PolygonX.view.utils.MyTextBox>(form, "extrT").Value = 260;
                Call(form, "saveButton_Click");
                Filament edited = Reload(file).GetFilament(added.Name);
                Assert.Equal(260, edited.TemperatureParams.ExtrTemp);
                // Flowrate was never set on the created profile, so it keeps a new Filament's
                // value.
                Assert.Equal(new Filament().CommonParams.Flowrate, edited.CommonParams.Flowrate);

                // ExportProfiles and ImportProfiles take the file path as their only argument.
                string ppf = TempFile() + ".ppf";
                Call(form, "ExportProfiles", ppf);
                Call(form, "deleteProfilesMenuItem_Click");
                Assert.Null(Reload(file).GetFilament(added.Name));

                // Importing after the delete brings the profile back with its edited temperature.
                Call(form, "ImportProfiles", ppf);
                Filament imported = Reload(file).GetFilament(added.Name);
                Assert.Equal(260, imported.TemperatureParams.ExtrTemp);
                Assert.Equal(shipped + 1, main.filament_list.Count);
                form.Close();
            }
        }

        [Fact]
        public void ManagerAddsACloudProfileToTheLocalList()
        {
            string data = Path.Combine(Path.GetTempPath(), "px-materials-" + Guid.NewGuid().ToString("N"));
            Filament cloud = Sample();
            Directory.CreateDirectory(Path.Combine(data, "profiles", "PETG"));
            // A cloud profile is the tag list of one material: the 1029 record without its header.
            File.WriteAllBytes(Path.Combine(data, "profiles", "PETG", "Cloud PETG"), cloud.ExportFilament().Skip(4).ToArray());
            using (var server = new CloudServer(CloudServer.FreePort(), data))
            {
                server.Start();
                Environment.SetEnvironmentVariable("POLYGONX_SERVER", server.BaseAddress);
                // Set as the global instance so the form's cloud calls use this signed-in account.
                var manager = new AccountManager(false, Guid.NewGuid(), string.Empty, AccountContext.Empty);
                GlobalAccountManager.SetInstance(manager);
                manager.RegisterAsync(new RegistrationParams { EMail = "cloud@example.com", FullName = "Test User", Phone = "+7 900 000-00-00", Locale = "EN", Config = new PolygonXConfigDto { VP_X = true } }).Await();
                manager.ConfirmRegistrationAsync(Mailed(server, "Code")).Await();
                manager.AuthorizeAsync(new LoginParams { Login = "cloud@example.com", Password = Mailed(server, "Password") }).Await();

                var main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
                Main.main = main;
                string file = TempFile();
                main.filament_list = new FilamentList(file);
                using (var form = new FilamentProfileManagerV2())
                {
                    form.Show();
                    var tree = Field<PolygonX.view.utils.TreeListViewCustomScroll>(form, "listCloudFilaments");
                    // After the controls, which install Mono's own context: the cloud calls'
                    // continuations come back to this thread.
                    using (var loop = new TestLoop())
                    {
                        Call(form, "remoteDatabaseProfiles_Click");
                        // One node is the PETG folder; its only child is the profile.
                        Assert.True(loop.RunUntil(() => tree.Nodes.Count == 1));
                        tree.Nodes[0].Nodes[0].Selected = true;
                        // Selecting the child loads it into the editor; 245 is the sample's
                        // extruder temperature.
                        Assert.True(loop.RunUntil(() => Field<PolygonX.view.utils.MyTextBox>(form, "extrT").Value == 245));
                    }
                    // Copies the selected cloud profile into the local list and its file.
                    Call(form, "addProfileToDBItem_Click");
                    form.Close();
                }
                Filament added = Reload(file).GetFilament("Cloud PETG");
                // The file name became the profile name, and ExtractTemp (300) came through the
                // cloud format.
                Assert.Equal(cloud.TemperatureParams.ExtractTemp, added.TemperatureParams.ExtractTemp);
                manager.Dispose();
            }
            Directory.Delete(data, true);
        }

        private static string Mailed(CloudServer server, string name)
        {
            string mail = File.ReadAllText(Directory.GetFiles(server.Outbox).OrderBy(f => f).Last());
            return Regex.Match(mail, name + @": (\S+)").Groups[1].Value;
        }

        private static FilamentList Reload(string file)
        {
            var list = new FilamentList(file);
            list.FillFilamentList();
            return list;
        }

        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        private static MethodInfo Method(object o, string name) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);

        private static void Call(object o, string name, string arg = null)
        {
            // A string argument is passed alone; without one the method is invoked as an event
            // handler with a null sender.
            Method(o, name).Invoke(o, arg != null ? new object[] { arg } : new object[] { null, EventArgs.Empty });
        }
    }
}
