// Stand-in for Plugin.Settings (Xam.Plugins.Settings): typed app settings kept in a file in the device data folder.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        int GetValueOrDefault(string key, int defaultValue, string fileName = null);
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
        bool AddOrUpdateValue(string key, int value, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    /// <summary>Values are kept as strings in "settings.json" under VALLAREN_DEVICE_DIR (default ".device"), read when that folder changes.</summary>
    public class FileSettings : ISettings
    {
        static string FilePath => Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("VALLAREN_DEVICE_DIR") ?? ".device", "settings.json"));

        string _loadedPath;
        Dictionary<string, string> _values;

        Dictionary<string, string> Load()
        {
            if (_loadedPath != FilePath)
            {
                _loadedPath = FilePath;
                _values = File.Exists(_loadedPath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_loadedPath)) : new Dictionary<string, string>();
            }
            return _values;
        }

        T Get<T>(string key, T defaultValue, Func<string, T> parse)
        {
            lock (this) return Load().TryGetValue(key, out var text) ? parse(text) : defaultValue;
        }

        bool Set(string key, string value)
        {
            lock (this)
            {
                var values = Load();
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
                return true;
            }
        }

        /// <summary>
        /// Every method here ignores fileName, so all keys share one file, whereas the plugin keeps
        /// a separate store for each fileName.
        /// </summary>
        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null) => Get(key, defaultValue, bool.Parse);
        public int GetValueOrDefault(string key, int defaultValue, string fileName = null) => Get(key, defaultValue, int.Parse);
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Get(key, defaultValue, s => s);
        public bool AddOrUpdateValue(string key, bool value, string fileName = null) => Set(key, value.ToString());
        public bool AddOrUpdateValue(string key, int value, string fileName = null) => Set(key, value.ToString());
        public bool AddOrUpdateValue(string key, string value, string fileName = null) => Set(key, value);
    }
}
