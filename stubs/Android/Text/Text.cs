// Stands in for Android.Text: the text watcher interface and the text-change event arguments.
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public interface IEditable : ICharSequence { }

    public interface ITextWatcher
    {
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
        void AfterTextChanged(IEditable s);
    }

    class CharSequence : Java.Lang.Object, IEditable
    {
        readonly string text;
        public CharSequence(string text) { this.text = text; }
        public override string ToString() => text;
    }

    /// <summary>
    /// Carries only the text, where Xamarin's arguments also give Start, BeforeCount and
    /// AfterCount.
    /// </summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text) { Text = text; }
        public IEnumerable<char> Text { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}
