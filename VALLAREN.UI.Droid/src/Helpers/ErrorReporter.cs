/*
 * Shows an alert of the given type over the current top activity, built on that activity's UI
 * thread; with no top activity nothing is shown.
 */
namespace VALLAREN.UI.Droid.Helpers
{
	using VALLAREN.BL.Core;

	using MvvmCross.Platform;
	using MvvmCross.Platform.Droid.Platform;

	public class ErrorReporter : IErrorReporter
	{
		public void ReportError(string title, string error, ErrorMessage.AlertType type)
		{
			var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

			System.Action action = () =>
			{
				AlertDialogHelper.BuildDialog(context, type, title, error);
			};

			if (context != null)
			{
				context.RunOnUiThread(action);
			}
		}
	}
}
