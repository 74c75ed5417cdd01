// Stand-in for MvvmCross's Android binding engine at work (BindingInflate): local:MvxBind="Target Path,
// Converter=X, ConverterParameter=Y, Mode=Z; ..." ties a view to a path on the data context, kept up to
// date through INotifyPropertyChanged. Targets: the custom target bindings of the registry (MyPage),
// Click and other events (commands), Text (two-way on EditText), Visible/Hidden/Visibility, else the
// view's property of that name (ItemsSource, ItemClick, ...).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Android.Widget;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace Stubs.Android.DeviceHost
{
    // One binding context: its data context and the bindings of the views inflated with it.
    public sealed class BindingScope
    {
        /// <summary>
        /// Keeps one list of bindings per binding context and reattaches all of them whenever its
        /// data context is set. BindingInflate finds or makes that scope through a weak table keyed
        /// by the context, and follows the context's DataContextChanged. Each Binding parses one
        /// clause of the MvxBind text and picks its target setter once. It then reads its source
        /// through a Path that walks the chain again and calls back on every matching
        /// PropertyChanged.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();
        object dataContext;

        public object DataContext
        {
            get => dataContext;
            set { dataContext = value; foreach (var b in bindings.ToArray()) b.Attach(value); }
        }

        public View Inflate(Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var view = Inflation.Inflate(context, layoutId, root, (v, a) => Bind(v, a["MvxBind"]));
            if (view != null && root != null && attachToRoot) root.AddView(view);
            return view;
        }

        // Binds a view built elsewhere with a binding text.
        public void Bind(View view, string mvxBind)
        {
            if (string.IsNullOrWhiteSpace(mvxBind)) return;
            foreach (var spec in Binding.Parse(mvxBind))
            {
                var b = new Binding(view, spec);
                bindings.Add(b);
                b.Attach(dataContext);
            }
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, BindingScope> scopes = new System.Runtime.CompilerServices.ConditionalWeakTable<object, BindingScope>();

        // MvxAndroidBindingContext.BindingInflate at work: the layout's views bound to the data
        // context of that binding context, followed through its DataContextChanged.
        public static View BindingInflate(object bindingContext, Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var scope = scopes.GetValue(bindingContext, c =>
            {
                var s = new BindingScope();
                var p = c.GetType().GetProperty("DataContext");
                s.dataContext = p?.GetValue(c);
                c.GetType().GetEvent("DataContextChanged")?.AddEventHandler(c, new EventHandler((o, e) => s.DataContext = p.GetValue(c)));
                return s;
            });
            return scope.Inflate(context ?? ActivityStack.Top ?? global::Android.App.Application.Context, layoutId, root, attachToRoot);
        }

        public void ClearAllBindings()
        {
            foreach (var b in bindings) b.Detach();
            bindings.Clear();
        }
    }

    public sealed class Binding
    {
        public sealed class Spec { public string Target, Path = "", Converter, Parameter, Mode; }

        readonly View view;
        readonly Spec spec;
        readonly IMvxValueConverter converter;
        Action<object> setTarget;
        Type targetType = typeof(object);
        bool twoWay, updating;
        Path source;

        internal Binding(View view, Spec spec)
        {
            this.view = view;
            this.spec = spec;
            converter = Converter(spec.Converter);
            MakeTarget();
        }

        // "Text Name; Click Command; Text TextSource, Converter=Language, ConverterParameter=Key"
        public static IEnumerable<Spec> Parse(string text)
        {
            // Only the Converter, ConverterParameter, Mode and Path keys are read. Other MvvmCross
            // keys such as FallbackValue are dropped without notice. ConverterParameter always
            // reaches the converter as a string with its quotes trimmed, where MvvmCross parses
            // numeric and boolean literals.
            foreach (var part in Regex.Split(text, ";(?=(?:[^']*'[^']*')*[^']*$)").Select(p => p.Trim()).Where(p => p != ""))
            {
                var m = Regex.Match(part, @"^(\S+)\s*(.*)$", RegexOptions.Singleline);
                var items = m.Groups[2].Value.Split(',').Select(s => s.Trim()).ToList();
                var spec = new Spec { Target = m.Groups[1].Value };
                foreach (var item in items)
                {
                    var kv = item.Split(new[] { '=' }, 2);
                    if (kv.Length == 1) { spec.Path = item; continue; }
                    var value = kv[1].Trim().Trim('\'', '"');
                    switch (kv[0].Trim())
                    {
                        case "Converter": spec.Converter = value; break;
                        case "ConverterParameter": spec.Parameter = value; break;
                        case "Mode": spec.Mode = value; break;
                        case "Path": spec.Path = value; break;
                    }
                }
                yield return spec;
            }
        }

        internal void Attach(object dataContext)
        {
            source?.Dispose();
            source = new Path(dataContext, spec.Path, () => OnUi(SourceChanged));
            if (spec.Mode != "OneWayToSource") SourceChanged();
        }

        internal void Detach() { source?.Dispose(); source = null; }

        static void OnUi(Action a) { if (Looper.Thread == null || Looper.IsUiThread) a(); else Looper.Post(a); }

        void SourceChanged()
        {
            if (source == null || setTarget == null) return;
            var value = source.Value;
            try
            {
                if (converter != null) value = converter.Convert(value, targetType, spec.Parameter, CultureInfo.CurrentUICulture);
                updating = true;
                setTarget(value);
            }
            catch (Exception e) { Console.Error.WriteLine($"bind: {spec.Target} {spec.Path} on {view.GetType().Name}: {e.InnerException?.Message ?? e.Message}"); }
            finally { updating = false; }
        }

        void TargetChanged(object value)
        {
            if (updating || !twoWay || source == null) return;
            if (converter != null) value = converter.ConvertBack(value, source.Type ?? typeof(object), spec.Parameter, CultureInfo.CurrentUICulture);
            source.Value = value;
        }

        void MakeTarget()
        {
            var mode = spec.Mode;
            if (CustomTarget()) { }
            else if (spec.Target == "Text" && view is TextView tv)
            {
                targetType = typeof(string);
                setTarget = v => { var s = v?.ToString() ?? ""; if (tv.Text != s) tv.Text = s; };
                if (view is EditText) { twoWay = true; tv.TextChanged += (s, e) => TargetChanged(tv.Text); }
            }
            else if (spec.Target == "Visible" || spec.Target == "Hidden" || spec.Target == "Visibility")
                setTarget = v => view.Visibility = v is ViewStates s ? s : Truthy(v) == (spec.Target != "Hidden") ? ViewStates.Visible : ViewStates.Gone;
            else if (view.GetType().GetProperty(spec.Target) is PropertyInfo p && p.CanWrite)
            {
                targetType = p.PropertyType;
                setTarget = v => p.SetValue(view, Coerce(v, p.PropertyType));
            }
            else if (view.GetType().GetEvent(spec.Target) is EventInfo e)
            {
                ICommand command = null;
                setTarget = v => command = v as ICommand;
                var relay = new Relay(() => { if (command?.CanExecute(null) == true) command.Execute(null); });
                e.AddEventHandler(view, Delegate.CreateDelegate(e.EventHandlerType, relay, typeof(Relay).GetMethod(nameof(Relay.On))));
            }
            else Console.Error.WriteLine($"bind: no target {spec.Target} on {view.GetType().Name}");
            if (mode == "OneWay" || mode == "OneTime") twoWay = false;
            if (mode == "TwoWay" || mode == "OneWayToSource") twoWay = true;
        }

        sealed class Relay
        {
            readonly Action action;
            public Relay(Action action) { this.action = action; }
            public void On(object sender, EventArgs e) => action();
        }

        // A target binding the app registered in Setup (IMvxTargetBindingFactoryRegistry.TryCreateBinding).
        bool CustomTarget()
        {
            var registryType = TypeNamed("MvvmCross.Binding.Bindings.Target.Construction.IMvxTargetBindingFactoryRegistry");
            if (registryType == null || !Mvx.CanResolve(registryType)) return false;
            var registry = Mvx.Resolve(registryType);
            var tryCreate = registry.GetType().GetMethod("TryCreateBinding");
            var args = new object[] { view, spec.Target, null };
            if (tryCreate == null || !(bool)tryCreate.Invoke(registry, args) || args[2] == null) return false;
            var binding = args[2];
            var t = binding.GetType();
            targetType = t.GetProperty("TargetType")?.GetValue(binding) as Type ?? typeof(object);
            twoWay = t.GetProperty("DefaultMode")?.GetValue(binding)?.ToString() is string m && (m == "TwoWay" || m == "OneWayToSource");
            var set = t.GetMethod("SetValue", new[] { typeof(object) });
            setTarget = v => set.Invoke(binding, new[] { Coerce(v, targetType) });
            t.GetMethod("SubscribeToEvents", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)?.Invoke(binding, null);
            if (t.GetEvent("ValueChanged") is EventInfo changed)
            {
                var relay = new ValueRelay(TargetChanged);
                changed.AddEventHandler(binding, Delegate.CreateDelegate(changed.EventHandlerType, relay, typeof(ValueRelay).GetMethod(nameof(ValueRelay.On))));
            }
            return true;
        }

        sealed class ValueRelay
        {
            readonly Action<object> action;
            public ValueRelay(Action<object> action) { this.action = action; }
            public void On(object sender, EventArgs e) => action(e.GetType().GetProperty("Value")?.GetValue(e));
        }

        static bool Truthy(object v) => v is bool b ? b : v != null && !(v is string s && s == "");

        static object Coerce(object v, Type type)
        {
            if (v == null || type.IsInstanceOfType(v)) return v;
            try { return Convert.ChangeType(v, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture); }
            catch { return v; }
        }

        static readonly Dictionary<string, Type> named = new Dictionary<string, Type>();

        static Type TypeNamed(string fullName)
        {
            lock (named)
                return named.TryGetValue(fullName, out var t) ? t : named[fullName] =
                    AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(x => x != null);
        }

        // "Language" (an IMvxLanguageBinder and a key), "Visibility", "InvertedVisibility", else the
        // class <Name>ValueConverter or <Name>Converter of a loaded assembly.
        static IMvxValueConverter Converter(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name == "Language") return new Func((v, p) => (v as IMvxLanguageBinder)?.GetText(p as string) ?? p);
            if (name == "Visibility" || name == "InvertedVisibility")
                return new Func((v, p) => Truthy(v) == (name == "Visibility") ? ViewStates.Visible : ViewStates.Gone);
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .FirstOrDefault(t => (t.Name == name + "ValueConverter" || t.Name == name + "Converter") && typeof(IMvxValueConverter).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null) Console.Error.WriteLine($"bind: no converter {name}");
            return type == null ? null : (IMvxValueConverter)Activator.CreateInstance(type);
        }

        sealed class Func : IMvxValueConverter
        {
            readonly Func<object, object, object> convert;
            public Func(Func<object, object, object> convert) { this.convert = convert; }
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => convert(value, parameter);
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
        }

        // A dotted source path ("Parameters.What", "List[0]"), watched through INotifyPropertyChanged.
        sealed class Path : IDisposable
        {
            readonly object root;
            readonly string[] parts;
            readonly Action changed;
            readonly List<(INotifyPropertyChanged, PropertyChangedEventHandler)> watched = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
            object owner;
            PropertyInfo last;

            public Path(object root, string path, Action changed)
            {
                this.root = root;
                this.changed = changed;
                parts = path == "" || path == "." ? new string[0] : path.Replace("[", ".[").Split('.').Where(p => p != "").ToArray();
                Walk();
            }

            public Type Type => last?.PropertyType;

            void Walk()
            {
                Unwatch();
                object current = root;
                owner = null; last = null;
                for (int i = 0; i < parts.Length && current != null; i++)
                {
                    var name = parts[i];
                    if (current is INotifyPropertyChanged n)
                    {
                        var index = i;
                        PropertyChangedEventHandler h = (s, e) => { if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name || name.StartsWith("[")) { if (index < parts.Length - 1) Walk(); changed(); } };
                        n.PropertyChanged += h;
                        watched.Add((n, h));
                    }
                    owner = current;
                    current = Step(current, name, out last);
                }
            }

            static object Step(object o, string name, out PropertyInfo property)
            {
                property = null;
                if (name.StartsWith("["))
                {
                    var key = name.Trim('[', ']', '\'', '"');
                    if (o is System.Collections.IList list && int.TryParse(key, out var i)) return i < list.Count ? list[i] : null;
                    return o is System.Collections.IDictionary d ? d[key] : null;
                }
                property = o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property != null) return property.GetValue(o);
                return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(o);
            }

            public object Value
            {
                get
                {
                    object current = root;
                    foreach (var p in parts) { if (current == null) return null; current = Step(current, p, out _); }
                    return current;
                }
                set { if (owner != null && last != null && last.CanWrite) last.SetValue(owner, Coerce(value, last.PropertyType)); }
            }

            void Unwatch()
            {
                foreach (var (n, h) in watched) n.PropertyChanged -= h;
                watched.Clear();
            }

            public void Dispose() => Unwatch();
        }
    }
}
