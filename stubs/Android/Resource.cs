// Stands in for Android.Resource, the platform's resource ids the app names.
namespace Android
{
    public static class Resource
    {
        public static class Id { public const int Home = 16908332; }
        public static class Drawable { public const int IcDialogAlert = 17301543; }
    }
}
