/*
 * Binds a commitment's debts to list rows. Each row is oriented by the sign of the debt's Value: a
 * leading minus shows the debt's Debtor as owner and the current user as debtor, otherwise the
 * reverse. A row shows both pictures, the unsigned amount, a coloured status label and an
 * alternating background. Tapping a row opens PaymentCheckViewFragment for that debt, passing
 * along the payments list and commitment details.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using Android.App;
using MireZa.BL.Expenses;
using MireZa.BL.Session;
using MireZa.BL.Contacts;

namespace NorreNex {
	public class PaymentListCommitmentAdapter: BaseAdapter<Debt> {
		private List<Debt> items;
		private Activity context;
		private MainActivity mActivity;
		private string commitmentID;
		/// <summary>
		/// mOwner, mDebtor and formattedValue are scratch fields shared by all rows, and each bind
		/// and each click overwrites them.
		/// </summary>
		private UserFriend mOwner;
		private List<Payment> mPayments;
		private string formattedValue;
		private UserFriend mDebtor;
		private string commitmentName;
		private View view;
		private string commitmentTotalValue;

		/// <summary>
		/// The context must be a MainActivity: the constructor casts it, and the click handler uses
		/// it to change screens.
		/// </summary>
		public PaymentListCommitmentAdapter (Activity context, List<Debt> items, List<Payment> payments, string mCommitmentID, string mCommitmentName, string commitmentTotalValue): base () {
			this.context = context;
			this.items = items;
			commitmentID = mCommitmentID;
			mPayments = payments;
			mActivity = (MainActivity)context;
			commitmentName = mCommitmentName;
			this.commitmentTotalValue = commitmentTotalValue;
		}

		public override long GetItemId (int position) {
			return position;
		}

		public override Debt this[int position] {
			get { return items [position]; }
		}

		public override Java.Lang.Object GetItem (int position) {
			return base.GetItem (position);
		}

		public override int Count {
			get { return items.Count; }
		}

		public override View GetView (int position, View convertView, ViewGroup parent) {
			view = convertView;
			if (view == null) {
				view = context.LayoutInflater.Inflate (Resource.Layout.PaymentListCommitmentItem, null);
				// The click handler is attached only when a row is first inflated. It reads the
				// row's current position from its Tag, so a recycled row opens the debt it shows.
				view.Click += (sender, args) => {
					int position = (int)((View)sender).Tag;
					// Recomputes the orientation for the tapped debt instead of reusing the shared
					// fields, which hold whichever row was bound last.
					if (items [position].Value [0] == '-') {
						mOwner = UserSession.getUserSession ().getUserFriend (items [position].Debtor);
						mDebtor = UserSession.getUserSession ().getUserFriend (UserSession.getUserSession ().userInfo.user.id);
					} else {
						mOwner = UserSession.getUserSession ().getUserFriend (UserSession.getUserSession ().userInfo.user.id);
						mDebtor = UserSession.getUserSession ().getUserFriend (items [position].Debtor);
					}
					// The debt is passed with its sign intact, and the fragment strips the minus
					// itself.
					var paymentCheckFragment = new PaymentCheckViewFragment (mPayments, items [position], mOwner.id, mDebtor.id, commitmentID, commitmentName, commitmentTotalValue);
					// A reminder raised by the fragment moves the main activity to the
					// REMINDERMEME state.
					paymentCheckFragment.remindFriend += () => {
						MainActivity.instance.FSMAdvanceToFromFragment (MainStates.REMINDERMEME);
					};
					// The state is advanced before the fragment is shown.
					mActivity.FSMAdvanceToFromFragment (MainStates.PAYMENTCHECK);
					mActivity.SwitchScreens (paymentCheckFragment, true, false);
				};
			}
			// Set on every bind, recycled rows included, so the click handler sees the position
			// the row shows now.
			view.Tag = position;
			var friendProgressBar = view.FindViewById<ProgressBar> (Resource.Id.ProgressBarDonutProfile);
			var friendProgressBarImage = view.FindViewById<ProgressBar> (Resource.Id.ProgressBarImageItem);
			friendProgressBar.OffsetLeftAndRight(0);
			friendProgressBarImage.OffsetLeftAndRight(0);
			ImageView firstFriendProfileImage = view.FindViewById<ImageView> (Resource.Id.FriendFirstUserPictureProfile);
			TextView debtValueString = view.FindViewById<TextView> (Resource.Id.debtvalue);
			ImageView secondFriendProfileImage = view.FindViewById<ImageView> (Resource.Id.FriendSecondUserPictureProfile);
			TextView debtState = view.FindViewById<TextView> (Resource.Id.DebtState);
			TextView firstStringText = view.FindViewById<TextView> (Resource.Id.first_string_text);
			TextView secondString = view.FindViewById<TextView> (Resource.Id.second_string_text);
			firstStringText.Text = MireZa.LanguageConstants.getDictionary("deve R$ ");
			secondString.Text = MireZa.LanguageConstants.getDictionary(" para");
			if (items [position].Value [0] == '-') {
				mOwner = UserSession.getUserSession ().getUserFriend (items [position].Debtor);
				mDebtor = UserSession.getUserSession ().getUserFriend (UserSession.getUserSession ().userInfo.user.id);
				// ToCharArray(1, length - 1) copies every character after the minus, so "-12.50"
				// becomes "12.50" before formatting.
				int length = items [position].Value.Length;
				string totalForm = MireZa.Helper.formatFix(new string (items [position].Value.ToCharArray(1, length-1)), commitmentTotalValue);
				formattedValue = MireZa.Helper.formatAsNumber(totalForm);
			} else {
				mOwner = UserSession.getUserSession ().getUserFriend (UserSession.getUserSession ().userInfo.user.id);
				mDebtor = UserSession.getUserSession ().getUserFriend (items [position].Debtor);
				string totalForm = MireZa.Helper.formatFix(items [position].Value, commitmentTotalValue);
				formattedValue = MireZa.Helper.formatAsNumber(totalForm);
			}
			firstFriendProfileImage.SetUrlDrawable (mOwner.ImageUrl);
			secondFriendProfileImage.SetUrlDrawable (mDebtor.ImageUrl);
			// Not paid, pending and paid each get their own label and colour (red, yellow, green);
			// any other status changes neither.
			if (items [position].Status == DebtStatus.NOT_PAID) {
				debtState.Text = MireZa.LanguageConstants.getDictionary("Pendente");
				Color statusColor = new Color (255, 102, 102);
				debtState.SetTextColor (statusColor);
			} else if (items [position].Status == DebtStatus.PENDING) {
				debtState.Text = MireZa.LanguageConstants.getDictionary("Aguardando");
				Color statusColor = new Color (255, 212, 0);
				debtState.SetTextColor (statusColor);
			} else if (items [position].Status == DebtStatus.PAID) {
				debtState.Text = MireZa.LanguageConstants.getDictionary("Pago");
				Color statusColor = new Color (31, 153, 71);
				debtState.SetTextColor (statusColor);
			}
			Color topBarColor = new Color (51, 51, 51);
			Color bottomBarColor = new Color (67, 67, 67);
			// Even positions get (51,51,51) and odd ones (67,67,67).
			if (position % 2 == 0) {
				view.SetBackgroundColor (topBarColor);
			} else {
				view.SetBackgroundColor (bottomBarColor);
			}
			// The amount is shown with a "$ " prefix and no sign.
			debtValueString.Text = "$ " + formattedValue;
			return view;
		}
	}
}
