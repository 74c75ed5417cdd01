namespace VALLAREN.UI.Droid.Helpers
{
	using System.Threading;

	using Android.OS;
	using Android.Runtime;
	using Android.Util;

	[Register("jr.ui.droid.helpers.BaseAsyncThread")]
	public abstract class BaseAsyncThread : AsyncTask
	{
		/// <summary>
		/// Setta il nome del thread se non valorizzato.
		/// </summary>
		protected void LogCurrentThreadName()
		{
			try
			{
				if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
				{
					Thread.CurrentThread.Name = this.GetType().Name;
				}

				this.LogMsg($"DoInBackground|LogCurrentThreadName: {Thread.CurrentThread.Name}");
			}
			catch (System.Exception ex)
			{
				this.LogWarn(ex.Message);
			}
		}

		protected void LogMsg(string msg)
		{
#if LOGGING
			Log.Debug(this.GetType().Name, msg);
#endif
		}

		protected void LogWarn(string warnMsg)
		{
			Log.Error(this.GetType().Name, warnMsg);
		}

		protected void LogErr(string errMsg)
		{
			Log.Error(this.GetType().Name, errMsg);
		}
	}
}
