/*
 * Registers the Customers activity, which only runs the base OnCreate and sets no layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Customers", Theme = "@style/AppTheme")]
    public class CustlistActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
