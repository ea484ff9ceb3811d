/*
 * Shows one item commitment's details: name, date, picture, and two switchable lists of payers and
 * receivers. The fragment is built from either an ItemCommitment or just its id, and creating the
 * view starts constructBalance. That method fetches the commitment, shows an alert and goes back
 * if the response cannot be parsed, loads unknown members, fills the header, wires the edit,
 * delete and meme buttons and fills both lists. The delete button works only for the commitment's
 * admin, and its callback deleteCommitmentDone confirms and goes back.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using MireZa.BL.Contacts;
using MireZa.BL.Commitments;
using System.Collections.Generic;
using MireZa.BL.Session;
using RestSharp;
using Facebook;
using MireZa;
using Android.Graphics.Drawables;
using Newtonsoft.Json;
using Android.Graphics;
using AndroidHUD;

namespace NorreNex
{
    public class ItemCommitmentBalanceFragment : Fragment
    {
        protected UserCommitmentListAdapter ListAdapter;

        protected ListView mListview;

        public event Action remindFriend = delegate { };

        private View currentView { get; set; }

        private ItemCommitment thisCommitment;

        private string thisCommitmentID;

        private bool isClosed;

        private Button btnPayers;

        private Button btnReceivers;

        private ListView payersListView;

        private ListView receiversListView;

        /// <summary>
        /// Either constructor may be used; constructBalance takes the id from the object when one
        /// is given, otherwise from thisCommitmentID.
        /// </summary>
        public ItemCommitmentBalanceFragment(ItemCommitment mCommitment)
        {
            this.thisCommitment = mCommitment;
            this.isClosed = true;
        }

        public ItemCommitmentBalanceFragment(string mCommitmentID)
        {
            this.thisCommitment = null;
            this.thisCommitmentID = mCommitmentID;
            this.isClosed = true;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Runs as async void from OnCreateView, so the view is returned before this finishes; all
        /// view lookups go through the currentView field set just before the call.
        /// </summary>
        public async void constructBalance(ItemCommitment mCommitment, string DMtoken, View mCurrentView)
        {
            // A modal busy indicator covers the screen only for the request. It is dismissed
            // before parsing, so every path below starts with it gone.
            AndHUD.Shared.Show(MainActivity.instance, null, -1, MaskType.Black, null, null, true, null);

            ThisItemCommitment thisItemCommit = new ThisItemCommitment();
            Object response;
            if (mCommitment != null)
            {
                response = await RequestManager.Instance.request(RestSharp.Method.GET, Constants.GET_ITEMCOMMITMENT, mCommitment.id, null, DMtoken, null);
            }
            else
            {
                response = await RequestManager.Instance.request(RestSharp.Method.GET, Constants.GET_ITEMCOMMITMENT, this.thisCommitmentID, null, DMtoken, null);
            }
            AndHUD.Shared.Dismiss(MainActivity.instance);

            try
            {
                // The response is cast to string and parsed as an object wrapping itemCommitment;
                // any exception from the cast or the parse lands in the catch.
                thisItemCommit = JsonConvert.DeserializeObject<ThisItemCommitment>((string)response);
            }
            catch
            {
                // On failure the user is told the commitment does not exist or was deleted, and Ok
                // calls FSMBackFromFragment; nothing below runs.
                AlertDialog.Builder builder = new AlertDialog.Builder(MainActivity.instance);
                AlertDialog alertDialog = builder.Create();
                alertDialog.SetTitle(LanguageConstants.getDictionary("Compromisso Fechado"));
                alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alertDialog.SetMessage(LanguageConstants.getDictionary("Este compromisso não existe ou foi deletado"));

                alertDialog.SetButton("Ok", (s, ev) =>
                {
                    MainActivity.instance.FSMBackFromFragment();
                    alertDialog.Dismiss();
                });

                alertDialog.Show();
                return;
            }

            // The server copy replaces whatever was passed in, so the edit, delete and meme
            // actions below act on it.
            thisCommitment = thisItemCommit.itemCommitment;
            // Members the session does not know yet are fetched, so the lists can show their names.
            await UserSession.getUserSession().getUsersForCommitment(thisCommitment.Friends);
            string admin = thisCommitment.Admin;
            User user = UserSession.getUserSession().userInfo.user;

            RelativeLayout rlUser = currentView.FindViewById<RelativeLayout>(Resource.Id.rlResumeCommit);

            ImageView image = rlUser.FindViewById<ImageView>(Resource.Id.ivProfilePicture);
            TextView name = rlUser.FindViewById<TextView>(Resource.Id.tvTextNameUser);
            TextView date = rlUser.FindViewById<TextView>(Resource.Id.tvDate);

            payersListView = currentView.FindViewById<ListView>(Resource.Id.payersList);
            receiversListView = currentView.FindViewById<ListView>(Resource.Id.receiversList);
            btnPayers = currentView.FindViewById<Button>(Resource.Id.btnPayers);
            btnReceivers = currentView.FindViewById<Button>(Resource.Id.btnReceivers);

            Button editButton = currentView.FindViewById<Button>(Resource.Id.btnEdit);
            Button deleteButton = currentView.FindViewById<Button>(Resource.Id.btnDelete);
            Button sendMeme = currentView.FindViewById<Button>(Resource.Id.sendMeme);

            btnPayers.Text = LanguageConstants.getDictionary("Pagantes");
            btnReceivers.Text = LanguageConstants.getDictionary("Recebedores");
            editButton.Text = LanguageConstants.getDictionary("Editar Compromisso");
            deleteButton.Text = LanguageConstants.getDictionary("Excluir Compromisso");
            sendMeme.Text = LanguageConstants.getDictionary("Enviar Meme");

            name.Text = this.thisCommitment.Name;
            date.Text = this.thisCommitment.Date;
            String urlImage = "";
            String novaurl = "";


            if(this.thisCommitment.ImageUrl != null && this.thisCommitment.ImageUrl.Length >= 5)
            {
                urlImage = this.thisCommitment.ImageUrl;

                if (urlImage.Substring(0,5) == "https")
                {
                    novaurl = urlImage;
                }
                else
                { 
                    if(urlImage.Substring(0,4) == "http")
                    {
                        novaurl = "https" + urlImage.Substring(4);
                    }
                    else
                    {
                        novaurl = "https://" + urlImage.Substring(2);
                    }
                }
            }

            // When ImageUrl is missing or shorter than 5 characters, novaurl is still "" and that
            // is passed on as is.
            UrlImageViewHelper.SetUrlDrawable(image, novaurl, true);
            
            // Remove button not admin

            if (admin != user.id)
            {
                // Only the admin, whose id matches the signed-in user's, gets a working delete
                // button; for everyone else it is hidden and has no handler.
                deleteButton.Visibility = ViewStates.Gone;
            }
            else
            {
                deleteButton.Click += (a, b) =>
                {
                    // The delete result arrives through a Callback wrapping deleteCommitmentDone
                    // rather than an awaited task.
                    UserSession.getUserSession().DeleteItemCommitment(thisCommitment,new Callback(deleteCommitmentDone));
                };
            }

            editButton.Click += (a, b) =>
            {
                // The creation screen is reused, given this commitment as its second argument
                // instead of null.
                CreateCommitmentFragment newCCFragment = new CreateCommitmentFragment(null, thisCommitment);
                MainActivity.instance.FSMAdvanceToFromFragment(MainStates.NEWCOMMITMENTSTEP1);
                MainActivity.instance.SwitchScreens(newCCFragment, true, false);
            };


            sendMeme.Click += (a, b) =>
            {
                // Every member except the current user becomes a meme recipient, with each id
                // turned into a UserFriend. MainActivity then moves to REMINDERMEME without a
                // SwitchScreens call here.
                UserSession.getUserSession().userFriends.SelectedFriendForMeme = thisCommitment.Friends.FindAll(id => id != user.id).ConvertAll(UserSession.getUserSession().getUserFriend);
                MainActivity.instance.FSMAdvanceToFromFragment(MainStates.REMINDERMEME);
            };

            // Payers come from debtorList and receivers from ownerList, in the order the server
            // sent them.
            List<UserFriend> registerPayerArray = new List<UserFriend>();
            List<UserFriend> registerReceiverArray = new List<UserFriend>();

            // Each id is looked up among the session's friends, which by now hold every member.
            foreach (string debtorId in this.thisCommitment.debtorList)
            {
                registerPayerArray.Add(UserSession.getUserSession().getUserFriend(debtorId));
            }

            foreach (string ownerId in this.thisCommitment.ownerList)
            {
                registerReceiverArray.Add(UserSession.getUserSession().getUserFriend(ownerId));
            }

            // Both list adapters get the trailing false alike, and each also receives its own
            // ListView.
            ItemCommitmentOwnersListAdapter registerListViewOwners = new ItemCommitmentOwnersListAdapter(this.Activity, registerReceiverArray,receiversListView, false);
            receiversListView.Adapter = registerListViewOwners;

            ItemCommitmentDebtorsListAdapter registerListViewDebtors = new ItemCommitmentDebtorsListAdapter(this.Activity, registerPayerArray,payersListView,false);

            payersListView.Adapter = registerListViewDebtors;
            
            btnPayers.Click += delegate {

                displayPayers();

            };

            btnReceivers.Click += delegate
            {

                displayReceivers();

            };

            // The payers list is the one shown first.
            displayPayers();
        }

        /// <summary>
        /// The two lists share one area: exactly one is visible at a time, and Gone also frees the
        /// hidden one's space.
        /// </summary>
        private void displayPayers()
        {
            payersListView.Visibility = ViewStates.Visible;
            receiversListView.Visibility = ViewStates.Gone;
        }

        private void displayReceivers()
        {
            payersListView.Visibility = ViewStates.Gone;
            receiversListView.Visibility = ViewStates.Visible;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.currentView = inflater.Inflate(Resource.Layout.ClosedCommitmentBalance, null);
			
			// The token is read from the session here. The fetch then completes asynchronously
			// while the menu and title are set right away.
			constructBalance(this.thisCommitment, UserSession.getUserSession().userInfo.DMauthToken, this.currentView);

			MainActivity.instance.checkMenu();
			MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Informação do Compromisso");

            return this.currentView;
        }

        /// <summary>
        /// Passed as the callback of DeleteItemCommitment: shows a confirmation, and on Ok calls
        /// FSMBackFromFragment to leave this screen.
        /// </summary>
        public void deleteCommitmentDone()
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
            AlertDialog alertDialog = builder.Create();
            alertDialog.SetTitle(LanguageConstants.getDictionary("Aviso"));
            alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alertDialog.SetMessage(LanguageConstants.getDictionary("Compromisso apagado com sucesso!"));

            alertDialog.SetButton("Ok", (s, ev) =>
            {
                MainActivity.instance.FSMBackFromFragment();
                alertDialog.Dismiss();
            });

            alertDialog.Show();
            return;
        }
    }

    /// <summary>
    /// Wrapper for the response body, which holds the commitment under the itemCommitment key.
    /// </summary>
    public class ThisItemCommitment
    {
        [JsonProperty(PropertyName = "itemCommitment")]
        public ItemCommitment itemCommitment {
            get;
            set;
        }
    }
}
