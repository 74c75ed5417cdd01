namespace VALLAREN.UI.Droid.Helpers
{
	using System.Collections.Generic;

	using VALLAREN.BL.Core;

	using MvvmCross.Core.ViewModels;
	using MvvmCross.Platform;
	using MvvmCross.Platform.Droid.Platform;

	public class ErrorReporterWithActions : IErrorReporterWithActions
	{
		public void ReportError(string title, string error, Dictionary<string, IMvxAsyncCommand> commands, ErrorMessage.AlertType type)
		{
			// As in ErrorReporter, the dialog goes on the top activity, and without one it is dropped.
			var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

			if (context != null)
			{
				context.RunOnUiThread(() => AlertDialogHelper.BuildDialogWithActions(context, type, title, error, commands));
			}
		}
	}
}
