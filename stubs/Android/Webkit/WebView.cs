// Stands in for Android.Webkit.WebView: fetches pages over HTTP (following redirects itself, with CookieManager's
// cookies) and tells its client on the UI thread. Host: Url is the page shown.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });

        WebViewClient client = new WebViewClient();

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public bool HorizontalScrollBarEnabled { get; set; }
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        public async void LoadUrl(string url)
        {
            // Only the response is fetched: nothing is drawn and no script runs, whatever
            // JavaScriptEnabled says, unlike Android's WebView.
            var uri = await Task.Run(() => Fetch(new Uri(url)));
            Post(() =>
            {
                Url = uri.AbsoluteUri;
                client.OnPageFinished(this, Url);
            });
        }

        /// <summary>The address the page ends on, also when it cannot be fetched.</summary>
        static async Task<Uri> Fetch(Uri uri)
        {
            try
            {
                for (var redirects = 0; ; redirects++)
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, uri);
                    var cookie = CookieManager.Instance.GetCookie(uri.AbsoluteUri);
                    if (cookie != null)
                        request.Headers.Add("Cookie", cookie);
                    using var response = await http.SendAsync(request);
                    if (response.Headers.TryGetValues("Set-Cookie", out var cookies))
                        foreach (var c in cookies)
                            CookieManager.Instance.SetCookie(uri.AbsoluteUri, c);
                    var location = response.Headers.Location;
                    if ((int)response.StatusCode / 100 != 3 || location == null || redirects == 20)
                        return uri;
                    var next = new Uri(uri, location);
                    uri = next.Fragment == "" && uri.Fragment != "" ? new Uri(next.AbsoluteUri + uri.Fragment) : next;
                }
            }
            catch (Exception)
            {
                return uri;
            }
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }

        /// <summary>
        /// Ignored in this stub, since nothing is drawn to zoom.
        /// </summary>
        public void SetSupportZoom(bool support) { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }
}
