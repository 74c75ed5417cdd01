/*
 * Java-registered base for view holders, with a LogMsg method whose body is empty.
 */
using System;

using Android.Runtime;
using Android.Content;

namespace VALLAREN.UI.Droid.Adapter
{
    [Register("jr.ui.droid.adapter.BaseHolder")]
    public class BaseHolder : Java.Lang.Object
    {
        protected void LogMsg(string msg)
        {
        }
    }
}
