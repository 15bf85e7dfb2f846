/*
 * Lists every stock row, sorted by description, in a RecyclerView and opens StockActivity for the
 * tapped row or for a new item. OnCreate reads the genset formatting settings and the stock table
 * into mItem, which the adapter shows directly. A search field stays hidden until the toolbar
 * search action slides the container down. While it is shown, each keystroke filters mItem by
 * description and swaps in a new adapter over the matches. A tap passes the row's stksid as an
 * intent extra, and the add button passes 0. StocklistViewHolder and StocklistAdapter turn row
 * clicks into events that carry the list position.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Mono.Data.Sqlite;
using Privora.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privora
{
    [Activity(Theme = "@style/StkTheme", NoHistory = true)]
    public class StocklistActivity : Activity
    {
        readonly string dbPath = Connection.GetDbPath();

        private int nCount = 0;

        private string sStksid;
        private string codes;
        private string description;
        private string sQuantity;
        private string sSprice;
        private string sCost;
        private string uploadedon;
        private string dp;

        private float quantity;
        private float sprice;

        private decimal dquantity;
        private decimal dcost;
        private decimal dsprice;

        private int stksid;

        private Toolbar toolbar;
        private EditText editText1;
        private Button button1;
        private LinearLayout mContainer;

        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private StocklistAdapter mAdapter;
        /// <summary>
        /// The full, unfiltered list; the first adapter indexes into it, while each search adapter
        /// indexes into its own filtered copy.
        /// </summary>
        private List<Item> mItem;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_stocklist);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetActionBar(toolbar);
            ActionBar.Title = "Stocklist";

            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            mItem = new List<Item>();
            mLayoutManager = new LinearLayoutManager(this);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new StocklistAdapter(mItem);
            // The position is the holder's layout position, so it indexes mItem only while this
            // adapter is attached.
            mAdapter.ItemClick += (sender, position) =>
            {
                stksid = mItem[position].Stksid;

                Intent intent = new Intent(this, typeof(StockActivity));
                intent.PutExtra("stksid", stksid);

                StartActivity(intent);
            };
            mRecyclerView.SetAdapter(mAdapter);
            mRecyclerView.ScrollBarStyle = ScrollbarStyles.InsideOverlay;

            var connection1 = new SqliteConnection("Data Source=" + dbPath);
            connection1.Open();

            var commandg = connection1.CreateCommand();
            commandg.CommandText = @"SELECT * FROM [genset]";
            var readerg = commandg.ExecuteReader();
            // pdigits takes the adigits setting and supplies the format digits for quantity, price
            // and cost below.
            var qdigits = readerg["qdigits"].ToString().Trim();
            var pdigits = readerg["adigits"].ToString().Trim();
            var cursymbol = readerg["cursymbol"].ToString().Trim();

            var command = connection1.CreateCommand();
            // The ORDER BY fixes the order of mItem and so the item each adapter position refers
            // to.
            command.CommandText = @"SELECT [stksid], [codes], [descript], [quantity], [sprice], [cost]  FROM [stock] ORDER BY descript ASC";
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    sStksid = reader["stksid"].ToString();
                    stksid = Convert.ToInt32(sStksid);

                    codes = reader["codes"].ToString();
                    description = reader["descript"].ToString();

                    var rquantity = reader["quantity"];
                    // A null quantity counts as 0. The same holds for dsprice and dcost.
                    if (String.IsNullOrEmpty(rquantity.ToString()))
                    {
                        sQuantity = "x 0.0";
                        dquantity = 0;
                    }
                    else
                    {
                        dquantity = Convert.ToDecimal(rquantity);
                        dp = "F" + pdigits;
                        sQuantity = "x " + dquantity.ToString(dp);
                    }

                    var rsprice = reader["sprice"];
                    if (String.IsNullOrEmpty(rsprice.ToString()))
                    {
                        sSprice = cursymbol + "0.00";
                        dsprice = 0;
                    }
                    else
                    {
                        sSprice = rsprice.ToString();
                        dsprice = Convert.ToDecimal(sSprice);
                        dp = "F" + pdigits;
                        sSprice = cursymbol + sprice.ToString(dp);
                    }

                    var rcost = reader["cost"];
                    if (String.IsNullOrEmpty(rcost.ToString()))
                    {
                        sCost = cursymbol + "0.00";
                        dcost = 0;
                    }
                    else
                    {
                        dcost = Convert.ToDecimal(rcost);
                        dp = "F" + pdigits;
                        sCost = cursymbol + dcost.ToString(dp);
                    }

                    // The numbers are stored as floats, and the adapter formats them itself when
                    // binding a row.
                    mItem.Add(new Item { Stksid = stksid, Description = description, Quantity = (float)dquantity, Sprice = (float)dsprice, Cost = (float)dcost });
                }
            }

            connection1.Close();

            mContainer = FindViewById<LinearLayout>(Resource.Id.container);

            editText1 = FindViewById<EditText>(Resource.Id.editText1);
            editText1.TextChanged += EditText1_TextChanged;
            // The search field starts invisible; ClickedSearchIcon toggles it and shifts the
            // container by its height.
            editText1.Visibility = ViewStates.Invisible;

            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
        }

        /// <summary>
        /// Filters the full list on each text change with a case-insensitive substring match on the
        /// trimmed text; an empty query matches every item. A new adapter and click handler are
        /// built each time so that positions index mSearchedItem. Typing "bolt" and tapping the
        /// first row opens the first matching item, not mItem[0].
        /// </summary>
        private void EditText1_TextChanged(object sender, TextChangedEventArgs e)
        {
            var mSearchedItem = mItem.Where(item => item.Description.Contains(editText1.Text.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();

            mAdapter = new StocklistAdapter(mSearchedItem);
            mAdapter.ItemClick += (s, position) =>
            {
                stksid = mSearchedItem[position].Stksid;
                Intent intent = new Intent(this, typeof(StockActivity));
                intent.PutExtra("stksid", stksid);
                StartActivity(intent);
            };
            mRecyclerView.SetAdapter(mAdapter);
        }

        /// <summary>
        /// Passes stksid 0, which StockActivity treats as a new item.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            stksid = 0;
            Intent intent = new Intent(this, typeof(StockActivity));
            intent.PutExtra("stksid", stksid);
            StartActivity(intent);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.stocklistmenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_search:
                    ClickedSearchIcon();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Hiding moves the container up by the field's height and showing moves it down by the
        /// same amount, each over 500 ms. Calls must therefore alternate for the list to return to
        /// its starting place.
        /// </summary>
        private void ClickedSearchIcon()
        {
            if (editText1.Visibility == ViewStates.Visible)
            {
                mContainer.Animate().TranslationYBy(-editText1.Height).SetDuration(500).Start();
                editText1.Visibility = ViewStates.Invisible;
                editText1.RequestFocus();
            }
            else
            {
                mContainer.Animate().TranslationYBy(editText1.Height).SetDuration(500).Start();
                editText1.Visibility = ViewStates.Visible;
                // Clearing the text fires TextChanged, which refilters to the whole list before
                // the keyboard is requested.
                editText1.Text = "";
                editText1.RequestFocus();
                Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
                imm.ShowSoftInput(editText1, Android.Views.InputMethods.ShowFlags.Implicit);
            }
        }
    }

    // STOCKLIST VIEWHOLDER & ADAPTER
    public class StocklistViewHolder : RecyclerView.ViewHolder
    {
        public TextView Description { get; set; }
        public TextView Quantity { get; set; }
        public TextView Sprice { get; set; }
        public TextView Stksid { get; set; }

        public StocklistViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Description = itemView.FindViewById<TextView>(Resource.Id.textView1);
            Quantity = itemView.FindViewById<TextView>(Resource.Id.textView3);
            Sprice = itemView.FindViewById<TextView>(Resource.Id.textView5);
            Stksid = itemView.FindViewById<TextView>(Resource.Id.textView8);

            // LayoutPosition is read at click time, so the listener receives the row's current
            // position rather than the one it had when created.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    /// <summary>
    /// Displays the list it is given by reference; the activity replaces the whole adapter for each
    /// search instead of changing this list.
    /// </summary>
    public class StocklistAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        private List<Item> mItem;

        public StocklistAdapter(List<Item> items)
        {
            mItem = items;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Inflating with the parent but without attaching gives the row the parent's layout
            // params and leaves attaching to the RecyclerView.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.stocklist_row, parent, false);
            var vh = new StocklistViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as StocklistViewHolder;

            vh.Description.Text = mItem[position].Description;
            // Quantity uses float's default ToString, while the price gets two decimals after a
            // literal "$" rather than the genset symbol.
            vh.Quantity.Text = "On hand:  x " + mItem[position].Quantity.ToString().Trim();
            vh.Sprice.Text = "$" + mItem[position].Sprice.ToString("F2").Trim();
            vh.Stksid.Text = "id: " + mItem[position].Stksid.ToString().Trim();
        }

        public override int ItemCount
        {
            get { return mItem.Count; }
        }

        private void OnClick(int position)
        {
            // With no subscriber the click is dropped.
            ItemClick?.Invoke(this, position);
        }
    }
}
