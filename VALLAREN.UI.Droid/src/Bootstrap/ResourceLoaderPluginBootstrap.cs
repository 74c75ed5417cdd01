/*
 * Lets MvvmCross load the ResourceLoader plugin during application setup.
 */
using MvvmCross.Platform.Plugins;

namespace VALLAREN.UI.Droid.Bootstrap
{
    public class ResourceLoaderPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.ResourceLoader.PluginLoader>
    {
    }
}
