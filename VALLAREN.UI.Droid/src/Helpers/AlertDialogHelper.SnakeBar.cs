using System.Collections.Generic;
using Android.Support.Design.Widget;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Views;
using MvvmCross.Core.ViewModels;

namespace VALLAREN.UI.Droid.Helpers
{
    public static partial class AlertDialogHelper
    {
        /// <summary>
        /// Shows the message in a snackbar styled like BuildSnackBarConnectivity, on the home layout
        /// or else on the activity's content. Each command becomes an action named by its key.
        /// </summary>
        static void CreateSnakeBar(Android.App.Activity _context, string title, string message, Dictionary<string, IMvxCommand> commands, ErrorMessage.AlertType alertType)
        {
            var layout = (_context as HomeView)?.ParentLayout ?? _context.Window.DecorView;
            sb = Snackbar.Make(layout, message ?? title ?? string.Empty, Snackbar.LengthLong);
            sb.View.SetBackgroundColor(Android.Graphics.Color.White);
            TextView textView = (TextView)sb.View.FindViewById(Resource.Id.snackbar_text);
            textView.SetCompoundDrawablesWithIntrinsicBounds(alertType == ErrorMessage.AlertType.Info ? Resource.Drawable.Info_Circle : Resource.Drawable.Exlamation_Triangle, 0, 0, 0);
            textView.SetTextColor(Android.Graphics.Color.Black);
            foreach (var command in commands)
            {
                sb.SetAction(command.Key, v => command.Value?.Execute(null));
            }
            sb.Show();
        }
    }
}
