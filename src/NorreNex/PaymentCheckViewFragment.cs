/*
 * Shows one debt between two users, given by owner and debtor ids, with both pictures, the
 * unsigned amount, a status line and one action button. OnCreateView sets the button's text,
 * colour and visibility from the debt's status and from whether the current user is the owner. A
 * click either puts the owner into the session's meme selection and raises remindFriend, or finds
 * the counterpart debt in the payments list. In that second case it marks both debts PENDING or
 * PAID through the session, sends a notification and shows a dialog. All data arrives through the
 * constructor.
 */
using System;
using System.Collections.Generic;

using Android.App;

using Android.Graphics;
using Android.OS;

using Android.Views;
using Android.Widget;
using MireZa.BL.Expenses;
using MireZa.BL.Contacts;
using MireZa.BL.Session;

namespace NorreNex {
	public class PaymentCheckViewFragment: Fragment
	{
		private Debt thisDebt;
		private string OwnerID;
		private string DebtorID;
		private List<Payment> mPayments;
		/// <summary>
		/// Payment id of the counterpart debt, searched for on each confirming click; it keeps its
		/// previous value when nothing matches.
		/// </summary>
		private string analogPaymentID;
		private string mCommitmentID;
		private string mCommitmentName;
		/// <summary>
		/// Set in OnCreateView, and true only for an unpaid debt the current user does not own,
		/// which turns a click into a reminder.
		/// </summary>
		private bool canRemind;
		/// <summary>
		/// Starts true for each created view and is cleared after the first status update, so later
		/// clicks on the same view send nothing.
		/// </summary>
		private bool canSendConfirm;
		private View currentView;
		private string commitmentTotalValue;
		public override void OnCreate (Bundle savedInstanceState) {
			base.OnCreate (savedInstanceState);
		}

		/// <summary>
		/// Starts with an empty handler, so raising it with no subscribers does nothing.
		/// </summary>
		public event Action remindFriend = delegate {};
		Color bgColorGreen = new Android.Graphics.Color(31, 153, 71);
		Color bgColorYellow = new Android.Graphics.Color(255, 212, 0);
		Color bgColorRed = new Android.Graphics.Color(255, 51, 51);

