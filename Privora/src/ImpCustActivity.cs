/*
 * Declares the import-customers screen, whose creation runs only the base activity setup.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Widget;
using Android.Util;
using AndroidX.AppCompat.App;
using Xamarin.Essentials;
using Android.Print;
using Android.Print.Pdf;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;
using System.Net.Http;
using Encoding = System.Text.Encoding;
using Plugin.Connectivity;

namespace Privora
{
    [Activity(Label = "Import Customers", Theme = "@style/AppTheme")]
    public class ImpCustActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // No layout is set after the base call, and no handlers are attached.
            base.OnCreate(savedInstanceState);
        }
    }
}
