/*
 * Exports the stock table to stock.csv in the app's personal folder. On button1 it reads nine
 * columns per row, turns empty or NULL numeric columns into zero and flattens the values into
 * mItems. It then regroups them nine at a time into quoted CSV lines under a header row. The
 * spinner only records its selected position in optionTaken.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Android.App;
using Android.Content;
using Android.Content.Res;

using Android.OS;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Widget;

using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;

using Mono.Data.Sqlite;

using static Android.Views.View;

namespace Privora
{
    /// <summary>
    /// Flattens every stock row into mItems as nine strings per row, in the order of the SELECT,
    /// and writes them to stock.csv under the header that ImpStockActivity reads.
    /// </summary>
    [Activity(Label = "Export Stock", Theme = "@style/UtiTheme")]
    public class ExpStockActivity : AppCompatActivity
    {
        string dbPath = Connection.GetDbPath();

        string sStksid;
        string codes;
        string descript;
        string sQuantity;
        string sCost;
        string types;
        string sSpecial;
        string sSprice;
        string sGroupid;
        string taxcode;

        int stksid;
        int optionTaken = 0;
        int groupid;

        float quantity;
        float cost;
        float special;
        float sprice;

        decimal dQuantity;
        decimal dCost;
        decimal dSpecial;
        decimal dSprice;
        decimal dGroupid;

        TextView textView3;

        List<string> mItems;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.expstock);

            mItems = new List<string>();
    
            // The spinner entries come from demandedit_array; selecting one stores its index in
            // optionTaken.
            var spinner1 = FindViewById<Spinner>(Resource.Id.spinner1);
            spinner1.ItemSelected += Spinner_ItemSelected;
            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.demandedit_array, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner1.Adapter = adapter;

            var button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;

            var button2 = FindViewById<Button>(Resource.Id.button2);
            button2.Click += Button2_Click;
        }

        private void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            optionTaken = spinner.SelectedItemPosition;
        }

        /// <summary>
        /// mItems is cleared first, so each click writes the stock table once.
        /// </summary>
        private async void Button1_Click(object sender, EventArgs e)
        {
            // The export folder is the app's Personal folder, so stock.csv lands in app storage.
            string cPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if(cPath != null)
            {
                mItems.Clear();
                SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath);
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = "SELECT [codes], [descript], [quantity], [cost], [types], [special], [sprice], [groupid], [taxcode] FROM [stock]";
                using (SqliteDataReader r = command.ExecuteReader())
                {
                    while (r.Read())
                    {
                        codes = r["codes"].ToString();
                        descript = r["descript"].ToString();
  
                        // NULL or empty numbers become 0.000m, which keeps three decimal places
                        // and is written as "0.000"; a stored 5 is written as "5".
                        object vQuantity = r["quantity"];
                        if (string.IsNullOrEmpty(vQuantity.ToString()))
                        {
                            dQuantity = 0.000m;
                        }
                        else
                        {
                            dQuantity = Convert.ToDecimal(vQuantity);
                        }

                        object vCost = r["cost"];
                        if (string.IsNullOrEmpty(vCost.ToString()))
                        {
                            dCost = 0.000m;
                        }
                        else
                        {
                            dCost = Convert.ToDecimal(vCost);
                        }

                        types = r["types"].ToString();

                        object vspecial = r["special"];
                        if (string.IsNullOrEmpty(vspecial.ToString()))
                        {
                            dSpecial = 0.000m;
                        }
                        else
                        {
                            dSpecial = Convert.ToDecimal(vspecial);
                        }

                        object vSprice = r["sprice"];
                        if (string.IsNullOrEmpty(vSprice.ToString()))
                        {
                            dSprice = 0.000m;
                        }
                        else
                        {
                            dSprice = Convert.ToDecimal(vSprice);
                        }

                        object vGroupid = r["groupid"];
        
                        if (string.IsNullOrEmpty(vGroupid.ToString()))
                        {
                            dGroupid = 0.000m;
                        }
                        else
                        {
                            dGroupid = Convert.ToDecimal(vGroupid);
                        }

                        taxcode = r["taxcode"].ToString();

                        // Add the fields to the list items
                        mItems.Add(codes);
                        mItems.Add(descript);
                        // Numbers are written with a decimal point, as the import reads them.
                        mItems.Add(dQuantity.ToString(CultureInfo.InvariantCulture));
                        mItems.Add(dCost.ToString(CultureInfo.InvariantCulture));
                        mItems.Add(types);
                        mItems.Add(dSpecial.ToString(CultureInfo.InvariantCulture));
                        mItems.Add(dSprice.ToString(CultureInfo.InvariantCulture));
                        mItems.Add(dGroupid.ToString(CultureInfo.InvariantCulture));
                        mItems.Add(taxcode);
                    }
                }
                connection.Close();

                // Fields are quoted so a comma in a description stays in its field.
                var lines = new List<string> { "codes,descript,quantity,cost,types,special,sprice,groupid,taxcode" };
                // Each row adds exactly nine items, so the ranges fit: three rows give 27 items,
                // read from indices 0, 9 and 18.
                for (int i = 0; i < mItems.Count; i += 9)
                    lines.Add(string.Join(",", mItems.GetRange(i, 9).ConvertAll(f => "\"" + f + "\"")));
                string file = System.IO.Path.Combine(cPath, "stock.csv");
                // WriteAllLines replaces any earlier stock.csv rather than appending to it.
                System.IO.File.WriteAllLines(file, lines);
                // lines.Count - 1 leaves out the header, so the toast counts data rows only.
                Toast.MakeText(this, string.Format("{0} records were exported to {1}", lines.Count - 1, file), ToastLength.Short).Show();
            }
            else {
                Toast.MakeText(this, "No folder is selected. Please try again.", ToastLength.Short).Show();
                return;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {

        }
    }
}
