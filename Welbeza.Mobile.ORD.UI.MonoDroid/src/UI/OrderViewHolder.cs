/*
 * Holds the text views of one order row and the OrderInfo bound to it. It derives from
 * Java.Lang.Object so it can be stored in the row's Tag.
 */
using System;
using Android.Widget;
using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    public class OrderViewHolder: Java.Lang.Object
    {
		public OrderInfo Item { get; set; }
		public TextView OrderNumber { get; set; }
		public TextView OrderProduct { get; set; }
        public TextView OrderComment { get; set; }
		public TextView OrderAmount { get; set; }
		public TextView TacticalTime { get; set; }
    }
}
