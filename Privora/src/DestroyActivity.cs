/*
 * Lets the user wipe whole groups of tables from the app's SQLite database, with radio buttons
 * choosing which groups. If the screen was started without an "activity" string extra, the button
 * only opens AuthorisationActivity with that extra set to "Authorised". If the extra is present,
 * the same button runs the deletes for each checked option and then closes the screen. Each DELETE
 * runs on its own open and close of one shared connection. A toast reports the affected-row count
 * after each delete.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using Android.Database;
using Android;
using System;
using Xamarin.Essentials;
using Android.Telephony;
using Android.Provider;
using Dortetia.DexterLib.Listeners;

namespace Privora
{
    /// <summary>
    /// NoHistory = true means Android drops this activity from the back stack once the user leaves
    /// it, so pressing back from a later screen skips over it.
    /// </summary>
    [Activity(Label = "DestroyActivity", Theme = "@style/UtiTheme", NoHistory = true)]
    public class DestroyActivity : AppCompatActivity
    {
        /// <summary>
        /// Holds the "activity" extra from the starting intent. Null means no such extra was
        /// passed, and the button then routes to the authorisation screen instead of deleting
        /// anything.
        /// </summary>
        String activity = null;

        /// <summary>
        /// Each option is tested by its own if in the click handler. The handler itself does not
        /// stop more than one group from being deleted in a single tap if several are checked.
        /// </summary>
        RadioButton radioButton1, radioButton2, radioButton3, radioButton4;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.destroy);

            radioButton1 = FindViewById<RadioButton>(Resource.Id.radioenvBased1);
            radioButton2 = FindViewById<RadioButton>(Resource.Id.radioenvBased2);
            radioButton3 = FindViewById<RadioButton>(Resource.Id.radioenvBased3);
            radioButton4 = FindViewById<RadioButton>(Resource.Id.radioenvBased4);

            // Read once, here. The click handler below checks this stored value on every tap
            // rather than re-reading the intent.
            activity = Intent.GetStringExtra("activity");

            Button button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += (sender, e) =>
            {
                // Without the extra, a tap starts AuthorisationActivity with "activity" set to
                // "Authorised" and deletes nothing. This path does not call Finish, so the screen
                // is left only through navigation.
                if (activity == null)
                {
                    Intent intent = new Intent(this, typeof(AuthorisationActivity));
                    intent.PutExtra("activity", "Authorised");
                    StartActivity(intent);
                }
                else
                {
                    // A single connection object serves every delete below. It is opened just
                    // before each command and closed right after it, so it is never held open
                    // between statements.
                    String dbPath = Connection.GetDbPath();
                    var connection = new SqliteConnection("Data Source=" + dbPath);

                    // rv holds the affected-row count of the most recent delete, as text, for the
                    // toast that follows that delete.
                    String rv = null;

                    if (radioButton1.Checked == true)
                    {
                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            // There is no WHERE clause, so every row in customers is removed.
                            // ExecuteNonQuery returns the number of rows affected. For example, 12
                            // customers gives rr = 12 and the toast "Number of customer records
                            // deleted: 12".
                            command.CommandText = "DELETE FROM [customers]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of customer records deleted: " + rv, ToastLength.Short).Show();
                        }

                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            // Invoice headers are cleared next, then invoice lines. Each delete
                            // gets its own toast with its own count.
                            command.CommandText = "DELETE FROM [invheader]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of invoice records deleted: " + rv, ToastLength.Short).Show();
                        }

                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "DELETE FROM [invtrans]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of invoice records deleted: " + rv, ToastLength.Short).Show();
                        }

                    }

                    if (radioButton2.Checked == true)
                    {
                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            // The second option clears suppliers, then purchase headers, then
                            // purchase lines, in that order. Each delete removes all rows of its
                            // table.
                            command.CommandText = "DELETE FROM [suppliers]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of supplier records deleted: " + rv, ToastLength.Short).Show();
                        }

                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "DELETE FROM [purheader]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of purchase records deleted: " + rv, ToastLength.Short).Show();
                        }

                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "DELETE FROM [purtrans]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of purchase records deleted: " + rv, ToastLength.Short).Show();
                        }

                    }

                    if (radioButton3.Checked == true)
                    {
                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            // The third option clears every stock item first and then every stock
                            // history row.
                            command.CommandText = "DELETE FROM [stock]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of stock items deleted: " + rv, ToastLength.Short).Show();
                        }

                        connection.Open();

                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "DELETE FROM [stockhist]";
                            int rr = command.ExecuteNonQuery();
                            rv = System.Convert.ToString(rr);
                        }

                        connection.Close();

                        if (rv != null)
                        {
                            Toast.MakeText(this, "Number of stock history records: " + rv, ToastLength.Short).Show();
                        }

                    }
                    
                    if (radioButton4.Checked == true)
                    {

                    }

                    // This is reached after any combination of checked options, including none.
                    // The screen therefore closes whether or not anything was deleted.
                    Finish();
                }
            };
        }
    }
}
