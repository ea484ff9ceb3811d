using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Session;
using MireZa.BL.Contacts;
using MireZa;
using MireZa.BL.Memes;
using AndroidHUD;
using Newtonsoft.Json;

namespace NorreNex
{
    /// <summary>
    /// Screen where the user ticks friends to receive a meme; the share button posts it and a
    /// notification is created for each receiver returned by the server.
    /// </summary>
    public class MemeShareFriendSelectionFragment : Fragment
    {
        // Define Current View
        View currentView;


        // Components Used 
        Button nextButton;

        // Lists of friends
        List<UserFriend> friendsToShareToChoose;

        // Used to get friends List
        UserSession mSession;

        // Adapter for the Table
        SelectFriendsListAdapter ListAdapter;

        // List View for the Friends
        ListView userList;

        // Object used to manipulate the indexing
        UserFriend auxUserFriend;

        // The friends chosen to be shared to                                               
        List<UserFriend> selectedFriendsForMemeShare;

        // URL of the meme to share
        string currentMeme;

        /// <summary>
        /// Starts with an empty handler so raising it never throws on null, even with no
        /// subscribers.
        /// </summary>
        public event Action OnNextButtonClick = () => { };

        // Wrapper for the URL of the meme
        public MemeShareFriendSelectionFragment(string memeUrl)
        {
            // Kept as given; sent unchanged as memeUrl in the post body.
            currentMeme = memeUrl;
        }


        // On Creation
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // On Resume
        public override void OnResume()
        {
            base.OnResume();

            // Change the title to Selecionar amigos
            MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Selecionar amigos");
        }


