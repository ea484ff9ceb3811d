// Stands in for Android.Views.LayoutInflater: builds views from the app's embedded Resources/layout/<Name>.axml.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = Resources.NameOf("Layout", resource) ?? throw new Resources.NotFoundException("Layout " + resource);
            var view = Build(Resources.Load("Resources/layout/" + name + ".axml").Root);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement e)
        {
            var type = ViewType(e.Name.LocalName) ?? throw new InvalidOperationException("No view class " + e.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, new object[] { context, null });
            var id = Attr(e, "id");
            if (id != null) view.Id = Ref(id);
            // Only plain or px numbers are kept, so match_parent, wrap_content and dp sizes leave
            // the size unset; attributes other than id, sizes and text are ignored.
            if (int.TryParse(Attr(e, "layout_width")?.Replace("px", ""), out int width)) view.Width = width;
            if (int.TryParse(Attr(e, "layout_height")?.Replace("px", ""), out int height)) view.Height = height;
            if (view is TextView text && Attr(e, "text") != null) text.Text = Text(Attr(e, "text"));
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Build(child));
            return view;
        }

        static Type ViewType(string name)
        {
            var own = typeof(View).Assembly;
            if (name.Contains('.'))
                return Android.App.ActivityThread.AppAssembly?.GetType(name)
                    ?? own.GetTypes().FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            // Bare tag names are sought only in Android.Widget and Android.Webkit, so a plain View
            // tag fails here, though Android finds it in android.view.
            return own.GetType("Android.Widget." + name) ?? own.GetType("Android.Webkit." + name);
        }

        internal static string Attr(XElement e, string name) => (string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == name);

        internal static int Ref(string value)
        {
            var slash = value.IndexOf('/');
            var kind = value.Substring(1, slash - 1).TrimStart('+');
            return Resources.IdOf(char.ToUpperInvariant(kind[0]) + kind.Substring(1), value.Substring(slash + 1));
        }

        internal static string Text(string value)
            => value != null && value.StartsWith("@string/") ? Resources.App.GetString(Ref(value)) : value;
    }
}
