/*
 * Tests the update panel's release list and the offline activation form against the signed-in
 * AccountManager and the local CloudServer set up in AccountTests.cs. Release files written under
 * the server's publish folder drive what the update check finds. PXUpdateControl reads the check's
 * result when a new control is built and SetUpdateMode is called, so every check is followed by a
 * fresh control. The activation test fills the form's fields by name, clicks through the private
 * handler, and checks that nothing was activated.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.ServiceForms;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    // The update panel and the offline activation form.
    public partial class AccountTests
    {
        /// <summary>
        /// The update check off the test thread, whose forms context has no message loop
        /// </summary>
        private static bool CheckForUpdates()
        {
            // Task.Run moves the check to the thread pool, so its awaited continuations never have
            // to return to the test thread; the result is false while nobody is signed in and true
            // once the check has gone through, as the test below asserts.
            return Task.Run(() => PXUpdateControl.checkForUpdates(false)).Await();
        }

        [Fact]
        public void UpdateListShowsTheNewerReleaseOnly()
        {
            // The server was built over the data folder, so files placed in its publish folder are
            // the releases the update check sees.
            Directory.CreateDirectory(Path.Combine(data, "publish"));
            // A release with exactly the running version, e.g. PolygonX_100_Stable.exe when
            // IntVersionPX is 100, which must not be offered as an update.
            File.WriteAllText(Path.Combine(data, "publish", "PolygonX_" + manager.IntVersionPX + "_Stable.exe"), "current");
            // Not signed in: no update check.
            Assert.False(CheckForUpdates());
            // Signs in with the password mailed during registration, so the next check is made
            // with a session.
            manager.AuthorizeAsync(new LoginParams { Login = Email, Password = RegisterAndConfirm() }).Await();

            // Only the current version published: an empty list and no install button.
            Assert.True(CheckForUpdates());
            // A new control after each check, since the list is filled from the result of the
            // latest check.
            var update = new PXUpdateControl();
            update.SetUpdateMode(false);
            Assert.Empty(update.Controls.OfType<CustomComboBoxBN>().Single().Items);
            Assert.Empty(update.Controls.OfType<ButtonWithCustomAlignmentClass>());

            // With IntVersionPX at 100 this writes PolygonX_115_Stable.exe, the only release newer
            // than the running one.
            File.WriteAllText(Path.Combine(data, "publish", "PolygonX_" + (manager.IntVersionPX + 15) + "_Stable.exe"), "newer");
            Assert.True(CheckForUpdates());
            update = new PXUpdateControl();
            update.SetUpdateMode(false);
            // Single fails if the current release is listed next to the newer one, so this proves
            // that only newer releases appear; the item is the server's release header.
            var release = Assert.IsType<PublishFileHeaderDto>(update.Controls.OfType<CustomComboBoxBN>().Single().Items.Cast<object>().Single());
            Assert.Equal((manager.IntVersionPX + 15).ToString(), release.Version);
            // The install button appears only once there is a release to install.
            Assert.Single(update.Controls.OfType<ButtonWithCustomAlignmentClass>());
        }

        [Fact]
        public void OfflineActivationRefusesAnyKey()
        {
            // A new form with nothing signed in; the test fails if either of the two handlers
            // below runs.
            var form = new OfflineRegForm();
            bool activated = false;
            form.Activated += (s, e) => activated = true;
            form.UsedPrintersListChanged += printers => activated = true;
            // Every field gets a value, so the refusal cannot come from an empty field.
            Find<MyTextBox>(form, "serNumTB").TextString = "dx12342005ru01";
            foreach (string field in new[] { "hc1TB", "hc2TB", "licenseCode1TB", "licenseCode2TB" })
                Find<MyTextBox>(form, field).TextString = "0123 4567 89AB CDEF";

            // The handler is called directly by reflection, with a null sender and empty event
            // arguments.
            Click(form, "activationButton_Click");

            Assert.False(activated);
            // The serial number field is marked as wrong, and the account stays unactivated.
            Assert.True(Find<MyTextBox>(form, "serNumTB").ErrorState);
            Assert.False(manager.AccountActivated);
        }
    }
}
