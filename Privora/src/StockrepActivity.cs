/*
 * Stock reports screen with no layout of its own. Its options menu comes from the stockrep
 * resource, and the one handled item opens StockoutrepActivity.
 */
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;

namespace Privora
{
    [Activity(Label = "Stock Reports", Theme = "@style/StkTheme")]
    public class StockrepActivity : AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.stockrep, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_stockout:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(StockoutrepActivity)));
                    break;
            }
            // Every item, handled or not, also goes to the base handler, whose result is returned.
            return base.OnOptionsItemSelected(item);
        }
    }
}
