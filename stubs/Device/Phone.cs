// Part of the device: what Android's system does for the app. It reads the manifest and attributes,
// creates the [Application], starts activities and runs their lifecycle (a back stack; NoHistory;
// finished activities popped), attaches each added fragment's view to its container and runs its
// lifecycle, fills view pagers from their adapters, delivers intents, and keeps what the app opened
// outside itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Stubs.Android.DeviceHost;

namespace Stubs.Device
{
    sealed class Phone
    {
        sealed class Attached { public View View; public ViewGroup Container; public bool Created; }

        public readonly Assembly App;
        public readonly string AppDir;
        public readonly List<Activity> Stack = new List<Activity>();
        public readonly List<string> Opened = new List<string>();
        public readonly ConditionalWeakTable<object, Dictionary<int, object>> Pages = new ConditionalWeakTable<object, Dictionary<int, object>>();
        readonly ConditionalWeakTable<object, Attached> attached = new ConditionalWeakTable<object, Attached>();
        readonly ConditionalWeakTable<object, object> made = new ConditionalWeakTable<object, object>();
        readonly Dictionary<object, List<object>> managed = new Dictionary<object, List<object>>();
        Application application;

        public Phone(Assembly app, string appDir) { App = app; AppDir = appDir; }

        public Activity Top => Stack.LastOrDefault();

