/*
 * Holds the views of one stop row and the StopInfo bound to it. The phone and map icons carry it
 * in their Tag so their click handlers can find that stop.
 */
using Android.Widget;
using Welbeza.Mobile.ORD.ViewModels;
using System;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
  public class StopDetailsViewHolder : Java.Lang.Object
  {
    public StopInfo Item { get; set; }
    public TextView Time { get; set; }
    public TextView PhoneText { get; set; }
    public ImageView PhoneLinkImage { get; set; }
    public ImageView MapLinkImage { get; set; }
    public TextView StopName { get; set; }
    public TextView PlannedText { get; set; }
    public TextView FullAddressText { get; set; }
    public TextView TripComment { get; set; }
  }
}
