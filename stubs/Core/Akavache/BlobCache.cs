// Stand-in for Akavache: an expiring key/value store of JSON-serialised objects, kept in a file in the device data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache
{
    public interface IBlobCache
    {
        IObservable<IEnumerable<string>> GetAllKeys();
        IObservable<Unit> Invalidate(string key);
        IObservable<Unit> InvalidateAll();
    }

    public static class BlobCache
    {
        public static IBlobCache LocalMachine { get; set; } = new PersistentBlobCache("blobcache.json");
    }

    /// <summary>Entries live in memory and are written to the file after each change; expired ones count as absent.</summary>
    public class PersistentBlobCache : IBlobCache
    {
        public class Entry
        {
            public string Type;
            public string Json;
            public DateTimeOffset Expires;
        }

        readonly string _fileName;
        string _path;
        Dictionary<string, Entry> _entries;

        public PersistentBlobCache(string fileName) { _fileName = fileName; }

        /// <summary>The entries of the current device folder (VALLAREN_DEVICE_DIR, default ".device"), read when it changes.</summary>
        Dictionary<string, Entry> Entries()
        {
            var path = Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("VALLAREN_DEVICE_DIR") ?? ".device", _fileName));
            if (path != _path)
            {
                _path = path;
                _entries = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(path)) : new Dictionary<string, Entry>();
            }
            foreach (var key in _entries.Where(e => e.Value.Expires <= DateTimeOffset.Now).Select(e => e.Key).ToList())
                _entries.Remove(key);
            return _entries;
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(_entries));
        }

        internal void Insert(string key, Type type, object value, TimeSpan expiration)
        {
            lock (this) { Entries()[key] = new Entry { Type = type.FullName, Json = JsonConvert.SerializeObject(value), Expires = DateTimeOffset.Now + expiration }; Save(); }
        }

        internal bool TryGet<T>(string key, out T value)
        {
            lock (this)
            {
                var found = Entries().TryGetValue(key, out var entry);
                value = found ? JsonConvert.DeserializeObject<T>(entry.Json) : default(T);
                return found;
            }
        }

        internal List<T> GetAll<T>()
        {
            lock (this) return Entries().Values.Where(e => e.Type == typeof(T).FullName).Select(e => JsonConvert.DeserializeObject<T>(e.Json)).ToList();
        }

        public IObservable<IEnumerable<string>> GetAllKeys()
        {
            lock (this) return Observable.Return<IEnumerable<string>>(Entries().Keys.ToList());
        }

        public IObservable<Unit> Invalidate(string key)
        {
            lock (this) { Entries().Remove(key); Save(); }
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            lock (this) { Entries().Clear(); Save(); }
            return Observable.Return(Unit.Default);
        }
    }

    /// <summary>
    /// Both extensions here cast the cache to PersistentBlobCache, so any other IBlobCache throws
    /// InvalidCastException in this stub, whereas Akavache's extensions work through the IBlobCache
    /// interface with any implementation.
    /// </summary>
    public static class JsonSerializationMixin
    {
        /// <summary>A missing or expired key ends the sequence with a KeyNotFoundException.</summary>
        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key) =>
            ((PersistentBlobCache)blobCache).TryGet(key, out T value) ? Observable.Return(value) : Observable.Throw<T>(new KeyNotFoundException(key));

        /// <summary>Every object stored with type T, whatever its key.</summary>
        public static IObservable<IEnumerable<T>> GetAllObjects<T>(this IBlobCache blobCache) =>
            Observable.Return<IEnumerable<T>>(((PersistentBlobCache)blobCache).GetAll<T>());
    }

    public static class RelativeTimeMixin
    {
        /// <summary>
        /// Casts to PersistentBlobCache like the getters above, so any other IBlobCache throws
        /// InvalidCastException here, unlike Akavache, whose InsertObject accepts any IBlobCache.
        /// </summary>
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, TimeSpan expiration)
        {
            ((PersistentBlobCache)blobCache).Insert(key, typeof(T), value, expiration);
            return Observable.Return(Unit.Default);
        }
    }
}

namespace Akavache.Sqlite3
{
    /// <summary>Named by the Android project's linker list only.</summary>
    public class SQLitePersistentBlobCache
    {
    }
}
