// Stand-in for the phone itself (not Android's code): it launches the app's activities and keeps
// their stack, runs the main-thread queue, shows one dialog at a time and holds the device's
// conditions: connectivity, the site's certificate, Play services and the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Runtime;
using Android.Webkit;
using Firebase.Iid;

namespace StandIn
{
    public static class Device
    {
        public static bool Online = true;
        public static bool CertificateGood = true;
        public static int PlayServices = ConnectionResult.Success;
        public static string DataDir = "device-data";
        public static Assembly App { get; private set; }
        public static readonly List<Activity> Stack = new List<Activity>();
        public static Activity Top => Stack.LastOrDefault();
        public static AlertDialog Dialog;
        private static readonly Queue<Action> MainThread = new Queue<Action>();

        internal static string AppDir => Path.GetDirectoryName(App.Location);

        /// <summary>A fresh device: online, good certificate, Play services, no cookies or token.</summary>
        public static void Reset(string dataDir)
        {
            DataDir = dataDir;
            Online = CertificateGood = true;
            PlayServices = ConnectionResult.Success;
            CookieManager.Instance = new CookieManager();
            FirebaseInstanceId.Instance.Token = null;
        }

        /// <summary>Starts the app as its icon, or a tapped notification with extras, does.</summary>
        public static void Launch(Assembly app, IDictionary<string, string> extras)
        {
            App = app;
            Stack.Clear();
            Dialog = null;
            MainThread.Clear();
            ResourceIdManager.UpdateIdValues();
            var intent = new Intent();
            foreach (var extra in extras)
                intent.PutExtra(extra.Key, extra.Value);
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Run(() => Start(launcher, intent));
        }

        /// <summary>Runs one event, then what it queued on the main thread.</summary>
        public static void Run(Action userEvent)
        {
            userEvent();
            while (MainThread.Count > 0)
                MainThread.Dequeue()();
        }

        /// <summary>The user taps a button of the dialog on screen.</summary>
        public static void Press(string button)
        {
            var dialog = Dialog;
            Dialog = null;
            dialog.Buttons.First(b => b.Text == button).Handler(dialog, new DialogClickEventArgs());
        }

        internal static void Post(Action action) => MainThread.Enqueue(action);

        internal static void Start(Type type, Intent intent)
        {
            var theme = type.GetCustomAttribute<ActivityAttribute>()?.Theme ?? "";
            if (theme.StartsWith("@style/") && !Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml")
                    .SelectMany(f => XDocument.Load(f).Descendants("style"))
                    .Any(s => (string)s.Attribute("name") == theme.Substring(7)))
                throw new InvalidOperationException($"{type.Name} cannot open: {theme} is not defined");
            if (Top?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Stack.Remove(Top);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Stack.Add(activity);
            activity.Create();
        }

        internal static FieldInfo[] ResourceFields(string kind) => App.GetTypes()
            .First(t => t.Name == kind && t.DeclaringType?.Name == "Resource").GetFields();
    }
}
