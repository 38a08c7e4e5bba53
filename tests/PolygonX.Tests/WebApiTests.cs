/*
 * Each test starts a fresh CloudServer on a free port over its own temporary data directory and
 * points the registration and account clients at its base address. Mailed reads confirmation codes
 * and passwords from the mail files the server writes to its outbox. SignUp chains register,
 * confirm and authorize, then hands the session cookie to whichever client a test needs. Tests
 * that need polls, releases or profiles first write those files under the data directory. Dispose
 * stops the server and then deletes that directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using PeldaVia.WebApi.WebApi.CloudMaterialProfile;
using PeldaVia.WebApi.WebApi.CustomerData;
using PeldaVia.WebApi.WebApi.CustomerPolling;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;
using PeldaVia.WebApi.WebApi.Echo;
using PeldaVia.WebApi.WebApi.Registration;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PeldaVia.WebApi.WebApi.UserAccounts;
using Stubs.Cloud;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The 002 clients against the cloud service stand-in, started per test on a free port.
    /// </summary>
    public class WebApiTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test class instance gets
        /// its own directory and parallel instances do not share seeded files.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "px-cloud-" + Guid.NewGuid().ToString("N"));
        private readonly CloudServer server;
        private readonly RegistrationApiClient registration;
        private readonly UserAccountsApiClient accounts;

        public WebApiTests()
        {
            // The server is started before any client is made, and every client is built from the
            // same BaseAddress.
            server = new CloudServer(CloudServer.FreePort(), data);
            server.Start();
            registration = new RegistrationApiClient(server.BaseAddress);
            accounts = new UserAccountsApiClient(server.BaseAddress);
        }

        public void Dispose()
        {
            // The server is disposed before the directory is deleted, and the delete is recursive,
            // so the polls, publish and profiles subfolders go with it.
            server.Dispose();
            if (Directory.Exists(data))
                Directory.Delete(data, true);
        }

        /// <summary>
        /// The value after "name: " in the newest mail to the address
        /// </summary>
        private string Mailed(string email, string name)
        {
            // "Newest" relies on the outbox file names sorting in send order. Last throws
            // InvalidOperationException when no mail starts with the "To: " line for the address.
            string mail = Directory.GetFiles(server.Outbox).OrderBy(f => f)
                .Select(File.ReadAllText).Last(m => m.StartsWith("To: " + email));
            // The name is inserted into the pattern unescaped, and the capture stops at the first
            // whitespace. With a line "Code: 4821" and name "Code", this returns "4821"; with no
            // match it returns an empty string.
            return Regex.Match(mail, name + @": (\S+)").Groups[1].Value;
        }

        private Guid Register(string email)
        {
            // Only the new account's id is kept from the response; a second call with the same
            // email answers 409 Conflict.
            return registration.StartOnlineRegistrationCustomer(new StartOnlineRegistrationRequest
            {
                Email = email, FullName = "Test User", Phone = "+70000000000", Config = new PolygonXConfigDto { VP_X = true },
            }).UserInfo.Id;
        }

        /// <summary>
        /// Registers, confirms and signs in; returns the session cookie
        /// </summary>
        private Cookie SignUp(string email)
        {
            // The code mail exists once Register returns, and the password mail is read only after
            // confirmation.
            registration.ConfirmRegistrationCustomer(Register(email), Mailed(email, "Code"));
            accounts.Authorize(email, Mailed(email, "Password"));
            // Each client has its own CookieContainer, so the PAC cookie is returned here and
            // copied into the other clients by the tests.
            return accounts.CookieContainer.GetCookies(new Uri(server.BaseAddress))["PAC"];
        }

        private static void AssertProtocolError(HttpStatusCode code, Action call)
        {
            // Assert.Throws matches the exact type WebException. ProtocolError means the server
            // answered, so the status code is read from the response.
            var e = Assert.Throws<WebException>(call);
            Assert.Equal(WebExceptionStatus.ProtocolError, e.Status);
            Assert.Equal(code, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void RegisteredAccountSignsInWithTheMailedPasswordAndReadsItsUserInfo()
        {
            Guid id = Register("new@user.test");
            var confirmed = registration.ConfirmRegistrationCustomer(id, Mailed("new@user.test", "Code"));
            Assert.True(confirmed.UserInfo.IsRegistered);

            var signedIn = accounts.Authorize("new@user.test", Mailed("new@user.test", "Password"));
            Cookie pac = accounts.CookieContainer.GetCookies(new Uri(server.BaseAddress))["PAC"];
            Assert.NotEmpty(pac.Value);
            Assert.True(pac.Expires > DateTime.Now);

            var info = accounts.GetUserInfo().UserInfo;
            Assert.Equal(id, signedIn.UserInfo.Id);
            Assert.Equal(id, info.Id);
            Assert.Equal("Test User", info.FullName);
            Assert.True(info.IsRegistered);

            // Once the session has ended, the same client's container no longer authorizes
            // requests.
            Assert.True(accounts.Deauthorize().Deauthorized);
            AssertProtocolError(HttpStatusCode.Unauthorized, () => accounts.GetUserInfo());
        }

        [Fact]
        public void WrongCodePasswordExistingAccountAndUnknownEmailAreHttpErrors()
        {
            Guid id = Register("err@user.test");
            // A wrong code is rejected without using up the real code, which still confirms on the
            // next line.
            AssertProtocolError(HttpStatusCode.BadRequest, () => registration.ConfirmRegistrationCustomer(id, "wrong"));
            registration.ConfirmRegistrationCustomer(id, Mailed("err@user.test", "Code"));

            AssertProtocolError(HttpStatusCode.Unauthorized, () => accounts.Authorize("err@user.test", "wrong"));
            AssertProtocolError(HttpStatusCode.Conflict, () => Register("err@user.test"));
            AssertProtocolError(HttpStatusCode.NotFound, () => registration.StartChangePassword("nobody@user.test"));

            // The change-password flow mails a new code, and confirming it mails a new password,
            // which Mailed finds as the newest message.
            registration.StartChangePassword("err@user.test");
            AssertProtocolError(HttpStatusCode.BadRequest, () => registration.ConfirmChangePassword("err@user.test", "wrong"));
            registration.ConfirmChangePassword("err@user.test", Mailed("err@user.test", "Code"));
            accounts.Authorize("err@user.test", Mailed("err@user.test", "Password"));
        }

        [Fact]
        public void PingAnswersWhileTheServiceRunsOnly()
        {
            var echo = new EchoApiClient(server.BaseAddress);
            Assert.True(echo.IsPingDone());
            // Pinging the stopped server must return false rather than throw. The class's Dispose
            // disposes the server a second time after this test.
            server.Dispose();
            Assert.False(echo.IsPingDone());
        }

        [Fact]
        public void SignedInCustomerSendsSystemDataAndAnswersAPoll()
        {
            // The start date is a day in the past, and the language is "en", which List filters on
            // below.
            var poll = new PollingDto { Id = Guid.NewGuid(), Language = "en", SDateUtc = DateTime.UtcNow.AddDays(-1), Type = PollingType.Single, Text = "Which?", Variants = new[] { "A", "B" } };
            Directory.CreateDirectory(Path.Combine(data, "polls"));
            File.WriteAllText(Path.Combine(data, "polls", "poll.json"), JsonConvert.SerializeObject(poll));
            Cookie pac = SignUp("poll@user.test");
            var customer = new CustomerDataApiClient(server.BaseAddress);
            var polling = new CustomerPollingApiClient(server.BaseAddress);
            // Without the PAC cookie, the same call is refused with 401.
            AssertProtocolError(HttpStatusCode.Unauthorized, () => customer.SetCustomerData(Guid.NewGuid(), "Linux", "2.4.0"));
            customer.CookieContainer.Add(new Uri(server.BaseAddress), pac);
            polling.CookieContainer.Add(new Uri(server.BaseAddress), pac);

            customer.SetCustomerData(Guid.NewGuid(), "Linux", "2.4.0");
            Assert.Empty(polling.List("de"));
            Assert.Equal(poll.Id, Assert.Single(polling.List("en")).Id);
            Assert.Equal(poll.Variants, polling.Info(poll.Id.ToString()).Variants);
            polling.SetResponse(new PollingResponse { PollId = poll.Id, Response_Single = "B" });
            // After an answer has been sent, the poll no longer appears in the list for that
            // customer.
            Assert.Empty(polling.List("en"));
        }

        [Fact]
        public void ReleaseListPagesAndTheReleaseDownloads()
        {
            Directory.CreateDirectory(Path.Combine(data, "publish"));
            // Only three names share the category prefix; the zip file must be left out. Each
            // file's content is its own name.
            foreach (string name in new[] { "PolygonX_24000_Stable.exe", "PolygonX_24015_Beta.exe", "PolygonX_25001_Stable.exe", "Other_10000_Stable.zip" })
                File.WriteAllText(Path.Combine(data, "publish", name), name);
            var files = new CustomerPublishFilesApiClient(server.BaseAddress);
            files.CookieContainer.Add(new Uri(server.BaseAddress), SignUp("upd@user.test"));

            // With page size 2, page 0 holds two of the three releases and page 1 holds one.
            var first = files.List(new ListPublishFilesRequest { Filter_CategoryFile = "PolygonX", Page = 0, PageCount = 2 }).List;
            var second = files.List(new ListPublishFilesRequest { Filter_CategoryFile = "PolygonX", Page = 1, PageCount = 2 }).List;

            Assert.Equal(2, first.Count);
            var release = Assert.Single(second);
            // The versions are sorted before comparing, so the check does not depend on the order
            // of the pages.
            Assert.Equal(new[] { "24000", "24015", "25001" }, first.Concat(second).Select(f => f.Version).OrderBy(v => v));
            Assert.Equal(File.ReadAllBytes(Path.Combine(data, "publish", release.Name)), files.Download(release.Id));
        }

        [Fact]
        public void CloudProfileTreeAndProfileAreRead()
        {
            Directory.CreateDirectory(Path.Combine(data, "profiles", "PLA"));
            // The profile has 232 bytes with the values 0 to 231, so the round trip can be
            // compared byte by byte.
            byte[] profile = Enumerable.Range(0, 232).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(data, "profiles", "PLA", "Red PLA"), profile);
            var cloud = new CloudMaterialProfileApiClient(server.BaseAddress);
            cloud.CookieContainer.Add(new Uri(server.BaseAddress), SignUp("prof@user.test"));

            // Guid.Empty asks for the root, whose only folder is "PLA".
            var root = cloud.GetFolderContent(Guid.Empty, 0, 0);
            var folder = Assert.Single(root.Folders.Elements);
            Assert.Equal("PLA", folder.Name);
            Assert.Empty(root.Files.Elements);
            var file = Assert.Single(cloud.GetFolderContent(folder.Id, 0, 0).Files.Elements);
            Assert.Equal("Red PLA", file.Name);

            var content = cloud.GetFileContent(file.Id, 0);
            Assert.Equal(profile, content.Data);
            // A single read returns the whole file, so the reported Length stays below the
            // requested Take.
            Assert.True(content.Length < content.Take);
        }
    }
}
