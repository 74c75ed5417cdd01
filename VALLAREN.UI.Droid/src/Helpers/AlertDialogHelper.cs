/*
 * Shows user feedback for the Android views as a snackbar, as a custom AlertDialog built from the
 * CustomDialog layout, or as an inline error on a sign-in field. BuildDialog is the main entry. It
 * clears the progress HUD, picks the OK command from the active fragment, and then either marks a
 * field or hands over to CreateSnakeBar. BuildDialogWithActions goes straight to CreateDialog. The
 * static fields are shared by every call: alert holds the latest dialog, sb the latest snackbar,
 * and allowDialog with LastNetworkErrorDatetime throttle one-button dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Localization;
using MvvmCross.Platform;
using VALLAREN.UI.Droid.Controls;
using Android.Text.Style;
using Java.Util;
using VALLAREN.UI.Droid.Views.Fragments;

namespace VALLAREN.UI.Droid.Helpers
{
	public static partial class AlertDialogHelper
	{
		/// <summary>
		/// Starts true, so the first one-command dialog is always shown. CreateDialog clears it
		/// after showing one, or when the message is null; from then on only the three-second
		/// window decides.
		/// </summary>
		static bool allowDialog = true;
		/// <summary>
		/// UTC time of the last one-command dialog that was shown. Its default minimum value makes
		/// the three-second test pass before any dialog has been shown.
		/// </summary>
		static DateTime LastNetworkErrorDatetime;
		static Snackbar sb;
		/// <summary>
		/// Latest dialog created here. Every button handler dismisses through this field, so a
		/// click acts on whichever dialog was created last at that moment.
		/// </summary>
		static Android.Support.V7.App.AlertDialog alert;

		/// <summary>
		/// Build dialog to show from an activity, 
		/// a title and a message will be shown.
		/// </summary>
		/// <param name="_context">Context</param>
		/// <param name="alertType">Description title of the dialog [Information; Question; Error] </param>
		/// <param name="title">Title of the dialog </param>
		/// <param name="message">Message to show </param>
		public static void BuildDialog(Android.App.Activity _context, ErrorMessage.AlertType alertType, string title, string message)
		{
			// The progress HUD is dismissed first so it does not stay over the message that
			// follows.
			DismissAndHUD();
			// Holds at most one OK entry, and its value stays null unless a close command is found
			// below.
			var commands = new Dictionary<string, IMvxCommand>(1);

			if (_context is global::VALLAREN.UI.Droid.Views.HomeView)
			{
				// For connection problems or the ZeroResults text, OK is wired to the CloseCommand
				// of the advert fragment in content_frame. When that fragment is neither
				// AdvertListView nor OpenAdvertView, no entry is added and commands stays empty.
				if (alertType == ErrorMessage.AlertType.NoConnection ||
					alertType == ErrorMessage.AlertType.LowConnectivity ||
					((HomeView)_context).ViewModel.TextSource.GetText("ZeroResults").Equals(message))
				{
					var activeView = ((HomeView)_context).SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
					if (activeView is AdvertListView)
					{
						commands.Add("OK", ((AdvertListView)activeView).ViewModel.CloseCommand);
					}
					else if (activeView is OpenAdvertView)
					{
						commands.Add("OK", ((OpenAdvertView)activeView).ViewModel.CloseCommand);
					}
				}
				else
				{
					commands.Add("OK", null);
				}
			}
			else
			{
				commands.Add("OK", null);
			}

			// A non-null title is checked against the known texts only when the activity is a
			// HomeView.
			if (title != null && _context is global::VALLAREN.UI.Droid.Views.HomeView)
			{
				// These three validation titles become inline field errors instead of a snackbar.
				// If the fragment in content_frame matches none of the views below, control
				// reaches the return after this block and nothing is shown.
				if (title.Equals(((HomeView)(_context)).ViewModel.TextSource.GetText("ShortPwdOLTitle"))
				   || title.Equals(((HomeView)(_context)).ViewModel.TextSource.GetText("NoPassword"))
				   || title.Equals(((HomeView)(_context)).ViewModel.TextSource.GetText("InvalidEmailOL")))
				{

					var activeView = ((HomeView)(_context)).SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
					if (activeView is BaseSignView)
					{
						var view = activeView as BaseSignView;
						if (view != null)
						{

							// The sign view pages its forms, so the fragment on the pager's
							// current page supplies the input that gets the error.
							var baseSignFragment = (BaseSignFragment)((CustomMvxCachingFragmentStatePagerAdapter)view.viewPager.Adapter).GetRegisteredFragment(view.viewPager.CurrentItem);
							// InvalidEmailOL marks the email input and the two password titles
							// mark the password input, each using the title as the error text.
							if (title.Equals(((HomeView)(_context)).ViewModel.TextSource.GetText("InvalidEmailOL")))
							{
								view.CheckErrorTextInputLayout(baseSignFragment.InputEmail, title);
							}
							else
							{
								view.CheckErrorTextInputLayout(baseSignFragment.InputPassword, title);
							}
							return;
						}
					}
					else if (activeView is ForgotOrVerifyPasswordView)
					{
						(activeView as ForgotOrVerifyPasswordView).ErrorInputText(message);
						return;
					}
					else if (activeView is ChoosePasswordView)
					{
						(activeView as ChoosePasswordView).ErrorInputText(message);
						return;
					}
				}
				else
				{
					CreateSnakeBar(_context, title, message, commands, alertType);
				}
				return;
			}
			// This point is reached when the title is null or the activity is not a HomeView.
			CreateSnakeBar(_context, title, message, commands, alertType);
		}

		/// <summary>
		/// Build dialog to show from an activity, 
		/// a title and a message will be shown.
		/// In this dialog you can put actions.
		/// </summary>
		/// <param name="_context">Context</param>
		/// <param name="alertType">Description title of the dialog [Information; Question; Error] </param>
		/// <param name="title">Title of the dialog </param>
		/// <param name="message">Message to show </param>
		/// <param name="commands">Dictionary of commands (commands or events to call async) where the key is the text to show in the button and the value the command or event to call</param>
		public static void BuildDialogWithActions(Android.App.Activity _context, ErrorMessage.AlertType alertType, string title, string message, Dictionary<string, IMvxAsyncCommand> commands)
		{
			// The title is not passed on: CreateDialog shows only the message, and the number of
			// commands picks the button layout.
			CreateDialog(_context, message, commands, alertType);
		}


		/// <summary>
		/// Builds a long-duration snackbar on the given layout, white with black centered text. The
		/// left icon is the warning triangle for network errors and the info circle otherwise.
		/// </summary>
		public static void BuildSnackBarConnectivity(Android.Views.View layout, string message, bool IsnetworkError)
		{
			sb = Snackbar.Make(layout, message, Snackbar.LengthLong);
			var sbView = sb.View;
			sbView.SetBackgroundColor(Android.Graphics.Color.White);
			TextView textView = (TextView)sbView.FindViewById(Resource.Id.snackbar_text);
			if (IsnetworkError)
			{
				textView.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.Exlamation_Triangle, 0, 0, 0);
			}
			else
			{
				textView.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.Info_Circle, 0, 0, 0);
			}
			textView.Gravity = GravityFlags.Center;
			textView.SetTextColor(Android.Graphics.Color.Black);
			sb.Show();
		}

		public static void BuildSnackBarCountry(Context context)
		{
			// The cast requires a HomeView and throws for any other context. The snackbar has no
			// text and a transparent background.
			sb = Snackbar.Make(((HomeView)context).ParentLayout, string.Empty, Snackbar.LengthShort);
			var view = sb.View;
			view.SetBackgroundColor(Android.Graphics.Color.Transparent);
			sb.Show();
		}

		/// <summary>
		/// Create a Custom dialog based on a XML file.
		/// This dialog permit you to put action in the confirm button.
		/// You can add Async task to the dialogs and when it's pressed it will execute the async task.
		/// </summary>
		/// <param name="_context">Context of the dialog, specify the activity</param>
		/// <param name="message">Message of the dialog</param>
		/// <param name="commands">Add an Command with return type Task</param>
		/// <param name="alertType">This is the type of the alert dialog</param>
		static void CreateDialog(Android.App.Activity _context, string message, Dictionary<string, IMvxAsyncCommand> commands, ErrorMessage.AlertType alertType)
		{
			// Inflates the shared CustomDialog layout. btnCancel (button1) is used by every case;
			// btnOk (button2) is shown only when there are two commands.
			LayoutInflater factory = (LayoutInflater)_context.GetSystemService(Context.LayoutInflaterService);
			var view = factory.Inflate(Resource.Layout.CustomDialog, null);
			var imageIcon = view.FindViewById<ImageView>(Resource.Id.imgIcon);
			var txtDialog = view.FindViewById<CustomTextView>(Resource.Id.txtMessage);
			var button1 = view.FindViewById<CustomButtonView>(Resource.Id.btnCancel);
			var button2 = view.FindViewById<CustomButtonView>(Resource.Id.btnOk);

			// The alert type is matched on its name string; Warning and Error share the same
			// icon.
			if (ErrorMessage.AlertType.Warning.ToString().Equals(alertType.ToString()))
			{
				imageIcon.SetImageResource(Resource.Drawable.AlertExlTriangle);
			}
			else if (ErrorMessage.AlertType.Error.ToString().Equals(alertType.ToString()))
			{
				imageIcon.SetImageResource(Resource.Drawable.AlertExlTriangle);
			}
			else if (ErrorMessage.AlertType.Info.ToString().Equals(alertType.ToString()))
			{
				imageIcon.SetImageResource(Resource.Drawable.Info_Circle);
			}
			else if (ErrorMessage.AlertType.NoConnection.ToString().Equals(alertType.ToString()))
			{
				imageIcon.SetImageResource(Resource.Drawable.Exlamation_Triangle);
				// NoConnection and LowConnectivity also log an analytics event every time a dialog
				// is built, even when the throttle below then suppresses it. Types not listed here
				// keep whatever icon the layout defines.
				MvvmCross.Platform.Mvx.GetSingleton<ILocalyticsApi>().LogEvent(LocalyticsEnum.EventNoConnectivity.ToString());
			}
			else if (ErrorMessage.AlertType.LowConnectivity.ToString().Equals(alertType.ToString()))
			{
				imageIcon.SetImageResource(Resource.Drawable.Construction);
				MvvmCross.Platform.Mvx.GetSingleton<ILocalyticsApi>().LogEvent(LocalyticsEnum.EventLowConnectivity.ToString());
			}

			// A null message is replaced by the NetworkError text from the BaseViewModel
			// resources. allowDialog is also cleared, so a one-command dialog for it is shown only
			// outside the three-second window.
			if (message == null)
			{
				txtDialog.Text = new MvxLanguageBinder("VALLAREN.BL.Core", "BaseViewModel").GetText("NetworkError");
				allowDialog = false;

			}
			else if (message != null)
			{
				txtDialog.Text = message;
			}

			// With zero commands there is a single button that only dismisses; this case is never
			// throttled.
			if (commands.Count == 0)
			{
				button2.Visibility = ViewStates.Gone;
				button1.Click += (sender, e) =>
				{
					alert.Dismiss();
				};
				alert = new Android.Support.V7.App.AlertDialog.Builder(_context).SetView(view).Create();
				alert.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
				alert.Show();

			}
			else if (commands.Count == 1)
			{
				button2.Visibility = ViewStates.Gone;
				// The button dismisses first, then starts the single command if it is not null,
				// without awaiting it.
				button1.Click += (sender, e) =>
				{
					alert.Dismiss();
					if (commands.Values.First() != null)
					{
						commands.Values.First().ExecuteAsync();
					}
				};
				// The dialog is shown if allowDialog is still set or more than three seconds have
				// passed since the last one shown. Example: a dialog is shown at t=0 s; a request
				// at t=2 s is dropped but still logs its event; one at t=4 s is shown and resets
				// the clock.
				if (allowDialog || LastNetworkErrorDatetime.AddSeconds(3) < DateTime.UtcNow)
				{
					alert = new Android.Support.V7.App.AlertDialog.Builder(_context).SetView(view).Create();
					alert.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
					alert.Show();
					LastNetworkErrorDatetime = DateTime.UtcNow;
					allowDialog = false;
				}
			}
			else if (commands.Count == 2)
			{
				// With two commands, btnOk gets the first key and command and btnCancel the last,
				// where First and Last follow the dictionary's enumeration order. With three or
				// more commands no branch matches and no dialog is created.
				button2.Visibility = ViewStates.Visible;
				button2.Text = commands.Keys.First();
				button1.Text = commands.Keys.Last();

				button2.Click += (sender, e) =>
				{
					if (commands.Values.First() != null)
					{
						commands.Values.First().ExecuteAsync();
					}
					alert.Dismiss();
				};

				button1.Click += (sender, e) =>
				{
					if (commands.Values.Last() != null)
					{
						// The last command runs with true as its parameter and the first with
						// none. Neither task is awaited, and the dialog is dismissed right after
						// the command starts.
						commands.Values.Last().ExecuteAsync(true);
					}
					alert.Dismiss();
				};

				alert = new Android.Support.V7.App.AlertDialog.Builder(_context).SetView(view).Create();
				alert.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
				alert.Show();
			}
			// A matching message also marks a field of an IErrorTextBox fragment in content_frame:
			// InvalidEmailOL marks the email field, and NoPassword or ShortPwdOL the password
			// field. This runs even when the throttle suppressed the dialog.
			if (_context is global::VALLAREN.UI.Droid.Views.HomeView)
			{
				var homeView = _context as global::VALLAREN.UI.Droid.Views.HomeView;
				var view1 = homeView.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
				if (view1 is IErrorTextBox)
				{
					var errorTextBox = homeView.SupportFragmentManager.FindFragmentById(Resource.Id.content_frame) as IErrorTextBox;

					if (homeView.ViewModel.TextSource.GetText("InvalidEmailOL").Equals(message))
					{
						errorTextBox.SetErrorEmailEditText();
					}
					else if (homeView.ViewModel.TextSource.GetText("NoPassword").Equals(message))
					{
						errorTextBox.SetErrorPasswordEditText();
					}
					else if (homeView.ViewModel.TextSource.GetText("ShortPwdOL").Equals(message))
					{
						errorTextBox.SetErrorPasswordEditText();
					}
				}
			}
		}

		/// <summary>
		/// Confirmation before leaving. The btnOk slot is labelled Cancel and only dismisses;
		/// btnCancel is labelled OK and finishes the activity.
		/// </summary>
		public static void CreateExitDialog(Android.App.Activity _context, string message)
		{
			LayoutInflater factory = (LayoutInflater)_context.GetSystemService(Context.LayoutInflaterService);
			var view = factory.Inflate(Resource.Layout.CustomDialog, null);
			var imageIcon = view.FindViewById<ImageView>(Resource.Id.imgIcon);
			var txtDialog = view.FindViewById<CustomTextView>(Resource.Id.txtMessage);
			var button1 = view.FindViewById<CustomButtonView>(Resource.Id.btnCancel);
			var button2 = view.FindViewById<CustomButtonView>(Resource.Id.btnOk);

			imageIcon.SetImageResource(Resource.Drawable.Info_Circle);

			button2.SetText(Android.Resource.String.Cancel);
			button1.SetText(Android.Resource.String.Ok);
			txtDialog.Text = message;
			button2.Visibility = ViewStates.Visible;

			button2.Click += (sender, e) =>
			{
				alert.Dismiss();
			};

			button1.Click += (sender, e) =>
			{
				_context.Finish();
			};

			alert = new Android.Support.V7.App.AlertDialog.Builder(_context).SetView(view).Create();
			alert.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
			alert.Show();
		}

		/// <summary>
		/// Single-button notice. Unlike the other dialogs, its window background is left as the
		/// builder sets it.
		/// </summary>
		public static void CreateResendEmailDialog(Android.App.Activity _context, string message)
		{
			LayoutInflater factory = (LayoutInflater)_context.GetSystemService(Context.LayoutInflaterService);
			var view = factory.Inflate(Resource.Layout.CustomDialog, null);
			var imageIcon = view.FindViewById<ImageView>(Resource.Id.imgIcon);
			var txtDialog = view.FindViewById<TextView>(Resource.Id.txtMessage);
			var button1 = view.FindViewById<CustomButtonView>(Resource.Id.btnCancel);
			var button2 = view.FindViewById<CustomButtonView>(Resource.Id.btnOk);

			imageIcon.SetImageResource(Resource.Drawable.Info_Circle);

			txtDialog.Text = message;
			button2.Visibility = ViewStates.Gone;

			button1.Click += (sender, e) =>
			{
				alert.Dismiss();
			};
			alert = new Android.Support.V7.App.AlertDialog.Builder(_context).SetView(view).Create();
			alert.Show();
		}

		/// <summary>
		/// Opens the default email app through a main-action intent with the email-app category.
		/// </summary>
		private static void OpenEmailClient(Android.App.Activity _context)
		{
			Intent intent = new Intent(Intent.ActionMain);
			intent.AddCategory(Intent.CategoryAppEmail);
			_context.StartActivity(intent);
		}

		public static void DismissAndHUD()
		{
			AndHUD.Shared.Dismiss();
		}
	}
}
