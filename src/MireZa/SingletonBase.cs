/*
 * Lazily creates one T per closed generic type on first Instance access, calling even a non-public
 * constructor.
 */
using System;

namespace MireZa
{
	public abstract class SingletonBase<T> where T : class
	{
		protected SingletonBase()
		{
		}

		private static readonly Lazy<T> sInstance = new Lazy<T>(() => CreateInstanceOfT());

		/// <summary>
		/// Gets the instance of this singleton.
		/// </summary>
		public static T Instance { get { return sInstance.Value; } }

		private static T CreateInstanceOfT()
		{
			return Activator.CreateInstance(typeof(T), true) as T;
		}
	}
}
