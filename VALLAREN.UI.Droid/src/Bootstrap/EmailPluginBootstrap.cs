/*
 * Lets MvvmCross load the Email plugin during application setup.
 */
using MvvmCross.Platform.Plugins;

namespace VALLAREN.UI.Droid.Bootstrap
{
    public class EmailPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.Email.PluginLoader>
    {
    }
}
