/*
 * Shows the import menu, whose only working button opens the stock import screen; the other two
 * buttons' handlers do nothing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Widget;
using AndroidX.AppCompat.App;
using System;
using Xamarin.Essentials;

namespace Privora
{
    [Activity(Label = "Import Data", Theme = "@style/UtiTheme")]
    public class ImportActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_import);

            Button button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
            Button button2 = FindViewById<Button>(Resource.Id.button2);
            button2.Click += Button2_Click;
            Button button3 = FindViewById<Button>(Resource.Id.button3);
            button3.Click += Button3_Click;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
        }

        private void Button2_Click(object sender, EventArgs e)
        {
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // Only the third button leads anywhere: it opens ImpStockActivity, which runs the CSV
            // stock import.
            StartActivity(new Intent(Application.Context, typeof(ImpStockActivity)));
        }
    }
}
