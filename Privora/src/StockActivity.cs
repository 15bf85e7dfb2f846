/*
 * Shows one stock record for editing, or a blank form for a new one, and writes the result back to
 * the SQLite database. OnCreate reads the digit settings from genset and fills a supplier spinner
 * with names, keeping a parallel list of ids. When the launching intent carries a positive stksid,
 * it loads that row into the fields and derives gross profit, markup and margin.
 * Spinner_ItemSelected keeps supplierid in step with the chosen entry. Button1_Click checks the
 * text fields, then updates the existing row or inserts a new one. Saving and deleting both go to
 * StocklistActivity once a row was affected.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.View.Menu;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace Privora
{
    /// <summary>
    /// NoHistory keeps the form off the back stack, so after a save or delete the Back button does
    /// not return to the edited form.
    /// </summary>
    [Activity(NoHistory = true)]
    public class StockActivity : Activity
    {
        /// <summary>
        /// Every handler opens its own connection on this path and closes it again; no connection
        /// is shared between calls.
        /// </summary>
        readonly string dbPath = Connection.GetDbPath();

        /// <summary>
        /// Digit counts and the currency symbol are kept as the text read from genset; a digit
        /// count becomes a format string by prefixing "F", so "3" gives "F3".
        /// </summary>
        private string qdigits;
        private string pdigits;
        private string adigits;
        private string cursymbol;

        private string dp;
        private string codes;
        private string description;
        private string sCost;
        private string sSprice;
        private string sWac;
        private string sQuantity;
        private string sSupplierid;
        private string sStksid;
        private string names;        

        /// <summary>
        /// Holds the supplier id that the next save writes; the spinner selection and the loaded
        /// stock row both overwrite it.
        /// </summary>
        private int supplierid = 0;
        /// <summary>
        /// Zero means a new item and a positive value names the stock row being edited;
        /// Button1_Click and ClickedDeleteIcon both branch on it.
        /// </summary>
        private int stksid;

        private decimal dCost;
        private decimal dSprice;
        private decimal dWac;
        private decimal dQuantity = 0.000m;
        private decimal dGP;
        private decimal dMarkup;
        private decimal dMargin;

        /// <summary>
        /// These float copies are what the UPDATE and INSERT bind. quantity changes only when an
        /// existing row is loaded, so a new item is inserted with quantity 0.
        /// </summary>
        private float sprice = 0f;
        private float quantity = 0f;

        private Toolbar toolbar;
        private TextView textView6;
        private TextView textView8;
        private TextView textView10;
        private TextView textView12;
        private TextView textView14;

        private EditText editText1;
        private EditText editText2;
        private EditText editText3;
        private EditText editText4;
        private EditText editText5;
        private EditText editText6;
        private EditText editText7;

        private Button button1;

        private Spinner spinner1;
        private List<string> mSuppliers;
        private List<int> mSupplierids;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_stock);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetActionBar(toolbar);
            ActionBar.Title = "Stock Card";
            mSuppliers = new List<string>();
            mSupplierids = new List<int>();

            var connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            var commandg = connection.CreateCommand();
            commandg.CommandText = @"SELECT * FROM [genset]";
            var readerg = commandg.ExecuteReader();
            qdigits = readerg["qdigits"].ToString().Trim();
            adigits = readerg["adigits"].ToString().Trim();
            cursymbol = readerg["cursymbol"].ToString().Trim();
            // The connection is closed after the genset read and reopened for the supplier query.
            connection.Close();

            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = @"SELECT * FROM [suppliers]";
            
            // The spinner holds supplier names in query order, and mSupplierids their ids at the
            // same positions.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var id = reader["supplierid"];
                    // Each row overwrites supplierid, so after the loop it holds the last
                    // supplier's id until a stock row or the spinner replaces it.
                    supplierid = Convert.ToInt32(id);
                    names = reader["suppname"].ToString().Trim();
                    mSuppliers.Add(names);
                    mSupplierids.Add(supplierid);
                }

                connection.Close();

                spinner1 = FindViewById<Spinner>(Resource.Id.spinner1);
                spinner1.ItemSelected += Spinner_ItemSelected;
                var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, mSuppliers);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinner1.Adapter = adapter;

                // A missing extra reads as 0 and is handled like a new item.
                stksid = Intent.GetIntExtra("stksid", 0);

                if (stksid > 0)
                {
                    var connection1 = new SqliteConnection("Data Source=" + dbPath);
                    connection1.Open();

                    var command1 = connection1.CreateCommand();
                    command1.CommandText = @"SELECT [stksid], [codes], [descript], [sprice], [quantity], [cost], [supplierid], [wac] FROM [stock] WHERE stksid = $stksid";
                    // The id is bound as a parameter instead of being written into the SQL text.
                    command1.Parameters.AddWithValue("$stksid", stksid);
                    var reader1 = command1.ExecuteReader();

                    codes = reader1["codes"].ToString().Trim();
                    editText1 = FindViewById<EditText>(Resource.Id.editText1);
                    editText1.Text = codes;

                    description = reader1["descript"].ToString().Trim();
                    editText2 = FindViewById<EditText>(Resource.Id.editText2);
                    editText2.Text = description;

                    var soldprice = reader1["sprice"];
                    // An empty sprice leaves dSprice at its default 0 and sprice at 0f, so the
                    // field shows zero formatted to adigits places.
                    if (!String.IsNullOrEmpty(soldprice.ToString()))
                    {
                        dSprice = Convert.ToDecimal(soldprice);
                        sprice = (float)dSprice;
                    }

                    // With adigits "2", dp is "F2" and a price of 12.5 shows as "12.50".
                    dp = "F" + adigits;
                    sSprice = dSprice.ToString(dp);
                    editText3 = FindViewById<EditText>(Resource.Id.editText3);
                    editText3.Text = sSprice;

                    var instock = reader1["quantity"];
                    // An empty quantity shows the fixed text "0.000" whatever qdigits is, and
                    // dQuantity and quantity stay at 0.
                    if (!String.IsNullOrEmpty(instock.ToString().Trim()))
                    {
                        dQuantity = Convert.ToDecimal(instock);
                        dp = "F" + qdigits;
                        sQuantity = dQuantity.ToString(dp);
                        quantity = (float)dQuantity;
                    }
                    else
                    {
                        sQuantity = "0.000";                        
                    }

                    textView6 = FindViewById<TextView>(Resource.Id.textView6);
                    textView6.Text = sQuantity;

                    sCost = reader1["cost"].ToString();
                    if (!String.IsNullOrEmpty(sCost))
                    {
                        dCost = Convert.ToDecimal(sCost);
                    }
                    else
                    {
                        dCost = 0.000m;
                    }

                    textView8 = FindViewById<TextView>(Resource.Id.textView8);
                    // Cost and WAC are always shown with two decimals, independent of adigits.
                    textView8.Text = dCost.ToString("F2");

                    sSupplierid = reader1["supplierid"].ToString().Trim();
                    if (!String.IsNullOrEmpty(sSupplierid))
                    {
                        supplierid = Convert.ToInt32(sSupplierid);
                    }
                    else
                    {
                        supplierid = 0;
                    }

                    sWac = reader1["wac"].ToString();
                    if (!String.IsNullOrEmpty(sWac))
                    {
                        dWac = Convert.ToDecimal(sWac);
                    }
                    else
                    {
                        dWac = 0.000m;
                    }

                    textView10 = FindViewById<TextView>(Resource.Id.textView10);
                    textView10.Text = dWac.ToString("F2");
                    connection1.Close();

                    // Gross profit is measured against WAC when one is stored, otherwise against
                    // cost. Price 10 with WAC 6 gives 4; price 10 with WAC 0 and cost 7 gives 3.
                    if (dWac == 0.000m)
                    {
                        dGP = dSprice - dCost;
                    }
                    else
                    {
                        dGP = dSprice - dWac;
                    }
                    

                    // Markup is only shown when profit and WAC are both positive, which also keeps
                    // the divisor above zero. Price 10 with WAC 6 gives 4 / 6 * 100, shown as
                    // 66.667.
                    if (dGP > 0.000m && dWac > 0.000m)
                    {
                        if (dWac == 0.000m) 
                        {
                            dMarkup = (dGP / dCost) * 100m;
                        }
                        else
                        {
                            dMarkup = (dGP / dWac) * 100m;
                        }

                        textView12 = FindViewById<TextView>(Resource.Id.textView12);
                        textView12.Text = dMarkup.ToString("F3");
                    }

                    // The margin needs a positive price as divisor; profit 4 on price 10 shows
                    // 40.000. If either condition fails, the view keeps its layout text.
                    if (dGP > 0.000m && dSprice > 0.000m)
                    {
                        dMargin = (dGP / dSprice) * 100m;
                        textView14 = FindViewById<TextView>(Resource.Id.textView14);
                        textView14.Text = dMargin.ToString("F3");
                    }
                    
                    // The spinner shows the supplier whose id the stock row holds.
                    spinner1.SetSelection(mSupplierids.IndexOf(supplierid));
                }
                else
                {
                    // A new item shows zero on-hand, cost and WAC; the edit fields keep their
                    // layout contents.
                    textView6 = FindViewById<TextView>(Resource.Id.textView6);
                    textView6.Text = "0.0";

                    textView8 = FindViewById<TextView>(Resource.Id.textView8);
                    textView8.Text = "0.00";

                    textView10 = FindViewById<TextView>(Resource.Id.textView10);
                    textView10.Text = "0.00";
                }
            }

            // The save button is wired after loading, whichever branch ran.
            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.stockmenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Only the delete action is handled, and every item is still passed to the base
        /// implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_delete:
                    ClickedDeleteIcon();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Does nothing for an unsaved item whose stksid is 0. Otherwise it deletes the row by id
        /// and goes to the list when at least one row went; if no row was affected it shows a toast
        /// and stays on the form.
        /// </summary>
        private void ClickedDeleteIcon()
        {
            if (stksid > 0)
            {
                var connection1 = new SqliteConnection("Data Source=" + dbPath);
                connection1.Open();

                using (var commands1 = connection1.CreateCommand())
                {
                    commands1.CommandText = @"DELETE FROM [stock] WHERE stksid = $stksid";

                    commands1.Parameters.AddWithValue("$stksid", stksid);
                    var rows = commands1.ExecuteNonQuery();

                    if (rows < 1)
                    {
                        Toast.MakeText(this, "Error while trying to Delete Stock Item!", ToastLength.Short).Show();
                    }
                    else
                    {
                        StartActivity(new Android.Content.Intent(Application.Context, typeof(StocklistActivity)));
                    }
                }
                connection1.Close();
            }
        }

        private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            spinner1 = (Spinner)sender;
            // The chosen position is looked up in the suppliers' ids read with their names.
            supplierid = mSupplierids[e.Position];
        }

        /// <summary>
        /// Fields are checked in order: code, then description, then selling price. The first blank
        /// one shows a toast and nothing is written.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            editText1 = FindViewById<EditText>(Resource.Id.editText1);
            codes = editText1.Text.Trim();

            if (String.IsNullOrWhiteSpace(codes))
            {
                Toast.MakeText(this, "Please enter code", ToastLength.Short).Show();
                return;
            }

            editText2 = FindViewById<EditText>(Resource.Id.editText2);
            description = editText2.Text.Trim();

            if (String.IsNullOrWhiteSpace(description))
            {
                Toast.MakeText(this, "Please enter description", ToastLength.Short).Show();
                return;
            }

            editText3 = FindViewById<EditText>(Resource.Id.editText3);
            sSprice = editText3.Text.Trim();
            // A blank price becomes 0f; other text passes through decimal before the float cast,
            // so "12.50" binds as 12.5f.
            sprice = String.IsNullOrWhiteSpace(sSprice) ? 0f : (float)Convert.ToDecimal(sSprice);

            if (String.IsNullOrWhiteSpace(sSprice))
            {
                Toast.MakeText(this, "Please enter selling price", ToastLength.Long).Show();
            }
            else
            {
                spinner1 = FindViewById<Spinner>(Resource.Id.spinner1);

                if (stksid > 0)
                {
                    var connection1 = new SqliteConnection("Data Source=" + dbPath);
                    connection1.Open();

                    using (var command1 = connection1.CreateCommand())
                    {
                        // The update writes code, description, price, quantity and supplier only;
                        // cost and wac keep their stored values, and quantity is written back as
                        // it was loaded.
                        command1.CommandText = @"UPDATE [stock] SET codes = $codes, descript = $description, sprice = $sprice, quantity = $quantity, supplierid = $supplierid WHERE stksid = $stksid";

                        command1.Parameters.AddWithValue("$stksid", stksid);
                        command1.Parameters.AddWithValue("$codes", codes);
                        command1.Parameters.AddWithValue("$description", description);
                        command1.Parameters.AddWithValue("$sprice", sprice);
                        command1.Parameters.AddWithValue("$quantity", quantity);
                        command1.Parameters.AddWithValue("$supplierid", supplierid);

                        var rows = command1.ExecuteNonQuery();

                        // On success the list is opened again so it is rebuilt with the new
                        // values; with zero rows affected the form stays open.
                        if (rows > 0)
                        {
                            StartActivity(new Android.Content.Intent(Application.Context, typeof(StocklistActivity)));
                        }
                        else
                        {
                            Toast.MakeText(this, "Error while trying to SAVE!", ToastLength.Short).Show();
                        }
                    }
                    connection1.Close();
                }
                else
                {
                    var connection = new SqliteConnection("Data Source=" + dbPath);
                    connection.Open();

                    using (var command = connection.CreateCommand())
                    {
                        // The insert supplies no stksid, cost or wac; quantity is 0 because
                        // nothing loaded it for a new item.
                        command.CommandText = @"INSERT INTO [stock] ([codes], [descript], [sprice], [quantity], [supplierid]) " +
                                                       "VALUES ($codes, $description, $sprice, $quantity, $supplierid)";

                        command.Parameters.AddWithValue("$codes", codes);
                        command.Parameters.AddWithValue("$description", description);
                        command.Parameters.AddWithValue("$sprice", sprice);
                        command.Parameters.AddWithValue("$quantity", quantity);
                        command.Parameters.AddWithValue("$supplierid", supplierid);

                        var rows = command.ExecuteNonQuery();

                        if (rows < 1)
                        {
                            Toast.MakeText(this, "Error while trying to SAVE!", ToastLength.Short).Show();
                        }
                        else
                        {
                            StartActivity(new Android.Content.Intent(Application.Context, typeof(StocklistActivity)));
                        }
                    }
                    connection.Close();
                }
            }
        }
    }
}
