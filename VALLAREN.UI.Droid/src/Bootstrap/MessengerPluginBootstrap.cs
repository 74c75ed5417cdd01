/*
 * Lets MvvmCross load the Messenger plugin during application setup.
 */
using MvvmCross.Platform.Plugins;

namespace VALLAREN.UI.Droid.Bootstrap
{
    public class MessengerPluginBootstrap
        : MvxPluginBootstrapAction<MvvmCross.Plugins.Messenger.PluginLoader>
    {
    }
}
