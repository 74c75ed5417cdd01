/*
 * Opens the device's email app by sending a main-action intent in the email-app category.
 */
using VALLAREN.BL.Core;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Mvx = MvvmCross.Platform.Mvx;
using MvvmCross.Platform.Droid.Platform;

namespace VALLAREN.UI.Droid
{
    public class EmailService: IEmailService
    {
        #region IEmailService implementation

        void IEmailService.Open()
        {
            var emailIntent = new Intent(Intent.ActionMain);
            emailIntent.AddCategory(Intent.CategoryAppEmail);
			// The intent is started from the foreground activity resolved through MvvmCross, so a
			// top activity must exist when Open is called.
			Mvx.Resolve<IMvxAndroidCurrentTopActivity> ().Activity.StartActivity (emailIntent);
        }
        #endregion

    }
}
