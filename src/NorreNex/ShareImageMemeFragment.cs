/*
 * Rewrites the meme's URL to https before loading it into the full-size view. Share is passed on
 * to a listener, and delete calls the server with a callback that steps back through the
 * activity's state machine. Each time the view is created, the activity's menu and title are
 * refreshed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;
using MireZa.BL.Session;

namespace NorreNex
{
	/// <summary>
	/// One meme from the gallery, full size. Share raises shareImage; delete removes the meme on
	/// the server and goes back to the gallery, which loads the memes again.
	/// </summary>
	public class ShareImageMemeFragment : Fragment
	{
		string memeUrl;
		string memeId;

		public event Action shareImage = delegate { };

		public ShareImageMemeFragment(string url, string memeId)
		{
			this.memeUrl = url;
			this.memeId = memeId;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.MemeShareImageDisplay, null);

			Button shareButton = view.FindViewById<Button>(Resource.Id.sendMemeButtonShare);
			Button deleteButton = view.FindViewById<Button>(Resource.Id.deleteMemeButtonShare);

			shareButton.Text = LanguageConstants.getDictionary("Compartilhar");
			deleteButton.Text = LanguageConstants.getDictionary("Excluir");

			string url;
			if (memeUrl.Substring(0, 5) == "https")
			{
				url = memeUrl;
			}
			else if (memeUrl.Substring(0, 4) == "http")
			{
				url = "https" + memeUrl.Substring(4);
			}
			else
			{
				url = "https://" + memeUrl.Substring(2);
			}
			UrlImageViewHelper.SetUrlDrawable(view.FindViewById<ImageView>(Resource.Id.memeImageShareView), url);

			shareButton.Click += (a, b) => shareImage();
			deleteButton.Click += (a, b) =>
			{
				UserSession.getUserSession().DeleteMeme(memeId, new Callback(() => MainActivity.instance.FSMBackFromFragment()));
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = "Memes";

			return view;
		}
	}
}
