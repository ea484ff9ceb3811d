/*
 * Shows the user's memes in two grids, received and sent, switched by two buttons that also swap
 * their blue and white colours. Creating the view wires the buttons and starts getUserMemes, which
 * fetches all memes, sorts each by sender and receiver, binds an adapter per grid and shows the
 * received grid first. Tapping a meme in either grid stores its id and image address in public
 * fields and raises selectFriendsToShare, so a subscriber can read them. MemeGalleryAdapter draws
 * each cell, turning the stored address into an https address before loading it.
 */
using System;
using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using MireZa.BL.Memes;
using Newtonsoft.Json;
using System.Collections.Generic;
using MireZa.BL.Session;
using MireZa;
using MireZa.BL.Contacts;

namespace NorreNex
{
    public class MemeGalleryFragment : Fragment
    {
        View currentView;
        GridView receivedMemesGrid;
        GridView sendedMemesGrid;
        Button btnReceived;
        Button btnSended;

        /// <summary>
        /// These are set on every tap just before selectFriendsToShare fires, so they hold the last
        /// tapped meme.
        /// </summary>
        public string urlImage;
		public string memeId;

		/// <summary>
		/// Starts with an empty handler, so raising it with no subscriber does nothing instead of
		/// failing.
		/// </summary>
		public event Action selectFriendsToShare = delegate { };
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.currentView = inflater.Inflate(Resource.Layout.MachoFacesLayout, null);
            receivedMemesGrid = currentView.FindViewById<GridView>(Resource.Id.receivedMemesGrid);
            sendedMemesGrid = currentView.FindViewById<GridView>(Resource.Id.sendedMemesGrid);
            btnReceived = currentView.FindViewById<Button>(Resource.Id.btnReceived);
            btnSended = currentView.FindViewById<Button>(Resource.Id.btnSended);

            btnReceived.Text = LanguageConstants.getDictionary("Recebidos");
            btnSended.Text = LanguageConstants.getDictionary("Enviados");

            btnReceived.Click += delegate
            {

                displayReceived();

            };

            btnSended.Click += delegate
            {

                displaySended();

            };
            
            
            getUserMemes();
            return currentView;
        }

        /// <summary>
        /// The active button gets a blue background and white text, the other the reverse;
        /// displaySended mirrors this for the sent grid.
        /// </summary>
        private void displayReceived()
        {
            Android.Graphics.Color azul = new Android.Graphics.Color(98, 162, 196);
            Android.Graphics.Color branco = new Android.Graphics.Color(255, 255, 255);
            btnReceived.SetBackgroundColor(azul);
            btnReceived.SetTextColor(branco);
            btnSended.SetBackgroundColor(branco);
            btnSended.SetTextColor(azul);

            receivedMemesGrid.Visibility = ViewStates.Visible;
            sendedMemesGrid.Visibility = ViewStates.Gone;
        }

        private void displaySended()
        {
            Android.Graphics.Color azul = new Android.Graphics.Color(98, 162, 196);
            Android.Graphics.Color branco = new Android.Graphics.Color(255, 255, 255);
            btnSended.SetBackgroundColor(azul);
            btnSended.SetTextColor(branco);
            btnReceived.SetBackgroundColor(branco);
            btnReceived.SetTextColor(azul);

            sendedMemesGrid.Visibility = ViewStates.Visible;
            receivedMemesGrid.Visibility = ViewStates.Gone;
        }


