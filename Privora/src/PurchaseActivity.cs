/*
 * Registers the Purchases activity with PurTheme; it only runs the base OnCreate and sets no
 * layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Purchases", Theme = "@style/PurTheme")]
    public class PurchaseActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
