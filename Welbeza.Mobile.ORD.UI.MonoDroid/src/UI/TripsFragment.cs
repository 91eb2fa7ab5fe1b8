using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Welbeza.Mobile.MonoDroid;
using Welbeza.Mobile.MonoDroid.DataAdapters;
using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    /// <summary>
    /// The trips tab: the trips of the shared view model under their date headers. A trip row opens
    /// its stops; the row of the trip to work on next starts or finishes it.
    /// </summary>
    public class TripsFragment : FragmentBase
    {
        /// <summary>
        /// Shared with the stop screens; built once signed in and anew when Main.RecreateViewModel
        /// says so.
        /// </summary>
        public static TripsViewModel viewModel = null;

        /// <summary>
        /// Syncs the trips again; points at the live fragment.
        /// </summary>
        public static Action OnRefresh
        {
            get;
            private set;
        }

        private ListView list;

        public static TripsFragment NewInstance(int position)
        {
            TripsFragment fragment = new TripsFragment() { Arguments = new Bundle() };
            fragment.Arguments.PutInt("position", position);
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.TripsList, container, false);
            list = view.FindViewById<ListView>(Resource.Id.List);
            list.ItemClick += List_ItemClick;
            OnRefresh = Refresh;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            if ((Main.RecreateViewModel || viewModel == null) && SignedIn())
            {
                Main.RecreateViewModel = false;
                CreateViewModel();
            }

            SetListAdapter();
        }

        /// <summary>
        /// Signed in now, or a session stored from an earlier sign-in to the server.
        /// </summary>
        private static bool SignedIn()
        {
            var appState = ORDServiceLocator.AppState;
            return appState.LoggedIn
                || (!appState.ModeDemo && appState.UserName != string.Empty && (appState.SessionInfo.HasAttributes || appState.SessionInfo.HasElements));
        }

        private void CreateViewModel()
        {
            viewModel = new TripsViewModel(Activity);
            viewModel.OnShowTripInfo = trip =>
            {
                viewModel.SelectedTrip = trip;
                StartActivity(new Intent(Activity, typeof(StopsActivity)));
            };
            viewModel.OnCallPhone = (stop, phoneNumber) =>
                StartActivity(new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:" + phoneNumber)));
            viewModel.OnShowMap = stop =>
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("geo:" + stop.Latitude.ToString(CultureInfo.InvariantCulture) + "," + stop.Longitude.ToString(CultureInfo.InvariantCulture))));
            // The view model only needs to know that the screens handle starting and finishing
            // stops; it does the work itself.
            viewModel.OnStartStop = stop => { };
            viewModel.OnRealizeStop = stop => { };
            viewModel.OnCollectionLoaded = SetListAdapter;
        }

        private void Refresh()
        {
            if (viewModel != null)
                viewModel.SyncInfo(Activity);
        }

        private void SetListAdapter()
        {
            if (viewModel == null || list == null)
                return;

            list.Adapter = new SimpleListViewAdapter<Item>(Activity, viewModel.TripsItems, (item, v, parent) =>
            {
                if (item.ItemType == ItemType.DateInfo)
                    return Activity.LayoutInflater.Inflate(Resource.Layout.TripListDateItem, null);

                v = Activity.LayoutInflater.Inflate(Resource.Layout.TripItem, null);
                var statusButton = v.FindViewById<Button>(Resource.Id.StatusButton);
                statusButton.Click += (s, e) => TripAction((TripInfo)item);
                return v;
            }, (item, v) =>
            {
                if (item.ItemType == ItemType.DateInfo)
                {
                    var date = (DateInfo)item;
                    v.FindViewById<TextView>(Resource.Id.dayname).Text = date.DayName;
                    v.FindViewById<TextView>(Resource.Id.date).Text = date.DateName;
                    return;
                }

                var trip = (TripInfo)item;
                v.FindViewById<TextView>(Resource.Id.TripName).Text = trip.TripName;
                v.FindViewById<TextView>(Resource.Id.TripStartTime).Text = TimeText(trip.StartDate) + " - " + TimeText(trip.FinishDate);
                v.FindViewById<TextView>(Resource.Id.TripComment).Text = trip.Comment;

                // The trip to work on next carries the start or finish action.
                var statusButton = v.FindViewById<Button>(Resource.Id.StatusButton);
                statusButton.Visibility = ViewStates.Gone;
                if (trip.IdTrip == viewModel.CheckIfFirstTrip())
                {
                    if (trip.Status == TripType.mutable)
                    {
                        statusButton.Text = GetString(Resource.String.Start);
                        statusButton.Visibility = ViewStates.Visible;
                    }
                    else if (trip.Status == TripType.completed)
                    {
                        statusButton.Text = GetString(Resource.String.Finish);
                        statusButton.Visibility = ViewStates.Visible;
                    }
                }
            });
        }

        private string TimeText(DateTime? time)
        {
            return time.HasValue ? CustomDateFormat.DateTimeFormat(time.Value.ToLocalTime(), "t", Activity) : "-";
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var trip = viewModel.TripsItems[e.Position] as TripInfo;
            if (trip != null)
                trip.ShowTripInfoCommand.Execute(trip);
        }

        /// <summary>
        /// A new trip starts at once; a completed one first asks for the kilometres, maintenance
        /// and refuel times.
        /// </summary>
        private void TripAction(TripInfo trip)
        {
            if (trip.Status == TripType.mutable)
            {
                trip.StartTripCommand.Execute(trip);
                return;
            }

            var dialog = new TripDetailsDialogFragment(Activity, GetString(Resource.String.ODOmeterEnd), GetString(Resource.String.Finish), viewModel.GetPrevKM(trip.IdTrip), 0, 0);
            dialog.PositiveActionClick += (s, e) =>
            {
                trip.Kilometers = dialog.Value;
                trip.MaintenanceTime = dialog.FirstOptionalValue;
                trip.ServiceTime = dialog.SecondOptionalValue;
                trip.FinishTripCommand.Execute(trip);
            };
            ((Main)Activity).ShowTripDialog(dialog);
        }
    }
}
