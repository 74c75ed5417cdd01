// Stand-in for MvvmCross's Android fragments presenter at work (MvxFragmentsPresenter.Show and
// ChangePresentation): a view model whose view is a fragment ([MvxFragment(host view model,
// container, back stack)]) is shown in its host activity, started first when it is not on top; any
// other view model gets its own activity. Activities get their view model before OnCreate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Stubs.Android.DeviceHost
{
    public static class Presenting
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly ConditionalWeakTable<Intent, MvxViewModelRequest> forActivity = new ConditionalWeakTable<Intent, MvxViewModelRequest>();
        static readonly ConditionalWeakTable<Intent, MvxViewModelRequest> forFragment = new ConditionalWeakTable<Intent, MvxViewModelRequest>();
        static Type[] views = new Type[0];

        public static void Show(object presenter, MvxViewModelRequest request)
        {
            if (presenter?.GetType().GetProperty("AndroidViewAssemblies", Any)?.GetValue(presenter) is IEnumerable<Assembly> assemblies)
                views = assemblies.Distinct().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } }).ToArray();
            var top = ActivityStack.Top;
            var placements = views.Where(t => IsFragment(t) && ViewModelOf(t) == request.ViewModelType)
                .SelectMany(t => t.GetCustomAttributes(true).Where(a => a.GetType().Name == "MvxFragmentAttribute").Select(a => (Fragment: t, Attribute: a))).ToList();
            if (placements.Count > 0)
            {
                var here = placements.FirstOrDefault(p => top != null && ViewModelOf(top.GetType()) == Host(p.Attribute));
                if (here.Fragment != null) { ShowFragment(top, here.Fragment, here.Attribute, request); return; }
                var host = views.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && ViewModelOf(t) == Host(placements[0].Attribute));
                if (host == null) { Console.Error.WriteLine("present: no host activity for " + request.ViewModelType.Name); return; }
                var intent = new Intent(top ?? Application.Context, host);
                forFragment.AddOrUpdate(intent, request);
                (top ?? Application.Context).StartActivity(intent);
                return;
            }
            var activity = views.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && ViewModelOf(t) == request.ViewModelType);
            // With no matching view this only writes a line to standard error and starts nothing,
            // where MvvmCross fails with an exception when it cannot find a view for the view
            // model.
            if (activity == null) { Console.Error.WriteLine("present: no view for " + request.ViewModelType.Name); return; }
            var start = new Intent(top ?? Application.Context, activity);
            forActivity.AddOrUpdate(start, request);
            (top ?? Application.Context).StartActivity(start);
        }

        // Closing a view model: its fragment leaves its host (CloseFragment), or its activity finishes.
        public static void ChangePresentation(object presenter, MvxPresentationHint hint)
        {
            // Only a close hint is acted on here; any other hint is dropped, where MvvmCross first
            // offers it to the presentation hint handlers registered with the presenter.
            if (!(hint is MvxClosePresentationHint close) || !(ActivityStack.Top is Activity top)) return;
            if (Get(top, "DataContext") == close.ViewModelToClose) { top.Finish(); return; }
            var tag = close.ViewModelToClose.GetType().FullName;
            if (Get(top, "FragmentInfos") is IDictionary infos && infos.Contains(tag))
                Call(top, "CloseFragment", tag, (int)Get(infos[tag], "ContentId"));
        }

        // Called by the device before an activity's OnCreate: the view model it was started for.
        public static void Attach(Activity activity)
        {
            var type = ViewModelOf(activity.GetType());
            if (type == null || Get(activity, "DataContext") != null) return;
            var request = activity.Intent != null && forActivity.TryGetValue(activity.Intent, out var r) ? r : null;
            activity.GetType().GetProperty("DataContext", BindingFlags.Public | BindingFlags.Instance)?.SetValue(activity,
                (request as MvxViewModelInstanceRequest)?.ViewModelInstance ?? Load(type));
        }

        // Called by the device once an activity runs: the fragment it was started to host.
        public static void Created(Activity activity)
        {
            if (activity.Intent != null && forFragment.TryGetValue(activity.Intent, out var request))
            {
                forFragment.Remove(activity.Intent);
                Show(null, request);
            }
        }

        static void ShowFragment(Activity host, Type fragment, object attribute, MvxViewModelRequest request)
        {
            var tag = request.ViewModelType.FullName;
            var contentId = (int)Get(attribute, "FragmentContentId");
            var infoType = host.GetType().Assembly.GetType("MvvmCross.Droid.Shared.Caching.MvxCachedFragmentInfo")
                ?? typeof(Presenting).Assembly.GetType("MvvmCross.Droid.Shared.Caching.MvxCachedFragmentInfo");
            if (Get(host, "FragmentInfos") is IDictionary infos)
                infos[tag] = Activator.CreateInstance(infoType, tag, fragment, contentId, (bool)Get(attribute, "AddToBackStack"));
            if (Get(host, "FragmentViewModels") is IDictionary models)
                models[tag] = (request as MvxViewModelInstanceRequest)?.ViewModelInstance ?? Load(request.ViewModelType);
            var bundle = new Bundle();
            bundle.PutString("__mvxViewModelRequest", Newtonsoft.Json.JsonConvert.SerializeObject(new { ViewModelType = tag, request.PresentationValues }));
            Call(host, "ShowFragment", tag, contentId, bundle, false, false);
        }

        // A view model made the way MvvmCross loads one for a view: IoC, Initialize, Init, Start.
        public static object Load(Type type)
        {
            var vm = (IMvxViewModel)Mvx.IocConstruct(type);
            vm.Initialize();
            foreach (var init in type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Init"))
                init.Invoke(vm, init.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            vm.Start();
            return vm;
        }

        static bool IsFragment(Type t) { for (; t != null; t = t.BaseType) if (t.FullName == "Android.Support.V4.App.Fragment") return true; return false; }

        static Type Host(object attribute) => Get(attribute, "ParentActivityViewModelType") as Type;

        // The view model type a view names as a generic argument of its base class (MvxFragment<T>, Mvx...Activity<T>).
        public static Type ViewModelOf(Type t)
        {
            for (; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericArguments().FirstOrDefault(a => typeof(IMvxViewModel).IsAssignableFrom(a)) is Type vm) return vm;
            return null;
        }

        static object Get(object o, string name) => o?.GetType().GetProperty(name, Any)?.GetValue(o);

        static void Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(o.GetType().Name, name);
            try { m.Invoke(o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
