/*
 * Copies data to a remote MySQL server, with three buttons that each start one kind of upload. One
 * button checks connectivity and inserts a single fixed row into Persons. The other two read every
 * row of the local SQLite stock or suppliers table and insert each row on the server over its own
 * connection. The row values are held in instance fields that each loop overwrites per row. A
 * MySqlException ends the loop and closes the screen.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Widget;
using System;
using Android.Content;
using MySqlConnector;
using Mono.Data.Sqlite;

namespace Privora
{
    [Activity(Label = "Upload", Theme = "@style/UtiTheme")]
    public class UploadActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Evaluated when the activity object is constructed, before OnCreate runs; both SQLite
        /// readers build their connection string from it.
        /// </summary>
        string dbPath = Connection.GetDbPath();
        /// <summary>
        /// Shared by the stock and supplier loops, which both overwrite it for each row they read.
        /// </summary>
        int supplierid = 0;
        string codes, descript, suppname;
        /// <summary>
        /// Holds the affected-row count of the most recent remote insert from any handler.
        /// </summary>
        int rowcount;
        decimal dQuantity, dSprice;
        float sprice, quantity;
        DateTime uploadedon;
        /// <summary>
        /// Assigned in OnCreate and used only by the stock upload.
        /// </summary>
        ProgressBar progressBar1;

        /// <summary>
        /// Wires the three buttons to their handlers and hides the bar with Gone, so it takes no
        /// layout space until a stock upload starts.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_upload);

            var btnUploadTest = FindViewById<Button>(Resource.Id.button1);
            btnUploadTest.Click += Button1_Click;
            var btnUploadStock = FindViewById<Button>(Resource.Id.button2);
            btnUploadStock.Click += Button2_Click;
            var btnUploadSupp = FindViewById<Button>(Resource.Id.button3);
            btnUploadSupp.Click += Button3_Click;
            progressBar1 = FindViewById<ProgressBar>(Resource.Id.uploadsprogressbar);
            progressBar1.Visibility = Android.Views.ViewStates.Gone;
        }

        /// <summary>
        /// Opens a remote connection only when the connectivity check returns true, then inserts
        /// one row of literal values. A successful insert shows nothing and leaves the screen open;
        /// every other outcome shows a toast and finishes the activity.
        /// </summary>
        private async void Button1_Click(object sender, EventArgs e)
        {
            bool status = CheckInternet.CheckInternetConnection();
            if (status == true)
            {

                int personId = 1;
                string lastname = "Doe";
                string firstname = "Jane";
                try
                {
                    using (MySqlConnection con = new MySqlConnection(Constants.connectionString))
                    {
                        await con.OpenAsync();
                        MySqlCommand cmd = new MySqlCommand();

                        cmd.CommandText = "INSERT INTO Persons (PersonID, LastName, FirstName) VALUES (@id, @lastname, @firstname)";
                        cmd.Parameters.AddWithValue("@id", personId);
                        cmd.Parameters.AddWithValue("@lastname", lastname);
                        cmd.Parameters.AddWithValue("@firstname", firstname);
                        cmd.Connection = con;
                        // ExecuteNonQueryAsync returns the number of affected rows, so 0 means the
                        // server inserted nothing.
                        rowcount = await cmd.ExecuteNonQueryAsync();

                        if (rowcount == 0)
                        {
                            Toast.MakeText(this, "Utility failed to upload row data.", ToastLength.Long).Show();
                            this.Finish();
                        }
                    }
                }
                catch (MySqlException ex)
                {
                    // Only MySqlException is caught, and the whole exception object is formatted
                    // into the message.
                    Toast.MakeText(this, string.Format("Error: {0} ocuured while stock data. Please try again.", ex), ToastLength.Long).Show();
                    this.Finish();
                }
            }

            else
            {
                Toast.MakeText(this, "No Internet Connection. Please try again.", ToastLength.Long).Show();
                this.Finish();
            }
        }

        private async void Button2_Click(object sender, EventArgs e)
        {
            // The server is awaited, not waited for on the UI thread, so the bar shows while the
            // rows go up.
            progressBar1.Visibility = Android.Views.ViewStates.Visible;
            // The local connection and reader run synchronously on the UI thread; only the remote
            // calls are awaited.
            SqliteConnection sc = new SqliteConnection("Data Source=" + dbPath);
            sc.Open();
            SqliteCommand sqlCMD = sc.CreateCommand();
            sqlCMD.CommandText = "SELECT * FROM [stock]";
            SqliteDataReader sdr = sqlCMD.ExecuteReader();
            while (sdr.Read())
            {
                codes = sdr["codes"].ToString().Trim();
                // Trim runs before the length check, so surrounding spaces don't count. A
                // 25-character code keeps its first 20 characters, and a description keeps at most
                // 80.
                if (codes.Length > 20)
                {
                    codes = codes.Substring(0, 20);
                }
                descript = sdr["descript"].ToString().Trim();
                if (descript.Length > 80)
                {
                    descript = descript.Substring(0, 80);
                }
                // Each row starts from 0, so an empty cell sends 0 and not the previous row's value.
                sprice = 0; quantity = 0; supplierid = 0;
                var objSprice = sdr["sprice"];
                // A null cell reads as DBNull, whose ToString is empty, so the conversion is
                // skipped and the reset 0 is kept. A value of 12.50 becomes 12.50m and is then
                // cast to 12.5f.
                if (!string.IsNullOrEmpty(objSprice.ToString()))
                {
                    dSprice = Convert.ToDecimal(objSprice);
                    sprice = (float)dSprice;
                }

                var objQuantity = sdr["quantity"];
                if (!string.IsNullOrEmpty(objQuantity.ToString()))
                {
                    dQuantity = Convert.ToDecimal(objQuantity);
                    quantity = (float)dQuantity;
                }

                var objSupp = sdr["supplierid"];
                if (!string.IsNullOrEmpty(objSupp.ToString()))
                {
                    // If a cell can't be converted, the conversion throws something other than a
                    // MySqlException, so the catch below does not handle it.
                    supplierid = Convert.ToInt32(objSupp);
                }
                // Taken from the device clock separately for each row, so rows in one upload get
                // different timestamps.
                uploadedon = DateTime.Now;
                try
                {
                    // A new remote connection is opened and closed per row; a failed row shows the
                    // error, ends the screen and stops the loop.
                    using (MySqlConnection con = new MySqlConnection(Constants.connectionString))
                    {

                        string query = "INSERT INTO stock (codes, descript, sprice, quantity, supplierid, uploadedon) VALUES (@codes, @descript, @sprice, @quantity, @supplierid, @uploadedon)";
                        await con.OpenAsync();
                        MySqlCommand cmd = new MySqlCommand(query, con);


                        cmd.Parameters.AddWithValue("@codes", codes);
                        cmd.Parameters.AddWithValue("@descript", descript);
                        cmd.Parameters.AddWithValue("@sprice", sprice);
                        cmd.Parameters.AddWithValue("@quantity", quantity);
                        cmd.Parameters.AddWithValue("@supplierid", supplierid);
                        cmd.Parameters.AddWithValue("@uploadedon", uploadedon);

                        cmd.Connection = con;

                        // The remote command runs only after the local row has been fully read
                        // into the fields.
                        rowcount = await cmd.ExecuteNonQueryAsync();

                        if (rowcount == 0)
                        {
                            Toast.MakeText(this, "Utility failed to upload row data.", ToastLength.Long).Show();
                            this.Finish();
                        }
                    }
                }

                catch (MySqlException ex)
                {
                    Toast.MakeText(this, string.Format("Error: {0} ocuured while upload stock data. Please try again.", ex), ToastLength.Long).Show();
                    this.Finish();
                    break;
                }
            }
            // Reached when the reader runs out of rows or after the break in the catch; closes the
            // local database and hides the bar again.
            sc.Close();
            progressBar1.Visibility = Android.Views.ViewStates.Invisible;
        }
        /// <summary>
        /// Follows the stock loop without the progress bar, trimming, truncation or empty-cell
        /// checks. Convert.ToInt32 on a DBNull supplierid throws InvalidCastException, which the
        /// MySqlException catch does not take.
        /// </summary>
        private async void Button3_Click(object sender, EventArgs e)
        {

            SqliteConnection sc = new SqliteConnection("Data Source=" + dbPath);
            sc.Open();
            SqliteCommand sqlCMD = sc.CreateCommand();
            sqlCMD.CommandText = "SELECT * FROM [suppliers]";
            SqliteDataReader sdr = sqlCMD.ExecuteReader();
            while (sdr.Read())
            {
                supplierid = Convert.ToInt32(sdr["supplierid"]);
                // The name is sent exactly as stored, with no trimming or length limit.
                suppname = sdr["suppname"].ToString();
                try
                {
                    using (MySqlConnection con = new MySqlConnection(Constants.connectionString))
                    {

                        string query = "INSERT INTO suppliers (supplierid, suppname) VALUES (@supplierid, @suppname)";
                        await con.OpenAsync();
                        MySqlCommand cmd = new MySqlCommand(query, con);

                        cmd.Parameters.AddWithValue("@supplierid", supplierid);
                        cmd.Parameters.AddWithValue("@suppname", suppname);
                        cmd.Connection = con;

                        // Each supplier goes up over its own remote connection, which is opened
                        // and disposed inside this iteration.
                        rowcount = await cmd.ExecuteNonQueryAsync();

                        if (rowcount == 0)
                        {
                            Toast.MakeText(this, "Utility failed to upload row data.", ToastLength.Long).Show();
                            this.Finish();
                        }
                    }
                }
                catch (MySqlException ex)
                {
                    // Shows the error, finishes the activity and breaks, so the suppliers after
                    // the failing one are not sent.
                    Toast.MakeText(this, string.Format("Error: {0} ocuured while upload stock data. Please try again.", ex), ToastLength.Long).Show();
                    this.Finish();
                    break;
                }
            }
            // Closes the local database once the loop ends, whether it ran out of rows or broke on
            // an error.
            sc.Close();
        }
        }
    }
