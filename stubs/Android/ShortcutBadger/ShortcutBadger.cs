// Stand-in for ShortcutBadger (ME.Leolin.Shortcutbadger): the launcher's badge count, kept.
using Android.Content;

namespace ME.Leolin.Shortcutbadger
{
    public class ShortcutBadgeException : Java.Lang.Exception
    {
        public ShortcutBadgeException(string message) : base(message) { }
    }

    public static class ShortcutBadger
    {
        public static int Count { get; private set; }
        /// <summary>
        /// Only stores the count and never throws. The library updates the launcher badge and
        /// throws ShortcutBadgeException when the launcher has no badge support.
        /// </summary>
        public static void ApplyCountOrThrow(Context context, int badgeCount) => Count = badgeCount;
        public static void RemoveCountOrThrow(Context context) => Count = 0;
    }
}
