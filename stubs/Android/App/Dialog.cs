// Stands in for Android.App dialogs: shown dialogs are listed for the host, which reads them and presses their buttons.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public enum DialogButtonType { Positive = -1, Negative = -2 }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public string Title { get; private set; }

        public event EventHandler DismissEvent;

        public void SetTitle(string title) { Title = title; }

        public void Show()
        {
            lock (ActivityThread.Dialogs)
                if (!ActivityThread.Dialogs.Contains(this)) ActivityThread.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            bool shown;
            lock (ActivityThread.Dialogs) shown = ActivityThread.Dialogs.Remove(this);
            if (shown) DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This goes straight to Dismiss, where Android first fires the cancel listener.
        /// </summary>
        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> buttons
            = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; private set; }
        public IDictionary<DialogButtonType, string> Buttons
        {
            get
            {
                var labels = new SortedDictionary<DialogButtonType, string>();
                foreach (var b in buttons) labels[b.Key] = b.Value.text;
                return labels;
            }
        }

        public void SetMessage(string message) { Message = message; }
        /// <summary>
        /// The icon is ignored here, where Android shows it in the dialog's title.
        /// </summary>
        public void SetIcon(int iconId) { }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);
        void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler) { buttons[which] = (text, handler); }

        public void Press(DialogButtonType which)
        {
            buttons[which].handler?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
            public Builder SetIcon(int iconId) => this;
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Positive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Negative, text, handler); return this; }
            /// <summary>
            /// This returns the same dialog on every call, where Android builds a new one for each
            /// Create.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        public DateTime Date { get; private set; }
        public DatePicker DatePicker { get; } = new DatePicker(null);

        public void SetDate(DateTime date)
        {
            Date = date;
            listener?.OnDateSet(DatePicker, date.Year, date.Month - 1, date.Day);
            Dismiss();
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }
    }
}

namespace Android.Content
{
    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs { }
}
