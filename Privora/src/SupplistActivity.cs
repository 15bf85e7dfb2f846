/*
 * Registers the Suppliers activity with PurTheme; it only runs the base OnCreate and sets no
 * layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Suppliers", Theme = "@style/PurTheme")]
    public class SupplistActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
