/*
 * Registers the Payment Methods activity, which only runs the base OnCreate and sets no layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Payment Methods", Theme = "@style/AppTheme")]
    public class PaymetlistActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
