/*
 * Registers a Point of Sale activity, which only runs the base OnCreate and sets no layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Point of Sale", Theme = "@style/AppTheme")]
    public class POS2Activity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
