// Stand-in for Android.Content, Android.Content.PM and Android.OS (Mono.Android): contexts,
// intents with their extras, assets, and the members of them that the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Gms.Common;
using Android.OS;
using Firebase.Iid;
using StandIn;

namespace Android.Content
{
    public class Context
    {
        private static readonly Context Application = new Context();

        public Context ApplicationContext => Application;

        public AssetManager Assets { get; } = new AssetManager();

        public void StartActivity(Intent intent) => Device.Start(intent.Component, intent);

        /// <summary>Queued; Google services answer a REGISTER intent sent to their package.</summary>
        public void StartService(Intent service) => Device.Post(() =>
        {
            // Any other intent does nothing in this stub, where Android would start the service
            // the intent names.
            if (service.Action == "com.google.android.c2dm.intent.REGISTER" &&
                service.Package == "com.google.android.gsf" && Device.PlayServices == ConnectionResult.Success)
                FirebaseInstanceId.Instance.Refresh();
        });
    }

    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Device.AppDir, "Assets", fileName));
    }

    public class Intent
    {
        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; }
        public string Package { get; private set; }
        internal Type Component { get; }
        public Bundle Extras { get; private set; }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent PutExtra(string name, object value)
        {
            Extras = Extras ?? new Bundle();
            Extras.Values[name] = value;
            return this;
        }

        public Intent PutExtras(Intent src)
        {
            foreach (var extra in src.Extras?.Values ?? new Dictionary<string, object>())
                PutExtra(extra.Key, extra.Value);
            return this;
        }

        public string GetStringExtra(string name) => Extras?.GetString(name);
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified,
        Portrait
    }
}

namespace Android.OS
{
    public class Bundle
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public ICollection<string> KeySet() => Values.Keys;

        public string GetString(string key) => Values.TryGetValue(key, out var value) ? value as string : null;
    }
}
