/*
 * Activity labelled for registration reminder renewal; its OnCreate only runs the base setup and
 * loads no layout.
 */
using Android.Content;
using Android.Views;
using  Android.Widget;
using Android.App;
using Android.Graphics;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using static Mono.Data.Sqlite.SqliteConnectionStringBuilder;
using Debug = System.Diagnostics.Debug;
using FileProvider = AndroidX.Core.Content.FileProvider;
using Mono.Data.Sqlite;

namespace Privora
{
    [Activity(Label = "Registration Reminder Renewal", Theme = "@style/AppTheme")]
    public class RegremrenActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }
    }
}
