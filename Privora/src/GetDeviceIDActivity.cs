/*
 * Checks in OnCreate whether the ReadPhoneState permission is granted; both branches are empty and
 * no layout is set, so the activity shows nothing of its own.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Dortetia.DexterLib;

namespace Privora
{
    [Activity]
    public class GetDeviceIDActivity : AppCompatActivity 
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

	        if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.ReadPhoneState) != Permission.Granted)
	        {
                    }
            else
	        {
	        }
        }
    }
}
