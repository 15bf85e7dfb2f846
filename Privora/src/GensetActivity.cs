/*
 * Loads the company profile, the currency code list and the general settings from SQLite, fills
 * the settings form with them, and saves edits back when the save button is tapped. OnCreate reads
 * company, then currencies, then genset, and positions the currency spinner on the stored code.
 * Spinner1_ItemSelected keeps curcode in step with the selected code. Button2_Click writes the
 * company table first and the genset table only after that, finishing the screen once both updates
 * report changed rows. The fields below carry the loaded values from OnCreate to the save handler.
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
using System;
using System.Collections.Generic;


namespace Privora
{
    [Activity(Label = "General Settings", Theme = "@style/AppTheme")]
    public class GensetActivity : AppCompatActivity
    {
        /// <summary>
        /// Resolved once per instance as a field initializer. OnCreate and the save handler both
        /// open connections to this same path.
        /// </summary>
        String dbPath = Connection.GetDbPath();
        String tradeName, location, address, country, phone, email, additions1, additions2, logo;
        String codes, names, symbols, cCurcode, curcode, cursymbol, curname, qdigits, pdigits, adigits, ditt;
        String timeFormat, dateFormat, commasep;
        String themes, letterheadlogo;
        /// <summary>
        /// These hold the affected-row counts from the company and genset updates. A count above
        /// zero is treated as a successful save.
        /// </summary>
        int rowcount = 0, rowcount2 = 0;
        /// <summary>
        /// mCurrencies is the list behind spinner1's adapter. pos1 is the index of the stored
        /// curcode in it and stays 0 when the list is empty.
        /// </summary>
        List<String> mCurrencies; int pos1 = 0;
        /// <summary>
        /// Gates the genset update in Button2_Click. It is set only when a company update changes
        /// at least one row.
        /// </summary>
        bool companySaved = false;

        TextView textView11, textView12; TextView textView13, textView14;
        TextView textView41, textView42, textView43, textView44, textView45;
        EditText editText1, editText2, editText3, editText4, editText5, editText6;
        Spinner spinner1, spinner2, spinner3, spinner4;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.genset);

            mCurrencies = new List<string>();

            var connection1 = new SqliteConnection("Data Source=" + dbPath);

            connection1.Open();

            using (SqliteCommand command1 = connection1.CreateCommand())
            {
                // Values are stored as trimmed strings. The save handler's UPDATE on company has
                // no WHERE clause, so it writes these edited values to every company row.
                command1.CommandText = "SELECT * FROM [company]";
                SqliteDataReader reader11 = command1.ExecuteReader();
                tradeName = reader11["name2"].ToString().Trim(); location = reader11["location"].ToString().Trim();
                address = reader11["address"].ToString().Trim(); country = reader11["country"].ToString().Trim();
                phone = reader11["phone"].ToString().Trim(); email = reader11["email"].ToString().Trim();
                additions1 = reader11["additions1"].ToString().Trim(); additions2 = reader11["additions2"].ToString().Trim();
                logo = reader11["logo"].ToString().Trim();
            }

            connection1.Close();
            connection1.Open();

            // command2 and reader21 are not in a using block. reader21 is instead disposed in the
            // finally below, which covers every later step of building the form.
            SqliteCommand command2 = connection1.CreateCommand();
            command2.CommandText = "SELECT * FROM [currencies]";
            SqliteDataReader reader21 = command2.ExecuteReader();

            try
            {

                // Collects each currency code in the order the reader returns it. That same order
                // is what spinner1 shows and what pos1 indexes into.
                while (reader21.Read())
                {
                    codes = reader21["codes"].ToString().Trim();
                    mCurrencies.Add(codes);
                }

                connection1.Close();
                connection1.Open();

                using (SqliteCommand command1 = connection1.CreateCommand())
                {
                    // Loads the general settings. curcode here is the stored currency used to
                    // position spinner1, and the digit values are kept only so the save handler
                    // can write them back.
                    command1.CommandText = "SELECT * FROM [genset]";
                    SqliteDataReader reader11 = command1.ExecuteReader();
                    curcode = reader11["curcode"].ToString().Trim(); cursymbol = reader11["cursymbol"].ToString().Trim();
                    curname = reader11["curname"].ToString().Trim(); qdigits = reader11["qdigits"].ToString().Trim();
                    pdigits = reader11["pdigits"].ToString().Trim(); adigits = reader11["adigits"].ToString().Trim();
                    ditt = "  3"; timeFormat = reader11["timeformat"].ToString().Trim();
                    dateFormat = reader11["dateformat"].ToString().Trim(); commasep = reader11["commasep"].ToString().Trim();
                    themes =  reader11["themes"].ToString().Trim(); letterheadlogo = reader11["letterheadlogo"].ToString().Trim();
                }

                connection1.Close();

                // This is skipped on an empty list, leaving pos1 at 0. For example, with codes
                // [EUR, USD, GBP] and curcode USD, pos1 becomes 1 and spinner1 opens on USD.
                if (mCurrencies.Count > 0)
                {
                    pos1 = mCurrencies.IndexOf(curcode);
                }

                textView11 = FindViewById<TextView>(Resource.Id.textView11);
                textView11 .Text = tradeName;

                textView12 = FindViewById<TextView>(Resource.Id.textView12);
                textView12.Text = "";

                textView14 = FindViewById<TextView>(Resource.Id.textView14);
                textView14.Text = logo;

                editText1 = FindViewById<EditText>(Resource.Id.editText1);
                editText1.Text = address;

                editText2 = FindViewById<EditText>(Resource.Id.editText2);
                editText2.Text = country;

                editText3 = FindViewById<EditText>(Resource.Id.editText3);
                editText3.Text = phone;

                editText4 = FindViewById<EditText>(Resource.Id.editText4);
                editText4.Text = email;

                editText5 = FindViewById<EditText>(Resource.Id.editText5);
                editText5.Text = additions1;

                editText6 = FindViewById<EditText>(Resource.Id.editText6);
                editText6.Text = additions2;

                // The handler is attached before SetSelection. The selection made here can
                // therefore fire Spinner1_ItemSelected, which sets curcode to the displayed code
                // even if the user never touches the spinner.
                spinner1 = FindViewById<Spinner>(Resource.Id.spinner1);
                spinner1.ItemSelected += Spinner1_ItemSelected;
                var adapter1 = new ArrayAdapter<String>(this, Android.Resource.Layout.SimpleSpinnerItem, mCurrencies);
                adapter1.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner1.Adapter = adapter1;
                spinner1.SetSelection(pos1);

                spinner2 = FindViewById<Spinner>(Resource.Id.spinner2);
                spinner2.ItemSelected += Spinner2_ItemSelected;
                // Spinners 2 to 4 all use the theme_array resource. spinner2 keeps the adapter's
                // default first item, while spinners 3 and 4 start at index 1.
                var adapter2 = ArrayAdapter.CreateFromResource(this, Resource.Array.theme_array, Android.Resource.Layout.SimpleSpinnerItem);
                adapter2.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner2.Adapter = adapter2;

                spinner3 = FindViewById<Spinner>(Resource.Id.spinner3);
                int pos3 = 1;
                spinner3.ItemSelected += Spinner3_ItemSelected;
                var adapter3 = ArrayAdapter.CreateFromResource(this, Resource.Array.theme_array, Android.Resource.Layout.SimpleSpinnerItem);
                adapter3.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner3.Adapter = adapter3;
                spinner3.SetSelection(pos3);

                spinner4 = FindViewById<Spinner>(Resource.Id.spinner4);
                int pos4 = 1;
                spinner4.ItemSelected += Spinner4_ItemSelected;
                var adapter4 = ArrayAdapter.CreateFromResource(this, Resource.Array.theme_array, Android.Resource.Layout.SimpleSpinnerItem);
                adapter4.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner4 .Adapter = adapter4;
                spinner4.SetSelection(pos4);

                textView41 = FindViewById<TextView>(Resource.Id.textView41);
                textView41.Text = cursymbol;

                textView42 = FindViewById<TextView>(Resource.Id.textView42);
                textView42.Text = curname;

                textView43 = FindViewById<TextView>(Resource.Id.textView43);
                textView43.Text = ditt;

                textView44 = FindViewById<TextView>(Resource.Id.textView44);
                textView44.Text = timeFormat;

                textView45 = FindViewById<TextView>(Resource.Id.textView45);
                textView45.Text = dateFormat;

                Button button2 = FindViewById<Button>(Resource.Id.button2);
                button2.Click += Button2_Click;

            }
            finally { if (reader21 != null) reader21.Dispose(); }

        }

        /// <summary>
        /// Copies the form back into the fields, then writes company. The genset write follows only
        /// if companySaved is true. curcode comes from spinner1, while cursymbol and curname come
        /// from the read-only text views and qdigits, pdigits and adigits keep the values loaded in
        /// OnCreate, since no control here edits them.
        /// </summary>
        void Button2_Click(object sender, EventArgs e)
        {
            address = editText1.Text; country = editText2.Text;
            phone = editText3.Text; email = editText4.Text;
            additions1 = editText5.Text; additions2 = editText6.Text;
            logo = textView14.Text; 
            cursymbol = textView41.Text; curname = textView42.Text;

            var connection1 = new SqliteConnection("Data Source=" + dbPath);
            connection1.Open();

            using (SqliteCommand command1 = connection1.CreateCommand())
            {
                // Values are bound by name through parameters, so text containing quotes is stored
                // exactly as typed. With no WHERE clause, every company row is updated and
                // rowcount counts all of them.
                command1.CommandText = "UPDATE company SET address = $address, country = $country, phone = $phone, email = $email, additions1 = $additions1, additions2 = $additions2, logo = $logo";
                command1.Parameters.AddWithValue("$address", address); command1.Parameters.AddWithValue("$country", country);
                command1.Parameters.AddWithValue("$phone", phone); command1.Parameters.AddWithValue("$email", email);
                command1.Parameters.AddWithValue("$additions1", additions1);
                command1.Parameters.AddWithValue("$additions2", additions2); command1.Parameters.AddWithValue("$logo", logo);
                rowcount = command1.ExecuteNonQuery();

                if (rowcount > 0)
                {
                    companySaved = true;
                }
                else
                {
                    Toast.MakeText(this, "Error while trying to SAVE!", ToastLength.Short).Show();
                    // On a failed company update, Finish is called but the method keeps running;
                    // companySaved is still false, so genset is not written.
                    Finish();
                }
            }
            connection1.Close();

            // companySaved is never reset, so after one successful save, later taps still write
            // genset even if the company update changes nothing.
            if (companySaved)
            {
                var connection2 = new SqliteConnection("Data Source=" + dbPath);
                connection2.Open();

                using (SqliteCommand command2 = connection2.CreateCommand())
                {
                    // Only the currency and digit columns are written. timeformat, dateformat,
                    // commasep, themes and letterheadlogo keep whatever the table already holds.
                    command2.CommandText = "UPDATE genset SET curcode =  $curcode, cursymbol = $cursymbol, curname = $curname, qdigits = $qdigits, pdigits = $pdigits, adigits = $adigits";
                    command2.Parameters.AddWithValue("$curcode", curcode);
                    command2.Parameters.AddWithValue("$cursymbol", cursymbol); command2.Parameters.AddWithValue("$curname", curname);
                    command2.Parameters.AddWithValue("$qdigits", qdigits); command2.Parameters.AddWithValue("$pdigits", pdigits);
                    command2.Parameters.AddWithValue("$adigits", adigits);
                    rowcount2 = command2.ExecuteNonQuery();

                    // The screen closes only when the genset update also changed at least one row.
                    // Otherwise it stays open with an error toast, so the user can try again.
                    if (rowcount2 > 0)
                    {
                        Finish();
                    }
                    else
                    {
                        Toast.MakeText(this, "Error while trying to SAVE!", ToastLength.Short).Show();
                    }

                }
                connection2.Close();
            }

        }

        private void Spinner1_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The sender is the same spinner, so the field is unchanged in effect. The chosen code
            // goes into curcode, which the next save writes to genset.
            spinner1 = (Spinner)sender;
            curcode = (String)spinner1.GetItemAtPosition(e.Position);
        }

        private void Spinner2_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            spinner2 = (Spinner)sender;
        }

        private void Spinner3_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            spinner3 = (Spinner)sender;
        }

        private void Spinner4_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            spinner4 = (Spinner)sender;
        }

    }
}
