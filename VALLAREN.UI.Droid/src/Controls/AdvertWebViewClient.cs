using Android.Webkit;
using AndroidHUD;
using VALLAREN.BL.Core;

namespace VALLAREN.UI.Droid.Controls
{
    /// <summary>
    /// Keeps the advert's pages in the WebView and takes the loader down once a page has loaded.
    /// </summary>
    public class AdvertWebViewClient : WebViewClient
    {
        public AdvertWebViewClient(OpenAdvertViewModel viewModel)
        {
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            AndHUD.Shared.Dismiss();
        }
    }
}
