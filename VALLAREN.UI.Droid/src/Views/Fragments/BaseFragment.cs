/*
 * Base for the app's MvvmCross support fragments. OnCreateView inflates the layout that the
 * subclass names through FragmentId, using the binding inflater, and installs any toolbar found in
 * that layout as the host activity's action bar. The instance is retained across configuration
 * changes. The remaining members are helpers for subclasses: a loading HUD with paired show and
 * dismiss calls, email validation that marks a TextInputLayout with error text, colour and an
 * icon, dp-to-pixel conversion, and first-letter capitalisation. The generic subclass re-exposes
 * ViewModel with its concrete type.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Adapter;
using VALLAREN.UI.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Plugins.Email;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V7.View;
using AndroidHUD;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using Android.Support.V4.App;
using MvvmCross.Droid.Support.V7.AppCompat;
using Android.Support.V4.Content;
using Android.Content.PM;
using ME.Leolin.Shortcutbadger;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    public abstract class BaseFragment : MvxFragment
    {
        private Android.Support.V7.Widget.Toolbar _toolbar;

        /// <summary>
        /// The cast throws if the host is not an MvxCachingFragmentCompatActivity, and it yields
        /// null while the fragment is detached, since Activity is then null.
        /// </summary>
        public MvxCachingFragmentCompatActivity ParentActivity => (MvxCachingFragmentCompatActivity)Activity;

        protected abstract int FragmentId { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated with no parent, so FragmentId must be a complete layout resource; a
            // subclass that returns a wrong id fails here.
            var view = this.BindingInflate(FragmentId, null);
            _toolbar = view.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            // The toolbar is optional; layouts without Resource.Id.toolbar leave the activity's
            // action bar as it was.
            if (_toolbar != null)
            {
                ParentActivity.SetSupportActionBar(_toolbar);
            }

            return view;
        }

        protected BaseFragment()
        {
            // Retaining keeps fields and the view model across rotation, but OnCreateView still
            // runs again and builds a new view each time.
            RetainInstance = true;
        }

        public void ModifyResourceCompatibility(View view, int backgroundResource)
        {
            view.SetBackgroundResource(backgroundResource);
        }

        public static int DpToPx(float density, int dp)
        {
            // For density 2.625 and 16 dp, 42.0 rounds to 42. Math.Round rounds halves to even, so
            // 1 dp at density 2.5 gives 2, and at density 3.5 gives 4.
            return (int)Math.Round(dp * density);
        }

        public void ShowAndHUD()
        {
            // The HUD is attached to the activity MvvmCross reports as topmost rather than to this
            // fragment's Activity, so it can be shown while the fragment is detached.
            Activity context = MvvmCross.Platform.Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity;
            try
            {
                // Shown with a black mask and a one-minute limit; the callback passed dismisses it
                // on the same activity.
                AndHUD.Shared.Show(context, null, -1, MaskType.Black,TimeSpan.FromMinutes(1),null,true,
                    () => AndHUD.Shared.Dismiss(context)
                    );
            }
            catch(Exception ex)
            {
                LogMsg("some exception during loader show, ex: "+ex.Message);
            }
            
        }

        public bool IsValidEmail(TextInputLayout Email, String errorMEssage)
        {
            // An empty field returns false without showing any error state.
            if (String.IsNullOrEmpty(Email.EditText.Text))
            {
                return false;
            }

            if (Patterns.EmailAddress.Matcher(Email.EditText.Text).Matches())
            {
                // A valid address gets the check icon and loses its error text, but a text colour
                // set by an earlier failed check stays.
                Email.EditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, ContextCompat.GetDrawable(ParentActivity, Resource.Drawable.correct), null);
                Email.ErrorEnabled = false;
                return true;
            }
            else
            {
                Email.ErrorEnabled = true;
                Email.Error = errorMEssage;
                Email.EditText.SetTextColor(Color.ParseColor("#ff206e"));
                Email.EditText.SetCompoundDrawablesWithIntrinsicBounds(null, null, ContextCompat.GetDrawable(ParentActivity, Resource.Drawable.warningcircleicon), null);
                return false;
            }
        }

        /// <summary>
        /// Applies the same error text and colour as an invalid email, without the warning icon.
        /// </summary>
        public void CheckErrorTextInputLayout(TextInputLayout inputText, String errorMEssage)
        {
            inputText.ErrorEnabled = true;
            inputText.Error = errorMEssage;
            inputText.EditText.SetTextColor(Color.ParseColor("#ff206e"));
        }

        public static string UppercaseFirst(string s)
        {
            // Check for empty string.  
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            char[] a = s.ToCharArray();
            // Only the first character changes, so "dOG" becomes "DOG", and the rest of the string
            // is left as it is.
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }

        public void DismissAndHUD()
        {
            try
            {
                // Dismissed without a context, unlike ShowAndHUD, which dismisses on the top
                // activity.
                AndHUD.Shared.Dismiss(null);
            }
            catch (Exception ex)
            {
                LogMsg("some exception during loader dismiss, ex: " + ex.Message);
            }
        }

        #region Action Enum
        protected enum ViewName
        {
            Home = 0,
            Search = 1,
            RecentSearch = 2,
            Menu = 3,
            Privacy = 4,
            SignUp = 5,
            SignIn = 6
        }

        #endregion


        protected void LogMsg(string msg)
        {
        }
    }

    public abstract class BaseFragment<TViewModel> : BaseFragment
        where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            // The cast throws InvalidCastException if the base holds a view model of another type.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
