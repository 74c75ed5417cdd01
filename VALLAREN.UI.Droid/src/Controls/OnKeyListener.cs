using System;
using Android.Views;

namespace VALLAREN.UI.Droid.Controls
{
    /// <summary>
    /// Key listener that hands each key event to the OnKey function.
    /// </summary>
    public class OnKeyListener : Java.Lang.Object, View.IOnKeyListener
    {
        public Func<View, Keycode, KeyEvent, bool> OnKey { get; set; }

        bool View.IOnKeyListener.OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            return OnKey(v, keyCode, e);
        }
    }
}
