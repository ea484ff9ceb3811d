// Stands in for Android.Views.GravityFlags.
namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags { Left = 3, Right = 5, Center = 17, Start = 8388611, End = 8388613 }
}
