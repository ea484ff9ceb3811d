// Stands in for Android.Net.Uri: file and web addresses.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly System.Uri uri;
        Uri(System.Uri uri) { this.uri = uri; }

        public static Uri Parse(string uriString) => new Uri(new System.Uri(uriString, System.UriKind.RelativeOrAbsolute));
        internal static Uri FromPath(string path) => new Uri(new System.Uri(System.IO.Path.GetFullPath(path)));

        /// <summary>
        /// A relative address gives its whole text here, query included, where Android gives only
        /// the path part.
        /// </summary>
        public string Path => uri.IsAbsoluteUri ? (uri.IsFile ? uri.LocalPath : uri.AbsolutePath) : uri.OriginalString;
        public override string ToString() => uri.IsAbsoluteUri ? uri.AbsoluteUri : uri.OriginalString;
    }
}
