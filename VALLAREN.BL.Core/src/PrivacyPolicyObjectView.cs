/*
 * Adds a view model type, an image name and an MvvmCross async command to the inherited display
 * text.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace VALLAREN.BL.Core
{
	public class PrivacyPolicyObjectView : BaseObjectView
	{
        public Type ViewModelType { get; set; }
        public string ImageName { get; set; }
        public IMvxAsyncCommand Command { get; set; }
	}
}
