using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace NorreNex
{
	/// <summary>
	/// Date picker opened on the given date; the listener receives the picked date with a zero-based
	/// month. Closing it in any way clears the item form's guard, so a cancelled picker can be
	/// opened again.
	/// </summary>
	public class DatePickerDialogFragment : DialogFragment
	{
		Context context;
		DateTime date;
		DatePickerDialog.IOnDateSetListener listener;

		public DatePickerDialogFragment(Context context, DateTime date, DatePickerDialog.IOnDateSetListener listener)
		{
			this.context = context;
			this.date = date;
			this.listener = listener;
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new DatePickerDialog(context, listener, date.Year, date.Month - 1, date.Day);
		}

		public override void OnDismiss(IDialogInterface dialog)
		{
			base.OnDismiss(dialog);
			if (listener is CreateItemCommitmentDataInputFragment form)
			{
				form.dialogOpened = false;
			}
		}
	}
}
