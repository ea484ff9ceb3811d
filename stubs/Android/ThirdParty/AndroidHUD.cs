// Stands in for the AndroidHUD component: the busy mark, kept as state the device shows.
using System;
using Android.Content;

namespace AndroidHUD
{
    public enum MaskType { None = 1, Clear, Black }

    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        public bool IsShown { get; private set; }
        public string Status { get; private set; }

        /// <summary>
        /// Records only the status and the shown flag, so progress, mask, timeout and callbacks are
        /// ignored and nothing dismisses it after a timeout, unlike AndHUD.
        /// </summary>
        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black,
            TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            Status = status;
            IsShown = true;
        }

        public void Dismiss(Context context = null)
        {
            IsShown = false;
            Status = null;
        }
    }

    public class Resource
    {
        public class Attribute
        {
            public static int ahBarColor, ahBarLength, ahBarWidth, ahCircleColor, ahDelayMillis, ahRadius, ahRimColor,
                ahRimWidth, ahSpinSpeed, ahText, ahTextColor, ahTextSize;
        }

        public class Drawable
        {
            public static int ic_errorstatus, ic_successstatus, roundedbg, roundedbgdark;
        }

        public class Id
        {
            public static int loadingImage, loadingProgressBar, loadingProgressWheel, textViewStatus;
        }

        public class Layout
        {
            public static int loading, loadingimage, loadingprogress;
        }

        public class String
        {
            public static int library_name;
        }

        public class Styleable
        {
            public static int[] ProgressWheel;
            public static int ProgressWheel_ahBarColor, ProgressWheel_ahBarLength, ProgressWheel_ahBarWidth, ProgressWheel_ahCircleColor,
                ProgressWheel_ahDelayMillis, ProgressWheel_ahRadius, ProgressWheel_ahRimColor, ProgressWheel_ahRimWidth,
                ProgressWheel_ahSpinSpeed, ProgressWheel_ahText, ProgressWheel_ahTextColor, ProgressWheel_ahTextSize;
        }
    }
}
