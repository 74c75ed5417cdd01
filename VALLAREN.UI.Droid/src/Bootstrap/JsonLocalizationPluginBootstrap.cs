/*
 * Lets MvvmCross load the JsonLocalization plugin during application setup.
 */
using MvvmCross.Platform.Plugins;

namespace VALLAREN.UI.Droid.Bootstrap
{
    public class JsonLocalizationPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.JsonLocalization.PluginLoader>
    {
    }
}
