/*
 * Names the panels InitialFormContainer.PrepareForm can show; the members carry no explicit
 * values, so they are numbered from 0 in the order listed, and inserting one shifts every later
 * number.
 */
namespace PolygonX.view.RenveraAccountManagement.FormResolver
{
	/// <summary>
	/// The panel InitialFormContainer.PrepareForm shows.
	/// </summary>
	public enum InitialFormType
	{
		iftLoginNormal,
		iftPassChangeLogin,
		iftPassChangeConfirm,
		iftPassChangeFinish,
		iftOnlineRegStep1,
		iftOnlineRegStep2,
		iftOnlineRegStep3,
		iftOnlineRegStatus,
		iftOnlineRegAccountExist,
		iftOnlineRegConfirm,
		iftOnlineRegFinish,
		iftAbout,
		iftFeedback,
		iftUpdatePX,
		iftReleaseInfo,
		iftScale,
		iftRotate,
		iftCopy,
		iftMirror,
		iftAdvice,
		iftPolling,
		iftZOffset,
		iftTimeEstimate
	}
}
