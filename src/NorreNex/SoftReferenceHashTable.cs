// The cache table behind UrlBitmapCache: values are held weakly, so the collector may drop them as Java's soft references allow.
using System;
using System.Collections.Generic;

namespace NorreNex
{
	public class SoftReferenceHashTable<K, V> where V : class
	{
		private readonly Dictionary<K, WeakReference<V>> table = new Dictionary<K, WeakReference<V>>();

		public void Put(K key, V value)
		{
			lock (table)
				table[key] = new WeakReference<V>(value);
		}

		/// <summary>
		/// Null when the key is absent or its value was collected.
		/// </summary>
		public V Get(K key)
		{
			WeakReference<V> reference;
			V value;
			lock (table)
				if (table.TryGetValue(key, out reference) && reference.TryGetTarget(out value))
					return value;
			return null;
		}
	}
}
