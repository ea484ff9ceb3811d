/*
 * Builds the edit form for a commitment, then turns the form into payments and submits it.
 * OnCreateView reads the friends stored in the session's SelectedFriendsForCommitment, which
 * EditCommitment fills before the friend screen. It keeps the shared ExpenseList singleton limited
 * to those friends and binds name, image and member list to a CreateNewCommitment model.
 * advanceToNextStep fills friends, expenses and payments on that model according to its Split and
 * Single flags, then calls submitNewCommitment with returnFromSubmit as the callback.
 * returnFromSubmit clears the shared expense list, friend balances, picked image and model, then
 * moves on to the balance screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Provider;
using Android.Text;
using Android.Graphics;
using AndroidHUD;
using MireZa;
using MireZa.BL.Contacts;
using MireZa.BL.Session;
using MireZa.BL.Commitments;
using MireZa.BL.Expenses;

namespace NorreNex
{
    public class EditCommitmentDataInputFragment : Fragment
    {
        /// <summary>
        /// Set for the tapped friend just before selectFriendForExpense is raised, so a handler of
        /// that event can read it from this fragment.
        /// </summary>
        public Bundle args;
        public View currentView;

        private ImageView _imageView;

        /// <summary>
        /// Model the form edits: a fresh wrapper around mCommitment when it has an id, otherwise
        /// the shared CreateNewCommitment singleton.
        /// </summary>
        private CreateNewCommitment newCommitmentInstance;

        /// <summary>
        /// The commitment passed in; null means none is being edited. advanceToNextStep reads its
        /// Single and Split flags, so it must be non-null there.
        /// </summary>
        private MireZa.BL.Commitments.Commitment mCommitment;

        /// <summary>
        /// Set when the user taps the image to pick a new one; while true, OnResume does not reload
        /// mCommitment's remote image over the picked picture.
        /// </summary>
        private bool isCreated;

        /// <summary>
        /// The friends marked selected when the view was built; it feeds the member list, the
        /// Friends ids and every payment.
        /// </summary>
        private List<UserFriend> selectedItems;
        private CheckBox isSplit;

        private MainActivity mActivity;

        /// <summary>
        /// Raised on image tap after isCreated is set and bmp cleared; OnResume later reads the
        /// picked image from the session's currentCommitmentUri.
        /// </summary>
        public event Action selectImageForCommitment = delegate { };

        public event Action selectFriendForExpense = delegate { };
        /// <summary>
        /// Decoded picked image, kept so that each OnResume does not read it again from the content
        /// resolver; cleared on a new pick and after submit.
        /// </summary>
        private Bitmap bmp;

        private AutoCompleteTextView mEventDescription;
        private AutoCompleteTextView mEventName;

        private DateTime date;

        static readonly int DATE_DIALOG_ID = 1;

        /// <summary>
        /// True when a commitment was passed in; with it set, advanceToNextStep keeps the shown
        /// image instead of switching to the default one.
        /// </summary>
        private bool isEditingCommitment;

        /// <summary>
        /// Last constructed fragment; each new one overwrites it.
        /// </summary>
        public static EditCommitmentDataInputFragment instance;

        public EditCommitmentDataInputFragment(Commitment commitment)
            : base()
        {
            if (commitment != null)
                isEditingCommitment = true;
            else
                isEditingCommitment = false;
            mCommitment = commitment;
            isCreated = false;
            instance = this;
            mActivity = (MainActivity)Activity;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            currentView = inflater.Inflate(Resource.Layout.EditCommitment_DataInput, null);

            var eventMembersList = currentView.FindViewById<ListView>(Resource.Id.eventMembers);

            var newCommitmentButton = currentView.FindViewById<Button>(Resource.Id.nextStep_Editcommitment);
            var EditCommitmentButton = currentView.FindViewById<Button>(Resource.Id.edit_button);
            var participantes = currentView.FindViewById<TextView>(Resource.Id.participantes);

            //Event Handlers
            newCommitmentButton.Click += (object sender, EventArgs e) =>
            {
                advanceToNextStep();
            };

            EditCommitmentButton.Click += (object sender, EventArgs e) =>
            {
                EditCommitment();
            };

            var EventNameTextView = currentView.FindViewById<TextView>(Resource.Id.TitleInputEdit);
            var individual = currentView.FindViewById<RadioButton>(Resource.Id.IndividualsRadioButton);
            RadioButton grupoFechado = currentView.FindViewById<RadioButton>(Resource.Id.GrupoFechadoRadioButton);
            RadioButton grupoAberto = currentView.FindViewById<RadioButton>(Resource.Id.GrupoAbertoRadioButton);
            // All three type radio buttons are hidden; the commitment type is taken from
            // mCommitment's Single and Split flags when submitting.
            grupoAberto.Visibility = ViewStates.Invisible;
            individual.Visibility = ViewStates.Invisible;
            grupoFechado.Visibility = ViewStates.Invisible;

            var session = UserSession.getUserSession();


            EventNameTextView.Text = LanguageConstants.getDictionary("Nome");
            newCommitmentButton.Text = LanguageConstants.getDictionary("Editar Compromisso");
            participantes.Text = LanguageConstants.getDictionary("Amigos");


            // Default friend list; in the edit path below it is narrowed to the selected friends.
            var userFriends = session.userFriends.SelectedFriendsForCommitment;
            selectedItems = new List<UserFriend>();

            mEventName = currentView.FindViewById<AutoCompleteTextView>(Resource.Id.edtEventName);
            _imageView = currentView.FindViewById<ImageView>(Resource.Id.commitmentImageViewChoice);
            date = DateTime.Today;
            _imageView.SetImageResource(Resource.Drawable.commitmentselectfriendimage);
            mEventName.Text = "";

            if (mCommitment != null)
            {


                // Only a commitment with a non-empty id is wrapped in a fresh CreateNewCommitment;
                // otherwise the shared singleton model is used.
                if (mCommitment.id != "" && mCommitment.id != null)
                {
                    newCommitmentInstance = new CreateNewCommitment();
                    newCommitmentInstance.newCommitment = new Commitment();
                    // The new Commitment made on the line before is replaced at once by
                    // mCommitment.
                    newCommitmentInstance.newCommitment = mCommitment;

                    if (newCommitmentInstance.newCommitment.Name != "")
                    {
                        mEventName.Text = newCommitmentInstance.newCommitment.Name;
                    }

                    // In the edit path only friends with selected set count, both for the expense
                    // filter below and for the member list.
                    userFriends = session.userFriends.SelectedFriendsForCommitment.Where(f => f.selected).ToList();

                    // The shared expense list is rebuilt only when it is null. Only expenses owned
                    // by a selected friend are kept, also each time the form is built again, and the
                    // break stops one expense being added twice when friend ids repeat.
                    if (!(SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList is List<Expense>))
                    {
                        SingletonBase<ExpenseList>.Instance.expenseList = new List<Expense>();

                        foreach (Expense expense in mCommitment.Expenses)
                        {
                            foreach (UserFriend user in userFriends)
                            {
                                if (user.id == expense.OwnerID)
                                {
                                    SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList.Add(expense);
                                    break;
                                }
                            }
                        }
                    }
                    SingletonBase<ExpenseList>.Instance.expenseList.RemoveAll(expense => !userFriends.Any(user => user.id == expense.OwnerID));

                    var oldUrl = mCommitment.ImageUrl;

                    var url = "";

                    // A missing address, or one shorter than 5 characters, gives no picture.
                    if (oldUrl == null || oldUrl.Length < 5)
                    {
                        url = "";
                    }
                    else if (oldUrl.Substring(0, 5) == "https")
                    {
                        // An address that already starts with https is used as is.
                        url = oldUrl;
                    }
                    else if (oldUrl.Substring(0, 4) == "http")
                    {
                        url = "https" + oldUrl.Substring(4);
                    }
                    else
                    {
                        url = "https://" + oldUrl.Substring(2);
                    }

                    UrlImageViewHelper.SetUrlDrawable(_imageView, url, true);
                }
                else
                {
                    newCommitmentInstance = SingletonBase<CreateNewCommitment>.Instance;
                }
            }
            else
            {
                // Without a commitment, form data goes into the shared CreateNewCommitment
                // singleton.
                newCommitmentInstance = SingletonBase<CreateNewCommitment>.Instance;
            }

            // returnFromSubmit sets newCommitment to null, so a later visit through the singleton
            // needs a new Commitment here.
            if (newCommitmentInstance.newCommitment == null)
            {
                newCommitmentInstance.newCommitment = new Commitment();
            }

            // Runs after the expense rebuild above: when MainActivity flags a new commitment, the
            // shared list is set to null, so Expenses below gets null too; the flag is cleared so
            // this happens once.
            if (MainActivity.instance.isCreatingNewCommitment)
            {
                SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList = null;
                MainActivity.instance.isCreatingNewCommitment = false;
            }

            // The model's Name follows every edit, and that value is what advanceToNextStep checks
            // and submits.
            mEventName.AfterTextChanged += (object sender, Android.Text.AfterTextChangedEventArgs args) =>
            {
                if (newCommitmentInstance.newCommitment != null)
                {
                    newCommitmentInstance.newCommitment.Name = mEventName.Text;
                }
            };


            // Description is overwritten with today's local date as dd/MM/yyyy; a single-digit day
            // or month gets a leading zero, e.g. day 3 of month 7 gives "03/07/" followed by the
            // year.
            var currentTime = DateTime.Now.ToLocalTime();
            var currentD = (currentTime.Day).ToString();
            if (currentD.Length == 1)
                currentD = "0" + currentD;
            var currentM = (currentTime.Month).ToString();
            if (currentM.Length == 1)
                currentM = "0" + currentM;

            newCommitmentInstance.newCommitment.Description = currentD + "/" + currentM + "/" + currentTime.Year;


            // The source order is kept; friends not selected are left out even where the list was
            // not filtered above.
            foreach (UserFriend friend in userFriends)
            {
                if (friend.selected)
                {
                    selectedItems.Add(friend);
                }
            }

            // Expenses refers to the same list object as the ExpenseList singleton, so later
            // changes to either show in both.
            newCommitmentInstance.newCommitment.Expenses = SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList;

            eventMembersList.Adapter = new SelectedFriendsListAdapter(Activity, selectedItems, newCommitmentInstance.newCommitment);
            // e.Position indexes selectedItems, the same list the adapter shows, so the tapped row
            // maps to its friend.
            eventMembersList.ItemClick += (s, e) => { args = CreateCommitmentExpenseListFragment.ArgumentsFor(selectedItems[e.Position]); selectFriendForExpense(); };


            _imageView.Clickable = true;
            // Setting isCreated keeps OnResume from loading the old remote image over the one
            // being picked, and clearing bmp makes it decode the new Uri.
            _imageView.Click += delegate
            {
                this.isCreated = true;
                bmp = null;
                selectImageForCommitment();
            };

            MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Editar Compromisso");

            return currentView;
        }

        #region UIMethods
        /// <summary>
        /// Validates the form, then rebuilds Friends, Expenses and Payments on the model and
        /// submits it; on missing data it only shows an alert. Description is always filled when
        /// the view is built, so in practice Name decides.
        /// </summary>
        private void advanceToNextStep()
        {
            if (newCommitmentInstance.newCommitment.Name != "" && newCommitmentInstance.newCommitment.Description != "")
            {
                newCommitmentInstance.newCommitment.Status = CommitmentStatus.Open;
                // ImageUrl is emptied; the picture reaches submitNewCommitment through _imageView
                // instead.
                newCommitmentInstance.newCommitment.ImageUrl = "";

                newCommitmentInstance.newCommitment.Friends = new List<String>();


                foreach (UserFriend friend in selectedItems)
                {
                    newCommitmentInstance.newCommitment.Friends.Add(friend.id);
                }

                // The commitment type is copied from mCommitment, so this path needs a commitment
                // passed to the constructor.
                newCommitmentInstance.newCommitment.Single = mCommitment.Single;
                newCommitmentInstance.newCommitment.Split = mCommitment.Split;



                // A null shared list, as after a new-commitment reset, is replaced by an empty one
                // so Expenses is not null when submitted.
                if (!(SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList is List<Expense>))
                {
                    SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList = new List<Expense>();
                }
                newCommitmentInstance.newCommitment.Expenses = SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList;
                //NEW PAYMENT OF THE COMMITMENT
                if (!newCommitmentInstance.newCommitment.Split && !newCommitmentInstance.newCommitment.Single)
                {
                    // Neither Split nor Single: doTheMath gets the admin id and fills each
                    // friend's debtOrCredit; every friend with a splitedPayment dictionary then
                    // gets one payment whose debts are keyed by debtor id, with the amount as
                    // text.
                    UserSession.getUserSession().doTheMath(newCommitmentInstance.newCommitment, selectedItems, newCommitmentInstance.newCommitment.Admin);

                    newCommitmentInstance.newCommitment.Payments = new List<Payment>();

                    foreach (UserFriend friend in selectedItems)
                    {
                        // A friend whose splitedPayment is null or not a string dictionary gets no
                        // payment.
                        if (!(friend.debtOrCredit.splitedPayment is Dictionary<string, string>))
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
                        newCommitmentInstance.newCommitment.Payments.Add(paymentOp);
                    }
                }
                else if (!newCommitmentInstance.newCommitment.Single)
                {
                    // Split only: one payment owned by the admin, with a zero-valued unpaid debt
                    // for each other selected friend; e.g. the admin plus two friends gives one
                    // payment with two debts of "0".
                    Payment paymentOp = new Payment();
                    newCommitmentInstance.newCommitment.Payments = new List<Payment>();
                    paymentOp.Owner = newCommitmentInstance.newCommitment.Admin;
                    paymentOp.Status = 0;
                    paymentOp.Debts = new List<Debt>();


                    foreach (UserFriend friend in selectedItems)
                    {
                        if (!friend.id.Equals(newCommitmentInstance.newCommitment.Admin))
                        {

                            Debt debt = new Debt();
                            debt.Debtor = friend.id;
                            debt.Value = "0";
                            debt.Status = DebtStatus.NOT_PAID;
                            paymentOp.Debts.Add(debt);
                        }
                    }
                    newCommitmentInstance.newCommitment.Payments.Add(paymentOp);
                }
                else
                {
                    // Single: doTheMath runs without the admin id, and payments are built per
                    // friend as in the first branch.
                    UserSession.getUserSession().doTheMath(newCommitmentInstance.newCommitment, selectedItems);

                    newCommitmentInstance.newCommitment.Payments = new List<Payment>();

                    foreach (UserFriend friend in selectedItems)
                    {
                        if (!(friend.debtOrCredit.splitedPayment is Dictionary<string, string>))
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
                        newCommitmentInstance.newCommitment.Payments.Add(paymentOp);
                    }
                }

                // If no branch produced a payment, for example because no friend had a
                // splitedPayment, the admin-owned payment with zero debts is added so Payments is
                // not empty.
                if (newCommitmentInstance.newCommitment.Payments.Count == 0)
                {
                    Payment paymentOp = new Payment();
                    paymentOp.Owner = newCommitmentInstance.newCommitment.Admin;
                    paymentOp.Status = 0;
                    paymentOp.Debts = new List<Debt>();


                    foreach (UserFriend friend in selectedItems)
                    {
                        if (!friend.id.Equals(newCommitmentInstance.newCommitment.Admin))
                        {

                            Debt debt = new Debt();
                            debt.Debtor = friend.id;
                            debt.Value = "0";
                            debt.Status = DebtStatus.NOT_PAID;
                            paymentOp.Debts.Add(debt);
                        }
                    }
                    newCommitmentInstance.newCommitment.Payments.Add(paymentOp);
                }



                //END OF PAYMENTS

                //HANDLING THE IMAGE OVERLAYING
                if ((!UserSession.getUserSession().getImageStatusChange()) && (!isEditingCommitment))
                {
                    // A new commitment with no image chosen in the session is submitted with the
                    // default picture; an edited one keeps what is shown.
                    this._imageView.SetImageResource(Resource.Drawable.commitmentimagedefault);
                }

                // submitNewCommitment receives the image view itself and returnFromSubmit as its
                // callback.
                UserSession.getUserSession().submitNewCommitment(newCommitmentInstance.newCommitment, _imageView, returnFromSubmit);
                MainActivity.instance.isCreatingNewCommitment = false;
            }
            else
            {
                // Missing data only shows a dismissible alert; nothing is changed or sent.
                AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
                AlertDialog alertDialog = builder.Create();
                alertDialog.SetTitle(LanguageConstants.getDictionary("Alerta"));
                alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alertDialog.SetMessage(LanguageConstants.getDictionary("Por favor insira todos os dados!"));
                alertDialog.SetButton("Ok", (s, ev) =>
                {
                    alertDialog.Dismiss();
                });

                alertDialog.Show();
            }
        }


        #endregion

        /// <summary>
        /// Chooses what the image view shows on return: mCommitment's remote image while no new one
        /// is picked, otherwise the picked Uri, decoded once and rounded.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (mCommitment != null && !isCreated)
            {
                var oldUrl = mCommitment.ImageUrl;

                var url = "";

                // A missing address, or one shorter than 5 characters, gives no picture.
                if (oldUrl == null || oldUrl.Length < 5)
                {
                    url = "";
                }
                else if (oldUrl.Substring(0, 5) == "https")
                {
                    url = oldUrl;
                }
                else if (oldUrl.Substring(0, 4) == "http")
                {
                    url = "https" + oldUrl.Substring(4);
                }
                else
                {
                    url = "https://" + oldUrl.Substring(2);
                }

                UrlImageViewHelper.SetUrlDrawable(_imageView, url, true);
            }
            else if (UserSession.getUserSession().currentCommitmentUri is Android.Net.Uri)
            {
                this._imageView.DestroyDrawingCache();

                // bmp is decoded only once per pick; it is reset on image tap and after submit.
                if (!(bmp is Bitmap))
                {
                    bmp = Android.Provider.MediaStore.Images.Media.GetBitmap(MainActivity.instance.ContentResolver, UserSession.getUserSession().currentCommitmentUri);
                }
                this._imageView.SetImageBitmap(ImageMasker.getRoundedBitmap(bmp));
            }
        }

        /// <summary>
        /// Opens the friend-editing screen, then puts the commitment's friends, each marked
        /// selected, into the session's SelectedFriendsForCommitment, which OnCreateView reads when
        /// this form is built again.
        /// </summary>
        public void EditCommitment()
        {
            MainActivity.instance.showEditCommitmentFriends(mCommitment);
            var session = UserSession.getUserSession();

            List<UserFriend> UserFriendCommitmentList = new List<UserFriend>();

            foreach (var id in mCommitment.Friends)
            {

                var friend = session.getUserFriend(id);
                friend.selected = true;

                UserFriendCommitmentList.Add(friend);
            }
            session.userFriends.SelectedFriendsForCommitment = UserFriendCommitmentList;
        }

        /// <summary>
        /// Runs as the submit callback: clears all state shared across screens, then shows the
        /// balance screen for the commitment the session returned.
        /// </summary>
        private void returnFromSubmit()
        {
            // Clear empties the list object that the submitted commitment's Expenses also points
            // to, before the singleton reference is dropped.
            SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList.Clear();
            SingletonBase<MireZa.BL.Expenses.ExpenseList>.Instance.expenseList = null;
            // Balances left by doTheMath on every friend are dropped so the next commitment starts
            // without them.
            foreach (var f in UserSession.getUserSession().userFriends.Friends)
            {
                if (f.debtOrCredit != null)
                {
                    f.debtOrCredit = null;
                }
            }

            newCommitmentInstance.newCommitment = null;
            bmp = null;
            isCreated = false;
            mCommitment = null;
            // Clearing the picked Uri and the image status lets a later form fall back to the
            // remote or default image.
            UserSession.getUserSession().currentCommitmentUri = null;
            UserSession.getUserSession().setImageStatus(false);

            AndHUD.Shared.Show(MainActivity.instance, null, -1, MaskType.Black);

            MainActivity.instance.lastScreenWasCreate = true;
            var commitmentBalanceFragment = new CommitmentBalanceFragment(UserSession.getUserSession().returnedCommitmentToProceed);
            // The state machine is advanced before the screen switch, with a HUD shown and
            // dismissed around both steps.
            MainActivity.instance.FSMAdvanceToFromFragment(MainStates.COMMITMENTBALANCE);

            MainActivity.instance.SwitchScreens(commitmentBalanceFragment, true, false);
            AndHUD.Shared.Dismiss(MainActivity.instance);
        }
    }
}
