// Stands in for Android.Content.Res: Resources (names from the app's Resource class, strings from values/strings.xml),
// Configuration with the locale from ANDROID_LOCALE, and AssetManager.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();
        public static Resources System => App;

        public Configuration Configuration { get; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        internal static Type AppResource(string kind)
        {
            var app = Android.App.ActivityThread.AppAssembly;
            if (app == null) return null;
            foreach (var t in app.GetTypes())
                if (t.Name == "Resource" && !t.IsNested && t.GetNestedType(kind) != null) return t.GetNestedType(kind);
            return null;
        }

        internal static string NameOf(string kind, int id)
        {
            var t = AppResource(kind);
            if (t != null)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (f.FieldType == typeof(int) && (int)f.GetValue(null) == id) return f.Name;
            return null;
        }

        internal static int IdOf(string kind, string name)
        {
            var f = AppResource(kind)?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return f == null ? 0 : (int)f.GetValue(null);
        }

        internal static XDocument Load(string path)
        {
            var stream = Android.App.ActivityThread.AppAssembly?.GetManifestResourceStream(path);
            if (stream == null) throw new NotFoundException("No resource " + path);
            using (stream) return XDocument.Load(stream);
        }

        Dictionary<string, string> strings;

        public string GetString(int id)
        {
            if (strings == null)
            {
                strings = new Dictionary<string, string>();
                foreach (var e in Load("Resources/values/strings.xml").Root.Elements("string"))
                    strings[(string)e.Attribute("name")] = e.Value;
            }
            var name = NameOf("String", id);
            if (name == null || !strings.TryGetValue(name, out var value)) throw new NotFoundException("String resource " + id);
            return value;
        }

        public int GetIdentifier(string name, string defType, string defPackage)
            => name == null ? 0 : IdOf(char.ToUpperInvariant(defType[0]) + defType.Substring(1), name);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale => Java.Util.Locale.Parse(Environment.GetEnvironmentVariable("ANDROID_LOCALE") ?? "pt_BR");
    }

    public class AssetManager : Java.Lang.Object { }
}
