/*
 * Gates entry to DestroyActivity behind an administrator password. When the button is pressed,
 * blank input is rejected. Otherwise the trimmed text is compared against every staff row, whose
 * stored password is passed through Login.Decode, and a row counts as a match only when its slevel
 * is exactly Administrator. One or more matches start DestroyActivity; none clears the field and
 * shows a message.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Mono.Data.Sqlite;

namespace Privora
{
    /// <summary>
    /// NoHistory drops this screen once DestroyActivity starts, so pressing Back from there skips
    /// the password prompt.
    /// </summary>
    [Activity(Label = "Authorisation", NoHistory = true)]
    public class AuthorisationActivity : AppCompatActivity
    {
        string epassword;
        string dpassword;
        string slevel;
        int nCount = 0;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.authorisation);

            string dbPath = Connection.GetDbPath();
            // Created once and reused by the click handler, which opens it at the start of each
            // attempt and closes it afterwards.
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            string activity = Intent.GetStringExtra("activity");

            Button button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += (sender, e) =>
            {
                EditText ed1 = FindViewById<EditText>(Resource.Id.inpass);
                if (string.IsNullOrWhiteSpace(ed1.Text))
                {
                    Toast.MakeText(this, "Please Enter authorisation password", ToastLength.Short).Show();
                    ed1.Text = "";
                    ed1.RequestFocus();
                }
                else
                {
                    string p1 = ed1.Text.Trim();
                    epassword = Company.Encode(p1);
                    // Reset on every press, so a match from an earlier attempt cannot let a later
                    // wrong password through.
                    nCount = 0;
                    conn.Open();
                    SqliteCommand cmds = conn.CreateCommand();
                    cmds.CommandText = "SELECT * FROM [staff]";
                    using (SqliteDataReader reader = cmds.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            slevel = reader["slevel"].ToString().Trim();
                            epassword = reader["passwords"].ToString().Trim();
                            dpassword = Login.Decode(epassword);
                            // Both tests must hold on the same row, and both comparisons are exact
                            // and case-sensitive: a correct password on a row with any other
                            // slevel does not count.
                            if (p1 == dpassword.Trim() && slevel == "Administrator")
                            {
                                nCount++;
                            }
                            

                        }
                    }
                    conn.Close();
                    // One matching row is enough; two administrators sharing the password give a
                    // count of 2 and pass the same way.
                    if (nCount >= 1)
                    {
                        Intent intent = new Intent(this, typeof(DestroyActivity));
                        intent.PutExtra("activity", "");
                        StartActivity(intent);
                    }
                    else
                    {
                        Toast.MakeText(this, "Either Incorrect Password or Insufficent Priviledges. Please try again.", ToastLength.Long).Show();
                        ed1.Text = "";
                        ed1.RequestFocus();
                    }
                }
            };

        }
    }
}
