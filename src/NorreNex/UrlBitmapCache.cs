/*
 * Keeps one lazily created, shared table that maps string keys to Android Bitmap values.
 */
using Android.Graphics;

namespace NorreNex
{
	public class UrlBitmapCache : SoftReferenceHashTable<string, Bitmap>
	{
		static UrlBitmapCache instance;
		/// <summary>
		/// Built on first access, this hides the base class Instance member.
		/// </summary>
		public new static UrlBitmapCache Instance {
			get {
				if (instance == null) {
					instance = new UrlBitmapCache();
				}
				return instance;
			}
		}

		public UrlBitmapCache ()
		{

		}
	}
}
