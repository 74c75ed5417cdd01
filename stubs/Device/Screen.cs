// Part of the device: the screen as a user sees it (the top activity's visible views with their ids,
// types and texts, lists with their rows, dialogs, popups, toasts, snackbars, opened intents) and the
// user's touches and keys on it. Runs on the UI thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Stubs.Android.DeviceHost;

namespace Stubs.Device
{
    sealed class Screen
    {
        readonly Phone phone;
        object toastShown, snackbarShown;

        public Screen(Phone phone) { this.phone = phone; }

        public List<string> Dump()
        {
            phone.Lists(phone.Top?.ContentView, true);
            foreach (var p in PopupWindow.Showing.ToList()) phone.Lists(p.ContentView, true);
            var lines = new List<string> { "activity: " + (phone.Top?.GetType().Name ?? "none") };
            Dump(phone.Top?.ContentView, 1, lines);
            foreach (var p in PopupWindow.Showing.ToList()) { lines.Add("popup:"); Dump(p.ContentView, 1, lines); }
            foreach (var d in Dialog.Showing.ToList())
            {
                var a = d as AlertDialog;
                lines.Add(("dialog: " + (a?.Title == null ? "" : Quote(a.Title)) + (a?.Message == null ? "" : " " + Quote(a.Message))).TrimEnd());
                if (a != null) foreach (var b in a.Buttons) lines.Add($"  button{-b.Key} {Quote(b.Value.Text)}");
                Dump(d.Window.DecorView, 1, lines);
            }
            if (Toast.Last != null && Toast.Last != toastShown) { toastShown = Toast.Last; lines.Add("toast: " + Quote(Toast.Last.Text)); }
            if (Snackbar.Shown != null && Snackbar.Shown != snackbarShown)
            {
                snackbarShown = Snackbar.Shown;
                lines.Add("snackbar:" + (Snackbar.Shown.ActionText == null ? "" : " action " + Quote(Snackbar.Shown.ActionText)));
                Dump(Snackbar.Shown.View, 1, lines);
            }
            var mode = ActionMode();
            if (mode != null) lines.Add(MenuLine("actionmode: " + (Reflect.Get(mode, "Title") is string t ? Quote(t) + " " : ""), Reflect.Get(mode, "Menu") as IMenu) ?? "actionmode:");
            else if (MenuLine("menu: ", phone.OptionsMenu()) is string options) lines.Add(options);
            if (typeof(InputMethodManager).GetProperty("KeyboardShown")?.GetValue(null) is true) lines.Add("keyboard: shown");
            lock (NotificationManager.Active)
                foreach (var n in NotificationManager.Active) lines.Add($"notification {n.Key}: {Quote(n.Value.Title)} {Quote(n.Value.Text)}");
            lines.AddRange(phone.Opened);
            phone.Opened.Clear();
            return lines;
        }

        static string Quote(string s) => "\"" + s?.Replace("\n", "\\n") + "\"";

        void Dump(View v, int indent, List<string> lines)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            var line = Describe(v);
            if (line != null) { lines.Add(new string(' ', 2 * indent) + line); indent++; }
            if (IsList(v))
            {
                int i = 0;
                foreach (var row in Rows(v)) lines.Add(new string(' ', 2 * indent) + $"[{i++}] " + RowText(row));
                return;
            }
            foreach (var c in Children(v)) Dump(c, indent, lines);
        }

