// Stand-in for Android's menus at work: an options or action-mode menu holds its items (id, title,
// visible, checked, icon, click listener); MenuInflater fills it from the app's
// Resources/menu/<name>.xml. Built as proxies of IMenu and IMenuItem.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Views;

namespace Stubs.Android.DeviceHost
{
    public class Menus : DispatchProxy
    {
        readonly Dictionary<string, object> state = new Dictionary<string, object>();
        readonly List<IMenuItem> items = new List<IMenuItem>();
        object self;

        public static IMenu Create() => Make<IMenu>();

        static T Make<T>() where T : class
        {
            var p = Create<T, Menus>();
            ((Menus)(object)p).self = p;
            return p;
        }

        public static IMenuItem Item(int id, string title)
        {
            var item = Make<IMenuItem>();
            var s = ((Menus)(object)item).state;
            s["ItemId"] = id; s["Title"] = title; s["Visible"] = true; s["IsVisible"] = true; s["Enabled"] = true; s["IsEnabled"] = true;
            return item;
        }

        public static IList<IMenuItem> Items(IMenu menu) => ((Menus)(object)menu).items;
        public static object State(object item, string name) => ((Menus)item).state.TryGetValue(name, out var v) ? v : null;

        // <item android:id="@+id/x" android:title="..." android:visible="false"/> of Resources/menu/<name>.xml.
        public static void Inflate(int menuRes, IMenu menu)
        {
            var name = Inflation.Name("Menu", menuRes);
            var path = name == null ? null : Path.Combine(Inflation.ResourcesDir, "menu", name + ".xml");
            // A menu file that is missing or cannot be named only writes a line to standard error
            // and leaves the menu as it was, where Android throws a resource-not-found exception.
            if (path == null || !File.Exists(path)) { Console.Error.WriteLine($"inflate: no menu {name ?? menuRes.ToString()}"); return; }
            // Items of nested submenus land flat in this one menu, and only id, title and visible
            // are read; Android builds the submenus and reads the other item attributes.
            foreach (var e in XDocument.Load(path).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var a = new AttributeSet(e);
                var item = Item(Inflation.ResourceId(a["id"]), Inflation.Text(a["title"]));
                if (a["visible"] == "false") item.SetVisible(false);
                Items(menu).Add(item);
            }
        }

        // IMenu: FindItem, Add, Clear, Size, GetItem, RemoveItem; IMenuItem: getters and setters of its state.
        protected override object Invoke(MethodInfo method, object[] args)
        {
            var name = method.Name;
            switch (name)
            {
                case "FindItem": return items.FirstOrDefault(i => i.ItemId == (int)args[0]);
                case "Add": var item = Item(args.Length >= 3 ? (int)args[1] : 0, args.LastOrDefault()?.ToString()); items.Add(item); return item;
                case "Clear": items.Clear(); return null;
                case "Size": case "get_Size": return items.Count;
                case "GetItem": return items[(int)args[0]];
                case "RemoveItem": items.RemoveAll(i => i.ItemId == (int)args[0]); return null;
            }
            if (name.StartsWith("get_")) return state.TryGetValue(name.Substring(4), out var v) ? v : Default(method.ReturnType);
            if (name.StartsWith("Set") && args.Length == 1)
            {
                var key = name.Substring(3);
                state[key] = args[0];
                if (key == "Visible" || key == "Enabled" || key == "Checked") state["Is" + key] = args[0];
                if (key == "OnMenuItemClickListener") state["Listener"] = args[0];
            }
            return method.ReturnType.IsInstanceOfType(self) ? self : Default(method.ReturnType);
        }

        static object Default(Type t) => t.IsValueType && t != typeof(void) ? Activator.CreateInstance(t) : null;
    }
}
