// Stands in for the Facebook C# SDK: the sign-in stand-in's OAuth dialog and Graph routes at FacebookClient.BaseUrl.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Facebook
{
    public class FacebookClient
    {
        const string RedirectUri = "https://www.facebook.com/connect/login_success.html";
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false });

        /// <summary>
        /// Every call goes to this address (a local server unless FACEBOOK_BASE_URL is set), not to
        /// Facebook's Graph and dialog hosts.
        /// </summary>
        public static string BaseUrl { get; set; } = Environment.GetEnvironmentVariable("FACEBOOK_BASE_URL") ?? "http://127.0.0.1:5000/";

        readonly string accessToken;

        public FacebookClient() { }

        public FacebookClient(string accessToken) { this.accessToken = accessToken; }

        static string At(string path) => BaseUrl.TrimEnd('/') + "/" + path.TrimStart('/');

        public Uri GetLoginUrl(IDictionary<string, object> parameters) =>
            new Uri(At("dialog/oauth?" + string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(Convert.ToString(p.Value))))));

        public bool TryParseOAuthCallbackUrl(Uri url, out FacebookOAuthResult facebookOAuthResult)
        {
            facebookOAuthResult = null;
            if (url.GetLeftPart(UriPartial.Path) != RedirectUri)
                return false;
            var values = (url.Query.TrimStart('?') + "&" + url.Fragment.TrimStart('#')).Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
            values.TryGetValue("access_token", out var token);
            values.TryGetValue("error", out var error);
            if (token == null && error == null)
                return false;
            facebookOAuthResult = new FacebookOAuthResult { AccessToken = token, Error = error };
            return true;
        }

        public object Get(string path)
        {
            var url = At(path);
            if (!string.IsNullOrEmpty(accessToken))
                url += (url.Contains('?') ? (url.EndsWith("?") ? "" : "&") : "?") + "access_token=" + Uri.EscapeDataString(accessToken);
            using var response = http.Send(new HttpRequestMessage(HttpMethod.Get, url));
            // An error status throws HttpRequestException here, not the SDK's Facebook exception
            // types that carry the Graph error.
            response.EnsureSuccessStatusCode();
            using var reader = new StreamReader(response.Content.ReadAsStream());
            return JsonObject.From(JToken.Parse(reader.ReadToEnd()));
        }

        public Task<object> GetTaskAsync(string path) => Task.Run(() => Get(path));
    }

    public class FacebookOAuthResult
    {
        public string AccessToken { get; internal set; }
        public string Error { get; internal set; }
        public bool IsSuccess => Error == null;
    }

    public class JsonObject : Dictionary<string, object>
    {
        internal static object From(JToken token)
        {
            switch (token)
            {
                case JObject o:
                    var result = new JsonObject();
                    foreach (var p in o.Properties())
                        result[p.Name] = From(p.Value);
                    return result;
                case JArray a:
                    return new JsonArray(a.Select(From));
                default:
                    return ((JValue)token).Value;
            }
        }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }

    public class JsonArray : List<object>
    {
        public JsonArray(IEnumerable<object> items) : base(items) { }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}

namespace FacebookMonoDroid
{
    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
