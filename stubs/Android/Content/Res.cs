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

        static readonly Dictionary<string, (Dictionary<string, int> ids, Dictionary<int, string> names)> kinds
            = new Dictionary<string, (Dictionary<string, int>, Dictionary<int, string>)>();
        static readonly Dictionary<string, XDocument> documents = new Dictionary<string, XDocument>();

        /// <summary>The app's Resource.&lt;kind&gt; constants both ways, read once.</summary>
        static (Dictionary<string, int> ids, Dictionary<int, string> names) Kind(string kind)
        {
            lock (kinds)
            {
                if (kinds.TryGetValue(kind, out var maps)) return maps;
                maps = (new Dictionary<string, int>(), new Dictionary<int, string>());
                var type = Array.Find(Android.App.ActivityThread.AppAssembly.GetTypes(), t => t.Name == "Resource" && !t.IsNested)?.GetNestedType(kind);
                foreach (var f in type?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0])
                    if (f.FieldType == typeof(int))
                    {
                        maps.ids[f.Name] = (int)f.GetValue(null);
                        maps.names.TryAdd((int)f.GetValue(null), f.Name);
                    }
                return kinds[kind] = maps;
            }
        }

        internal static string NameOf(string kind, int id) => Kind(kind).names.TryGetValue(id, out var name) ? name : null;

        internal static int IdOf(string kind, string name) => Kind(kind).ids.TryGetValue(name, out var id) ? id : 0;

        internal static XDocument Load(string path)
        {
            lock (documents)
            {
                if (documents.TryGetValue(path, out var document)) return document;
                using var stream = Android.App.ActivityThread.AppAssembly.GetManifestResourceStream(path) ?? throw new NotFoundException("No resource " + path);
                return documents[path] = XDocument.Load(stream);
            }
        }

        Dictionary<string, string> strings;

        /// <summary>
        /// Only values/strings.xml is read, so the configured locale never picks a translated
        /// string the way Android's qualifier folders would.
        /// </summary>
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

        /// <summary>
        /// defPackage is ignored and only this app's Resource class is searched; an unknown name
        /// gives 0, as on Android.
        /// </summary>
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