        public void Boot()
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var manifest = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml")).Root;
            PackageManager.AppPackageName = (string)manifest.Attribute("package") ?? PackageManager.AppPackageName;
            PackageManager.AppVersionName = (string)manifest.Attribute(android + "versionName") ?? PackageManager.AppVersionName;
            if (int.TryParse((string)manifest.Attribute(android + "versionCode"), out var code)) typeof(PackageManager).GetField("AppVersionCode")?.SetValue(null, code);
            AssetManager.Root = Path.Combine(AppDir, "Assets");
            foreach (var name in App.GetReferencedAssemblies()) try { Assembly.Load(name); } catch { }
            Inflation.Install(Path.Combine(AppDir, "Resources"), App.GetTypes().First(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Id") != null));
            Context.ActivityStarter = (from, intent) => Start(intent);
            Activity.ResultStarter = (from, intent, request) => StartForResult(from, intent, request);
            MenuInflater.Inflater = Menus.Inflate;
            Context.BroadcastSender = (from, intent) => Looper.Post(() => Broadcast(intent));
            Context.ServiceStarter = (from, intent) => Looper.Post(() => StartService(intent));
            Looper.Start();
            Looper.Post(() =>
            {
                var type = App.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
                application = (Application)Reflect.Create(type);
                Application.Context = application;
                application.OnCreate();
                var launcher = App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Start(new Intent(Intent.ActionMain).AddCategory("android.intent.category.LAUNCHER").SetComponent(new ComponentName(application, launcher)));
            });
            Quiet();
        }

        // Runs the UI thread until the app is quiet, with the system's work (pops, fragments, pagers) in between.
        public void Quiet()
        {
            for (int i = 0; i < 50; i++)
            {
                Looper.WaitQuiet();
                // Settled again at once while it changes things, as Android does in one frame.
                if (!Looper.Invoke(() => { var any = false; for (int j = 0; j < 20 && Settle(); j++) any = true; return any; })) return;
            }
        }

        // An intent to an activity of the app starts it; any other goes outside the app.
        public void Start(Intent intent)
        {
            if (!Looper.IsUiThread) { Looper.Post(() => Start(intent)); return; }
            var type = intent.Component?.ManagedType ?? Match(intent, typeof(Activity));
            if (type == null || !typeof(Activity).IsAssignableFrom(type)) { Opened.Add(Describe(intent)); return; }
            Looper.Post(() => Launch(type, intent));
        }

        // An app outside this one that answers (ExternalApps) sends its result back to the caller.
        void StartForResult(Activity from, Intent intent, int request)
        {
            if (!Looper.IsUiThread) { Looper.Post(() => StartForResult(from, intent, request)); return; }
            var type = intent.Component?.ManagedType ?? Match(intent, typeof(Activity));
            var answer = type == null ? ExternalApps.Answer(intent) : null;
            if (answer == null) { Start(intent); return; }
            Opened.Add(Describe(intent));
            Looper.Post(() => Reflect.Call(from, "OnActivityResult", request, answer.Value.Code, answer.Value.Data));
        }

        public static string Describe(Intent intent)
        {
            var extras = intent.Extras;
            var text = extras == null ? "" : string.Join(" ", extras.KeySet().OrderBy(k => k).Select(k => k + "=" + Show(extras.Get(k))));
            var tab = Type.GetType("Android.Support.CustomTabs.CustomTabsIntent, Stubs.Android")?.GetProperty("Shown")?.GetValue(null);
            if (tab != null && Reflect.Get(tab, "Intent") == intent && Reflect.Get(tab, "Actions") is System.Collections.IDictionary actions)
            {
                text = (text + " customtab: " + string.Join(" | ", actions.Keys.Cast<object>())).Trim();
                // The bottom toolbar: its layout with the texts the app set.
                if (Reflect.Get(tab, "Session") is object session && Reflect.Get(session, "SecondaryToolbarViews") is RemoteViews bar)
                {
                    var view = Inflation.Inflate(Application.Context, bar.LayoutId, null);
                    foreach (var t in bar.Texts) ((TextView)view.FindViewById(t.Key)).Text = t.Value;
                    text += " bar: " + Screen.RowText(view);
                }
            }
            return $"opened: {intent.Action} {intent.Data} {text}".TrimEnd();
        }

        static string Show(object v) => v is Intent i ? "{" + Describe(i).Substring(7).Trim() + "}" : v?.ToString()?.Replace("\n", "\\n");

        // singleTop, singleTask and CLEAR_TOP hand the intent to the running activity (OnNewIntent),
        // finishing those above it; otherwise a new activity goes on top.
        void Launch(Type type, Intent intent)
        {
            var mode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? LaunchMode.Multiple;
            var flags = (int)intent.Flags;
            var running = Stack.LastOrDefault(a => a.GetType() == type);
            // On Android, CLEAR_TOP without the single-top flag on a standard activity finishes
            // that activity and creates a new one. This stub always hands the intent to the
            // running instance through OnNewIntent. SingleInstance also stays in this one stack
            // rather than a task of its own.
            if (running != null && (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance || (flags & 0x04000000) != 0
                || running == Top && (mode == LaunchMode.SingleTop || (flags & 0x20000000) != 0)))
            {
                foreach (var above in Stack.Skip(Stack.IndexOf(running) + 1).Reverse().ToList()) { Reflect.Call(above, "OnPause"); Reflect.Call(above, "OnStop"); Destroy(above); }
                ActivityStack.Top = running;
                Reflect.Call(running, "OnPause");
                Reflect.Call(running, "OnNewIntent", intent);
                Reflect.Call(running, "OnResume");
                return;
            }
            var below = Top;
            var activity = (Activity)Reflect.Create(type);
            activity.Intent = intent;
            if (below != null) Reflect.Call(below, "OnPause");
            Stack.Add(activity);
            ActivityStack.Top = activity;
            Presenting.Attach(activity);
            Reflect.Call(activity, "OnCreate", (Bundle)null);
            Reflect.Call(activity, "OnStart");
            Reflect.Call(activity, "OnPostCreate", (Bundle)null);
            Reflect.Call(activity, "OnResume");
            Reflect.Call(activity, "OnPostResume");
            Presenting.Created(activity);
            if (below == null) return;
            Reflect.Call(below, "OnStop");
            if (below.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) Destroy(below);
        }

        void Destroy(Activity activity)
        {
            Stack.Remove(activity);
            Reflect.Call(activity, "OnDestroy");
            ActivityStack.Top = Top;
        }

        // The system's share of each turn of the UI thread; true when it changed something.
        bool Settle()
        {
            var changed = false;
            foreach (var a in Stack.Where(a => a.IsFinishing).ToList())
            {
                changed = true;
                if (a != Top) { Destroy(a); continue; }
                Reflect.Call(a, "OnPause");
                Stack.Remove(a);
                ActivityStack.Top = Top;
                if (Top != null) { Reflect.Call(Top, "OnRestart"); Reflect.Call(Top, "OnStart"); Reflect.Call(Top, "OnResume"); }
                Reflect.Call(a, "OnStop");
                Reflect.Call(a, "OnDestroy");
                if (Top == null) Console.WriteLine("app: closed");
            }
            foreach (var a in Stack.ToList())
            {
                changed |= Fragments(a, Reflect.Get(a, "SupportFragmentManager") ?? Reflect.Get(a, "FragmentManager"), a.ContentView);
                if (a == Top) changed |= Pagers(a.ContentView);
            }
            Lists(Top?.ContentView, false);
            foreach (var p in global::Android.Widget.PopupWindow.Showing.ToList()) Lists(p.ContentView, false);
            return changed;
        }

        // Fragments added to a manager get their view in their container; removed ones lose it.
        bool Fragments(Activity activity, object manager, View root)
        {
            if (manager == null || !(Reflect.Get(manager, "Fragments") is System.Collections.IEnumerable list)) return false;
            var now = list.Cast<object>().ToList();
            var changed = false;
            if (!managed.TryGetValue(manager, out var before)) managed[manager] = before = new List<object>();
            foreach (var gone in before.Except(now).ToList())
            {
                changed = true;
                before.Remove(gone);
                Drop(gone);
            }
            foreach (var f in now)
            {
                if (!before.Contains(f)) before.Add(f);
                var s = attached.GetOrCreateValue(f);
                if (!s.Created)
                {
                    changed = true;
                    s.Created = true;
                    try { Create(activity, f, s, root); } catch (Exception e) { Looper.Crash(e); }
                }
                if (s.View != null) changed |= Fragments(activity, Reflect.Get(f, "ChildFragmentManager"), s.View);
            }
            return changed;
        }

        // A fragment loses its view, and its children theirs (they get new ones in its next view).
        void Drop(object f)
        {
            if (!attached.TryGetValue(f, out var s)) return;
            attached.Remove(f);
            // A removed fragment only gets OnPause, OnStop and OnDestroyView. Android also calls
            // OnDestroy and OnDetach when the fragment is not kept on the back stack, and this
            // stub never does.
            Reflect.Call(f, "OnPause"); Reflect.Call(f, "OnStop"); Reflect.Call(f, "OnDestroyView");
            if (s.View?.Parent is ViewGroup g) g.RemoveView(s.View);
            if (Reflect.Get(f, "ChildFragmentManager") is object child && managed.Remove(child, out var kids)) foreach (var k in kids) Drop(k);
        }

        void Create(Activity activity, object f, Attached s, View root)
        {
            var id = Reflect.Get(f, "Id") is int i ? i : 0;
            s.Container = id == 0 ? null : root?.FindViewById(id) as ViewGroup;
            // Created once; a fragment back from the back stack only gets its view again.
            if (made.TryAdd(f, null)) { Reflect.Call(f, "OnAttach", activity); Reflect.Call(f, "OnCreate", (Bundle)null); }
            s.View = Reflect.Call(f, "OnCreateView", LayoutInflater.From(activity), s.Container, (Bundle)null) as View;
            if (s.View != null)
            {
                Reflect.Set(f, "View", s.View);
                if (s.View.Parent == null) s.Container?.AddView(s.View);
                Reflect.Call(f, "OnViewCreated", s.View, (Bundle)null);
            }
            Reflect.Call(f, "OnActivityCreated", (Bundle)null);
            Reflect.Call(f, "OnStart");
            Reflect.Call(f, "OnResume");
        }

        readonly ConditionalWeakTable<View, string> laidOut = new ConditionalWeakTable<View, string>();

        // Lists get their rows as children (100 px each), made and bound by their adapter; again when
        // the adapter, the row count or the items change, or when forced.
        public void Lists(View view, bool force)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            if (view is RecyclerView || view is ListView) { Rows((ViewGroup)view, force); return; }
            if (view is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) Lists(g.GetChildAt(i), force);
        }

