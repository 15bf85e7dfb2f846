/*
 * Lists every row of the SQLite staff table in a RecyclerView and opens UserActivity with a
 * staffid extra. A tapped row passes its own id; the button passes 0. A click flows from the view
 * holder, which reports its position, to the adapter, which raises ItemClick, and then to the
 * activity, which maps the position to a Staff entry. The activity and the adapter share one
 * List<Staff>, which OnCreate fills after the adapter is attached.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Mono.Data.Sqlite;

namespace Privora
{
    /// <summary>
    /// NoHistory, because UserActivity starts this list again after a save or delete.
    /// </summary>
    [Activity(Label = "Users", NoHistory = true)]
    public class UsersetActivity : AppCompatActivity
    {
        string dbPath = Connection.GetDbPath();

        /// <summary>
        /// Holds the id of the row tapped most recently; it is only used to build the intent.
        /// </summary>
        int staffid;

        Button button1;

        RecyclerView mRecyclerView;
        RecyclerView.LayoutManager mLayoutManager;
        UsersetAdapter mAdapter;
        List<Staff> mStaff;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.userlist);
            mRecyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            mStaff = new List<Staff>();
            mLayoutManager = new LinearLayoutManager(this);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            // The adapter stores this same list reference, not a copy, so the rows added below are
            // the ones it counts and binds.
            mAdapter = new UsersetAdapter(mStaff);
            mAdapter.ItemClick += (sender, position) =>
            {
                // Positions index mStaff directly, because the adapter shows the list in the same
                // order.
                staffid = mStaff[position].Staffid;
                var intent = new Intent(this, typeof(UserActivity));
                intent.PutExtra("staffid", staffid);
                StartActivity(intent);
            };
            mRecyclerView.SetAdapter(mAdapter);

            var connection = new SqliteConnection("Data Source=" + dbPath);
            connection.Open();

            var command1 = connection.CreateCommand();
            // Columns are read by name below, so the table must have staffid, names and slevel.
            command1.CommandText = "SELECT * FROM [staff]";

            using (var staffReader = command1.ExecuteReader())
                while (staffReader.Read())
                {
                    // Names and levels are trimmed before display. The id goes through
                    // Convert.ToInt32, whatever numeric type the reader returns.
                    mStaff.Add(new Staff { Staffid = Convert.ToInt32(staffReader["staffid"]), Names = staffReader["names"].ToString().Trim(), Slevel = staffReader["slevel"].ToString().Trim() });
                }

            connection.Close();

            button1 = FindViewById<Button>(Resource.Id.button1);
            button1.Click += Button1_Click;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The value 0 tells UserActivity to open an empty card for a new user.
            var intent = new Intent(this, typeof(UserActivity));
            intent.PutExtra("staffid", 0);
            StartActivity(intent);
        }
    }

    public class UsersetViewHolder : RecyclerView.ViewHolder
    {
        public TextView Names { get; private set; }
        public TextView Slevel { get; private set; }

        public UsersetViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Names = itemView.FindViewById<TextView>(Resource.Id.textView1);
            Slevel = itemView.FindViewById<TextView>(Resource.Id.textView3);

            // LayoutPosition is read when the click happens, not when the holder is created, so a
            // recycled holder reports the row it currently shows.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    public class UsersetAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the clicked row's position; the activity subscribes to it.
        /// </summary>
        public event EventHandler<int> ItemClick;
        private List<Staff> mStaff;

        public UsersetAdapter(List<Staff> staff)
        {
            mStaff = staff;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the row view to the parent itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.useritem, parent, false);
            return new UsersetViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as UsersetViewHolder;
            vh.Names.Text = mStaff[position].Names;
            vh.Slevel.Text = mStaff[position].Slevel;
        }

        public override int ItemCount
        {
            // Row count comes straight from the shared list, so it reflects whatever the activity
            // has added.
            get { return mStaff.Count; }
        }

        private void OnClick(int position)
        {
            // With no subscriber, a click does nothing.
            ItemClick?.Invoke(this, position);
        }
    }
}
