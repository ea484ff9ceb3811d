// Stands in for Android.Views.InputMethods.InputMethodManager: there is no soft keyboard.
namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object { }
}
