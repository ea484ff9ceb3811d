using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: The terms of use.
	/// </summary>
	public class TermsFragment : Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.TermsScreen, null);

			view.FindViewById<TextView>(Resource.Id.contentScreenDataTerms).Text = LanguageConstants.getDictionary("Ao usar o Memery, você é responsável pelos compromissos e memes que cria e envia aos seus amigos.");

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Termos de uso");

			return view;
		}
	}
}
