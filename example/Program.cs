// The phone's part of a run: it launches the app as its icon does (or a tapped notification, with
// key=value extras), then reads one event a line and prints what the screen shows after each.
using System;
using System.Linq;
using Android.Gms.Common;
using Android.Views;
using Android.Webkit;
using App4.Android;
using StandIn;

const string Events = "events: launch [key=value ...], cookie NAME=VALUE, login GUID, tap URL, alert TEXT, back, " +
    "press BUTTON, offline, online, badcert, goodcert, noplay";
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 2);
    var arg = words.Length > 1 ? words[1] : "";
    var web = Page();
    try
    {
        switch (words[0])
        {
            case "launch":
                Device.Launch(typeof(MainActivity).Assembly, arg.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""));
                break;
            case "cookie": // the page sets a cookie; the app reads it when a page finishes
                CookieManager.Instance.SetCookie(Site(), arg);
                break;
            case "login": // the site signs a user in: __uuid holds the user id, encrypted
                CookieManager.Instance.SetCookie(Site(), "__uuid=" + Encryption.EncryptStringAES(arg, MainActivity.EncryptionKey, MainActivity.Salt));
                break;
            case "tap":
                Device.Run(() => web.Tap(arg));
                break;
            case "alert":
                Device.Run(() => web.Alert(arg));
                break;
            case "back":
                Device.Run(() => Device.Top.OnBackPressed());
                break;
            case "press":
                Device.Run(() => Device.Press(arg));
                break;
            case "offline":
            case "online":
                Device.Online = words[0] == "online";
                break;
            case "badcert":
            case "goodcert":
                Device.CertificateGood = words[0] == "goodcert";
                break;
            case "noplay":
                Device.PlayServices = ConnectionResult.ServiceMissing;
                break;
            default:
                Console.WriteLine(Events);
                continue;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
    Show();
}

static WebView Page() => Device.Top?.FindViewById<WebView>(Resource.Id.webView1);

static string Site() => "https://" + MainActivity.Domain;

static void Show()
{
    Console.WriteLine("  activity: " + (Device.Top?.GetType().Name ?? "none, the app is not running"));
    var web = Page();
    if (web != null)
    {
        Console.WriteLine($"  page: {web.Url ?? "none"} ({(web.Visibility == ViewStates.Visible ? "visible" : "hidden")})");
        Console.WriteLine("  cookies: " + CookieManager.Instance.GetCookie(Site()));
    }
    if (Device.Dialog != null)
        Console.WriteLine($"  dialog: {Device.Dialog.Title} / {Device.Dialog.Message} [{string.Join("] [", Device.Dialog.Buttons.Select(b => b.Text))}]");
}