        // Create View
        public override View OnCreateView(LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {

            // Inflate current view
            currentView = inflater.Inflate(Resource.Layout.memeShareFriendSelection, null);

            // Obtaining the List-View
            userList = currentView.FindViewById<ListView>(Resource.Id.MemeShareFriendList);

            // Ignore the text in the beigining and use it for: Selezione ao menos uma pessoa!
            currentView.FindViewById<TextView>(Resource.Id.MemeShareExplainText).Text = MireZa.LanguageConstants.getDictionary("Selecione ao menos uma pessoa");

            // Obtain current User Session
            mSession = MireZa.BL.Session.UserSession.getUserSession();
            // Not used by the list; the adapter and the selection state both live in
            // selectedFriendsForMemeShare.
            friendsToShareToChoose = new List<UserFriend>();
            // Despite the name, this holds every friend shown in the list, and each friend's
            // selected flag marks who gets the meme.
            selectedFriendsForMemeShare = new List<UserFriend>();

            // get all the Friends from the user session
            foreach (UserFriend user in mSession.userFriends.Friends)
            {
                // Setting friends as not selected
                user.selected = false;

                // Adding to local friends list
                selectedFriendsForMemeShare.Add(user);
            }

            // Remove yourself from the friend list for Meme share
            if (selectedFriendsForMemeShare.Contains(mSession.getUserFriend(mSession.userInfo.user.id)))
            {
                // The lookup is repeated here, so it removes whatever the same id lookup returned;
                // the user can never appear as a choice.
                selectedFriendsForMemeShare.Remove(mSession.getUserFriend(mSession.userInfo.user.id));
            }


            // Fast scroll
            userList.FastScrollEnabled = true;

            // Populate the list with the friends
            ListAdapter = new SelectFriendsListAdapter(this.Activity, selectedFriendsForMemeShare, null);

            // Setting the Adapter for the Friend select 
            userList.Adapter = ListAdapter;

            // Handling the friend selction on the list
            userList.ItemClick += OnListItemClick;

            // Button for NEXT
            nextButton = currentView.FindViewById<Button>(Resource.Id.buttonNextMemeRequest);

            // Set the nexbutton text
            nextButton.Text = MireZa.LanguageConstants.getDictionary("Compartilhar");

            // On NEXT button, go to the final Meme created screen
            nextButton.Click += ((object a, EventArgs b) =>
            {

                // Verify if at least one friend was chosen
                Console.WriteLine(selectedFriendsForMemeShare);
                // Sharing goes ahead only when at least one row has its selected flag set;
                // otherwise the alert below is shown and nothing is posted.
                if (selectedFriendsForMemeShare.AsEnumerable().Where(f => f.selected == true).Count() > 0)
                {

                    // And if yes, go on and send the request data
                    sendCurrentUserMemeData();
                }

                // If not, show a nice messege for the user
                else
                {

                    // Build Error
                    var alert = new AlertDialog.Builder(this.Activity);
                    var alertDialog = alert.Create();
                    alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Alerta"));
                    alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                    alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Selecione ao menos uma pessoa"));
                    alertDialog.SetButton("Ok", (s, ev) => { alertDialog.Dismiss(); });
                    alertDialog.Show();
                }

            });

            // Change the title to Selecionar amigos
            MainActivity.instance.ActionBar.Title = MireZa.LanguageConstants.getDictionary("Selecionar amigos");


            // The title is set here as well as in OnResume, so it is correct on first display too.
            return currentView;

        }

        // FINAL STEP, Send the current json request to Web Server
        async void sendCurrentUserMemeData()
        {


            // Lsit of receiver
            List<string> receiver = new List<string>();

            // Get the right receivers
            foreach (UserFriend friend in selectedFriendsForMemeShare)
            {
                // The selected flag is set only by OnListItemClick, and every friend starts
                // unselected when the view is created.
                if (friend.selected)
                {
                    receiver.Add(friend.id);
                }
            }

            // Anonymous object used as the request body; the property names become the JSON field
            // names.
            var message = new
            {
                sender = MireZa.BL.Session.UserSession.getUserSession().userInfo.id,
                receivers = receiver,
                memeUrl = currentMeme
            };



            var reqManager = MireZa.SingletonBase<MireZa.RequestManager>.Instance;


            // Post the current memme 
            var response = await reqManager.request(RestSharp.Method.POST, Constants.POST_MEME, null, null, MireZa.BL.Session.UserSession.getUserSession().userInfo.DMauthToken, message);

            // See if it worked
            try
            {
                // A null or unparsable response throws here and lands in the catch, so the error
                // dialog also covers a failed request.
                MireZa.BL.Memes.MyMeme myNewMeme = JsonConvert.DeserializeObject<MireZa.BL.Memes.MyMeme>((string)response);


                // Send notification updated to every user
                NotificationEvent currentEvent = NotificationEvent.RECEIVED_MEME;

                // Foreach Receiver, send a notification for that meme
                foreach (String desId in myNewMeme.Receiver)
                {
                    // Receivers are taken from the server's reply rather than the local list, so
                    // notifications go only to ids the server stored for this meme.
                    MireZa.BL.Session.UserSession.getUserSession().createNewNotification(myNewMeme.id, "meme", MireZa.BL.Session.UserSession.getUserSession().userInfo.user.id, desId, currentEvent, NotificationType.MEME);
                }


                // It worked, so tell the 
                // User and take him back
                var alert = new AlertDialog.Builder(this.Activity);
                var alertDialog = alert.Create();
                alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Meme enviado."));
                alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Seus amigos receberam os Memes!"));
                alertDialog.SetButton("Ok", (s, ev) => {

                    // Dissmiss Dialog
                    alertDialog.Dismiss();

                    // Go back two screens
                    MainActivity.instance.FSMBackFromFragment();
                    // Called twice so the user goes back two screens, past the friend selection
                    // and the meme screen before it.
                    MainActivity.instance.FSMBackFromFragment();
                });

                // Dismisses any progress HUD on the activity before the dialog is shown, on
                // success and on failure alike.
                AndHUD.Shared.Dismiss(MainActivity.instance);
                alertDialog.Show();
            }
            catch
            {

                // Verify errors
                var alert = new AlertDialog.Builder(this.Activity);
                var alertDialog = alert.Create();
                alertDialog.SetTitle(MireZa.LanguageConstants.getDictionary("Erro"));
                alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                alertDialog.SetMessage(MireZa.LanguageConstants.getDictionary("Ocorreu um erro, por favor tente novamente"));
                alertDialog.SetButton("Ok", (s, ev) => { alertDialog.Dismiss(); });


                AndHUD.Shared.Dismiss(MainActivity.instance);
                alertDialog.Show();

            }

        }

        // LIST UPDATEset background color when an item is clicked
        void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            // Select the item
            if (e.View.Alpha == 1)
            {

                // Make nice colors
                Android.Graphics.Color rowColor = Android.Graphics.Color.Blue;
                e.View.SetBackgroundColor(rowColor);
                e.View.Alpha = 0.9f;
                // e.Position indexes the same list the adapter was built from, so position and
                // friend always match while that list is unchanged.
                selectedFriendsForMemeShare[e.Position].selected = true;
            }
            else
            {

                // Make nice colors
                Android.Graphics.Color rowColor = new Android.Graphics.Color(51, 51, 51);
                e.View.SetBackgroundColor(rowColor);
                // Alpha 1 means unselected; a selected row is at 0.9, and the check above toggles
                // between the two.
                e.View.Alpha = 1f;
                selectedFriendsForMemeShare[e.Position].selected = false;
            }

            // Visual update on the list
            ListAdapter.NotifyDataSetChanged();

        }


    }

}
