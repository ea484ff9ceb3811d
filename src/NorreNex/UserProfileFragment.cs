/*
 * Fragment that shows the current session user's profile: name in a script typeface, profile
 * picture loaded from a URL, and a list of debts per user. The list adapter is built over the
 * public userWithDebt list as it stands when the view is created. Tapping a row copies that
 * friend's id and commitments into the public userId and userCommitments fields and then raises
 * userClicked, so a subscriber can read those fields inside its handler.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using MireZa.BL.Commitments;
using MireZa.BL.Session;
using MireZa;
using MireZa.BL.Contacts;


namespace NorreNex
{
	public class UserProfileFragment : Fragment
	{

		private CommitmentListDebtAdapter commitmentListDebtAdapter;

		public List<Commitment> userCommitments;

		private UserSession mUserSession;
		private UserInfo mUserInfo;



		// Android UI elements
		ListView        userList;
		TextView		userName;
		ImageView       bgPicture;
		ImageView       uPicture;

		public string userId {get;set;}
		/// <summary>
		/// The list starts empty. Anything a caller adds before OnCreateView runs becomes the
		/// adapter's rows.
		/// </summary>
		public List<CommitmentCountByUser> userWithDebt = new List<CommitmentCountByUser>();

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// the fragment is displayed in the main view
			var view = inflater.Inflate (Resource.Layout.self_profile, null);

			// The session is fetched only on first use and then reused when the view is recreated.
			if (mUserSession == null)
				mUserSession = UserSession.getUserSession ();

			mUserInfo = mUserSession.GetUserData ();

			userName = view.FindViewById<TextView> (Resource.Id.nameuser );
			bgPicture = view.FindViewById<ImageView> (Resource.Id.cover_photo);
			uPicture = view.FindViewById<ImageView> (Resource.Id.picture_usuario);
			userList = view.FindViewById<ListView>(Resource.Id.usercommitmentlist

			);

			ProgressBar spinner = view.FindViewById<ProgressBar>(Resource.Id.progressBarToolbar );
			spinner.OffsetLeftAndRight (0);

			// The picture is loaded from the user's image URL into the ImageView through
			// UrlImageViewHelper.
			UrlImageViewHelper.SetUrlDrawable (uPicture,mUserInfo.user.ImageUrl,true);

			userName.Text=mUserInfo.user.Name;
			// The typeface is loaded from the app's assets, so the file must exist under fonts/ or
			// the call fails.
			Typeface tfName = Typeface.CreateFromAsset (Android.App.Application.Context.Assets, "fonts/lobstertwoitalic.ttf");
			userName.SetTypeface (tfName, TypefaceStyle.Normal);



			commitmentListDebtAdapter= new CommitmentListDebtAdapter (this.Activity, userWithDebt);

			userList.Adapter = commitmentListDebtAdapter;
			userList.ItemClick += (sender, args) => {
				SelectItem(sender, args.Position);
			};

			return view;
		}

		private void SelectItem(object s, int pos){

			var userId = UserSession.getUserSession ().GetUserData ().user.id;


			this.userId = commitmentListDebtAdapter.getFriendId(pos);
			// Both fields are set before the event fires, so handlers see the values for the
			// tapped row.
			this.userCommitments = commitmentListDebtAdapter.getFriendCommitments (pos);
			userClicked.Invoke ();

		}
		/// <summary>
		/// Starting with an empty delegate means Invoke never meets a null event, even with no
		/// subscribers.
		/// </summary>
		public event Action userClicked = delegate {};

	}
}
