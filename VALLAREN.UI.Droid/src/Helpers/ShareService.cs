/*
 * Shares a link through the system chooser. A plain-text send intent carries the URI's absolute
 * form and a localized subject, and the chooser, titled with localized text, is started from the
 * current top activity.
 */
namespace VALLAREN.UI.Droid.Helpers
{
	using System;
	using System.Collections.Generic;
	using Android.App;
	using Android.Content;
	using VALLAREN.BL.Core;
	using VALLAREN.UI.Droid.Views;
	using MvvmCross.Platform;
	using MvvmCross.Platform.Droid.Platform;

	public class ShareService : IShareService
	{
		#region Fields

		private const string SUBJECT = "EmailSubject";
		private const string TEXT_TYPE = "text/plain";
		private const string GENERIC_TYPE = "image/*";

		#endregion Fields

		public void ShareUrl(Uri uri, string title, string subject, BaseViewModel viewModel, bool openInBrowserEnabled = true)
		{
			var context = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
			var targetedShareIntents = new List<Android.OS.IParcelable>();
			var shareIntent = new Intent();
			shareIntent.SetAction(Intent.ActionSend);

			Intent chooserIntent = Intent.CreateChooser(shareIntent, viewModel.TextSource.GetText("ShareApp"));
			shareIntent.SetType(TEXT_TYPE);
			shareIntent.PutExtra(Intent.ExtraText, uri.AbsoluteUri);
			shareIntent.PutExtra(Intent.ExtraSubject, viewModel.TextSource.GetText(SUBJECT));
			// The list is never filled, so the chooser gets an empty array of extra initial
			// intents.
			chooserIntent.PutExtra(Intent.ExtraInitialIntents, targetedShareIntents.ToArray());
			context.StartActivity(chooserIntent);
		}
	}
}
