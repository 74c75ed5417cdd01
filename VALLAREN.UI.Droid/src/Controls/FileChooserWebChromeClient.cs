/*
 * Passes a page's file-chooser request on to one of two delegates given to the constructor.
 * Whichever one runs receives the WebView's value callback, and it is responsible for answering
 * that callback with the chosen files.
 */
using System;
using Android.Webkit;
using Java.Interop;

namespace VALLAREN.UI.Droid.Controls
{
    /// <summary>
    /// Hands a page's file upload to the screen: Android before 5.0 calls openFileChooser, later
    /// versions OnShowFileChooser.
    /// </summary>
    public class FileChooserWebChromeClient : WebChromeClient
    {
        private readonly Action<IValueCallback, string, string> openFileChooser;
        private readonly Action<IValueCallback, string, string> showFileChooser;

        public FileChooserWebChromeClient(Action<IValueCallback, string, string> openFileChooser, Action<IValueCallback, string, string> showFileChooser)
        {
            this.openFileChooser = openFileChooser;
            this.showFileChooser = showFileChooser;
        }

        /// <summary>
        /// Export makes this method visible to Java under the name openFileChooser. It has no
        /// override in the bound WebChromeClient, and the older WebView finds it by that name.
        /// </summary>
        [Export("openFileChooser")]
        public void OpenFileChooser(IValueCallback uploadMsg, string acceptType, string capture)
        {
            openFileChooser(uploadMsg, acceptType, capture);
        }

        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            // The FileChooserParams are dropped and both strings are passed as null, so this
            // handler never sees accept types or capture mode.
            showFileChooser(filePathCallback, null, null);
            // Returning true tells WebView that the app will invoke filePathCallback itself, so
            // the delegate must always call it, even with null to cancel.
            return true;
        }
    }
}
