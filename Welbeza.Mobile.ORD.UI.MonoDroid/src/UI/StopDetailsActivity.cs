/*
 * Shows the selected stop of the selected trip, taken from the view model that TripsFragment
 * shares, and lets the user start or finish that stop. Its StopDetails are listed as a stop row
 * and order rows. OnCreate captures the trip and stop and wires the toolbar and the status button.
 * OnResume subscribes to the trip collection events and rebuilds the list, and OnPause removes the
 * same handlers so they never stack up. When the trips collection changes, the activity closes
 * once the stop is finished, sometimes with Result.FirstUser; otherwise it re-reads the stop
 * through CheckStop. Status changes run the stop's commands, going through an odometer dialog or a
 * finish dialog where needed.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Welbeza.Mobile.ORD.ViewModels;
using System.Linq;
using Welbeza.Mobile.MonoDroid;
using Android.Widget;
using System;
using Android.Support.V7.Widget;
using Welbeza.Mobile.MonoDroid.DataAdapters;
using Android.Content;
using System.Diagnostics;
using Java.Lang;
using Welbeza.Mobile.ORD.UI.MonoDroid;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
  [Activity(Label = "@string/StopDetailsTitleText")]
  public class StopDetailsActivity : ActivityBase
  {
    /// <summary>
    /// Shared with TripsFragment rather than created here, so every handler added to it in OnResume
    /// must be removed in OnPause.
    /// </summary>
    private TripsViewModel viewModel = null;
    /// <summary>
    /// Captured in OnCreate and replaced only by CheckStop; currentStop is the stop that the status
    /// button, phone and map actions pass to their commands.
    /// </summary>
    private TripInfo selectedTrip;
    private StopInfo currentStop;
    private ListView list;
    private ImageView imgRefresh;
    /// <summary>
    /// In this class its visibility is only ever set to Gone, never back to Visible.
    /// </summary>
    private Button statusButton;

    protected override void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);
      SetContentView(Resource.Layout.StopDetailsLayout);
      // The view model must already hold a selected trip with a selected stop, or this throws.
      viewModel = TripsFragment.viewModel;
      selectedTrip = viewModel.SelectedTrip;
      currentStop = viewModel.SelectedTrip.SelectedStop;
      var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
      toolbar.SetBackgroundResource(Resource.Drawable.bar_blend);
      SetSupportActionBar(toolbar);
      SupportActionBar.SetHomeButtonEnabled(true);
      SupportActionBar.SetDisplayShowTitleEnabled(false);
      list = FindViewById<ListView>(Resource.Id.listView1);
      var backImageView = FindViewById<ImageView>(Resource.Id.backImageView);
      backImageView.Visibility = ViewStates.Visible;
      // The back image goes through OnBackPressed, which finishes without setting a result.
      backImageView.Click += (s, e) => OnBackPressed();
      var titleTextView = FindViewById<TextView>(Resource.Id.titleTextView);
      titleTextView.SetTextColor(Android.Graphics.Color.White);
      titleTextView.Text = Resources.GetString(Resource.String.StopDetailsTitleText);
      toolbar.SetPadding(0, 0, 20, 0);
      var buttonSwitch = FindViewById<ImageView>(Resource.Id.switchImageView);
      buttonSwitch.Visibility = ViewStates.Gone;
      imgRefresh = FindViewById<ImageView>(Resource.Id.syncImageView);
      imgRefresh.Visibility = ViewStates.Visible;
      // Refresh syncs the shared view model and then sends the sync broadcast.
      imgRefresh.Click += Refresh;
      statusButton = FindViewById<Button>(Resource.Id.statusButton);
      statusButton.Click += StatusChange;
      // Stop commands run with this activity as their Context; it is set again before each command
      // and whenever the stop row is bound.
      currentStop.Context = this;
    }

    public override void OnBackPressed()
    {
      Finish();
    }

    /// <summary>
    /// Mirrors OnResume: removing both handlers stops a paused screen from reacting to updates and
    /// keeps the next resume from adding them a second time.
    /// </summary>
    protected override void OnPause()
    {
      if (viewModel != null)
      {
        viewModel.Trips.CollectionUpdated -= Trips_CollectionUpdated;
        viewModel.OnCollectionLoaded -= CheckStop;
      }
      base.OnPause();
    }

    /// <summary>
    /// Ignores the collection passed in and works from selectedTrip and currentStop to decide
    /// whether the screen should close; nothing happens while the captured trip has no selected
    /// stop.
    /// </summary>
    private void Trips_CollectionUpdated(Generic.ViewModelObservableCollection<TripInfo> o)
    {
      if (selectedTrip != null && selectedTrip.SelectedStop != null)
      {
        // True when the selected stop is the last one: with three stops, index 2 gives 3 > 2, so
        // it counts as last, while index 1 gives 2 > 2, which is false, and the stop after it is
        // inspected instead.
        if (selectedTrip.Stops.IndexOf(selectedTrip.SelectedStop) + 1 > selectedTrip.Stops.IndexOf(selectedTrip.Stops.LastOrDefault()))
        {
          if (selectedTrip.SelectedStop.Status == StatusType.finished)
          {
            // Result.FirstUser is set only when the finished stop is exactly the last one, so the
            // calling activity receives that code instead of the default result.
            if (selectedTrip.Stops.IndexOf(selectedTrip.SelectedStop) == selectedTrip.Stops.IndexOf(selectedTrip.Stops.LastOrDefault()))
            {
              SetResult(Result.FirstUser);
            }
            Finish();
          }
        }
        else
        {
          // The following stop is a decouple stop and this one is finished: close with
          // Result.FirstUser, as after the last stop.
          if (selectedTrip.Stops.ElementAt(selectedTrip.Stops.IndexOf(selectedTrip.SelectedStop) + 1).StopKind == StopKind.decouple && currentStop.Status == StatusType.finished)
          {
            SetResult(Result.FirstUser);
            Finish();
          }
          else if (currentStop.Status == StatusType.finished)
          {
            // Finished but followed by an ordinary stop: close without setting a result.
            Finish();
          }
          else
          {
            // Not finished yet: reload the stop from the view model and rebuild the list.
            CheckStop();
          }
        }
      }
    }

    /// <summary>
    /// Handlers are attached before the list is built, and the list is rebuilt on every resume so
    /// changes made while the screen was paused are shown.
    /// </summary>
    protected override void OnResume()
    {
      if (viewModel != null)
      {
        viewModel.Trips.CollectionUpdated += Trips_CollectionUpdated;
        viewModel.OnCollectionLoaded += CheckStop;
        if (viewModel.SelectedTrip != null)
        {
          if (viewModel.SelectedTrip.SelectedStop != null)
          {
            SetListAdapter();
          }
        }
      }
      ChangeImageResource();
      base.OnResume();
    }

    /// <summary>
    /// Uses the same static view model that the viewModel field refers to, passing this activity to
    /// SyncInfo.
    /// </summary>
    private void Refresh(object s, EventArgs e)
    {
      TripsFragment.viewModel.SyncInfo(this);
      ChangeImageResource();
    }

    /// <summary>
    /// Binds the list to the selected stop's StopDetails. The first delegate creates a row
    /// according to the item's ItemType and stores a view holder in the row's Tag; the second fills
    /// that holder from the item. Items of any other type keep the view the adapter passed in.
    /// </summary>
    private void SetListAdapter()
    {
      var items = viewModel.SelectedTrip.SelectedStop.StopDetails;
      list.Adapter = new SimpleListViewAdapter<Item>(this, items, (item, holder, parent) =>
      {
        switch (item.ItemType)
        {
          case ItemType.StopInfo:
            // A new row is inflated on each call instead of reusing the passed-in view, so the Tag
            // check normally finds a fresh row whose holder is built here.
            holder = LayoutInflater.Inflate(Resource.Layout.StopListRow, null);
            if (holder.Tag == null)
            {
              var viewHolder = new StopDetailsViewHolder();
              viewHolder.Time = holder.FindViewById<TextView>(Resource.Id.timeTextView);
              viewHolder.PhoneText = holder.FindViewById<TextView>(Resource.Id.phoneTextView);
              viewHolder.StopName = holder.FindViewById<TextView>(Resource.Id.nameTextView);
              viewHolder.PlannedText = holder.FindViewById<TextView>(Resource.Id.amountTextView);
              viewHolder.FullAddressText = holder.FindViewById<TextView>(Resource.Id.locationTextView);
              viewHolder.TripComment = holder.FindViewById<TextView>(Resource.Id.commentTextView);
              viewHolder.PhoneLinkImage = holder.FindViewById<ImageView>(Resource.Id.telephoneImageView);
              // The holder is also stored on each icon so OnPhoneClick and OnMapClick can get back
              // to the row's stop from the clicked view.
              viewHolder.PhoneLinkImage.Tag = viewHolder;
              viewHolder.PhoneLinkImage.Click += OnPhoneClick;
              viewHolder.MapLinkImage = holder.FindViewById<ImageView>(Resource.Id.locationImageView);
              viewHolder.MapLinkImage.Tag = viewHolder;
              viewHolder.MapLinkImage.Click += OnMapClick;
              holder.Tag = viewHolder;
            }
            break;
          case ItemType.OrderInfo:
            holder = LayoutInflater.Inflate(Resource.Layout.OrderListRow, null);
            if (holder.Tag == null)
            {
              var viewHolder = new OrderViewHolder();
              viewHolder.OrderNumber = holder.FindViewById<TextView>(Resource.Id.orderNumberTextView);
              viewHolder.OrderProduct = holder.FindViewById<TextView>(Resource.Id.orderProductTextView);
              viewHolder.OrderComment = holder.FindViewById<TextView>(Resource.Id.orderCommentTextView);
              viewHolder.OrderAmount = holder.FindViewById<TextView>(Resource.Id.orderAmountTextView);
              viewHolder.TacticalTime = holder.FindViewById<TextView>(Resource.Id.tacticalTimeTextView);
              holder.Tag = viewHolder;
            }
            break;
          default:
            break;
        }
        return holder;
      }, (i, v) =>
      {
        // The holder is read from the row's Tag; a row without the expected holder type, or with a
        // null item, keeps its inflated text.
        if (i.ItemType == ItemType.OrderInfo)
        {
          var holder = v.Tag as OrderViewHolder;
          if (holder == null)
            return;
          holder.Item = (OrderInfo)i;
          if (holder.Item == null)
            return;
          holder.OrderNumber.Text = holder.Item.OrderKindName + " " + holder.Item.OrderNumber;
          holder.OrderProduct.Text = holder.Item.Product;
          holder.OrderComment.Text = holder.Item.Comment;
          // The tactical time is converted to local time and shown in short time format, or "-"
          // when it is absent.
          holder.TacticalTime.Text =  holder.Item.TacticalTime.HasValue ? CustomDateFormat.DateTimeFormat(holder.Item.TacticalTime.Value.ToLocalTime(), "t", this) : "-";
          // Only the first amount is shown, or " - " when there is none.
          if (holder.Item.Amounts != null && holder.Item.Amounts.FirstOrDefault() != null)
          {
            holder.OrderAmount.Text = holder.Item.Amounts[0].AgreedAmount.ToString();
          }
          else holder.OrderAmount.Text = " - ";
        }
        else if (i.ItemType == ItemType.StopInfo)
        {
          var holder = v.Tag as StopDetailsViewHolder;
          if (holder == null)
            return;
          holder.Item = (StopInfo)i;
          if (holder.Item == null)
            return;
          holder.Item.Context = this;
          holder.StopName.Text = GetString(Resource.String.Stop) + " " + holder.Item.AddressCode;
          holder.PlannedText.Text = GetString(Resource.String.StopDetailsPlannedText) + " " + holder.Item.TotalPlannedAmount.ToString();
          holder.FullAddressText.Text = holder.Item.Location;
          // The time text is set only when both planned times exist; otherwise the row keeps its
          // layout text.
          if (holder.Item.PlannedStartTime != null)
          {
            if (holder.Item.PlannedFinishTime != null)
            {
              // The same local date shows times only, for example "08:00 - 10:00"; otherwise full
              // dates are shown.
              if (holder.Item.PlannedStartTime.Value.ToLocalTime().Date == holder.Item.PlannedFinishTime.Value.ToLocalTime().Date)
              {
                holder.Time.Text = CustomDateFormat.DateTimeFormat(holder.Item.PlannedStartTime.Value.ToLocalTime(), "t", this) + " - " +
                CustomDateFormat.DateTimeFormat(holder.Item.PlannedFinishTime.Value.ToLocalTime(), "t", this);
              }
              else
              {
                holder.Time.Text = CustomDateFormat.DateTimeFormat(holder.Item.PlannedStartTime.Value.ToLocalTime(), "g", this) + " - " +
                CustomDateFormat.DateTimeFormat(holder.Item.PlannedFinishTime.Value.ToLocalTime(), "g", this);
              }
            }
          }
          holder.TripComment.Text = holder.Item.Comment;
          // A second number is shown only together with a first. With no first number the phone
          // icon is hidden but still takes up its space, since Invisible keeps the layout slot.
          if (holder.Item.PhoneNumberFirst != null)
          {
            holder.PhoneText.Text = holder.Item.PhoneNumberFirst;
            if (holder.Item.PhoneNumberSecond != null)
            {
              holder.PhoneText.Text += System.Environment.NewLine + holder.Item.PhoneNumberSecond;
            }
          }
          else
          {
            holder.PhoneText.Text = " - ";
            holder.PhoneLinkImage.Visibility = Android.Views.ViewStates.Invisible;
          }
          // The status button belongs to the activity, not the row, so binding a stop row also
          // drives it. It is hidden unless this stop is StopsActivity.FirstStop and the trip is
          // started, and also when the current stop is finished. The text switch runs either way,
          // so a hidden button still gets its text.
          if (holder.Item.IdStop != StopsActivity.FirstStop || selectedTrip.Status != TripType.started)
          {
            statusButton.Visibility = Android.Views.ViewStates.Gone;
          }
          switch (currentStop.Status)
          {
            case StatusType.mutable:
              statusButton.Text = GetString(Resource.String.ButtonStartStopText);
              break;
            case StatusType.started:
              statusButton.Text = GetString(Resource.String.ButtonFinishStopText);
              break;
            case StatusType.finished:
              statusButton.Visibility = Android.Views.ViewStates.Gone;
              break;
          }
        }
      });

    }

    /// <summary>
    /// Moves the current stop to its next status. A mutable stop starts directly, or after the
    /// odometer dialog when a reading is required. A started stop of kind stop opens the finish
    /// dialog, and a pause is completed through RealizeStopCommand; other kinds and finished stops
    /// do nothing.
    /// </summary>
    private void StatusChange(object sender, EventArgs e)
    {
      if (currentStop != null)
      {
        currentStop.Context = this;
        // The confirm label depends on the trip status: a mutable trip shows the finish-stop text,
        // and any other status shows the complete text.
        var confirmString = Resources.GetString(viewModel.SelectedTrip.Status == TripType.mutable ? Resource.String.ButtonFinishStopText : Resource.String.ButtonCompleteText);
        if (selectedTrip.SelectedStop.Status == StatusType.mutable)
        {
          if (selectedTrip.SelectedStop.OdometerRequired)
          {
            // The dialog starts from the trip's current Kilometers, and the stop starts only when
            // its positive action reaches DialogFinishedClick.
            var dialog = new TripDetailsDialogFragment(this, Resources.GetString(Resource.String.MenuTripOdometerTitle), confirmString, viewModel.SelectedTrip.Kilometers, -1, -1);
            dialog.PositiveActionClick += DialogFinishedClick;
            ShowTripDialog(dialog);
          }
          else
          {
            selectedTrip.SelectedStop.StartStopCommand.Execute(selectedTrip.SelectedStop);
          }
        }
        else if (selectedTrip.SelectedStop.Status == StatusType.started)
        {
          if (selectedTrip.SelectedStop.StopKind == StopKind.stop)
          {
            FinishStopDialog();
          }
          else if (selectedTrip.SelectedStop.StopKind == StopKind.pause)
          {
            selectedTrip.SelectedStop.RealizeStopCommand.Execute(selectedTrip.SelectedStop);
          }
        }
      }
    }

    /// <summary>
    /// Stores the entered value on the selected stop before StartStopCommand runs, so the command
    /// can read it; any other sender is ignored.
    /// </summary>
    private void DialogFinishedClick(object sender, EventArgs e)
    {
      var tripDetailDialog = sender as TripDetailsDialogFragment;
      if (tripDetailDialog == null)
        return;
      viewModel.SelectedTrip.SelectedStop.Kilometers = tripDetailDialog.Value;
      viewModel.SelectedTrip.Context = this;
      selectedTrip.SelectedStop.StartStopCommand.Execute(selectedTrip.SelectedStop);
    }

    public void ShowTripDialog(TripDetailsDialogFragment dialog)
    {
      if (dialog == null)
        return;
      var ft = FragmentManager.BeginTransaction();
      dialog.Show(ft, "TripDialog");
    }

    public void FinishStopDialog()
    {
      var dialog = new StopDetailsDialogFragment(this, currentStop, 0, 5, 0, 120, 0, 0);
      dialog.Show(FragmentManager, "StopDialog");
    }

    /// <summary>
    /// Recovers the row's stop through the holder stored in the icon's Tag; clicks on views without
    /// that holder are ignored.
    /// </summary>
    private void OnMapClick(object sender, EventArgs e)
    {
      var view = sender as View;
      if (view == null)
        return;
      var holder = view.Tag as StopDetailsViewHolder;
      if (holder == null)
        return;
      MapLink(holder.Item);
    }

    /// <summary>
    /// The row's stop supplies ShowMapCommand, while currentStop is passed as the command's
    /// parameter.
    /// </summary>
    private void MapLink(StopInfo stop)
    {
      if (viewModel != null)
      {
        if (stop != null)
        {
          stop.ShowMapCommand.Execute(currentStop);
        }
      }
    }

    private void OnPhoneClick(object sender, EventArgs e)
    {
      var view = sender as View;
      if (view == null)
        return;
      var holder = view.Tag as StopDetailsViewHolder;
      if (holder == null)
        return;
      PhoneLink(holder.Item);
    }

    /// <summary>
    /// Calls directly when there is only one number and opens PhoneDialogFragment when there are
    /// two. The first number is read from the row's stop and the second from currentStop, and
    /// currentStop is the parameter in both cases.
    /// </summary>
    private void PhoneLink(StopInfo stop)
    {
      if (viewModel != null)
      {
        if (stop != null)
        {
          if (stop.PhoneNumberFirst != null)
          {
            currentStop.Context = this;
            if (currentStop.PhoneNumberSecond == null)
            {
              stop.CallFirstPhoneWithRequest.Execute(currentStop);
            }
            else
            {
              ShowPhoneDialog(currentStop);
            }
          }
        }
      }
    }

    private void ShowPhoneDialog(StopInfo currentStop)
    {
      var dialog = new PhoneDialogFragment(this, currentStop);
      var ft = FragmentManager.BeginTransaction();
      dialog.Show(ft, "PhoneDialog");
    }

    /// <summary>
    /// Also runs as the OnCollectionLoaded handler. It asks the view model to locate the stop again
    /// by trip and stop id, takes the view model's selected trip and stop as the new selectedTrip
    /// and currentStop, and rebuilds the list. If either selection is then null, the screen stays
    /// as it is; only a missing view model or stop closes it.
    /// </summary>
    private void CheckStop()
    {
      if (viewModel != null && currentStop != null)
      {
        viewModel.FindStop(currentStop.IdTrip, currentStop.IdStop);
        if (viewModel.SelectedTrip != null)
        {
          if (viewModel.SelectedTrip.SelectedStop != null)
          {
            if (viewModel.SelectedTrip.SelectedStop != null)
            {
              selectedTrip = viewModel.SelectedTrip;
              currentStop = viewModel.SelectedTrip.SelectedStop;
            }
            else
            {
              Finish();
              return;
            }

            SetListAdapter();
          }
        }
      }
      else
      {
        Finish();
      }
    }

    /// <summary>
    /// Sends a broadcast Intent with a fixed action and no extras to any receiver registered for
    /// that action; it runs on every resume and after each refresh.
    /// </summary>
    private void ChangeImageResource()
    {
      Intent i = new Intent("com.obraro.allavex.syncalert");
      SendBroadcast(i);
    }
  }
}
