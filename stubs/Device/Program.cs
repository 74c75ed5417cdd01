// The phone with the app installed (DESIGN.md "The device"): starts the app the way Android does and
// takes the user's commands, one a line on stdin. Each answer ("ok", "error: ...", or the screen)
// comes once the app is quiet and ends with an empty line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Stubs.Android.DeviceHost;

namespace Stubs.Device
{
    static class Program
    {
        static int Main()
        {
            var dataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("VALLAREN_DEVICE_DIR") ?? ".device");
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("VALLAREN_DEVICE_DIR", dataDir);
            var appDir = Environment.GetEnvironmentVariable("VALLAREN_APP_DIR")
                ?? typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "AppDir").Value;
            var appName = Environment.GetEnvironmentVariable("VALLAREN_APP_ASSEMBLY") ?? "VALLAREN.UI.Droid";
            var app = File.Exists(appName) ? Assembly.LoadFrom(appName) : Assembly.Load(appName);
            var phone = new Phone(app, Path.GetFullPath(appDir));
            var screen = new Screen(phone);
            phone.Boot();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                if (words[0] == "quit") break;
                string answer = "ok";
                try
                {
                    Looper.Invoke(() => Run(phone, screen, words, line.Trim()));
                    phone.Quiet();
                    if (words[0] == "screen") answer = string.Join(Environment.NewLine, Looper.Invoke(screen.Dump));
                }
                catch (UserError e) { answer = "error: " + e.Message; }
                catch (Exception e)
                {
                    if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                    answer = "crash: " + e.GetType().FullName + ": " + e.Message;
                    Console.Error.WriteLine(e);
                    phone.Quiet();
                }
                Console.WriteLine(answer);
                Console.WriteLine();
            }
            return 0;
        }

        static string Rest(string line, int words) =>
            string.Join(" ", line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(words));

        static void Run(Phone phone, Screen screen, string[] w, string line)
        {
            string Arg(int i) => i < w.Length ? w[i] : throw new UserError("usage: see the device's commands");
            int Number(int i) => int.TryParse(Arg(i), out var n) ? n : throw new UserError(Arg(i) + " is no number");
            switch (w[0])
            {
                case "screen": break;
                case "tap": screen.Tap(Arg(1), false, w.Length > 2 && w[2] == "end"); break;
                case "longtap": screen.Tap(Arg(1), true); break;
                case "type": screen.Type(Arg(1), Rest(line, 2)); break;
                case "enter": screen.Enter(Arg(1)); break;
                case "row": screen.Row(Arg(1), Number(2), false); break;
                case "longrow": screen.Row(Arg(1), Number(2), true); break;
                case "menu": screen.Menu(Arg(1)); break;
                case "scroll": screen.Scroll(Arg(1)); break;
                case "back": screen.Back(); break;
                case "open":
                    // The link goes straight to the app's matching activity, or is recorded as
                    // opened outside. Android may instead show a chooser when other apps also take
                    // the link.
                    phone.Open(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(Arg(1))).AddCategory(Intent.CategoryBrowsable));
                    break;
                case "push":
                    var push = new Intent("com.google.android.c2dm.intent.RECEIVE");
                    string key = null;
                    foreach (var x in w.Skip(1))
                        if (x.Contains('=')) push.PutExtra(key = x.Split('=', 2)[0], x.Split('=', 2)[1]);
                        else if (key != null) push.PutExtra(key, push.GetStringExtra(key) + " " + x);
                        else push.PutExtra(x, "");
                    phone.Broadcast(push);
                    break;
                case "notification":
                    global::Android.App.Notification n;
                    lock (NotificationManager.Active)
                        if (!NotificationManager.Active.TryGetValue(Number(1), out n)) throw new UserError("no notification " + w[1]);
                        else if (n.AutoCancel) NotificationManager.Active.Remove(Number(1));
                    n.ContentIntent?.Send();
                    break;
                case "account":
                    Stubs.Android.DeviceAccounts.Set(Arg(1), Arg(2), w.Length > 3 ? w[3] : "", w.Length > 4 ? Rest(line, 4) : "");
                    break;
                case "customtab": CustomTab(Rest(line, 1)); break;
                default: throw new UserError("unknown command " + w[0]);
            }
        }

        // Presses an action (by label) of the custom tab shown, or a view of its bottom toolbar (by id):
        // its pending intent is sent.
        static void CustomTab(string label)
        {
            var tab = Type.GetType("Android.Support.CustomTabs.CustomTabsIntent, Stubs.Android")?.GetProperty("Shown")?.GetValue(null)
                ?? throw new UserError("no custom tab open");
            if (Reflect.Get(tab, "Actions") is System.Collections.IDictionary actions && actions.Contains(label)) { ((PendingIntent)actions[label]).Send(); return; }
            var session = Reflect.Get(tab, "Session");
            if (!(Reflect.Get(session, "ClickableIDs") is int[] ids) || !ids.Any(i => Inflation.Name("Id", i) == label)) throw new UserError("no action " + label);
            var intent = (PendingIntent)Reflect.Get(session, "SecondaryToolbarIntent");
            intent.Intent.PutExtra("android.support.customtabs.extra.EXTRA_REMOTEVIEWS_CLICKED_ID", Inflation.Id("id", label));
            intent.Send();
        }
    }

    // A command the device cannot carry out (no such view, no such command): answered "error: ...".
    sealed class UserError : Exception
    {
        public UserError(string message) : base(message) { }
    }
}
