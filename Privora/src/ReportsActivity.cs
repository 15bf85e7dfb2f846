/*
 * Reports screen whose menu depends on the reports flags that LoginActivity stored in
 * Globals.gRmenu (r1 to r3). Choosing a menu item opens the sales, purchases or stock report
 * activity.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;

namespace Privora
{
	[Activity(Theme = "@style/AppTheme", Label = "Reports")]
	public class ReportsActivity : AppCompatActivity
    {
        string rmenu;
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            rmenu = Globals.gRmenu;
            // "000" to "111" pick one of eight report menus; any other value, including null,
            // inflates nothing.
            switch (rmenu)
            {
                case "000":
                    MenuInflater.Inflate(Resource.Menu.reports0_menu, menu);
                    break;
                case "001":
                    MenuInflater.Inflate(Resource.Menu.reports1_menu, menu);
                    break;
                case "010":
                    MenuInflater.Inflate(Resource.Menu.reports2_menu, menu);
                    break;
                case "011":
                    MenuInflater.Inflate(Resource.Menu.reports3_menu, menu);
                    break;
                case "100":
                    MenuInflater.Inflate(Resource.Menu.reports4_menu, menu);
                    break;
                case "101":
                    MenuInflater.Inflate(Resource.Menu.reports5_menu, menu);
                    break;
                case "110":
                    MenuInflater.Inflate(Resource.Menu.reports6_menu, menu);
                    break;
                case "111":
                    MenuInflater.Inflate(Resource.Menu.reports7_menu, menu);
                    break;
            }
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // Only the sale, purchase and stock items start a report; other IDs go straight to the
            // base handler.
            switch (item.ItemId)
            {
                case Resource.Id.action_possale:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(POSrepActivity)));
                    break;
                case Resource.Id.action_purchases:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(PurrepActivity)));
                    break;
                case Resource.Id.action_stock:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(StockrepActivity)));
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
