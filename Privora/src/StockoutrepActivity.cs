/*
 * Builds a read-only out-of-stock report from the local SQLite database. OnCreate first attaches a
 * StockoutrepAdapter to an empty list. It then reads the settings row and the stock rows whose
 * quantity is below 0.0001, sorted by code in descending order, and appends one Item per row to
 * that same list. The options menu offers save and print entries. Each report row is bound by the
 * adapter, and its clicks are passed through the view holder to the adapter's ItemClick event.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Mono.Data.Sqlite;
using Privora.Models;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Privora
{
    /// <summary>
    /// Lists the items whose quantity is below 0.0001, which counts zero and negative stock as out
    /// of stock.
    /// </summary>
    [Activity(Theme = "@style/StkTheme", NoHistory = true)]
    public class StockoutrepActivity : Activity
    {
        readonly string dbPath = Connection.GetDbPath();

        private string codes;
        private string description;
        private string sQuantity;

        private string dp;

        private decimal dQuantity;

        private Toolbar toolbar;

        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private StockoutrepAdapter mAdapter;
        private List<Item> mItem;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_stockoutrep);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetActionBar(toolbar);
            ActionBar.Title = "Out of Stock Report";

            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            mItem = new List<Item>();

            mLayoutManager = new LinearLayoutManager(this);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            // The adapter keeps a reference to mItem itself, so the rows added later in OnCreate
            // are counted when the RecyclerView lays out.
            mAdapter = new StockoutrepAdapter(mItem);
            mRecyclerView.SetAdapter(mAdapter);
            mRecyclerView.ScrollBarStyle = ScrollbarStyles.InsideOverlay;

            var connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            var commandg = connection.CreateCommand();
            commandg.CommandText = @"SELECT * FROM [genset]";
            // Settings are read without Read(). Only adigits is used later, and it sets the
            // quantity format.
            var readerg = commandg.ExecuteReader();

            var qdigits = readerg["qdigits"].ToString().Trim();
            var nPrecision = readerg["adigits"].ToString().Trim();
            var nCurrency = readerg["cursymbol"].ToString().Trim();

            // For example, a quantity of 0.00005 or -3 is listed, while 0.0001 is not.
            var command = connection.CreateCommand();
            // In SQL, NULL < 0.0001 is not true, so items with no quantity recorded are left out
            // of the report.
            command.CommandText = @"SELECT [codes], [descript], [quantity] FROM [stock] WHERE quantity < 0.0001 ORDER BY codes DESC";

            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    codes = reader["codes"].ToString();
                    description = reader["descript"].ToString();
                    var rquantity = reader["quantity"];
                    if (String.IsNullOrEmpty(rquantity.ToString()))
                    {
                        sQuantity = "x 0.0";
                    }
                    else
                    {
                        dQuantity = Convert.ToDecimal(rquantity);
                        // The format only feeds sQuantity, which never reaches Item. For example,
                        // adigits "3" gives "F3", so -2 becomes "x -2.000" here, but the row shows
                        // the float's own text instead.
                        dp = "F" + nPrecision;
                        sQuantity = "x " + dQuantity.ToString(dp);
                    }
                    // A null quantity in a row would reuse the previous row's dQuantity, because
                    // the field is not reset on each pass.
                    mItem.Add(new Item { Codes = codes, Description = description, Quantity = (float)dQuantity });
                }
            }

            connection.Close();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.saveprintmenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_save:
                    ClickedSaveIcon();
                    break;
                case Resource.Id.action_print:
                    ClickedPrintIcon();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void ClickedSaveIcon()
        {

        }

        private void ClickedPrintIcon()
        {

        }
    }

    // STOCKOUTREP VIEWHOLDER & ADAPTER
    public class StockoutrepViewHolder : RecyclerView.ViewHolder
    {
        public TextView Codes { get; set; }
        public TextView Description { get; set; }
        public TextView Quantity { get; set; }

        /// <summary>
        /// The listener is the adapter's OnClick, which passes the position on to ItemClick
        /// subscribers.
        /// </summary>
        public StockoutrepViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Codes = itemView.FindViewById<TextView>(Resource.Id.textView1);
            Description = itemView.FindViewById<TextView>(Resource.Id.textView3);
            Quantity = itemView.FindViewById<TextView>(Resource.Id.textView5);

            // The row reports its LayoutPosition to the listener it was built with.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    public class StockoutrepAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        private List<Item> mItem;

        public StockoutrepAdapter(List<Item> items)
        {
            mItem = items;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The row layout of the stock list is reused, so Codes, Description and Quantity land
            // in that layout's textView1, textView3 and textView5.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.stocklist_row, parent, false);
            var vh = new StockoutrepViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as StockoutrepViewHolder;

            vh.Codes.Text = mItem[position].Codes;
            vh.Description.Text = mItem[position].Description;
            // The float's default ToString ignores the digit settings. For example, a stored -2
            // shows as "x -2" and 0.5 as "x 0.5".
            vh.Quantity.Text = "x " + mItem[position].Quantity.ToString().Trim();
        }

        public override int ItemCount
        {
            // Count is read on each call, so the adapter shows every row added to the shared list.
            get { return mItem.Count; }
        }

        /// <summary>
        /// With no subscriber, the null-conditional call does nothing and the click has no effect.
        /// </summary>
        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
