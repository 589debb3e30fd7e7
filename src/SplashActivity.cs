/*
 * Launcher screen shown with the splash theme. It starts MainActivity with its own intent's extras
 * copied over, and NoHistory keeps it out of the back stack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace App4.Android
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            StartActivity(new Intent(this, typeof(MainActivity)).PutExtras(Intent));
        }
    }
}
