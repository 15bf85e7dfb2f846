/*
 * Displays the export layout and attaches a click handler to each of its three buttons. A tap on
 * the third button starts ExpStockActivity through the application context, and the screen stays
 * on the back stack underneath it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Mono.Data.Sqlite;
using Android.Database;
using Android;
using System;
using Dortetia.DexterLib.Listeners;
using Xamarin.Essentials;
using Android.Telephony;

namespace Privora
{
    /// <summary>
    /// Hub screen for exports; only the third button is wired to a screen.
    /// </summary>
    [Activity(Label = "Export Data", Theme = "@style/UtiTheme")]
    public class ExportActivity : AppCompatActivity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // This must run before the FindViewById calls below, because they look up the buttons
            // inside this layout. Without it they would find nothing.
            SetContentView(Resource.Layout.export);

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
            // Opens the stock CSV export.
            StartActivity(new Intent(Application.Context, typeof(ExpStockActivity)));
        }

    }
}
