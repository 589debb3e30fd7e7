// Stand-in for Google Play services and Firebase (Android.Gms.Common, Firebase, Firebase.Iid,
// Firebase.Messaging), which need Google's servers: the device's Play-services status comes from
// StandIn.Device, and a registration makes a new token and hands it to the app's service that
// filters the token-refresh action, through the main-thread queue.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Util;
using StandIn;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => Device.PlayServices;

        /// <summary>The stand-in device has no store to install or update Play services from.</summary>
        public bool IsUserResolvableError(int errorCode) => false;

        public string GetErrorString(int errorCode) => "Google Play services error " + errorCode;
    }
}

namespace Firebase
{
    public class FirebaseApp
    {
        private static FirebaseApp _app;

        public static FirebaseApp InitializeApp(Context context) => _app = _app ?? new FirebaseApp();
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic) => Log.Debug("FirebaseMessaging", "subscribed to topic " + topic);
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token { get; internal set; }

        internal void Refresh()
        {
            Token = Guid.NewGuid().ToString("N");
            var service = Device.App.GetTypes().First(t => t.IsDefined(typeof(ServiceAttribute)) &&
                t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.INSTANCE_ID_EVENT")));
            Device.Post(() => ((FirebaseInstanceIdService)Activator.CreateInstance(service)).OnTokenRefresh());
        }
    }

    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }
}
