// Stands in for Android namespaces the app imports but takes nothing from (Media, Locations, Support.V4.View).
namespace Android.Media { public static class RingtoneManager { } }
namespace Android.Locations { public class LocationManager : Java.Lang.Object { } }
namespace Android.Support.V4.View { public static class ViewCompat { } }
