using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PolygonX.view.RenveraAccountManagement;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.ContainerForms;
using PolygonX.view.RenveraAccountManagement.FormResolver;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    // The account overlay (InitialFormContainer). Out of the build (PolygonX.Tests.csproj) until
    // the overlay joins: it needs UsedPrintersListChanged (#11) and GlobalSlicingManager (#13).
    public partial class AccountTests
    {
        /// <summary>
        /// The overlay's current panel of type T, waiting (with the messages pumped) for the
        /// overlay's requests to bring it up
        /// </summary>
        private static T Panel<T>(InitialFormContainer overlay) where T : Control
        {
            var panels = (Form)typeof(InitialFormContainer).GetField("commonForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(overlay);
            for (int i = 0; i < 1000 && !panels.Controls.OfType<T>().Any(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return panels.Controls.OfType<T>().Single();
        }

        [Fact]
        public void RegistrationConfirmAndSignInThroughTheOverlayPanels()
        {
            var overlay = new InitialFormContainer();
            List<PrinterItem> printers = null;
            overlay.UsedPrintersListChanged += chosen => printers = chosen;
            overlay.PrepareForm(InitialFormType.iftOnlineRegStep1, WindowLocationType.Center);
            overlay.ShowChildForm();

            var step1 = Panel<OnlineRegStep1Control>(overlay);
            Find<MyTextBox>(step1, "nameTB").TextString = "Test User";
            Find<MyTextBox>(step1, "emailTB").TextString = Email;
            Find<MyTextBox>(step1, "phoneTB").TextString = "+7 900 000-00-00";
            Click(step1, "continueButton_Click");
            Click(Panel<OnlineRegStep2Control>(overlay), "continueButton_Click");
            var step3 = Panel<OnlineRegStep3Control>(overlay);
            Find<CheckBox>(step3, "desX").Checked = true;
            Click(step3, "registerButton_Click");

            var confirm = Panel<OnlineRegConfirmControl>(overlay);
            Find<MyTextBox>(confirm, "confirmationCodeTB").TextString = Mailed("Code");
            Click(confirm, "confirmButton_Click");
            Click(Panel<OnlineRegFinishControl>(overlay), "loginButton_Click");
            Assert.Equal(PrinterType.DesignerX, printers.Single().Type);

            var login = Panel<LoginFormControl>(overlay);
            Find<MyTextBox>(login, "loginTB").TextString = Email;
            Find<MyTextBox>(login, "passTB").TextString = Mailed("Password");
            Assert.False(manager.AccountActivated);
            Click(login, "loginButton_Click");
            for (int i = 0; i < 1000 && !overlay.IsDisposed; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(overlay.IsDisposed);
            Assert.True(manager.AccountActivated && manager.TasksSlicingEnabled);
        }
    }
}
