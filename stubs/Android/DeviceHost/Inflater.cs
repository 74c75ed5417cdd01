// Stand-in for Android's layout inflater and resource tables at work: views are built from the app's
// Resources/layout/<name>.axml, each element naming a widget class (Android, support, MvvmCross or
// the app's own) made with (Context, IAttributeSet); ids, strings and identifiers come from the
// app's Resource class and Resources/values/strings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Stubs.Android.DeviceHost
{
    // The XML attributes of one element, by local name ("id", "text", "MvxBind", ...).
    public class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        /// <summary>
        /// Reads each element's attributes by their local name. Inflation builds a view tree from a
        /// layout file by resolving each tag to a loaded View class and applying its id, text,
        /// hint, visibility, enabled and item template. It calls onView for the children before
        /// their parent. Install must run first, because it fills the id and string tables and
        /// routes LayoutInflater and Resources look-ups here.
        /// </summary>
        public AttributeSet(XElement element)
        {
            Element = element;
            foreach (var a in element.Attributes().Where(a => !a.IsNamespaceDeclaration)) Values[a.Name.LocalName] = a.Value;
        }

        public XElement Element { get; }
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();
        public int AttributeCount => Values.Count;
        /// <summary>
        /// The namespace argument is ignored, and an element with the same local name in two
        /// namespaces keeps only one value, whereas Android's AttributeSet matches the namespace as
        /// well.
        /// </summary>
        public string GetAttributeValue(string namespaceUri, string name) => Values.TryGetValue(name, out var v) ? v : null;
        public string this[string name] => GetAttributeValue(null, name);

        // The layout id of local:MvxItemTemplate on a list, 0 when there is none.
        public static int ItemTemplate(IAttributeSet attrs) => (attrs as AttributeSet)?["MvxItemTemplate"] is string s ? Inflation.ResourceId(s) : 0;
    }

    public static class Inflation
    {
        static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, AttributeSet> built = new System.Runtime.CompilerServices.ConditionalWeakTable<View, AttributeSet>();
        static Type[] viewTypes;

        // The layout attributes a view was built with (null for views made in code).
        public static AttributeSet AttributesOf(View view) => built.TryGetValue(view, out var a) ? a : null;

        public static string ResourcesDir { get; private set; }

        // resourcesDir: the app's Resources folder; resourceClass: its Resource class.
        public static void Install(string resourcesDir, Type resourceClass)
        {
            ResourcesDir = resourcesDir;
            foreach (var kind in resourceClass.GetNestedTypes())
                ids[kind.Name] = kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int))
                    .GroupBy(f => f.Name).ToDictionary(g => g.Key, g => (int)g.First().GetValue(null));
            // As the app's build does (ResourceIdManager.UpdateIdValues): the libraries' own ids take the app's values.
            foreach (var lib in AppDomain.CurrentDomain.GetAssemblies().Where(a => a != resourceClass.Assembly).SelectMany(Types).Where(t => t.Name == "Resource" && !t.IsNested))
                foreach (var f in lib.GetNestedTypes().SelectMany(k => k.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.FieldType == typeof(int) && !f.IsLiteral && !f.IsInitOnly))
                    if (Id(f.DeclaringType.Name, f.Name) is int v && v != 0) f.SetValue(null, v);
            var values = Path.Combine(resourcesDir, "values", "strings.xml");
            // Only the default values folder is read, so qualified folders such as values-fr never
            // apply, unlike Android's choice of resources by locale.
            if (File.Exists(values))
                foreach (var s in XDocument.Load(values).Root.Elements("string")) strings[(string)s.Attribute("name")] = s.Value;
            LayoutInflater.Inflater = (context, id, root) => Inflate(context, id, root);
            // Android's own OK and Cancel strings always come back in English here, where Android
            // gives the text for the device's locale.
            global::Android.Content.Res.Resources.Strings = id => Name("String", id) is string n ? String(n)
                : id == global::Android.Resource.String.Ok ? "OK" : id == global::Android.Resource.String.Cancel ? "Cancel" : null;
            global::Android.Content.Res.Resources.Identifiers = (name, type, pkg) =>
            {
                name = name.Substring(name.IndexOf(':') + 1);
                if (name.Contains('/')) { type = name.Split('/')[0]; name = name.Split('/')[1]; }
                return Id(type, name);
            };
        }

        static string Kind(string type) => type == "dimen" ? "Dimension" : type == "anim" ? "Animation" : type == "attr" ? "Attribute" : type;

        public static int Id(string type, string name) =>
            ids.TryGetValue(Kind(type), out var k) && k.TryGetValue(name, out var v) ? v : 0;

        public static string Name(string kind, int id) =>
            ids.TryGetValue(kind, out var k) ? k.FirstOrDefault(e => e.Value == id).Key : null;

        public static string String(string name) => strings.TryGetValue(name, out var s) ? s : null;

        // "@+id/x", "@id/x", "@layout/x", "@string/x" → the id in the app's Resource class.
        public static int ResourceId(string reference)
        {
            if (reference == null || !reference.StartsWith("@")) return 0;
            var parts = reference.TrimStart('@', '+').Split('/');
            return parts.Length == 2 ? Id(parts[0], parts[1]) : 0;
        }

        // A literal, or the string a "@string/x" names.
        public static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? String(value.Substring(8)) : value;

        // onView is called for each view built, with its attributes (the binder hooks in there).
        public static View Inflate(Context context, int layoutId, ViewGroup root, Action<View, AttributeSet> onView = null)
        {
            var name = Name("Layout", layoutId);
            var path = name == null ? null : Path.Combine(ResourcesDir, "layout", name + ".axml");
            if (path == null || !File.Exists(path))
            {
                Console.Error.WriteLine($"inflate: no layout {name ?? layoutId.ToString()}");
                return null;
            }
            return Build(context, XDocument.Load(path).Root, onView);
        }

        static View Build(Context context, XElement element, Action<View, AttributeSet> onView)
        {
            var attrs = new AttributeSet(element);
            // An unknown tag becomes a FrameLayout or a View, and a constructor that fails is
            // logged and replaced. Android's inflater throws InflateException in both cases.
            var type = Resolve(element.Name.LocalName) ?? (element.HasElements ? typeof(FrameLayout) : typeof(View));
            View view;
            try { view = (View)Activator.CreateInstance(type, context, attrs); }
            catch (MissingMethodException) { view = (View)Activator.CreateInstance(type, context); }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"inflate: {type.Name} failed: {e.InnerException?.Message}");
                view = element.HasElements ? new FrameLayout(context) : new View(context);
            }
            built.AddOrUpdate(view, attrs);
            if (attrs["id"] is string id) view.Id = ResourceId(id);
            if (view is TextView tv)
            {
                if (attrs["text"] != null) tv.Text = Text(attrs["text"]);
                if (attrs["hint"] != null) tv.Hint = Text(attrs["hint"]);
            }
            if (attrs["visibility"] is string vis) view.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (attrs["enabled"] == "false") view.Enabled = false;
            var template = AttributeSet.ItemTemplate(attrs);
            if (template != 0)
            {
                var selector = view.GetType().GetProperty("ItemTemplateSelector")?.GetValue(view);
                var owner = view.GetType().GetProperty("ItemTemplateId")?.CanWrite == true ? view : selector;
                owner?.GetType().GetProperty("ItemTemplateId")?.SetValue(owner, template);
            }
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                {
                    // Unlike Android, the include tag's own id and layout attributes are not
                    // applied to the root of the included layout.
                    if (child.Name.LocalName == "include")
                    {
                        var included = Inflate(context, ResourceId((string)child.Attribute("layout")), null, onView);
                        if (included != null) group.AddView(included);
                    }
                    else group.AddView(Build(context, child, onView));
                }
            onView?.Invoke(view, attrs);
            return view;
        }

        // "TextView" → Android.Widget.TextView, "android.support.v7.widget.Toolbar" → Android.Support.V7.Widget.Toolbar,
        // "MvxRecyclerView" and "VALLAREN.UI.Droid.Controls.X" by name over the loaded assemblies.
        public static Type Resolve(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var known)) return known;
                viewTypes ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters).ToArray();
                var simple = name.Substring(name.LastIndexOf('.') + 1);
                var found = viewTypes.Where(t => t.Name == simple)
                    .OrderBy(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) ? 0
                        : name.Contains('.') && t.FullName.EndsWith(name.Substring(name.IndexOf('.')), StringComparison.OrdinalIgnoreCase) ? 1
                        : t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" ? 2 : 3)
                    .FirstOrDefault();
                if (found == null) Console.Error.WriteLine($"inflate: no view class {name}");
                return types[name] = found;
            }
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        // A new assembly loaded later (the app) is seen on the next look-up.
        public static void Reset() { lock (types) { types.Clear(); viewTypes = null; } }
    }
}
