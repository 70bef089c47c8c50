/*
 * Gathers device facts into static fields on App, then loads the Xamarin.Forms application.
 * OnCreate reads launch extras, initializes Forms, starts the registration service when Google
 * Play services is usable, and derives tablet status and dp screen size from display metrics. On
 * API 23 and later the telephony device ID may arrive later, through the permission request and
 * OnRequestPermissionsResult, which share one request code.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Telephony;
using Com.Quantcast.Measurement.Service;
using ValreLix;
using Android.Gms.Common;


namespace ValreLix.Droid
{
    /// <summary>
    /// Handling ScreenSize and Orientation changes in place means rotation does not recreate the
    /// activity, so OnCreate and its measurements do not rerun.
    /// </summary>
    [Activity(Label = "ValreLix", Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, MainLauncher = false)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        /// <summary>
        /// Request code passed with both permission requests and checked in
        /// OnRequestPermissionsResult.
        /// </summary>
        const int PERMISSION_READ_STATE = 0;

        protected override void OnStart()
        {
            base.OnStart();
            // calling OnStart for Quantcast activity
            QuantcastClient.ActivityStart(this, "YOUR_QUANTCAST_API_KEY", null, null);
        }
        protected override void OnStop()
        {
            base.OnStop();
            // calling OnStop for Quantcast activity
            QuantcastClient.ActivityStop();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Without the extra the default is true, so a launch lacking OPEN_FROM_NOTIF still
            // counts as opened from a notification.
            App.OpenedFromPush = this.Intent.GetBooleanExtra("OPEN_FROM_NOTIF", true);
            App.Site = this.Intent.GetStringExtra("site");
            // Forms.Init comes before the telephony lookups below, which reach the system service
            // through Forms.Context, and before LoadApplication.
            global::Xamarin.Forms.Forms.Init(this, bundle);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, bundle);
            ShareImplementation.Init();

            double d, width, height, inchWidth, inchHeight;

            if (IsPlayServicesAvailable())
            {
                Intent intent = new Intent(this, typeof(RegistrationIntentService));
                StartService(intent);
            }

            d = Resources.DisplayMetrics.Density;
            width = Resources.DisplayMetrics.WidthPixels;
            height = Resources.DisplayMetrics.HeightPixels;
            // Pixels divided by dots per inch give inches; for example 1200 px at 240 dpi is 5
            // inches.
            inchWidth = width / Resources.DisplayMetrics.Xdpi;
            inchHeight = height / Resources.DisplayMetrics.Ydpi;
            // The diagonal decides tablet status: 5 by 8 inches gives sqrt(25 + 64) ≈ 9.43 inches,
            // a tablet if at least MIN_TABLET_SCREEN_SIZE.
            App.isTablet = (Math.Sqrt(Math.Pow(inchWidth, 2) + Math.Pow(inchHeight, 2)) >= Constants.MIN_TABLET_SCREEN_SIZE);
            App.Density = d;

            // App.Density is raised to MIN_DENSITY when at or below it, but the dp sizes below
            // still divide by the raw d.
            if (d <= Constants.MIN_DENSITY)
            {
                App.Density = Constants.MIN_DENSITY;
            }
            // Screen size in density-independent units: 1080 px at density 2.5 gives 432.
            App.ScreenWidth = (width / d);
            App.ScreenHeight = (height / d);

            // Below API 23 the permission is granted at install, so the ID is read directly; from
            // 23 on it must be checked at runtime.
            if ((int)Build.VERSION.SdkInt < 23)
            {
                TelephonyManager mTelephonyMgr = (TelephonyManager)global::Xamarin.Forms.Forms.Context.GetSystemService(Context.TelephonyService);
                // App.DeviceId is only assigned for a non-null manager and a non-empty ID;
                // otherwise it keeps its earlier value.
                if (mTelephonyMgr != null && !System.String.IsNullOrEmpty(mTelephonyMgr.DeviceId))
                {
                    App.DeviceId = mTelephonyMgr.DeviceId;
                }
            }
            else
            {
                if (CheckSelfPermission(Android.Manifest.Permission.ReadPhoneState) != Permission.Granted)
                {
                    // The request is asynchronous: LoadApplication still runs below, and
                    // App.DeviceId is filled in later only if the user grants it.
                    requestPhonePermission();
                }
                else
                {
                    TelephonyManager mTelephonyMgr = (TelephonyManager)global::Xamarin.Forms.Forms.Context.GetSystemService(Context.TelephonyService);
                    if (mTelephonyMgr != null && !System.String.IsNullOrEmpty(mTelephonyMgr.DeviceId))
                    {
                        App.DeviceId = mTelephonyMgr.DeviceId;
                    }
                }
            }
            App.DeviceModel = global::Xamarin.Forms.Device.RuntimePlatform + " - " + Build.Model;
            LoadApplication(new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // An empty grantResults or a denial leaves App.DeviceId unchanged.
            if ((requestCode == PERMISSION_READ_STATE) && (grantResults.Length > 0) && (grantResults[0] == Permission.Granted))
            {
                TelephonyManager mTelephonyMgr = (TelephonyManager)global::Xamarin.Forms.Forms.Context.GetSystemService(Context.TelephonyService);
                if (mTelephonyMgr != null && !System.String.IsNullOrEmpty(mTelephonyMgr.DeviceId))
                {
                    App.DeviceId = mTelephonyMgr.DeviceId;
                }
            }
        }

        /// <summary>
        /// Returns true only when Google Play services reports Success; otherwise it shows the
        /// error dialog if the error is user resolvable and returns false either way.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            var googleApiAvailability = GoogleApiAvailability.Instance;
            int resultCode = googleApiAvailability.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                if (googleApiAvailability.IsUserResolvableError(resultCode))
                    googleApiAvailability.GetErrorDialog(this,
                                                         resultCode,6).Show();
                return false;
            }
            else
            {
                return true;
            }
        }

        private void requestPhonePermission()
        {
            // When a rationale should be shown, a non-cancelable dialog explains the need and its
            // OK button issues the request; otherwise the request is made directly.
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.ReadPhoneState))
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Notification");
                alert.SetMessage("L'accès au système de téléphonie est requis pour l'inscription au notification");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (senderAlert, args) => {
                    ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.ReadPhoneState }, PERMISSION_READ_STATE);
                });
                // Create the alert dialog
                alert.Show();
            }
            else
                ActivityCompat.RequestPermissions(this, new String[] { Android.Manifest.Permission.ReadPhoneState }, PERMISSION_READ_STATE);
        }
    }
}
