// Stand-in for MvvmCross 5 (MvvmCross.Localization, MvvmCross.Plugins.JsonLocalization): texts read from JSON resource files.
using System.Collections.Generic;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Plugins.ResourceLoader;
using Newtonsoft.Json;

namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        /// <summary>Null when there is no such text.</summary>
        string GetText(string namespaceKey, string typeKey, string name);
    }

    public interface IMvxLanguageBinder
    {
        string GetText(string entryKey);
    }

    /// <summary>Looks texts up in the registered IMvxTextProvider; a missing text is shown as its key.</summary>
    public class MvxLanguageBinder : IMvxLanguageBinder
    {
        readonly string _namespaceName, _typeName;

        public MvxLanguageBinder(string namespaceName = null, string typeName = null)
        {
            _namespaceName = namespaceName;
            _typeName = typeName;
        }

        public string GetText(string entryKey) =>
            (Mvx.CanResolve<IMvxTextProvider>() ? Mvx.Resolve<IMvxTextProvider>().GetText(_namespaceName, _typeName, entryKey) : null) ?? entryKey;
    }
}

namespace MvvmCross.Plugins.JsonLocalization
{
    public interface IMvxTextProviderBuilder
    {
        IMvxTextProvider TextProvider { get; }
        void LoadResources(string whichLocalizationFolder);
    }

    public class MvxJsonDictionaryTextProvider : IMvxTextProvider
    {
        readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public void LoadJsonFromText(string namespaceKey, string typeKey, string json)
        {
            foreach (var entry in JsonConvert.DeserializeObject<Dictionary<string, string>>(json))
                lock (_texts) _texts[namespaceKey + "|" + typeKey + "|" + entry.Key] = entry.Value;
        }

        public string GetText(string namespaceKey, string typeKey, string name)
        {
            lock (_texts) return _texts.TryGetValue(namespaceKey + "|" + typeKey + "|" + name, out var text) ? text : null;
        }
    }

    /// <summary>Loads "{root}/{folder}/{file}.json" per type key; the root files ("" folder) are loaded first.</summary>
    public abstract class MvxTextProviderBuilder : IMvxTextProviderBuilder
    {
        readonly string _generalNamespaceKey, _rootFolder;
        readonly MvxJsonDictionaryTextProvider _provider = new MvxJsonDictionaryTextProvider();

        protected MvxTextProviderBuilder(string generalNamespaceKey, string rootFolderForResources)
        {
            _generalNamespaceKey = generalNamespaceKey;
            _rootFolder = rootFolderForResources;
            LoadResources("");
        }

        protected abstract IDictionary<string, string> ResourceFiles { get; }

        public IMvxTextProvider TextProvider => _provider;

        public void LoadResources(string whichLocalizationFolder)
        {
            var loader = Mvx.Resolve<IMvxResourceLoader>();
            foreach (var file in ResourceFiles)
            {
                var path = _rootFolder + "/" + (string.IsNullOrEmpty(whichLocalizationFolder) ? "" : whichLocalizationFolder + "/") + file.Value + ".json";
                if (loader.ResourceExists(path))
                    _provider.LoadJsonFromText(_generalNamespaceKey, file.Key, loader.GetTextResource(path));
            }
        }
    }

    public class PluginLoader : MvvmCross.Platform.Plugins.IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>The builder is made by the app (MvxTextProviderBuilder); its files come through the ResourceLoader plugin.</summary>
        public void EnsureLoaded() { }
    }
}
