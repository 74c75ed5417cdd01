// Stand-in for MvvmCross 5 plugins (MvvmCross.Platform.Plugins; File, Json, ResourceLoader and Email plugins): loaders and the services the app calls.
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    /// <summary>A platform declares one per plugin; Run loads that plugin.</summary>
    public class MvxPluginBootstrapAction<TPluginLoader> where TPluginLoader : IMvxPluginLoader, new()
    {
        public virtual void Run() => new TPluginLoader().EnsureLoaded();
    }
}

namespace MvvmCross.Plugins.File
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() { }
    }
}

namespace MvvmCross.Plugins.Json
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() { }
    }
}

namespace MvvmCross.Plugins.ResourceLoader
{
    public interface IMvxResourceLoader
    {
        bool ResourceExists(string resourcePath);
        string GetTextResource(string resourcePath);
    }

    /// <summary>Reads resources as files under the current folder.</summary>
    public class MvxFileResourceLoader : IMvxResourceLoader
    {
        public bool ResourceExists(string resourcePath) => System.IO.File.Exists(resourcePath);

        public string GetTextResource(string resourcePath) => System.IO.File.ReadAllText(resourcePath);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>Keeps a loader the platform registered before (the Android one reads Assets).</summary>
        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxResourceLoader>())
                Mvx.RegisterSingleton<IMvxResourceLoader>(new MvxFileResourceLoader());
        }
    }
}

namespace MvvmCross.Plugins.Email
{
    public interface IMvxComposeEmailTaskEx
    {
        bool CanSendEmail { get; }
        void ComposeEmail(string to, string cc, string subject, string body, bool isHtml, string dialogTitle);
    }

    /// <summary>The platform registers its IMvxComposeEmailTaskEx.</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() { }
    }
}
