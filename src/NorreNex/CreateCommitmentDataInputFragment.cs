using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using MireZa;
using MireZa.BL.Contacts;
using MireZa.BL.Session;
using MireZa.BL.Commitments;
using MireZa.BL.Expenses;

namespace NorreNex
{
	/// <summary>
	/// Form for a new money commitment, the create twin of EditCommitmentDataInputFragment: name,
	/// type, picture and the members picked in the step before, each with the total of the
	/// expenses they paid. Tapping a member fills args and raises selectFriendForExpense. The
	/// commitment and its expenses live in the shared singletons, so they survive the trips to the
	/// expense list and the image picker.
	/// </summary>
	public class CreateCommitmentDataInputFragment : Fragment
	{
		public Bundle args;

		public event Action selectImageForCommitment = delegate { };

		public event Action selectFriendForExpense = delegate { };

		private ImageView _imageView;
		private Bitmap bmp;
		private CreateNewCommitment newCommitmentInstance;
		private List<UserFriend> selectedItems;
		private RadioButton individual, grupoFechado, grupoAberto;

		public CreateCommitmentDataInputFragment(Commitment commitment)
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View currentView = inflater.Inflate(Resource.Layout.CreateCommitmentDataInput, null);

			ListView eventMembersList = currentView.FindViewById<ListView>(Resource.Id.eventMembers);
			Button newCommitmentButton = currentView.FindViewById<Button>(Resource.Id.buttonSubmit);
			AutoCompleteTextView mEventName = currentView.FindViewById<AutoCompleteTextView>(Resource.Id.edtEventName);
			_imageView = currentView.FindViewById<ImageView>(Resource.Id.commitmentImageViewChoice);
			individual = currentView.FindViewById<RadioButton>(Resource.Id.IndividualsRadioButton);
			grupoFechado = currentView.FindViewById<RadioButton>(Resource.Id.GrupoFechadoRadioButton);
			grupoAberto = currentView.FindViewById<RadioButton>(Resource.Id.GrupoAbertoRadioButton);

			currentView.FindViewById<TextView>(Resource.Id.TitleInputEdit).Text = LanguageConstants.getDictionary("Nome");
			currentView.FindViewById<TextView>(Resource.Id.participantes).Text = LanguageConstants.getDictionary("Amigos");
			newCommitmentButton.Text = LanguageConstants.getDictionary("Criar Compromisso");
			individual.Text = LanguageConstants.getDictionary("Individual");
			grupoFechado.Text = LanguageConstants.getDictionary("Grupo Fechado");
			grupoAberto.Text = LanguageConstants.getDictionary("Grupo Aberto");

			UserSession session = UserSession.getUserSession();
			newCommitmentInstance = SingletonBase<CreateNewCommitment>.Instance;

			// Only the first view of a new commitment starts empty; views made again after the
			// expense list or the picker keep what was entered.
			if (MainActivity.instance.isCreatingNewCommitment || newCommitmentInstance.newCommitment == null)
			{
				newCommitmentInstance.newCommitment = new Commitment();
				clearSharedState();
				MainActivity.instance.isCreatingNewCommitment = false;
			}
			Commitment newCommitment = newCommitmentInstance.newCommitment;

			newCommitment.Description = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

			mEventName.Text = newCommitment.Name;
			mEventName.AfterTextChanged += (sender, e) =>
			{
				newCommitment.Name = mEventName.Text;
			};

			individual.Click += (a, b) => setType(true, false);
			grupoFechado.Click += (a, b) => setType(false, false);
			grupoAberto.Click += (a, b) => setType(false, true);
			setType(newCommitment.Single, newCommitment.Split);

			selectedItems = session.userFriends.SelectedFriendsForCommitment.Where(f => f.selected).ToList();
			newCommitment.Expenses = SingletonBase<ExpenseList>.Instance.expenseList;
			eventMembersList.Adapter = new SelectedFriendsListAdapter(Activity, selectedItems, newCommitment);
			eventMembersList.ItemClick += (s, e) =>
			{
				args = CreateCommitmentExpenseListFragment.ArgumentsFor(selectedItems[e.Position]);
				selectFriendForExpense();
			};

			_imageView.SetImageResource(Resource.Drawable.commitmentselectfriendimage);
			_imageView.Clickable = true;
			_imageView.Click += delegate
			{
				bmp = null;
				selectImageForCommitment();
			};

			newCommitmentButton.Click += (sender, e) => advanceToNextStep();

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Criar compromisso");

			return currentView;
		}

		/// <summary>
		/// Individual splits the expenses evenly, Grupo Fechado settles them around the admin and
		/// Grupo Aberto leaves each member with what they paid.
		/// </summary>
		private void setType(bool single, bool split)
		{
			newCommitmentInstance.newCommitment.Single = single;
			newCommitmentInstance.newCommitment.Split = split;
			individual.Checked = single;
			grupoFechado.Checked = !single && !split;
			grupoAberto.Checked = split && !single;
		}

