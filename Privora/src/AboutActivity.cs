/*
 * Fills the about screen from the local SQLite database at Connection.GetDbPath. After setting the
 * layout it reads the products table and then the company table, each through its own connection
 * that is closed after reading. The company's name1 and name2 columns go into two text views. Two
 * more text views act as links: one opens a support email draft, the other starts WebsiteActivity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Mono.Data.Sqlite;
using Xamarin.Essentials;

namespace Privora
{
    /// <summary>
    /// NoHistory keeps this screen off the back stack, so pressing Back after leaving for the
    /// website or the email composer returns to the screen that opened About.
    /// </summary>
    [Activity(Label = "About Privora", Theme = "@style/AppTheme", NoHistory = true)]
    public class AboutActivity : AppCompatActivity
    {
        string dbPath = Connection.GetDbPath();
        string ver;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The layout must be set before the FindViewById calls below, or those lookups return
            // null.
            SetContentView(Resource.Layout.about);

            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            conn.Open();
            SqliteCommand cmds = conn.CreateCommand();
            cmds.CommandText = "SELECT * FROM [products]";
            SqliteDataReader reader = cmds.ExecuteReader();
            ver = reader["ver"].ToString();
            conn.Close();

            TextView yr = FindViewById<TextView>(Resource.Id.yr);
            yr.Text = "Version 2.4.8";

            // A second connection for the company query, since the first one is already closed.
            SqliteConnection conn2 = new SqliteConnection("Data Source=" + dbPath);
            conn2.Open();
            SqliteCommand com = conn2.CreateCommand();
            com.CommandText = "SELECT * FROM [company]";
            SqliteDataReader reader2 = com.ExecuteReader();
            string name2 = reader2["name1"].ToString();
            string name3 = reader2["name2"].ToString();
            conn2.Close();

            // nm2 and nm3 show the name1 and name2 columns as text, so a NULL column shows as an
            // empty label.
            TextView nm2 = FindViewById<TextView>(Resource.Id.nm2);
            nm2.Text = name2;
            TextView nm3 = FindViewById<TextView>(Resource.Id.nm3);
            nm3.Text = name3;


            TextView tv9 = FindViewById<TextView>(Resource.Id.textView9);
            tv9.Click += TextView9_Click;

            TextView tv10 = FindViewById<TextView>(Resource.Id.textView10);
            tv10.Click += TextView10_Click;

        }
        private void TextView9_Click(object sender, EventArgs e)
        {
            string subject = "Privora POS Technical Support";
            string body = "";
            List<string> team = new List<string> { "support@helpdesk.example" };
            // Opens the device's mail composer through Xamarin.Essentials with this subject, an
            // empty body and the single support recipient.
            Emails.SendEmail(subject, body, team);
        }
        private void TextView10_Click(object sender, EventArgs e)
        {
            var website = new Intent(Android.App.Application.Context, typeof(WebsiteActivity));
            StartActivity(website);
        }

    }
}
