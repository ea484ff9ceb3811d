// Stands in for the phone itself: starts the app's launcher activity on the Android stand-in, carries out a
// person's commands and shows the screen as text once the UI is idle.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Android.App;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using Facebook;
using Gcm.Client;

namespace Device
{
    public static class Phone
    {
        public const string Help = "commands: tap <id> [n] | type <id> <text> | row <listId> <n> | back | menu <itemId|home> | drawer [n] |\n"
            + "  dialog <button text|positive|negative> | date <yyyy-mm-dd>|cancel | pick <file> | signin <person id> |\n"
            + "  push <title>|<message> | show | quit";
        const int IdleTimeoutMs = 30000;
        static string server;
        static int errorsShown;
        static Intent shareShown;

        /// <summary>
        /// Options: --server URL (the server replacement: base URL, sign-in service and HTTP proxy; http://127.0.0.1:5000/
        /// until given), --person ID (signed in on the sign-in page from the start), --locale ll_CC, --data FOLDER. The
        /// settings must be made before the app's types are touched, as the app reads them once.
        /// </summary>
        public static void Set(params string[] options)
        {
            string person = null;
            for (int i = 0; i < options.Length; i += 2)
            {
                string value = i + 1 < options.Length ? options[i + 1] : throw new ArgumentException("no value for " + options[i]);
                switch (options[i])
                {
                    case "--server": UseServer(value); break;
                    case "--person": person = value; break;
                    case "--locale": Environment.SetEnvironmentVariable("ANDROID_LOCALE", value); break;
                    case "--data": Environment.SetEnvironmentVariable("ANDROID_DATA_DIR", value); break;
                    default: throw new ArgumentException("unknown option " + options[i]);
                }
            }
            if (server == null)
                UseServer("http://127.0.0.1:5000/");
            if (person != null)
                SignIn(person);
        }

        /// <summary>
        /// On Unix, .NET's Environment.SetEnvironmentVariable changes only the process's managed
        /// copy, so OpenSSL would not see SSL_CERT_FILE without libc's setenv.
        /// </summary>
        [DllImport("libc")]
        static extern int setenv(string name, string value, int overwrite);

        /// <summary>
        /// Points the app at the server replacement, and the phone trusts its certificate (its images are served over https),
        /// as a tester installs a CA on a phone. OpenSSL reads SSL_CERT_FILE from the native environment once, at the first TLS use.
        /// </summary>
        static void UseServer(string url)
        {
            server = url.TrimEnd('/') + "/";
            Environment.SetEnvironmentVariable("VELRALIA_BASE_URL", server);
            Environment.SetEnvironmentVariable("FACEBOOK_BASE_URL", server);
            HttpClient.DefaultProxy = new WebProxy(server, true);
            string pem = Path.Combine(Path.GetTempPath(), "server-cert-" + new Uri(server).Port + ".pem");
            File.WriteAllText(pem, new HttpClient().GetStringAsync(server + "cert.pem").Result);
            setenv("SSL_CERT_FILE", pem, 1);
        }

        /// <summary>Makes the settings, then starts the launcher activity; returns the screen.</summary>
        public static string Start(params string[] options)
        {
            Set(options);
            var launcher = typeof(NorreNex.Resource).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ActivityThread.Start(launcher);
            return Screen();
        }

