/*
 * Lists every row of the currencies table in a RecyclerView and opens CurrencyActivity for one
 * currency. OnCreate attaches the adapter to mCurrencies first and then fills that same list from
 * the database, so the rows appear at the first layout. A tap on a row passes that row's code as
 * the "codes" extra, and button1 passes null instead. NoHistory drops this activity from the back
 * stack once another one starts.
 */
using System;
using System.Collections.Generic;
using Android.OS;

using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Mono.Data.Sqlite;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace Privora
{
    [Activity(Label = "Currencies", NoHistory = true)]
    public class CurlistActivity : AppCompatActivity
    {
        string dbPath = Connection.GetDbPath();

        string codes;
        string names;
        string sRate;
        decimal dRate;
        string symbols;

        Button button1;
        Android.Widget.Toolbar toolbar;

        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        CurlistAdapter mAdapter;
        List<Currency> mCurrencies;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
          
            SetContentView(Resource.Layout.currencylistview);
            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            mCurrencies = new List<Currency>();
            mLayoutManager = new LinearLayoutManager(this);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            // The adapter keeps a reference to mCurrencies, so rows added below in OnCreate show
            // up without a notify call.
            mAdapter = new CurlistAdapter(mCurrencies);
            mAdapter.ItemClick += (sender, position) =>
            {
                codes = mCurrencies[position].Codes;
                var intent = new Intent(this, typeof(CurrencyActivity));
                intent.PutExtra("codes", codes);
                StartActivity(intent);
            }; mRecyclerView.SetAdapter(mAdapter);

            mRecyclerView.ScrollBarStyle = ScrollbarStyles.InsideOverlay;

            var connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            //Populate Currency ListView           

            var command1 = connection.CreateCommand();
            // All columns are read; only codes, names, rate and symbols are used, each trimmed of
            // surrounding spaces.
            command1.CommandText = $"SELECT * FROM [currencies]";

            using (var currencyReader = command1.ExecuteReader())

                while (currencyReader.Read())
                {
                    codes = currencyReader["codes"].ToString().Trim();
                    names = currencyReader["names"].ToString().Trim();
                    sRate = currencyReader["rate"].ToString().Trim();
                    // Convert.ToDecimal throws on an empty string, so every currency row needs a
                    // rate for the list to load.
                    dRate = Convert.ToDecimal(sRate);
                    symbols = currencyReader["symbols"].ToString().Trim();                                

                // Rate is narrowed to float for Currency; the adapter then shows it with three
                // decimals, e.g. 1.2345 as "1.235".
                mCurrencies.Add(new Currency { Codes = codes, Names = names, Rate = (float)dRate, Symbols = symbols });
                }

            connection.Close();

            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;

        }

        private void Button1_Click(object sender, EventArgs e)
        {

            var intent = new Intent(this, typeof(CurrencyActivity));
            // The "codes" extra carries null here instead of a row's code.
            codes = null;
            intent.PutExtra("codes", codes);
            StartActivity(intent);
       
        }
    }
}