        public void Rows(ViewGroup list, bool force)
        {
            var rv = list as RecyclerView;
            var adapter = rv != null ? rv.GetAdapter() : (object)((ListView)list).Adapter;
            var count = rv != null ? rv.GetAdapter()?.ItemCount ?? 0 : ((ListView)list).Adapter?.Count ?? 0;
            var items = Reflect.Get(adapter, "ItemsSource") as System.Collections.IEnumerable;
            var key = RuntimeHelpers.GetHashCode(adapter ?? list) + ":" + count + ":" + string.Join(",", items?.Cast<object>().Select(RuntimeHelpers.GetHashCode) ?? new int[0]);
            if (!force && laidOut.TryGetValue(list, out var known) && known == key) return;
            laidOut.AddOrUpdate(list, key);
            list.RemoveAllViews();
            // Every row is made at once, 1080 by 100 px with tops stacked, and none are recycled.
            // ListView always gets a null convertView, and RecyclerView holders are created for
            // all items, where Android makes only the rows that fit and reuses them.
            for (int i = 0; i < count; i++)
            {
                View row;
                try
                {
                    if (rv == null) row = ((ListView)list).Adapter.GetView(i, null, list);
                    else
                    {
                        var holder = rv.GetAdapter().OnCreateViewHolder(rv, rv.GetAdapter().GetItemViewType(i));
                        rv.GetAdapter().OnBindViewHolder(holder, i);
                        row = holder.ItemView;
                    }
                }
                catch (Exception e) { Looper.Crash(e); return; }
                row ??= new View(list.Context);
                (row.Parent as ViewGroup)?.RemoveView(row);
                Reflect.Set(row, "Width", 1080); Reflect.Set(row, "Right", 1080);
                Reflect.Set(row, "Height", 100); Reflect.Set(row, "Bottom", (i + 1) * 100);
                list.AddView(row);
            }
        }

