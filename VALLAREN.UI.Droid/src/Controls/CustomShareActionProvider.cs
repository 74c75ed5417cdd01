/*
 * A ShareActionProvider that ignores the intent it is given and builds its own. It asks the top
 * activity's package manager which apps accept message/rfc822 sends and keeps the Gmail, stock
 * email and MMS packages. Each kept app gets a targeted intent carrying the view model's share
 * URL. _viewModel must be an OpenAdvertViewModel before SetShareIntent runs, because it is cast
 * directly.
 */
using System;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Content.PM;
using Android.OS;
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using System.Collections.Generic;

namespace VALLAREN.UI.Droid.Controls
{
	public class CustomShareActionProvider : ShareActionProvider
	{
		const string GMAIL_PACKAGE = "com.google.android.gm";
		const string EMAIL_PACKAGE = "com.android.email";
		const string MMS_PACKAGE = "com.android.mms";
		const string SUBJECT = "EmailSubject";
		const string TYPE = "message/rfc822";

		public IMvxViewModel _viewModel { get; set; }

		public CustomShareActionProvider(Context context) : base(context)
		{
		}

		public CustomShareActionProvider(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override void SetShareIntent(Intent shareIntent)
		{
			var targetIntents = new List<IParcelable>();

			var intent = new Intent();
			intent.SetAction(Intent.ActionSend);
			intent.SetType(TYPE);
			// Lists only activities that answer ACTION_SEND with this MIME type.
			var activitiesList = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.PackageManager.QueryIntentActivities(intent, 0);
			int packageCount = 0;
			// With no apps, or none matching, base.SetShareIntent is never called and the provider
			// keeps its earlier intent.
			if (activitiesList.Count > 0)
			{
				foreach (ResolveInfo resolveInfo in activitiesList)
				{
					string packageName = resolveInfo.ActivityInfo.PackageName;
					// Contains matches any package name that includes one of these strings, not
					// only exact names.
					if (packageName.Contains(GMAIL_PACKAGE) || packageName.Contains(MMS_PACKAGE) || packageName.Contains(EMAIL_PACKAGE))
					{
						Intent targetedShareIntent = new Intent();

						targetedShareIntent.SetComponent(new ComponentName(packageName, resolveInfo.ActivityInfo.Name));
						targetedShareIntent.SetAction(Intent.ActionSend);
						targetedShareIntent.SetType(TYPE);
						targetedShareIntent.PutExtra(Intent.ExtraText, ((OpenAdvertViewModel)_viewModel).ShareAdvertUrl);
						targetedShareIntent.SetPackage(packageName);
						targetIntents.Add(targetedShareIntent);
						packageCount++;
					}
				}
				// The chooser is set once all matches are found, with the last match as its target.
				if(packageCount > 0)
				{
					// The chooser title is a fixed English string.
					Intent chooserIntent = Intent.CreateChooser((Intent)targetIntents[targetIntents.Count - 1], "Open in...");
					// The extra targets show beside the chooser's own target, so the last
					// one can appear twice.
					chooserIntent.PutExtra(Intent.ExtraInitialIntents, targetIntents.ToArray());

					base.SetShareIntent(chooserIntent);
				}
			}
		}
	}
}
