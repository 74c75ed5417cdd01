/*
 * Lets MvvmCross load the Json plugin during the application's setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Platform;
using VALLAREN.BL.Core;

namespace VALLAREN.UI.Droid.Bootstrap
{
  public class JsonPluginBootstrap
      : MvxPluginBootstrapAction<MvvmCross.Plugins.Json.PluginLoader>
  {
  }
}
