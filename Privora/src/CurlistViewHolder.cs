/*
 * Holds the four TextViews of one currency row so the adapter binds values without looking them up
 * again, and forwards a tap on the row to the listener.
 */
using System;

using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

namespace Privora
{
    public class CurlistViewHolder : RecyclerView.ViewHolder
    {
        public TextView Codes { get; private set; }
        public TextView Names { get; private set; }
        public TextView Rate { get; private set; }
        public TextView Symbols { get; private set; }

        public CurlistViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Codes = itemView.FindViewById<TextView>(Resource.Id.Codes);
            Names = itemView.FindViewById<TextView>(Resource.Id.Names);
            Rate = itemView.FindViewById<TextView>(Resource.Id.Rate);
            Symbols = itemView.FindViewById<TextView>(Resource.Id.Symbols);
                              
            // LayoutPosition is read when the click happens, so a recycled holder reports the row
            // it currently shows.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
