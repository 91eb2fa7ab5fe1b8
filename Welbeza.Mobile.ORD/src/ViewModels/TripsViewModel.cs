/*
 * Keeps a collection of trips filled through TripsDataService and builds from it a flat display
 * list that mixes date headers with open trips. Each time the trip collection reports an update,
 * the display list is rebuilt in one batch and each trip gets its context and callbacks set again.
 * Trip and stop actions are sent back to the data service together with the same Trips collection
 * and OnCollectionLoaded, sometimes after a confirmation dialog. Lookup helpers select a trip or
 * stop by id or report the first open one.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using Welbeza.Mobile.Generic;
	using Welbeza.Mobile.ORD.DataServices;

	public class TripsViewModel : ViewModelBase
	{
		/// <summary>
		/// Used by SyncInfo inside the constructor, so it must be assigned before that call.
		/// </summary>
		TripsDataService dataService;

		public ViewModelObservableCollection<TripInfo> Trips { get; set; }

		public ViewModelObservableCollection<Item> TripsItems { get; set; }

		public Action<TripInfo> OnShowTripInfo { get; set; }

		public Action<TripInfo> OnStartTrip { get; set; }

		public Action<TripInfo> OnFinishTrip { get; set; }

		public Action<StopInfo> OnShowStopInfo { get; set; }

		public Action<StopInfo> OnShowMap { get; set; }

		public Action<StopInfo, string> OnCallPhone { get; set; }

		public Action<StopInfo> OnStartStop { get; set; }

		public Action<StopInfo> OnRealizeStop { get; set; }

		public Action OnCollectionLoaded { get; set; }

		public TripInfo SelectedTrip { get; set; }

		public object Context { get; set; }

		public TripsViewModel(object context)
		{
			Context = context;

            TripsItems = new ViewModelObservableCollection<Item>();

			Trips = new ViewModelObservableCollection<TripInfo>();

			// A header is added whenever a dated trip's day differs from the previous dated trip's
			// day. Trips on the 3rd, 3rd and 4th give two headers, so the grouping depends on the
			// trips arriving ordered by day. Trips without a StartDate are skipped.
			Trips.CollectionUpdated += t =>
				{
                    TripsItems.StartUpdating();

                    TripsItems.Clear();

					DateInfo currentDate = null;

					foreach (var item in t)
					{
						if (item.StartDate != null)
						{
							if (currentDate == null || currentDate.Date.Date != item.StartDate.Value.Date)
							{
								// The header is added before the filter below, so a day whose
								// trips are all finished or have no stops still shows its header.
								currentDate = new DateInfo(item.StartDate.Value, context);
								TripsItems.Add(currentDate);
							}

							if (item.Stops.Count > 0 && item.Status != TripType.finished)
								TripsItems.Add(item);
						}
					}

                    TripsItems.EndUpdating();

					// Runs after the rebuild, so every trip in the update gets its callbacks
					// wired, including the trips hidden from TripsItems.
					ProcessTrips(t);
				};

			dataService = new TripsDataService();

			this.SyncInfo(Context);
		}

		void ProcessTrips(IEnumerable<TripInfo> items)
		{
			if (items != null)
			{
				foreach (var trip in items)
				{
					trip.Context = Context;

					trip.OnShowTripInfo = t =>
						{
							// The view model's callback is read when the action fires, so a
							// handler assigned later still takes effect.
							if (this.OnShowTripInfo != null)
								this.OnShowTripInfo(t);
						};

					trip.OnStartTrip = t =>
					{
						dataService.UpdateTrip(t.Context, t, Trips, TripType.started, OnCollectionLoaded);
					};

					trip.OnFinishTrip = t =>
					{
						dataService.UpdateTrip(t.Context, t, Trips, TripType.finished, OnCollectionLoaded);
					};

					// These three copy the current handlers; a later change reaches the trips only
					// on the next collection update.
					trip.OnShowStopInfo = this.OnShowStopInfo;

					trip.OnCallPhone = OnCallPhone;

					trip.OnShowMap = OnShowMap;

					trip.OnStartStop = c =>
					{
						// OnStartStop only acts as a switch here; the start goes through the data
						// service and not through this action.
						if (OnStartStop == null)
							return;

						// Stops without a required odometer ask for confirmation, and only Yes
						// starts them. Other stops start at once.
						if (!c.OdometerRequired)
						{
							ServiceLocator.UserInputDialog.RequestUserInput(
								c.Context,
								"",
								ServiceLocator.Translation.GetString(c.Context, "DoYouWantToStartThisStop", "Default"),
								ServiceLocator.Translation.GetString(c.Context, "Yes", "Default"),
								delegate
								{
									dataService.UpdateStop(c.Context, c, Trips, StatusType.started, OnCollectionLoaded);
								},
								ServiceLocator.Translation.GetString(c.Context, "No", "Default"),
								null
							);

							return;
						}

						dataService.UpdateStop(c.Context, c, Trips, StatusType.started, OnCollectionLoaded);
					};

					trip.OnRealizeStop = c =>
					{
						// As with starting, the handler only switches the feature on; it is not
						// invoked.
						if (OnRealizeStop == null)
							return;

						// Address and pause stops with a refused order lacking a remark are
						// blocked: the dialog only warns and the stop stays open.
						if ((c.StopKind == StopKind.stop || c.StopKind == StopKind.pause) && c.Orders.Any(o => o.Refused && String.IsNullOrWhiteSpace(o.Comment)))
						{
							ServiceLocator.UserInputDialog.RequestUserInput(
								c.Context,
								"",
								ServiceLocator.Translation.GetString(c.Context, "RefusedOrdersWithoutRemarks", "Default"),
								ServiceLocator.Translation.GetString(c.Context, "Yes", "Default"),
								null,
								null,
								null
							);

							return;
						}
						
						// Pause stops need a confirmation. Address stops, and stops of any other
						// kind, finish directly.
						if (c.StopKind == StopKind.pause)
						{
							ServiceLocator.UserInputDialog.RequestUserInput(
								c.Context,
								"",
								ServiceLocator.Translation.GetString(c.Context, "DoYouWantToRealizeThisStop", "Default"),
								ServiceLocator.Translation.GetString(c.Context, "Yes", "Default"),
								delegate
								{
									dataService.UpdateStop(c.Context, c, Trips, StatusType.finished, OnCollectionLoaded);
								},
								ServiceLocator.Translation.GetString(c.Context, "No", "Default"),
								null
							);

							return;
						}

						dataService.UpdateStop(c.Context, c, Trips, StatusType.finished, OnCollectionLoaded);
					};
				}
			}
		}

		public void SyncInfo(object context)
		{
			Context = context;

			// Trips is passed to the service so it can fill the same collection the display list
			// is built from.
			dataService.GetInfo(Context, Trips);
		}

		public void FindTrip(int id)
		{
			// Picks the first trip with a matching id, or null when none matches.
			SelectedTrip = Trips.Where(t => t.IdTrip == id).FirstOrDefault();
		}

		public void FindStop(int idTrip, int idStop)
		{
			// Overwrites SelectedTrip. When no trip matches, no stop is selected either.
			this.FindTrip(idTrip);

			if (SelectedTrip != null)
				SelectedTrip.SelectedStop = SelectedTrip.Stops.Where(s => s.IdStop == idStop).FirstOrDefault();
		}

		public long GetPrevKM(int tripId)
		{
			// Takes the leading run of finished trips in collection order and returns the last
			// one's Kilometers. For finished, finished, started, finished this is the second trip.
			// An empty list, or a first trip that is not finished, returns 0.
			TripInfo trip = Trips.TakeWhile(x => x.Status == TripType.finished).LastOrDefault();

			if (trip == null) return 0;

			return trip.Kilometers;
		}
		public int CheckIfFirstTrip()
		{
			// The first trip with status mutable or completed counts as the current one, and 0
			// means none.
			TripInfo trip = Trips.FirstOrDefault(x => x.Status == TripType.mutable || x.Status == TripType.completed);

			if (trip == null) return 0;

			return trip.IdTrip;

		}
		/// <summary>
		/// First address or pause stop still new or started, or 0 when none is left.
		/// </summary>
		public int CheckIfFirstStopOrPause(TripInfo trip)
		{
			// The trip argument must not be null, because its Stops are read directly.
			StopInfo stop = trip.Stops.FirstOrDefault(x => (x.StopKind == StopKind.stop || x.StopKind == StopKind.pause) && (x.Status == StatusType.mutable || x.Status == StatusType.started));

			if (stop != null)
				return stop.IdStop;
			else
				return 0;
		}
	}
}
