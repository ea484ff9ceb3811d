/*
 * Fills list rows that summarize commitments: name, date, a status label coloured by status, a
 * background picture from the commitment's image URL, and up to three friend names. Rows are
 * recycled from convertView, and every field is rewritten on each bind so that a reused row shows
 * no old data. The context must be a MainActivity, because the constructor casts it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;

using MireZa;
using MireZa.BL.Session;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;

namespace NorreNex
{
    public class NoValueCommitmentItemListAdapter : BaseAdapter<ItemCommitment> 
    {
		private List <ItemCommitment> items;
        private Activity context;
        private MainActivity mActivity;
        private ProgressBar spinner;
		View view;

        public NoValueCommitmentItemListAdapter(Activity context, List <ItemCommitment> items)
        {
            this.context = context;
            this.items = items;
			// The cast throws InvalidCastException when the context is not a MainActivity.
			this.mActivity = (MainActivity)context;
        }
		
		public override long GetItemId(int position)
        {
            return position;
        }

		public override ItemCommitment this[int position]
        { 
            get { return items[position] ; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return base.GetItem(position);
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
		
        // Retorna o elemento na posição informada
		public ItemCommitment getCommitmentByPos(int position)
		{
            // Gives the same result as the indexer.
            return items[position];
		}

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            view = convertView;

            if (view == null)
            {
                //Infla a view para um objeto de view para adicionar os dados desejados
                view = context.LayoutInflater.Inflate(Resource.Layout.item_view_commitment, null);
            }

			//item_view_commitment_background_image_id
            ImageView background = view.FindViewById<ImageView>(Resource.Id.item_view_commitment_background_image_id);
			
            //item_view_commitment_title_text_id
            TextView title_text = view.FindViewById<TextView>(Resource.Id.item_view_commitment_title_text_id);
			
			//item_view_commitment_date_debtors_text_id
			TextView debitors_text = view.FindViewById<TextView>(Resource.Id.item_view_commitment_date_debtors_text_id);
			
			//item_view_commitment_status_text_id
			TextView status_text = view.FindViewById<TextView>(Resource.Id.item_view_commitment_status_text_id);

            //item_view_commitment_status_date_text_id
            TextView date_text = view.FindViewById<TextView>(Resource.Id.item_view_commitment_status_date_text_id);

            // Looked up on every bind and stored in the field, so the field holds the spinner of
            // the row bound most recently.
            spinner = view.FindViewById<ProgressBar> (Resource.Id.spinner);

            spinner.OffsetLeftAndRight (0);

			CommitmentStatus currentStatus = items [position].Status;
			Android.Graphics.Color color;
			// Status is compared by its name. Only Open shows the waiting label in red; every
			// other status shows the concluded label in green.
			if (currentStatus.ToString () == "Open") {
				
				status_text.Text = LanguageConstants.getDictionary("Aguardando");

				color = new Android.Graphics.Color ((int)Android.Graphics.Color.Red);
				status_text.SetTextColor (color);
			} else {
				
				status_text.Text = LanguageConstants.getDictionary("Concluido");

				color = new Android.Graphics.Color ((int)Android.Graphics.Color.Green);
				status_text.SetTextColor (color);
			}


			// The font is loaded from the assets again on each bind.
			Typeface custom_font = Typeface.CreateFromAsset(view.Context.Assets, "fonts/lobstertworegular.ttf");
			status_text.SetTypeface(custom_font, TypefaceStyle.Normal);

			title_text.Text = items [position].Name;

            date_text.Text = items[position].Date;

			string myurl = items [position].ImageUrl;

			string currentUrl;

			// A missing ImageUrl, or one shorter than 5 characters, is passed on as empty. The
			// https rules match the create screen.
			if (myurl == null || myurl.Length < 5) {
				currentUrl = "";
			} else {
				if (myurl.Substring (0, 5) == "https") {
					currentUrl = myurl;
				} else if (myurl.Substring (0, 4) == "http") {
					currentUrl = "https" + myurl.Substring (4);
				} else {
					currentUrl = "https://" + myurl.Substring (2);
				}
			}
			
			UrlImageViewHelper.SetUrlDrawable (background, currentUrl, true);

			// Starts with a single space, and every name is appended after it.
			debitors_text.Text = " ";

            string InvitedFriend1;
            string InvitedFriend2;
            string InvitedFriend3;

            //받는사람이 3명 이상인 경우 : 이름, 이름, 이름 + 남은사람 수
            if (items[position].Friends.Count > 3)
            {
                // With more than three friends, the first three ids are resolved to names and the
                // rest are counted, so five friends give " A, B, C + 2...".
                InvitedFriend1 = UserSession.getUserSession().getUserFriend(items[position].Friends[0]).name;
                InvitedFriend2 = UserSession.getUserSession().getUserFriend(items[position].Friends[1]).name;
                InvitedFriend3 = UserSession.getUserSession().getUserFriend(items[position].Friends[2]).name;
				debitors_text.Text += InvitedFriend1 + ", " + InvitedFriend2 + ", " + InvitedFriend3 + " + " + (items[position].Friends.Count-3).ToString() + "...";
				
            }
            //받는사람이 3명 이하인 경우 : 이름, 이름
            else
            {
                // Three or fewer friends are joined with commas. The separator is chosen by
                // comparing each id with the first one, so a comma goes before every entry whose
                // id differs from it.
                foreach (string InvitedFriend in items[position].Friends)
                {
					if (InvitedFriend != items [position].Friends[0])
					{
						debitors_text.Text += ", ";
					}
					debitors_text.Text += UserSession.getUserSession().getUserFriend(InvitedFriend).name;
                }
            }


            return view;
        }


    }
}
