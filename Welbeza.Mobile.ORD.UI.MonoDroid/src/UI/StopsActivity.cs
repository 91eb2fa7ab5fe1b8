/*
 * Lists the stops of the trip selected in the trip view model shared with TripsFragment, and lets
 * the user start or finish them. OnCreate takes that view model and trip, or closes when none
 * exists. OnResume subscribes to collection events and calls CheckTrip, which finds the trip
 * again, rebuilds the adapter and broadcasts the sync alert that refreshes the indicator icons.
 * OnPause unsubscribes. The status button, odometer dialog and finish dialog route through the
 * stop's commands. Several collection updates close the screen.
 */
using System;
using System.Linq;
using Android.Content.PM;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.Res;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.MonoDroid.DataAdapters;
using Welbeza.Mobile.MonoDroid;
using Welbeza.Mobile.ORD.ViewModels;
using Welbeza.Mobile.ORD.UI.MonoDroid.Services;
using HockeyApp;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers.GenericHelpers;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "StopsActivity")]
    public class StopsActivity : ActivityBase
    {
        TripsViewModel viewModel;
        private TripInfo selectedTrip;

        /// <summary>
        /// Static so ConnectionChangedListener can swap the indicator drawable. It holds the view
        /// of the most recently created StopsActivity.
        /// </summary>
        public static ImageView ImgRefresh;

        ListView list;
        TextView headerTitle;

        /// <summary>
        /// The result of CheckIfFirstStopOrPause, compared with IdStop to decide whether a row
        /// shows its status button. It is recomputed on every row bind.
        /// </summary>
        public static int FirstStop;

        /// <summary>
        /// Set in OnCreate to this instance's Refresh. The refresh image's click calls it.
        /// </summary>
        public static System.Action OnRefresh
        {
            get;
            private set;
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.StopsView);

            // When TripsFragment has no view model yet there is nothing to list. The return stops
            // setup on views that would never be used.
            viewModel = TripsFragment.viewModel;

            if (viewModel == null)
            {
                Finish();
                return;
            }
            selectedTrip = viewModel.SelectedTrip;

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.SetBackgroundResource(Resource.Color.platformToolbarBackground);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            list = FindViewById<ListView>(Resource.Id.liststop);
            list.ItemClick += List_ItemClick;

            var back = FindViewById<ImageView>(Resource.Id.ImageViewArrowBack);
            back.Visibility = ViewStates.Visible;

            back.Click += delegate {
                OnBackPressed();
            };

            toolbar.SetPadding(0, 0, 20, 0);

            OnRefresh = Refresh;

            headerTitle = FindViewById<TextView>(Resource.Id.textview_tripname);
            FindViewById<ImageView>(Resource.Id.TourQualificationImageView).Visibility = ViewStates.Gone;

            if (selectedTrip != null)
            {
                headerTitle.Text = selectedTrip.TripName;
                headerTitle.SetTextColor(Android.Support.V4.Content.ContextCompat.GetColorStateList(this, Resource.Color.editTextBorder));
            }
            ImgRefresh = FindViewById<ImageView>(Resource.Id.ImageViewRefresh);
            ImgRefresh.Visibility = ViewStates.Visible;
            ImgRefresh.Click += (o, e) =>
            {
                OnRefresh();
            };
        }

        public override void OnBackPressed()
        {
            Finish();
        }

        protected override void OnPause()
        {
            if (viewModel != null)
            {
                // The handlers match the ones added in OnResume, so collection changes don't reach
                // a paused screen.
                viewModel.Trips.CollectionUpdated -= Trips_CollectionUpdated;
                viewModel.OnCollectionLoaded -= CheckTrip;
            }
            base.OnPause();
        }

        protected override void OnResume()
        {
            if (viewModel != null)
            {
                viewModel.Trips.CollectionUpdated += Trips_CollectionUpdated;
                viewModel.OnCollectionLoaded += CheckTrip;
            }
            // Runs on every resume, so the list is rebuilt even when no event came in.
            CheckTrip();
            base.OnResume();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // A FirstUser result from the details activity started in OnListItemClick closes this
            // screen as well.
            if (resultCode.Equals(Result.FirstUser))
            {
                Finish();
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        private void Refresh()
        {
            // Syncs through the shared view model, then broadcasts so the indicators reflect the
            // result.
            TripsFragment.viewModel.SyncInfo(this);
            ChangeImageResource(); 
        }

        private void SetListAdapter()
        {
  
            // The list positions index this filtered collection. OnListItemClick calls
            // GetFilteredStops again to map a tap back to its stop.
            ViewModelObservableCollection<StopInfo> ourStops = selectedTrip.GetFilteredStops();
            // The first lambda builds a row view for an item's kind, and the second fills it with
            // data.
            list.Adapter = new SimpleListViewAdapter<StopInfo>(this, ourStops, (i, v, p) =>
            {
                // Stop, decouple and pause items always get a newly inflated layout, so the Tag
                // check below finds null and builds a holder. Other kinds return the view that was
                // passed in.
                switch (i.StopKind)
                {
                    case StopKind.stop:
                        if (i.Status == StatusType.finished)
                        {
                            v = LayoutInflater.Inflate(Resource.Layout.Stop_item_ended, null);
                        } else
                        {
                            v = LayoutInflater.Inflate(Resource.Layout.Stop_item, null);
                        }
                        if (v.Tag == null)
                        {
                            var holder = new StopViewHolder();
                            holder.StopName = v.FindViewById<TextView>(Resource.Id.TextViewStopName);
                            holder.StopStartTime = v.FindViewById<TextView>(Resource.Id.TextViewTime);
                            holder.StopLocation = v.FindViewById<TextView>(Resource.Id.TextViewLocation);
                            holder.StopItemContainer = v.FindViewById<LinearLayout>(Resource.Id.StopItemContainer);
                            holder.StatusButton = v.FindViewById<Button>(Resource.Id.StatusButton);
                            // The button carries its holder so OnStatusButtonClick can recover the
                            // row's item.
                            holder.StatusButton.Tag = holder;
                            holder.StatusButton.Click += OnStatusButtonClick;
                            v.Tag = holder;
                        }
                        break;
                    // Decouple and pause items share the pause layouts and PauseViewHolder.
                    case StopKind.decouple:
                    case StopKind.pause:
                        if (i.Status == StatusType.finished)
                        {
                            v = LayoutInflater.Inflate(Resource.Layout.PayPause_item_ended, null);
                        } else
                        {
                            v = LayoutInflater.Inflate(Resource.Layout.PayPause_item, null);
                        }
                        if (v.Tag == null)
                        {
                            var holder = new PauseViewHolder();
                            holder.StopLocation = v.FindViewById<TextView>(Resource.Id.TextViewLocation);
                            holder.PauseImage = v.FindViewById<ImageView>(Resource.Id.pausieImage);
                            holder.PauseInterval = v.FindViewById<TextView>(Resource.Id.TextViewPauseInterval);
                            holder.ActionKind = v.FindViewById<TextView>(Resource.Id.TextViewAction);
                            holder.CommentsText = v.FindViewById<TextView>(Resource.Id.CommentsTextview);

                            holder.StatusButton = v.FindViewById<Button>(Resource.Id.StatusButton);
                            holder.StatusButton.Tag = holder;
                            holder.StatusButton.Click += OnStatusButtonClick;
                            v.Tag = holder;
                        }
                        break;
                }
                return v;
            }, (i, v) =>
            {
                FirstStop = viewModel.CheckIfFirstStopOrPause(selectedTrip);
                // Fill in details.
                if (i.StopKind == StopKind.stop)
                {
                    var holder = v.Tag as StopViewHolder;
                    if (holder == null)
                    {
                        return;
                    }
                    holder.Item = i;

                    holder.StopLocation.Text = holder.Item.Location;

                    // The row colour follows the status. Finished rows are greyed, including their
                    // texts.
                    switch (holder.Item.Status)
                    {
                        case StatusType.mutable:
                            holder.StopItemContainer.SetBackgroundResource(Resource.Color.white);
                            break;
                        case StatusType.started:
                            holder.StopItemContainer.SetBackgroundResource(Resource.Color.stopButtonBackground);
                            break;
                        case StatusType.finished:
                            holder.StopItemContainer.SetBackgroundResource(Resource.Color.lightGreyedOut);
                            holder.StatusButton.Visibility = ViewStates.Gone;
                            holder.StopName.SetTextColor(Android.Support.V4.Content.ContextCompat.GetColorStateList(this, Resource.Color.mainMenuButtonBackground));
                            holder.StopLocation.SetTextColor(Android.Support.V4.Content.ContextCompat.GetColorStateList(this, Resource.Color.mainMenuButtonBackground));
                            holder.StopStartTime.SetTextColor(Android.Support.V4.Content.ContextCompat.GetColorStateList(this, Resource.Color.mainMenuButtonBackground));
                            break;
                    }

                    holder.StopName.Text = holder.Item.AddressCode;

                    if (holder.Item.PlannedStartTime.HasValue)
                    {
                        // The "t" format shows only the short local time.
                        holder.StopStartTime.Text = CustomDateFormat.DateTimeFormat(holder.Item.PlannedStartTime.Value.ToLocalTime(), "t", this);
                        holder.StopStartTime.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        holder.StopStartTime.Visibility = ViewStates.Gone;
                    }
                    // Every stop row ends with its button hidden, whatever its status. Only
                    // decouple rows can show it.
                    holder.StatusButton.Visibility = ViewStates.Gone;
                    return;
                }

                if (i.StopKind == StopKind.decouple || i.StopKind == StopKind.pause)
                {
                    var holder = v.Tag as PauseViewHolder;

                    if (holder == null)
                    {
                        return;
                     }
                    holder.Item = i;
                    holder.StopLocation.Text = holder.Item.Location;

                    if (holder.Item.StopKind == StopKind.pause)
                    {
                        holder.PauseImage.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.icon_pause_a));
                    }

                    // The interval, action and comment are filled only when both planned times
                    // exist. Otherwise the views keep the layout's defaults.
                    if (holder.Item.PlannedStartTime.HasValue)
                    {
                        if (holder.Item.PlannedFinishTime.HasValue)
                        {
                            holder.PauseInterval.Text = CustomDateFormat.DateTimeFormat(holder.Item.PlannedStartTime.Value.ToLocalTime(), "t", this)
                                                        + " - " + CustomDateFormat.DateTimeFormat(holder.Item.PlannedFinishTime.Value.ToLocalTime(), "t", this);

                            holder.ActionKind.Text = holder.Item.ActionKindName;
                            holder.CommentsText.Text = holder.Item.Comment;
                        }
                    }
                    // The button shows only on a non-pause row, in practice a decouple row, whose
                    // IdStop equals FirstStop while the trip is started.
                    if(!(holder.Item.StopKind == StopKind.pause) && FirstStop == holder.Item.IdStop && selectedTrip.Status == TripType.started)
                    {
                        SetStatusButtonState(holder.Item.Status, holder.StatusButton);
                    }
                    else
                    {
                        holder.StatusButton.Visibility = ViewStates.Gone;
                    }
                    return;
                }
            });
        }

        /// <summary>
        /// A mutable stop gets Start and a started one gets Finish. Other statuses keep the
        /// layout's text, and the button is still made visible.
        /// </summary>
        private void SetStatusButtonState(StatusType status, Button statusButton)
        {
            if (status == StatusType.mutable)
            {
                statusButton.Text = Resources.GetString(Resource.String.Start);
            } else if (status == StatusType.started)
            {
                statusButton.Text = GetString(Resource.String.Finish);
            }
            statusButton.Visibility = ViewStates.Visible;
        }

        private void OnStatusButtonClick(object sender, EventArgs e)
        {
            var view = sender as View;

            if (view == null)
            {
                return;
            }

            // Both casts are tried because stop and pause rows attach different holder types. At
            // most one is non-null.
            StopViewHolder holder = view.Tag as StopViewHolder;
            PauseViewHolder pauseHolder = view.Tag as PauseViewHolder;

            if (holder != null)
            {
                StatusChange(holder.Item);
            } else if (pauseHolder != null)
            {
                StatusChange(pauseHolder.Item);
            }
        }

        private void StatusChange(StopInfo stop)
        {
            // The tapped stop becomes the trip's selected stop, which the commands and
            // DialogFinishedClick read back.
            selectedTrip.SelectedStop = stop;
            
            if (selectedTrip == null || selectedTrip.SelectedStop == null)
            {
                return;
            }

            selectedTrip.SelectedStop.Context = this;

            // Finish is shown for a mutable trip and StopTrip otherwise. It becomes the dialog's
            // second text.
            string message = Resources.GetString(viewModel.SelectedTrip.Status == TripType.mutable ? Resource.String.Finish : Resource.String.StopTrip);

            // A mutable stop asks for the odometer reading when one is required, then starts. A
            // started stop opens the finish dialog, or is realized directly if it is a decouple. A
            // started pause does nothing.
            if (selectedTrip.SelectedStop.Status == StatusType.mutable)
            {
                if (selectedTrip.SelectedStop.OdometerRequired)
                {

                    TripDetailsDialogFragment dialog = new TripDetailsDialogFragment(this, Resources.GetString(Resource.String.InletKM), message, viewModel.SelectedTrip.Kilometers, -1, -1);
                    dialog.PositiveActionClick += DialogFinishedClick;

                    ShowTripDialog(dialog);
                }
                else
                {
                    selectedTrip.SelectedStop.StartStopCommand.Execute(selectedTrip.SelectedStop);
                }
            } else if (selectedTrip.SelectedStop.Status == StatusType.started)
            {
                if (selectedTrip.SelectedStop.StopKind == StopKind.stop)
                { 
                    FinishStopDialog(selectedTrip.SelectedStop);
                }
                else if ( selectedTrip.SelectedStop.StopKind == StopKind.decouple)
                {
                    selectedTrip.SelectedStop.RealizeStopCommand.Execute(selectedTrip.SelectedStop);
                }
            }
        }

        /// <summary>
        /// Copies the kilometres entered in the dialog into the selected stop, then starts it with
        /// the same command as the no-odometer path.
        /// </summary>
        private void DialogFinishedClick(Object sender, EventArgs e)
        {
            TripDetailsDialogFragment dialog = sender as TripDetailsDialogFragment;

            if (dialog == null)
            {
                return;
            }

            viewModel.SelectedTrip.SelectedStop.Kilometers = dialog.Value;
            viewModel.SelectedTrip.Context = this;

            selectedTrip.SelectedStop.StartStopCommand.Execute(selectedTrip.SelectedStop);
            
        }

        public void ShowTripDialog(TripDetailsDialogFragment dialog)
        {
            if (dialog == null)
            {
                return;
            }
            
                FragmentTransaction transaction = FragmentManager.BeginTransaction();
                dialog.Show(transaction, "TripDialog");
        }

        protected virtual void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            OnListItemClick(list, e.View, e.Position, e.Id);
        }

        protected void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (viewModel == null || viewModel.SelectedTrip == null)
            {
                return;
            }

            // The tap position indexes the filtered stops. A decouple is still selected but opens
            // no details screen.
            viewModel.SelectedTrip.SelectedStop = viewModel.SelectedTrip.GetFilteredStops().ElementAt(position);

            if (viewModel.SelectedTrip.SelectedStop.StopKind == StopKind.decouple)
            {
                return;
            }

            Intent i = new Intent(this, typeof(StopDetailsActivity));
            // The request code marks this path, and OnActivityResult handles its result.
            this.StartActivityForResult(i, (int)ActivityResultCode.StopsToDetails);
        }

        public void FinishStopDialog(StopInfo currentStop)
        {

            StopDetailsDialogFragment dialog = new StopDetailsDialogFragment(this, currentStop, 0, 5, 0, 120, 0, 0);
            dialog.Show(FragmentManager, "StopDialog");
        }

        /// <summary>
        /// Looks the trip up again by IdTrip to pick up a fresh instance after updates. Finish only
        /// schedules closing, so when the trip is gone the list is still rebuilt with the previous
        /// trip object.
        /// </summary>
        private void CheckTrip()
        {
            if (viewModel != null && selectedTrip != null)
            {
                viewModel.FindTrip(selectedTrip.IdTrip);

                if (viewModel.SelectedTrip != null)
                {
                    selectedTrip = viewModel.SelectedTrip;
                }
                else
                {
                    Finish();
                }

                SetListAdapter();
                ChangeImageResource();
            }
            else
            {
                Finish();
            }
        }

        private void Trips_CollectionUpdated(ViewModelObservableCollection<TripInfo> o)
        {
            if (selectedTrip!= null && selectedTrip.Stops != null && selectedTrip.SelectedStop != null)
            {
                // The screen closes when the selected stop is the last one. With 4 stops, index 3
                // gives 4 > 3 and closes, while index 2 gives 3 > 3 and continues. A stop not in
                // the list gives -1, so 0 > 3 is false and the check below looks at element 0.
                if ((selectedTrip.Stops.IndexOf(selectedTrip.SelectedStop) + 1) > (selectedTrip.Stops.IndexOf(selectedTrip.Stops.LastOrDefault())))
                {
                    Finish();
                    return;
                }
                // The screen also closes when the selected stop is finished and the stop after it
                // is a pause.
                if (selectedTrip.Stops.ElementAt(selectedTrip.Stops.IndexOf(selectedTrip.SelectedStop) + 1).StopKind == StopKind.pause && selectedTrip.SelectedStop.Status == StatusType.finished)
                {
                    Finish();
                    return;
                }
                CheckTrip();
            }
            else
            {
                Finish();
            }
        }

        private void ChangeImageResource()
        {
            // ConnectionChangedListener handles this action and redraws the indicators on Main and
            // this screen.
            var intent = new Intent("com.obraro.allavex.syncalert");
            this.SendBroadcast(intent);
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in a View's Tag and on its status button.
    /// </summary>
    public class StopViewHolder : Java.Lang.Object
    {
        public StopInfo Item { get; set; }
        public TextView StopName { get; set; }
        public TextView StopStartTime { get; set; }
        public TextView StopLocation { get; set; }
        public LinearLayout StopItemContainer { get; set; }
        public Button StatusButton { get; set; }
    }

    public class PauseViewHolder : Java.Lang.Object
    {
        public StopInfo Item { get; set; }
        public TextView StopLocation { get; set; }
        public TextView StopName { get; set; }
        public TextView PauseInterval { get; set; }
        public ImageView PauseImage { get; set; }
        public TextView ActionKind { get; set; }
        public TextView CommentsText { get; set; }
        public Button StatusButton { get; set; }
    }
}
