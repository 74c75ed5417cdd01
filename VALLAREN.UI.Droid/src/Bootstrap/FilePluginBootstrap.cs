/*
 * Lets MvvmCross load the File plugin during application setup.
 */
using MvvmCross.Platform.Plugins;

namespace VALLAREN.UI.Droid.Bootstrap
{
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.File.PluginLoader>
    {
    }
}
