// Stand-in for the MvvmCross 5 Email plugin on Android (MvvmCross.Plugins.Email.Droid): composing a
// mail sends a mail intent, through a chooser, from the top activity.
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Plugins.Email.Droid
{
    public class MvxComposeEmailTask : IMvxComposeEmailTaskEx
    {
        public bool CanSendEmail => true;

        public void ComposeEmail(string to, string cc, string subject, string body, bool isHtml, string dialogTitle)
        {
            var mail = new Intent("android.intent.action.SENDTO", Android.Net.Uri.Parse("mailto:" + to))
                .PutExtra(Intent.ExtraSubject, subject).PutExtra(Intent.ExtraText, body);
            if (!string.IsNullOrEmpty(cc)) mail.PutExtra("android.intent.extra.CC", cc);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(Intent.CreateChooser(mail, dialogTitle));
        }
    }
}