		public PaymentCheckViewFragment (List<Payment> Payments, Debt mDebt, string mOwnerID, string mDebtorID, string commitmentID, string commitmentName, string commitmentTotalValue) {
			thisDebt = mDebt;
			OwnerID = mOwnerID;
			DebtorID = mDebtorID;
			mPayments = Payments;
			mCommitmentID = commitmentID;
			mCommitmentName = commitmentName;
			this.commitmentTotalValue = commitmentTotalValue;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			currentView = inflater.Inflate (Resource.Layout.PaymentCheckView, null);
			canRemind = false;
			canSendConfirm = true;
			var friendProgressBar = currentView.FindViewById<ProgressBar> (Resource.Id.ProgressBarDonutProfile);
			var friendProgressBarImage = currentView.FindViewById<ProgressBar> (Resource.Id.ProgressBarImageItem);
			friendProgressBar.OffsetLeftAndRight(0);
			friendProgressBarImage.OffsetLeftAndRight(0);
			ImageView firstFriendProfileImage = currentView.FindViewById<ImageView> (Resource.Id.FriendFirstUserPictureProfile);
			TextView debtValueString = currentView.FindViewById<TextView> (Resource.Id.debtvalue);
			ImageView secondFriendProfileImage = currentView.FindViewById<ImageView> (Resource.Id.FriendSecondUserPictureProfile);
			TextView WaitingText = currentView.FindViewById<TextView> (Resource.Id.WaitingText);
			Button PaymentConfirm = currentView.FindViewById<Button> (Resource.Id.SubmitPaymentConfirmation);
			UserFriend OwnerFriend = UserSession.getUserSession().getUserFriend(OwnerID);
			UserFriend DebtorFriend = UserSession.getUserSession().getUserFriend(DebtorID);
			firstFriendProfileImage.SetUrlDrawable (OwnerFriend.ImageUrl);
			secondFriendProfileImage.SetUrlDrawable (DebtorFriend.ImageUrl);

			var val = thisDebt.Value;
			// The stored value may carry a leading minus, which is dropped so the amount shows
			// unsigned: "-25" becomes "25".
			if (thisDebt.Value.Substring (0, 1) == "-") {
				val = thisDebt.Value.Substring (1);
			}
			var valFormated = MireZa.Helper.formatAsNumber(MireZa.Helper.formatFix(val, commitmentTotalValue));
			debtValueString.Text = DebtorFriend.name + MireZa.LanguageConstants.getDictionary(" deve receber $") + valFormated + " " + MireZa.LanguageConstants.getDictionary("de") + " " + OwnerFriend.name;
			// The current user's own friend entry; its id is compared with OwnerID and DebtorID
			// below.
			UserFriend you = UserSession.getUserSession ().getUserFriend (UserSession.getUserSession ().userInfo.user.id);
			// Hidden by default, and only the branches that need the status line show it again. A
			// status outside the three cases leaves the button as the layout defines it.
			WaitingText.Visibility = ViewStates.Invisible;
			switch (thisDebt.Status) {
				case DebtStatus.NOT_PAID:
					// The current user owes the money and the debt is unpaid. The button becomes a
					// reminder, and canRemind sends the click down the reminder path.
					if (OwnerID != you.id) {
						PaymentConfirm.Visibility = ViewStates.Visible;
						WaitingText.Visibility = ViewStates.Visible;
						WaitingText.Text = MireZa.LanguageConstants.getDictionary("Aguardando a confirmação deste pagamento");
						PaymentConfirm.Text = MireZa.LanguageConstants.getDictionary("Lembre seu amigo com um meme");
						WaitingText.SetTextColor(bgColorYellow);
						canRemind = true;
					} else {
						PaymentConfirm.Visibility = ViewStates.Visible;
						PaymentConfirm.SetBackgroundColor(bgColorRed);
						PaymentConfirm.Text = MireZa.LanguageConstants.getDictionary("Confirme o pagamento");
						WaitingText.Visibility = ViewStates.Invisible;
					}
					break;
				case DebtStatus.PENDING:
					// A pending debt owned by the current user shows only a green waiting line;
					// the other party gets a green button to confirm.
					if (OwnerID == you.id) {
						WaitingText.Visibility = ViewStates.Visible;
						WaitingText.Text = MireZa.LanguageConstants.getDictionary("Aguardando a confirmação deste pagamento");
						WaitingText.SetTextColor(bgColorGreen);
						PaymentConfirm.Visibility = ViewStates.Gone;
					}else {
						PaymentConfirm.Visibility = ViewStates.Visible;
						PaymentConfirm.SetBackgroundColor(bgColorGreen);
						PaymentConfirm.Text = MireZa.LanguageConstants.getDictionary("Confirmar pagamento já efetuado");
						WaitingText.Visibility = ViewStates.Invisible;
					}
					break;
				// A paid debt shows the confirmed line to both sides and hides the button.
				case DebtStatus.PAID:
					WaitingText.Text = MireZa.LanguageConstants.getDictionary("Este pagamento está confirmado");
					WaitingText.Visibility = ViewStates.Visible;
					WaitingText.SetTextColor(bgColorGreen);
					PaymentConfirm.Visibility = ViewStates.Gone;
					break;
			}

			PaymentConfirm.Click += (a, b) => {
				if (canRemind) { //add friend to selected list in selectedfriends
					var friendslist = new List<UserFriend>();
					friendslist.Add(OwnerFriend);
					UserSession.getUserSession().userFriends.SelectedFriendForMeme = friendslist;
					remindFriend ();
				} else {
					// Looks for the counterpart debt: in payments owned by either party, any debt
					// whose debtor is either party and whose PaymentId differs from this debt's.
					// When several match, the last one found wins.
					foreach (Payment mPayment in mPayments) {
						if (mPayment.Owner == OwnerFriend.id || mPayment.Owner == DebtorFriend.id) { //paymentowner
							foreach (Debt debt in mPayment.Debts) {
								if (debt.Debtor == OwnerFriend.id || debt.Debtor == DebtorFriend.id) {
									if (debt.PaymentId != thisDebt.PaymentId) {
										analogPaymentID = debt.PaymentId;
									}
								}
							}
						}
					}
					if (canSendConfirm) {
						// A click by the debtor settles the debt: both payment ids are set to PAID
						// with the commitment id, and the owner is notified of the confirmation.
						if (DebtorID == you.id) {
							canSendConfirm = false;
							PaymentConfirm.Visibility = ViewStates.Gone;
							WaitingText.Visibility = ViewStates.Visible;
							WaitingText.Text = MireZa.LanguageConstants.getDictionary("Este pagamento está confirmado");
							WaitingText.SetTextColor(bgColorGreen);
							UserSession.getUserSession ().putPaymentStatusNotAdmin(thisDebt.PaymentId, DebtStatus.PAID, mCommitmentID);
							UserSession.getUserSession ().putPaymentStatusNotAdmin(analogPaymentID, DebtStatus.PAID, mCommitmentID);
							// The other side is told with the status change, however the dialog
							// below is closed.
							UserSession.getUserSession().createNewNotification(mCommitmentID, mCommitmentName, you.id, OwnerID, NotificationEvent.PAYMENT_CONFIRMATION, NotificationType.COMMITMENT);

							var bd = new AlertDialog.Builder (Activity);
							AlertDialog alertDialog = bd.Create ();
							alertDialog.SetTitle (MireZa.LanguageConstants.getDictionary("Confirmação"));
							alertDialog.SetIcon (Android.Resource.Drawable.IcDialogAlert);
							alertDialog.SetMessage (MireZa.LanguageConstants.getDictionary("Este pagamento está confirmado"));
							alertDialog.SetButton ("Ok", (s, ev) => {
								alertDialog.Dismiss ();
							});
							alertDialog.Show ();
						} else {
							// A click by anyone else only reports the payment: both ids go to
							// PENDING with an empty commitment id, and the debtor is notified that
							// payment was made.
							PaymentConfirm.Visibility = ViewStates.Gone;
							WaitingText.Visibility = ViewStates.Visible;
							WaitingText.Text = MireZa.LanguageConstants.getDictionary("Aguardando a confirmação deste pagamento");
							WaitingText.SetTextColor(bgColorYellow);
							canSendConfirm = false;

							UserSession.getUserSession().putPaymentStatusNotAdmin(thisDebt.PaymentId, DebtStatus.PENDING, "");
							UserSession.getUserSession().putPaymentStatusNotAdmin(analogPaymentID, DebtStatus.PENDING, "");
							UserSession.getUserSession().createNewNotification(mCommitmentID, mCommitmentName, you.id, DebtorID, NotificationEvent.PAYMENT_MADE, NotificationType.COMMITMENT);

							var bd = new AlertDialog.Builder (Activity);
							AlertDialog alertDialog = bd.Create ();
							alertDialog.SetTitle (MireZa.LanguageConstants.getDictionary("Confirmação"));
							alertDialog.SetIcon (Android.Resource.Drawable.IcDialogAlert);
							alertDialog.SetMessage (MireZa.LanguageConstants.getDictionary("Requerimento de pagamento enviado!"));
							alertDialog.SetButton ("Ok", (s, ev) => {
								alertDialog.Dismiss ();
							});
							alertDialog.Show ();
						}
					}
				}
			};
			// The main activity's menu and action bar title are updated each time this view is
			// created.
			MainActivity.instance.checkMenu ();
			MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Pagamentos");
			return currentView; 
		}
	}
}
