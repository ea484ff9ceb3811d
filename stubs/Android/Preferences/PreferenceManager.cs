// Stands in for Android shared preferences: one JSON file in the data folder (ANDROID_DATA_DIR).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Newtonsoft.Json;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        static readonly Dictionary<string, SharedPreferences> shared = new Dictionary<string, SharedPreferences>();

        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            var dir = Environment.GetEnvironmentVariable("ANDROID_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "android-data");
            var file = Path.Combine(dir, "shared_prefs.json");
            lock (shared)
            {
                if (!shared.TryGetValue(file, out var prefs)) shared[file] = prefs = new SharedPreferences(file);
                return prefs;
            }
        }
    }

    class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string file;
        readonly Dictionary<string, object> values;

        public SharedPreferences(string file)
        {
            this.file = file;
            values = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file)) : new Dictionary<string, object>();
        }

        public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var v) ? Convert.ToBoolean(v) : defValue;
        public ISharedPreferencesEditor Edit() => this;

        public ISharedPreferencesEditor PutBoolean(string key, bool value) { values[key] = value; return this; }
        public void Apply() => Commit();
        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(values));
            return true;
        }
    }
}

namespace Android.Content
{
    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        void Apply();
        bool Commit();
    }
}
