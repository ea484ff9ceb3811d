// The cache table behind UrlBitmapCache: values are held strongly, as the app's GC.Collect calls would clear weak ones at once.
using System.Collections.Generic;

namespace NorreNex
{
	public class SoftReferenceHashTable<K, V> where V : class
	{
		private readonly Dictionary<K, V> table = new Dictionary<K, V>();

		public void Put(K key, V value)
		{
			lock (table)
				table[key] = value;
		}

		/// <summary>
		/// Null when the key is absent.
		/// </summary>
		public V Get(K key)
		{
			V value;
			lock (table)
				return table.TryGetValue(key, out value) ? value : null;
		}
	}
}
