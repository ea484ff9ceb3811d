/*
 * Shows the balance screen for one commitment. OnCreateView inflates the layout and starts
 * constructBalance, which fetches the commitment by id from the server and loads its members. It
 * then fills the header with the name, description, expense total and images, and wires the tab,
 * meme, finish and delete buttons. Which lists and buttons stay visible depends on whether the
 * commitment is open or split, whether any debt has left NOT_PAID, and whether the current user is
 * its admin. displayItens and displayPayments switch between the expense and payment lists.
 * EditCommitment is attached to the activity's shared edit event only while this view exists.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Linq;
using AndroidHUD;
using MireZa;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Expenses;
using MireZa.BL.Session;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;

namespace NorreNex
{

    /// <summary>
    /// One constructor keeps a commitment object and the other keeps only an id. Both set isClosed
    /// to true until constructBalance reads the real status.
    /// </summary>
    public class CommitmentBalanceFragment : Fragment
    {
        /// <summary>
        /// The empty delegate lets the event be raised with no subscribers and no null check.
        /// </summary>
        public event Action remindFriend = delegate { };

        protected UserCommitmentListAdapter ListAdapter;
        protected ListView mListview;

        /// <summary>
        /// Holds the layout inflated in OnCreateView. constructBalance finds every child view
        /// through it, so it must be set before that method runs.
        /// </summary>
        private View currentView { get; set; }
        /// <summary>
        /// Replaced by the server copy after the fetch. The click handlers, displayPayments and
        /// EditCommitment all read this field, so they act on the fetched data.
        /// </summary>
        private Commitment thisCommitment;
        private string thisCommitmentID;

        /// <summary>
        /// Becomes false only when the fetched status is "Open". Together with
        /// wasTheCommitmentEdited it decides whether editing is offered.
        /// </summary>
        private bool isClosed;

        private ListView ExpenseList;
        private ListView PaymentList;
        private Button btnItens, btnPayments;
        private LinearLayout expensesTitle;
        private TextView noPaymentsMessage;
        /// <summary>
        /// Copied from the commitment's Split flag. displayPayments hides the payment list when it
        /// is true.
        /// </summary>
        private bool isSplit;

        /// <summary>
        /// Holds the most recent delete confirmation so dismissAlert can close it from the negative
        /// button.
        /// </summary>
        private AlertDialog exclusionDialog = null;

        private bool wasTheCommitmentEdited = false;

        //Translation
        private TextView textMembers;
        private TextView textItens;
        private TextView textValue;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Keeps the object so that OnCreateView passes it to constructBalance, which uses it for
        /// its id.
        /// </summary>
        public CommitmentBalanceFragment(Commitment mCommitment)
        {
            thisCommitment = mCommitment;
            isClosed = true;

        }

        /// <summary>
        /// With thisCommitment null, constructBalance takes the branch that fetches by this id.
        /// </summary>
        public CommitmentBalanceFragment(string mCommitmentID)
        {
            thisCommitment = null;
            thisCommitmentID = mCommitmentID;
            isClosed = true;
        }
            

        /// <summary>
        /// Always refetches the commitment from the server, so the passed object only supplies the
        /// id; when it is null the id given to the constructor is used. The HUD shown here is
        /// dismissed at the end, when the commitment cannot be read and when the delete dialog opens.
        /// </summary>
        public async void constructBalance(Commitment mCommitment, string DMtoken, View mCurrentView)
        {
            // The HUD is shown on the activity, not on this view, so it covers the screen while
            // both requests run.
            AndHUD.Shared.Show(MainActivity.instance, null, -1, MaskType.Black);
            // A placeholder that is replaced when deserialization succeeds.
            ThisCommitment ThisCommitmentdata = new ThisCommitment();
            object response;
            if (mCommitment != null)
            {
                // The result is cast to String inside the try below, so a non-string result ends
                // up in the same catch as invalid JSON.
                response = await SingletonBase<RequestManager>.Instance.request(Method.GET, Constants.GET_COMMITMENT, mCommitment.id, null, DMtoken, null);
                thisCommitment = mCommitment;
            }
            else
            {
                response = await SingletonBase<RequestManager>.Instance.request(Method.GET, Constants.GET_COMMITMENT, thisCommitmentID, null, DMtoken, null);
            }

            // Any exception from the cast or the JSON parse shows the alert and stops building the
            // screen.
            try
            {
                ThisCommitmentdata = JsonConvert.DeserializeObject<ThisCommitment>((String)response);
            }
            catch
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(MainActivity.instance);
                AlertDialog alertDialog = builder.Create();
                alertDialog.SetTitle(LanguageConstants.getDictionary("Compromisso Fechado"));
                alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert); 
                alertDialog.SetMessage(LanguageConstants.getDictionary("Este compromisso não existe ou foi deletado"));
                alertDialog.SetButton("Ok", (s, ev) =>
                    {
                    // On Ok the user is sent back from this fragment before the alert is
                    // dismissed.
                    MainActivity.instance.FSMBackFromFragment();
                    alertDialog.Dismiss();
                });
                AndHUD.Shared.Dismiss(MainActivity.instance);
                alertDialog.Show();
                return;
            }
           

            thisCommitment = ThisCommitmentdata.commitment;
            // Members the session does not know yet are fetched, so the lists can show their names.
            await UserSession.getUserSession().getUsersForCommitment(thisCommitment.Friends);

            MainActivity.instance.ActionBar.Title = thisCommitment.Name;
            // admin and mUser are kept for the visibility rules near the end of this method.
            string admin = thisCommitment.Admin;
            User mUser = UserSession.getUserSession().userInfo.user;
            
            View commitmentHeader = currentView.FindViewById<RelativeLayout>(Resource.Id.commitment_header);
            ProgressBar progressBar = commitmentHeader.FindViewById<ProgressBar>(Resource.Id.commitment_image_progress_bar);
            progressBar.OffsetLeftAndRight(0);
            
            ImageView backgroundImage = commitmentHeader.FindViewById<ImageView>(Resource.Id.list_commitment_image_background);
            ImageView headerImage = commitmentHeader.FindViewById<ImageView>(Resource.Id.commitment_small_image);
            
            TextView balanceTitle = commitmentHeader.FindViewById<TextView>(Resource.Id.commitment_balance_title);
            TextView balanceValue = commitmentHeader.FindViewById<TextView>(Resource.Id.commitment_balance_value);
            
            noPaymentsMessage = currentView.FindViewById<TextView>(Resource.Id.commitment_no_payment_message);

            //Translation - Text
            textMembers = currentView.FindViewById<TextView>(Resource.Id.textMembers);
            textItens = currentView.FindViewById<TextView>(Resource.Id.textItens);
            textValue = currentView.FindViewById<TextView>(Resource.Id.textValue);

            Button createMemeButton = currentView.FindViewById<Button>(Resource.Id.commitment_create_meme_button);
            Button commitmentCancel = currentView.FindViewById<Button>(Resource.Id.commitment_delete_button);
            Button commitmentFinish = currentView.FindViewById<Button>(Resource.Id.commitment_finish_button);

            btnItens = currentView.FindViewById<Button>(Resource.Id.btn_itens);
            btnPayments = currentView.FindViewById<Button>(Resource.Id.btn_payments);
            expensesTitle = currentView.FindViewById<LinearLayout>(Resource.Id.btn_expenses_title);

            // Labels are looked up in LanguageConstants using Portuguese keys.
            commitmentCancel.Text = LanguageConstants.getDictionary("Excluir");
            commitmentFinish.Text = LanguageConstants.getDictionary("Encerrar");
            btnPayments.Text = LanguageConstants.getDictionary("Pagamentos");
            btnItens.Text = LanguageConstants.getDictionary("Itens");
            textMembers.Text = LanguageConstants.getDictionary("Membros");
            textItens.Text = LanguageConstants.getDictionary("Itens");
            textValue.Text = LanguageConstants.getDictionary("Valor");
            createMemeButton.Text = LanguageConstants.getDictionary("Enviar Meme");
            noPaymentsMessage.Text = LanguageConstants.getDictionary("Você não tem que fazer nenhum pagamento nesse compromisso.");

            // OnCreateView inflates a new layout before each call, so these handlers attach to new
            // buttons and do not stack on old ones.
            btnItens.Click += (o, e) =>
            {
                displayItens();
            };

            btnPayments.Click += (o, e) =>
            {
                displayPayments();
            };

            createMemeButton.Click += (a, b) =>
            {
                // The meme screen receives this commitment. The activity state moves forward
                // before the screens are switched.
                MemeFriendSelectionFragment nFrag = new MemeFriendSelectionFragment(thisCommitment, null);
                MainActivity.instance.FSMAdvanceToFromFragment(MainStates.MEMEFRIENDSELECTION);
                MainActivity.instance.SwitchScreens(nFrag, true, false);
            };

            // Removing before adding keeps a single EditCommitment handler on the shared activity
            // event when the screen is built again; it is added only while this view is still
            // shown, as OnDestroyView may already have run during the request.
            MainActivity.instance.gotoEditEvent -= EditCommitment;

            if (View == mCurrentView)
                MainActivity.instance.gotoEditEvent += EditCommitment;

            commitmentFinish.Click += (a, b) =>
            {
                FinishCommitment();
            };

            // The description is passed through getDateConvertLang before it is shown.
            balanceTitle.Text = LanguageConstants.getDateConvertLang(thisCommitment.Description);

            // The total is the plain sum of expense values, for example 12.5 and 7.5 give "$" plus
            // the formatted 20. With no expenses it stays 0.
            double totalValue = 0;
            foreach (Expense expense in thisCommitment.Expenses)
            {
                totalValue += expense.Value;
            }

            balanceValue.Text = "$" + Helper.formatAsNumber(totalValue.ToString());
            String urlPreview = thisCommitment.ImageUrl;

            String urlBackgroundImage;

            // A missing address, or one shorter than 5 characters, gives no picture.
            if (urlPreview == null || urlPreview.Length < 5)
            {
                urlBackgroundImage = "";
            }
            else if (urlPreview.Substring(0, 5) == @"https")
            {
                urlBackgroundImage = urlPreview;
            }
            else if (urlPreview.Substring(0, 4) == @"http")
            {
                urlBackgroundImage = @"https" + urlPreview.Substring(4);
            }
            else
            {
                urlBackgroundImage = @"https://" + urlPreview.Substring(2);
            }

            UrlImageViewHelper.SetUrlDrawable(backgroundImage, urlBackgroundImage, true);

            // The blur source is 1.2 times the screen width, e.g. 1080 px gives 1296. The
            // activity's resources are read, as this screen may have been left during the requests.
            int blurSize = System.Convert.ToInt32(MainActivity.instance.Resources.DisplayMetrics.WidthPixels * 1.2);
            // The header picture is a blurred copy of the same address, built with the value 60
            // and the size computed above.
            Bitmap bmp = await ImageMasker.GetBlurredBitmapFromURL(urlBackgroundImage, 60, blurSize);
            headerImage.SetImageBitmap(bmp);

            // Each tap builds a new dialog and stores it in exclusionDialog so dismissAlert can
            // reach it. "Sim" deletes through the session and passes deleteCommitmentDone as the
            // callback.
            commitmentCancel.Click += (a, b) => 
            {
                //Builder é responsável por construir AlertDialog.
                AlertDialog.Builder builder = new AlertDialog.Builder(MainActivity.instance);

                builder.SetPositiveButton(LanguageConstants.getDictionary("Sim"), (s, ev) =>
                {
                    UserSession.getUserSession().DeleteCommitment(thisCommitment, deleteCommitmentDone);
                });

                builder.SetNegativeButton(LanguageConstants.getDictionary("Não"), (s, ev) => { dismissAlert(); });

                exclusionDialog = builder.Create();

                exclusionDialog.SetTitle(LanguageConstants.getDictionary("Tem certeza que deseja excluir esse compromisso?"));
                exclusionDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                exclusionDialog.SetMessage(LanguageConstants.getDictionary("Essa ação não podera ser desfeita."));
                
                AndHUD.Shared.Dismiss(MainActivity.instance);
                exclusionDialog.Show();
            };
          
            // The status is compared by its string name. Any status other than Open counts as
            // closed and hides the meme button.
            if (thisCommitment.Status.ToString().Equals("Open"))
            {
                isClosed = false;
                createMemeButton.Visibility = ViewStates.Visible;
            }
            else
            {
                isClosed = true;
                createMemeButton.Visibility = ViewStates.Gone;
            }

            ExpenseList = currentView.FindViewById<ListView>(Resource.Id.commitment_expensi_list);
            PaymentList = currentView.FindViewById<ListView>(Resource.Id.commitment_payments);
           
            // The expense list always gets an adapter, even when it is hidden later.
            ExpenseListCommitmentAdapter expenseListAdapter = new ExpenseListCommitmentAdapter(this.Activity, thisCommitment.Expenses, "");
            ExpenseList.Adapter = expenseListAdapter;

            // paymentPayer starts with no debts. The payment list gets an adapter only if the
            // current user owns a payment with a nonzero debt sum.
            Payment paymentPayer = new Payment();
            isSplit = thisCommitment.Split;
            int paymentsWithDebt = 0;
            if (!isSplit)
            {
                // paymentsWithDebt counts payments whose debts do not sum to zero; it is only
                // counted when the commitment is not split, so it stays 0 for split commitments.
                foreach (Payment payment in thisCommitment.Payments.AsEnumerable().Where(f => f.Debts.Sum(f1 => Convert.ToDouble(f1.Value)) != 0))
                {
                    if (UserSession.getUserSession().userInfo.user.id == payment.Owner)
                    {
                        // If more than one of the user's payments qualifies, the last one wins.
                        paymentPayer = payment;
                    }
                    paymentsWithDebt++;
                }
            }
            if (paymentPayer.Debts != null)
            {
                // The adapter receives the user's debts plus all payments, the id, the name and
                // the total as text.
                PaymentList.Adapter = new PaymentListCommitmentAdapter(this.Activity, paymentPayer.Debts, thisCommitment.Payments, thisCommitment.id, thisCommitment.Name, totalValue.ToString());
            }

            // Any debt that is not NOT_PAID marks the commitment as changed, which turns off editing
            // and hides the lists below.
            foreach (Payment payment in thisCommitment.Payments)
            {
                foreach (Debt debt in payment.Debts)
                {
                    if (debt.Status != DebtStatus.NOT_PAID)
                    {
                        wasTheCommitmentEdited = true;
                    }
                }
            }

            // Finish is shown to the admin of an open commitment with nothing left to settle, for
            // example a total of 0. It is also shown for any open split commitment. The rules
            // below can still hide it.
            if ((totalValue == 0 || paymentsWithDebt == 0) && (thisCommitment.Admin == UserSession.getUserSession().GetUserData().user.id && (thisCommitment.Status == CommitmentStatus.Open || thisCommitment.Status == CommitmentStatus.Open)))
            {
                commitmentFinish.Visibility = ViewStates.Visible;
            }
            else if (thisCommitment.Split && (thisCommitment.Status == CommitmentStatus.Open || thisCommitment.Status == CommitmentStatus.Open))
            {
                commitmentFinish.Visibility = ViewStates.Visible;
            }
            else
            {
                commitmentFinish.Visibility = ViewStates.Gone;
            }

            // The flag is reset before checkMenu is called below, so a value left by an earlier
            // screen does not carry over.
            MainActivity.instance.editCommitmentIsVisible = false;
            // Editing is offered only for an open commitment whose debts are all NOT_PAID.
            // Otherwise both lists and Finish are hidden, and Delete stays only for the admin.
            if (!wasTheCommitmentEdited && !isClosed)
            {
                MainActivity.instance.editCommitmentIsVisible = true;
            }
            else
            {
                ExpenseList.Visibility = ViewStates.Gone;
                PaymentList.Visibility = ViewStates.Gone;
                MainActivity.instance.editCommitmentIsVisible = false;
                commitmentFinish.Visibility = ViewStates.Gone;

                if (admin != mUser.id)
                {
                    commitmentCancel.Visibility = ViewStates.Gone;
                }
                else
                {
                    commitmentCancel.Visibility = ViewStates.Visible;
                }
            }

            // Non-admins never see Finish or Delete, even for a split commitment shown as
            // finishable above.
            if (admin != mUser.id)
            {
                commitmentFinish.Visibility = ViewStates.Gone;
                commitmentCancel.Visibility = ViewStates.Gone;
            }

            MainActivity.instance.checkMenu();
            // The screen always opens on the payments tab. The HUD is dismissed last.
            displayPayments();
            AndHUD.Shared.Dismiss(MainActivity.instance);
        }

        /// <summary>
        /// Closes the delete confirmation most recently built in constructBalance.
        /// </summary>
        private void dismissAlert()
        {
            exclusionDialog.Dismiss();
        }

        /// <summary>
        /// Grey text on the expense-style background marks the selected tab, and yellow marks the
        /// other. This shows the expense list with its column headings and hides the payment list
        /// and the message.
        /// </summary>
        private void displayItens()
        {
            Android.Graphics.Color textColorYellow = new Color(255, 215, 51);
            Android.Graphics.Color textColorGrey = new Color(65, 65, 65);

            btnItens.SetBackgroundResource(Resource.Drawable.btn_expenses_button);
            btnItens.SetTextColor(textColorGrey);

            btnPayments.SetBackgroundResource(Resource.Drawable.btn_pay_button);
            btnPayments.SetTextColor(textColorYellow);

            ExpenseList.Visibility = ViewStates.Visible;

            //Translation - Text
            textMembers.Visibility = ViewStates.Visible;
            textItens.Visibility = ViewStates.Visible;
            textValue.Visibility = ViewStates.Visible;

            PaymentList.Visibility = ViewStates.Gone;
            noPaymentsMessage.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Mirrors displayItens for the payments tab. The payment list is hidden for split
        /// commitments. The message stays visible unless some payment has debts that sum to
        /// nonzero, so debts of 10 and -10 count as none.
        /// </summary>
        private void displayPayments()
        {
            Android.Graphics.Color textColorYellow = new Color(255, 215, 51);
            Android.Graphics.Color textColorGrey = new Color(65, 65, 65);

            btnItens.SetBackgroundResource(Resource.Drawable.btn_pay_button);
            btnItens.SetTextColor(textColorYellow);

            btnPayments.SetBackgroundResource(Resource.Drawable.btn_expenses_button);
            btnPayments.SetTextColor(textColorGrey);

            ExpenseList.Visibility = ViewStates.Gone;

            //Translation - Text
            textMembers.Visibility = ViewStates.Gone;
            textItens.Visibility = ViewStates.Gone;
            textValue.Visibility = ViewStates.Gone;

            if (isSplit)
            {
                PaymentList.Visibility = ViewStates.Gone;
                noPaymentsMessage.Visibility = ViewStates.Visible;
            }
            else
            {
                PaymentList.Visibility = ViewStates.Visible;
                noPaymentsMessage.Visibility = ViewStates.Visible;
            }

            if (thisCommitment.Payments.AsEnumerable().Where(f => f.Debts.Sum(f1 => Convert.ToDouble(f1.Value)) != 0).Count() > 0)
            {
                noPaymentsMessage.Visibility = ViewStates.Gone;
            }
           
        }

        /// <summary>
        /// Inflates with no parent. constructBalance is async void and is not awaited, so the view
        /// is returned while the requests run and is filled in later.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        { 
            currentView = inflater.Inflate(Resource.Layout.balance_fragment, null);
            constructBalance(thisCommitment, UserSession.getUserSession().userInfo.DMauthToken, currentView);
            MainActivity.instance.checkMenu();
            return currentView;
        }

        // The handler leaves the shared activity event with this screen's view, so the edit action
        // works only on the commitment shown.
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            MainActivity.instance.gotoEditEvent -= EditCommitment;
        }

        /// <summary>
        /// Callback given to DeleteCommitment; it returns the app to the home state.
        /// </summary>
        public void deleteCommitmentDone()
        {
            MainActivity.instance.FSMAdvanceToFromFragment(MainStates.HOME);
        }

        /// <summary>
        /// Finds the current user's payment (the last match if there are several) and sends PAID
        /// for each of its debts by PaymentId. It then moves to home right after issuing the calls.
        /// If the user has no payment, only the navigation happens.
        /// </summary>
        public void FinishCommitment()
        {
            List<Debt> mainUserDebts = new List<Debt>(); 
            foreach (Payment payment in thisCommitment.Payments)
            {
                if (payment.Owner == UserSession.getUserSession().GetUserData().user.id)
                {
                    mainUserDebts = payment.Debts;
                }
            }       

            for (int i = 0; i <= mainUserDebts.Count - 1; i++)
            {
                UserSession.getUserSession().putPaymentStatusNotAdmin(mainUserDebts[i].PaymentId, DebtStatus.PAID, thisCommitment.id);
            }
            MainActivity.instance.FSMAdvanceToFromFragment(MainStates.HOME);
        }

        /// <summary>
        /// Preselects every friend of the commitment for editing. A friend id that getUserFriend
        /// cannot resolve would fail when selected is set. Each edit starts with no shared expense
        /// list, so the form builds it from this commitment.
        /// </summary>
        public void EditCommitment()
        {
            SingletonBase<ExpenseList>.Instance.expenseList = null;
            // The activity's edit input receives the commitment before the friend selection is
            // built.
            MainActivity.instance.editCommitmentdataInput(thisCommitment);

            UserSession session = UserSession.getUserSession();
            List<UserFriend> selectedFriends = new List<UserFriend>();
            foreach (String userId in thisCommitment.Friends)
            {
                UserFriend friend = session.getUserFriend(userId);
                friend.selected = true;
                selectedFriends.Add(friend);
            }
            // Replaces any earlier selection stored on the session.
            session.userFriends.SelectedFriendsForCommitment = selectedFriends;
        }
        
    }


    /// <summary>
    /// Wrapper matching the JSON shape returned by the commitment GET, where the commitment sits
    /// under the "commitment" property.
    /// </summary>
    public class ThisCommitment
    {
        [JsonProperty(PropertyName = "commitment")]
        public Commitment commitment { get; set; }
    }

 
}
