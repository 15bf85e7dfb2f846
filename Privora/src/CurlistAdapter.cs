/*
 * Binds Currency objects from a list it shares with its owner to currencyitem rows and turns row
 * taps into an ItemClick event carrying the position. Each view holder gets OnClick as its
 * listener, and OnClick raises ItemClick only when someone has subscribed. Because the list is
 * held by reference, ItemCount follows whatever the owner adds to it.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Privora
{

    public class CurlistAdapter : RecyclerView.Adapter
    {
        public List<Currency> mCurrencies;
        public event EventHandler<int> ItemClick;

        public CurlistAdapter(List<Currency> items)
        {
            mCurrencies = items;
        }

       
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.currencyitem, parent, false);
            var vh = new CurlistViewHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as CurlistViewHolder;
            vh.Codes.Text = mCurrencies[position].Codes;
            vh.Names.Text = mCurrencies[position].Names;
            // Rate is shown with exactly three decimals, so 1.5 appears as "1.500".
            vh.Rate.Text = mCurrencies[position].Rate.ToString("F3");
            vh.Symbols.Text = mCurrencies[position].Symbols;
            
        }


        public override int ItemCount
        {
            get { return mCurrencies.Count; }
        }

        void OnClick(int position)
        {
            // Without subscribers a tap is ignored rather than raising on a null delegate.
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
    }
}
