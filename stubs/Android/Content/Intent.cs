// Stands in for Android.Content.Intent and ContentResolver (file Uris only).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Database;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        public Intent() { }
        public Intent(string action) { Action = action; }
        /// <summary>
        /// Both arguments are ignored, so the intent names no component to start.
        /// </summary>
        public Intent(Context context, Type type) { }

        public string Action { get; set; }
        public string Type { get; set; }
        public Android.Net.Uri Data { get; set; }
        public Bundle Extras { get; } = new Bundle();
        public Intent Target { get; private set; }

        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent PutExtra(string name, string value) { Extras.PutString(name, value); return this; }
        public string GetStringExtra(string name) => Extras.GetString(name);

        public static Intent CreateChooser(Intent target, string title)
            => new Intent(ActionChooser) { Target = target };
    }

    public class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.Path);

        /// <summary>
        /// Projection, selection and sort order are ignored, and the one row holds the Uri's path
        /// in the data column.
        /// </summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
            => new Cursor(new List<string[]> { new[] { uri.Path } }, Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data);
    }
}
