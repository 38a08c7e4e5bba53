/*
 * Groups the web API clients for one server into a single account session that handles sign-in,
 * sign-out, registration, password change, token checks, customer data upload, cloud profiles,
 * releases and polling. Most operations run on a thread-pool task and turn a WebException status
 * into a WebApiConnectionResult instead of throwing. The session state (AccountContext with its
 * token, AccountActivated, the last ping answer and the next token-check time) is written under
 * _lock. UpdateServiceStates derives the two enabled flags from that state. A Windows Forms timer
 * drives a repeating ping: each tick stops the timer, pings on a background task, and the
 * continuation stores the result and restarts the timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.WebApi.Echo;
using PeldaVia.WebApi.WebApi.Registration;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using PeldaVia.WebApi.WebApi.UserAccounts;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerData;
using PeldaVia.WebApi.WebApi.CloudMaterialProfile;
using PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles;
using PeldaVia.WebApi.WebApi.Common;
using System.Windows.Forms;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PeldaVia.WebApi.WebApi.CustomerPolling;

namespace PolygonX.view.RenveraAccountManagement.Common
{


	/// <summary>
	/// Builds one client per service area in the constructor, all on the same server root, and owns
	/// a timer that Dispose releases.
	/// </summary>
	public class AccountManager : IDisposable
	{

	#region static vars
		/// <summary>
		/// One hour: after each SetCookieAsync or successful AuthorizeAsync, IsCookieSetTime
		/// reports false until this much time has passed.
		/// </summary>
		private static readonly TimeSpan CookieSetPeriod = new TimeSpan(1, 0, 0);
		/// <summary>
		/// 60,000 ms between the end of one ping and the start of the next, because the timer is
		/// stopped while each ping runs.
		/// </summary>
		private static readonly int PingPongPeriod = 1 * 60 * 1000;
	#endregion

		/// <summary>
		/// _lock guards the session fields and the flags derived from them; _lockVer separately
		/// guards the PreviousVersionPX comparison, so version checks never wait on a network call
		/// made under _lock.
		/// </summary>
		private readonly object _lock = new object();
		private readonly object _lockVer = new object();

		/// <summary>
		/// gpsNone before any fetch, gpsGetting while GetOnlineProfilesTreeAsync runs, then
		/// gpsComplete or gpsError when it ends.
		/// </summary>
		public enum GetProfilesStatusType : int { gpsNone = 0, gpsGetting = 1, gpsComplete = 2, gpsError = 3 }

		/// <summary>
		/// Raised from inside the Task.Run body, so handlers run on a thread-pool thread and must
		/// marshal any UI work themselves.
		/// </summary>
		public event EventHandler<GetProfilesStatusType> GetProfilesListComplete;

	#region private vars
		/// <summary>
		/// Resolves to the Windows Forms timer, because System.Threading is not imported; its Tick
		/// is delivered through the message loop of the thread that started it.
		/// </summary>
		private Timer pingPongTimer;

		private EchoApiClient echoApiClient;
		private RegistrationApiClient regApiClient;
		private UserAccountsApiClient accountsApiClient;
		private CustomerDataApiClient customerApiClient;
		private CloudMaterialProfileApiClient cloudProfileApiClient;
		private CustomerPublishFilesApiClient customerPublishFilesApiClient;
		private CustomerPollingApiClient customerPollingApiClient;


		/// <summary>
		/// MinValue makes the first IsCookieSetTime call return true, and DeAuthorizeAsync restores
		/// that value.
		/// </summary>
		private DateTime nextCookieSetTime { get; set; } = DateTime.MinValue;
		/// <summary>
		/// The service's host root; the environment variable POLYGONX_SERVER points the program at
		/// another server, e.g. http://127.0.0.1:5000.
		/// </summary>
		private readonly string SERVER_ADDRESS = Environment.GetEnvironmentVariable("POLYGONX_SERVER") ?? "https://service.example";
		/// <summary>
		/// Starting at Offline keeps NetworkServicesEnabled false until a ping or a sign-in reports
		/// Online.
		/// </summary>
		private EchoResult lastEchoResult = EchoResult.Offline;
	#endregion

		/// <summary>
		/// Filled by GetReleaseInfoAsync; while it is null, DownloadReleaseAsync returns NullID
		/// without contacting the server.
		/// </summary>
		public PageableReadOnlyCollection<PublishFileHeaderDto> ReleaseInfo { get; set; }

		public bool NetworkServicesEnabled { get; set; }
		public bool TasksSlicingEnabled { get; set; }
		public bool AccountActivated { get; private set; }
		public bool PathColorsByMotionType { get; set; }
		public bool AllowShadersUse { get; set; }
		public bool SpeedOptimization { get; set; }

#region public vars
		public Guid SystemID { get; private set; } = Guid.Empty;

		/// <summary>
		/// Computed once, when the object is constructed.
		/// </summary>
		public string VersionOS { get; private set; } = string.Format("{0} {1} {2} ({3})", utils.OSVersionInfo.Name, utils.OSVersionInfo.Edition, utils.OSVersionInfo.OSBits, utils.OSVersionInfo.VersionString);
		public string PreviousVersionPX { get; private set; } = string.Empty;
		public string VersionPX { get; private set; } = Program.PX_VERSION;
		/// <summary>
		/// Packs major.minor.patch into one integer, for example "2.3.15" gives 20000 + 3000 + 15 =
		/// 23015; the version must have at least three dot-separated integer parts or construction
		/// throws.
		/// </summary>
		public int IntVersionPX { get; } = 10000 * int.Parse(Program.PX_VERSION.Split('.')[0]) + 1000 * int.Parse(Program.PX_VERSION.Split('.')[1]) + int.Parse(Program.PX_VERSION.Split('.')[2]); 


		public bool LeftButtonCamera { get; set; } = true;
		public bool ShowInfoMessages { get; set; } = true;
		public bool UseAutopositionAfterRotate { get; set; } = true;
		public bool CheckOutOfTable { get; set; } = true;
		public bool AllowAdviceService { get; set; } = true;
		public bool AllowModelsOpacity { get; set; } = true;
		public event EventHandler<EchoResult> PingPongResult;

		/// <summary>
		/// Replaced as a whole object, never changed in place, by sign-in, token check,
		/// registration and sign-out.
		/// </summary>
		public AccountContext AccountContext { get; private set; } = AccountContext.Empty;
#endregion

		/// <summary>
		/// Makes no network call; the timer is created but not started, and OnPingPongResult starts
		/// it only after a StartPingPong method has been called.
		/// </summary>
		public AccountManager(bool accountActivated, Guid systemID, string prevVersionPX, AccountContext accountContext)
		{
			this.echoApiClient = new EchoApiClient(SERVER_ADDRESS);
			this.regApiClient = new RegistrationApiClient(SERVER_ADDRESS);
			this.accountsApiClient = new UserAccountsApiClient(SERVER_ADDRESS);
			this.customerApiClient = new CustomerDataApiClient(SERVER_ADDRESS);
			this.cloudProfileApiClient = new CloudMaterialProfileApiClient(SERVER_ADDRESS);
			this.customerPublishFilesApiClient = new CustomerPublishFilesApiClient(SERVER_ADDRESS);
			this.customerPollingApiClient = new CustomerPollingApiClient(SERVER_ADDRESS);

			this.AccountActivated = accountActivated;

			this.SystemID = systemID;
			this.AccountContext = accountContext;
			this.PreviousVersionPX = prevVersionPX;

			this.pingPongTimer = new Timer();
			this.pingPongTimer.Interval = PingPongPeriod;
			this.pingPongTimer.Tick += PingPongTimer_Tick;
		}

		/// <summary>
		/// Sets activation locally, with no server call; NetworkServicesEnabled still also needs
		/// the last ping to have been Online.
		/// </summary>
		public void Activate() { lock(this._lock) { this.AccountActivated = true; UpdateServiceStates(); } }

		/// <summary>
		/// Slicing needs an activated account; the network services (update check, logout) need
		/// it and the server's answer to the last ping or sign-in too.
		/// </summary>
		private void UpdateServiceStates()
		{
			// Every caller runs this under _lock right after changing AccountActivated or
			// lastEchoResult, so both flags are recomputed together.
			this.TasksSlicingEnabled = this.AccountActivated;
			this.NetworkServicesEnabled = this.AccountActivated && this.lastEchoResult == EchoResult.Online;
		}

		/// <summary>
		/// Hands the session token to a client as the PAC cookie of the server's own address.
		/// </summary>
		private void AddSessionCookie(BaseWebApiAdapter client)
		{
			// The cookie is bound to the server root URI, so the container sends it with each
			// request this client makes to that host.
			client.CookieContainer.Add(new Uri(SERVER_ADDRESS), new Cookie("PAC", this.AccountContext.Token));
		}
		/// <summary>
		/// True before any token check or sign-in, after DeAuthorizeAsync, and once an hour has
		/// passed since the last SetCookieAsync or AuthorizeAsync.
		/// </summary>
		public bool IsCookieSetTime() { lock(this._lock) { return (DateTime.Now > this.nextCookieSetTime); } }
		/// <summary>
		/// PreviousVersionPX comes from the constructor; until ActualizeVersionInfo copies
		/// VersionPX into it, this returns true and IsCurrentVersionPXSaveTime returns false, and
		/// afterwards the reverse.
		/// </summary>
		public bool IsCustomerDataSetTime() { lock(this._lockVer) { return (VersionPX != PreviousVersionPX); } }
		public bool IsCurrentVersionPXSaveTime() { lock(this._lockVer) { return (VersionPX == PreviousVersionPX); } }
		public void ActualizeVersionInfo() { lock(this._lockVer) { this.PreviousVersionPX = VersionPX; } }


		/// <summary>
		/// Blocks the caller for the ping, then records the result and starts the timer; call it on
		/// the thread that should own the timer.
		/// </summary>
		public void StartPingPong()
		{
			EchoResult res = this.Echo();
			OnPingPongResult(res);
		}

		/// <summary>
		/// TaskScheduler.FromCurrentSynchronizationContext throws when the calling thread has no
		/// synchronization context, so call this from the UI thread; timer ticks already run there.
		/// </summary>
		public void StartPingPongAsync()
		{
			var task = this.EchoAsync();
			task.ContinueWith(x =>
			{
				OnPingPongResult(x.Result);
			}, TaskScheduler.FromCurrentSynchronizationContext());
		}

		public EchoResult Echo()
		{
			EchoResult res = EchoResult.Online;
			// Online only when IsPingDone returns true; any other answer counts as Offline.
			if(!this.echoApiClient.IsPingDone())
				res = EchoResult.Offline;

			return res;
		}

		public Task<EchoResult> EchoAsync()
		{
			// Performs the same check as Echo, but on a thread-pool thread so the UI thread is not
			// blocked.
			return Task.Run<EchoResult>(() =>
			{
				EchoResult res = EchoResult.Online;
				if(!this.echoApiClient.IsPingDone())
					res = EchoResult.Offline;

				return res;
			});
		}



		/// <summary>
		/// Checks the stored token with the server. If the account is still registered,
		/// AccountContext is rebuilt from the PAC cookie now in the container. Otherwise the
		/// context is cleared to an empty ID and the thrown exception becomes UnknownError.
		/// AccountActivated and lastEchoResult are left unchanged.
		/// </summary>
		public Task<WebApiConnectionResult> SetCookieAsync()
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				var result = WebApiConnectionResult.Ok;

				try
				{
					AddSessionCookie(this.accountsApiClient);

					// запрос на подтв. - если неудачно, то будет исключение
					var addInfoResp = this.accountsApiClient.GetUserInfo();
					if(addInfoResp.UserInfo.IsRegistered)
					{
						// Reads the PAC cookie from the container rather than from AccountContext,
						// so any value the response set replaces the old token and its expiry.
						CookieCollection cookieCollection = this.accountsApiClient.CookieContainer.GetCookies(new Uri(SERVER_ADDRESS));
						Cookie cookie = cookieCollection["PAC"];
						lock(this._lock) { this.AccountContext = new AccountContext(addInfoResp.UserInfo.Id, addInfoResp.UserInfo.FullName, cookie.Value, cookie.Expires); }
					}
					else
					{
						lock(this._lock) { this.AccountContext = new AccountContext(Guid.Empty); }
						// Caught by the general catch below, so an expired session comes back as
						// UnknownError with the context already cleared.
						throw new ApplicationException("Session closed or token expired");
					}

				}
				catch(WebException webEx)
				{
					// ProtocolError means the server answered with an error status, which here
					// means a rejected token; Timeout is kept apart, and every other status (name
					// lookup, refused connection) counts as Offline.
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCredentials;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				// Runs after success and after every failure, so even a failed check waits an hour
				// before IsCookieSetTime is true again.
				lock(this._lock)
				{
					this.nextCookieSetTime = DateTime.Now.Add(CookieSetPeriod);
				}

				return result;
			});
		}

		/// <summary>
		/// On success, one lock sets the context and token, activation, an Online ping state, both
		/// flags and the next check time; on any failure, no session state changes.
		/// </summary>
		public Task<WebApiConnectionResult> AuthorizeAsync(LoginParams loginParams)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					// The login response places the PAC cookie into this client's container, and
					// the token is read back from there below.
					UserInfoResponse userResponse = this.accountsApiClient.Authorize(loginParams.Login, loginParams.Password);
					if(!userResponse.UserInfo.IsRegistered)
						throw new Exception("Unexpected_(IsRegistered == false)");

					CookieCollection cookieCollection = this.accountsApiClient.CookieContainer.GetCookies(new Uri(SERVER_ADDRESS));
					Cookie cookie = cookieCollection["PAC"];
					lock(this._lock)
					{
						this.AccountContext = new AccountContext(userResponse.UserInfo.Id, userResponse.UserInfo.FullName, cookie.Value, cookie.Expires);
						this.AccountActivated = true;
						this.lastEchoResult = EchoResult.Online;
						UpdateServiceStates();
						this.nextCookieSetTime = DateTime.Now.Add(CookieSetPeriod);
					}
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.WrongCredentials; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// On success, clears the context, deactivates, and resets the check time to MinValue so
		/// IsCookieSetTime is true at once; lastEchoResult is kept.
		/// </summary>
		public Task<WebApiConnectionResult> DeAuthorizeAsync()
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					DeauthorizeResponse deauthResponse = this.accountsApiClient.Deauthorize();
					if(!deauthResponse.Deauthorized)
						throw new Exception("Unexpected_(Deauthorized == false)");

					CookieCollection cookieCollection = this.accountsApiClient.CookieContainer.GetCookies(new Uri(SERVER_ADDRESS));
					Cookie cookie = cookieCollection["PAC"];
					lock(this._lock)
					{
						this.AccountContext = PolygonX.view.RenveraAccountManagement.Common.AccountContext.Empty;
						this.AccountActivated = false;
						UpdateServiceStates();
						this.nextCookieSetTime = DateTime.MinValue;
					}
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.WrongCredentials; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// On success, the context holds only the new account ID with no token;
		/// ConfirmRegistrationAsync needs that ID. ProtocolError is reported as AccountExist.
		/// </summary>
		public Task<WebApiConnectionResult> RegisterAsync(RegistrationParams registerParams)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					var regResult = this.regApiClient.StartOnlineRegistrationCustomer(new StartOnlineRegistrationRequest()
					{
						Email = registerParams.EMail,
						FullName = registerParams.FullName,
						Phone = registerParams.Phone,
						LegalForm = registerParams.LegalForm,
						LegalName = registerParams.LegalName,
						LegalOccupation = registerParams.LegalOccupation,
						Locale = registerParams.Locale,
						Config = registerParams.Config
					});

					lock(this._lock) { this.AccountContext = new AccountContext(regResult.UserInfo.Id); }
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.AccountExist; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// Needs the context set by RegisterAsync; a null or empty context gives UnknownError
		/// without any server call.
		/// </summary>
		public Task<WebApiConnectionResult> ConfirmRegistrationAsync(string confCode)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					// The confirm request runs while holding _lock, so any other writer of the
					// session state waits for the whole round trip.
					lock(this._lock)
					{
						if(this.AccountContext == null || this.AccountContext == AccountContext.Empty)
							throw new ApplicationException("AccountContext error (null or empty)");

						RegistrationResultDto regResult = this.regApiClient.ConfirmRegistrationCustomer(AccountContext.AccountID, confCode);
					}
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						// Here an error status from the server means the code was rejected.
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.WrongCode; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}



		/// <summary>
		/// Starts a password reset by e-mail; no session cookie is sent and no local state changes.
		/// ProtocolError is reported as AccountNotExist.
		/// </summary>
		public Task<WebApiConnectionResult> ChangePasswordAsync(string email)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					this.regApiClient.StartChangePassword(email);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.AccountNotExist; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// Completes the reset with the e-mailed code; ProtocolError is reported as WrongCode, and
		/// no local state changes.
		/// </summary>
		public Task<WebApiConnectionResult> ConfirmChangePasswordAsync(string email, string code)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					this.regApiClient.ConfirmChangePassword(email, code);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.WrongCode; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// Sends SystemID, VersionOS and the program version. It does not call
		/// ActualizeVersionInfo, so the caller decides when the version pair is marked as sent.
		/// </summary>
		public Task<WebApiConnectionResult> SetCustomerDataAsync()
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					AddSessionCookie(this.customerApiClient);
					this.customerApiClient.SetCustomerData(this.SystemID, this.VersionOS, Program.PX_VERSION);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case WebExceptionStatus.ProtocolError: result = WebApiConnectionResult.WrongCode; break;
						case WebExceptionStatus.Timeout: result = WebApiConnectionResult.Timeout; break;
						default: result = WebApiConnectionResult.Offline; break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}



		/// <summary>
		/// Written from the worker thread without a lock; GetProfilesListComplete reports the final
		/// value.
		/// </summary>
		public GetProfilesStatusType GetProfilesStatus { get; private set; } = GetProfilesStatusType.gpsNone;
		/// <summary>
		/// The same list instance is kept for the object's life; each fetch clears it and fills it
		/// in place, so a reader during gpsGetting sees a partial tree.
		/// </summary>
		public List<TreeItem> ProfilesList { get; private set; } = new List<TreeItem>();

		/// <summary>
		/// Builds one folder level depth first: folders, each with its whole subtree, then files,
		/// then the next page of the same folder. It runs synchronously, expects the caller to have
		/// set the session cookie, and lets exceptions reach the caller, leaving nodes partly
		/// filled.
		/// </summary>
		public void GetProfilesTreeLevel(Guid id, List<TreeItem> nodes, uint folderSkip = 0, uint fileSkip = 0)
		{
			// GetOnlineProfilesTreeAsync passes Guid.Empty here for the root.
			FolderContentResponseDto content = this.cloudProfileApiClient.GetFolderContent(id, folderSkip, fileSkip);

			if(content.Folders.Length > 0)
			{
				foreach(PathElementDto dto in content.Folders.Elements)
				{
					DirItem dir = new DirItem(dto.Id, dto.Name);

					nodes.Add(dir);

					// Subfolders are fetched from their own first page. Recursion depth follows
					// the depth of the server's folder tree.
					GetProfilesTreeLevel(dto.Id, dir.Nodes, 0, 0);
				}
			}

			if(content.Files.Length > 0)
			{
				foreach(PathElementDto dto in content.Files.Elements)
				{
					FileItem file = new FileItem(dto.Id, dto.Name);
					nodes.Add(file);
				}
			}

			// A full page (Length equal to Take) of folders or of files may mean more remain, so the
			// same folder is asked again from the next offsets of both. For example, with Take 50
			// and 50 folders returned, the next call starts at folderSkip + 50; a list already at
			// its end answers an empty page.
			if((content.Folders.Length > 0 && content.Folders.Length == content.Folders.Take) || (content.Files.Length > 0 && content.Files.Length == content.Files.Take))
			{
				// Both offsets advance together; for example, with Take 50, 10 folders and 50
				// files, the next call asks folders from offset 10 and files from offset 50.
				GetProfilesTreeLevel(id, nodes, folderSkip + content.Folders.Length, fileSkip + content.Files.Length);
			}
		}

		/// <summary>
		/// Fetches the whole tree starting at the root. ProtocolError is reported as WrongCode, and
		/// the status and event report the outcome whether it succeeded or failed.
		/// </summary>
		public Task<WebApiConnectionResult> GetOnlineProfilesTreeAsync()
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				// Cleared before the status changes, so a failed fetch leaves whatever nodes were
				// added before the error.
				this.ProfilesList.Clear();

				GetProfilesStatus = GetProfilesStatusType.gpsGetting;

				try
				{

					AddSessionCookie(this.cloudProfileApiClient);
					GetProfilesTreeLevel(Guid.Empty, this.ProfilesList);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				GetProfilesStatus = result == WebApiConnectionResult.Ok ? GetProfilesStatusType.gpsComplete : GetProfilesStatusType.gpsError;

				// Invoked on the thread-pool thread after ProfilesList and GetProfilesStatus hold
				// their final values.
				GetProfilesListComplete?.Invoke(this, GetProfilesStatus);

				return result;
			});
		}



		/// <summary>
		/// Reads a file in chunks, one recursive call per chunk, appending each chunk to the
		/// previous bytes. A chunk whose Length equals Take triggers a request from bytesSkip +
		/// Length. For example, with Take 4096 and a 10000-byte file, the chunks are 4096, 4096 and
		/// 1808, and the third stops the recursion. A file that is an exact multiple of Take ends
		/// with one empty request.
		/// </summary>
		public byte[] GetStringProfileById(Guid id, uint bytesSkip = 0)
		{
			byte[] buf = null;

			using(MemoryStream memStream = new MemoryStream())
			{
				FileContentResponseDto fileContent = this.cloudProfileApiClient.GetFileContent(id, bytesSkip);
				memStream.Write(fileContent.Data, 0, fileContent.Data.Length);
				if(fileContent.Length == fileContent.Take)
				{
					var data = GetStringProfileById(id, bytesSkip + fileContent.Length);
					memStream.Write(data, 0, data.Length);
				}

				buf = memStream.ToArray();
			}

			return buf;
		}

		/// <summary>
		/// On success, stores the bytes in item.Data; on failure, the assignment never runs and
		/// item.Data keeps its earlier value.
		/// </summary>
		public Task<WebApiConnectionResult> GetOnlineProfileByIdAsync(FileItem item)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					AddSessionCookie(this.cloudProfileApiClient);
					item.Data = GetStringProfileById(item.Id, 0);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}



		/// <summary>
		/// Lists published files in the "PolygonX" category; on failure, ReleaseInfo keeps its
		/// earlier value, including null.
		/// </summary>
		public Task<WebApiConnectionResult> GetReleaseInfoAsync()
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					AddSessionCookie(this.customerPublishFilesApiClient);
					var release = this.customerPublishFilesApiClient.List(new ListPublishFilesRequest()
					{
						Filter_CategoryFile = "PolygonX"
					});

					this.ReleaseInfo = release;
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// The list stays null unless the call succeeds, and res tells why it is missing.
		/// </summary>
		public Task<(WebApiConnectionResult res, PollingHeaderDto[] list)> GetPollingListAsync(string languageID)
		{
			return Task.Run<(WebApiConnectionResult res, PollingHeaderDto[] list)>(() =>
			{
				(WebApiConnectionResult res, PollingHeaderDto[] list) result = (WebApiConnectionResult.Ok, null);

				try
				{
					AddSessionCookie(this.customerPollingApiClient);
					result.list = this.customerPollingApiClient.List(languageID);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result.res = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result.res = WebApiConnectionResult.Timeout;
							break;

						default:
							result.res = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result.res = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// polldto stays null unless the call succeeds.
		/// </summary>
		public Task<(WebApiConnectionResult res, PollingDto polldto)> GetPollingInfoAsync(string ID)
		{
			return Task.Run<(WebApiConnectionResult res, PollingDto polldto)>(() =>
			{
				(WebApiConnectionResult res, PollingDto polldto) result = (WebApiConnectionResult.Ok, null);

				try
				{
					AddSessionCookie(this.customerPollingApiClient);
					result.polldto = this.customerPollingApiClient.Info(ID);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result.res = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result.res = WebApiConnectionResult.Timeout;
							break;

						default:
							result.res = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result.res = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// Sends the poll answers with the session cookie; ProtocolError is reported as WrongCode.
		/// </summary>
		public Task<WebApiConnectionResult> SetPollingResponseAsync(PollingResponse pollingData)
		{
			return Task.Run<WebApiConnectionResult>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;

				try
				{
					AddSessionCookie(this.customerPollingApiClient);
					this.customerPollingApiClient.SetResponse(pollingData);
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				return result;
			});
		}

		/// <summary>
		/// Needs ReleaseInfo to have been loaded, but Id is not checked against its entries. The
		/// returned tuple holds the result and the bytes, which are null unless the download
		/// succeeded.
		/// </summary>
		public Task<Tuple<WebApiConnectionResult, byte[]>> DownloadReleaseAsync(Guid Id)
		{
			return Task.Run<Tuple<WebApiConnectionResult, byte[]>>(() =>
			{
				WebApiConnectionResult result = WebApiConnectionResult.Ok;
				byte[] buffer = null;

				try
				{
					AddSessionCookie(this.customerPublishFilesApiClient);
					if(this.ReleaseInfo != null)
					{
						// Subscribed just before the download so that DownloadFileProgress
						// forwards its reports.
						this.customerPublishFilesApiClient.Progress.ProgressChanged += Progress_ProgressChanged;
						buffer = this.customerPublishFilesApiClient.Download(Id);
					}
					else
						result = WebApiConnectionResult.NullID;
				}
				catch(WebException webEx)
				{
					switch(webEx.Status)
					{
						case System.Net.WebExceptionStatus.ProtocolError:
							result = WebApiConnectionResult.WrongCode;
							break;

						case System.Net.WebExceptionStatus.Timeout:
							result = WebApiConnectionResult.Timeout;
							break;

						default:
							result = WebApiConnectionResult.Offline;
							break;
					}
				}
				catch(Exception)
				{
					result = WebApiConnectionResult.UnknownError;
				}

				// Outside the try, so the handler is removed on every path; removing a handler
				// that was never added, as in the NullID case, does nothing.
				this.customerPublishFilesApiClient.Progress.ProgressChanged -= Progress_ProgressChanged;

				return new Tuple<WebApiConnectionResult, byte[]>(result, buffer);
			});
		}


		/// <summary>
		/// The pair is forwarded as received, on whatever thread the client reports progress from.
		/// </summary>
		public event EventHandler<KeyValuePair<long, long>> DownloadFileProgress;

		void Progress_ProgressChanged(object sender, KeyValuePair<long, long> e)
		{
			DownloadFileProgress?.Invoke(sender, e);
		}


		#region Timer events

		/// <summary>
		/// Runs on the thread that owns the timer. Restarting the timer only here makes the next
		/// tick come one period after this result, never during a pending ping.
		/// </summary>
		private void OnPingPongResult(EchoResult e)
		{
			lock(this._lock) { this.lastEchoResult = e; UpdateServiceStates(); }
			if(this.PingPongResult != null)
				this.PingPongResult(this, e);
			this.pingPongTimer.Start();
		}

		private void PingPongTimer_Tick(object sender, EventArgs e)
		{
			// Stopped first so that no further tick fires while the background ping is pending.
			this.pingPongTimer.Stop();
			StartPingPongAsync();
		}

		#endregion

		#region IDisposable Support
		private bool disposedValue = false;

		/// <summary>
		/// Only the timer is released; disposedValue makes later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!disposedValue)
			{
				if(disposing)
				{
					// Unsubscribing before Stop and Dispose keeps a tick already queued from
					// starting another ping.
					this.pingPongTimer.Tick -= PingPongTimer_Tick;
					this.pingPongTimer.Stop();
					this.pingPongTimer.Dispose();
				}

				disposedValue = true;
			}
		}

		/// <summary>
		/// Calls Dispose(true); a second call does nothing because disposedValue is already set.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
	}
}
