/*
 * Registers the Website activity, which only runs the base OnCreate and sets no layout.
 */
using Android.App;
using Android.OS;

namespace Privora
{
    [Activity(Label = "Website", Theme = "@style/AppTheme")]
    public class WebsiteActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
