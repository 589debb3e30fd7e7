using System;
using System.IO;
using System.Linq;
using Android.Gms.Common;
using Android.Views;
using Android.Webkit;
using App4.Android;
using Firebase.Iid;
using PerpetualEngine.Storage;
using StandIn;
using WindowsAzure.Messaging;
using Xunit;

// The app keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App4.Android.Tests
{
    public class AppTests
    {
        /// <summary>
        /// The start page as a launch from the icon loads it; tests that compare web addresses use
        /// this exact string, query included.
        /// </summary>
        private const string Home = "https://localhost?isapp=true&appToken=";

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test. The new temp
        /// folder hides SimpleStorage files from earlier tests, and the static InProgress flag and
        /// registration list are cleared because they outlive instances.
        /// </summary>
        public AppTests()
        {
            Device.Reset(Directory.CreateTempSubdirectory("app4-").FullName);
            MainActivity.InProgress = false;
            NotificationHub.Registrations.Clear();
        }

        /// <summary>
        /// Read again on each use because every launch builds a new activity and view; it throws
        /// NullReferenceException when the stack is empty.
        /// </summary>
        private static WebView Web => Device.Top.FindViewById<WebView>(Resource.Id.webView1);

        private static void Launch(params (string Key, string Value)[] extras) =>
            Device.Launch(typeof(MainActivity).Assembly, extras.ToDictionary(e => e.Key, e => e.Value));

        /// <summary>
        /// The cookie goes in first and the tap follows, so the cookie is already in the store when
        /// the new page finishes loading.
        /// </summary>
        private static void PageSetsCookieThenLoads(string cookie)
        {
            CookieManager.Instance.SetCookie("https://localhost", cookie);
            Device.Run(() => Web.Tap("https://localhost/menu"));
        }

        [Fact]
        public void LaunchFromIconShowsHomePageWithAppVersionCookie()
        {
            Launch();
            Assert.IsType<MainActivity>(Device.Top);
            Assert.Single(Device.Stack);
            Assert.Equal(Home, Web.Url);
            Assert.Equal(ViewStates.Visible, Web.Visibility);
            Assert.Contains("appversion=1.0", CookieManager.Instance.GetCookie("https://localhost"));
        }

        [Fact]
        public void LaunchFromOfferNotificationShowsSpecialOffers()
        {
            Launch(("type", "offer"));
            Assert.Equal("https://localhost/specialoffers?isapp=true&appToken=", Web.Url);
        }

        [Fact]
        public void FirstPageRegistersWithBusinessIdAndStoresState()
        {
            Launch();
            var registration = Assert.Single(NotificationHub.Registrations);
            Assert.Equal(new[] { "businessId:6f1c2a9e-3b4d-4e5f-8a7b-9c0d1e2f3a4b" }, registration.Tags);
            Assert.Equal(FirebaseInstanceId.Instance.Token, registration.PNSHandle);
            Assert.False(MainActivity.InProgress);
            Assert.Equal(registration.RegistrationId, SimpleStorage.EditGroup("App4").Get("notificationId"));

            // A page that finishes with no cookies at all: the reset device's cookie store is empty.
            Device.Reset(Device.DataDir);
            Device.Run(() => Web.Tap("https://localhost/menu"));
            Assert.Equal(ViewStates.Visible, Web.Visibility);
            Assert.Single(NotificationHub.Registrations);
        }

        [Fact]
        public void NewRestaurantRegistersAgainAndIsStored()
        {
            Launch();
            PageSetsCookieThenLoads("__restaurant=5");
            // Two registrations: the one from the launch's first page, plus one for the new
            // restaurant cookie.
            Assert.Equal(2, NotificationHub.Registrations.Count);
            Assert.Contains("restaurantId:5", NotificationHub.Registrations[1].Tags);
            Assert.Equal(5, SimpleStorage.EditGroup("App4").Get<int>("restaurantId"));
        }

        [Fact]
        public void EncryptedUserIdRegistersExtended()
        {
            Launch();
            var uid = Guid.NewGuid();
            PageSetsCookieThenLoads("__uuid=" + Encryption.EncryptStringAES(uid.ToString(), MainActivity.EncryptionKey, MainActivity.Salt));
            Assert.Contains("uid:" + uid, NotificationHub.Registrations.Last().Tags);
            Assert.True(SimpleStorage.EditGroup("App4").Get<bool>("extendedRegistration"));
            Device.Run(() => Web.Tap("https://localhost/account"));
            // Another page with the same cookies leaves the count at two, so an unchanged user id
            // does not register again.
            Assert.Equal(2, NotificationHub.Registrations.Count);
        }

        /// <summary>
        /// Worked numbers: a second launch right away finds a fresh stored time, and 9.9 days ago
        /// is still too recent. A time exactly 10 days ago is enough, and the fourth launch
        /// registers.
        /// </summary>
        [Fact]
        public void RestartRegistersAgainOnlyAfterTenDays()
        {
            Launch();
            Launch();
            Assert.Single(NotificationHub.Registrations);
            SimpleStorage.EditGroup("App4").Put("notificationRegistered", DateTime.UtcNow.AddDays(-9.9));
            Launch();
            Assert.Single(NotificationHub.Registrations);
            SimpleStorage.EditGroup("App4").Put("notificationRegistered", DateTime.UtcNow.AddDays(-10));
            Launch();
            Assert.Equal(2, NotificationHub.Registrations.Count);
        }

        /// <summary>
        /// The first back goes from /menu to Home in the web history. The second back finds no
        /// history left, so the activity finishes and the stack is empty.
        /// </summary>
        [Fact]
        public void BackWalksWebHistoryThenLeavesApp()
        {
            Launch();
            Device.Run(() => Web.Tap("https://localhost/menu"));
            Device.Run(() => Device.Top.OnBackPressed());
            Assert.Equal(Home, Web.Url);
            Device.Run(() => Device.Top.OnBackPressed());
            Assert.Null(Device.Top);
        }

        /// <summary>
        /// The page stays blocked until the dialog's only button is pressed. Its handler then
        /// confirms the JsResult, and the false-then-true pair checks that order.
        /// </summary>
        [Fact]
        public void PageAlertShowsDialogWhoseCloseReleasesPage()
        {
            Launch();
            JsResult result = null;
            Device.Run(() => result = Web.Alert("Order placed"));
            Assert.Equal(("Alert", "Order placed", "CLOSE"), (Device.Dialog.Title, Device.Dialog.Message, Device.Dialog.Buttons.Single().Text));
            Assert.False(result.Confirmed);
            Device.Run(() => Device.Press("CLOSE"));
            Assert.True(result.Confirmed);
        }

        [Fact]
        public void NoConnectivityHidesPageAndAsksToTryAgain()
        {
            // Set before the launch so the first load raises a HostLookup error. Connectivity
            // comes back before Yes is pressed, so the reload succeeds and the page shows again.
            Device.Online = false;
            Launch();
            Assert.Equal(ViewStates.Gone, Web.Visibility);
            Assert.Equal(("Internet connectivity not found", "Try again?"), (Device.Dialog.Title, Device.Dialog.Message));
            Device.Online = true;
            Device.Run(() => Device.Press("Yes"));
            Assert.Equal(ViewStates.Visible, Web.Visibility);
            Assert.Null(Device.Dialog);

            // Going offline again and answering No closes the app, leaving the stack empty.
            Device.Online = false;
            Device.Run(() => Web.Tap("https://localhost/menu"));
            Device.Run(() => Device.Press("No"));
            Assert.Null(Device.Top);
        }

        [Fact]
        public void ErrorOtherThanHostLookupShowsNoDialog()
        {
            Launch();
            // The error is raised directly on the app's client, without a load. Only a HostLookup
            // error brings up the connectivity dialog, so a Connect error leaves the page visible.
            Device.Run(() => Web.Client.OnReceivedError(Web, ClientError.Connect, "refused", Home));
            Assert.Null(Device.Dialog);
            Assert.Equal(ViewStates.Visible, Web.Visibility);
        }

        [Fact]
        public void BadCertificateCancelsLoad()
        {
            // The stub's SslErrorHandler can only cancel, so the first load never completes and
            // Url stays null.
            Device.CertificateGood = false;
            Launch();
            Assert.Null(Web.Url);
        }

        [Fact]
        public void MarketLinksAreSwallowedAndScanGoesToOnScanWhenSet()
        {
            Launch();
            // A market link is taken over by the client, so the page address stays Home.
            Device.Run(() => Web.Tap("market://details?id=app4"));
            Assert.Equal(Home, Web.Url);
            var scanned = false;
            ((App4WebClient)Web.Client).OnScan = () => scanned = true;
            Device.Run(() => Web.Tap("bridge:scan"));
            Assert.True(scanned);
            Assert.Equal(Home, Web.Url);
            ((App4WebClient)Web.Client).OnScan = null;
            // With OnScan null the client lets the bridge link through, and the stub then loads it
            // as an ordinary page.
            Device.Run(() => Web.Tap("bridge:scan"));
            Assert.Equal("bridge:scan", Web.Url);
        }

        [Fact]
        public void DeviceWithoutPlayServicesFinishesActivity()
        {
            // The stub reports ServiceMissing as not user-resolvable, so the app finishes its
            // activity instead of offering a fix.
            Device.PlayServices = ConnectionResult.ServiceMissing;
            Launch();
            Assert.Null(Device.Top);
        }

        [Fact]
        public void ParseCookieStringKeepsAttributesApartAndSplitsAtFirstEquals()
        {
            Assert.Null(CookieHelpers.ParseCookieString(""));
            var cookies = CookieHelpers.ParseCookieString("a=b=c; Path=/; version=1; DOMAIN=localhost");
            Assert.Equal(("a", "b=c"), (cookies[0].Key, cookies[0].Value));
            Assert.Equal(("/", null), (cookies[1].Path, cookies[1].Key));
            Assert.Equal("1", cookies[2].Version);
            Assert.Equal("localhost", cookies[3].Domain);
        }

        [Fact]
        public void EncryptedTextDecryptsWithSameSecretAndSalt()
        {
            var cipher = Encryption.EncryptStringAES("user-42", "secret", "salt-1234");
            Assert.NotEqual("user-42", cipher);
            Assert.Equal("user-42", Encryption.DecryptStringAES(cipher, "secret", "salt-1234"));
            Assert.Throws<ArgumentNullException>(() => Encryption.EncryptStringAES("", "secret", "salt-1234"));
            Assert.Throws<ArgumentNullException>(() => Encryption.DecryptStringAES("", "secret", "salt-1234"));
        }
    }
}