		/// <summary>
		/// Needs a name. The user is the admin. Payments are built as the edit form builds them;
		/// when no member ends with a payment, the admin gets one with zero debts to every other
		/// member.
		/// </summary>
		private void advanceToNextStep()
		{
			Commitment newCommitment = newCommitmentInstance.newCommitment;

			if (string.IsNullOrEmpty(newCommitment.Name))
			{
				AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
				AlertDialog alertDialog = builder.Create();
				alertDialog.SetTitle(LanguageConstants.getDictionary("Alerta"));
				alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alertDialog.SetMessage(LanguageConstants.getDictionary("Por favor insira todos os dados!"));
				alertDialog.SetButton("Ok", (s, ev) => { alertDialog.Dismiss(); });
				alertDialog.Show();
				return;
			}

			UserSession session = UserSession.getUserSession();

			if (SingletonBase<ExpenseList>.Instance.expenseList == null)
			{
				SingletonBase<ExpenseList>.Instance.expenseList = new List<Expense>();
			}
			newCommitment.Expenses = SingletonBase<ExpenseList>.Instance.expenseList;
			newCommitment.Status = CommitmentStatus.Open;
			newCommitment.Admin = session.userInfo.user.id;
			newCommitment.ImageUrl = "";
			newCommitment.Friends = selectedItems.Select(f => f.id).ToList();
			newCommitment.Payments = new List<Payment>();

			if (newCommitment.Single || !newCommitment.Split)
			{
				if (newCommitment.Single)
				{
					session.doTheMath(newCommitment, selectedItems);
				}
				else
				{
					session.doTheMath(newCommitment, selectedItems, newCommitment.Admin);
				}

				foreach (UserFriend friend in selectedItems)
				{
					if (friend.debtOrCredit.splitedPayment == null)
					{
						continue;
					}
					Payment paymentOp = new Payment();
					paymentOp.Owner = friend.id;
					paymentOp.Status = 0;
					paymentOp.Debts = new List<Debt>();
					foreach (var debtor in friend.debtOrCredit.splitedPayment)
					{
						Debt debt = new Debt();
						debt.Debtor = debtor.Key;
						debt.Value = debtor.Value;
						debt.Status = DebtStatus.NOT_PAID;
						paymentOp.Debts.Add(debt);
					}
					newCommitment.Payments.Add(paymentOp);
				}
			}

			if (newCommitment.Payments.Count == 0)
			{
				Payment paymentOp = new Payment();
				paymentOp.Owner = newCommitment.Admin;
				paymentOp.Status = 0;
				paymentOp.Debts = new List<Debt>();
				foreach (UserFriend friend in selectedItems.Where(f => f.id != newCommitment.Admin))
				{
					Debt debt = new Debt();
					debt.Debtor = friend.id;
					debt.Value = "0";
					debt.Status = DebtStatus.NOT_PAID;
					paymentOp.Debts.Add(debt);
				}
				newCommitment.Payments.Add(paymentOp);
			}

			if (!session.getImageStatusChange())
			{
				_imageView.SetImageResource(Resource.Drawable.commitmentimagedefault);
			}

			session.submitNewCommitment(newCommitment, _imageView, returnFromSubmit);
			MainActivity.instance.isCreatingNewCommitment = false;
		}

		/// <summary>
		/// A picked image is decoded once and shown rounded.
		/// </summary>
		public override void OnResume()
		{
			base.OnResume();
			if (UserSession.getUserSession().currentCommitmentUri != null)
			{
				_imageView.DestroyDrawingCache();
				if (bmp == null)
				{
					bmp = Android.Provider.MediaStore.Images.Media.GetBitmap(MainActivity.instance.ContentResolver, UserSession.getUserSession().currentCommitmentUri);
				}
				_imageView.SetImageBitmap(ImageMasker.getRoundedBitmap(bmp));
			}
		}

		/// <summary>
		/// Empties the expenses, the members' debts and the picked image shared with the expense list and the picker.
		/// </summary>
		private static void clearSharedState()
		{
			UserSession session = UserSession.getUserSession();
			SingletonBase<ExpenseList>.Instance.expenseList = null;
			foreach (UserFriend f in session.userFriends.Friends)
			{
				f.debtOrCredit = null;
			}
			session.currentCommitmentUri = null;
			session.setImageStatus(false);
		}

		/// <summary>
		/// Clears the shared state so the next commitment starts empty, then shows the balance of
		/// the commitment the server returned; Back from there goes home.
		/// </summary>
		private void returnFromSubmit()
		{
			clearSharedState();
			newCommitmentInstance.newCommitment = null;
			bmp = null;

			MainActivity.instance.lastScreenWasCreate = true;
			var commitmentBalanceFragment = new CommitmentBalanceFragment(UserSession.getUserSession().returnedCommitmentToProceed);
			MainActivity.instance.FSMAdvanceToFromFragment(MainStates.COMMITMENTBALANCE);
			MainActivity.instance.SwitchScreens(commitmentBalanceFragment, true, false);
		}
	}
}
