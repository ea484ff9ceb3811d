// Stands in for Android.Content.Context (placeholder; the core stand-in fills it).
namespace Android.Content
{
    public class Context : Java.Lang.Object { }
}
