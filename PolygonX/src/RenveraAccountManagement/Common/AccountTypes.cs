using System;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;

namespace PolygonX.view.RenveraAccountManagement.Common
{
	/// <summary>
	/// Outcome of a call to the cloud service. The success value has four names, one for each
	/// group of callers; they are one value.
	/// </summary>
	public enum WebApiConnectionResult
	{
		Ok,
		NoError = Ok,
		Success = Ok,
		rcSuccess = Ok,
		WrongCredentials,
		WrongCode,
		AccountExist,
		AccountNotExist,
		Timeout,
		Offline,
		UnknownError,
		NullID,
		NullData
	}

	public enum EchoResult { Online, Offline }

	/// <summary>
	/// The signed-in account and its session token (the PAC cookie).
	/// </summary>
	public class AccountContext
	{
		public static readonly AccountContext Empty = new AccountContext(Guid.Empty);

		public Guid AccountID { get; }
		public string UserName { get; } = string.Empty;
		public string Token { get; } = string.Empty;
		public DateTime Expiration { get; } = DateTime.MinValue;

		public AccountContext(Guid accountId)
		{
			AccountID = accountId;
		}

		public AccountContext(Guid accountId, string userName, string token, DateTime expiration) : this(accountId)
		{
			UserName = userName ?? string.Empty;
			Token = token ?? string.Empty;
			Expiration = expiration;
		}
	}

	public class LoginParams
	{
		public string Login { get; set; }
		public string Password { get; set; }
	}

	public class RegistrationParams
	{
		public string FullName { get; set; }
		public string EMail { get; set; }
		public string Phone { get; set; }
		public string LegalForm { get; set; }
		public string LegalName { get; set; }
		public string LegalOccupation { get; set; }
		public string Locale { get; set; }
		public PolygonXConfigDto Config { get; set; }
	}

	/// <summary>
	/// A panel of the account overlay: the overlay disables it during a request and hands it the
	/// request's error.
	/// </summary>
	public interface IActiveStateChangeable
	{
		void SetControlState(bool state);
		void SetErrorState(WebApiConnectionResult result);
	}
}
