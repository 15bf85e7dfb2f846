/*
 * Provides a finance settings screen made only of an options menu. It inflates the opti menu and,
 * for the matching item, opens the currency, payment-term or tax list screen.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Mono.Data.Sqlite;
using Android.Database;

namespace Privora
{
    [Activity(Label = "Finance", Theme = "@style/AppTheme")]
    public class FinsetActivity : AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.opti, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Matched items start their list screen through the application context and then fall
        /// through to the base call, as unmatched items do. The return value therefore always comes
        /// from the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_currency:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(CurlistActivity)));
                    break;
                case Resource.Id.action_payterm:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(PaymetlistActivity)));
                    break;
                case Resource.Id.action_tax:
                    StartActivity(new Intent(Android.App.Application.Context, typeof(TaxlistActivity)));
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
