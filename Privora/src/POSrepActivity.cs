/*
 * Registers the POS Reports activity, which only runs the base OnCreate and sets no layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "POS Reports", Theme = "@style/AppTheme")]
    public class POSrepActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
