/*
 * Lets the user pick an image, crop it and lay meme captions over it in the Impact font.
 * OnCreateView raises selectImageForMeme once the crop view is found, so a subscriber can load a
 * picture through setImage. The single button first crops through cropImage, which shows the
 * result and reveals the caption fields; after that it runs generateImageAndSave. That method
 * paints the captions onto the cropped bitmap, exposes it through the public bmp and canvas
 * fields, and raises createNewMeme.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Content;
using MireZa.BL.Memes;
using Lyft.Scissors;
using Android.Net;
using Android.Provider;

namespace NorreNex
{	
	public class MemeGeneratorFragment : Fragment
	{
		public Canvas canvas;
		public Bitmap bmp;

		public event Action selectImageForMeme = () => {  };
		public event Action createNewMeme = () => {  };
		private View currentView;
		private ImageView containerImage;
		private EditText containerTopText;
		private EditText containerBotText;
		private Button btnCreateMeme;
		private CropView crop;
		private Typeface tf;
		private bool mustSetImageRes;
		private int resId;
		private int textIdOnList;
		private RelativeLayout containerLayout;
		private Bitmap croppedBitmap;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			currentView = inflater.Inflate(Resource.Layout.MemeGeneratorFragment, null);
			containerLayout = currentView.FindViewById<RelativeLayout> (Resource.Id.meme_generator_container);
			containerImage = currentView.FindViewById<ImageView>(Resource.Id.container_image);
			containerImage.DrawingCacheEnabled = true;
			containerTopText = currentView.FindViewById<EditText>(Resource.Id.container_top_text);
			containerBotText = currentView.FindViewById<EditText>(Resource.Id.container_bot_text);
			btnCreateMeme = currentView.FindViewById<Button>(Resource.Id.btnCreateMeme);
			// Captions stay hidden until cropImage has produced a bitmap to write on.
			containerTopText.Visibility = ViewStates.Invisible;
            containerBotText.Visibility = ViewStates.Invisible;

			crop = currentView.FindViewById<CropView> (Resource.Id.cropImage);
			// The font is loaded from the app assets. generateImageAndSave reuses tf for the drawn
			// text, so the drawn text matches the fields.
			tf = Typeface.CreateFromAsset(Application.Context.Assets, "fonts/impact.ttf");
			containerTopText.SetTypeface(tf, TypefaceStyle.Bold);
			containerBotText.SetTypeface(tf, TypefaceStyle.Bold);
			// All caps only changes how text is displayed. That is why the placeholders are stored
			// upper-cased: the focus checks compare Text exactly.
			containerTopText.SetAllCaps (true);
			containerBotText.SetAllCaps (true);
			// Raised only after crop is assigned, because a subscriber that calls setImage uses
			// crop.
			selectImageForMeme ();
			btnCreateMeme.Text = MireZa.LanguageConstants.getDictionary("Cortar");
			// The same button first crops, then cropImage adds a second handler that renders the
			// meme. The crop runs only while the crop view is shown, so later clicks only render.
			btnCreateMeme.Click += (object sender, EventArgs e) => {
				if (crop.Visibility == ViewStates.Visible)
					cropImage();
			};

			// Gaining focus clears the placeholder so typing starts empty. Losing focus with blank
			// or whitespace text puts the placeholder back.
			containerTopText.FocusChange += (sender, e) => { 
				if(containerTopText.HasFocus) {
					if(containerTopText.Text.Equals(MireZa.LanguageConstants.getDictionary("Texto Superior").ToUpper()))
						containerTopText.Text = "";
				} else
					if(string.IsNullOrWhiteSpace(containerTopText.Text))
						containerTopText.Text = MireZa.LanguageConstants.getDictionary("Texto Superior").ToUpper();
			};

			containerBotText.FocusChange += (sender, e) => { 
				if(containerBotText.HasFocus) {
					if(containerBotText.Text.Equals(MireZa.LanguageConstants.getDictionary("Texto Inferior").ToUpper()))
						containerBotText.Text = "";
				} else
					if(string.IsNullOrWhiteSpace(containerBotText.Text))
						containerBotText.Text = MireZa.LanguageConstants.getDictionary("Texto Inferior").ToUpper();
			};

			// Tapping the background makes the button visible again.
			currentView.Click += (object sender, EventArgs e) => {
				btnCreateMeme.Visibility = ViewStates.Visible;
			};

			containerTopText.Text = MireZa.LanguageConstants.getDictionary("Texto Superior").ToUpper();
			containerBotText.Text = MireZa.LanguageConstants.getDictionary("Texto Inferior").ToUpper();
			MainActivity.instance.checkMenu();

			MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Criar Meme");

			return currentView;
		}

		void generateImageAndSave()
		{
			// Nothing is drawn until cropImage has stored a bitmap.
			if(croppedBitmap == null)
				return;
			// The captions are painted into croppedBitmap itself, the same object containerImage
			// shows. bmp and canvas point at it for createNewMeme subscribers.
			bmp = croppedBitmap;
			canvas = new Canvas(bmp);
			Paint paint = new Paint();

			//PorterDuff paste mode for images and shapes. Check the docs for explanation of this.
			paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcOver));
			Color white = new Color(255,255,255,255);

			Paint textPaint = new Paint();

			textPaint.SetTypeface(tf);

			// Text is 65 px and white, centered on its x coordinate, with a black shadow of radius
			// 5 offset 1 px right and down.
			textPaint.TextSize = 65;
			textPaint.Color = white;
			textPaint.TextAlign = Paint.Align.Center;
			textPaint.SetShadowLayer(5, 1, 1, Color.Black);

			canvas.DrawBitmap(bmp, 0, 0, paint);

			string topText;

			// Any placeholder text left in the field is removed, so an untouched field draws an
			// empty caption.
			if(containerTopText.Text.ToString().Contains(MireZa.LanguageConstants.getDictionary("Texto Superior").ToUpper())) {
				topText = containerTopText.Text.ToString ().Replace (MireZa.LanguageConstants.getDictionary ("Texto Superior").ToUpper (), "");
			} else {
				topText = containerTopText.Text.ToString ();
			}
			// Captions are centered on the bitmap width, and the top baseline is fixed at 90 px.
			canvas.DrawText(topText, bmp.Width / 2, 90, textPaint);

			// Bottom text longer than 25 characters is split at index 25. For example, 30
			// characters draw 25 on the upper line and 5 on the lower line. The placeholder is
			// removed from each half separately.
			if (containerBotText.Text.ToString().Length > 25) {
				string firstHalf; 
				string secondHalf;
				if(containerBotText.Text.ToString().Contains(MireZa.LanguageConstants.getDictionary("Texto Inferior").ToUpper())) {
					firstHalf = containerBotText.Text.ToString ().Substring (0, 25).Replace (MireZa.LanguageConstants.getDictionary ("Texto Inferior").ToUpper (), "");
					secondHalf = containerBotText.Text.ToString ().Substring (25).Replace (MireZa.LanguageConstants.getDictionary ("Texto Inferior").ToUpper (), "");
				} else {
					firstHalf = containerBotText.Text.ToString ().Substring (0, 25);
					secondHalf = containerBotText.Text.ToString().Substring(25);
				}

				// The bottom lines use the bitmap height as the baseline, with the upper line
				// 130 px higher.
				canvas.DrawText(firstHalf, bmp.Width / 2, bmp.Height - 130, textPaint);
				canvas.DrawText(secondHalf, bmp.Width / 2, bmp.Height, textPaint);
			} else {
				string oneLiner;

				if(containerBotText.Text.ToString().Contains(MireZa.LanguageConstants.getDictionary("Texto Inferior").ToUpper())) {
					oneLiner = containerBotText.Text.ToString ().Replace (MireZa.LanguageConstants.getDictionary ("Texto Inferior").ToUpper (), "");
				} else {
					oneLiner = containerBotText.Text.ToString ();
				}
				// Short bottom text uses the bitmap height as its baseline, the same as the lower
				// line of a split caption.
				canvas.DrawText(oneLiner, bmp.Width / 2, bmp.Height, textPaint);
			}

			// Raised last, once bmp holds the finished image.
			createNewMeme ();
		}

		/// <summary>
		/// Only records the resource id, the text id and the mustSetImageRes flag; no image is
		/// loaded here.
		/// </summary>
		public void setImageResource(int idRes, int textId)
		{
			mustSetImageRes = true;
			resId = idRes;
			textIdOnList = textId;
		}

		public void setImage(Android.Net.Uri uri)
		{
			// Loads the picture into the Scissors crop view, where the user frames it before
			// cropImage runs.
			crop.WithExtensions.Load (uri);
		}

		public void cropImage() {
			// Takes the framed region from the crop view. The FitXy scale type below stretches it
			// to fill the image view.
			croppedBitmap = crop.Crop ();
			containerImage.Visibility = ViewStates.Visible;
			containerImage.SetScaleType (ImageView.ScaleType.FitXy);
			containerImage.SetImageBitmap (croppedBitmap);
			btnCreateMeme.Click += (object sender, EventArgs e) => {
				generateImageAndSave();
			};
			btnCreateMeme.Text = MireZa.LanguageConstants.getDictionary("Criar Meme");
			// Hiding the crop view and showing the captions switches the screen from framing to
			// captioning.
			crop.Visibility = ViewStates.Invisible;			
			containerTopText.Visibility = ViewStates.Visible;
			containerBotText.Visibility = ViewStates.Visible;
		}

	}
}
