/*
 * Settings hub that has no layout of its own. Its options menu, inflated from the settings
 * resource, maps each of seven items to one settings, upload or about activity. Each handled item
 * starts its activity and then, like any other item, falls through to the base handler.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;

namespace Privora
{
    [Activity(Label = "Settings", Theme = "@style/AppTheme")]
    public class SettingsActivity : AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.settings, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_genset:
                    // Application.Context only supplies the package for the Intent. The activity
                    // is launched through this activity's StartActivity.
                    StartActivity(new Intent(Android.App.Application.Context, typeof(GensetActivity)));
                    break;
                case Resource.Id.action_appset:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(AppsetActivity)));
                    break;
                case Resource.Id.action_hardset:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(HardsetActivity)));
                    break;
                case Resource.Id.action_finset:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(FinsetActivity)));
                    break;
                case Resource.Id.action_userset:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(UsersetActivity)));
                    break;
                case Resource.Id.action_cloud:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(UploadActivity)));
                    break;
                case Resource.Id.action_about:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(AboutActivity)));
                    break;
            }
            // The base result is returned for all items, including the ones handled above.
            return base.OnOptionsItemSelected(item);
        }
    }
}
