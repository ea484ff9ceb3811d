// Stands in for Android.Webkit.CookieManager: cookies per host, name=value only (the WebView stand-in sends them).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Webkit
{
    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        readonly Dictionary<string, Dictionary<string, string>> hosts = new Dictionary<string, Dictionary<string, string>>();

        public void SetCookie(string url, string value)
        {
            var pair = value.Split(';')[0].Split('=', 2);
            lock (hosts)
            {
                var host = new Uri(url).Host;
                if (!hosts.TryGetValue(host, out var cookies))
                    hosts[host] = cookies = new Dictionary<string, string>();
                cookies[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
            }
        }

        public string GetCookie(string url)
        {
            lock (hosts)
                return hosts.TryGetValue(new Uri(url).Host, out var cookies) && cookies.Count > 0
                    ? string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)) : null;
        }

        public void RemoveAllCookie()
        {
            lock (hosts)
                hosts.Clear();
        }
    }
}
