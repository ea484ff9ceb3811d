using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: a layout whose one text view shows a fixed text.
	/// </summary>
	public abstract class StaticPageFragment : Fragment
	{
		int layout, textId;
		string text, title;

		protected StaticPageFragment(int layout, int textId, string text, string title)
		{
			this.layout = layout;
			this.textId = textId;
			this.text = text;
			this.title = title;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(layout, null);

			view.FindViewById<TextView>(textId).Text = LanguageConstants.getDictionary(text);

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary(title);

			return view;
		}
	}
}