        /// <summary>
        /// Runs as async void from OnCreateView; the grids stay empty until the request returns.
        /// </summary>
        public async void getUserMemes()
        {
            UserSession us = UserSession.getUserSession();
            string userId = us.GetUserData().user.id;
            string DMauthToken = us.GetUserData().DMauthToken;

            Object response = await RequestManager.Instance.request(RestSharp.Method.GET, Constants.GET_MEME, userId, null, DMauthToken, null);

            // A failed request's empty or unparsable response lists no meme.
            MyMemesList convertedObject = Helper.parseResponse<MyMemesList>(response);

            List<MyMeme> memes = convertedObject?.memes ?? new List<MyMeme>();

            List<MyMeme> memesReceived = new List<MyMeme>();
            List<MyMeme> memesSended = new List<MyMeme>();

            foreach (MyMeme m in memes)
            {

                // A meme sent by the current user counts as sent even if the user is also a
                // receiver. Otherwise it counts as received only if the user's id appears in
                // Receiver, and any other meme is dropped.
                if (m.Sender.ToString() == UserSession.getUserSession().userInfo.id)
                {
                    memesSended.Add(m);
                }
                else
                {
                    if (m.Receiver.IndexOf(UserSession.getUserSession().userInfo.id) != -1)
                    {
                        memesReceived.Add(m);
                    }
                }
            }

            //ENVIADOS
            var memeSendedGalleryAdapter = new MemeGalleryAdapter(this.Activity, memesSended);
            
            this.sendedMemesGrid.Adapter = memeSendedGalleryAdapter;
            
            this.sendedMemesGrid.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs args)
            {
				// GetItemId returns the position, so args.Id is the tapped index into memesSended.
				MyMeme Data = memeSendedGalleryAdapter.getItemData((int)args.Id);

				memeId = Data.id;
                urlImage = Data.Meme;

				selectFriendsToShare();
            };

            //RECEBIDOS
            var memeReceivedGalleryAdapter = new MemeGalleryAdapter(this.Activity, memesReceived);

            this.receivedMemesGrid.Adapter = memeReceivedGalleryAdapter;

            this.receivedMemesGrid.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs args)
            {
				// Same lookup, against the received adapter's list.
				MyMeme Data = memeReceivedGalleryAdapter.getItemData((int)args.Id);

				memeId = Data.id;
				urlImage = Data.Meme;

				selectFriendsToShare();
            };
            MainActivity.instance.ActionBar.Title = "Memes";

            // Received is the default tab each time the memes load.
            displayReceived();

        }


    }

    /// <summary>
    /// Shape of the response body: a JSON object with a memes array.
    /// </summary>
    class MyMemesList
    {
        public List<MyMeme> memes { get; set; }
    }

    /// <summary>
    /// Adapter over a fixed list of memes, where a cell's position doubles as its item id.
    /// </summary>
    public class MemeGalleryAdapter : BaseAdapter<MyMeme> {

        List<MyMeme> items;
        Activity context;
        /// <summary>
        /// These hold the views of the most recently drawn cell only; each GetView call overwrites
        /// them.
        /// </summary>
        ImageView memeImage;
		ProgressBar spinner;
        View view;
        public MemeGalleryAdapter(Activity context, List<MyMeme> items) : base()
        {
            this.context = context;
            this.items = items;
		}
        public override long GetItemId(int position)
        {
            return position;
        }
        public override MyMeme this[int position]
        {
            get { return items[position]; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return base.GetItem(position);
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public MyMeme getItemData(int position)
        {
            return items[position];
        }

        /// <summary>
        /// Reuses the recycled cell when the grid offers one and inflates MacFacesItem only when
        /// convertView is null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.MacFacesItem, null);
            }
            else
            {
                view = convertView;
            }

			spinner = view.FindViewById<ProgressBar>(Resource.Id.imAccountSpinner);
			spinner.OffsetLeftAndRight(0);

			memeImage = view.FindViewById<ImageView>(Resource.Id.memeImageView);
            String tempUrl = items[position].Meme;
            String urlImageFix;


            if (tempUrl.Substring(0, 5) == "https")
            {
                urlImageFix = tempUrl;
            }
            else
            {
                if (tempUrl.Substring(0, 4) == "http")
                {
                    urlImageFix = "https" + tempUrl.Substring(4);
                }
                else
                {
                    urlImageFix = "https://" + tempUrl.Substring(2);
                }
            }



            UrlImageViewHelper.SetUrlDrawable(memeImage, (urlImageFix));

            return view;
        }
    }
}
