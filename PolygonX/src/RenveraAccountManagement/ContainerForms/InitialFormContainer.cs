/*
 * Runs a dimmed, borderless overlay window that hosts one owned CommonForm, and drives the login,
 * password reset, online registration, feedback, update, polling and model transformation dialogs
 * through it. PrepareForm empties the CommonForm, builds the user control for the requested
 * InitialFormType, subscribes to its events and sizes the CommonForm to it. ShowChildForm then
 * positions and shows it. Control event handlers call GlobalAccountManager asynchronously and
 * either move to the next step by calling PrepareForm and ShowChildForm again, or close the
 * overlay. Transformation controls' events are re-raised through this form's public events. The
 * Set* methods must follow the PrepareForm call that created the matching control.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PolygonX.view.utils;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.RenveraAccountManagement.FormResolver;
using PolygonX.view.TransformationForms;
using PolygonX.model;
using PolygonX.view.ServiceForms;
using PolygonX.view.ServiceForms.Utils;
using System.Globalization;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using PolygonX.view.ServiceForms.PollingForms;
using PolygonX.view.VelraNixCommon;
using System.Threading.Tasks;
using NLog;

namespace PolygonX.view.RenveraAccountManagement.ContainerForms
{
	public partial class InitialFormContainer : Form
	{
		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

		// locations of common form
		private WindowLocationType locationType;
		/// <summary>
		/// Uppercased two-letter ISO code of the UI culture, for example "EN" for an English UI; it
		/// is sent as the registration locale.
		/// </summary>
		private string regLanguage = string.Empty;

		// controls
		#region controls
		private CommonForm commonForm;
		/// <summary>
		/// Each step control stays referenced here after PrepareForm removes it from the
		/// CommonForm, so later steps can still read its values, for example rpLogin.UserLogin in
		/// the confirmation step.
		/// </summary>
		private LoginFormControl loginFormNormal;
		private ResetPassLoginControl rpLogin;
		private ResetPassConfirmControl rpConfirm;
		private ResetPassFinishControl rpFinish;
		private OnlineRegStep1Control onlineRegStep1;
		private OnlineRegStep2Control onlineRegStep2;
		private OnlineRegStep3Control onlineRegStep3;
		private OnlineRegStatusControl onlineRegStatus;
		private OnlineRegAccountExistControl onlineRegAccountExist;
		private OnlineRegConfirmControl onlineRegConfirm;
		private OnlineRegFinishControl onlineRegFinish;
		private AboutControl about;
		private FeedbackControl feedback;
		private PXUpdateControl updatePX;
		private ReleaseInfoControl releaseInfo;
		private ScaleControl scale;
		private RotateControl rotate;
		private CopyControlV2 copy;
		private MirrorControl mirror;
		private ZOffsetControl offset;
		private PollingControl polling;
		private AdviceControl advice;
		private TimeCalculateControl time;
		#endregion

		// events
		public event EventHandler OfflineRegisterClick;
		/// <summary>
		/// Raised only when the login step is reached from the registration finish control; it
		/// carries the printer list chosen in registration step 3.
		/// </summary>
		public event UsedPrintersListChanged UsedPrintersListChanged;
		public event EventHandler<DialogResult> TransformationClosed;
		public event EventHandler<TransformationAxis> TransformationAxisChanged;
		public event EventHandler<Coord3D> TransformationValueChanged;
		public event EventHandler TransformationReset;

		/// <summary>
		/// InitializeComponent runs before commonForm is created, so resize events raised while the
		/// designer sets ClientSize find commonForm null; OnMove and OnSizeChanged check for that.
		/// </summary>
		public InitialFormContainer()
		{
			InitializeComponent();

			// initialize language
			regLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant();

			// initialize back form params
			Opacity = 0.6;
			// Replaces the designer's Gainsboro; together with the 0.6 opacity this gives the
			// dimmed backdrop behind the CommonForm.
			BackColor = Color.FromArgb(48, 48, 48);

			// common form
			commonForm = new CommonForm();
			// Closing the CommonForm by hand closes this overlay as well; see Lf_FormClosed.
			commonForm.FormClosed += Lf_FormClosed;
		}

		private void CloseClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Swaps the single control shown in the CommonForm. Layout is suspended, the old control
		/// is cleared, the new one is created with Dock Fill, and the CommonForm takes the
		/// control's designed size. Only locationType is stored here; the position is applied later
		/// by ShowChildForm, OnMove or OnSizeChanged. An InitialFormType value with no case leaves
		/// the CommonForm empty.
		/// </summary>
		public void PrepareForm(InitialFormType formType, WindowLocationType location)
		{
			locationType = location;

			// initialize common form
			commonForm.SuspendLayout();
			// Clear removes the previous step's control from the form, but its field keeps the
			// reference.
			commonForm.Controls.Clear();

			switch (formType)
			{
			case InitialFormType.iftLoginNormal:
				loginFormNormal = new LoginFormControl();
				loginFormNormal.Dock = DockStyle.Fill;
				loginFormNormal.PasswordLostClick += Lf_PasswordLostClick;
				loginFormNormal.RegistrationClick += Lf_RegistrationClick;
				loginFormNormal.LoginClick += Lf_LoginClick;
				commonForm.Size = loginFormNormal.Size;
				commonForm.Controls.Add(loginFormNormal);
				loginFormNormal.Focus();
				break;

			case InitialFormType.iftPassChangeLogin:
				rpLogin = new ResetPassLoginControl();
				rpLogin.Dock = DockStyle.Fill;
				rpLogin.PasswordExistClick += Rpl_PasswordExistClick;
				rpLogin.ResetPasswordClick += Rpl_ResetPasswordClick;
				rpLogin.RegistrationClick += Lf_RegistrationClick;
				commonForm.Size = rpLogin.Size;
				commonForm.Controls.Add(rpLogin);
				rpLogin.Focus();
				break;

			case InitialFormType.iftPassChangeConfirm:
				rpConfirm = new ResetPassConfirmControl();
				rpConfirm.Dock = DockStyle.Fill;
				rpConfirm.ResetPasswordConfirmClick += Rpc_ResetPasswordConfirmClick;
				commonForm.Size = rpConfirm.Size;
				commonForm.Controls.Add(rpConfirm);
				rpConfirm.Focus();
				break;

			case InitialFormType.iftPassChangeFinish:
				rpFinish = new ResetPassFinishControl();
				rpFinish.Dock = DockStyle.Fill;
				rpFinish.LoginClick += Common_LoginClick;
				commonForm.Size = rpFinish.Size;
				commonForm.Controls.Add(rpFinish);
				rpFinish.Focus();
				break;

			case InitialFormType.iftOnlineRegStep1:
				onlineRegStep1 = new OnlineRegStep1Control();
				onlineRegStep1.Dock = DockStyle.Fill;
				onlineRegStep1.LoginClick += Common_LoginClick;
				onlineRegStep1.ContinueClick += OnlineRegStep1_ContinueClick;
				commonForm.Size = onlineRegStep1.Size;
				commonForm.Controls.Add(onlineRegStep1);
				onlineRegStep1.Focus();
				break;

			case InitialFormType.iftOnlineRegStep2:
				onlineRegStep2 = new OnlineRegStep2Control();
				onlineRegStep2.Dock = DockStyle.Fill;
				onlineRegStep2.LoginClick += Common_LoginClick;
				onlineRegStep2.ContinueClick += OnlineRegStep2_ContinueClick;
				commonForm.Size = onlineRegStep2.Size;
				commonForm.Controls.Add(onlineRegStep2);
				onlineRegStep2.Focus();
				break;

			case InitialFormType.iftOnlineRegStep3:
				onlineRegStep3 = new OnlineRegStep3Control();
				onlineRegStep3.Dock = DockStyle.Fill;
				onlineRegStep3.RegisterClick += OnlineReg_RegisterClick;
				commonForm.Size = onlineRegStep3.Size;
				commonForm.Controls.Add(onlineRegStep3);
				onlineRegStep3.Focus();
				break;

			case InitialFormType.iftOnlineRegStatus:
				onlineRegStatus = new OnlineRegStatusControl();
				onlineRegStatus.Dock = DockStyle.Fill;
				onlineRegStatus.RegisterClick += OnlineReg_RegisterClick;
				onlineRegStatus.OfflineRegisterClick += OnlineRegStatus_OfflineRegisterClick;
				commonForm.Size = onlineRegStatus.Size;
				commonForm.Controls.Add(onlineRegStatus);
				onlineRegStatus.Focus();
				break;

			case InitialFormType.iftOnlineRegAccountExist:
				onlineRegAccountExist = new OnlineRegAccountExistControl();
				onlineRegAccountExist.Dock = DockStyle.Fill;
				onlineRegAccountExist.LoginClick += Common_LoginClick;
				onlineRegAccountExist.PasswordResetClick += Lf_PasswordLostClick;
				onlineRegAccountExist.ChangeRegEMailClick += Lf_RegistrationClick;
				commonForm.Size = onlineRegAccountExist.Size;
				commonForm.Controls.Add(onlineRegAccountExist);
				onlineRegAccountExist.Focus();
				break;

			case InitialFormType.iftOnlineRegConfirm:
				onlineRegConfirm = new OnlineRegConfirmControl();
				onlineRegConfirm.Dock = DockStyle.Fill;
				onlineRegConfirm.ConfirmationClick += OnlineRegConfirm_ConfirmationClick;
				commonForm.Size = onlineRegConfirm.Size;
				commonForm.Controls.Add(onlineRegConfirm);
				onlineRegConfirm.Focus();
				break;

			case InitialFormType.iftOnlineRegFinish:
				onlineRegFinish = new OnlineRegFinishControl();
				onlineRegFinish.Dock = DockStyle.Fill;
				onlineRegFinish.LoginClick += Common_LoginClick;
				commonForm.Size = onlineRegFinish.Size;
				commonForm.Controls.Add(onlineRegFinish);
				onlineRegFinish.Focus();
				break;

			case InitialFormType.iftAbout:
				about = new AboutControl();
				about.Dock = DockStyle.Fill;
				commonForm.Size = about.Size;
				commonForm.Controls.Add(about);
				about.Focus();
				break;

			case InitialFormType.iftFeedback:
				feedback = new FeedbackControl();
				feedback.Dock = DockStyle.Fill;
				feedback.Closing += CloseClick;
				feedback.FeedbackSend += Feedback_FeedbackSend;

				commonForm.Size = feedback.Size;
				commonForm.Controls.Add(feedback);
				feedback.Focus();
				break;

			case InitialFormType.iftUpdatePX:
				updatePX = new PXUpdateControl();
				updatePX.Dock = DockStyle.Fill;
				updatePX.SkipClick += CloseClick;
				commonForm.Size = updatePX.Size;
				commonForm.Controls.Add(updatePX);
				updatePX.Focus();
				break;

			case InitialFormType.iftReleaseInfo:
				releaseInfo = new ReleaseInfoControl();
				releaseInfo.Dock = DockStyle.Fill;
				releaseInfo.ConfirmClick += CloseClick;
				commonForm.Size = releaseInfo.Size;
				commonForm.Controls.Add(releaseInfo);
				releaseInfo.Focus();
				break;

			case InitialFormType.iftScale:
				// initialize scale control
				scale = new ScaleControl();
				// The relayed transformation events pass this control as sender, so its Tag
				// identifies which transformation raised them.
				scale.Tag = InitialFormType.iftScale;
				scale.Dock = DockStyle.Fill;
				scale.Closing += TransClosing;
				scale.AxisChanged += TransAxisChanged;
				scale.ValueChanged += TransValueChanged;
				scale.TransformationReset += TransReset;
				commonForm.Size = scale.Size;
				commonForm.Controls.Add(scale);
				scale.Focus();
				break;

			case InitialFormType.iftRotate:
				// initialize rotation control
				rotate = new RotateControl();
				rotate.Tag = InitialFormType.iftRotate;
				rotate.Dock = DockStyle.Fill;
				rotate.Closing += TransClosing;
				rotate.AxisChanged += TransAxisChanged;
				rotate.ValueChanged += TransValueChanged;
				rotate.TransformationReset += TransReset;
				commonForm.Size = rotate.Size;
				commonForm.Controls.Add(rotate);
				rotate.Focus();
				break;

			case InitialFormType.iftCopy:
				// initialize copy control
				copy = new CopyControlV2();
				copy.Tag = InitialFormType.iftCopy;
				copy.Dock = DockStyle.Fill;
				copy.Closing += TransClosing;
				commonForm.Size = copy.Size;
				commonForm.Controls.Add(copy);
				copy.Focus();
				break;

			case InitialFormType.iftMirror:
				// initialize mirroring control
				mirror = new MirrorControl();
				mirror.Tag = InitialFormType.iftMirror;
				mirror.Dock = DockStyle.Fill;
				mirror.Closing += TransClosing;
				mirror.AxisChanged += TransAxisChanged;
				mirror.TransformationReset += TransReset;
				commonForm.Size = mirror.Size;
				commonForm.Controls.Add(mirror);
				mirror.Focus();
				break;

			case InitialFormType.iftAdvice:
				// initialize advice service control
				advice = new AdviceControl();
				advice.Dock = DockStyle.Fill;
				advice.Closing += CloseClick;
				commonForm.Size = advice.Size;
				commonForm.Controls.Add(advice);
				advice.Focus();
				break;

			// Unlike the other cases, the polling control is not added to the CommonForm here;
			// SetPollingParams adds and sizes it once the poll data is known.
			case InitialFormType.iftPolling:
				// initialize polling control
				polling = new PollingControl();
				polling.Dock = DockStyle.Fill;
				polling.Closing += CloseClick;
				polling.SendPollingResult += Polling_SendPollingResult;
				break;

			case InitialFormType.iftZOffset:
				// initialize offseting control
				offset = new ZOffsetControl();
				offset.Tag = InitialFormType.iftZOffset;
				offset.Dock = DockStyle.Fill;
				offset.ValueChanged += TransValueChanged;
				offset.Closing += TransClosing;
				commonForm.Size = offset.Size;
				commonForm.Controls.Add(offset);
				offset.Focus();
				break;

			case InitialFormType.iftTimeEstimate:
				time = new TimeCalculateControl();
				time.Dock = DockStyle.Fill;
				time.Closing += CloseClick;
				commonForm.Size = time.Size;
				commonForm.Controls.Add(time);
				time.Focus();
				break;
			}

			// show common form
			commonForm.ResumeLayout();
		}

		/// <summary>
		/// Stores a poll answer on the server, then either shows the advice control or closes.
		/// Answers over 1500 characters are first mailed in full, with the account ID, program
		/// version and poll language, and the text saved to the database is replaced by a fixed
		/// note. Failures of the mail or the web call are only logged at debug level and do not
		/// stop the flow.
		/// </summary>
		private async void Polling_SendPollingResult(object sender, PollingResponse e)
		{
			// send to server
			if (e.Response_Text.Length > 1500) // text size restriction
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(GlobalAccountManager.Instance.AccountContext.AccountID.ToString());
				sb.AppendLine(e.Response_Text);
				sb.AppendLine($"Polygon X = {GlobalAccountManager.Instance.VersionPX}");
				// The poll language is read from the sending control; the null-conditional yields
				// an empty value when that control has no Polling object.
				sb.AppendLine($"Language = {(sender as PollingControl).Polling?.Language}");

				var pollingParams = new MailMessageParams(Consts.PollingEMail, e.PollId.ToString(), sb.ToString());
				var sendResult = MailMessageSend.SendMail(pollingParams); await sendResult;
				if (!sendResult.Result)
				{
					logger.Debug("MailMessageSend.SendMail: {0}", pollingParams.ErrorMessage);
				}

				// Runs even when the mail failed, so the database always receives the short note
				// rather than the long text.
				e.Response_Text = "answered to email due to text size restrictions"; // just for save in db
			}

			var setPollingResponseResult = GlobalAccountManager.Instance.SetPollingResponseAsync(e); await setPollingResponseResult;
			if (setPollingResponseResult.Result != WebApiConnectionResult.NoError)
			{
				logger.Debug("SetPollingResponseAsync: {0}", setPollingResponseResult.Result);
			}

			// The advice control is shown only while slicing is still running and the account
			// allows the advice service; otherwise the overlay closes.
			if (GlobalSlicingManager.Instance.IsBusy() && GlobalAccountManager.Instance.AllowAdviceService)
			{
				PrepareForm(InitialFormType.iftAdvice, WindowLocationType.Floating);

			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Positions and shows the CommonForm only when it is hidden. During step changes it is
		/// already visible, so it keeps its current location until the overlay next moves or
		/// resizes.
		/// </summary>
		public void ShowChildForm()
		{
			if (!commonForm.Visible)
			{
				// GetLocationPoint returns coordinates relative to this form, so they are
				// converted to screen coordinates for the separate CommonForm window.
				commonForm.Location = PointToScreen(GetLocationPoint());
				// Passing this as owner keeps the CommonForm above the overlay and ties its
				// lifetime to it.
				commonForm.Show(this);
			}
		}

		private void TransReset(object sender, EventArgs e)
		{
			TransformationReset?.Invoke(sender, e);
		}

		private void TransValueChanged(object sender, Coord3D e)
		{
			TransformationValueChanged?.Invoke(sender, e);
		}

		private void TransAxisChanged(object sender, TransformationAxis e)
		{
			TransformationAxisChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// TransformationClosed is raised before Close, so subscribers get the dialog result while
		/// the overlay still exists.
		/// </summary>
		private void TransClosing(object sender, DialogResult result)
		{
			TransformationClosed?.Invoke(sender, result);

			Close();
		}

		#region private functions
		/// <summary>
		/// Computes the CommonForm's top-left in this form's coordinates from locationType, using
		/// integer division. The designer makes this form borderless, so Width and Height match the
		/// client area. Floating centers horizontally at a fixed top offset of 102: with Width 800
		/// and a 400-wide CommonForm it gives (200, 102). Center with 800x450 around a 400x300 form
		/// gives (200, 75).
		/// </summary>
		private Point GetLocationPoint()
		{
			Point point = new Point(0, 0);

			switch (locationType)
			{
			case WindowLocationType.Floating:
				point = new Point((Width - commonForm.Width) / 2, 102);
				break;

			case WindowLocationType.Left:
				point = new Point(0, 0);
				// Left and Right also stretch the CommonForm to this form's full height, as side
				// panels.
				commonForm.Height = Height;
				break;

			case WindowLocationType.Right:
				point = new Point(Width - commonForm.Width, 0);
				commonForm.Height = Height;
				break;

			case WindowLocationType.Center:
				point = new Point((Width - commonForm.Width) / 2, (Height - commonForm.Height) / 2);
				break;

			case WindowLocationType.Top:
				point = new Point((Width - commonForm.Width) / 2, 0);
				break;

			case WindowLocationType.Bottom:
				point = new Point((Width - commonForm.Width) / 2, Height - commonForm.Height);
				break;

			case WindowLocationType.None:
			default:
				point = new Point(0, 0);
				break;
			}

			return point;
		}
		#endregion

		#region controls events interaction
		/// <summary>
		/// Starts a password reset for the login typed in the reset control. The sender must
		/// implement IActiveStateChangeable; it is disabled while the request runs under the
		/// hourglass and re-enabled before the result is checked. Success moves to the
		/// confirmation-code step; any other result is shown on the same control.
		/// </summary>
		private async void Rpl_ResetPasswordClick(object sender, EventArgs e)
		{
			(sender as IActiveStateChangeable).SetControlState(false);

			Task<WebApiConnectionResult> result;
			using (new HourGlass())
			{
				result = GlobalAccountManager.Instance.ChangePasswordAsync(rpLogin.UserLogin);
				await result;
			}

			(sender as IActiveStateChangeable).SetControlState(true);

			if (result.Result == WebApiConnectionResult.NoError)
			{
				PrepareForm(InitialFormType.iftPassChangeConfirm, WindowLocationType.Floating);
				ShowChildForm();
			}
			else
			{
				(sender as IActiveStateChangeable).SetErrorState(result.Result);
			}
		}

		private async void Rpc_ResetPasswordConfirmClick(object sender, EventArgs e)
		{
			(sender as IActiveStateChangeable).SetControlState(false);

			Task<WebApiConnectionResult> result;
			using (new HourGlass())
			{
				// Reads the login from rpLogin, which still holds the control of the previous
				// step, so this step works only after the reset-login step has run.
				result = GlobalAccountManager.Instance.ConfirmChangePasswordAsync(rpLogin.UserLogin, rpConfirm.ConfirmationCode);
				await result;
			}

			(sender as IActiveStateChangeable).SetControlState(true);

			if (result.Result == WebApiConnectionResult.NoError)
			{
				PrepareForm(InitialFormType.iftPassChangeFinish, WindowLocationType.Floating);
				ShowChildForm();
			}
			else
			{
				(sender as IActiveStateChangeable).SetErrorState(result.Result);
			}
		}

		private void Lf_PasswordLostClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftPassChangeLogin, WindowLocationType.Floating);
			ShowChildForm();
		}

		private void Rpl_PasswordExistClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftLoginNormal, WindowLocationType.Floating);
			ShowChildForm();
		}

		/// <summary>
		/// Authorizes with the typed login and password. The ping loop is started right after the
		/// authorization attempt whatever its result, and is not awaited. On success, customer data
		/// is loaded, version info is refreshed only if that load succeeded, and the overlay closes
		/// either way.
		/// </summary>
		private async void Lf_LoginClick(object sender, EventArgs e)
		{
			LoginParams lp = new LoginParams();
			lp.Login = loginFormNormal.Login;
			lp.Password = loginFormNormal.Password;

			(sender as IActiveStateChangeable).SetControlState(false);
			Task<WebApiConnectionResult> result;
			using (new HourGlass())
			{
				// login to server
				result = GlobalAccountManager.Instance.AuthorizeAsync(lp);
				await result;

				// start ping
				GlobalAccountManager.Instance.StartPingPongAsync();
			}
			(sender as IActiveStateChangeable).SetControlState(true);

			if (result.Result == WebApiConnectionResult.NoError)
			{
				// get customer info
				var customerInfoResult = GlobalAccountManager.Instance.SetCustomerDataAsync();
				await customerInfoResult;
				if (customerInfoResult.Result == WebApiConnectionResult.NoError)
				{
					// refresh version info for service forms
					GlobalAccountManager.Instance.ActualizeVersionInfo();
				}

				// prepare result form
				Close();
			}
			else
			{
				(sender as IActiveStateChangeable).SetErrorState(result.Result);
			}
		}

		private void Lf_RegistrationClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftOnlineRegStep1, WindowLocationType.Floating);
			ShowChildForm();
		}

		/// <summary>
		/// Reacts only to a user close of the CommonForm, such as Alt+F4; a close caused by other
		/// reasons does not close the overlay.
		/// </summary>
		private void Lf_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing) { Close(); }
		}

		private void OnlineRegStep1_ContinueClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftOnlineRegStep2, WindowLocationType.Floating);
			ShowChildForm();
		}
		private void OnlineRegStep2_ContinueClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftOnlineRegStep3, WindowLocationType.Floating);
			ShowChildForm();
		}

		/// <summary>
		/// Shows the status control first, then registers using the values still held by the step
		/// 1, 2 and 3 controls. NoError leads to code confirmation and AccountExist to the
		/// existing-account control. Other results are shown on the status control, which offers
		/// RegisterClick again for a retry and an offline registration path.
		/// </summary>
		private async void OnlineReg_RegisterClick(object sender, EventArgs e)
		{
			PrepareForm(InitialFormType.iftOnlineRegStatus, WindowLocationType.Floating);
			ShowChildForm();

			// get registration parameters
			RegistrationParams rp = new RegistrationParams()
			{
				FullName = onlineRegStep1.UserName,
				EMail = onlineRegStep1.UserEmail,
				Phone = onlineRegStep1.UserPhone,
				LegalOccupation = onlineRegStep2.LegalOccupation,
				LegalForm = onlineRegStep2.LegalForm,
				LegalName = onlineRegStep2.LegalName,
				Locale = regLanguage, 
				Config = onlineRegStep3.Config
			};

			Task<WebApiConnectionResult> result;
			using (new HourGlass())
			{
				result = GlobalAccountManager.Instance.RegisterAsync(rp);
				await result;
			}

			if (result.Result == WebApiConnectionResult.NoError)
			{
				PrepareForm(InitialFormType.iftOnlineRegConfirm, WindowLocationType.Floating);
				ShowChildForm();
			}
			else if (result.Result == WebApiConnectionResult.AccountExist)
			{
				PrepareForm(InitialFormType.iftOnlineRegAccountExist, WindowLocationType.Floating);
				ShowChildForm();
			}
			else
			{
				// Targets the onlineRegStatus field rather than sender, because sender here is the
				// step 3 or a previous status control, not the one just created.
				onlineRegStatus.SetErrorState(result.Result);
			}
		}

		/// <summary>
		/// Closes first and then raises OfflineRegisterClick with this form as sender.
		/// </summary>
		private void OnlineRegStatus_OfflineRegisterClick(object sender, EventArgs e)
		{
			Close();
			OfflineRegisterClick?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Confirms the registration with the entered code. On success version info is refreshed
		/// and the finish step follows; otherwise the error is shown on the sender.
		/// </summary>
		private async void OnlineRegConfirm_ConfirmationClick(object sender, EventArgs e)
		{
			(sender as IActiveStateChangeable).SetControlState(false);

			Task<WebApiConnectionResult> result;
			using (new HourGlass())
			{
				result = GlobalAccountManager.Instance.ConfirmRegistrationAsync(onlineRegConfirm.ConfirmationCode);
				await result;
			}

			(sender as IActiveStateChangeable).SetControlState(true);

			if (result.Result == WebApiConnectionResult.NoError)
			{
				// refresh version info for service forms
				GlobalAccountManager.Instance.ActualizeVersionInfo();

				PrepareForm(InitialFormType.iftOnlineRegFinish, WindowLocationType.Floating);
				ShowChildForm();
			}
			else
			{
				(sender as IActiveStateChangeable).SetErrorState(result.Result);
			}
		}

		/// <summary>
		/// Returns to the normal login step. When called from the registration finish control, it
		/// first turns the printer flags of step 3 into PrinterItem entries in a fixed order and
		/// publishes them; for example, VP_X and VP_XL_PRO set give [DesignerX, DesignerXLPro]. An
		/// empty list is still published when no flag is set.
		/// </summary>
		private void Common_LoginClick(object sender, EventArgs e)
		{
			if (sender is OnlineRegFinishControl)
			{
				// get and save printers
				var printers = new System.Collections.Generic.List<PrinterItem>();
				if (onlineRegStep3.Config.VP_Classic)
				{
					printers.Add(new PrinterItem() { Type = PrinterType.DesignerClassic });
				}
				if (onlineRegStep3.Config.VP_X)
				{
					printers.Add(new PrinterItem() { Type = PrinterType.DesignerX });
				}
				if (onlineRegStep3.Config.VP_X_PRO)
				{
					printers.Add(new PrinterItem() { Type = PrinterType.DesignerXPro });
				}
				if (onlineRegStep3.Config.VP_XL)
				{
					printers.Add(new PrinterItem() { Type = PrinterType.DesignerXL });
				}
				if (onlineRegStep3.Config.VP_XL_PRO)
				{
					printers.Add(new PrinterItem() { Type = PrinterType.DesignerXLPro });
				}
				UsedPrintersListChanged?.Invoke(printers);
			}

			PrepareForm(InitialFormType.iftLoginNormal, WindowLocationType.Floating);
			ShowChildForm();
		}

		/// <summary>
		/// Mails the feedback with the control disabled and the hourglass shown. On success the
		/// overlay closes before the confirmation box appears; on failure it stays open and the
		/// error box includes the mail error message.
		/// </summary>
		private async void Feedback_FeedbackSend(object sender, MailMessageParams feedbackParams)
		{
			(sender as IActiveStateChangeable).SetControlState(false);

			Task<bool> result;
			using (new HourGlass())
			{
				// Send feedback to support and get a result
				result = MailMessageSend.SendMail(feedbackParams);
				await result;
			}

			(sender as IActiveStateChangeable).SetControlState(true);

			if (result.Result == true)
			{
				Close();
				MessageBox.Show(Trans.T("MB_FEEDBACK_SEND_OK"), Trans.T("MB_REG_OK_CONFIRM_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(string.Format(Trans.T("MB_REG_SEND_ERROR"), feedbackParams.ErrorMessage), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region form events
		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);

			// commonForm is null before the constructor creates it and after FormClosing releases
			// it.
			if (commonForm != null)
			{
				commonForm.Location = PointToScreen(GetLocationPoint());
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			if (commonForm != null)
			{
				commonForm.Location = PointToScreen(GetLocationPoint());
			}
		}


		/// <summary>
		/// A click on the dimmed area closes the overlay unless a transformation or time estimate
		/// control is shown, or the update control is showing progress.
		/// </summary>
		private void InitialFormContainer_Click(object sender, EventArgs e)
		{
			// closing main image overlap form only if not any transformation form present in it
			if (!commonForm.Controls.Contains(scale) && !commonForm.Controls.Contains(rotate) && !commonForm.Controls.Contains(copy) &&
				!commonForm.Controls.Contains(mirror) && !commonForm.Controls.Contains(offset) && !commonForm.Controls.Contains(time))
			{
				// also not closed scene overlap form, where update progress bar working
				if (!commonForm.Controls.Contains(updatePX) || updatePX.UpdateMode != PXUpdateControl.UpdateModeType.umProgress)
				{
					Close();
				}
			}
		}

		/// <summary>
		/// Detaches the handler and drops the reference, so the CommonForm closing with its owner
		/// does not call back into this form, and later move or resize events skip it.
		/// </summary>
		private void InitialFormContainer_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (commonForm != null)
			{
				commonForm.FormClosed -= Lf_FormClosed;

				commonForm = null;
			}
		}

		// Using this method for stop flickering of background form on controls changes (tax:https://stackoverflow.com/questions/7096381/flickering-when-changing-controls)
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Composited painting draws all child windows bottom to top with double buffering;
				// both flags are ORed into the base style so that its other bits stay set.
				cp.ExStyle |= 0x02000000;	// Turn on WS_EX_COMPOSITED
				cp.ExStyle |= 0x00080000;	// Turn on WS_EX_LAYERED
				return cp;
			}
		}

		/// <summary>
		/// KeyPreview is set in the designer, so this form sees keys before its own controls.
		/// KeyData includes modifiers, so only a bare Escape matches; it closes the overlay except
		/// while an update is in progress.
		/// </summary>
		private void InitialFormContainer_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
			case Keys.Escape:
				if (!commonForm.Controls.Contains(updatePX) || updatePX.UpdateMode != PXUpdateControl.UpdateModeType.umProgress)
				{
					Close();
				}
				break;
			}
		}

		#endregion

		#region external functions
		/// <summary>
		/// Each Set method calls into the control created by the matching PrepareForm case, so that
		/// case must have run first.
		/// </summary>
		public void SetTimeInfo(TaskParamsClass timeInfo)
		{
			time.SetTimeInfo(timeInfo);
		}

		public void SetUpdateMode(bool silent)
		{
			updatePX.SetUpdateMode(silent);
		}

		public void SetScaleParams(Coord3D scale, Coord3D dimension)
		{
			this.scale.SetInitialTransformation(scale, dimension);
		}

		public void SetRotationParams(Coord3D rotation)
		{
			rotate.SetInitialTransformation(rotation);
		}

		/// <summary>
		/// Completes the polling setup that PrepareForm leaves open: the poll is loaded, the
		/// CommonForm takes the control's size, and only then is the control added and focused.
		/// </summary>
		public void SetPollingParams(PollingDto polling)
		{
			this.polling.SetPollingParams(polling);
			commonForm.Size = this.polling.Size;
			commonForm.Controls.Add(this.polling);
			this.polling.Focus();
		}

		public void SetZOffset(Single offset)
		{
			this.offset.SetInitialTransformation(offset);
		}
		#endregion
	}

	/// <summary>
	/// Placement of the CommonForm over the overlay, used by GetLocationPoint; None falls back to
	/// the top-left corner, as the default case does.
	/// </summary>
	public enum WindowLocationType
	{
		None,
		Floating,
		Center,
		Left,
		Right,
		Top,
		Bottom
	}
}
