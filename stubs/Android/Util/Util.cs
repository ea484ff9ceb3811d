// Stands in for Android.Util: DisplayMetrics (a 720x1280 screen), IAttributeSet and Log (to the console).
using System;

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; } = 720;
        public int HeightPixels { get; } = 1280;
    }

    public interface IAttributeSet { }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Console.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }
    }
}
