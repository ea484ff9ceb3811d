using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: What Memery is.
	/// </summary>
	public class AboutFragment : Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.AboutUsScreen, null);

			view.FindViewById<TextView>(Resource.Id.contentScreenDataAbout).Text = LanguageConstants.getDictionary("Memery é um app para dividir contas e lembrar os amigos dos seus compromissos com memes.");

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Sobre");

			return view;
		}
	}
}
