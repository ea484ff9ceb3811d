using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;

namespace NorreNex
{
	/// <summary>
	/// Static page from the settings: The privacy policy.
	/// </summary>
	public class PrivacyFragment : Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.PrivacyScreen, null);

			view.FindViewById<TextView>(Resource.Id.contentScreenDataPrivacy).Text = LanguageConstants.getDictionary("O Memery usa seu nome, sua foto e sua lista de amigos do Facebook apenas para mostrar seus compromissos e memes aos amigos que participam deles.");

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Política de privacidade");

			return view;
		}
	}
}
