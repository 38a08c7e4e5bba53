/*
 * Wraps the program's cloud account services: sign-in and registration, session cookie refresh,
 * customer hardware data, usage events, material profile downloads, polling and release downloads.
 * Every network call runs in Task.Run and folds failures into a WebApiConnectionResult. A
 * WebException's status is mapped to a code, and any other exception becomes UnknownError. State
 * shared between those tasks (the account context, the activation flag and the next cookie and
 * event deadlines) is guarded by _lock, while the version strings use _lockVer. Callers poll
 * IsCookieSetTime, IsEventsSendTime and IsCustomerDataSetTime to decide when to call the matching
 * async method. A Windows Forms timer repeats the online check once StartPingPong or
 * StartPingPongAsync has been called, and Dispose saves queued events and stops that timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using WebApi.WebApi.Common;
using WebApi.WebApi.Echo;
using WebApi.WebApi.Echo.DataContracts;
using WebApi.WebApi.UserAccounts;
using TaskBuilder.view.AccountManagement.EventTypes;
using System.Windows.Forms;
using WebApi.WebApi.CloudMaterialProfile.DataContracts;
using WebApi.WebApi.CloudMaterialProfile;
using Slicer.Engine.World.Supports;
using WebApi.WebApi.CustomerPublishFiles.DataContracts;
using WebApi.WebApi.CustomerPublishFiles;
using WebApi.WebApi.UserAccounts.DataContracts;
using WebApi.WebApi.CustomerPolling.DataContracts;
using WebApi.WebApi.CustomerPolling;
using WebApi.WebApi.CustomerMetric.DataContracts;
using WebApi.WebApi.CustomerMetric;

namespace TaskBuilder.view.AccountManagement.Common
{
    /// <summary>
    /// Provides all account management methods
    /// </summary>
    public class AccountManager : IDisposable
    {
        /// <summary>
        /// Every API client is constructed against this base address. After each sign-in call, the
        /// PAC cookie is looked up in the client's container for this same address.
        /// </summary>
        private const string ApiBaseUrl = "https://cloud.example";
        /// <summary>
        /// Serves as VersionPX's starting value and as the version sent by SetCustomerDataAsync.
        /// IntVersionPX parses it, so it must stay three dot-separated integers.
        /// </summary>
        private const string AppVersion = "2.6.53";

        /// <summary>
        /// Both periods are one hour. CookieSetPeriod spaces the session checks that
        /// IsCookieSetTime reports. EventsSendPeriod is the longest a non-empty event queue waits
        /// before IsEventsSendTime reports it due.
        /// </summary>
        private static readonly TimeSpan CookieSetPeriod = new TimeSpan(1, 0, 0);
        private static readonly TimeSpan EventsSendPeriod = new TimeSpan(1, 0, 0);

        /// <summary>
        /// Both deadlines start at DateTime.MinValue, so the first IsCookieSetTime call is true and
        /// IsEventsSendTime is true as soon as any event is queued. They are read and written only
        /// under _lock.
        /// </summary>
        private DateTime nextCookieSetTime { get; set; } = DateTime.MinValue;
        private DateTime nextEventsSendTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The Windows Forms timer interval in milliseconds, one minute between the end of one
        /// online check and the start of the next.
        /// </summary>
        private static readonly int PingPongPeriod = 60000;
        private Timer pingPongTimer;
        /// <summary>
        /// Holds Guid.Empty until the constructor stores the caller's value. It identifies this
        /// installation in SetCustomerDataAsync.
        /// </summary>
        public Guid SystemID { get; private set; } = Guid.Empty;
        /// <summary>
        /// Built once from four literal parts and sent unchanged by SetCustomerDataAsync. Nothing
        /// in this class reads the running system to fill it.
        /// </summary>
        public string VersionOS { get; private set; } = string.Format("{0} {1} {2} ({3})", "Astra Linux", "Orel", "64", "1.8.12");
        /// <summary>
        /// PreviousVersionPX is what the caller recorded last time and VersionPX is the running
        /// version. The pair drives IsCustomerDataSetTime and IsCurrentVersionPXSaveTime, and
        /// ActualizeVersionInfo makes them equal.
        /// </summary>
        public string PreviousVersionPX { get; private set; } = string.Empty;
        public string VersionPX { get; private set; } = AppVersion;
        /// <summary>
        /// Packs the three dotted parts of AppVersion into one comparable integer. For example,
        /// "2.6.53" gives 10000*2 + 1000*6 + 53 = 26053. Each part must parse as an int or
        /// construction throws.
        /// </summary>
        public int IntVersionPX { get; } =
            10000 * int.Parse(AppVersion.Split('.')[0]) + 1000 * int.Parse(AppVersion.Split('.')[1]) + int.Parse(AppVersion.Split('.')[2]);
        /// <summary>
        /// Raised by OnPingPongResult with Online or Offline. After StartPingPongAsync or a timer
        /// tick it runs on the UI thread. After StartPingPong it runs on the caller's thread.
        /// </summary>
        public event EventHandler<EchoResult> PingPongResult;
        /// <summary>
        /// These six preference flags all default to true and are only stored here for other code.
        /// No member of this class reads them.
        /// </summary>
        public bool LeftButtonCamera { get; set; } = true;
        public bool ShowInfoMessages { get; set; } = true;
        public bool UseAutopositionAfterRotate { get; set; } = true;
        public bool CheckOutOfTable { get; set; } = true;
        public bool AllowAdviceService { get; set; } = true;
        public bool AllowModelsOpacity { get; set; } = true;
        /// <summary>
        /// Null until GetReleaseInfoAsync succeeds, and a failed fetch leaves the previous value.
        /// DownloadReleaseAsync makes no request while it is null.
        /// </summary>
        public PageableReadOnlyCollection<PublishFileHeaderDto> ReleaseInfo { get; set; }
        /// <summary>
        /// Stored for other code and not read inside this class.
        /// </summary>
        public bool NetworkServicesEnabled { get; set; }
        public bool TasksSlicingEnabled { get; set; }
        /// <summary>
        /// Changed only under _lock. Activate and a successful AuthorizeAsync set it, and a
        /// successful DeAuthorizeAsync clears it.
        /// </summary>
        public bool AccountActivated { get; private set; }
        /// <summary>
        /// Replaced as a whole, never modified in place. Its Token is sent as the PAC cookie by
        /// every call to an authenticated service. ConfirmRegistrationAsync needs it to hold the
        /// account id stored by RegisterAsync.
        /// </summary>
        public AccountContext AccountContext { get; private set; } = AccountContext.Empty;
        /// <summary>
        /// Holds one root list per edition, with exactly the two keys shown.
        /// GetOnlineProfilesTreeAsync clears and refills the matching list, so asking it for any
        /// other edition throws from the indexer.
        /// </summary>
        public Dictionary<ProfileEdition, List<TreeItem>> ProfilesList { get; private set; } = new Dictionary<ProfileEdition, List<TreeItem>> {
            { ProfileEdition.S1Type, new List<TreeItem>() },
            { ProfileEdition.S2Type, new List<TreeItem>() }};
        /// <summary>
        /// Per-edition download status, with both entries starting at gpsNone. The methods here
        /// report status through GetProfilesListComplete and do not write this dictionary.
        /// </summary>
        public Dictionary<ProfileEdition, GetProfilesStatus> GetProfilesState = new Dictionary<ProfileEdition, GetProfilesStatus> {
            { ProfileEdition.S1Type, GetProfilesStatus.gpsNone },
            { ProfileEdition.S2Type, GetProfilesStatus.gpsNone }};
        /// <summary>
        /// Raised once per GetOnlineProfilesTreeAsync call, after the tree is filled or the
        /// download has failed, with gpsComplete or gpsError.
        /// </summary>
        public delegate void GetProfilesEventHandler(ProfileEdition profileType, GetProfilesStatus status);
        public event GetProfilesEventHandler GetProfilesListComplete;

        /// <summary>
        /// The life cycle of one profile tree download. GetOnlineProfilesTreeAsync holds gpsGetting
        /// while it works.
        /// </summary>
        public enum GetProfilesStatus
        {
            gpsNone = 0,
            gpsGetting = 1,
            gpsComplete = 2,
            gpsError = 3,
        }

        /// <summary>
        /// _lock guards the account context, the activation flag and both deadlines.
        /// ConfirmRegistrationAsync also holds it across its network call.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// A separate lock for the two version strings, so version checks never wait on account
        /// work that holds _lock.
        /// </summary>
        private readonly object _lockVer = new object();
        /// <summary>
        /// One client per service, all built against ApiBaseUrl. Each has its own CookieContainer,
        /// which is why every method adds the PAC cookie to the specific client it is about to use.
        /// </summary>
        private EchoApiClient echoApiClient;
        private WebApi.WebApi.Registration.RegistrationApiClient regApiClient;
        private UserAccountsApiClient accountsApiClient;
        private WebApi.WebApi.CustomerData.CustomerDataApiClient customerApiClient;
        private CloudMaterialProfileApiClient cloudProfileApiClient;
        private CustomerPublishFilesApiClient customerPublishFilesApiClient;
        private CustomerPollingApiClient customerPollingApiClient;
        private CustomerMetricApiClient customerMetricApiClient;
        /// <summary>
        /// Created in the constructor. SetCustomerDataAsync sends its fields and IsSystemInfoFilled
        /// checks its OpenGL values.
        /// </summary>
        public SystemInfo SystemInfo { get; private set; }
        /// <summary>
        /// The usage-event queue shared by AddCustomEvent, IsEventsSendTime, AddEventListAsync and
        /// Dispose, which saves it to disk.
        /// </summary>
        private EventsStorage eventsStorage;

        /// <summary>
        /// Rendering preferences stored for other code. This class does not read them.
        /// </summary>
        public bool PathColorsByMotionType { get; set; }
        public bool AllowShadersUse { get; set; }
        public bool SpeedOptimization { get; set; }

        /// <summary>
        /// Loads events kept from an earlier run before anything can add or send new ones, so
        /// unsent events carry over between sessions.
        /// </summary>
        public AccountManager(bool accountActivated, Guid systemID, string prevVersionPX, AccountContext accountContext)
        {
            // The trace lines mark the constructor's three phases.
            var logger = NLog.LogManager.GetCurrentClassLogger();

            logger.Trace($"AccountManager constructor 1");
            // Rooted at Main.renveraDataPath. Loading comes first, so the queue already holds any
            // saved events when sending starts.
            eventsStorage = new EventsStorage(Main.renveraDataPath);
            eventsStorage.LoadFromDisk();

            logger.Trace($"AccountManager constructor 2");
            // No network traffic happens here. The clients are only constructed with the base
            // address.
            SystemInfo = new SystemInfo();
            echoApiClient = new EchoApiClient(ApiBaseUrl);
            regApiClient = new WebApi.WebApi.Registration.RegistrationApiClient(ApiBaseUrl);
            accountsApiClient = new UserAccountsApiClient(ApiBaseUrl);
            customerApiClient = new WebApi.WebApi.CustomerData.CustomerDataApiClient(ApiBaseUrl);
            cloudProfileApiClient = new CloudMaterialProfileApiClient(ApiBaseUrl);
            customerPublishFilesApiClient = new CustomerPublishFilesApiClient(ApiBaseUrl);
            customerPollingApiClient = new CustomerPollingApiClient(ApiBaseUrl);
            customerMetricApiClient = new CustomerMetricApiClient(ApiBaseUrl);

            logger.Trace($"AccountManager constructor 3");
            // Caller-supplied state. Plain assignment is enough, since no other thread can reach
            // this object before the constructor returns.
            AccountActivated = accountActivated;
            SystemID = systemID;
            AccountContext = accountContext;
            PreviousVersionPX = prevVersionPX;
            // The timer is only created here, not started. OnPingPongResult starts it after the
            // first check reports, so StartPingPong or StartPingPongAsync must be called once to
            // begin the 60000 ms cycle.
            pingPongTimer = new Timer {Interval = PingPongPeriod};
            // Each tick stops the timer and starts an asynchronous check, as PingPongTimer_Tick
            // shows.
            pingPongTimer.Tick += PingPongTimer_Tick;
        }

        /// <summary>
        /// Only queues the event in local storage. Nothing is sent until AddEventListAsync runs.
        /// </summary>
        public void AddCustomEvent(EventType _event)
        {
            // Dispose saves the queue to disk, so an event queued now survives a restart even if
            // it is never sent in this session.
            eventsStorage.AddEvent(_event);
        }

        /// <summary>
        /// Marks the account active locally without any server call. AuthorizeAsync sets the same
        /// flag after a real sign-in.
        /// </summary>
        public void Activate()
        {
            lock (_lock)
            {
                AccountActivated = true;
            }
        }

        /// <summary>
        /// Returns true, if need to check Cookie
        /// </summary>
        public bool IsCookieSetTime()
        {
            lock (_lock)
            {
                // Strictly later than the deadline. SetCookieAsync pushes the deadline one hour
                // ahead on every outcome, and DeAuthorizeAsync resets it to MinValue.
                return DateTime.Now > nextCookieSetTime;
            }
        }

        /// <summary>
        /// Returns true, if need to send events
        /// </summary>
        public bool IsEventsSendTime()
        {
            // Two triggers make sending due: the hourly deadline has passed, or 50 or more events
            // are queued. For example, a send at time T sets the deadline to T plus one hour, yet
            // 50 events queued ten minutes later make this true at once.
            var result = false;
            lock (_lock)
            {
                if (DateTime.Now > nextEventsSendTime || eventsStorage.EventsCount >= 50)
                {
                    // A due check with an empty queue returns false and moves the deadline one
                    // hour ahead, so an idle queue does not report due again on every call.
                    if (eventsStorage.EventsCount > 0)
                    {
                        result = true;
                    }
                    else
                        nextEventsSendTime = DateTime.Now.Add(EventsSendPeriod);
                }
            }
            return result;
        }

        /// <summary>
        /// True while the running version differs from the one recorded last time. Calling
        /// ActualizeVersionInfo afterwards makes this false, so customer data is sent once per
        /// version change.
        /// </summary>
        public bool IsCustomerDataSetTime()
        {
            lock (_lockVer)
            {
                // A plain string comparison, so an empty PreviousVersionPX from a first run also
                // counts as a change.
                return VersionPX != PreviousVersionPX;
            }
        }

        /// <summary>
        /// The exact opposite of IsCustomerDataSetTime, under the same lock.
        /// </summary>
        public bool IsCurrentVersionPXSaveTime()
        {
            lock (_lockVer)
            {
                return VersionPX == PreviousVersionPX;
            }
        }

        /// <summary>
        /// Records the running version as the previous one under _lockVer. Calling it before
        /// customer data is sent makes IsCustomerDataSetTime false and skips that send for this
        /// version.
        /// </summary>
        public void ActualizeVersionInfo()
        {
            lock (_lockVer)
            {
                PreviousVersionPX = VersionPX;
            }
        }

        /// <summary>
        /// Both OpenGL fields must be non-empty before the system info is treated as filled in.
        /// </summary>
        public bool IsSystemInfoFilled()
        {
            // Compares by value against string.Empty. A null value is not equal to it and so
            // passes this test.
            return SystemInfo.OpenGLVersion != string.Empty && SystemInfo.OpenGLRenderer != string.Empty;
        }

        /// <summary>
        /// Runs the ping on the calling thread and blocks it until done, then reports the result
        /// and starts the timer.
        /// </summary>
        public void StartPingPong()
        {
            var result = Echo();
            OnPingPongResult(result);
        }

        /// <summary>
        /// The continuation runs through TaskScheduler.FromCurrentSynchronizationContext, so this
        /// must be called on the UI thread. PingPongResult handlers and the Windows Forms timer
        /// then stay on that thread. x.Result is read without a fault check, so a faulted EchoAsync
        /// surfaces its exception here.
        /// </summary>
        public void StartPingPongAsync()
        {
            // The ping runs on a pool thread, and only the continuation returns to the captured
            // context.
            EchoAsync().ContinueWith(x => {
                // Reading Result on a finished task returns at once, so this line does not block
                // the UI thread.
                OnPingPongResult(x.Result);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Echo for Online/Offline state
        /// </summary>
        public EchoResult Echo()
        {
            // Starts as Online and falls to Offline only when the echo client reports the ping was
            // not done. Anything IsPingDone throws is not caught here.
            var result = EchoResult.Online;

            // Ping
            if (!echoApiClient.IsPingDone())
            {
                result = EchoResult.Offline;
            }
            return result;
        }
        /// <summary>
        /// The same check as Echo, run on a thread-pool thread so the caller is not blocked.
        /// </summary>
        public Task<EchoResult> EchoAsync()
        {
            return Task.Run(
                () => {
                    var result = EchoResult.Online;

                    // Ping
                    if (!echoApiClient.IsPingDone())
                    {
                        result = EchoResult.Offline;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Set the Cookie in client
        /// </summary>
        public Task<WebApiConnectionResult> SetCookieAsync()
        {
            // Refreshes the session from the stored token. The token goes out as the PAC cookie
            // and the server is asked for the user's info. For a registered user, the context is
            // rebuilt from the value and expiry of whatever PAC cookie the container then holds
            // for ApiBaseUrl.
            return Task.Run(
                () => {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        // Added before the request so that GetUserInfo carries the stored token.
                        accountsApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        var userInfo = accountsApiClient.GetUserInfo();
                        if (userInfo.UserInfo.IsRegistered)
                        {
                            // Read after GetUserInfo, so a PAC cookie updated by the response, if
                            // any, is the one that gets stored.
                            var rCookieColl = accountsApiClient.CookieContainer.GetCookies(new Uri(ApiBaseUrl));
                            Cookie pac = rCookieColl["PAC"];
                            lock (_lock)
                            {
                                AccountContext = new AccountContext(userInfo.UserInfo.Id, userInfo.UserInfo.FullName, pac.Value, pac.Expires);
                            }
                        }
                        else
                        {
                            //unexpected
                            lock (_lock)
                            {
                                // An unregistered user clears the context to an empty id. The
                                // throw that follows is caught below and reported as UnknownError.
                                AccountContext = new AccountContext(Guid.Empty);
                            }
                            throw new ApplicationException("Session closed or token expired");
                        }
                    }
                    catch (WebException we)
                    {
                        // ProtocolError, an error status from the server, is read here as rejected
                        // credentials. Timeout maps to Timeout, and every other status maps to
                        // Offline.
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCredentials;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // Any non-web failure, including the ApplicationException above, becomes
                        // UnknownError.
                        result = WebApiConnectionResult.UnknownError;
                    }
                    // Runs after success and after every failure. Whatever the outcome, the next
                    // cookie check waits one full hour.
                    lock (_lock)
                    {
                        nextCookieSetTime = DateTime.Now.Add(CookieSetPeriod);
                    }
                    return result;
                });
        }

        /// <summary>
        /// Authorize new account 
        /// </summary>
        public Task<WebApiConnectionResult> AuthorizeAsync(LoginParams loginParams)
        {
            // Signs in with login and password. On success the context, the activation flag and
            // the cookie deadline are updated together under one lock, so a reader never sees a
            // new context with the old flag.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        // The password goes only to this client call. Only the PAC cookie read
                        // back below is kept, and the password is not stored in this class.
                        var userInfo = accountsApiClient.Authorize(loginParams.Login, loginParams.Password);
                        if (userInfo.UserInfo.IsRegistered)
                        {
                            var rCookieColl = accountsApiClient.CookieContainer.GetCookies(new Uri(ApiBaseUrl));
                            Cookie pac = rCookieColl["PAC"];
                            lock (_lock)
                            {
                                AccountContext = new AccountContext(userInfo.UserInfo.Id, userInfo.UserInfo.FullName, pac.Value, pac.Expires);
                                AccountActivated = true;
                                // A fresh cookie has just been issued, so the next session check
                                // is put off a full hour. A failure leaves the deadline unchanged.
                                nextCookieSetTime = DateTime.Now.Add(CookieSetPeriod);
                            }
                        }
                        else
                        {
                            //unexpected
                            throw new Exception("Unexpected_(IsRegistered == false)");
                        }
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCredentials;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// De Authorize account
        /// </summary>
        public Task<WebApiConnectionResult> DeAuthorizeAsync()
        {
            // Ends the session on the server. Local state returns to an empty context and an
            // inactive account only when the server confirms. Otherwise it is left untouched.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        var deauthorizeResp = accountsApiClient.Deauthorize();
                        if (deauthorizeResp.Deauthorized)
                        {
                            var rCookieColl = accountsApiClient.CookieContainer.GetCookies(new Uri(ApiBaseUrl));
                            Cookie pac = rCookieColl["PAC"];
                            lock (_lock)
                            {
                                AccountContext = AccountContext.Empty;
                                AccountActivated = false;
                                // MinValue makes IsCookieSetTime return true straight away, so the
                                // next check does not wait out the old period.
                                nextCookieSetTime = DateTime.MinValue;
                            }
                        }
                        else
                        {
                            //unexpected
                            throw new Exception("Unexpected_(Deauthorized == false)");
                        }
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCredentials;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Register new account or restore forgotten password
        /// </summary>
        public Task<WebApiConnectionResult> RegisterAsync(RegistrationParams registerParams)
        {
            // Starts registration from the form fields. Only the new account's id is kept, in an
            // otherwise empty context, and ConfirmRegistrationAsync then requires it.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        // recreate new registration object
                        var reg = regApiClient.StartOnlineRegistrationCustomer(new WebApi.WebApi.Registration.DataContracts.StartOnlineRegistrationRequest() {
                            Email = registerParams.EMail,
                            FullName = registerParams.FullName,
                            Phone = registerParams.Phone,
                            LegalForm = registerParams.LegalForm,
                            LegalName = registerParams.LegalName,
                            LegalOccupation = registerParams.LegalOccupation,
                            Locale = registerParams.Locale,
                            Config = registerParams.Config,
                        });
                        
                        lock (_lock)
                        {
                            AccountContext = new AccountContext(reg.UserInfo.Id);
                        }
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                // Here a server error status is read as an existing account rather
                                // than as wrong credentials.
                                result = WebApiConnectionResult.AccountExist;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Confirm registration new account or restore forgotten password
        /// </summary>
        public Task<WebApiConnectionResult> ConfirmRegistrationAsync(string confCode)
        {
            // The second step after RegisterAsync. It sends the code together with the account id
            // stored by RegisterAsync, and a server error status means the code was rejected.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        // The lock is held across the network call, so other members that take
                        // _lock block until the confirmation returns. An empty or null context is
                        // reported as UnknownError.
                        lock (_lock)
                        {
                            if (AccountContext == null || AccountContext == AccountContext.Empty)
                                throw new ApplicationException("AccountContext error (null or empty)");

                            // The response is assigned but not inspected. Success means no
                            // exception was thrown.
                            var reg = regApiClient.ConfirmRegistrationCustomer(AccountContext.AccountID, confCode);
                        }
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Change password
        /// </summary>
        public Task<WebApiConnectionResult> ChangePasswordAsync(string email)
        {
            // Asks the server to start a password change for the address. A server error status is
            // reported as AccountNotExist.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        regApiClient.StartChangePassword(email);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.AccountNotExist;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Confirm change password
        /// </summary>
        public Task<WebApiConnectionResult> ConfirmChangePasswordAsync(string email, string code)
        {
            // Completes the change begun by ChangePasswordAsync with the code given for that
            // address. A server error status means a wrong code.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        regApiClient.ConfirmChangePassword(email, code);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Send client hardware and software info
        /// </summary>
        public Task<WebApiConnectionResult> SetCustomerDataAsync()
        {
            // Sends the installation id, the fixed OS string, AppVersion and the hardware details
            // from SystemInfo. The response is not inspected, so reaching the end without an
            // exception counts as Ok.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        // The cookie carries whatever token AccountContext holds when the task
                        // runs, not when the method was called.
                        customerApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        var resp = customerApiClient.SetCustomerData(
                            SystemID,
                            VersionOS,
                            AppVersion,
                            SystemInfo.OpenGLRenderer,
                            SystemInfo.OpenGLVersion,
                            SystemInfo.PrimaryGPU,
                            SystemInfo.SecondaryGPU,
                            SystemInfo.CPUName,
                            SystemInfo.RAMGbAmount);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Send client event
        /// </summary>
        public Task<WebApiConnectionResult> AddEventAsync(EventType _event)
        {
            // Sends one event straight away and bypasses the local queue. Nothing is stored if the
            // send fails.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        customerMetricApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        customerMetricApiClient.AddEvent(_event);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Send events list
        /// </summary>
        public Task<WebApiConnectionResult> AddEventListAsync()
        {
            // Sends the queued events as one batch. On success, exactly that many are dropped from
            // the queue.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    EventTypeList eventList = null;
                    try
                    {
                        // Taken inside the try, so a storage failure is also reported as
                        // UnknownError.
                        eventList = eventsStorage.GetEventsList();

                        customerMetricApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        customerMetricApiClient.AddEventList(eventList);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    if (result == WebApiConnectionResult.Ok)
                    {
                        // Frees exactly the number sent, not everything queued. Events added while
                        // the request was in flight therefore stay for the next batch.
                        eventsStorage.FreeSendedEvents(eventList.Events.Count);
                    }
                    // The deadline also moves one hour ahead after a failure. A failed batch is
                    // therefore retried at the next deadline, or sooner once 50 events are queued.
                    lock (_lock)
                    {
                        nextEventsSendTime = DateTime.Now.Add(EventsSendPeriod);
                    }
                    return result;
                });
        }

        /// <summary>
        /// Builds one level of the profile tree and recurses into each subfolder. The server
        /// returns folders and files in pages. When a page comes back full (Length equals Take),
        /// the same folder is asked again with the skip advanced by that page's length, until a
        /// short page arrives.
        /// </summary>
        public void GetProfilesTreeLevel(Guid id, List<TreeItem> nodes, ProfileEdition profileType, uint folderSkip = 0, uint fileSkip = 0)
        {
            // The edition is sent as its numeric value. When called from
            // GetOnlineProfilesTreeAsync, Guid.Empty is the id of the root.
            FolderContentResponseDto resp = cloudProfileApiClient.GetFolderContent(id, (uint)profileType, folderSkip, fileSkip);
            if (resp.Folders.Length > 0)
            {
                foreach (PathElementDto pe in resp.Folders.Elements)
                {
                    // Each subfolder is loaded fully, depth first, before the next sibling is
                    // added, and it starts its own paging at zero.
                    var subdir = new DirItem(pe.Id, pe.Name, profileType);
                    nodes.Add(subdir);
                    GetProfilesTreeLevel(pe.Id, subdir.Nodes, profileType, 0, 0);
                }
                // A full page means more may follow. For example, with Take 20 and 45 folders,
                // calls return 20, 20 and 5 folders at skips 0, 20 and 40. Exactly 20 folders
                // costs one extra, empty call.
                if (resp.Folders.Length == resp.Folders.Take)
                    GetProfilesTreeLevel(id, nodes, profileType, folderSkip + resp.Folders.Length, fileSkip + resp.Files.Length);
            }
            // This page's files are added only after any folder-page recursion above has returned.
            // With two folder pages the list therefore holds page one's folders, then page two's
            // folders and files, then page one's files.
            if (resp.Files.Length > 0)
            {
                foreach (PathElementDto pe in resp.Files.Elements)
                {
                    var file = new FileItem(pe.Id, pe.Name, profileType);
                    nodes.Add(file);
                }
                // Files page on their own only when the folder list did not page, since a folder
                // recursion above already advanced the file skip too. For example, with Take 20,
                // 25 folders and 30 files, the first call returns 20 and 20. It then recurses at
                // skips 20 and 20, gets 5 and 10, and stops.
                if (resp.Files.Length == resp.Files.Take && !(resp.Folders.Length > 0 && resp.Folders.Length == resp.Folders.Take))
                    GetProfilesTreeLevel(id, nodes, profileType, folderSkip, fileSkip + resp.Files.Length);
            }
        }

        /// <summary>
        /// Get online profiles tree
        /// </summary>
        public Task<WebApiConnectionResult> GetOnlineProfilesTreeAsync(ProfileEdition profileType)
        {
            // Downloads a whole edition's tree from the root. The list is cleared outside the try,
            // so an edition without a key throws there and faults the task instead of returning a
            // result.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    // The list is cleared before fetching, so a failed download leaves a partial
                    // or empty tree. Callers should check the status passed to
                    // GetProfilesListComplete rather than the list alone.
                    ProfilesList[profileType].Clear();
                    // This working status is only overwritten with the final one below.
                    GetProfilesStatus status = GetProfilesStatus.gpsGetting;
                    try
                    {
                        cloudProfileApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));

                        GetProfilesTreeLevel(Guid.Empty, ProfilesList[profileType], profileType, 0, 0);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    // Any result other than Ok, whatever its cause, becomes gpsError.
                    status = result == WebApiConnectionResult.Ok ? GetProfilesStatus.gpsComplete : GetProfilesStatus.gpsError;
                    // Raised on the worker thread, not the UI thread. Handlers that touch controls
                    // must marshal the call themselves.
                    GetProfilesListComplete?.Invoke(profileType, status);
                    return result;
                });
        }

        /// <summary>
        /// Downloads a file in chunks, recursing while each chunk is full. For example, with Take
        /// 100 and a 250-byte file, chunks of 100, 100 and 50 are read at skips 0, 100 and 200 and
        /// joined in order.
        /// </summary>
        public byte[] GetStringProfileById(Guid id, ProfileEdition profileType, uint bytesSkip = 0)
        {
            // The stream collects this chunk followed by everything the later chunks return, so
            // recursion depth grows by one for each full chunk.
            byte[] result = null;
            using (var ms = new MemoryStream())
            {
                FileContentResponseDto resp = cloudProfileApiClient.GetFileContent(id, (uint)profileType, bytesSkip);
                ms.Write(resp.Data, 0, resp.Data.Length);
                // A full chunk means more may follow. A file whose size is an exact multiple of
                // Take ends with one more request past its last byte.
                if (resp.Length == resp.Take)
                {
                    // Recursion continues from the byte after this chunk.
                    var data1 = GetStringProfileById(id, profileType, bytesSkip + resp.Length);
                    ms.Write(data1, 0, data1.Length);
                }
                result = ms.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Download online profile file by ID
        /// </summary>
        public Task<WebApiConnectionResult> GetOnlineProfileByIdAsync(FileItem item)
        {
            // Fills item.Data with the downloaded bytes. On an exception the assignment never
            // happens, so item.Data keeps what it held before.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;

                    try
                    {
                        cloudProfileApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));

                        item.Data = GetStringProfileById(item.Id, item.ProfileType);

                        if (item.Data == null)
                            result = WebApiConnectionResult.NullData;
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Get ReleaseInfo
        /// </summary>
        public Task<WebApiConnectionResult> GetReleaseInfoAsync() {
            // Lists published files, filtered by a fixed category name, and stores that page in
            // ReleaseInfo, which DownloadReleaseAsync checks.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        customerPublishFilesApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        var files = customerPublishFilesApiClient.List(new ListPublishFilesRequest() {
                            Filter_CategoryFile = "PolygonX" 
                        });
                        ReleaseInfo = files;
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// Get polling list
        /// </summary>
        public Task<(WebApiConnectionResult, PollingHeaderDto[])> GetPollingListAsync(string languageID) {
            // Returns the result together with the list. The list is null after any failure.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    PollingHeaderDto[] pollList = null;
                    try
                    {
                        customerPollingApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        pollList = customerPollingApiClient.List(languageID);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return (result, pollList);
                });
        }

        /// <summary>
        /// Get polling info
        /// </summary>
        public Task<(WebApiConnectionResult, PollingDto)> GetPollingInfoAsync(string ID) {
            // Follows the same pattern as GetPollingListAsync for a single entry, and the info is
            // null after a failure.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    PollingDto pollInfo = null;
                    try
                    {
                        customerPollingApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        pollInfo = customerPollingApiClient.Info(ID);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return (result, pollInfo);
                });
        }

        /// <summary>
        /// Set polling response
        /// </summary>
        public Task<WebApiConnectionResult> SetPollingResponseAsync(PollingResponse pollingData)
        {
            // Posts the user's answers. Only an exception changes the result from Ok.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    try
                    {
                        customerPollingApiClient.CookieContainer.Add(new Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        customerPollingApiClient.SetResponse(pollingData);
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }
                    return result;
                });
        }

        /// <summary>
        /// The pair comes from the publish-files client's progress reporter and is passed through
        /// unchanged. It is raised on whatever thread that reporter uses.
        /// </summary>
        public event EventHandler<KeyValuePair<long, long>> DownloadFileProgress;

        /// <summary>
        /// Forwards the sender it receives, which is the reporter and not this manager.
        /// </summary>
        private void Progress_ProgressChanged(object sender, KeyValuePair<long, long> e) {
            DownloadFileProgress?.Invoke(sender, e);
        }

        /// <summary>
        /// Download PX release
        /// </summary>
        public Task<Tuple<WebApiConnectionResult, byte[]>> DownloadReleaseAsync(Guid Id) {
            // Returns the result together with the bytes. The bytes stay null unless the download
            // finished.
            return Task.Run(
                () =>
                {
                    var result = WebApiConnectionResult.Ok;
                    byte[] blob = null;

                    try
                    {
                        customerPublishFilesApiClient.CookieContainer.Add(new System.Net.Cookie("PAC", AccountContext.Token, "/", ".cloud.example"));
                        // A release can only be downloaded after GetReleaseInfoAsync has filled
                        // ReleaseInfo. Otherwise the result is NullID and no request is made.
                        if (ReleaseInfo != null)
                        {
                            // The handler is attached only for this download and detached after
                            // the try/catch on every path. Repeated downloads therefore do not
                            // stack duplicate progress notifications.
                            customerPublishFilesApiClient.Progress.ProgressChanged += Progress_ProgressChanged;
                            // Download returns the whole release as one array held in memory.
                            blob = customerPublishFilesApiClient.Download(Id);
                        }
                        else {
                            // Only whether ReleaseInfo is non-null is tested. The Id is sent as
                            // given.
                            result = WebApiConnectionResult.NullID;
                        }
                    }
                    catch (WebException we)
                    {
                        switch (we.Status)
                        {
                            case WebExceptionStatus.ProtocolError:
                                result = WebApiConnectionResult.WrongCode;
                                break;
                            case WebExceptionStatus.Timeout:
                                result = WebApiConnectionResult.Timeout;
                                break;
                            default:
                                result = WebApiConnectionResult.Offline;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        result = WebApiConnectionResult.UnknownError;
                    }

                    // Removing a handler that was never added, as on the NullID path, does
                    // nothing.
                    customerPublishFilesApiClient.Progress.ProgressChanged -= Progress_ProgressChanged;

                    return Tuple.Create(result, blob);
                });
        }

        /// <summary>
        /// Subscribers are notified first, then the next period begins. Because this restarts the
        /// timer, every path that delivers a result keeps the cycle alive.
        /// </summary>
        private void OnPingPongResult(EchoResult e)
        {
            // Handlers run before the timer restarts, so a slow handler also delays the start of
            // the next period.
            PingPongResult?.Invoke(this, e);
            pingPongTimer.Start();
        }

        /// <summary>
        /// The timer is stopped before the check and restarted only in OnPingPongResult. So the
        /// next check waits a full period after the previous result, and two checks never overlap
        /// even when a ping is slow.
        /// </summary>
        private void PingPongTimer_Tick(object sender, EventArgs e)
        {
            // Windows Forms timer ticks arrive on the UI thread, which is the thread
            // StartPingPongAsync needs.
            pingPongTimer.Stop();
            StartPingPongAsync();
        }

        #region IDispose
        #region IDisposable Support
        private bool disposedValue = false; // Для определения избыточных вызовов

        /// <summary>
        /// Saves queued events to disk and detaches and stops the timer, so no tick fires after
        /// disposal. The flag makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose(false) only sets the flag. Saving the queue and cleaning up the timer happen
            // only for an explicit Dispose.
            if (!disposedValue)
            {
                if (disposing)
                {
                    eventsStorage.SaveToDisk();
                    pingPongTimer.Tick -= PingPongTimer_Tick;
                    pingPongTimer.Stop();
                    pingPongTimer.Dispose();
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Runs the full cleanup. Later calls find the flag set and return without doing anything.
        /// </summary>
        public void Dispose()
        {
            // Не изменяйте этот код. Разместите код очистки выше, в методе Dispose(bool isposing).
            Dispose(true);
        }
        #endregion
        #endregion
    }
}
