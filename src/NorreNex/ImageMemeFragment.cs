/*
 * Displays a finished meme bitmap and sends it to the user's selected friends. The bitmap comes
 * from the public bmp field, so it must be set before the view is created. Sending happens in a
 * chain. First, submitImage snapshots the image view, uploads it as a base64 JPEG and keeps the
 * returned URL in currentMeme. Then sendCurrentUserMemeData posts the meme record and creates one
 * notification per receiver. A progress HUD covers both steps and is dismissed before each result
 * dialog.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using MireZa.BL.Session;
using MireZa.BL.Memes;
using Android.Content;
using System.IO;
using Android.Provider;
using Newtonsoft.Json;
using System.Collections.Generic;
using RestSharp;
using MireZa;
using AndroidHUD;

namespace NorreNex
{	
	public class ImageMemeFragment : Fragment
	{
		public Canvas canvas;
		public Bitmap bmp;

		public event Action shareImage = () => {  };
		private View currentView;
		private ImageView containerMemeImage;
		private Button btnSendMeme;
		private string currentMeme;
		private int countShare;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate(Resource.Layout.ImageMemeFragment, null);
			containerMemeImage = currentView.FindViewById<ImageView>(Resource.Id.container_image_meme);
			containerMemeImage.Draw (canvas);
			containerMemeImage.SetImageBitmap (bmp);
			btnSendMeme = currentView.FindViewById<Button>(Resource.Id.btnSendMeme);
			btnSendMeme.Text = MireZa.LanguageConstants.getDictionary ("Enviar Meme");
			btnSendMeme.Click += (object sender, EventArgs e) => {
				submitImage();
			};

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Enviar Meme");

			countShare = 0;

			return currentView;
		}

		private async void submitImage()
		{
			// The black mask stays over the screen until a result dialog is shown.
			AndHUD.Shared.Show (MainActivity.instance, maskType: MaskType.Black);

			var returnedImageUrl = new fileUploadData();
			if (containerMemeImage != null) 
			{
				containerMemeImage.BuildDrawingCache (true);
				
				// Copies the drawing cache into a new bitmap, so the upload matches what the view
				// renders at its current size and scale.
				var bitmap = Bitmap.CreateBitmap (containerMemeImage.GetDrawingCache (true));

				MemoryStream stream = new MemoryStream();
				// Encodes the image as a quality-100 JPEG in memory, then Base64-encodes the bytes
				// for the JSON body.
				bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);

				string base64 = Convert.ToBase64String(stream.ToArray());

				// Length is the length of the Base64 string, not of the JPEG bytes; every four
				// Base64 characters carry three bytes.
				var fileToUpload = new
				{
					ContentType = "image/jpeg",
					Extension = "jpg",
					Data = base64,
					Length = base64.Length,
				};

				try
				{					
					var data = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_FILE, null, null,
						                    UserSession.getUserSession ().userInfo.DMauthToken, fileToUpload);

					Console.WriteLine("returnedImageUrl " + data);

					// The response is read as JSON whose url names the stored file. That URL
					// becomes the Photo of the meme record.
					returnedImageUrl = JsonConvert.DeserializeObject<fileUploadData>((string)data);

					currentMeme = returnedImageUrl.url;

					// sendCurrentUserMemeData is async void, so its failures do not propagate to
					// this catch. It shows its own dialogs and dismisses the HUD itself.
					sendCurrentUserMemeData();

				}
				catch 
				{
					AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
					AlertDialog alertDialog = builder.Create();
					alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Erro") + "!");
					alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
					alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Ocorreu um erro, por favor tente novamente"));
					alertDialog.SetButton("Ok", (s, ev) => {alertDialog.Dismiss();});
					AndHUD.Shared.Dismiss(MainActivity.instance);
					alertDialog.Show();
				}
			}
		}

		private async void sendCurrentUserMemeData()
		{
			var users = new List<string>();

			// The receivers are the ids in the session's SelectedFriendForMeme list.
			foreach(var user in UserSession.getUserSession().userFriends.SelectedFriendForMeme)
				users.Add(user.id);

			object save = new
			{
				Creator = UserSession.getUserSession().userInfo.id,
				Receiver = users,
				Photo = currentMeme,
			};

			var data = await SingletonBase<RequestManager>.Instance.request (Method.POST, Constants.POST_MEME, null, null, 
				                    UserSession.getUserSession ().userInfo.DMauthToken, save);

			try
			{
				// The created meme comes back with its id and Receiver list, and these drive the
				// notifications below.
				MyMeme returnedMeme = JsonConvert.DeserializeObject<MyMeme>((string)data);

				var currentEvent = NotificationEvent.RECEIVED_MEME;

				// Creates one RECEIVED_MEME notification of type MEME for each receiver, with
				// userInfo.user.id as the sender.
				foreach(var u in returnedMeme.Receiver)
					UserSession.getUserSession ().createNewNotification(returnedMeme.id, "meme",
						UserSession.getUserSession ().userInfo.user.id, u, currentEvent, NotificationType.MEME);
				
				AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
				AlertDialog alertDialog = builder.Create();
				alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Meme enviado."));
				alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Seus amigos receberam os Memes!"));
				alertDialog.SetButton("Ok", (s, ev) =>
				{
					alertDialog.Dismiss();

					// FSMBackFromFragment is called three times, and only after the user confirms
					// the success dialog.
					MainActivity.instance.FSMBackFromFragment();
					MainActivity.instance.FSMBackFromFragment();
					MainActivity.instance.FSMBackFromFragment();

				});
				AndHUD.Shared.Dismiss(MainActivity.instance);
				alertDialog.Show();
			}catch{


				AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
				AlertDialog alertDialog = builder.Create();
				alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("ERRO!"));
				alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Ocorreu um erro ao enviar seu meme, pedimos desculpas por isso."));
				alertDialog.SetButton("Ok", (s, ev) => {alertDialog.Dismiss();});
				AndHUD.Shared.Dismiss(MainActivity.instance);
				alertDialog.Show();
			}
		}

	}

	/// <summary>
	/// Holds the url field read from the upload response JSON.
	/// </summary>
	internal class fileUploadData {

		public string url { get; set; }

	}
}
