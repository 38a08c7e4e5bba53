// Stand-in of the cloud account service that PeldaVia.WebApi talks to; it is NOT the real
// service. A plain HttpListener on 127.0.0.1 answering the routes of the 002 clients from memory
// and from a data folder:
//   outbox/    every "mail" the service sends (confirm codes, passwords), one text file each;
//   publish/   published files, named <CategoryFile>_<Version>_<Alpha|Beta|Stable>.<ext>;
//   polls/     polls, one PollingDto as JSON per *.json file;
//   profiles/  cloud material profiles: its sub-folders and files are the profile tree.
// Accounts and sessions live in memory and end with the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.CustomerData.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;

namespace Stubs.Cloud
{
    public sealed partial class CloudServer : IDisposable
    {
        private const string SessionCookie = "PAC";
        private static readonly TimeSpan SessionLife = TimeSpan.FromDays(7);

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Account> accounts = new List<Account>();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        private readonly Random random = new Random();
        private Thread thread;

        public string BaseAddress { get; }
        public string DataFolder { get; }
        public string Outbox => Path.Combine(DataFolder, "outbox");

        public CloudServer(int port, string dataFolder)
        {
            BaseAddress = $"http://127.0.0.1:{port}/";
            DataFolder = dataFolder;
            listener.Prefixes.Add(BaseAddress);
        }