        string Describe(View v)
        {
            var id = Id(v);
            string text = null;
            if (v is TextView tv) text = !string.IsNullOrEmpty(tv.Text) ? Quote(tv.Text) : !string.IsNullOrEmpty(tv.Hint) ? "hint " + Quote(tv.Hint) : null;
            if (v is global::Android.Webkit.WebView web && web.Url != null) text = "url " + web.Url;
            if (v is TextInputLayout til && ((string.IsNullOrEmpty(til.Hint) ? "" : "hint " + Quote(til.Hint)) + (til.ErrorEnabled ? " error " + Quote(til.Error) : "")).Trim() is var t && t != "") text = t;
            var more = (v.Enabled ? "" : " disabled") + (v is CompoundButton cb && cb.Checked ? " checked" : "") + Items(v);
            if (v is ViewPager pager) more += $" page {pager.CurrentItem}";
            if (IsList(v)) more += " rows " + Rows(v).Count();
            if (id == null && text == null && more == "") return null;
            return $"{id ?? "-"} {v.GetType().Name}{(text == null ? "" : " " + text)}{more}";
        }

        static string Id(View v) => v.Id > 0 ? Inflation.Name("Id", v.Id) : null;

        // A view that keeps Items (a tab bar): the text of each.
        static string Items(View v)
        {
            if (!(Reflect.Get(v, "Items") is Array items) || items.Length == 0) return "";
            return " items: " + string.Join(" | ", items.Cast<object>().Select(i =>
                i?.GetType().GetProperties().Where(p => p.PropertyType == typeof(string)).Select(p => p.GetValue(i) as string).FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? i?.ToString()))
                + (Reflect.Get(v, "CurrentTabPosition") is int tab ? $" selected {tab}" : "");
        }

        // Children as seen: of several fragment views in one container only the last, of a pager only its page.
        IEnumerable<View> Children(View v)
        {
            if (!(v is ViewGroup g)) return Enumerable.Empty<View>();
            var children = Enumerable.Range(0, g.ChildCount).Select(g.GetChildAt).ToList();
            var fragments = children.Where(c => phone.IsFragmentView(c, out _)).ToList();
            if (v is ViewPager pager)
            {
                var page = phone.Pages.TryGetValue(v, out var pages) && pages.TryGetValue(pager.CurrentItem, out var f) ? phone.ViewOf(f) : null;
                return children.Where(c => !fragments.Contains(c) || c == page);
            }
            children = children.Where(c => !fragments.Contains(c) || c == fragments.Last()).ToList();
            if (!(v is FrameLayout)) return children;
            // In a frame the last container holding a fragment covers the ones before it.
            var holders = children.Where(c => c is ViewGroup h && Enumerable.Range(0, h.ChildCount).Any(i => phone.IsFragmentView(h.GetChildAt(i), out _))).ToList();
            return children.Where(c => !holders.Contains(c) || c == holders.Last());
        }

        static bool IsList(View v) => v is RecyclerView || v is ListView;

        // The rows of a list: its children, laid out by the device.
        static IEnumerable<View> Rows(View v) => Enumerable.Range(0, ((ViewGroup)v).ChildCount).Select(((ViewGroup)v).GetChildAt);

        internal static string RowText(View row)
        {
            var parts = new List<string>();
            void Walk(View x)
            {
                if (x == null || x.Visibility != ViewStates.Visible) return;
                if (x is TextView t && !string.IsNullOrEmpty(t.Text)) parts.Add((Id(x) ?? "-") + " " + Quote(t.Text));
                if (x is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) Walk(g.GetChildAt(i));
            }
            Walk(row);
            return parts.Count == 0 ? row?.GetType().Name : string.Join(", ", parts);
        }

        // The first visible view with that id: dialogs and popups first, then the activity.
        public View Find(string id)
        {
            View found = null;
            void Walk(View v)
            {
                if (found != null || v == null || v.Visibility != ViewStates.Visible) return;
                if (Id(v) == id || v.Id <= 0 && v.GetType().Name == id) { found = v; return; }
                foreach (var c in Children(v)) Walk(c);
            }
            foreach (var d in Dialog.Showing.ToList().AsEnumerable().Reverse()) Walk(d.Window.DecorView);
            foreach (var p in PopupWindow.Showing.ToList().AsEnumerable().Reverse()) Walk(p.ContentView);
            Walk(phone.Top?.ContentView);
            return found ?? throw new UserError("no view " + id + " on screen");
        }

