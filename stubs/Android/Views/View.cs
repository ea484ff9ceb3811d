// Stands in for Android.Views.View (placeholder; the core stand-in fills it).
namespace Android.Views
{
    public class View : Java.Lang.Object { public View(Android.Content.Context context) { Context = context; } public Android.Content.Context Context { get; } }
}
