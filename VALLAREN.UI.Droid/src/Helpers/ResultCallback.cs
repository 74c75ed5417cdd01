using System;
using Android.Gms.Common.Apis;

namespace Product.Droid
{
    /// <summary>
    /// Play Services result callback that hands the result, as T, to an action.
    /// </summary>
    public class ResultCallback<T> : Java.Lang.Object, IResultCallback where T : class
    {
        private readonly Action<T> callback;

        public ResultCallback(Action<T> callback)
        {
            this.callback = callback;
        }

        public void OnResult(Java.Lang.Object result)
        {
            callback(result as T);
        }
    }
}
