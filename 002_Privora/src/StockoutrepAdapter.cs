using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Privora.Models;

namespace Privora
{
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
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.stocklist_row, parent, false);
            var vh = new StockoutrepViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as StockoutrepViewHolder;

            vh.Codes.Text = mItem[position].Codes;
            vh.Description.Text = mItem[position].Description;
            vh.Quantity.Text = "x " + mItem[position].Quantity.ToString().Trim();
        }

        public override int ItemCount
        {
            get { return mItem.Count; }
        }

        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
