// Stand-in for Mono.Android (Android.OS): Bundle extras as a dictionary, parcels as a queue of values,
// Handler posting to the UI-thread dispatcher the device sets (inline until then), AsyncTask, Build.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
    public partial class Bundle : IParcelable
    {
        public int DescribeContents() => 0;
        /// <summary>
        /// Writes nothing here, where Android's Bundle.writeToParcel writes the bundle's entries
        /// into the parcel.
        /// </summary>
        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags) { }
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();
        public Bundle(Bundle b) { foreach (var e in b.Map) Map[e.Key] = e.Value; }

        public ICollection<string> KeySet() => Map.Keys;
        public bool ContainsKey(string key) => Map.ContainsKey(key);
        public Java.Lang.Object Get(string key) => !Map.TryGetValue(key, out var v) ? null : v switch
        {
            Java.Lang.Object o => o,
            string s => s,
            bool b => b,
            int i => i,
            long l => l,
            double d => d,
            _ => null,
        };
        public string GetString(string key) => Map.TryGetValue(key, out var v) ? v as string : null;
        public void PutString(string key, string value) => Map[key] = value;
        public Java.Lang.Object GetParcelable(string key) => Map.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;
        public void PutParcelable(string key, IParcelable value) => Map[key] = value;
    }

    public sealed partial class Parcel
    {
        readonly Queue<int> values = new Queue<int>();
        public void WriteInt(int val) => values.Enqueue(val);
        public int ReadInt() => values.Count > 0 ? values.Dequeue() : 0;
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }

    public interface IBinder : IJavaObject { }

    public class Binder : Java.Lang.Object, IBinder { }

    public class Handler : Java.Lang.Object
    {
        // Set by the device: queues work on its UI thread after a delay in milliseconds.
        public static Action<Action, long> Dispatcher;
        public Handler() { }
        static bool Queue(Action a, long delay)
        {
            if (Dispatcher != null) Dispatcher(a, delay); else a();
            return true;
        }
        public bool Post(Action action) => Queue(action, 0);
        public bool Post(Java.Lang.IRunnable r) => Queue(r.Run, 0);
        public bool PostDelayed(Action action, long delayMillis) => Queue(action, delayMillis);
    }

    public abstract class AsyncTask : Java.Lang.Object
    {
        public enum Status { Pending, Running, Finished }
        Status status;
        public Status GetStatus() => status;
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
        protected virtual void OnPostExecute(Java.Lang.Object result) { }

        // The work runs on the pool; OnPostExecute runs on the UI thread.
        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            // There is no status check: a second Execute runs the work again, where Android's
            // AsyncTask.execute throws IllegalStateException once the task is running or finished.
            status = Status.Running;
            Task.Run(() => DoInBackground(@params)).ContinueWith(t => new Handler().Post(() =>
            {
                status = Status.Finished;
                OnPostExecute(t.Result);
            }));
            return this;
        }
    }

    public enum BuildVersionCodes { Lollipop = 21, NMr1 = 25 }

    public static class Build
    {
        public static string Model = "Device", Serial = "0123456789ABCDEF",
            Fingerprint = "stand-in/device/device:7.1/NMF26F/1:user/release-keys";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.NMr1;
            public static string Release = "7.1";
        }
    }
}