        public void Tap(string id, bool longTap, bool end = false)
        {
            var dialog = Dialog.Showing.LastOrDefault() as AlertDialog;
            if (dialog != null && id.StartsWith("button") && int.TryParse(id.Substring(6), out var which)) { dialog.Click(-which); return; }
            var v = Find(id);
            if (longTap) { if (Reflect.Call(v, "PerformLongClick") == null) throw new UserError(id + " takes no long tap"); }
            else if (!Touch(v, end)) v.PerformClick();
        }

        // A view that listens to touches (or a text with links) sees one go down and up at its centre, or its right end; for
        // that the device lays it across the screen (1080 px) with 48 px compound drawables. A touch
        // not taken ends in a click.
        static bool Touch(View v, bool end)
        {
            if (Reflect.Get(v, "Touch") == null && Reflect.Get(v, "onTouch") == null
                && !(v is TextView { MovementMethod: global::Android.Text.Method.LinkMovementMethod })) return false;
            if (v.Right == 0) v.Right = v.Width = 1080;
            foreach (var d in (v as TextView)?.GetCompoundDrawables() ?? new global::Android.Graphics.Drawables.Drawable[0])
                if (d != null && d.Bounds.Width() <= 0) d.SetBounds(0, 0, 48, 48);
            var x = end ? v.Right - 1 : v.Right / 2;
            // Up goes to the view even when it did not take the down, because the single | runs
            // both calls. On Android, a view that returns false for ACTION_DOWN gets no more
            // events of that gesture.
            return v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, 10)) | v.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, 10));
        }

        public void Type(string id, string text)
        {
            var v = Find(id);
            if (!((v is TextInputLayout l ? l.EditText : v) is TextView tv)) throw new UserError(id + " takes no text");
            tv.RequestFocus();
            tv.Text = text;
            if (tv is EditText e) e.SetSelection(text.Length);
        }

        public void Enter(string id)
        {
            if (!(Find(id) is TextView tv)) throw new UserError(id + " takes no text");
            var ime = Inflation.AttributesOf(tv)?["imeOptions"];
            var action = ime == null ? ImeAction.Done : Enum.TryParse<ImeAction>(ime.Replace("action", ""), true, out var a) ? a : ImeAction.Done;
            tv.OnEditorAction(action);
        }

        // A touch on row n: the list's item touch listeners see it go down and up (up later for a
        // long touch), and the row, or the first view in it that listens, gets the click.
        public void Row(string id, int n, bool longTap)
        {
            var list = Find(id) as ViewGroup;
            if (Reflect.Get(list, "Items") is Array tabs && Reflect.Get(list, "Listener") is object listener)
            {
                if (n < 0 || n >= tabs.Length) throw new UserError($"{id} has no item {n}");
                if (Reflect.Get(list, "CurrentTabPosition") is int current && current == n) { Reflect.Call(listener, "OnTabReSelected", n); return; }
                Reflect.Call(list, "SelectTabAtPosition", n, true);
                Reflect.Call(listener, "OnTabSelected", n);
                return;
            }
            if (list == null || !IsList(list)) throw new UserError(id + " is no list");
            phone.Rows(list, true);
            var row = Rows(list).ElementAtOrDefault(n) ?? throw new UserError($"{id} has no row {n}");
            var touched = false;
            if (list is RecyclerView rv && Reflect.Get(rv, "ItemTouchListeners") is IEnumerable listeners)
            {
                void Touch(MotionEventActions action)
                {
                    var e = new MotionEvent(action, 540, n * 100 + 50);
                    foreach (RecyclerView.IOnItemTouchListener l in listeners.Cast<object>().ToList())
                        if (l.OnInterceptTouchEvent(rv, e)) l.OnTouchEvent(rv, e);
                }
                touched = listeners.Cast<object>().Any();
                Touch(MotionEventActions.Down);
                if (longTap) Looper.Post(() => Touch(MotionEventActions.Up), 600); else Touch(MotionEventActions.Up);
            }
            if (longTap) { touched |= Reflect.Call(row, "PerformLongClick") is true; return; }
            if (Click(row)) return;
            if (list is ListView lv && Reflect.Has(lv, "PerformItemClick")) { Reflect.Call(lv, "PerformItemClick", row, n, (long)n); return; }
            var item = (Reflect.Get(list, "ItemsSource") as IEnumerable)?.Cast<object>().ElementAtOrDefault(n);
            if (Reflect.Get(list, "ItemClick") is ICommand command) { if (command.CanExecute(item)) command.Execute(item); return; }
            if (!touched) throw new UserError($"row {n} of {id} takes no tap");
        }

        // A swipe to the end of a list: its scroll listeners see it move down, then come to rest.
        public void Scroll(string id)
        {
            if (!(Find(id) is RecyclerView rv)) throw new UserError(id + " is no list");
            foreach (var l in rv.ScrollListeners.ToList()) l.OnScrolled(rv, 0, 100 * rv.ChildCount);
            // A real RecyclerView reports Dragging and Settling states during a swipe before Idle.
            // Here listeners get only one OnScrolled, with dy of 100 px per laid-out child, and
            // then Idle. For example, 8 children give one OnScrolled(rv, 0, 800).
            foreach (var l in rv.ScrollListeners.ToList()) l.OnScrollStateChanged(rv, RecyclerView.ScrollStateIdle);
        }

        static bool Click(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return false;
            if (!(v is CompoundButton) && v.PerformClick()) return true;
            if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) if (Click(g.GetChildAt(i))) return true;
            return false;
        }

        static object ActionMode() => typeof(global::Android.Support.V7.View.ActionMode).GetProperty("Current", BindingFlags.Public | BindingFlags.Static)?.GetValue(null);

        static string MenuLine(string label, IMenu menu) => menu == null ? null :
            Menus.Items(menu).Where(i => Menus.State(i, "IsVisible") is true).Select(i => (Inflation.Name("Id", i.ItemId) ?? "-") + " " + Quote(Menus.State(i, "Title") as string)) is var items && items.Any()
                ? label + string.Join(" | ", items) : null;

        // The item with that id of the open action mode's menu, else of the options menu: its click
        // listener, else the action mode's callback, else the activity, then its fragments.
        public void Menu(string id)
        {
            var mode = ActionMode();
            var menu = Reflect.Get(mode, "Menu") as IMenu ?? phone.OptionsMenu();
            var item = menu?.FindItem(Inflation.Id("id", id)) ?? throw new UserError("no menu item " + id);
            if (Menus.State(item, "Listener") is IMenuItemOnMenuItemClickListener l && l.OnMenuItemClick(item)) return;
            if (mode != null) { ((global::Android.Support.V7.View.ActionMode)mode).Callback.OnActionItemClicked((global::Android.Support.V7.View.ActionMode)mode, item); return; }
            if (phone.Top.OnOptionsItemSelected(item)) return;
            foreach (var f in (Reflect.Get(Reflect.Get(phone.Top, "SupportFragmentManager"), "Fragments") as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                if (Reflect.Call(f, "OnOptionsItemSelected", item) is true) return;
        }

        public void Back()
        {
            var dialog = Dialog.Showing.LastOrDefault();
            // Back here always calls Dismiss on the top dialog, even one that is not cancelable,
            // and never calls Cancel, so a cancel listener is not called. On Android, Back cancels
            // a cancelable dialog, which runs its cancel listener before dismissing it, and leaves
            // a non-cancelable dialog open.
            if (dialog != null) { dialog.Dismiss(); return; }
            if (ActionMode() is object mode) { Reflect.Call(mode, "Finish"); return; }
            var popup = PopupWindow.Showing.LastOrDefault();
            if (popup != null) { popup.Dismiss(); return; }
            phone.Top?.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
        }
    }
}