        /// <summary>Carries out one command line and returns the screen after it (or the help text).</summary>
        public static string Do(string command)
        {
            var words = command.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            var parts = arg.Split(' ', 2);
            string message = null;
            try
            {
                switch (words[0])
                {
                    case "tap": ActivityThread.Click(Find(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 0)); break;
                    case "type": ActivityThread.Type((TextView)Find(parts[0]), parts.Length > 1 ? parts[1] : ""); break;
                    case "row": ActivityThread.ClickRow((AdapterView)Find(parts[0]), int.Parse(parts[1])); break;
                    case "back": ActivityThread.Back(); break;
                    case "menu": ActivityThread.SelectMenuItem(arg == "home" ? Android.Resource.Id.Home : Id(arg)); break;
                    case "drawer":
                        ActivityThread.OpenDrawer();
                        if (arg != "")
                        {
                            ActivityThread.WaitIdle(IdleTimeoutMs);
                            ActivityThread.ClickRow((AdapterView)Find("left_drawer"), int.Parse(arg));
                        }
                        break;
                    case "dialog":
                        var alert = Shown<AlertDialog>();
                        var button = alert.Buttons.FirstOrDefault(b => b.Key.ToString().Equals(arg, StringComparison.OrdinalIgnoreCase)
                            || b.Value.Equals(arg, StringComparison.OrdinalIgnoreCase));
                        if (button.Value == null)
                            throw new ArgumentException("no button " + arg);
                        ActivityThread.Run(() => alert.Press(button.Key));
                        break;
                    case "date":
                        var picker = Shown<DatePickerDialog>();
                        if (arg == "cancel")
                            ActivityThread.Run(picker.Cancel);
                        else
                        {
                            var date = DateTime.ParseExact(arg, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                            ActivityThread.Run(() => picker.SetDate(date));
                        }
                        break;
                    case "pick": ActivityThread.AnswerImage(Path.GetFullPath(arg)); break;
                    case "signin":
                        SignIn(arg);
                        // Typed on the open sign-in page, the credentials load it again.
                        ActivityThread.Run(() => { foreach (var page in Views().Select(v => v.view).OfType<WebView>().Where(w => w.Url != null)) page.LoadUrl(page.Url); });
                        break;
                    case "push":
                        var push = arg.Split('|', 2);
                        var extras = new Dictionary<string, string> { ["message"] = push[push.Length - 1] };
                        if (push.Length > 1)
                            extras["title"] = push[0];
                        GcmClient.DeliverMessage(ActivityThread.Current, extras);
                        break;
                    case "show": break;
                    default: return Help;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                message = (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException ? "" : e.GetType().Name + ": ") + e.Message;
            }
            string screen = Screen();
            return message == null ? screen : "! " + message + "\n" + screen;
        }

        static void SignIn(string person) => CookieManager.Instance.SetCookie(FacebookClient.BaseUrl, "signin=" + person);

        /// <summary>The screen once the UI is idle: action bar, views, list rows, dialogs, toasts, busy mark, notifications...</summary>
        public static string Screen()
        {
            bool idle = ActivityThread.WaitIdle(IdleTimeoutMs);
            try
            {
                // Walking the views makes the list rows, whose pictures then load.
                ActivityThread.Run(Views);
                idle = ActivityThread.WaitIdle(IdleTimeoutMs) && idle;
                return ActivityThread.Run(Render) + (idle ? "" : "(still busy)\n");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return "! the screen cannot be shown: " + e.GetType().Name + ": " + e.Message + "\n";
            }
        }

        static string Render()
        {
            var text = new StringBuilder();
            var activity = ActivityThread.Current;
            if (activity.IsFinishing)
                text.AppendLine("(the app has closed)");
            if (activity.ActionBar.IsShowing)
                text.AppendLine("[" + activity.ActionBar.Title + "]" + string.Concat(ActivityThread.MenuItems.Where(i => i.IsVisible)
                    .Select(i => "  menu " + ActivityThread.IdName(i.ItemId) + " \"" + i.Title + "\"")));
            foreach (var (_, depth, row, shown) in Views())
                text.AppendLine(new string(' ', 2 * depth) + (row >= 0 ? "row " + row + ": " : "") + shown);
            lock (ActivityThread.Dialogs)
                foreach (var dialog in ActivityThread.Dialogs)
                    text.AppendLine(dialog is DatePickerDialog picker ? "date dialog: " + picker.Date.ToString("yyyy-MM-dd")
                        : "dialog: " + dialog.Title + (dialog is AlertDialog alert ? " | " + alert.Message
                            + string.Concat(alert.Buttons.Select(b => " [" + b.Key.ToString().ToLowerInvariant() + " \"" + b.Value + "\"]")) : ""));
            if (AndHUD.Shared.IsShown)
                text.AppendLine("busy" + (AndHUD.Shared.Status != null ? ": " + AndHUD.Shared.Status : ""));
            lock (ActivityThread.Notifications)
                foreach (var n in ActivityThread.Notifications)
                    text.AppendLine("notification: " + n.Title + ": " + n.Text);
            if (ActivityThread.PendingImageRequest != null)
                text.AppendLine("image request: pick <file>");
            foreach (var toast in ActivityThread.TakeToasts())
                text.AppendLine("toast: " + toast);
            var share = ActivityThread.LastShare;
            if (share != null && share != shareShown)
            {
                shareShown = share;
                text.AppendLine("share: " + share.GetStringExtra(Intent.ExtraSubject) + " | " + share.GetStringExtra(Intent.ExtraText));
            }
            for (; errorsShown < ActivityThread.Errors.Count; errorsShown++)
                text.AppendLine("error: " + ActivityThread.Errors[errorsShown].GetType().Name + ": " + ActivityThread.Errors[errorsShown].Message);
            return text.ToString();
        }

        /// <summary>The visible views in order with their depth and text; a list row's own view carries its position.</summary>
        static List<(View view, int depth, int row, string text)> Views()
        {
            var views = new List<(View, int, int, string)>();
            Walk(ActivityThread.ContentView, 0, -1, views);
            return views;
        }

        static void Walk(View view, int depth, int row, List<(View, int, int, string)> views)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            string text = Describe(view);
            if (row >= 0 || view.Id != 0 || text.Contains(' '))
                views.Add((view, depth++, row, text));
            if (view is AdapterView list)
            {
                for (int i = 0; i < list.Rows().Count; i++)
                    Walk(list.Rows()[i], depth, i, views);
                return;
            }
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (!(group is DrawerLayout drawer && i == group.ChildCount - 1 && !drawer.IsDrawerOpen(0)))
                        Walk(group.GetChildAt(i), depth, -1, views);
        }

        static string Describe(View view)
        {
            var text = new StringBuilder(view.Id != 0 ? ActivityThread.IdName(view.Id) + " " : "").Append(view.GetType().Name);
            if (view is TextView tv)
                text.Append(tv.Text != "" ? " \"" + tv.Text + "\"" : "");
            if (view is CompoundButton check)
                text.Append(check.Checked ? " [x]" : " [ ]");
            if (view is ImageView image && ActivityThread.ImageOf(image) is string shown)
                text.Append(" " + shown);
            if (view is WebView web)
                text.Append(" " + web.Url);
            return text.ToString();
        }

        static int Id(string name) =>
            typeof(NorreNex.Resource.Id).GetField(name, BindingFlags.Public | BindingFlags.Static) is FieldInfo f ? (int)f.GetValue(null) : throw new ArgumentException("no id " + name);

        /// <summary>The shown view with that id name; the n-th of them (from 0), e.g. the one in list row n.</summary>
        static View Find(string name, int n = 0)
        {
            int id = Id(name);
            return ActivityThread.Run(() => Views().Select(v => v.view).Where(v => v.Id == id).ElementAtOrDefault(n)) ?? throw new ArgumentException("no view " + name + " on the screen");
        }

        static T Shown<T>() where T : Dialog
        {
            lock (ActivityThread.Dialogs)
                return ActivityThread.Dialogs.OfType<T>().LastOrDefault() ?? throw new ArgumentException("no " + typeof(T).Name + " open");
        }
    }
}
