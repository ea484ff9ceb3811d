// Stands in for the Android.Widget containers and the few plain widgets: they only hold children and state.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context, null) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// defStyle is ignored here, unlike Android, which applies that style.
        /// </summary>
        public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>
    /// Holds no date in this stub, unlike Android's DatePicker.
    /// </summary>
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context, null) { }
    }
}
