/*
 * Shows the question of where a meme's picture comes from, with texts in the current language and
 * the create-meme title, and passes each button tap on as an event for the host to handle.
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
	/// Asks where the meme's picture comes from: the device's gallery or the suggested memes.
	/// </summary>
	public class ChooseMemeGalleryTypeFragment : Fragment
	{
		/// <summary>
		/// Both events start with an empty handler, so a tap raises them without a null check even
		/// when nobody has subscribed.
		/// </summary>
		public event Action chooseFromDevice = delegate { };
		public event Action chooseFromSuggestion = delegate { };

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.ChooseMemeGalleryType, null);

			Button deviceButton = view.FindViewById<Button>(Resource.Id.buttonDeviceGalleryMeme);
			Button suggestionButton = view.FindViewById<Button>(Resource.Id.buttonSugestedMemes);

			view.FindViewById<TextView>(Resource.Id.textGalleryTypeSelectionMeme).Text = LanguageConstants.getDictionary("De onde vem a imagem do seu meme?");
			deviceButton.Text = LanguageConstants.getDictionary("Galeria do aparelho");
			suggestionButton.Text = LanguageConstants.getDictionary("Memes sugeridos");

			// Each lambda reads the event when the tap happens, so handlers added after the view
			// is made are still called.
			deviceButton.Click += (a, b) => chooseFromDevice();
			suggestionButton.Click += (a, b) => chooseFromSuggestion();

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Criar Meme");

			return view;
		}
	}
}
