/*
 * Hosts the app's single portrait activity, which swaps full-screen fragments in one content frame
 * as a state machine moves between screens. OnCreate picks a dictionary language, builds the
 * transition table in initFSM, then either restores a saved state or advances to LANDING. Each
 * transition may carry a show* callback that builds a fragment, hooks its events back into Advance
 * calls, and hands it to SwitchScreens. Fields such as the selected friend, meme URLs and the
 * current meme generator carry data from one screen's event to the next screen's callback, so they
 * must be set before the matching Advance. The drawer, the action-bar items and the image picker
 * read the current state to decide what to show and where a picked image goes.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using Android.Database;
using Android.Util;
using Android.Webkit;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Widget;
using Android.Preferences;
using Android.Support.V4.View;
using Android.Content.Res;
using Android.Locations;
using MireZa;
using MireZa.BL.Contacts;
using MireZa.BL.Memes;
using MireZa.BL.Commitments;
using MireZa.BL.Session;
using Android.Net;
using Android.Provider;
using Gcm.Client;
using Newtonsoft.Json;

namespace NorreNex
{
    [Activity(Label = "Memery", MainLauncher = true, Icon = "@drawable/menu_icon", ScreenOrientation= Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Request code for both image pickers; OnActivityResult matches on it and then uses the
        /// current state to tell a meme image from a commitment image.
        /// </summary>
        public static readonly int PickImageId = 1000;
        /// <summary>
        /// Raised by the action-bar edit item; the empty-delegate initializer keeps an invocation
        /// with no subscribers from throwing.
        /// </summary>
        public event Action gotoEditEvent = delegate { };

        /// <summary>
        /// Screen state machine built in initFSM; its state is saved as an int in
        /// OnSaveInstanceState and read back in OnCreate.
        /// </summary>
        private FiniteStateMachine<MainStates> FSM;
        /// <summary>
        /// Cached session data, refreshed when the drawer changes state and in showHome when
        /// userHasChanged is set.
        /// </summary>
        private UserInfo mUserInfo;
        private UserSession mUserSession;
        /// <summary>
        /// Name the drawer list was last built for; starting as "" makes the first drawer state
        /// change with a named user build the list.
        /// </summary>
        private String mName = "";

        //HomePage List at home
        private String userSelectedIdAtHome;
        /// <summary>
        /// This list and userSelectedIdAtHome are filled by the home and profile click handlers and
        /// read by showFriendProfile, so both must be set before advancing to FRIENDPROFILE.
        /// </summary>
        private List<Commitment> commitmentListAtHome;
        
        //UserSelectedFromHome
        public List<CommitmentCountByUser> userWithDebt = new List<CommitmentCountByUser>();

        // SideBar Drawer Members
        private DrawerLayout _drawer;
        /// <summary>
        /// Reacts to drawer open, close and drag events; it must exist before OnPostCreate, which
        /// syncs it.
        /// </summary>
        private MyActionBarDrawerToggle _drawerToggle;
        private ListView _drawerList;
        public IMenu menu;
        /// <summary>
        /// These two menu items stay null until OnCreateOptionsMenu runs; checkMenu tests for null
        /// before touching them.
        /// </summary>
        private IMenuItem itemCreateCommit;
        private IMenuItem itemEditCommit;
        /// <summary>
        /// Set in OnCreate to the newest activity, so after a recreation it points at the new
        /// instance.
        /// </summary>
        public static MainActivity instance;

        //DatePicker
        const int DATE_DIALOG_ID_ITEM = 0;
        const int DATE_DIALOG_ID_NO_ITEM = 1;

        DateTime date;

        /// <summary>
        /// Drawer rows in display order; SelectItem's switch relies on this order, with row 0 being
        /// the user header.
        /// </summary>
        MenuItemData[] items;

        /// <summary>
        /// Latest meme editor; showReminderMeme and placeSelectedMemeOnScreen replace it, and
        /// showSaveMeme and OnActivityResult read it.
        /// </summary>
        MemeGeneratorFragment memeGenerator;
        MemeSuggestionFragment memeSuggestionFrag;

        /// <summary>
        /// Display size in pixels, measured once in OnCreate.
        /// </summary>
        public int screenWidth;
        public int screenHeight;

        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;
        /// <summary>
        /// Mirrors the "tutorial_completed" preference; checkUserFriendsForInvite uses it to choose
        /// between the tutorial and the next screen.
        /// </summary>
        bool tutorialCompleted;

        /// <summary>
        /// Set on logout or by resetNavigationDrawer; showHome rebuilds the drawer for the new user
        /// and then clears it.
        /// </summary>
        bool userHasChanged;

        /// <summary>
        /// Set by other code after a commitment is created; OnBackPressed then goes straight to
        /// HOME from the payment or balance screen.
        /// </summary>
        public bool lastScreenWasCreate = false;

        /// <summary>
        /// Two-letter language code of the app's locale, such as "pt", read in OnCreate.
        /// </summary>
        public string language;
        public bool isCreatingNewCommitment = false;

        /// <summary>
        /// Combined with the COMMITMENTBALANCE state to decide whether the edit item is shown.
        /// </summary>
        public bool editCommitmentIsVisible;

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The enum is stored as its int value; OnCreate casts it back and jumps to it with no
            // screen callback.
            outState.PutInt("FSM_state", (int)FSM.GetState());
            Log.Debug(GetType().FullName, "Saving instance state");
            base.OnSaveInstanceState(outState);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
 
        protected override void OnPause()
        {
            base.OnPause();
        }
        
        /// <summary>
        /// initFSM must run before any Advance or AdvanceTo, and screen callbacks such as showHome
        /// use _drawer, which createNavigationDrawer only sets later in this method.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            lastScreenWasCreate = false;
            
            this.ActionBar.Hide();

            base.OnCreate(bundle);

            instance = this;
            // The layout must be set before FindViewById in createNavigationDrawer, which looks up
            // the drawer views in it.
            SetContentView(Resource.Layout.Main);

            //Dictionary setup
            LanguageConstants.startDictionaries();

            // Only the exact system locale "pt_BR" selects "PT"; for example "en_US" or "pt_PT"
            // both fall to "ENG".
            String currLang = Convert.ToString(Android.Content.Res.Resources.System.Configuration.Locale);
            if (currLang == "pt_BR")
            {
                currLang = "PT";
            } else 
            {
                currLang = "ENG";
            }
            // The language is set before the state machine starts, so the first screens and the
            // drawer labels read the chosen dictionary.
            LanguageConstants.setCurrentLanguage(currLang);


            initFSM();

            date = DateTime.Today;

            isCreatingNewCommitment = false;

            // On recreation the state machine moves straight to the saved state, with no screen
            // callback, since the system restores the fragment shown in it.
            if (bundle != null)
            {
                int savedState = bundle.GetInt("FSM_state");
                FSM.AdvanceTo((MainStates)savedState, null);
            }
            else
            {
                // A fresh start moves LOADING to LANDING through showLanding, the only transition
                // out of the initial state.
                FSM.Advance(MainStates.LANDING);
            }


            /**** Get SCREEN DIMENSIONS ***/
            
            DisplayMetrics metrics = new DisplayMetrics();
            this.WindowManager.DefaultDisplay.GetMetrics(metrics);

            screenWidth = metrics.WidthPixels;
            screenHeight = metrics.HeightPixels;


            /**** Check if tutorial is completed *****/
            
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            editor = prefs.Edit();
            // Missing preference reads as false, so a fresh install goes through the tutorial
            // after the first sign-in.
            tutorialCompleted = prefs.GetBoolean("tutorial_completed", false);
            

            language = this.Resources.Configuration.Locale.Language;
            userHasChanged = false;

            
            createNavigationDrawer();

            // Push registration is attempted on every create; any exception is caught, so startup
            // goes on without it.
            try
            {
                // Check to ensure everything's setup right
                GcmClient.CheckDevice(this);
                GcmClient.CheckManifest(this);

                GcmClient.Register(this, NotificationsBroadcastReceiver.SenderIDs);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Given to the state machine's constructor in initFSM and pops one fragment back-stack
        /// entry each time it is called.
        /// </summary>
        public void backCallBackfunc()
        {
            FragmentManager.PopBackStack();
        }

        /// <summary>
        /// HOME and LANDING are roots, so back closes the activity instead of popping the state
        /// machine; so are the invite prompt, shown in CHECKFRIENDSFORINVITE where HOME stands, and
        /// the tutorial, the first screen after the first sign-in.
        /// </summary>
        public override void OnBackPressed()
        {
            //GC.Collect is called for Fixing SoftReference memory problemns with Bitmaps
            GC.Collect();

            
            // The state is read before any Back call, so these checks see the screen being left.
            MainStates state = FSM.GetState();
            Console.WriteLine(state);

            if (state == MainStates.HOME || state == MainStates.LANDING || state == MainStates.CHECKFRIENDSFORINVITE || state == MainStates.TUTORIAL)
            {
                Finish();
            }
            else
            {
                // Example: right after creating a paid commitment, lastScreenWasCreate is true, so
                // back goes to HOME instead of returning to the creation form; the flag is cleared
                // first so a later back behaves normally.
                if (state == MainStates.NEWCOMMITMENTSTEPWITHPAY ||
                    state == MainStates.COMMITMENTBALANCE)
                {
                    if (lastScreenWasCreate)
                    {
                        lastScreenWasCreate = false;
                        FSM.Advance(MainStates.HOME);

                        // The menu items are shown and hidden directly here because this path
                        // returns before the checkMenu call at the end.
                        itemEditCommit.SetVisible(false);
                        itemCreateCommit.SetVisible(true);
                        checkMenu();

                        return;
                    }
                }

                FSM.Back();
                gotoEditEvent = null;
            }
            
            checkMenu();
        }

        /*** SWITCH SCREENS ***/

        /// <summary>
        /// Switch between fragments
        /// </summary>
        /// <param name="animated"> Boolean to check if animation is to be executed </param>
        /// <param name="isRoot"> Boolean to check if screen is root, i.e. from done button in tutorial </param>
        public int SwitchScreens(Android.App.Fragment fragment, bool animated = true, bool isRoot = false)
        {
            //GC.Collect is called for Fixing SoftReference memory problemns with Bitmaps
            GC.Collect();


            var transaction = FragmentManager.BeginTransaction();

            if (animated)
            {
                int animIn, animOut;
                GetAnimationsForFragment(fragment, out animIn, out animOut);
                // Transitions slide in from the left on entry and use the reverse slides when the
                // back stack is popped.
                transaction.SetCustomAnimations(Resource.Animator.slide_left_to_right,
                                                Resource.Animator.right_slide_out,
                                                Resource.Animator.left_to_right_slide_in,
                                                Resource.Animator.slide_right_to_left);
            }

            transaction.Replace(Resource.Id.content_frame, fragment);

            if (!isRoot)
            {
                transaction.AddToBackStack(null);
            }
            else
            {
                // Pops are queued for the existing back-stack entries so the new root screen is
                // the last one back can leave; popping when the stack is empty does nothing.
                for (int idx = FragmentManager.BackStackEntryCount; idx >= 0; --idx)
                {
                    FragmentManager.PopBackStack();
                }
            }

            checkKeyboard();



            // The menu is updated before the commit, so it reflects whatever state the caller
            // advanced to before switching screens.
            checkMenu();
            return transaction.Commit();
        }

        void checkKeyboard()
        {
            InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);

            if (mUserInfo != null && FSM.GetState() != MainStates.LANDING 
                && FSM.GetState() != MainStates.FACEBOOK_LOGIN_COMPLETE
               )
            {
            }
        }

        void GetAnimationsForFragment(Android.App.Fragment fragment, out int animIn, out int animOut)
        {
            animIn = Resource.Animator.slide_left_to_right;
            animOut = Resource.Animator.right_slide_out;
        }


        /*****************************
         *   Navigation Drawer Side  *
         *****************************/

        private void createNavigationDrawer()
        {
            _drawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _drawerList = FindViewById<ListView>(Resource.Id.left_drawer);

            _drawer.SetDrawerShadow(Resource.Drawable.drawer_shadow, (int)GravityFlags.Start);
            // The clicked row's position is passed on to SelectItem, which maps it to a state.
            _drawerList.ItemClick += (sender, args) => SelectItem(args.Position);

            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetHomeButtonEnabled(true);

            _drawerToggle = new MyActionBarDrawerToggle(this, _drawer, Resource.Drawable.ic_drawer, Resource.String.drawer_open, Resource.String.drawer_close);

            _drawerToggle.DrawerClosed += delegate
            {
                InvalidateOptionsMenu();
            };

            _drawerToggle.DrawerOpened += delegate
            {
                InvalidateOptionsMenu();
            };

            // The session is re-read on every drawer state change, but the list is rebuilt only
            // when the user's name differs from the one the list was built for.
            _drawerToggle.DrawerStateChanged += delegate
            {
                mUserSession = UserSession.getUserSession();
                mUserInfo = mUserSession.GetUserData();

                if (!mName.Equals(mUserSession.GetUserData().user.Name))
                {
                    updateDrawerItems(_drawerList, mUserInfo);
                    mName = mUserInfo.user.Name;
                }

                InvalidateOptionsMenu();

            };

            // Registering the toggle as the listener is what raises the three handlers above.
            _drawer.SetDrawerListener(_drawerToggle);

            // showHome sets this to true once the user reaches HOME.
            _drawer.Activated = false;
        }

        void updateDrawerItems(ListView drawerList, UserInfo userinfo)
        {
            // Row 0 is the user header with a remote image URL; rows 1 to 7 use dictionary labels,
            // so the list must be rebuilt when the language changes.
            items = new MenuItemData[] {
                    new MenuItemData(userinfo.user.Name, userinfo.user.ImageUrl, true),
                    new MenuItemData(LanguageConstants.getDictionary("Início"), "home_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Notificações"), "notification_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Compromissos"), "group_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Encerrados"), "group_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Meus Memes"), "my_memes_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Convidar amigos"), "invite_not_selected", false),
                    new MenuItemData(LanguageConstants.getDictionary("Configurações"), "config_not_selected", false),
                    };

            drawerList.Adapter = new MenuAdapter(this, items);
        }

        /// <summary>
        /// Rebuilds the drawer labels from the current dictionary and makes Android ask for the
        /// options menu again, for use after a language switch.
        /// </summary>
        public void updateLanguage()
        {
            updateDrawerItems(_drawerList, mUserInfo);
            this.InvalidateOptionsMenu();
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // Syncing after restore makes the drawer icon match whether the drawer is open.
            _drawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.menu = menu;
            // The two items are kept so checkMenu can change their visibility without rebuilding
            // the menu.
            MenuInflater.Inflate(Resource.Menu.OptionsMenu, this.menu);
            itemCreateCommit = menu.FindItem(Resource.Id.action_new_event);
            itemEditCommit = menu.FindItem(Resource.Id.action_edit_event);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The drawer toggle takes the home button first, so a tap there opens or closes the
            // drawer and goes no further.
            if (_drawerToggle.OnOptionsItemSelected(item))
                return true;

            if (item.ItemId == Resource.Id.action_new_event)
            {
                // The flag is set before advancing, so the creation screen built by the
                // NEWCOMMITMENTSTEP1 callback can read it.
                isCreatingNewCommitment = true;
                FSM.Advance(MainStates.NEWCOMMITMENTSTEP1);

                return true;
            }
            if (item.ItemId == Resource.Id.action_edit_event)
            {
                gotoEditEvent();

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Uses the same visibility rules as checkMenu, applied when the menu is rebuilt after
        /// InvalidateOptionsMenu.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if(menu.FindItem(Resource.Id.action_new_event) != null)
            {
                if (FSM.GetState() == MainStates.HOME)
                {
                    menu.FindItem(Resource.Id.action_new_event).SetVisible(true);
                }
                else
                {
                    menu.FindItem(Resource.Id.action_new_event).SetVisible(false);
                }
            }

            if (menu.FindItem(Resource.Id.action_edit_event) != null)
            {
                if (FSM.GetState() == MainStates.COMMITMENTBALANCE)
                {
                    if (editCommitmentIsVisible == false)
                    {
                        menu.FindItem(Resource.Id.action_edit_event).SetVisible(false);
                    }
                    else
                    {
                        menu.FindItem(Resource.Id.action_edit_event).SetVisible(true);
                    }
                }
                else
                {
                    menu.FindItem(Resource.Id.action_edit_event).SetVisible(false);
                }
            }

            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Only marks the drawer as stale; the rebuild happens in showHome.
        /// </summary>
        public void resetNavigationDrawer()
        {
            userHasChanged = true;
        }

        /// <summary>
        /// Uses AdvanceTo with an explicit callback, so any drawer row can be reached from any
        /// state even with no matching transition; rows 0 and 1 both lead to HOME.
        /// </summary>
        private void SelectItem(int position)
        {
            _drawerList.SetItemChecked(position, true);
            _drawer.CloseDrawer(_drawerList);
            lastScreenWasCreate = false;

            switch (position)
            {
                case 0:
                case 1:
                    FSM.AdvanceTo(MainStates.HOME, new Callback(showHome));
                    break;
                case 2:
                    FSM.AdvanceTo(MainStates.NOTIFICATION, new Callback(showNotificationsScreen));
                    break;
                case 3:
                    FSM.AdvanceTo(MainStates.GROUPCOMMIT, new Callback(showGroupCommit));
                    break;
                case 4:
                    FSM.AdvanceTo(MainStates.CLOSEDCOMMIT, new Callback(showClosedCommit));
                    break;
                case 5:
                    FSM.AdvanceTo(MainStates.MEMESGALLERY, new Callback(showMemeGallery));
                    break;
                case 6:
                    FSM.AdvanceTo(MainStates.INVITE, new Callback(showInvite));
                    break;
                case 7:
                    FSM.AdvanceTo(MainStates.SETTINGS, new Callback(showSettings));
                    break;
            }

            checkMenu();
        }

        /// <summary>
        /// New-commitment is shown only in HOME; edit is shown only in COMMITMENTBALANCE and only
        /// while editCommitmentIsVisible is true.
        /// </summary>
        public void checkMenu()
        {
            if (itemCreateCommit != null)
            {
                if (FSM.GetState() == MainStates.HOME)
                {
                    itemCreateCommit.SetVisible(true);
                }
                else
                {
                    itemCreateCommit.SetVisible(false);
                }
            }

            if (itemEditCommit != null)
            {
                if (FSM.GetState() == MainStates.COMMITMENTBALANCE)
                {
                    if (editCommitmentIsVisible == false)
                    {
                        itemEditCommit.SetVisible(false);
                    }
                    else
                    {
                        itemEditCommit.SetVisible(true);
                    }
                }
                else
                {
                    itemEditCommit.SetVisible(false);
                }
            }
        }

        /// <summary>
        /// Each AddTransition call pairs a from-state and a to-state with a callback that builds
        /// that screen, or with null where the code that advances also switches the screen itself.
        /// </summary>
        void initFSM()
        {
            FSM = new FiniteStateMachine<MainStates>(new Callback(backCallBackfunc));
            FSM.AddTransition(MainStates.LOADING, MainStates.LANDING, new Callback(showLanding));
            FSM.AddTransition(MainStates.LANDING, MainStates.FACEBOOK_LOGIN_START, new Callback(startFacebookLogin));

            // Login cancel returns here with a null callback, so no new landing fragment is built.
            FSM.AddTransition(MainStates.FACEBOOK_LOGIN_START, MainStates.LANDING, null);

            FSM.AddTransition(MainStates.FACEBOOK_LOGIN_START, MainStates.FACEBOOK_LOGIN_COMPLETE, new Callback(completedFacebookLogin));

            // After sign-in CHECKFRIENDSFORINVITE is an intermediate state whose callback chooses
            // tutorial, home or the invite prompt.
            FSM.AddTransition(MainStates.FACEBOOK_LOGIN_COMPLETE, MainStates.CHECKFRIENDSFORINVITE, new Callback(checkUserFriendsForInvite));
            FSM.AddTransition(MainStates.CHECKFRIENDSFORINVITE, MainStates.TUTORIAL, new Callback(showTutorial));
            FSM.AddTransition(MainStates.CHECKFRIENDSFORINVITE, MainStates.HOME, new Callback(showHome));

            FSM.AddTransition(MainStates.TUTORIAL, MainStates.CHECKFRIENDSFORINVITE, new Callback(checkUserFriendsForInvite));


            FSM.AddTransition(MainStates.HOME, MainStates.COMMITMENTBALANCE, new Callback(showCommitmentBalance));
            FSM.AddTransition(MainStates.HOME, MainStates.FRIENDPROFILE, new Callback(showFriendProfile));
            FSM.AddTransition(MainStates.PROFILE, MainStates.FRIENDPROFILE, new Callback(showFriendProfile));

            FSM.AddTransition(MainStates.HOME, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.REMINDERSELECTION, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.REMINDERMEME, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.PROFILE, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.FRIENDPROFILE, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.NOTIFICATION, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.GROUPCOMMIT, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.CLOSEDCOMMIT, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.MEMESGALLERY, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.GROUPCOMMIT, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.SETTINGS, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));
            FSM.AddTransition(MainStates.INVITE, MainStates.NEWCOMMITMENTSTEP1, new Callback(showNewCommitment));

            FSM.AddTransition(MainStates.SETTINGS, MainStates.LANDING, new Callback(showLanding));
            FSM.AddTransition(MainStates.PAYMENTCHECK, MainStates.MEMEFRIENDSELECTION, new Callback(showMemeGalleryTypeSeletion));


            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHPAY, MainStates.HOME, new Callback(showHome));
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHOUTPAY, MainStates.HOME, new Callback(showHome));
            // The creation-form steps use null callbacks because createCommitmentdataInputwithPay
            // and createCommitmentdataInputwithoutPay switch screens themselves after advancing.
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEP1, MainStates.NEWCOMMITMENTSTEPWITHPAY, null);
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEP1, MainStates.NEWCOMMITMENTSTEPWITHOUTPAY, null);
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEP1, MainStates.NEWCOMMITMENTSTEPCHOOSE, null);
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPCHOOSE, MainStates.NEWCOMMITMENTSTEPWITHPAY, null);
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPCHOOSE, MainStates.NEWCOMMITMENTSTEPWITHOUTPAY, null);
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHPAY, MainStates.NEWCOMMITMENTSTEPEXPENSES, new Callback(showNewExpenseList));
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPEXPENSES, MainStates.NEWCOMMITMENTSTEPEXPENSECELL, new Callback(showNewExpenseCell));
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPEXPENSECELL, MainStates.NEWCOMMITMENTSTEPEXPENSES, new Callback(showNewExpenseList));
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHPAY, MainStates.COMMITMENTBALANCE, null);

            // Editing steps have no callbacks; editCommitmentdataInput and
            // showEditCommitmentFriends advance first and then show their own fragments.
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.EDITCOMMITMENTS, null);
            FSM.AddTransition(MainStates.EDITCOMMITMENTS, MainStates.EDITCOMMITMENTSFRIENDS, null);
            FSM.AddTransition(MainStates.EDITCOMMITMENTS, MainStates.NEWCOMMITMENTSTEPEXPENSES, null);
            FSM.AddTransition(MainStates.EDITCOMMITMENTS, MainStates.COMMITMENTBALANCE, null);

            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHOUTPAY, MainStates.ITEMCOMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.NOTIFICATION, MainStates.COMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.NOTIFICATION, MainStates.ITEMCOMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.NOTIFICATION, MainStates.MEMESGALLERY, new Callback(showMemeGallery));
            FSM.AddTransition(MainStates.GROUPCOMMIT, MainStates.ITEMCOMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.GROUPCOMMIT, MainStates.COMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.CLOSEDCOMMIT, MainStates.COMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.PAYMENTCHECK, MainStates.REMINDERMEME, new Callback(showReminderMeme));
            FSM.AddTransition(MainStates.FRIENDPROFILE, MainStates.COMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.FRIENDPROFILE, MainStates.ITEMCOMMITMENTBALANCE, null);
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.FRIENDPROFILE, new Callback(showFriendProfile));
            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.FRIENDPROFILE, new Callback(showFriendProfile));

            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.MEMEFRIENDSELECTION, null);
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEPWITHPAY, null);
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEP1, null);
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.HOME, new Callback(showHome));
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.SELECTFROMGALLERYORSUGESTION, new Callback(showMemeGalleryTypeSeletion));
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.PAYMENTCHECK, null);
            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.REMINDERMEME, new Callback(showReminderMeme));

            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.EDITCOMMITMENTSFRIENDS, null);
            FSM.AddTransition(MainStates.EDITCOMMITMENTSFRIENDS, MainStates.EDITCOMMITMENTS, null);

            FSM.AddTransition(MainStates.COMMITMENTBALANCE, MainStates.HOME, new Callback(showHome));

            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEPWITHPAY, null);
            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.NEWCOMMITMENTSTEP1, null);
            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.REMINDERMEME, new Callback(showReminderMeme));
            FSM.AddTransition(MainStates.NEWCOMMITMENTSTEPWITHPAY, MainStates.REMINDERMEME, new Callback(showReminderMeme));

            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.SELECTFROMGALLERYORSUGESTION, new Callback(showMemeGalleryTypeSeletion));
            FSM.AddTransition(MainStates.ITEMCOMMITMENTBALANCE, MainStates.PAYMENTCHECK, null);

            FSM.AddTransition(MainStates.MEMEFRIENDSELECTION, MainStates.REMINDERMEME, new Callback(showReminderMeme));


            FSM.AddTransition(MainStates.REMINDERMEME, MainStates.SAVEMEME, new Callback(showSaveMeme));

            
            FSM.AddTransition(MainStates.SAVEMEME, MainStates.HOME, new Callback(showHome));

            FSM.AddTransition(MainStates.MEMESGALLERY, MainStates.SHAREMEME, new Callback(showShareMeme));
            FSM.AddTransition(MainStates.SHAREMEME, MainStates.MEMESHAREFRIENDSELECTIONFROMGALLERY, new Callback(showMemeShareFromGallery));

            
            FSM.AddTransition(MainStates.SETTINGS, MainStates.FACEBOOK_LOGOUT, new Callback(showLogout));

            FSM.AddTransition(MainStates.HOME, MainStates.TUTORIAL, new Callback(showTutorial));
            FSM.AddTransition(MainStates.TUTORIAL, MainStates.HOME, new Callback(showHome));
            FSM.AddTransition(MainStates.TUTORIAL, MainStates.CHECKFRIENDSFORINVITE, new Callback(checkUserFriendsForInvite));

            //meme suggestion
            FSM.AddTransition(MainStates.REMINDERMEME, MainStates.SELECTFROMGALLERYORSUGESTION, new Callback(showMemeGalleryTypeSeletion));
            FSM.AddTransition(MainStates.SELECTFROMGALLERYORSUGESTION, MainStates.REMINDERMEME, new Callback(showReminderMeme));
            FSM.AddTransition(MainStates.SELECTFROMGALLERYORSUGESTION, MainStates.SELECTFROMSUGGESTION, new Callback(showMemeSuggestionGallery));
            // Null here because placeSelectedMemeOnScreen builds the editor with the chosen
            // suggestion and shows it after advancing.
            FSM.AddTransition(MainStates.SELECTFROMSUGGESTION, MainStates.REMINDERMEME, null);

            //invite
            FSM.AddTransition(MainStates.SETTINGS, MainStates.INVITE, new Callback(showInvite));

            //about
            FSM.AddTransition(MainStates.SETTINGS, MainStates.ABOUT, new Callback(showAbout));

            //privacy
            FSM.AddTransition(MainStates.SETTINGS, MainStates.PRIVACY, new Callback(showPrivacy));

            //Terms
            FSM.AddTransition(MainStates.SETTINGS, MainStates.TERMS, new Callback(showTerms));

            // initial state
            FSM.Initialise(MainStates.LOADING);
        }

        /*
         * 
         * Screen States
         * 
         */ 

        private void showLanding()
        {
            // Landing is shown as root, so back from it closes the activity and no earlier screen
            // remains beneath it.
            ActionBar.Hide();

            var landingFrag = new LandingPageFragment();
            // Both login events advance to FACEBOOK_LOGIN_START; they differ only in the backLand
            // value the login fragment receives.
            landingFrag.LoginStarted += () => landingCompleted();
            landingFrag.LoginTryStarted += () => landingTryStartLogin();

            SwitchScreens(landingFrag, true, true);
        }

        /// <summary>
        /// Set by the two landing handlers just before advancing, and copied into the login
        /// fragment by startFacebookLogin.
        /// </summary>
        bool backLand = false;

        public void landingCompleted()
        {
            backLand = false;
            FSM.Advance(MainStates.FACEBOOK_LOGIN_START);
        }

        public void landingTryStartLogin()
        {
            backLand = true;
            FSM.Advance(MainStates.FACEBOOK_LOGIN_START);
        }

        public void loginCancelled()
        {
            FSM.Advance(MainStates.LANDING);
        }

        public void loginCompleted()
        {
            FSM.Advance(MainStates.FACEBOOK_LOGIN_COMPLETE);
        }

        private void startFacebookLogin()
        {
            var fbLoginFrag = new FacebookLoginFragment();
            fbLoginFrag.backToLand = backLand;
            fbLoginFrag.loginCancelled += () => loginCancelled();
            fbLoginFrag.LoginCompleted += () => loginCompleted();

            SwitchScreens(fbLoginFrag, true, false);
        }

        /// <summary>
        /// Runs as the callback into FACEBOOK_LOGIN_COMPLETE and moves straight on, so that state
        /// never shows a screen of its own.
        /// </summary>
        private void completedFacebookLogin()
        {
            FSM.Advance(MainStates.CHECKFRIENDSFORINVITE);
        }

        private void checkUserFriendsForInvite()
        {
            // The tutorial comes first; recordUserTutorialComplete sets tutorialCompleted and
            // returns here, so the second pass takes the else branch.
            if (tutorialCompleted == false)
            {
                FSM.Advance(MainStates.TUTORIAL);
            }
            else
            {
                var session = UserSession.getUserSession();
                // Example: with one friend the invite prompt is shown; with two or more the user
                // goes to HOME.
                if (session.userFriends.Friends.Count > 1)
                {
                    //advance FSM instead of home showscreens, because we are not sure it was checked from login as well as from tutorial and so, the FSM is not set correctly
                    FSM.Advance(MainStates.HOME);
                }
                else
                {
                    // The prompt is shown without leaving CHECKFRIENDSFORINVITE; its event jumps
                    // to INVITE with AdvanceTo, since no such transition is registered.
                    var fragment = new InviteFriendsFragment();
                    fragment.goToInvite += () => FSM.AdvanceTo(MainStates.INVITE, new Callback(showInvite));
                    SwitchScreens(fragment, true, false);
                }
            }
        }
        
        private void showHome()
        {
            // The tutorial locks the drawer closed; HOME unlocks it.
            _drawer.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);


            var homeFrag = new HomeFragment();
            // The handler reads the fragment's userId and userCommitments when the click happens,
            // so it passes the values current at that moment.
            homeFrag.userClicked += () => commitmentClickedAtHome(homeFrag.userId, homeFrag.userCommitments);

            

            _drawer.Activated = true;

            ActionBar.Show();

            // HOME is shown as root, clearing the back stack left by login, tutorial or the
            // creation screens.
            SwitchScreens(homeFrag, true, true);
            
            // The drawer is rebuilt only after a logout or resetNavigationDrawer, so a new user
            // sees their own name and picture.
            if (userHasChanged)
            {
                mUserSession = UserSession.getUserSession();
                mUserInfo = mUserSession.GetUserData();


                updateDrawerItems(_drawerList, mUserInfo);
                
                ((MenuAdapter)_drawerList.Adapter).NotifyDataSetChanged();

                userHasChanged = false;
            }
        }

        private void showTutorial()
        {
            var tutorialFragment = new TutorialFragment();

            // Locking keeps the drawer closed for the whole tutorial; showHome and
            // recordUserTutorialComplete unlock it.
            _drawer.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);

            tutorialFragment.tutorialFinished += () => recordUserTutorialComplete();
            SwitchScreens(tutorialFragment, true, false);
        }

        private void recordUserTutorialComplete()
        {
            //Advance FSM and remove flags from drawer
            editor.PutBoolean("tutorial_completed", true);
            // Apply saves the preference asynchronously; the field set next takes effect at once
            // for this run.
            editor.Apply();
            tutorialCompleted = true;

            _drawer.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);

            FSM.Advance(MainStates.CHECKFRIENDSFORINVITE);
        }

        private void commitmentClickedAtHome(String id, List<Commitment> cList)
        {
            // Both values are stored before the Advance because showFriendProfile, run as the
            // transition's callback, reads them.
            userSelectedIdAtHome = id;
            commitmentListAtHome = cList;
            FSM.Advance(MainStates.FRIENDPROFILE);
        }

        private void showFriendProfile()
        {
            var friendProfileFragment = new FriendProfileFragment();

            friendProfileFragment.friendId = userSelectedIdAtHome;
            friendProfileFragment.friendCommitmentList = commitmentListAtHome;

            SwitchScreens(friendProfileFragment, true, false);
        }

        /// <summary>
        /// Downloads the whole image synchronously and decodes it; the result is null when the
        /// download returns no bytes or when BitmapFactory cannot decode them, and download
        /// exceptions reach the caller.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }

        private void showProfile()
        {
            var userProfileFrag = new UserProfileFragment();
            userProfileFrag.userWithDebt = userWithDebt;
            // Stores into the same fields as the home click handler, so FRIENDPROFILE is shown the
            // same way from either screen.
            userProfileFrag.userClicked += () => commitmentClickedAtProfile(userProfileFrag.userId, userProfileFrag.userCommitments);
            SwitchScreens(userProfileFrag, true, false);
        }

        private void commitmentClickedAtProfile(String id, List<Commitment> cList)
        {
            userSelectedIdAtHome = id;
            commitmentListAtHome = cList;
            FSM.Advance(MainStates.FRIENDPROFILE);
        }

        private void showGroupCommit()
        {
            var groupCommitFrag = new GroupCommitmentListFragment();
            SwitchScreens(groupCommitFrag, true, false);
        }
        private void showInvite()
        {
            var inviteUserFrag = new InviteUserFragment();
            SwitchScreens(inviteUserFrag, true, false);
        }

        private void showSettings()
        {
            var settingsFrag = new SettingsFragment();

            // Logout clears WebView cookies, marks the drawer stale for the next user, and follows
            // SETTINGS to LANDING, which shows landing as root.
            settingsFrag.FacebookLogout += () =>
            {
                CookieManager.Instance.RemoveAllCookie();
                userHasChanged = true;
                FSM.Advance(MainStates.LANDING);                
            };

            SwitchScreens(settingsFrag, true, false);
        }

        private void showLogout()
        {
            var logoutFrag = new FacebookLogoutFragment();
            SwitchScreens(logoutFrag, true, false);
        }

        private void showCommitmentBalance()
        {
            // The balance screen is built with no commitment here.
            var commitmentBalanceFrag = new CommitmentBalanceFragment((Commitment)null);
            commitmentBalanceFrag.remindFriend += () => FSM.Advance(MainStates.REMINDERSELECTION);

            SwitchScreens(commitmentBalanceFrag, true, false);
        }

        private void showNewCommitment()
        {
            var createCommitFrag = new CreateCommitmentFragment(null, null);
            SwitchScreens(createCommitFrag, true, false);
        }

        /// <summary>
        /// Advances first and then switches screens, since the transition into
        /// EDITCOMMITMENTSFRIENDS carries no callback.
        /// </summary>
        public void showEditCommitmentFriends(Commitment mCommitment)
        {
            var editCommitFriendsFragment = new EditCommitmentFriendsFragment(mCommitment, null);
            FSM.Advance(MainStates.EDITCOMMITMENTSFRIENDS);
            SwitchScreens(editCommitFriendsFragment, true, false);
        }

        private void showNewCommitmentDataInput()
        {

        }

        private void showClosedCommit()
        {
            var closedCommitFrag = new ClosedGroupCommitmentListFragment();
            SwitchScreens(closedCommitFrag, true, false);
        }

        private void returnToHomeAfterMemeShare()
        {
            FSM.AdvanceTo(MainStates.HOME, new Callback(showHome));
        }

        string memeShareURL;
        string memeDeleteId;

        private void showMemeGallery()
        {
            var memeGall = new MemeGalleryFragment();
            // The URL and id are stored before the Advance because showShareMeme, run as its
            // callback, reads them; showMemeShareFromGallery reads the URL again later.
            memeGall.selectFriendsToShare += () => { memeShareURL = memeGall.urlImage; memeDeleteId = memeGall.memeId; FSM.Advance(MainStates.SHAREMEME); };
            SwitchScreens(memeGall, true, false);
        }

        private void showShareMeme()
        {
            var shareImageFrag = new ShareImageMemeFragment(memeShareURL, memeDeleteId);
            shareImageFrag.shareImage += () => FSM.Advance(MainStates.MEMESHAREFRIENDSELECTIONFROMGALLERY);

            SwitchScreens(shareImageFrag, true, false);

        }

        private void showMemeShareFromGallery()
        {
            var memeShareFriendFrag = new MemeShareFriendSelectionFragment(memeShareURL);
            SwitchScreens(memeShareFriendFrag, true, false);
        }

        /*
         * 
         * Notification Screen
         * 
         */

        private void showNotificationsScreen()
        {
            var notificationFrag = new NotificationsFragment();

            notificationFrag.onNotificationConsumed += () => checkCurrentAction();

            SwitchScreens(notificationFrag, true, false);
        }

        private void checkCurrentAction()
        {
        }

        /*
         * 
         * Meme Generation Screens
         * 
         */


        private void showMemeGalleryTypeSeletion()
        {
            var memeTypeGallerySelection = new ChooseMemeGalleryTypeFragment();
            // The device choice goes to the meme editor, which offers its own device picker; the
            // suggestion choice goes to the suggestion gallery.
            memeTypeGallerySelection.chooseFromDevice += () => FSM.Advance(MainStates.REMINDERMEME);
            memeTypeGallerySelection.chooseFromSuggestion += () => FSM.Advance(MainStates.SELECTFROMSUGGESTION);
            SwitchScreens(memeTypeGallerySelection, true, false);
        }

        private void showMemeSuggestionGallery()
        {
            // Kept in a field so placeSelectedMemeOnScreen can read the selected image and text
            // ids when its event fires.
            memeSuggestionFrag = new MemeSuggestionFragment();
            memeSuggestionFrag.onImageSelected += () => placeSelectedMemeOnScreen();
            SwitchScreens(memeSuggestionFrag, true, false);
        }

        private void placeSelectedMemeOnScreen()
        {
            // Replaces the shared editor, so showSaveMeme and OnActivityResult use this one from
            // now on.
            memeGenerator = new MemeGeneratorFragment();

            //Call meme preselected
            memeGenerator.setImageResource(memeSuggestionFrag.selectedImageId, memeSuggestionFrag.selectedTextId);

            //Put on Callbackk
            memeGenerator.createNewMeme += () => FSM.Advance(MainStates.SAVEMEME);

            // The Advance comes before SwitchScreens so the menu update inside SwitchScreens sees
            // REMINDERMEME.
            FSM.Advance(MainStates.REMINDERMEME);
            SwitchScreens(memeGenerator, true, false);
        }

        private void showReminderMeme()
        {
            memeGenerator = new MemeGeneratorFragment();
            // The editor's device-image request ends in OnActivityResult, which passes the picked
            // image to this same memeGenerator instance.
            memeGenerator.selectImageForMeme += () => getImageForMeme();
            memeGenerator.createNewMeme += () => FSM.Advance(MainStates.SAVEMEME);
            SwitchScreens(memeGenerator, true, false);
        }

        private void showSaveMeme()
        {
            var imageMemeFrag = new ImageMemeFragment();

            // Reads the canvas and bitmap from the most recent editor, which is the one whose
            // create event led here.
            imageMemeFrag.canvas = memeGenerator.canvas;
            imageMemeFrag.bmp = memeGenerator.bmp;

            SwitchScreens(imageMemeFrag, true, false);
        }


        /****** SETTINGS SCREENS ********/

        private void showAbout()
        {
            var aboutFrag = new AboutFragment();
            SwitchScreens(aboutFrag, true, false);
        }

        private void showPrivacy()
        {
            var privacyFrag = new PrivacyFragment();
            SwitchScreens(privacyFrag, true, false);
        }

        private void showTerms()
        {
            var termsFrag = new TermsFragment();
            SwitchScreens(termsFrag, true, false);
        }


        /* Methods to access FSM from fragment */

        public void FSMAdvanceToFromFragment(MainStates state)
        {
            FSM.Advance(state);

            checkMenu();

            System.Console.WriteLine("ADVANCE TO STATE IS = " + FSM.GetState());
            System.Console.WriteLine("ADVANCE TO PREVIOUS STATE IS = " + FSM.GetPrevState());
        }

        /// <summary>
        /// Pops one state and then updates the menu items for whatever state is now current.
        /// </summary>
        public void FSMBackFromFragment()
        {
            System.Console.WriteLine("BACK TO STATE IS = " + FSM.GetState());
            System.Console.WriteLine("BACK TO PREVIOUS STATE = " + FSM.GetPrevState());

            FSM.Back();
            checkMenu();
        }

        /// <summary>
        /// Jumps to a state with the given callback; the menu is not updated here.
        /// </summary>
        public void FSMAdvanceTo(MainStates state, Callback cb)
        {
            FSM.AdvanceTo(state, cb);
        }

        private void showNewExpenseList()
        {
            System.Console.WriteLine("SHOULD BE DISPLAYING LIST OF COMMITMENT EXPENSE HERE!");
        }

        private void showNewExpenseCell()
        {
            
        }

        /// <summary>
        /// Both fragment events read the fragment's own fields when they fire; the expense event
        /// passes its args bundle to createExpenseListForUserScreen.
        /// </summary>
        public void editCommitmentdataInput(Commitment mCommitment)
        {
            var editCommitmentDataInputFrag = new EditCommitmentDataInputFragment(mCommitment);

            editCommitmentDataInputFrag.selectImageForCommitment += () => getImageForCommitment();
            editCommitmentDataInputFrag.selectFriendForExpense += () => createExpenseListForUserScreen(editCommitmentDataInputFrag.args);

            // Advance goes before SwitchScreens so the menu update inside SwitchScreens sees
            // EDITCOMMITMENTS.
            FSM.Advance(MainStates.EDITCOMMITMENTS);

            SwitchScreens(editCommitmentDataInputFrag, true, false);
        }

        /// <summary>
        /// The item editor reuses the create-without-pay fragment and state, so OnActivityResult
        /// treats a picked image as a commitment image.
        /// </summary>
        public void editItemCommitmentdataInput(ItemCommitment mItemCommitment)
        {
            var editItemCommitmentDataInputFrag = new CreateItemCommitmentDataInputFragment(mItemCommitment);

            editItemCommitmentDataInputFrag.selectImageForCommitment += () => getImageForCommitment();

            FSM.Advance(MainStates.NEWCOMMITMENTSTEPWITHOUTPAY);

            SwitchScreens(editItemCommitmentDataInputFrag, true, false);
        }

        /// <summary>
        /// Builds the paid-commitment form with no existing commitment and moves to
        /// NEWCOMMITMENTSTEPWITHPAY, whose registered transitions carry no callback, so the screen
        /// is shown here.
        /// </summary>
        public void createCommitmentdataInputwithPay()
        {
            var createCommitmenDataInputFrag = new CreateCommitmentDataInputFragment(null);

            createCommitmenDataInputFrag.selectImageForCommitment += () => getImageForCommitment();
            createCommitmenDataInputFrag.selectFriendForExpense += () => createExpenseListForUserScreen(createCommitmenDataInputFrag.args);

            FSM.Advance(MainStates.NEWCOMMITMENTSTEPWITHPAY);

            SwitchScreens(createCommitmenDataInputFrag, true, false);
        }

        public void createCommitmentdataInputwithoutPay()
        {
            var createItemCommitmenDataInputFrag = new CreateItemCommitmentDataInputFragment(null);

            createItemCommitmenDataInputFrag.selectImageForCommitment += () => getImageForCommitment();

            FSM.Advance(MainStates.NEWCOMMITMENTSTEPWITHOUTPAY);

            SwitchScreens(createItemCommitmenDataInputFrag, true, false);
        }

        /// <summary>
        /// The caller's bundle becomes the expense list's Arguments unchanged.
        /// </summary>
        public void createExpenseListForUserScreen(Bundle args)
        {
            var createCommitmentExpenseListFrag = new CreateCommitmentExpenseListFragment();
            createCommitmentExpenseListFrag.Arguments = args;

            FSM.Advance(MainStates.NEWCOMMITMENTSTEPEXPENSES);

            SwitchScreens(createCommitmentExpenseListFrag, true, false);
        }


        /**** PICK Image From Device ****/

        private void getImageForMeme()
        {
            // Returns unless in REMINDERMEME, the only state in which OnActivityResult hands the
            // picked image to memeGenerator.
            if (FSM.GetState() != MainStates.REMINDERMEME)
                return;

            Intent = new Intent();
            Intent.SetType("image/*");
            Intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(Intent, "Select Picture"), PickImageId);
        }

        /// <summary>
        /// Opens the same system chooser as getImageForMeme; OnActivityResult stores the result in
        /// the session when the state is one of the commitment screens.
        /// </summary>
        public void getImageForCommitment()
        {
            Intent = new Intent();
            Intent.SetType("image/*");
            Intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(Intent, "Select Picture"), PickImageId);
        }


        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if ((requestCode == PickImageId) && (resultCode == Result.Ok) && (data != null))
            {
                Android.Net.Uri uri = data.Data;

                // The state at the time the picker returns decides the target: commitment screens
                // store the image in the session, REMINDERMEME passes it to the editor, and any
                // other state ignores it.
                if (FSM.GetState() == MainStates.COMMITMENTBALANCE ||
                    FSM.GetState() == MainStates.NEWCOMMITMENTSTEPWITHPAY ||
                    FSM.GetState() == MainStates.NEWCOMMITMENTSTEPWITHOUTPAY ||
                    FSM.GetState() == MainStates.NEWCOMMITMENTSTEPEXPENSES ||
                    FSM.GetState() == MainStates.NEWCOMMITMENTSTEP1 ||
                    FSM.GetState() == MainStates.EDITCOMMITMENTS)
                {
                    UserSession.getUserSession().setImageStatus(true);
                    UserSession.getUserSession().setImage(uri);
                }
                else if (FSM.GetState() == MainStates.REMINDERMEME)
                {
                    memeGenerator.setImage(uri);
                }

                string fileName = GetPathToImage(uri);
                Toast.MakeText(this, fileName, ToastLength.Long);
            }
            else
            {
                // A cancelled pick, a different request code or missing data all mark the session
                // as having no image.
                UserSession.getUserSession().setImageStatus(false);
            }
        }

        /// <summary>
        /// Looks up the picked image's file path through the media data column; the result is null
        /// when that column is missing.
        /// </summary>
        private string GetPathToImage(Android.Net.Uri uri)
        {
            string path = null;
            string[] projection = new [] {MediaStore.Images.Media.InterfaceConsts.Data};

            // ManagedQuery returns null when the provider cannot be queried, and the path is then
            // null; so it is for content providers without a data column.
            using (var cursor = ManagedQuery(uri, projection, null, null, null))
            {
                if (cursor != null)
                {
                    int columnIndex = cursor.GetColumnIndex(MediaStore.Images.Media.InterfaceConsts.Data);
                    // Only the first row is read; a Uri for a single image yields one row.
                    cursor.MoveToFirst();
                    path = columnIndex < 0 ? null : cursor.GetString(columnIndex);
                }
            }

            return path;
        }
    }
}
