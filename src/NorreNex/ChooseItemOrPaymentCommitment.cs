/*
 * Shows two buttons that let the user choose between a commitment with money values and one
 * without, each tap starting a different creation flow on the main activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MireZa.BL.Commitments;
using MireZa.BL.Contacts;
using MireZa.BL.Session;
using RestSharp;
using MireZa;

namespace NorreNex
{
	public class ChooseItemOrPaymentCommitment : Android.App.Fragment
	{

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

		}
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.fragmentChoosePaymentType, null);
			Button btnPayment = view.FindViewById<Button> (Resource.Id.btPaymentCommitment);
			Button btnItem = view.FindViewById<Button> (Resource.Id.btItemCommitment);

			// Both labels go through the translation dictionary, keyed by their Portuguese text.
			btnPayment.Text = LanguageConstants.getDictionary("Compromisso com valores em dinheiro");
			btnItem.Text = LanguageConstants.getDictionary("Compromisso sem valores em dinheiro");

			// Both handlers go through the shared MainActivity.instance, so that activity must
			// exist before either button is tapped.
			btnPayment.Click += (a, b) => {
				MainActivity.instance.createCommitmentdataInputwithPay();
			};

			btnItem.Click += (a, b) => {

				MainActivity.instance.createCommitmentdataInputwithoutPay();

			};

			return view;
		}
	}
}
