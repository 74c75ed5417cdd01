/*
 * Launcher activity that shows the splash layout while MvvmCross starts up, locked to portrait and
 * kept out of the back stack. It also offers methods to show and dismiss an AndHUD loading
 * overlay. Each of them catches any exception and passes a message to LogMsg instead of letting it
 * propagate.
 */
using System;
using MvvmCross.Droid.Support.V7.AppCompat;
using Android.App;
using Android.Content.PM;
using Android.OS;
using MvvmCross.Platform;

namespace VALLAREN.UI.Droid.Views
{
    [Activity(
        Name = "jr.ui.droid.views.SplashScreen"
        , Label = "Landerex"
        , MainLauncher = true
        , Icon = "@drawable/icon"
        , Theme = "@style/Splash"
        , NoHistory = true
        , ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class SplashScreen : MvxSplashScreenAppCompatActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public void ShowAndHUD()
        {
            try
            {
                // Shown over this activity with a black mask and a five-second timeout, and the
                // callback dismisses the HUD for this activity.
                AndroidHUD.AndHUD.Shared.Show(this, null, -1, AndroidHUD.MaskType.Black, TimeSpan.FromSeconds(5), null, true, () =>
                {
                    AndroidHUD.AndHUD.Shared.Dismiss(this);
                });
            }
            catch (Exception ex)
            {
                LogMsg("some exception during loader show, ex: " + ex.Message);
            }
        }

        public void DismissAndHUD()
        {
            try
            {
                // Dismisses without naming an activity, unlike the callback in ShowAndHUD.
                AndroidHUD.AndHUD.Shared.Dismiss();
            }
            catch (Exception ex)
            {
                LogMsg("some exception during loader dismiss, ex: " + ex.Message);
            }
        }

        protected void LogMsg(string msg)
        {
        }
    }
}
