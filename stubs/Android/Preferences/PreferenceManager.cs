// Stands in for Android shared preferences: one JSON file in the data folder (ANDROID_DATA_DIR), as DataFile keeps it.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Newtonsoft.Json;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
            => new SharedPreferences(DataFile<Dictionary<string, object>>.Of("shared_prefs.json"));
    }

    class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly DataFile<Dictionary<string, object>> file;

        public SharedPreferences(DataFile<Dictionary<string, object>> file) { this.file = file; }

        public bool GetBoolean(string key, bool defValue) => file.Value.TryGetValue(key, out var v) ? Convert.ToBoolean(v) : defValue;
        public ISharedPreferencesEditor Edit() => this;

        /// <summary>
        /// Writes straight into the shared map, so the value reads back before Apply or Commit,
        /// where Android keeps edits in the editor until then.
        /// </summary>
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { file.Value[key] = value; return this; }
        /// <summary>
        /// Writes the file at once, where Android writes in the background.
        /// </summary>
        public void Apply() => Commit();
        public bool Commit()
        {
            file.Save();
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

    /// <summary>A JSON file in the data folder (ANDROID_DATA_DIR), read once per folder, kept in memory and written on Save.</summary>
    class DataFile<T> where T : new()
    {
        static readonly Dictionary<string, DataFile<T>> files = new Dictionary<string, DataFile<T>>();
        readonly string path;

        DataFile(string path)
        {
            this.path = path;
            Value = File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : new T();
        }

        public T Value { get; }

        public static DataFile<T> Of(string name)
        {
            var path = Path.Combine(Environment.GetEnvironmentVariable("ANDROID_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "android-data"), name);
            lock (files)
            {
                if (!files.TryGetValue(path, out var file)) files[path] = file = new DataFile<T>(path);
                return file;
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(Value));
        }
    }
}
