// Stand-in for MvvmCross 5 (MvvmCross.Platform): the IoC container the app resolves its services from, and its trace.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        static readonly Dictionary<Type, Func<object>> _registry = new Dictionary<Type, Func<object>>();

        internal static void Register(Type type, Func<object> instance)
        {
            lock (_registry) _registry[type] = instance;
        }

        public static bool CanResolve<TService>() where TService : class => CanResolve(typeof(TService));

        public static bool CanResolve(Type type)
        {
            lock (_registry) return _registry.ContainsKey(type);
        }

        public static TService Resolve<TService>() where TService : class => (TService)Resolve(typeof(TService));

        /// <summary>
        /// An unregistered type throws InvalidOperationException in this stub, where MvvmCross
        /// throws its own MvxIoCResolveException.
        /// </summary>
        public static object Resolve(Type type)
        {
            Func<object> found;
            lock (_registry)
                if (!_registry.TryGetValue(type, out found))
                    throw new InvalidOperationException("Failed to resolve type " + type.FullName);
            return found();
        }

        public static TService GetSingleton<TService>() where TService : class => Resolve<TService>();

        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class =>
            Register(typeof(TInterface), () => instance);

        public static void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class =>
            Register(typeof(TInterface), Once(() => constructor()));

        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface =>
            Register(typeof(TInterface), Once(() => IocConstruct(typeof(TType))));

        /// <summary>Builds on first call and keeps the instance; a failed build is tried again next time.</summary>
        internal static Func<object> Once(Func<object> make)
        {
            object value = null;
            var gate = new object();
            return () => { lock (gate) return value ?? (value = make()); };
        }

        public static T IocConstruct<T>() where T : class => (T)IocConstruct(typeof(T));

        /// <summary>Builds the type through its public constructor with the most parameters, each resolved here.</summary>
        public static object IocConstruct(Type type)
        {
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        public static void Trace(string format, params object[] args) => Write("", format, args);

        public static void TaggedTrace(string tag, string message, params object[] args) => Write(tag + ": ", message, args);

        public static void TaggedError(string tag, string message, params object[] args) => Write("ERROR " + tag + ": ", message, args);

        /// <summary>
        /// Writes straight to the console with a fixed "mvx: " prefix, instead of going through
        /// MvvmCross's registered trace output.
        /// </summary>
        static void Write(string prefix, string message, object[] args) =>
            Console.WriteLine("mvx: " + prefix + (args.Length == 0 ? message : string.Format(message, args)));
    }
}

namespace MvvmCross.Platform.IoC
{
    public class ServiceTypeAndImplementationTypePair
    {
        public List<Type> ServiceTypes { get; set; }
        public Type ImplementationType { get; set; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith) =>
            types.Where(t => t.Name.EndsWith(endingWith));

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types) =>
            types.Select(t => new ServiceTypeAndImplementationTypePair { ServiceTypes = t.GetInterfaces().ToList(), ImplementationType = t });

        /// <summary>One instance per class, built on first resolve and registered under all of its interfaces.</summary>
        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            foreach (var pair in pairs)
            {
                var type = pair.ImplementationType;
                var instance = Mvx.Once(() => Mvx.IocConstruct(type));
                foreach (var service in pair.ServiceTypes)
                    Mvx.Register(service, instance);
            }
        }
    }

    public class MvxPropertyInjector
    {
    }
}