        readonly ConditionalWeakTable<Activity, Tuple<string, IMenu>> menus = new ConditionalWeakTable<Activity, Tuple<string, IMenu>>();

        // The top activity's options menu, made as Android makes it (the activity's, then its
        // fragments' with HasOptionsMenu), again when those fragments change.
        public IMenu OptionsMenu()
        {
            var top = Top;
            if (top == null) return null;
            var fragments = managed.Values.SelectMany(l => l).Where(f => attached.TryGetValue(f, out var s) && s.View != null && Reflect.Get(f, "HasOptionsMenu") is true).ToList();
            var key = string.Join(",", fragments.Select(RuntimeHelpers.GetHashCode));
            // A cached menu comes back without OnPrepareOptionsMenu being called. Android calls it
            // every time the menu is shown, so changes made there between showings are not seen
            // here until the fragments change.
            if (menus.TryGetValue(top, out var known) && known.Item1 == key) return known.Item2;
            var menu = Menus.Create();
            menus.AddOrUpdate(top, Tuple.Create(key, menu));
            top.OnCreateOptionsMenu(menu);
            foreach (var f in fragments) Reflect.Call(f, "OnCreateOptionsMenu", menu, top.MenuInflater);
            top.OnPrepareOptionsMenu(menu);
            foreach (var f in fragments) Reflect.Call(f, "OnPrepareOptionsMenu", menu);
            return menu;
        }

        public bool IsFragmentView(View v, out object fragment)
        {
            foreach (var f in managed.Values.SelectMany(l => l))
                if (attached.TryGetValue(f, out var s) && s.View == v) { fragment = f; return true; }
            fragment = null;
            return false;
        }

        public View ViewOf(object fragment) => fragment != null && attached.TryGetValue(fragment, out var s) ? s.View : null;

