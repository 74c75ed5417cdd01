/*
 * Concrete app that registers AppStart as its start point after the base constructor's setup has
 * run.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace VALLAREN.BL.Core
{
    public class JRApp : BaseJRApp
    {
		public JRApp()
		{
            // Runs after the whole BaseJRApp constructor, so services and subscriptions already
            // exist.
            InitialiseStartNavigation();
		}


		protected override sealed  void InitialiseStartNavigation()
		{
			Mvx.RegisterSingleton<IMvxAppStart>(new AppStart());
		}
	}
}
