using System;
using System.Collections.Generic;
using Android.App;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Graphics;
using MireZa.BL.Session;
using MireZa.BL.Contacts;
using System.Timers;

namespace NorreNex {
	/// <summary>
	/// Lists friends with their commitment count. Each row shows the friend's picture, name and
	/// count.
	/// </summary>
	public class CommitmentListDebtAdapter: BaseAdapter<CommitmentCountByUser> {
		private List<CommitmentCountByUser> items;
		private Activity context;
		private UserFriend friend;
		private ImageView friendPicture;
		private ProgressBar spinner;
		/// <summary>
		/// view, friend, friendPicture and timer are shared by every row, so they hold whichever
		/// row was bound last; a row's picture check takes its own.
		/// </summary>
		private Timer t;
		private View view;

		public CommitmentListDebtAdapter (Activity context, List<CommitmentCountByUser> items): base () {
			this.context = context;
			this.items = items;
		}

		public override long GetItemId (int position) {
			return position;
		}

		public override CommitmentCountByUser this[int position] {
			get { return items [position]; }
		}

		public override Java.Lang.Object GetItem (int position) {
			return base.GetItem (position);
		}

		public override int Count {
			get { return items.Count; }
		}

		public string getFriendId(int position) {
			return items [position].friendId;
		}

		public List<MireZa.BL.Commitments.Commitment> getFriendCommitments(int position) {
			return items [position].commitments;
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			view = convertView;
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.CommitmentListFriendItem, null);
			}

			UserSession session = UserSession.getUserSession ();
			// A friend id with no matching friend in the session makes the name access below fail.
			friend = session.getUserFriend (items [position].friendId);

			friendPicture = view.FindViewById<ImageView> (Resource.Id.comitmentFriendPicture);
			TextView friendName = view.FindViewById<TextView> (Resource.Id.comitmentFriendName);
			TextView commitments = view.FindViewById<TextView> (Resource.Id.comitmentFriendCommitments);
			spinner = view.FindViewById<ProgressBar> (Resource.Id.progressBar);
			spinner.OffsetLeftAndRight(0);
			friendName.Text = friend.name;
			// The picture view remembers the friend its row shows now.
			friendPicture.Tag = friend.id;
			commitments.Text = items [position].commitmentsCount.ToString() + " " + MireZa.LanguageConstants.getDictionary ("compromissos");

			Typeface tf = Typeface.CreateFromAsset (Application.Context.Assets, "fonts/lobstertwoitalic.ttf");
			friendName.SetTypeface (tf, TypefaceStyle.Normal);
			commitments.SetTypeface (tf, TypefaceStyle.Normal);
			// Every GetView call creates a new timer for this row's friend and picture, which
			// fires once each time it is started.
			t = new Timer ();
			t.Interval = 1000;
			t.AutoReset = false;
			UserFriend rowFriend = friend;
			ImageView rowPicture = friendPicture;
			Timer rowTimer = t;
			t.Elapsed += (sender, e) => context.RunOnUiThread (() => t_Elapsed (rowFriend, rowPicture, rowTimer));
			checkIfImageIsAvailable (friend, friendPicture, t);
			return view;
		}

		/// <summary>
		/// Loads the picture once the friend has an image URL. Until then it retries every second
		/// through the timer, which is disposed once the picture is set or the row shows another
		/// friend.
		/// </summary>
		void checkIfImageIsAvailable(UserFriend friend, ImageView friendPicture, Timer t) {
			if ((string)friendPicture.Tag != friend.id) {
				t.Dispose ();
			} else if (friend.ImageUrl != null) {
				t.Dispose ();
				friendPicture.SetUrlDrawable (friend.ImageUrl);
			} else {
				t.Start ();
			}
		}

		/// <summary>
		/// The timer fires on a pool thread, so the check is posted to the UI thread. It is
		/// stopped before the retry so only one check runs per tick.
		/// </summary>
		private void t_Elapsed (UserFriend friend, ImageView friendPicture, Timer t) {
			t.Stop ();
			checkIfImageIsAvailable (friend, friendPicture, t);
		}
	}
}
