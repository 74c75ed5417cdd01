/*
 * Base list adapter for MvvmCross binding. The constructor stores the binding context, a UI
 * synchronization context, a view model and a layout inflater taken from the Android context.
 * Subclasses use these to inflate rows and post work to the UI thread. The logging helpers tag
 * each message with the runtime subclass name rather than this base name.
 */
using System.Threading;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using VALLAREN.BL.Core;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace VALLAREN.UI.Droid.Adapter
{
    [Register("jr.ui.droid.adapter.BaseAdapter")]
    public class BaseAdapter : MvxAdapter
    {
        #region Init

        protected readonly SynchronizationContext UiThread;
        protected Context _context;
        protected IMvxAndroidBindingContext BindingContext;
        protected LayoutInflater Inflater;
        protected BaseViewModel ViewModel;

        public BaseAdapter(Context context, IMvxAndroidBindingContext bindingContext, SynchronizationContext uiThread, BaseViewModel viewModel) : base(context, bindingContext) 
        {
            UiThread = uiThread;
            BindingContext = bindingContext;
            // The inflater is looked up once here and kept in a field, so subclasses reuse it for
            // every row.
            Inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            ViewModel = viewModel;
            _context = context;
        }

        #endregion

        #region Logging

        protected void LogMsg(string msg)
        {
        }

        protected void LogWarn(string warnMsg)
        {
            Log.Error(GetType().Name, warnMsg);
        }

        protected void LogErr(string errMsg)
        {
            Log.Error(GetType().Name, errMsg);
        }

        #endregion
    }
}
