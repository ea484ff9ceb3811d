// Stands in for Android.Webkit.CookieManager: cookies per host, name=value only (the WebView stand-in sends them), kept in the data folder (ANDROID_DATA_DIR).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Android.Webkit
{
    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        static string FilePath => Path.Combine(Environment.GetEnvironmentVariable("ANDROID_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "android-data"), "cookies.json");

        static Dictionary<string, Dictionary<string, string>> Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(FilePath)) : new Dictionary<string, Dictionary<string, string>>();

        public void SetCookie(string url, string value)
        {
            var pair = value.Split(';')[0].Split('=', 2);
            lock (Instance)
            {
                var hosts = Load();
                var host = new Uri(url).Host;
                if (!hosts.TryGetValue(host, out var cookies))
                    hosts[host] = cookies = new Dictionary<string, string>();
                cookies[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(hosts));
            }
        }

        public string GetCookie(string url)
        {
            lock (Instance)
                return Load().TryGetValue(new Uri(url).Host, out var cookies) && cookies.Count > 0
                    ? string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)) : null;
        }

        public void RemoveAllCookie()
        {
            lock (Instance)
                File.Delete(FilePath);
        }
    }
}
