// Loads a URL's image into an ImageView: fetched and decoded off the UI thread, cached by URL, set on the UI thread.
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;

namespace NorreNex
{
	public static class UrlImageViewHelper
	{
		// The default handler goes through the system proxy setting.
		private static readonly HttpClient client = new HttpClient();
		private static readonly ConditionalWeakTable<ImageView, string> requested = new ConditionalWeakTable<ImageView, string>();

		/// <summary>
		/// The callers' flag (false in one place only) has no effect that the callers show.
		/// Only the last URL asked for a view is shown, as list rows reuse their views. Callers may be off the UI thread.
		/// An image that cannot be fetched or decoded leaves the view as it was.
		/// </summary>
		public static async void SetUrlDrawable(this ImageView imageView, string url, bool flag = true)
		{
			if (string.IsNullOrEmpty(url))
				return;
			requested.AddOrUpdate(imageView, url);
			Bitmap bitmap = UrlBitmapCache.Instance.Get(url);
			if (bitmap == null)
			{
				try
				{
					bitmap = await Task.Run(async () => {
						byte[] data = await client.GetByteArrayAsync(url);
						return BitmapFactory.DecodeByteArray(data, 0, data.Length);
					});
				}
				catch (Exception e)
				{
					Console.WriteLine("UrlImageViewHelper: " + url + ": " + e.Message);
					return;
				}
				if (bitmap == null)
					return;
				UrlBitmapCache.Instance.Put(url, bitmap);
			}
			imageView.Post(() => {
				if (requested.TryGetValue(imageView, out string last) && last == url)
					imageView.SetImageBitmap(bitmap);
			});
		}
	}
}