        /// <summary>
        /// A port that is free on the loopback now
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Start()
        {
            Directory.CreateDirectory(Outbox);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "CloudServer" };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // listener closed
                }

                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    TryReply(context, 500, Failure(e.Message));
                }
            }
        }

        /// <summary>
        /// A request that cannot be served: answered with the HTTP status the clients map
        /// </summary>
        private sealed class HttpError : Exception
        {
            public int Status { get; }
            public HttpError(int status, string message) : base(message) { Status = status; }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string route = request.Url.AbsolutePath.TrimEnd('/');
            object reply;
            try
            {
                reply = Route(context, route);
            }
            catch (HttpError e)
            {
                TryReply(context, e.Status, Failure(e.Message));
                return;
            }

            if (reply is byte[] bytes)
            {
                context.Response.ContentType = "application/octet-stream";
                Write(context, 200, bytes);
            }
            else
            {
                TryReply(context, 200, reply);
            }
        }

        private object Route(HttpListenerContext context, string route)
        {
            switch (route)
            {
                case "/api/mvc/Echo/Ping": return "PONG";
                case "/api/mvc/UserAccounts/Authorize": return Authorize(context, Body<AuthorizeRequest>(context));
                case "/api/mvc/UserAccounts/GetUserInfo": return GetUserInfo(context);
                case "/api/mvc/UserAccounts/Deauthorize": return Deauthorize(context);
                case "/api/mvc/Registration/StartOnlineRegistrationCustomer":
                    return StartRegistration(Body<StartOnlineRegistrationRequest>(context));
                case "/api/mvc/Registration/ConfirmRegistrationCustomer":
                    return ConfirmRegistration(Body<ConfirmRegistrationRequest>(context));
                case "/api/mvc/Registration/StartChangePassword":
                    return StartChangePassword(Body<StartChangePasswordRequest>(context));
                case "/api/mvc/Registration/ConfirmChangePassword":
                    return ConfirmChangePassword(Body<ConfirmChangePasswordRequest>(context));
                case "/api/mvc/CustomerData/SetCustomerData":
                    SignedIn(context).SysInfo = Body<CustomerSysInfo>(context).SysInfo;
                    return Success(new VoidResult());
                case "/api/mvc/CustomerPublishFiles/List": return ListPublishFiles(context);
                case "/api/mvc/CustomerPublishFiles/Download": return DownloadPublishFile(context);
                case "/api/mvc/CustomerPolling/List": return ListPolls(context);
                case "/api/mvc/CustomerPolling/Info": return PollInfo(context);
                case "/api/mvc/CustomerPolling/SetResponse": return SetPollResponse(context, Body<PollingResponse>(context));
                case "/api/mvc/CloudMaterialProfile/GetFolderContent": return GetFolderContent(context);
                case "/api/mvc/CloudMaterialProfile/GetFileContent": return GetFileContent(context);
                default: throw new HttpError(404, "No route " + route);
            }
        }

        #region accounts

        private sealed class Account
        {
            public Guid Id = Guid.NewGuid();
            public StartOnlineRegistrationRequest Registration;
            public bool Confirmed;
            public string ConfirmCode;
            public string ResetCode;
            public string Password;
            public CustomerSysInfoDto SysInfo;
            public HashSet<Guid> AnsweredPolls = new HashSet<Guid>();

            public UserInfoContract UserInfo => new UserInfoContract
            {
                Id = Id,
                FullName = Registration.FullName,
                NickName = Registration.Email,
                IsRegistered = Confirmed,
                CustomerRoles = new[] { CustomerRole.Customer },
                CustomerDefault = CustomerRole.Customer,
                ClientTypes = new[] { ClientType.Customer },
            };
        }

        private sealed class Session
        {
            public Account Account;
            public DateTime Expires;
        }

        private Account FindByEmail(string email)
        {
            return accounts.FirstOrDefault(a =>
                string.Equals(a.Registration.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private object StartRegistration(StartOnlineRegistrationRequest request)
        {
            if (string.IsNullOrWhiteSpace(request?.Email))
                throw new HttpError(400, "E-mail is required");

            var account = FindByEmail(request.Email);
            if (account != null && account.Confirmed)
                throw new HttpError(409, "Account exists: " + request.Email);
            if (account == null)
            {
                account = new Account();
                accounts.Add(account);
            }

            // A repeated unconfirmed registration replaces the data and gets a fresh code.
            request.Email = request.Email.Trim();
            account.Registration = request;
            account.ConfirmCode = NewCode();
            Mail(request.Email, "Registration confirm code",
                $"Code: {account.ConfirmCode}");
            return Success(new RegistrationResultDto { UserInfo = account.UserInfo });
        }

        private object ConfirmRegistration(ConfirmRegistrationRequest request)
        {
            var account = accounts.FirstOrDefault(a => a.Id == request?.AccountId);
            if (account == null || account.Confirmed || account.ConfirmCode != request.ConfirmCode?.Trim())
                throw new HttpError(400, "Wrong code");

            account.Confirmed = true;
            account.ConfirmCode = null;
            account.Password = NewPassword();
            Mail(account.Registration.Email, "Registration complete",
                $"Login: {account.Registration.Email}\r\nPassword: {account.Password}");
            return Success(new RegistrationResultDto { UserInfo = account.UserInfo });
        }

        private object StartChangePassword(StartChangePasswordRequest request)
        {
            var account = FindByEmail(request?.Email);
            if (account == null || !account.Confirmed)
                throw new HttpError(404, "No account " + request?.Email);

            account.ResetCode = NewCode();
            Mail(account.Registration.Email, "Password reset code", $"Code: {account.ResetCode}");
            return Success(new VoidResult());
        }

        private object ConfirmChangePassword(ConfirmChangePasswordRequest request)
        {
            var account = FindByEmail(request?.Email);
            if (account?.ResetCode == null || account.ResetCode != request.ConfirmCode?.Trim())
                throw new HttpError(400, "Wrong code");

            account.ResetCode = null;
            account.Password = NewPassword();
            foreach (var key in sessions.Where(s => s.Value.Account == account).Select(s => s.Key).ToList())
                sessions.Remove(key);
            Mail(account.Registration.Email, "New password",
                $"Login: {account.Registration.Email}\r\nPassword: {account.Password}");
            return Success(new VoidResult());
        }

        private object Authorize(HttpListenerContext context, AuthorizeRequest request)
        {
            var account = FindByEmail(request?.Login);
            if (account == null || !account.Confirmed || account.Password != request.Password)
                throw new HttpError(401, "Wrong login or password");

            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray())
                .TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var session = new Session { Account = account };
            sessions[token] = session;
            SetSessionCookie(context, token, session);
            return new UserInfoResponse { UserInfo = account.UserInfo };
        }

        private object GetUserInfo(HttpListenerContext context)
        {
            var account = SignedIn(context);
            // The session is prolonged and its cookie sent again.
            string token = context.Request.Cookies[SessionCookie].Value;
            SetSessionCookie(context, token, sessions[token]);
            return new UserInfoResponse { UserInfo = account.UserInfo };
        }

        private object Deauthorize(HttpListenerContext context)
        {
            SignedIn(context);
            sessions.Remove(context.Request.Cookies[SessionCookie].Value);
            context.Response.Headers.Add("Set-Cookie",
                $"{SessionCookie}=; Expires={DateTime.UtcNow.AddDays(-1):R}; Path=/");
            return new DeauthorizeResponse { Deauthorized = true };
        }

        private void SetSessionCookie(HttpListenerContext context, string token, Session session)
        {
            session.Expires = DateTime.UtcNow.Add(SessionLife);
            context.Response.Headers.Add("Set-Cookie",
                $"{SessionCookie}={token}; Expires={session.Expires:R}; Path=/");
        }

        /// <summary>
        /// The account of the request's session cookie; 401 without a live session
        /// </summary>
        private Account SignedIn(HttpListenerContext context)
        {
            string token = context.Request.Cookies[SessionCookie]?.Value;
            if (token == null || !sessions.TryGetValue(token, out Session session) || session.Expires < DateTime.UtcNow)
                throw new HttpError(401, "Not signed in");
            return session.Account;
        }

        private string NewCode()
        {
            return random.Next(0, 1000000).ToString("D6");
        }

        private string NewPassword()
        {
            const string chars = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            return new string(Enumerable.Range(0, 10).Select(_ => chars[random.Next(chars.Length)]).ToArray());
        }

        /// <summary>
        /// "Sends" a mail: writes it to the outbox folder
        /// </summary>
        private void Mail(string to, string subject, string body)
        {
            string name = $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fffffff}-{Guid.NewGuid():N}.txt";
            File.WriteAllText(Path.Combine(Outbox, name),
                $"To: {to}\r\nSubject: {subject}\r\n\r\n{body}\r\n", new UTF8Encoding(false));
        }

        #endregion

        #region polls

        private List<PollingDto> Polls()
        {
            string folder = Path.Combine(DataFolder, "polls");
            if (!Directory.Exists(folder))
                return new List<PollingDto>();
            return Directory.GetFiles(folder, "*.json")
                .Select(f => JsonConvert.DeserializeObject<PollingDto>(File.ReadAllText(f)))
                .ToList();
        }

        /// <summary>
        /// Running polls in the language that the account has not answered yet
        /// </summary>
        private object ListPolls(HttpListenerContext context)
        {
            var account = SignedIn(context);
            string language = context.Request.QueryString["language"];
            DateTime now = DateTime.UtcNow;
            var list = Polls()
                .Where(p => string.IsNullOrEmpty(language) || string.Equals(p.Language, language, StringComparison.OrdinalIgnoreCase))
                .Where(p => p.SDateUtc <= now && (p.EDateUtc == default(DateTime) || now <= p.EDateUtc))
                .Where(p => !account.AnsweredPolls.Contains(p.Id))
                .Select(p => new PollingHeaderDto { Id = p.Id, SDateUtc = p.SDateUtc, EDateUtc = p.EDateUtc, Type = p.Type, Text = p.Text })
                .ToArray();
            return Success(list);
        }

        private PollingDto FindPoll(Guid id)
        {
            return Polls().FirstOrDefault(p => p.Id == id) ?? throw new HttpError(404, "No poll " + id);
        }

        private object PollInfo(HttpListenerContext context)
        {
            SignedIn(context);
            return Success(FindPoll(QueryGuid(context, "id")));
        }

        private object SetPollResponse(HttpListenerContext context, PollingResponse response)
        {
            var account = SignedIn(context);
            var poll = FindPoll(response.PollId);
            account.AnsweredPolls.Add(poll.Id);
            File.AppendAllText(Path.Combine(DataFolder, "poll-responses.txt"),
                JsonConvert.SerializeObject(new { Account = account.Id, Response = response }) + Environment.NewLine);
            return Success(poll);
        }

        #endregion

        #region plumbing

        /// <summary>
        /// CommandResult with the status and data set (the contract's setters are protected)
        /// </summary>
        private sealed class Result<TData> : CommandResult<TData> where TData : class
        {
            public Result(CommandResultStatus status, TData data, params string[] errors)
            {
                Status = status;
                Data = data;
                Errors = errors.ToList();
            }
        }

        private static object Success<TData>(TData data) where TData : class
        {
            return new Result<TData>(CommandResultStatus.Success, data);
        }

        private static object Failure(string error)
        {
            return new Result<VoidResult>(CommandResultStatus.Error, null, error);
        }

        private static T Body<T>(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
        }

        private static Guid QueryGuid(HttpListenerContext context, string name)
        {
            if (!Guid.TryParse(context.Request.QueryString[name], out Guid id))
                throw new HttpError(400, "Bad " + name);
            return id;
        }

        private static uint QueryUInt(HttpListenerContext context, string name)
        {
            string value = context.Request.QueryString[name];
            if (string.IsNullOrEmpty(value))
                return 0;
            if (!uint.TryParse(value, out uint number))
                throw new HttpError(400, "Bad " + name);
            return number;
        }

        /// <summary>
        /// A stable id for a file or folder of the data folder
        /// </summary>
        private static Guid IdOf(string relativePath)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(relativePath.Replace('\\', '/'))));
            }
        }

        private static void TryReply(HttpListenerContext context, int status, object body)
        {
            context.Response.ContentType = "application/json; charset=utf-8";
            Write(context, status, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body)));
        }

        private static void Write(HttpListenerContext context, int status, byte[] bytes)
        {
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message); // the client went away
            }
        }

        #endregion
    }
}
