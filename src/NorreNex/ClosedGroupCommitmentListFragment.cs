/*
 * Shows the current user's commitments whose status is anything other than Open. Creating the view
 * inflates the layout, sets the empty-list text and starts getUserCommitments. That method fetches
 * the user's commitments, keeps the non-Open ones, toggles the text, loads member names and then
 * binds the list adapter. Tapping a row opens CommitmentBalanceFragment for that commitment,
 * advancing MainActivity to COMMITMENTBALANCE before switching screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MireZa;
using MireZa.BL.Commitments;
using MireZa.BL.Session;
using Newtonsoft.Json;

namespace NorreNex
{
    class ClosedGroupCommitmentListFragment : Fragment
    {
        public View currentView;

        ListView individualCommitmentsList;

        IndividualCommitmentItemListAdapter individualCommitmentsListAdapter;

        TextView txt;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.currentView = inflater.Inflate(Resource.Layout.ClosedCommitmentList, null);

            individualCommitmentsList = currentView.FindViewById<ListView>(Resource.Id.individualCommitmentsList);

            txt = currentView.FindViewById<TextView>(Resource.Id.txt);

            txt.Text = LanguageConstants.getDictionary("Você não possui compromissos.");

            Commitment[] CommitmentsLoaded = new Commitment[0];

            // Not awaited: the view is returned at once and the list fills in when the request
            // finishes. The async code relies on txt and individualCommitmentsList already being
            // assigned above.
            getUserCommitments();

            return currentView;



        }

        /// <summary>
        /// Shape of the response body: a JSON object with a commitments array.
        /// </summary>
        private class MyCommitments
        {
            public List<Commitment> commitments { get; set; }
        }

        /// <summary>
        /// async void. A failed request's empty or unparsable response, or one without the
        /// commitments list, lists no commitment.
        /// </summary>
        public async void getUserCommitments()
        {
            UserSession us = UserSession.getUserSession();
            string userId = us.GetUserData().user.id;
            string DMauthToken = us.GetUserData().DMauthToken;

            Object response = await RequestManager.Instance.request(RestSharp.Method.GET, Constants.GET_COMMITMENTS, userId, null, DMauthToken, null);

            MyCommitments convertedObject = Helper.parseResponse<MyCommitments>(response);
            Console.WriteLine(convertedObject?.commitments);

            List<Commitment> commitments = convertedObject?.commitments ?? new List<Commitment>();

            List<Commitment> closedCommitments = new List<Commitment>();

            foreach (Commitment c in commitments)
            {

                // The status is compared by its string form, so any value other than Open, for
                // example Closed, counts as closed.
                if(c.Status.ToString() != "Open")
                {
                    closedCommitments.Add(c);
                }
            }

            // The placeholder text shows only when the filtered list is empty; for example, three
            // commitments that are all Open give Count 0 and Visible.
            if (closedCommitments.Count > 0)
            {
                txt.Visibility = ViewStates.Gone;
            }
            else
            {
                txt.Visibility = ViewStates.Visible;
            }

            // Members the session does not know yet are fetched, so the rows can show their names.
            await us.getUsersForCommitment(closedCommitments.SelectMany(c => c.Friends));
            // The adapter wraps closedCommitments, so a row position maps to the same index in
            // that list.
            this.individualCommitmentsListAdapter = new IndividualCommitmentItemListAdapter(this.Activity, closedCommitments);

            this.individualCommitmentsList.Adapter = this.individualCommitmentsListAdapter;

            this.individualCommitmentsList.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs args)
            {
                SelectItemGroupCommit(sender, args.Position);
            };

            // The menu and title are updated only after the load completes, not when the view is
            // created.
            MainActivity.instance.checkMenu();
            MainActivity.instance.ActionBar.Title = LanguageConstants.getDictionary("Compromissos");
        }

        void SelectItemGroupCommit(object s, int pos)
        {
            // The adapter maps the tapped position back to its commitment, and the FSM call runs
            // before the new fragment replaces this one.
            CommitmentBalanceFragment frag = new CommitmentBalanceFragment(this.individualCommitmentsListAdapter.getCommitmentByPos(pos));
            MainActivity.instance.FSMAdvanceToFromFragment(MainStates.COMMITMENTBALANCE);
            MainActivity.instance.SwitchScreens(frag, true, false);
        }
    }
}
