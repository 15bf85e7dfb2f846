/*
 * Utilities screen with no layout of its own. Its options menu comes from the utilities resource.
 * Import, export and destroy each start their own activity, and every item also goes to the base
 * handler.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;

namespace Privora
{
    [Activity(Label = "Utilities", Theme = "@style/UtiTheme")]
    public class UtilitiesActivity : AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.utilities, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_import:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(ImportActivity)));
                    break;
                case Resource.Id.action_export:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(ExportActivity)));
                    break;
                case Resource.Id.action_destroy:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(DestroyActivity)));
                    break;
            }
            // The base handler's result is returned whether or not an item was handled above.
            return base.OnOptionsItemSelected(item);
        }
    }
}
