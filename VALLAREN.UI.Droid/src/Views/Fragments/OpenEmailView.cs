/*
 * Shows the confirm-email screen, hosted by MvvmCross in content_frame for MainViewModel. On view
 * creation it tags the screen for analytics and looks up its text, button and container views. It
 * fills their labels from the view model's TextSource and shows or hides four step containers
 * depending on IsFromForgot. It then forwards the open-mail and close taps to the view model's
 * commands.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Platform;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    [
        Register("jr.ui.droid.views.fragments.OpenEmailView"),
        MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)
    ]
    public class OpenEmailView : BaseFragment<OpenEmailViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_open_email;

        /// <summary>
        /// Set only in OnCreateView, from the view returned by the base class.
        /// </summary>
        CustomTextView descr;
        CustomTextView title;
        CustomTextView text1;
        CustomTextView text2;
        CustomTextView text3;
        CustomTextView text4;
        CustomButtonView button;
        ImageButton close;

        RelativeLayout container1;
        RelativeLayout container2;
        RelativeLayout container3;
        RelativeLayout container4;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Reports the screen to the Localytics singleton under this fragment's Tag each time
            // the view is created.
            Mvx.GetSingleton<ILocalyticsApi>().TagScreen(this.Tag, false);
            container1 = view.FindViewById<RelativeLayout>(Resource.Id.stepOneContainer);
            container2 = view.FindViewById<RelativeLayout>(Resource.Id.stepTwoContainer);
            container3 = view.FindViewById<RelativeLayout>(Resource.Id.stepThreeContainer);
            container4 = view.FindViewById<RelativeLayout>(Resource.Id.stepFourContainer);

            descr = view.FindViewById<CustomTextView>(Resource.Id.confirmEmail_txtDescr);
            title = view.FindViewById<CustomTextView>(Resource.Id.confirmEmail_txtTitle);
            text1 = view.FindViewById<CustomTextView>(Resource.Id.customBtn_lblName);
            text2 = view.FindViewById<CustomTextView>(Resource.Id.agreeConditions_lblText);
            text3 = view.FindViewById<CustomTextView>(Resource.Id.conditions_content_txtView2);
            text4 = view.FindViewById<CustomTextView>(Resource.Id.conditions_content_txtView4);
            button = view.FindViewById<CustomButtonView>(Resource.Id.confirmEmail_openMail);
            close = view.FindViewById<ImageButton>(Resource.Id.confirmEmail_close);

            // The description comes straight from the view model, while every other label is
            // looked up by key in TextSource.
            descr.Text = ViewModel.DescriptionText;
            title.Text = ViewModel.TextSource.GetText("ConfirmEmailTitleTop");
            text1.Text = ViewModel.TextSource.GetText("ConfirmEmailTxt1");
            text2.Text = ViewModel.TextSource.GetText("ConfirmEmailTxt2");
            text3.Text = ViewModel.TextSource.GetText("ConfirmEmailTxt3");
            text4.Text = ViewModel.TextSource.GetText("ConfirmEmailTxt4");
            button.Text = ViewModel.TextSource.GetText("OpenMail");

            // In the forgot-password flow all four step containers are removed from layout, since
            // Gone takes no space. Otherwise they are set Visible explicitly, so the state never
            // depends on the layout's defaults.
            if (ViewModel.IsFromForgot)
            {
                container1.Visibility = ViewStates.Gone;
                container2.Visibility = ViewStates.Gone;
                container3.Visibility = ViewStates.Gone;
                container4.Visibility = ViewStates.Gone;
            }
            else 
            {
                container1.Visibility = ViewStates.Visible;
                container2.Visibility = ViewStates.Visible;
                container3.Visibility = ViewStates.Visible;
                container4.Visibility = ViewStates.Visible;
            }

            // Handlers are attached to freshly found views on each OnCreateView, so a recreated
            // view gets exactly one handler per button.
            button.Click += (b, c) =>
            {
                ViewModel.OpenEmailCommand.Execute();
            };

            close.Click += (b, c) =>
            {
                ViewModel.CloseCommand.Execute(null);
            };

            return view;
        }

    }
}
