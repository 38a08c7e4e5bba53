/*
 * Runs the account jobs of AccountManager against a CloudServer started for each test in its own
 * temporary data folder. The constructor starts the server, sets POLYGONX_SERVER to its address
 * before the manager is created, and registers the manager as the global instance that the forms
 * use. Helpers register and confirm an account, read codes and passwords from the newest mail in
 * the server's outbox, and find and click form controls through reflection. Dispose stops the
 * manager and the server and deletes the data folder, so no test sees another test's accounts or
 * files. The feedback test starts a separate SMTP process and reads the mail it stores.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.ServiceForms;
using PolygonX.view.ServiceForms.Utils;
using PolygonX.view.utils;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The account jobs through AccountManager and the account forms, against the cloud service
    /// stand-in started per test; POLYGONX_SERVER points the manager at it.
    /// </summary>
    public partial class AccountTests : IDisposable
    {
        private const string Email = "user@example.com";
        /// <summary>
        /// A new folder per test instance, because xUnit builds one instance for each test.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "px-account-" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer server;
        private readonly AccountManager manager;

        public AccountTests()
        {
            // The server keeps its files, outbox and publish folder among them, under the per-test
            // data folder.
            server = new CloudServer(CloudServer.FreePort(), data);
            server.Start();
            // Set before the manager is built, so the manager connects to this test's server.
            Environment.SetEnvironmentVariable("POLYGONX_SERVER", server.BaseAddress);
            // An empty account context, so each test starts signed out.
            manager = new AccountManager(false, Guid.NewGuid(), string.Empty, AccountContext.Empty);
            // The forms in the other parts of this class reach the account through the global
            // instance, so it must be this test's manager.
            GlobalAccountManager.SetInstance(manager);
        }

        public void Dispose()
        {
            // The manager and the server are stopped before the folder goes, since the server was
            // given that folder.
            manager.Dispose();
            server.Dispose();
            Directory.Delete(data, true);
        }

        /// <summary>
        /// The value after "name: " in the newest mail of the stand-in's outbox
        /// </summary>
        private string Mailed(string name)
        {
            // File names are ordered and the last one is taken as the newest, so this relies on
            // outbox names sorting in the order the mails arrive.
            string mail = File.ReadAllText(Directory.GetFiles(server.Outbox).OrderBy(f => f).Last());
            // Takes the first run of non-space characters after the label; with no match the group
            // value is an empty string.
            return Regex.Match(mail, name + @": (\S+)").Groups[1].Value;
        }

        private static RegistrationParams Registration()
        {
            // One printer chosen, VP_X, in the same fields the registration panels fill.
            return new RegistrationParams { EMail = Email, FullName = "Test User", Phone = "+7 900 000-00-00", Locale = "EN", Config = new PolygonXConfigDto { VP_X = true } };
        }

        /// <summary>
        /// Registration, a wrong and the right code, then the mailed password; returns it
        /// </summary>
        private string RegisterAndConfirm()
        {
            // Registration sends the confirmation code by mail.
            Assert.Equal(WebApiConnectionResult.NoError, manager.RegisterAsync(Registration()).Await());
            string code = Mailed("Code");
            // Any code other than the mailed one: with a mailed code of 000000 it sends 000001,
            // otherwise 000000; the server must answer WrongCode.
            Assert.Equal(WebApiConnectionResult.WrongCode, manager.ConfirmRegistrationAsync(code == "000000" ? "000001" : "000000").Await());
            Assert.Equal(WebApiConnectionResult.NoError, manager.ConfirmRegistrationAsync(code).Await());
            // The password is mailed after the right code, so it is now the newest mail.
            return Mailed("Password");
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches all nested controls by name; Single throws if there is no match or more
            // than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(object form, string handler)
        {
            // Calls a private event handler by name with a null sender and empty event arguments,
            // so the handlers used this way must not depend on the sender.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void RegistrationConfirmAndSignInActivateTheAccount()
        {
            string password = RegisterAndConfirm();
            // A second registration with the same address is refused.
            Assert.Equal(WebApiConnectionResult.AccountExist, manager.RegisterAsync(Registration()).Await());

            // A wrong password changes nothing: the account stays unactivated.
            Assert.Equal(WebApiConnectionResult.WrongCredentials, manager.AuthorizeAsync(new LoginParams { Login = Email, Password = password + "x" }).Await());
            Assert.False(manager.AccountActivated);
            // A ping before sign-in leaves slicing and the network services both off.
            manager.StartPingPong();
            Assert.False(manager.TasksSlicingEnabled || manager.NetworkServicesEnabled);

            // A correct sign-in turns on activation, slicing and the network services together,
            // and fills the user name from the server.
            Assert.Equal(WebApiConnectionResult.Ok, manager.AuthorizeAsync(new LoginParams { Login = Email, Password = password }).Await());
            Assert.True(manager.AccountActivated && manager.TasksSlicingEnabled && manager.NetworkServicesEnabled);
            Assert.Equal("Test User", manager.AccountContext.UserName);
            // The session cookie reaches the other clients: customer data needs a signed-in session.
            Assert.Equal(WebApiConnectionResult.Ok, manager.SetCustomerDataAsync().Await());

            // Offline, slicing stays allowed and the network services stop.
            server.Dispose();
            // With the server gone, the ping keeps slicing on and turns the network services off.
            manager.StartPingPong();
            Assert.True(manager.TasksSlicingEnabled);
            Assert.False(manager.NetworkServicesEnabled);
        }

        [Fact]
        public void StoredSessionIsRenewedOrRefusedAtTheNextStart()
        {
            // Signs in so that the context below holds a valid account ID, token and expiration.
            manager.AuthorizeAsync(new LoginParams { Login = Email, Password = RegisterAndConfirm() }).Await();
            AccountContext stored = manager.AccountContext;

            // A second manager built from the saved fields, as at the next start of the program.
            using (var next = new AccountManager(true, Guid.NewGuid(), string.Empty, new AccountContext(stored.AccountID, stored.UserName, stored.Token, stored.Expiration)))
            {
                // The saved token is accepted, and the account ID and token stay as they were.
                Assert.Equal(WebApiConnectionResult.Ok, next.SetCookieAsync().Await());
                Assert.Equal(stored.AccountID, next.AccountContext.AccountID);
                Assert.Equal(stored.Token, next.AccountContext.Token);
            }
            // The same account with a token the server never issued is refused with
            // WrongCredentials.
            using (var next = new AccountManager(true, Guid.NewGuid(), string.Empty, new AccountContext(stored.AccountID, stored.UserName, "expired", stored.Expiration)))
                Assert.Equal(WebApiConnectionResult.WrongCredentials, next.SetCookieAsync().Await());
        }

        [Fact]
        public void ResetPasswordMailsANewPassword()
        {
            string old = RegisterAndConfirm();
            // An unknown address is reported as AccountNotExist, and no code is sent.
            Assert.Equal(WebApiConnectionResult.AccountNotExist, manager.ChangePasswordAsync("nobody@example.com").Await());
            Assert.Equal(WebApiConnectionResult.NoError, manager.ChangePasswordAsync(Email).Await());
            string code = Mailed("Code");
            // Same choice of wrong code as in RegisterAndConfirm: whichever of 000000 and 000001
            // differs from the mailed one.
            Assert.Equal(WebApiConnectionResult.WrongCode, manager.ConfirmChangePasswordAsync(Email, code == "000000" ? "000001" : "000000").Await());
            Assert.Equal(WebApiConnectionResult.NoError, manager.ConfirmChangePasswordAsync(Email, code).Await());

            // Once the change is confirmed the old password no longer works, and the newly mailed
            // one does.
            Assert.Equal(WebApiConnectionResult.WrongCredentials, manager.AuthorizeAsync(new LoginParams { Login = Email, Password = old }).Await());
            Assert.Equal(WebApiConnectionResult.Ok, manager.AuthorizeAsync(new LoginParams { Login = Email, Password = Mailed("Password") }).Await());
        }

        [Fact]
        public void CloudProfileTreeHoldsEachFolderAndFileOnce()
        {
            string profiles = Path.Combine(data, "profiles");
            Directory.CreateDirectory(Path.Combine(profiles, "PLA"));
            // One folder with one 232-byte file, to check that nested files keep their place in
            // the tree.
            File.WriteAllBytes(Path.Combine(profiles, "PLA", "Red PLA"), new byte[232]);
            // More files than one page (50) of the stand-in
            for (int i = 0; i < 51; i++)
                File.WriteAllBytes(Path.Combine(profiles, "Profile " + i.ToString("D2")), new byte[232]);
            manager.AuthorizeAsync(new LoginParams { Login = Email, Password = RegisterAndConfirm() }).Await();

            Assert.Equal(WebApiConnectionResult.Success, manager.GetOnlineProfilesTreeAsync().Await());
            // Distinct names must number 51: a file that came back on both pages would still be 51
            // distinct names, but would push the count below over 52.
            Assert.Equal(51, manager.ProfilesList.OfType<FileItem>().Select(f => f.Name).Distinct().Count());
            // 52 top-level items: the 51 files and the PLA folder.
            Assert.Equal(52, manager.ProfilesList.Count);
            FileItem red = Assert.IsType<FileItem>(manager.ProfilesList.OfType<DirItem>().Single().Nodes.Single());
            // The tree gives names only; a file's bytes stay empty until fetched by ID.
            Assert.Empty(red.Data);
            Assert.Equal(WebApiConnectionResult.Success, manager.GetOnlineProfileByIdAsync(red).Await());
            // After the fetch the file holds all of its 232 bytes.
            Assert.Equal(232, red.Data.Length);
        }

        [Fact]
        public void FeedbackMailReachesTheSink()
        {
            // A free port for the SMTP process, which stores each mail it receives in maildir.
            int port = CloudServer.FreePort();
            string maildir = Path.Combine(data, "mail");
            using (var sink = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox {maildir}") { UseShellExecute = false }))
            {
                try
                {
                    // Polls every 100 ms, at most 100 times (about 10 seconds), until the process
                    // accepts connections.
                    for (int i = 0; i < 100 && !Listening(port); i++)
                        Thread.Sleep(100);
                    // Makes the mail sender use the local SMTP process; the finally block clears
                    // it again.
                    Environment.SetEnvironmentVariable("POLYGONX_SMTP", "127.0.0.1:" + port);

                    var feedback = new FeedbackControl();
                    bool? sent = null;
                    // As the overlay does; off the UI thread's context, which has no message loop here.
                    feedback.FeedbackSend += (s, mail) => sent = Task.Run(() => MailMessageSend.SendMail(mail)).Await();
                    Find<MyTextBox>(feedback, "emailTB").TextString = "not an address";
                    Find<TextBoxBase>(feedback, "messageTB").Text = "The feedback text";
                    // With an invalid address the panel does not raise FeedbackSend, so sent stays
                    // null.
                    Click(feedback, "sendButton_Click");
                    Assert.Null(sent);

                    Find<MyTextBox>(feedback, "emailTB").TextString = Email;
                    Click(feedback, "sendButton_Click");
                    // sent holds the result of SendMail, which must be true.
                    Assert.True(sent);
                    // The sink keeps each mail as received; its UTF-8 body is base64.
                    string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
                    Assert.Contains("To: " + Consts.SupportEMail, mail);
                    // The body starts after the first blank line; whitespace is removed before
                    // base64 decoding.
                    string body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(mail.Substring(mail.IndexOf("\n\n")), @"\s", "")));
                    Assert.StartsWith("The feedback text", body);
                    Assert.Contains(Email, body);
                }
                finally
                {
                    // Runs even when an assertion fails, so later tests do not send mail to a
                    // closed port.
                    Environment.SetEnvironmentVariable("POLYGONX_SMTP", null);
                    sink.Kill();
                }
            }
        }

        /// <summary>
        /// True when a TCP connection to the port on loopback succeeds.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                // The TcpClient constructor connects at once and throws SocketException when
                // nothing listens.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
