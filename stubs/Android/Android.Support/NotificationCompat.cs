// Stand-in for the support library's NotificationCompat (Xamarin.Android.Support.Compat): the
// builder's setters and the big-text style. The builder keeps what the status bar shows.
using Android.App;
using Android.Graphics;

namespace Android.Support.V4.App
{
    public partial class NotificationCompat
    {
        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs) => this;
        }

        public partial class Builder
        {
            string title, text;
            PendingIntent contentIntent;
            bool autoCancel;

            public Builder SetSmallIcon(int icon) => this;
            /// <summary>
            /// Unlike the library's builder, icon, colour, lights, number, vibration and style are
            /// ignored here; Build keeps only title, text, content intent and auto-cancel.
            /// </summary>
            public Builder SetLargeIcon(Bitmap icon) => this;
            public Builder SetAutoCancel(bool autoCancel) { this.autoCancel = autoCancel; return this; }
            public Builder SetColor(int argb) => this;
            public Builder SetLights(int argb, int onMs, int offMs) => this;
            public Builder SetNumber(int number) => this;
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetStyle(Style style) => this;
            public Builder SetContentTitle(string title) { this.title = title; return this; }
            public Builder SetContentText(string text) { this.text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { contentIntent = intent; return this; }
            public Notification Build() => new Notification { Title = title, Text = text, ContentIntent = contentIntent, AutoCancel = autoCancel };
        }
    }
}
