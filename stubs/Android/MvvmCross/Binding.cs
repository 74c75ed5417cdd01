// Stand-in for MvvmCross 5 (MvvmCross.Binding, MvvmCross.Binding.Droid): binding contexts with
// their data context, binding inflation, custom target bindings and their registry, list adapter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode { Default, TwoWay, OneWay, OneTime, OneWayToSource }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext : IDisposable
    {
        object DataContext { get; set; }
        event EventHandler DataContextChanged;
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        object dataContext;

        public MvxBindingContext(object dataContext = null) { this.dataContext = dataContext; }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => dataContext;
            set
            {
                dataContext = value;
                DataContextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Dispose() => Dispose(true);
        /// <summary>
        /// Does nothing in this stub, while MvvmCross's binding context clears the bindings it
        /// holds when it is disposed.
        /// </summary>
        protected virtual void Dispose(bool isDisposing) { }
    }

    public class MvxTaskBasedBindingContext : MvxBindingContext
    {
    }
}

namespace MvvmCross.Binding.Droid.BindingContext
{
    using MvvmCross.Binding.BindingContext;

    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        Context Context { get; }
        View BindingInflate(int resourceId, ViewGroup viewGroup);
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        public MvxAndroidBindingContext(Context context, object dataContext = null) : base(dataContext) { Context = context; }

        public Context Context { get; }
        public View BindingInflate(int resourceId, ViewGroup viewGroup) => BindingInflate(resourceId, viewGroup, viewGroup != null);
        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot) => Stubs.Android.DeviceHost.BindingScope.BindingInflate(this, Context, resourceId, viewGroup, attachToRoot);
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding : IDisposable
    {
        Type TargetType { get; }
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
        void SubscribeToEvents();
        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }

    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value) { Value = value; }
        public object Value { get; }
    }

    // Holds its target weakly; a change of the target is raised as ValueChanged.
    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        readonly WeakReference target;

        protected MvxTargetBinding(object target) { this.target = new WeakReference(target); }

        protected object Target => target.Target;
        public abstract Type TargetType { get; }
        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;
        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        public abstract void SetValue(object value);
        public virtual void SubscribeToEvents() { }
        protected void FireValueChanged(object newValue) => ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));
        public void Dispose() => Dispose(true);
        protected virtual void Dispose(bool isDisposing) { }
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class;
        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    // Factories by (view type, target name); a view also gets the factories of its base types.
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> factories = new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class =>
            factories[(typeof(TView), customName)] = view => creator((TView)view);

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            for (var type = target?.GetType(); type != null; type = type.BaseType)
                if (factories.TryGetValue((type, targetName), out var factory))
                {
                    binding = factory(target);
                    return true;
                }
            binding = null;
            return false;
        }
    }
}

namespace MvvmCross.Binding.Droid.Target
{
    public abstract class MvxAndroidTargetBinding<TTarget, TValue> : MvxTargetBinding where TTarget : class
    {
        protected MvxAndroidTargetBinding(TTarget target) : base(target) { }

        protected new TTarget Target => (TTarget)base.Target;
        public override Type TargetType => typeof(TValue);

        public override void SetValue(object value)
        {
            var target = Target;
            if (target != null) SetValueImpl(target, (TValue)value);
        }

        protected abstract void SetValueImpl(TTarget target, TValue value);
    }
}

namespace MvvmCross.Binding.Droid.Views
{
    using Android.Widget;
    using MvvmCross.Binding.Droid.BindingContext;

    public class MvxAdapter : BaseAdapter
    {
        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            BindingContext = bindingContext;
        }

        public Context Context { get; }
        public IMvxAndroidBindingContext BindingContext { get; }
        /// <summary>
        /// A plain property in this stub, so a new source that raises collection changes is not
        /// watched, unlike MvvmCross's MvxAdapter, which calls NotifyDataSetChanged when its items
        /// change.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }
        public int ItemTemplateId { get; set; }

        public override int Count => ItemsSource?.Cast<object>().Count() ?? 0;
        public virtual object GetRawItem(int position) => ItemsSource?.Cast<object>().ElementAtOrDefault(position);
        public override Java.Lang.Object GetItem(int position) => GetRawItem(position) as Java.Lang.Object;
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Gives back convertView as it is, or a fresh inflation, and never makes the item the
        /// row's data context, unlike MvvmCross's MvxAdapter, which binds each row to its item.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            convertView ?? BindingContext.BindingInflate(ItemTemplateId, parent, false);
    }
}
