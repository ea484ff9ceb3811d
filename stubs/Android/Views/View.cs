// Stands in for Android.Views.View: keeps what the code sets (id, visibility, tag...) and raises its events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        static View focused;
        readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();

        public View(Context context, IAttributeSet attrs) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public float Alpha { get; set; } = 1;
        public Java.Lang.Object Tag { get; set; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool Activated { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool ScrollbarFadingEnabled { get; set; }
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public ViewGroup Parent { get; internal set; }
        public bool HasFocus => focused == this;

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<TouchEventArgs> Touch;

        public void SetBackgroundColor(Android.Graphics.Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetTag(int key, Java.Lang.Object tag) => keyedTags[key] = tag;
        public Java.Lang.Object GetTag(int key) => keyedTags.TryGetValue(key, out var tag) ? tag : null;
        public void OffsetLeftAndRight(int offset) { }
        public void Invalidate() { }
        public void Draw(Android.Graphics.Canvas canvas) { }
        public void BuildDrawingCache(bool autoScale) { }
        public void DestroyDrawingCache() { }
        /// <summary>
        /// Always null, where Android returns the cached bitmap once it is built.
        /// </summary>
        public virtual Android.Graphics.Bitmap GetDrawingCache(bool autoScale) => null;
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public bool Post(Action action) { Android.App.ActivityThread.Post(action); return true; }

        /// <summary>
        /// Always takes focus and returns true, even for a view that is not focusable, which
        /// Android refuses with false; one static field holds the focus for every view.
        /// </summary>
        public bool RequestFocus()
        {
            if (focused == this) return true;
            var old = focused;
            focused = this;
            old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        // A finger's tap: touch down and up (a handled touch stops there), then focus for text fields, then the click.
        internal void Tap()
        {
            bool handled = false;
            for (int i = 0; i < 2; i++)
            {
                var e = new TouchEventArgs(true);
                Touch?.Invoke(this, e);
                handled |= Touch != null && e.Handled;
            }
            if (handled) return;
            if (this is Android.Widget.EditText || FocusableInTouchMode) RequestFocus();
            PerformClick();
        }

        internal virtual View FindById(int id) => Id == id ? this : null;
        public View FindViewById(int id) => FindById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindById(id);

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        /// <summary>
        /// Carries no MotionEvent, unlike Xamarin's TouchEventArgs, whose Event gives the action
        /// and position.
        /// </summary>
        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    public enum ScrollbarStyles { OutsideOverlay = 33554432 }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class MotionEvent : Java.Lang.Object
    {
        /// <summary>
        /// Never set, so it always reads Down.
        /// </summary>
        public MotionEventActions Action { get; }
    }
}
