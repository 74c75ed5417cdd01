using System;
namespace VALLAREN.BL.Core
{
	/// <summary>
	/// A service to share details about items
	/// </summary>
	public interface IShareService
	{
		void ShareUrl(Uri uri, string title, string subject, BaseViewModel viewModel, bool openInBrowserEnabled = true);
	}
}
