/*
 * Collects a commitment's name, date, picture and the split of friends into two lists, either for
 * a new commitment or for one being edited, then submits it through the user session and moves to
 * the balance screen. OnCreateView builds the two friend lists and stores them in the shared
 * OwnerAndDebtorLists singleton. Both list adapters and the submit handler then work on those same
 * list objects. The date comes from a picker dialog whose callback, OnDateSet, accepts only today
 * or later. The picture is requested through the selectImageForCommitment event, and OnResume
 * shows it from the session's currentCommitmentUri. myTextWatcher separately reformats typed
 * digits into a dd/mm/yyyy mask.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Android.App;
using Android.Support.V4.View;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Media;
using Android.Provider;
using Android.Graphics;
using Android.Database;
using Android.Content.PM;
using Android.Net;
using Android.Util;
using Android.Text;


using MireZa;
using MireZa.BL.Session;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using AndroidHUD;


namespace NorreNex{
	public class CreateItemCommitmentDataInputFragment : Fragment, DatePickerDialog.IOnDateSetListener
	{
	
		public  View currentView;
		private ImageView _imageView;
		CreateNewItemCommitment newItemCommitmentInstance;
		ItemCommitment mItemCommitment;
		/// <summary>
		/// Set when the user taps the image to pick a new one and cleared after submit. While it is
		/// true, OnResume shows the picked bitmap instead of reloading the stored URL.
		/// </summary>
		bool isCreated;
		DateTime date;
		const int DATE_DIALOG_ID = 0;

		/// <summary>
		/// Points at the most recently constructed fragment; each constructor call overwrites it.
		/// </summary>
		public static CreateItemCommitmentDataInputFragment instance;
		ListView pagantesListView;
		ListView recebedoresListView;
		ItemCommitmentOwnersListAdapter PagantesAdapter;
		ItemCommitmentDebtorsListAdapter RecebedoresAdapter;
		AutoCompleteTextView mEventName;
		AutoCompleteTextView mEventData { get; set; }

		/// <summary>
		/// Keeps one touch gesture from opening more than one date picker; OnDateSet clears it on
		/// both of its outcomes.
		/// </summary>
		public bool dialogOpened;

		public event Action selectImageForCommitment = delegate {};

		/// <summary>
		/// True when the constructor received a commitment. At submit, it stops the default picture
		/// from replacing the one already shown.
		/// </summary>
		private bool isEditingCommitment;
		private string commitmentId;

		/// <summary>
		/// Bitmap decoded from the picked image URI, kept so that OnResume decodes it only once. It
		/// is cleared when the image is tapped and after a submit.
		/// </summary>
		private Bitmap bmp;

		/// <summary>
		/// A null commitment means a new one is being created; a non-null one opens the screen for
		/// editing it.
		/// </summary>
		public CreateItemCommitmentDataInputFragment(ItemCommitment commitment){
			this.mItemCommitment = commitment;
			this.isCreated = false;
			instance = this;

			if(commitment != null){
				this.isEditingCommitment = true;
			}else{
				this.isEditingCommitment = false;
			}
		}

		/// <summary>
		/// Called by the picker that the date field's touch handler shows. The picker's month is
		/// zero-based, hence the +1. The year, month and day cascade accepts any date on or after
		/// today: with today 10/06/2030, both 10/06/2030 and 01/07/2030 pass, but 09/06/2030 raises
		/// the alert and leaves the text field unchanged.
		/// </summary>
		public void OnDateSet (DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			DateTime newDate = new DateTime(year, monthOfYear+1, dayOfMonth);
			DateTime atualDate = DateTime.Now.ToLocalTime();
			date = newDate.Date;
			bool isOk = false;
			string dateString = "";
			if(date.Year > atualDate.Year){
				isOk = true;
			}else if(date.Year == atualDate.Year){
				if(date.Month > atualDate.Month){
					isOk = true;
				}else if(date.Month == atualDate.Month){
					if(date.Day >= atualDate.Day){
						isOk = true;
					}
				}
			}

			if(isOk){
				// Day and month are zero-padded to two digits, so 5 March 2030 becomes 05/03/2030,
				// which is the text later submitted as the commitment's Date.
				string day = date.Day.ToString();
				if(day.Length == 1){
					day = "0"+day;
				}
				string month = date.Month.ToString();
				if(month.Length == 1){
					month = "0"+month;
				}
				dateString = day + "/" + month + "/" + date.Year.ToString();
				mEventData.Text = dateString;
				// dialogOpened is cleared on both paths so that the next touch can open the picker
				// again.
				dialogOpened = false;
			}else{
				dialogOpened = false;

				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);
				Android.App.AlertDialog alertDialog = alert.Create();
				alertDialog.SetTitle(LanguageConstants.getDictionary("Alerta"));
				alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alertDialog.SetMessage(LanguageConstants.getDictionary("A data selecionada é menor do que a data atual, só é possivel criar compromissos para datas futuras, por favor altere a data e continue."));
				alertDialog.SetButton("Ok", (s, ev) =>
					{
						alertDialog.Dismiss();
					});

				alertDialog.Show();
			}

			

		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		/// <summary>
		/// Every call rebuilds the owner and debtor lists from scratch, then binds both adapters
		/// and the click handlers to them.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.dialogOpened = false;
            currentView = inflater.Inflate(Resource.Layout.criar_compromisso_dados, null);

            Button mCreateEventBtn = currentView.FindViewById<Button>(Resource.Id.text_view_cabec_compromisso);
		
			TextView nameField = currentView.FindViewById<TextView> (Resource.Id.text_view_nome);
			TextView dateField = currentView.FindViewById<TextView> (Resource.Id.text_view_data);
			TextView pagantesField = currentView.FindViewById<TextView> (Resource.Id.text_view_esquerda);
			TextView recebedoresField = currentView.FindViewById<TextView> (Resource.Id.text_view_direita);
			mEventName = currentView.FindViewById<AutoCompleteTextView>(Resource.Id.edittext_nome_compromisso);
			mEventData = currentView.FindViewById <AutoCompleteTextView>(Resource.Id.edittext_data_compromisso);
			_imageView = currentView.FindViewById<ImageView> (Resource.Id.imageview_commitment_image);

			// selectedFriends is the session's selection for this commitment. It filters the
			// edited commitment's ids, and it also supplies the friends added as debtors further
			// down.
			UserSession userSession = UserSession.getUserSession ();
			List<UserFriend> selectedFriends = userSession.userFriends.SelectedFriendsForCommitment;
			List<UserFriend> remainingFriends = new List<UserFriend> ();
			List<UserFriend> OwnersList = new List<UserFriend> ();
			List<UserFriend> DebtorsList = new List<UserFriend>();
			// The current user as a friend entry. A new commitment starts with it as the only
			// owner, and it becomes the Admin at submit.
			UserFriend you = userSession.getUserFriend (userSession.userInfo.id);

			pagantesListView = currentView.FindViewById<ListView>(Resource.Id.listview_left);
			recebedoresListView = currentView.FindViewById<ListView>(Resource.Id.listview_right);

			mCreateEventBtn.Text = LanguageConstants.getDictionary ("Criar Compromisso");
			nameField.Text = LanguageConstants.getDictionary ("Nome");
			dateField.Text = LanguageConstants.getDictionary ("Data");
			pagantesField.Text = LanguageConstants.getDictionary ("Pagantes");
			recebedoresField.Text = LanguageConstants.getDictionary ("Recebedores");


			// Editing requires a non-empty id. A commitment with a null or empty id takes neither
			// branch, so the singleton lists keep whatever they held before.
			if (mItemCommitment != null) {
				if(mItemCommitment.id != "" && mItemCommitment.id != null){
					
			    // Kept so that the commitment rebuilt at submit carries the same id.
			    this.commitmentId = this.mItemCommitment.id;
				newItemCommitmentInstance = new CreateNewItemCommitment ();
				newItemCommitmentInstance.newItemCommitment = new ItemCommitment ();
				newItemCommitmentInstance.newItemCommitment = this.mItemCommitment;

				this.mEventName.Text = newItemCommitmentInstance.newItemCommitment.Name;
				this.mEventData.Text = newItemCommitmentInstance.newItemCommitment.Date;

				
				// An owner id is kept only if it appears both in selectedFriends and in the
				// session's Friends. The Contains check stops a friend from being added twice when
				// an id repeats.
				foreach (string owner in newItemCommitmentInstance.newItemCommitment.ownerList) {
					
					foreach (UserFriend selectedFriend in selectedFriends) {
						if (selectedFriend.id == owner) {
							
							foreach (UserFriend friend in userSession.userFriends.Friends) {
                                if (owner == friend.id && !OwnersList.Contains(friend)) {
									OwnersList.Add (friend);
								}
							}
						}
                        
					}
				}
				// Debtor ids are filtered by the same two rules as owner ids.
				foreach (string debtor in newItemCommitmentInstance.newItemCommitment.debtorList) {
					
					foreach (UserFriend selectedFriend in selectedFriends) {
						if (selectedFriend.id == debtor) {
							
							foreach (UserFriend friend in userSession.userFriends.Friends) {
								if (debtor == friend.id && !DebtorsList.Contains (friend)) {
									DebtorsList.Add (friend);
								}
							}
						}
                        
					}
				}

				// The singleton receives these very list objects. The friends appended to
				// DebtorsList below, and later moves made by the adapters, therefore show up in
				// the same lists the submit handler reads.
				SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList = OwnersList;
				SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList = DebtorsList;

                string url = newItemCommitmentInstance.newItemCommitment.ImageUrl;

                string currentUrl;

                // A missing address, or one shorter than 5 characters, gives no picture.
                if (url == null || url.Length < 5)
                {
                    currentUrl = "";
                }
                else if (url.Substring(0, 5) == "https")
                {
                    currentUrl = url;
                }
                else if (url.Substring(0, 4) == "http")
                {
                    currentUrl = "https" + url.Substring(4);
                }
                else
                {
                    currentUrl = "https://" + url.Substring(2);
                }

                    UrlImageViewHelper.SetUrlDrawable(_imageView, currentUrl, true);
				}
            }else{
				// A new commitment shows the default picture and starts with the current user as
				// the sole owner and no debtors.
				_imageView.SetImageResource (Resource.Drawable.defaultcompromisso);

				date = DateTime.Today;

				remainingFriends.Remove (you);
				OwnersList.Add (you);
				SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList = OwnersList;
				SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList = DebtorsList;
            }
            
            
			// Only friends still marked selected are added, and only as debtors. A friend already
			// in either list is skipped, so an edited commitment's owners stay owners.
			foreach (UserFriend selectedFriend in selectedFriends) {
				if (selectedFriend.selected) {
					remainingFriends.Add(selectedFriend);
				}
			}

            foreach (UserFriend friend in remainingFriends){
                if (!DebtorsList.Contains(friend) && !OwnersList.Contains(friend)){
                
					DebtorsList.Add(friend);
                
				}
            }
				

			
			// Touch fires for every motion event of a gesture, and the dialogOpened flag limits
			// this to one picker per gesture. The picker opens at the current date, and this
			// fragment is passed as the listener so the chosen date arrives in OnDateSet.
			mEventData.Touch += delegate{
                
				//这里会弹出一个DIALOG，根据DIALOG返回的具体日期显示在textView里面
				if(!dialogOpened){
					new DatePickerDialogFragment(Activity, DateTime.Now, this).Show(FragmentManager,null);
					dialogOpened = true;
				}
                
				
			};

			// Each adapter is given the other side's ListView, so that after moving a friend
			// across it can refresh that list as well.
			PagantesAdapter = new ItemCommitmentOwnersListAdapter (Activity, SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList, recebedoresListView, true);
			pagantesListView.Adapter = PagantesAdapter;
			
			RecebedoresAdapter = new ItemCommitmentDebtorsListAdapter(Activity, SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList, pagantesListView, true);
			recebedoresListView.Adapter = RecebedoresAdapter;

			_imageView.Clickable = true;


			// Tapping the image marks a new picture as pending, drops the cached bitmap and clears
			// the view, then raises the event. OnResume later shows the picked image.
			_imageView.Click += (object a, EventArgs b) =>
				{

					isCreated = true;
					this.bmp = null;
                    _imageView.SetImageURI(null);
                    this.selectImageForCommitment();

				};

			// The handler captures the local lists built above, which are the same objects the
			// singleton holds whenever a branch assigned them.
			mCreateEventBtn.Click += (object sender, System.EventArgs e) => {
				checkAndSubmitCommitmentData(DebtorsList, OwnersList, you);
			};

			MainActivity.instance.checkMenu();
            MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Criar compromisso");

			return currentView;
		}

		/// <summary>
		/// Requires at least one debtor, at least one owner, and non-empty name and date text; if
		/// any is missing, only an alert is shown. A fresh ItemCommitment is built from the form on
		/// every submit instead of changing the edited one.
		/// </summary>
		void checkAndSubmitCommitmentData (List<UserFriend> DebtorsList, List<UserFriend> OwnersList, UserFriend you)
		{
			if (DebtorsList.Count > 0 && OwnersList.Count > 0 && mEventName.Text != "" && mEventData.Text != "") {
                
				this.mItemCommitment = new ItemCommitment();

				this.mItemCommitment.Admin = you.id;
                this.mItemCommitment.Date = this.mEventData.Text;

                
                this.mItemCommitment.ImageUrl = ""; //서버에 보낼때 제대로된 이미지 url은 서버에서 합성해서 파일 저장후 생성해준다. 일단은 보내지 않는다.
                // Null for a new commitment; the edited commitment's id otherwise.
                this.mItemCommitment.id = this.commitmentId;


                // Both lists are rebuilt as ids, in the order each list shows on screen.
                mItemCommitment.ownerList = new List<string> ();
                mItemCommitment.debtorList = new List<string> ();
                foreach (UserFriend friend in OwnersList) {
                    mItemCommitment.ownerList.Add(friend.id);
                }
                foreach (UserFriend friend in DebtorsList) {
                    mItemCommitment.debtorList.Add(friend.id);
                }

                this.mItemCommitment.Name = this.mEventName.Text;

                this.mItemCommitment.Status = CommitmentStatus.Open;

				// When no picture was chosen for a new commitment, the default gift picture is put
				// into the image view, and the submit call receives that view along with the
				// commitment.
				if (! UserSession.getUserSession().getImageStatusChange() && ! isEditingCommitment) {
					this._imageView.SetImageResource(Resource.Drawable.Velralia_new_icon_Gift);
				}

                
                // returnFromItemSubmit is handed over wrapped in a Callback.
                UserSession.getUserSession().submitNewItemCommitment(mItemCommitment, this._imageView, new Callback (returnFromItemSubmit));
            }else{
				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Activity);
				Android.App.AlertDialog alertDialog = alert.Create();
				alertDialog.SetTitle(LanguageConstants.getDictionary("Alerta"));
				alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
				alertDialog.SetMessage(LanguageConstants.getDictionary("Por favor insira os dados corretamente"));
				alertDialog.SetButton("Ok", (s, ev) =>
					{
						alertDialog.Dismiss();
					});

				alertDialog.Show();
			}
			
		}


        private void OnListPagantesItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
			SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList.Add(SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList[e.Position]);
			SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList.Remove(SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList[e.Position]);
			RecebedoresAdapter.reloadItens(SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList);
			PagantesAdapter.reloadItens(SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList);
        }

		private void OnListRecebedoresItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList.Add(SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList[e.Position]);
			SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList.Remove(SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList[e.Position]);
			RecebedoresAdapter.reloadItens(SingletonBase<OwnerAndDebtorLists>.Instance.DebtorList);
			PagantesAdapter.reloadItens(SingletonBase<OwnerAndDebtorLists>.Instance.OwnerList);
		}

		/// <summary>
		/// Runs every time the fragment comes back, including after the image picker. A stored
		/// commitment whose picture was not just replaced reloads its URL. Otherwise, a picked URI
		/// held by the session is decoded and shown with rounded corners.
		/// </summary>
		public override void OnResume ()
		{
			base.OnResume ();

			if (mItemCommitment != null && !isCreated){
				
				string url = this.mItemCommitment.ImageUrl;

				string currentUrl;

				// The commitment rebuilt at submit has an empty address until its upload returns.
				if (url == null || url.Length < 5) {
					currentUrl = "";
				} else if (url.Substring (0, 5) == "https") {
					// The address rules match those in OnCreateView.
					currentUrl = url;
				} else if (url.Substring (0, 4) == "http") {
					currentUrl = "https" + url.Substring (4);
				} else {
					currentUrl = "https://" + url.Substring (2);
				}

				UrlImageViewHelper.SetUrlDrawable (this._imageView, currentUrl, false);
			}else if(UserSession.getUserSession().currentCommitmentUri != null){
                
				
                _imageView.DestroyDrawingCache();

				// The bitmap is decoded only when none is cached, so repeated resumes reuse it
				// until an image tap or a submit clears it.
				if (null == this.bmp) {
					this.bmp = Android.Provider.MediaStore.Images.Media.GetBitmap(MainActivity.instance.ContentResolver, UserSession.getUserSession().currentCommitmentUri);
				}
                

				this._imageView.SetImageBitmap(ImageMasker.getRoundedBitmap(this.bmp));
                
            }
		}

		/// <summary>
		/// Clears the pending image state in both the fragment and the session so the next
		/// commitment starts without a picture, and empties the fields. It then shows the balance
		/// screen for the commitment the session returned.
		/// </summary>
		private void returnFromItemSubmit(){

			bmp = null;
			this.isCreated = false;
			UserSession.getUserSession().currentCommitmentUri = null;
			UserSession.getUserSession().setImageStatus(false);

            this.mEventName.Text = "";
            this.mEventData.Text = "";

            AndHUD.Shared.Show(MainActivity.instance, null);
            ItemCommitmentBalanceFragment balanceFragment = new ItemCommitmentBalanceFragment (UserSession.getUserSession().returnedItemCommitmentToProceed);

			// The state machine is advanced before the screens are switched.
			MainActivity.instance.FSMAdvanceToFromFragment(MainStates.ITEMCOMMITMENTBALANCE);

			MainActivity.instance.SwitchScreens (balanceFragment, true, false);

            AndHUD.Shared.Dismiss(MainActivity.instance);
            
		}
	}

	/// <summary>
	/// Keeps an EditText in dd/mm/yyyy form while digits are typed. Missing digits show as letters
	/// from the DDMMYYYY mask, and a complete entry is clamped to a valid date.
	/// </summary>
	public class myTextWatcher : Java.Lang.Object, ITextWatcher
	{
        /// <summary>
        /// The last text this watcher wrote. Comparing against it stops the Text assignment below
        /// from reformatting the watcher's own output again.
        /// </summary>
        string current = "";
        string ddmmyyyy = "DDMMYYYY";

        EditText thisDate { get; set; }
        public myTextWatcher(EditText date)
        {
            this.thisDate = date;
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            if (!s.ToString().Equals( current)) {
                // Only digits and dots survive, so slashes and mask letters are dropped. For
                // example, current 12/03/YYYY with a 2 typed gives clean 12032 and cleanC 1203.
                String clean = Regex.Replace(s.ToString(), "[^\\d.]", "");
                String cleanC = Regex.Replace(current, "[^\\d.]", "");

                int cl = clean.Length;
                // sel starts at the digit count and gains one for each slash already passed: 4
                // digits give 6, which puts the cursor right after 12/03/.
                int sel = cl;
                for (int i = 2; i <= cl && i < 6; i += 2) {
                    sel++;
                }

                // When the digits did not change, as when only a slash is deleted, the cursor
                // steps back one place instead.
                if (clean.Equals(cleanC))
                {
                    sel--;
                }

                // Fewer than 8 digits are padded from the mask, so 1203 becomes 1203YYYY and then
                // 12/03/YYYY.
                if (clean.Length < 8) {
                    clean = clean + ddmmyyyy.Substring(clean.Length);
                } else {
                    // Only the first eight digits are read. The month is capped at 12, the day at
                    // the calendar's maximum for that month, and the year to the range 1900 to
                    // 2100, so 15131850 gives 15/12/1900.
                    int day = int.Parse(clean.Substring(0, 2));
                    int mon = int.Parse(clean.Substring(2, 2));
                    int year = int.Parse(clean.Substring(4, 4));

                    if (mon > 12)
                    {
                        mon = 12;
                    }

                    Java.Util.Calendar cal = Java.Util.Calendar.Instance;
			        cal.Set(Java.Util.CalendarField.Month, mon - 1);
			        day = (day > cal.GetActualMaximum(Java.Util.CalendarField.DayOfMonth))? cal.GetActualMaximum(Java.Util.CalendarField.DayOfMonth):day;

                    year = (year < 1900) ? 1900 : (year > 2100) ? 2100 : year;

                    clean = String.Format("{0:00}{1:00}{2:0000}", day, mon, year);
                }

                clean = String.Format("{0}/{1}/{2}", clean.Substring(0, 2), clean.Substring(2, 2), clean.Substring(4, 4));


                current = clean;
                thisDate.Text = current;
                // The cursor is clamped to the text length: nine digits give a sel of 11, which
                // becomes 10 on the 10-character text.
                thisDate.SetSelection(sel < current.Length ? sel : current.Length); 
            }
        }

		public void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after)
		{
		}

		public void AfterTextChanged (Android.Text.IEditable text)
		{
		}
	}
}
