// Stand-in for Android.App (Mono.Android): activities, services, their attributes, alert dialogs
// and pending intents, with the members the app calls. The phone's side is StandIn.Device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    public class Activity : Context
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Dictionary<int, View> _views = new Dictionary<int, View>();

        public Intent Intent { get; internal set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create() => OnCreate(null);

        /// <summary>Inflates Resources/layout/NAME.axml, NAME being the layout's name in Resource.Layout.</summary>
        public void SetContentView(int layoutResID)
        {
            var name = Device.ResourceFields("Layout").First(f => (int)f.GetValue(null) == layoutResID).Name;
            var layout = XDocument.Load(Path.Combine(Device.AppDir, "Resources", "layout", name + ".axml"));
            foreach (var element in layout.Root.DescendantsAndSelf())
            {
                var type = typeof(View).Assembly.GetTypes()
                    .First(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t));
                var view = (View)Activator.CreateInstance(type);
                var id = (string)element.Attribute(AndroidNs + "id");
                if (id != null)
                    _views[(int)Device.ResourceFields("Id").First(f => f.Name == id.Substring(id.IndexOf('/') + 1)).GetValue(null)] = view;
            }
        }

        public T FindViewById<T>(int id) where T : View => _views.TryGetValue(id, out var view) ? (T)view : null;

        /// <summary>
        /// Removes the activity from the stack at once and calls nothing on it; Android finishes an
        /// activity later, through its OnPause and OnDestroy callbacks.
        /// </summary>
        public void Finish() => Device.Stack.Remove(this);

        public virtual void OnBackPressed() => Finish();
    }

    public class Service : Context
    {
    }

    public class PendingIntent
    {
        /// <summary>
        /// Ignores all its arguments and returns an empty object, where Android returns an intent
        /// that sends the given broadcast.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, int flags) => new PendingIntent();
    }

    public class AlertDialog
    {
        public string Title { get; private set; }
        public string Message { get; private set; }
        public List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } =
            new List<(string, EventHandler<DialogClickEventArgs>)>();

        public void Show() => Device.Dialog = this;

        public class Builder
        {
            private readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            /// <summary>
            /// Positive and negative buttons both append, in call order; Android keeps one button
            /// of each kind, so a second SetPositiveButton there replaces the first.
            /// </summary>
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                AddButton(text, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                AddButton(text, handler);

            private Builder AddButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.Add((text, handler));
                return this;
            }

            public AlertDialog Create() => _dialog;
        }
    }
}
