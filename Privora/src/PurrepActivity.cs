/*
 * Purchases reports screen, driven only by its options menu from the purrep resource. There is no
 * OnCreate override, so no layout is set. Its one handled item opens PurlistrepActivity.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;

namespace Privora
{
    [Activity(Label = "Purchases Reports", Theme = "@style/PurTheme")]
    public class PurrepActivity : AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.purrep, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_purlist:
                    // The Intent's context only names the target component. The launch itself goes
                    // through this activity's StartActivity.
                    StartActivity(new Intent(Android.App.Application.Context, typeof(PurlistrepActivity)));
                    break;
            }
            // Every item, handled or not, also goes to the base handler, and its result is what is
            // returned.
            return base.OnOptionsItemSelected(item);
        }
    }
}
