// Stand-in for Mono.Android (Android.Webkit): a WebView that keeps its settings, clients and history of
// loaded URLs; nothing is fetched or rendered.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, CacheElseNetwork = 1 }

    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool BuiltInZoomControls { get; set; }
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public string UserAgentString { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        public abstract class FileChooserParams : Java.Lang.Object { }
    }

    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string>();
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient WebViewClient { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; }
        public string Url => history.Count == 0 ? null : history[history.Count - 1];
        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;
        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
        public bool CanGoBack() => history.Count > 1;
        public void GoBack() { if (CanGoBack()) history.RemoveAt(history.Count - 1); }
        /// <summary>
        /// OnPageFinished runs synchronously inside LoadUrl, unlike Android, which calls it later
        /// on the UI thread once the page has loaded.
        /// </summary>
        public virtual void LoadUrl(string url)
        {
            history.Add(url);
            WebViewClient?.OnPageFinished(this, url);
        }
        /// <summary>
        /// Only the URLs are kept, joined by newlines under one Bundle key, and the returned list
        /// is always empty, unlike Android, which returns the saved entries.
        /// </summary>
        public WebBackForwardList SaveState(Bundle outState) { outState.PutString("webview.history", string.Join("\n", history)); return new WebBackForwardList(); }
        public WebBackForwardList RestoreState(Bundle inState)
        {
            var h = inState.GetString("webview.history");
            if (h == null) return null;
            history.Clear();
            history.AddRange(h.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            return new WebBackForwardList();
        }
    }

    public class WebBackForwardList : Java.Lang.Object { }
}
