/*
 * Two drawable tables run side by side. The adapter only sees the thumbnails, and the click
 * handler maps the tapped position back into the full-size table. Listeners of onImageSelected
 * read selectedImageId and selectedTextId, which are set just before the event fires. Each time
 * the view is created, the activity's menu and title are refreshed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Grid of the meme templates, shown by their thumbnails. A tap keeps the full template's
	/// drawable id and its position (the suggested text's index) and raises onImageSelected.
	/// </summary>
	public class MemeSuggestionFragment : Fragment
	{
		/// <summary>
		/// thumbs and images must keep the same length and order, as index i of one is the same
		/// meme in the other; a tap at position 2 shows meme03_thumb and stores meme03.
		/// </summary>
		static readonly int[] thumbs = {
			Resource.Drawable.meme01_thumb, Resource.Drawable.meme02_thumb, Resource.Drawable.meme03_thumb, Resource.Drawable.meme04_thumb,
			Resource.Drawable.meme05_thumb, Resource.Drawable.meme06_thumb, Resource.Drawable.meme07_thumb };
		static readonly int[] images = {
			Resource.Drawable.meme01, Resource.Drawable.meme02, Resource.Drawable.meme03, Resource.Drawable.meme04,
			Resource.Drawable.meme05, Resource.Drawable.meme06, Resource.Drawable.meme07 };

		public int selectedImageId;
		public int selectedTextId;

		/// <summary>
		/// The empty default delegate lets the event be raised when nobody has subscribed.
		/// </summary>
		public event Action onImageSelected = delegate { };

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.MemeSuggestionGallery, null);

			GridView grid = view.FindViewById<GridView>(Resource.Id.gridViewSuggestedMemes);
			grid.Adapter = new MemeSuggestionAdapter(Activity, thumbs);
			grid.ItemClick += (s, e) =>
			{
				selectedImageId = images[e.Position];
				selectedTextId = e.Position;
				onImageSelected();
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Memes sugeridos");

			return view;
		}
	}

	/// <summary>
	/// Grid cells showing drawables by id.
	/// </summary>
	public class MemeSuggestionAdapter : BaseAdapter<int>
	{
		Activity context;
		int[] items;

		public MemeSuggestionAdapter(Activity context, int[] items)
		{
			this.context = context;
			this.items = items;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override int this[int position]
		{
			get { return items[position]; }
		}

		public override int Count
		{
			get { return items.Length; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = convertView;
			if (view == null)
			{
				view = context.LayoutInflater.Inflate(Resource.Layout.MemeSuggestionCell, null);
			}
			// A reused cell is given its drawable again on every call, so it never keeps the image
			// of the position it showed before.
			view.FindViewById<ImageView>(Resource.Id.memeImageView).SetImageResource(items[position]);
			return view;
		}
	}
}
