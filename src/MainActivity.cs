/*
 * Hosts the app's web site in a WebView and keeps the push-notification registration state.
 * OnCreate loads settings from the Settings.xml asset, sets up Firebase and SimpleStorage,
 * restores the saved registration and opens the site, optionally at /specialoffers. Static fields
 * carry state between the activity and FirebaseService: RegisterNotifications fills Tags, and on a
 * token refresh the service registers with the notification hub under those tags and reports back
 * through Registered, which stores the result. DoRegistration decides from that stored state
 * whether a new registration is due.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.App;
using Firebase;
using Firebase.Iid;
using Firebase.Messaging;
using PerpetualEngine.Storage;
using SimpleStorage = PerpetualEngine.Storage.SimpleStorage;
using WindowsAzure.Messaging;

namespace App4.Android
{
    [Activity(Label = "App4.Android", Theme = "@android:style/Theme.NoTitleBar",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// These static settings are filled by GetSettings and keep their default values until
        /// OnCreate has run.
        /// </summary>
        public static Guid BusinessGuid;
        public static string Domain;
        public static string EncryptionKey;
        public static string Salt;
        public static string HubName;
        public static string HubKey;
        private const string SenderId = "YOUR_GCM_SENDER_ID";
        private static bool _goToOffer;
        private static string _appVersion;
        public static DateTime? RegistrationTime;
        public static bool ExtendedRegistration;
        public static int RestaurantId;
        public static bool InProgress;
        private static WebView _webView;
        public static SimpleStorage Storage;
        public static Context Context;
        public string MsgText;
        private const string TAG = "MainActivity";
        /// <summary>
        /// The notification hub tags are rebuilt by RegisterNotifications and read by
        /// FirebaseService when it registers a token.
        /// </summary>
        public static global::Android.Runtime.JavaDictionary<string, string> Tags = new global::Android.Runtime.JavaDictionary<string, string>();
        public static string NotificationId = string.Empty;

        public Context GetAppContext()
        {
            return this;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // This must come before the URL and cookie below, which use Domain and _appVersion.
            GetSettings();

            SetContentView(Resource.Layout.Main);

            if (Intent.Extras != null)
            {
                foreach (var key in Intent.Extras.KeySet())
                {
                    var value = Intent.Extras.GetString(key);
                    global::Android.Util.Log.Debug(TAG, "Key: {0} Value: {1}", key, value);
                }
            }

            FirebaseApp.InitializeApp(this);
            IsPlayServicesAvailable();
            FirebaseMessaging.Instance.SubscribeToTopic("all");
            var token = string.Empty;
            // When Firebase has no token yet, appToken goes out as an empty query value.
            if (FirebaseInstanceId.Instance.Token != null)
                token = FirebaseInstanceId.Instance.Token;

            // The context has to be set before EditGroup, and Storage must exist before
            // GetVariables reads from it.
            SimpleStorage.SetContext(ApplicationContext);
            Storage = SimpleStorage.EditGroup("App4");

            GetVariables();

            Context = GetAppContext();

            // A launch intent whose "type" extra is "offer", such as one whose extras
            // SplashActivity copied over, opens the special offers page instead of the home page.
            _goToOffer = Intent.GetStringExtra("type") == "offer";

            _webView = FindViewById<WebView>(Resource.Id.webView1);
            _webView.Settings.JavaScriptEnabled = true;
            _webView.VerticalScrollBarEnabled = false;
            _webView.SetWebViewClient(new App4WebClient());
            _webView.SetWebChromeClient(new CustChromeWebViewClient(this));

            var url = $"https://{Domain}";
            if (_goToOffer)
            {
                url += "/specialoffers";
                _goToOffer = false;
            }
            var cookieManager = CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            // The cookie is set before LoadUrl so the first request for the site already carries
            // the app version.
            cookieManager.SetCookie(Domain, "appversion=" + _appVersion);
            _webView.LoadUrl($"{url}?isapp=true&appToken={token}");
        }

        /// <summary>
        /// Stores a message in MsgText and returns whether Play Services are ready. An error the
        /// user can resolve keeps the activity open, and any other error finishes it.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            var resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                if (GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                {
                    MsgText = GoogleApiAvailability.Instance.GetErrorString(resultCode);
                }
                else
                {
                    MsgText = "This device is not supported";
                    Finish();
                }
                return false;
            }

            MsgText = "Google Play Services is available.";
            return true;
        }

        /// <summary>
        /// Each setting under the first settings element is matched by its name attribute, and
        /// unknown names are skipped. A file with no settings element leaves every field unchanged.
        /// A missing name attribute throws, as does a missing value for Salt, HubKey, HubName or
        /// AppVersion, while Domain and EncryptionKey just become null.
        /// </summary>
        public void GetSettings()
        {
            using var settings = Assets.Open("Settings.xml");
            var element = XDocument.Load(settings).Descendants("settings").FirstOrDefault();
            if (element == null)
                return;

            foreach (var setting in element.Descendants("setting"))
            {
                switch (setting.Attribute("name").Value)
                {
                    case "BusinessGuid":
                        // Guid.Parse throws if the value is missing or is not a valid GUID.
                        BusinessGuid = Guid.Parse(setting.Attribute("value")?.Value);
                        break;
                    case "Domain":
                        Domain = setting.Attribute("value")?.Value;
                        break;
                    case "EncryptionKey":
                        EncryptionKey = setting.Attribute("value")?.Value;
                        break;
                    case "Salt":
                        Salt = setting.Attribute("value").Value;
                        break;
                    case "HubKey":
                        HubKey = setting.Attribute("value").Value;
                        break;
                    case "HubName":
                        HubName = setting.Attribute("value").Value;
                        break;
                    case "AppVersion":
                        _appVersion = setting.Attribute("value").Value;
                        break;
                }
            }
        }

        /// <summary>
        /// FirebaseService calls this after a hub registration. It stamps the UTC time, clears
        /// InProgress and writes the time, id, extended flag and RestaurantId to Storage, so
        /// OnCreate must already have set Storage up.
        /// </summary>
        public static void Registered(string id, bool extended)
        {
            InProgress = false;
            RegistrationTime = DateTime.UtcNow;
            NotificationId = id;
            ExtendedRegistration = extended;
            Storage.Put("notificationRegistered", RegistrationTime.Value);
            Storage.Put("notificationId", NotificationId);
            Storage.Put("extendedRegistration", ExtendedRegistration);
            Storage.Put("restaurantId", RestaurantId);
        }

        private static void GetVariables()
        {
            RegistrationTime = Storage.Get<DateTime>("notificationRegistered");
            NotificationId = Storage.Get("notificationId");
            ExtendedRegistration = Storage.Get<bool>("extendedRegistration");
            RestaurantId = Storage.Get<int>("restaurantId");
        }

        /// <summary>
        /// Returns false while a registration is in progress, and true when there is no stored time
        /// or id. Otherwise it is true only once the last registration is at least 10 days old: 12
        /// days ago gives true, 3 days ago gives false.
        /// </summary>
        public static bool DoRegistration()
        {
            if (InProgress)
                return false;
            if (!RegistrationTime.HasValue || string.IsNullOrEmpty(NotificationId))
                return true;

            return RegistrationTime.Value <= DateTime.UtcNow.AddDays(-10);
        }

        /// <summary>
        /// The uid tag is added only for a non-empty Guid and restaurantId only for a nonzero id,
        /// while businessId is always included. The request intent then goes to the Google services
        /// package with SenderId.
        /// </summary>
        public static void RegisterNotifications(Guid uid)
        {
            Tags.Clear();
            if (uid != Guid.Empty)
                Tags.Add("uid", uid.ToString());

            Tags.Add("businessId", BusinessGuid.ToString());
            if (RestaurantId != 0)
                Tags.Add("restaurantId", RestaurantId.ToString());

            var registrationIntent = new Intent("com.google.android.c2dm.intent.REGISTER");
            registrationIntent.SetPackage("com.google.android.gsf");
            registrationIntent.PutExtra("app", PendingIntent.GetBroadcast(Context, 0, new Intent(), 0));
            registrationIntent.PutExtra("sender", SenderId);
            Context.StartService(registrationIntent);
        }

        public override void OnBackPressed()
        {
            // Back first walks the page history and leaves the activity only when there is none.
            if (_webView.CanGoBack())
            {
                _webView.GoBack();
                return;
            }
            base.OnBackPressed();
        }

        private class CustChromeWebViewClient : WebChromeClient
        {
            private readonly Context _context;

            public CustChromeWebViewClient(Context context)
            {
                _context = context;
            }

            /// <summary>
            /// Shows page alerts as a native dialog. Returning true tells the WebView the alert is
            /// handled, and result.Confirm on CLOSE lets the page's alert call return.
            /// </summary>
            public override bool OnJsAlert(WebView view, string url, string message, JsResult result)
            {
                new AlertDialog.Builder(_context)
                    .SetTitle("Alert")
                    .SetMessage(message)
                    .SetPositiveButton("CLOSE", (e, s) => result.Confirm())
                    .Create()
                    .Show();
                return true;
            }
        }
    }

    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseService : FirebaseInstanceIdService
    {
        private const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            global::Android.Util.Log.Debug(TAG, "Refreshed token: " + refreshedToken);
            SendRegistrationToServer(refreshedToken);
        }

        /// <summary>
        /// Registers the token with the notification hub under MainActivity.Tags, each written
        /// "key:value"; a registration carrying "uid" is the extended one.
        /// </summary>
        private void SendRegistrationToServer(string token)
        {
            // Uses the hub name and key that GetSettings loaded into MainActivity.
            var hub = new NotificationHub(MainActivity.HubName, MainActivity.HubKey, this);
            var registration = hub.Register(token, MainActivity.Tags.Select(t => $"{t.Key}:{t.Value}").ToArray());
            MainActivity.Registered(registration.RegistrationId, MainActivity.Tags.ContainsKey("uid"));
        }
    }
}
