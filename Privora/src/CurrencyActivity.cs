/*
 * Edits one row of the SQLite currencies table. OnCreate reads the code from the intent and, if
 * there is one, loads that row into four text fields. The save button checks those fields and then
 * either updates the row, keyed by the code first loaded, or inserts a new one. The delete menu
 * item removes the row. Both actions open CurlistActivity only when at least one row was affected.
 * The codes field, set once in OnCreate, decides between UPDATE and INSERT and whether delete does
 * anything.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Mono.Data.Sqlite;
using System;

namespace Privora
{
    /// <summary>
    /// The card of one currency: the codes extra names it, and null opens an empty card. NoHistory,
    /// because a save or delete starts CurlistActivity again.
    /// </summary>
    [Activity(Label = "Currency", NoHistory = true)]
    public class CurrencyActivity : AppCompatActivity
    {
        /// <summary>
        /// Runs as a field initializer, so the path is fixed when the object is built, before
        /// OnCreate.
        /// </summary>
        readonly string dbPath = Connection.GetDbPath();

        /// <summary>
        /// The code the card was opened with. It stays the WHERE key even if the user edits the
        /// code field, which is what lets a save rename a currency.
        /// </summary>
        private string codes;
        private string names;
        private string sRate;
        private string symbols;

        private float rate;

        private EditText editText1;
        private EditText editText2;
        private EditText editText3;
        private EditText editText4;

        private Button button1;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.currency);

            editText1 = FindViewById<EditText>(Resource.Id.editText1);
            editText2 = FindViewById<EditText>(Resource.Id.editText2);
            editText3 = FindViewById<EditText>(Resource.Id.editText3);
            editText4 = FindViewById<EditText>(Resource.Id.editText4);

            // GetStringExtra returns null when the extra is absent, and that null is what marks a
            // new card.
            codes = Intent.GetStringExtra("codes");

            if (codes != null)
            {
                var connection = new SqliteConnection("Data Source=" + dbPath);
                connection.Open();

                var command = connection.CreateCommand();
                // The code is bound as a parameter, not pasted into the SQL text.
                command.CommandText = @"SELECT [codes], [names], [rate], [symbols] FROM [currencies] WHERE codes = $codes";
                command.Parameters.AddWithValue("$codes", codes);
                using (var reader = command.ExecuteReader())
                {
                    reader.Read();
                    editText1.Text = reader["codes"].ToString().Trim();
                    editText2.Text = reader["names"].ToString().Trim();
                    // Formats the rate with exactly three decimals in the current culture. For
                    // example, a stored 0.12345 shows as "0.123" and 2 shows as "2.000".
                    editText3.Text = Convert.ToDecimal(reader["rate"]).ToString("F3");
                    editText4.Text = reader["symbols"].ToString().Trim();
                }

                connection.Close();
            }

            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.stockmenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Only the delete item is handled here; every other item, and delete too, then
                // goes on to the base handler.
                case Resource.Id.action_delete:
                    ClickedDeleteIcon();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Deletes the currency only when the card was opened for an existing one.
        /// </summary>
        private void ClickedDeleteIcon()
        {
            // On a new card there is no stored row, so delete does nothing and shows no message.
            if (codes != null)
            {
                var connection = new SqliteConnection("Data Source=" + dbPath);
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"DELETE FROM [currencies] WHERE codes = $codes";
                    command.Parameters.AddWithValue("$codes", codes);

                    // If no row matched the code, a toast is shown and the card stays open.
                    if (command.ExecuteNonQuery() < 1)
                    {
                        Toast.MakeText(this, "Error while trying to Delete Currency!", ToastLength.Short).Show();
                    }
                    else
                    {
                        StartActivity(new Android.Content.Intent(Application.Context, typeof(CurlistActivity)));
                    }
                }
            }
        }

        /// <summary>
        /// Checks code, name, rate and symbol, then updates the currency or inserts a new one.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Fields are checked in screen order: code, name, rate, symbol. The first blank one
            // shows its toast and stops the save before the database is opened.
            string newCodes = editText1.Text.Trim();
            if (String.IsNullOrWhiteSpace(newCodes))
            {
                Toast.MakeText(this, "Please enter code", ToastLength.Short).Show();
                return;
            }

            names = editText2.Text.Trim();
            if (String.IsNullOrWhiteSpace(names))
            {
                Toast.MakeText(this, "Please enter name", ToastLength.Short).Show();
                return;
            }

            sRate = editText3.Text.Trim();
            if (String.IsNullOrWhiteSpace(sRate))
            {
                Toast.MakeText(this, "Please enter rate", ToastLength.Short).Show();
                return;
            }
            // Parsed with the current culture, so "12.5" becomes 12.5 where "." is the decimal
            // separator. Text that does not parse makes Convert.ToDecimal throw a FormatException.
            rate = (float)Convert.ToDecimal(sRate);

            symbols = editText4.Text.Trim();
            if (String.IsNullOrWhiteSpace(symbols))
            {
                Toast.MakeText(this, "Please enter symbol", ToastLength.Short).Show();
                return;
            }

            var connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            using (var command = connection.CreateCommand())
            {
                // Updates the row found by the original code, which may also change the code
                // itself. For example, a card opened for "USD" and saved as "US$" renames that
                // row.
                if (codes != null)
                {
                    command.CommandText = @"UPDATE [currencies] SET codes = $newCodes, names = $names, rate = $rate, symbols = $symbols WHERE codes = $codes";
                    command.Parameters.AddWithValue("$codes", codes);
                }
                else
                {
                    command.CommandText = @"INSERT INTO [currencies] ([codes], [names], [rate], [symbols]) VALUES ($newCodes, $names, $rate, $symbols)";
                }
                // These four parameters are used by both statements; $codes is only added for
                // UPDATE.
                command.Parameters.AddWithValue("$newCodes", newCodes);
                command.Parameters.AddWithValue("$names", names);
                command.Parameters.AddWithValue("$rate", rate);
                command.Parameters.AddWithValue("$symbols", symbols);

                // If zero rows are affected, for either UPDATE or INSERT, a toast is shown and the
                // user stays on the card.
                if (command.ExecuteNonQuery() < 1)
                {
                    Toast.MakeText(this, "Error while trying to SAVE!", ToastLength.Short).Show();
                }
                else
                {
                    StartActivity(new Android.Content.Intent(Application.Context, typeof(CurlistActivity)));
                }
            }
        }
    }
}
