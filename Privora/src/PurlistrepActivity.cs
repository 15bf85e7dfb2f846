/*
 * Purchases list screen that only loads its layout.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Privora
{
	[Activity(Theme = "@style/PurTheme", Label = "Purchases List")]
	public class PurlistrepActivity : AppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.activity_purlistrep);
		}
	}
}