        // A pager with an adapter gets its current page and those within its off-screen limit.
        bool Pagers(View view)
        {
            var changed = false;
            if (view == null || view.Visibility != ViewStates.Visible) return false;
            var adapter = view is global::Android.Support.V4.View.ViewPager p ? p.Adapter : null;
            if (adapter != null)
            {
                var pages = Pages.GetValue(view, _ => new Dictionary<int, object>());
                if (pages.TryGetValue(-1, out var known) && known != adapter) pages.Clear();
                pages[-1] = adapter;
                var pager = (global::Android.Support.V4.View.ViewPager)view;
                var limit = Math.Max(1, pager.OffscreenPageLimit);
                // Pages that fall outside the limit after CurrentItem moves are kept, where
                // Android's ViewPager would call DestroyItem for them.
                for (int i = Math.Max(0, pager.CurrentItem - limit); i <= Math.Min(adapter.Count - 1, pager.CurrentItem + limit); i++)
                    if (!pages.ContainsKey(i))
                    {
                        Reflect.Call(adapter, "StartUpdate", pager);
                        try { pages[i] = adapter.InstantiateItem(pager, i); } catch (Exception e) { pages[i] = null; Looper.Crash(e); }
                        Reflect.Call(adapter, "FinishUpdate", pager);
                        changed = true;
                    }
            }
            if (view is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) changed |= Pagers(g.GetChildAt(i));
            return changed;
        }

        // The app's class of that kind whose [IntentFilter] takes the intent's action, scheme, host and path.
        public Type Match(Intent intent, Type kind)
        {
            foreach (var t in App.GetTypes().Where(t => kind.IsAssignableFrom(t)))
                foreach (var f in t.GetCustomAttributes<IntentFilterAttribute>())
                {
                    // Only action, scheme, host and path prefix are tested, not the intent's
                    // categories or MIME type, whereas Android also requires each of the intent's
                    // categories to be in the filter.
                    if (!f.Actions.Contains(intent.Action)) continue;
                    var data = intent.Data;
                    var schemes = Values(f, "DataScheme");
                    var hosts = Values(f, "DataHost");
                    var prefixes = Values(f, "DataPathPrefix");
                    var uri = data != null && System.Uri.TryCreate(data.ToString(), UriKind.Absolute, out var u) ? u : null;
                    var host = uri?.Host;
                    if (data == null ? schemes.Count > 0 : schemes.Count == 0 || !schemes.Contains(data.Scheme)) continue;
                    if (data != null && hosts.Count > 0 && !hosts.Any(h => h == host || h.StartsWith("*.") && host?.EndsWith(h.Substring(1)) == true)) continue;
                    if (data != null && prefixes.Count > 0 && !prefixes.Any(x => uri?.AbsolutePath.StartsWith(x) == true)) continue;
                    return t;
                }
            return null;
        }

        // DataScheme and DataSchemes (and the like) of a filter, together.
        static List<string> Values(IntentFilterAttribute f, string name) =>
            (Reflect.Get(f, name + "s") as string[] ?? new string[0]).Concat(Reflect.Get(f, name) is string one ? new[] { one } : new string[0]).ToList();

        // A VIEW intent from outside (a link) goes to the app's activity whose filter takes it.
        public void Open(Intent intent)
        {
            var type = Match(intent, typeof(Activity));
            if (type == null) Opened.Add(Describe(intent)); else Launch(type, intent);
        }

        public void Broadcast(Intent intent)
        {
            // Only the first matching receiver class gets the broadcast, where Android delivers it
            // to every receiver whose filter matches.
            var type = intent.Component?.ManagedType ?? Match(intent, typeof(BroadcastReceiver));
            if (type == null) return;
            ((BroadcastReceiver)Reflect.Create(type)).OnReceive(application, intent);
        }

        void StartService(Intent intent)
        {
            var type = intent.Component?.ManagedType ?? Match(intent, typeof(Service));
            if (type == null) return;
            // Each start makes a new service, calls OnCreate and passes startId 1. Android keeps a
            // running service, calls OnCreate once, and gives later starts only OnStartCommand
            // with a rising startId.
            var service = (Service)Reflect.Create(type);
            service.OnCreate();
            service.OnStartCommand(intent, (StartCommandFlags)0, 1);
        }
    }
}
