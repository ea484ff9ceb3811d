// Stands in for Android.Webkit.CookieManager: cookies per host, name=value only (the WebView stand-in sends them), kept in the data folder (DataFile).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Webkit
{
    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        static DataFile<Dictionary<string, Dictionary<string, string>>> Cookies => DataFile<Dictionary<string, Dictionary<string, string>>>.Of("cookies.json");

        public void SetCookie(string url, string value)
        {
            // Attributes after the first semicolon, such as path, domain and expiry, are dropped,
            // and cookies are kept per host only, unlike Android, which honours those attributes.
            var pair = value.Split(';')[0].Split('=', 2);
            var file = Cookies;
            lock (file)
            {
                var host = new Uri(url).Host;
                if (!file.Value.TryGetValue(host, out var cookies))
                    file.Value[host] = cookies = new Dictionary<string, string>();
                cookies[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
                file.Save();
            }
        }

        public string GetCookie(string url)
        {
            var file = Cookies;
            lock (file)
                return file.Value.TryGetValue(new Uri(url).Host, out var cookies) && cookies.Count > 0
                    ? string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)) : null;
        }

        public void RemoveAllCookie()
        {
            var file = Cookies;
            lock (file)
            {
                file.Value.Clear();
                file.Save();
            }
        }
    }
}
