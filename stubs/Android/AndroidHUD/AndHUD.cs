// Stand-in for AndroidHUD: the progress overlay; showing and dismissing it draws nothing.
using System;
using Android.Content;

namespace AndroidHUD
{
    public enum MaskType { Black }

    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black,
            TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null) { }

        public void Dismiss(Context context = null) { }
    }
}
