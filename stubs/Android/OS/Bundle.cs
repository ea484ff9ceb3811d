// Stands in for Android.OS.Bundle: a string-keyed map.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void PutInt(string key, int value) => values[key] = value;
        public void PutString(string key, string value) => values[key] = value;
        /// <summary>
        /// A key that holds a string throws here, where Android returns 0.
        /// </summary>
        public int GetInt(string key) => values.TryGetValue(key, out var v) ? (int)v : 0;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
    }
}
