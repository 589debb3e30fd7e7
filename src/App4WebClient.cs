using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;

namespace App4.Android
{
    public class App4WebClient : WebViewClient
    {
        /// <summary>
        /// If this is null, "bridge:scan" falls through to the market check and base handling.
        /// </summary>
        public Action OnScan;

	/// <summary>
	/// Set only on a host-lookup error; while it is true, OnPageFinished does not unhide the view.
	/// </summary>
	private bool _isError;

        public delegate void Action();

        public override bool ShouldOverrideUrlLoading(WebView webView, string url)
        {
            if (url == "bridge:scan" && OnScan != null) {
                OnScan();
                return true;
            }

            return url.ToLower().Contains("market://") || base.ShouldOverrideUrlLoading(webView, url);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            if (view.Visibility != ViewStates.Visible && !_isError) {
                view.Visibility = ViewStates.Visible;
            }

            var restaurantUpdated = false;
            var cookieId = string.Empty;
            var uuid = Guid.Empty;

            var waiterOrderAppCookies = CookieManager.Instance.GetCookie("https://" + MainActivity.Domain);
            CookieManager.Instance.Flush();
            var cookies = CookieHelpers.ParseCookieString(waiterOrderAppCookies);
            // If cookies is null, both lookups yield null and both cookie branches are skipped.
            var guidCookie = cookies?.FirstOrDefault(x => x.Key == "__uuid");
            var restaurantCookie = cookies?.FirstOrDefault(x => x.Key == "__restaurant");
            if (guidCookie != null) {
                cookieId = Encryption.DecryptStringAES(guidCookie.Value, MainActivity.EncryptionKey, MainActivity.Salt);
            }

            if (restaurantCookie != null) {
                var newId = 0;
                // Only a parsable id that differs from the current one is stored; with current id
                // 5 and cookie "7", 7 is saved and restaurantUpdated is set.
                if (Int32.TryParse(restaurantCookie.Value, out newId) && newId != MainActivity.RestaurantId) {
                    MainActivity.RestaurantId = newId;
                    MainActivity.Storage.Put("restaurantId", MainActivity.RestaurantId);
                    restaurantUpdated = true;
                }
            }

            // The conditions short-circuit, so DoRegistration runs only if the earlier ones fail.
            // When registration is triggered by a restaurant change or DoRegistration, uuid may
            // still be Guid.Empty.
            if ((!string.IsNullOrEmpty(cookieId) &&
                 Guid.TryParse(cookieId, out uuid) &&
                 !MainActivity.ExtendedRegistration) || restaurantUpdated || MainActivity.DoRegistration()) {
                MainActivity.InProgress = true;
                MainActivity.RegisterNotifications(uuid);
            }
            base.OnPageFinished(view, url);
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, global::Android.Net.Http.SslError error)
        {
            handler.Cancel();
        }

        public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode,
            string description, string failingUrl)
        {
            // Error codes other than HostLookup are ignored.
            if (errorCode != ClientError.HostLookup) return;
            
            _isError = true;
            view.Visibility = ViewStates.Gone;

            var alertBuilder = new AlertDialog.Builder(MainActivity.Context);
            alertBuilder.SetTitle("Internet connectivity not found");
            alertBuilder.SetMessage("Try again?");
            alertBuilder.SetPositiveButton("Yes", (sender, e) => {
                view.Reload();
                // Clearing the flag lets a later OnPageFinished make the view visible again.
                _isError = false;
            });
            alertBuilder.SetNegativeButton("No", (sender, e) => {
                _isError = false;
                ((Activity) MainActivity.Context).Finish();
            });
            alertBuilder.Create().Show();
        }
    }
}
