/*
 * Drives registration, confirmation and sign-in through the panels of InitialFormContainer, the
 * way a user would. The overlay swaps one panel for the next inside a private form. Panel waits
 * for each new panel by pumping a TestLoop until it appears. Each step fills text boxes by name
 * and calls the panel's private click handler. Codes and passwords come from the mail that the
 * local server writes to its outbox. The test ends when the overlay disposes itself after a
 * successful sign-in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.ContainerForms;
using PolygonX.view.RenveraAccountManagement.FormResolver;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    // The account overlay (InitialFormContainer).
    public partial class AccountTests
    {
        /// <summary>
        /// The overlay's current panel of type T, once the overlay's requests bring it up
        /// </summary>
        private static T Panel<T>(InitialFormContainer overlay, TestLoop loop) where T : Control
        {
            // commonForm is private, so reflection reads the form that holds the current panel.
            var panels = (Form)typeof(InitialFormContainer).GetField("commonForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overlay);
            // The panel replaces the previous one only after the overlay's awaited server call
            // comes back through the loop, so the loop is pumped until a control of type T is
            // among the children.
            loop.RunUntil(() => panels.Controls.OfType<T>().Any());
            // Single also fails if an older panel of the same type is still attached.
            return panels.Controls.OfType<T>().Single();
        }

        [Fact]
        public void RegistrationConfirmAndSignInThroughTheOverlayPanels()
        {
            // Must be created before the TestLoop, for the reason given just below.
            var overlay = new InitialFormContainer();
            // After the controls, which install Mono's own context: the overlay's awaited calls
            // come back to this thread, also from the panels it creates on the way.
            using var loop = new TestLoop();
            // Stops controls created later from installing their own context over the loop's one;
            // it is switched back on at the end of the test.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            List<PrinterItem> printers = null;
            // Keeps the printer list the overlay reports after registration, checked once the
            // finish panel is left.
            overlay.UsedPrintersListChanged += chosen => printers = chosen;
            overlay.PrepareForm(InitialFormType.iftOnlineRegStep1, WindowLocationType.Center);
            overlay.ShowChildForm();

            var step1 = Panel<OnlineRegStep1Control>(overlay, loop);
            Find<MyTextBox>(step1, "nameTB").TextString = "Test User";
            Find<MyTextBox>(step1, "emailTB").TextString = Email;
            Find<MyTextBox>(step1, "phoneTB").TextString = "+7 900 000-00-00";
            Click(step1, "continueButton_Click");
            Click(Panel<OnlineRegStep2Control>(overlay, loop), "continueButton_Click");
            var step3 = Panel<OnlineRegStep3Control>(overlay, loop);
            // The DesignerX box is the only printer chosen, which the check on printers below
            // relies on.
            Find<CheckBox>(step3, "desX").Checked = true;
            Click(step3, "registerButton_Click");

            var confirm = Panel<OnlineRegConfirmControl>(overlay, loop);
            // The newest mail in the outbox holds the confirmation code sent by the registration
            // just made.
            Find<MyTextBox>(confirm, "confirmationCodeTB").TextString = Mailed("Code");
            Click(confirm, "confirmButton_Click");
            Click(Panel<OnlineRegFinishControl>(overlay, loop), "loginButton_Click");
            // Exactly one printer was reported, of the type ticked in step 3.
            Assert.Equal(PrinterType.DesignerX, printers.Single().Type);

            var login = Panel<LoginFormControl>(overlay, loop);
            Find<MyTextBox>(login, "loginTB").TextString = Email;
            // The password also arrives by mail after confirmation, so the newest mail is read
            // again.
            Find<MyTextBox>(login, "passTB").TextString = Mailed("Password");
            Assert.False(manager.AccountActivated);
            Click(login, "loginButton_Click");
            // RunUntil gives true once the overlay has closed and disposed itself, which happens
            // after the sign-in succeeds.
            Assert.True(loop.RunUntil(() => overlay.IsDisposed));
            Assert.True(manager.AccountActivated && manager.TasksSlicingEnabled);
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }
    }
}
