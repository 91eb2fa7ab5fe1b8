/*
 * TripInfo is a bindable view model for one trip and its stops. Each property setter raises a
 * change notification only when the value really changes, and some setters call ValidateProperty
 * first. The constructor sets defaults, creates the Stops collection and hooks each stop added to
 * it, so the stop's callbacks forward to this trip's action properties. The commands pass the trip
 * itself to the matching trip-level action. SetTripStatus works out Status from the stops'
 * statuses, StatusColor turns the state into a display color, and GetFilteredStops returns a
 * sorted copy of some of the stops.
 */
using Welbeza.Mobile.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Xml.Serialization;


namespace Welbeza.Mobile.ORD.ViewModels
{
	public class TripInfo : Item
	{
		private int idTrip;
		private string tripName;
		private DateTime? startDate;
		private DateTime? finishDate;
		private long kilometers;
		private long maintenanceTime;
		private long serviceTime;
		private string comment;
		private TripType status;
		private DateTime changedDate;

		private StopInfo selectedStop;
		private ViewModelObservableCollection<StopInfo> stops;

		/// <summary>
		/// Starts as an empty list from the constructor; nothing in this class adds to it.
		/// </summary>
		private List<StopInfo> changedStops;

		/// <summary>
		/// Android context
		/// </summary>
		[Ignore]
		public object Context { get; set; }

		/// <summary>
		/// Action aus TripsViewModel.
		/// </summary>
		[Ignore]
		public IAppCommand ShowTripInfoCommand { get; private set; }
		[Ignore]
		public IAppCommand StartTripCommand { get; private set; }
		[Ignore]
		public IAppCommand FinishTripCommand { get; private set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<TripInfo> OnShowTripInfo { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<TripInfo> OnStartTrip { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<TripInfo> OnFinishTrip { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo> OnShowStopInfo { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo> OnShowMap { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo, string> OnCallPhone { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo> OnStartStop { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo> OnFinishStop { get; set; }

		/// <summary>
		/// Aktionsobjekt. Wird im TripsViewModel belegt.
		/// </summary>
		[Ignore]
		public Action<StopInfo> OnRealizeStop { get; set; }
		
		[PrimaryKey]
		public int IdTrip
		{
			get { return this.idTrip; }
			set
			{
				if (this.idTrip != value)
				{
					this.idTrip = value;
					RaisePropertyChanged("IdTrip");
				}
			}
		}

		public string TripName
		{
			get { return this.tripName; }
			set
			{
				if (this.tripName != value)
				{
					this.tripName = value;
					RaisePropertyChanged("TripName");
				}
			}
		}

		public DateTime? StartDate
		{
			get { return this.startDate; }
			set
			{
				if (this.startDate != value)
				{
					this.startDate = value;
					RaisePropertyChanged("StartDate");
				}
			}
		}

		public DateTime? FinishDate
		{
			get { return this.finishDate; }
			set
			{
				if (this.finishDate != value)
				{
					this.finishDate = value;
					RaisePropertyChanged("FinishDate");
				}
			}
		}

		public long Kilometers
		{
			get { return this.kilometers; }
			set
			{
				if (this.kilometers != value)
				{
					// Validation runs before the field is assigned, so the check sees the new
					// value while the old one is still stored.
					ValidateProperty("Kilometers", value);

					this.kilometers = value;
					RaisePropertyChanged("Kilometers");
				}
			}
		}

		public long MaintenanceTime
		{
			get { return this.maintenanceTime; }
			set
			{
				if (this.maintenanceTime != value)
				{
					ValidateProperty("MaintenanceTime", value);

					this.maintenanceTime = value;
					RaisePropertyChanged("MaintenanceTime");
				}
			}
		}

		public long ServiceTime
		{
			get { return this.serviceTime; }
			set
			{
				if (this.serviceTime != value)
				{
					ValidateProperty("ServiceTime", value);

					this.serviceTime = value;
					RaisePropertyChanged("ServiceTime");
				}
			}
		}

		public string Comment
		{
			get { return this.comment; }
			set
			{
				if (this.comment != value)
				{
					ValidateProperty("Comment", value);

					this.comment = value;
					RaisePropertyChanged("Comment");
				}
			}
		}

		public TripType Status
		{
			get { return this.status; }
			set
			{
				if (this.status != value)
				{
					this.status = value;
					RaisePropertyChanged("Status");
				}
			}
		}

		public DateTime ChangedDate
		{
			get { return this.changedDate; }
			set
			{
				if (this.changedDate != value)
				{
					this.changedDate = value;
					RaisePropertyChanged("ChangedDate");
				}
			}
		}
		/// <summary>
		/// Selecting the stop that is already selected skips the rebuild and raises no
		/// notification.
		/// </summary>
		[Ignore]
		public StopInfo SelectedStop
		{
			get
			{
				return selectedStop;
			}
			set
			{
				if (selectedStop != value)
				{
					selectedStop = value;

					// Setting null clears the selection but still raises SelectedStop; the old
					// stop's StopDetails keep their last contents.
					if (selectedStop != null)
					{
						// Wichtig! DetailList-Inhalt wird einmalig erzeugt damit in der UI nicht
						// bei einem x-beliebigen Event die ganzen Views neu erzeugt werden
						selectedStop.StopDetails.Clear();
						// StopDetails always starts with the stop itself and is followed by its
						// orders in their stored order, so a stop with two orders gives three
						// entries.
						selectedStop.StopDetails.Add(selectedStop);

						if (selectedStop.Orders != null)
						{
							foreach (OrderInfo o in selectedStop.Orders)
						{
							selectedStop.StopDetails.Add(o);
							}
						}
					}

					RaisePropertyChanged("SelectedStop");
				}
			}
		}

		[Ignore]
		public ViewModelObservableCollection<StopInfo> Stops
		{
			get { return this.stops; }
			set
			{
				if (this.stops != value)
				{
					ValidateProperty("Stops", value);

					this.stops = value;
					RaisePropertyChanged("Stops");
				}
			}
		}

		[Ignore]
		public List<StopInfo> ChangedStops
		{
			get { return this.changedStops; }
			set
			{
				if (this.changedStops != value)
				{
					ValidateProperty("ChangedStops", value);

					this.changedStops = value;
					RaisePropertyChanged("ChangedStops");
				}
			}
		}

		/// <summary>
		/// der nächste Halt
		/// </summary>
		[Ignore]
		public StopInfo NextStop
		{
			get
			{
				// Returns the first mutable stop in collection order, not in StopNumber order, or
				// null when there is none.
				if (Stops != null)
				{
					return Stops.Where(s => s.Status == StatusType.mutable).FirstOrDefault();
				}

				return null;
			}
		}

		public ColorStatus StatusColor()
		{
			// The lambda only tests the stop's own status, so one unfinished stop is enough once
			// FinishDate is earlier than now. With FinishDate at the constructor's MinValue, any
			// unfinished stop returns overdue. A null FinishDate makes the comparison false. This
			// check comes before Status, so overdue wins over every trip status.
			if (Stops.FirstOrDefault(s => FinishDate < DateTime.Now && s.Status != StatusType.finished) !=null)
			{
				return ColorStatus.overdue;
			}

			if (Status == TripType.completed)
			{
				return ColorStatus.completed;
			}

			if (Status == TripType.mutable)
			{
				return ColorStatus.mutable;
			}

			if (Status == TripType.started)
			{
				return ColorStatus.started;
			}

			// Reached when Status is none of completed, mutable or started.
			return ColorStatus.finished;
		}

		/// <summary>
		/// The checks run from strictest to loosest, and the first one that matches wins. An empty
		/// Stops passes All and makes the trip finished.
		/// </summary>
		public void SetTripStatus()
		{
			// Alle Stops leer/Fahrt fängt noch nicht an
			if (Stops.All(x => x.Status == StatusType.finished))
			{
				Status = TripType.finished;
				return;
			}

			// Alle Stops, außer Abkupplung/Kuppelhalt, sind leer
			if (Stops.Where(x => x.StopKind == StopKind.stop || x.StopKind == StopKind.pause).All(x => x.Status == StatusType.finished))
			{
				Status = TripType.completed;
				return;
			}

			// Mindestens ein Kuppelhalt abgeschlossen
			if (Stops.Any(x => x.StopKind == StopKind.couple && x.Status != StatusType.mutable))
			{
				Status = TripType.started;
				return;
			}

			// Alle anderen Fälle
			Status = TripType.mutable;
		}

		/// <summary>
		/// stellt die Stops in einer sortierten ObservableCollection
		/// </summary>
		public ViewModelObservableCollection<StopInfo> GetFilteredStops()
		{
			// Keeps address, pause and decouple stops and drops couple stops, ordered by
			// StopNumber. The result is a new collection, so adding to it does not trigger the
			// wiring on Stops.
			List<StopInfo> stopsFilteredSorted =
				Stops.Where(
					s =>
					(s.StopKind == StopKind.stop) || (s.StopKind == StopKind.pause) ||
					(s.StopKind == StopKind.decouple)).OrderBy(s => s.StopNumber).ToList();


			// The result is a new collection, so any events raised on it do not reach this trip.
			ViewModelObservableCollection<StopInfo> stopsObsFiltered = new ViewModelObservableCollection<StopInfo>();
			foreach (StopInfo stop in stopsFilteredSorted)
			{
				stopsObsFiltered.Add(stop);
			}

			return stopsObsFiltered;
		}

		public TripInfo()
			: base (ItemType.TripInfo)
		{
			// Defaults go through the setters, so change notifications fire during construction.
			// Dates start at MinValue rather than null.
			this.IdTrip = 0;
			this.TripName = "";
			this.StartDate = DateTime.MinValue;
			this.FinishDate = DateTime.MinValue;
			this.Status = TripType.mutable;
			this.Kilometers = 0;
			this.MaintenanceTime = 0;
			this.ServiceTime = 0;
			this.Comment = "";
			this.ChangedDate = DateTime.MinValue;

			// Only this collection gets the forwarding handler. A collection set later through the
			// Stops setter is not hooked.
			this.Stops = new ViewModelObservableCollection<StopInfo>();
			this.Stops.CollectionChanged += (o, e) =>
								{
									// Events that add no items, such as removals, leave NewItems
									// null and are skipped.
									if (e.NewItems == null) return;

									foreach (StopInfo stopInfo in e.NewItems)
									{
										// Each forwarder reads the trip's action only when it is
										// called, so handlers set on the trip after a stop was
										// added still take effect.
										stopInfo.OnShowStopInfo = s => { if (OnShowStopInfo != null) OnShowStopInfo(s); };
										stopInfo.OnShowMap = s => { if (OnShowMap != null) OnShowMap(s); };
										stopInfo.OnCallPhone = (s, phoneNumber) => { if (OnCallPhone != null) OnCallPhone(s, phoneNumber); };
										// The confirmation dialog and the call both use
										// stop.PhoneNumberFirst, not the phoneNumber argument, and
										// nothing happens unless OnCallPhone is set. The call runs
										// only from the yes action.
										stopInfo.OnCallPhoneWithRequest = (stop, phoneNumber) =>
																	{
																		if (OnCallPhone != null)
																		{
																			ServiceLocator.UserInputDialog.RequestUserInput(stop.Context,
																				ServiceLocator.Translation.GetString(stop.Context, "InitiateCallLabelText"),
																				ServiceLocator.Translation.GetString(stop.Context, "CallPhoneNumber") + " " + stop.PhoneNumberFirst + "?",
																				ServiceLocator.Translation.GetString(stop.Context, "Yes"),
																				() => OnCallPhone(stop, stop.PhoneNumberFirst),
																				ServiceLocator.Translation.GetString(stop.Context, "No"));
																		}
																	};
										// OnFinishStop is not forwarded to the stops here.
										stopInfo.OnStartStop = s => { if (OnStartStop != null) OnStartStop(s); };
										stopInfo.OnRealizeStop = s =>
										{
											if (OnRealizeStop != null)
												OnRealizeStop(s);
										};
									}
								}
				;


			this.ChangedStops = new List<StopInfo>();

			// Runs last, so the commands exist before anyone reads them from outside.
			InitCommands();
		}

		private void InitCommands()
		{
			// Each command checks its action when it runs, not when it is created, and passes this
			// trip as the argument.
			ShowTripInfoCommand = new RelayCommand(o => { if (OnShowTripInfo != null) OnShowTripInfo(this); });
			StartTripCommand = new RelayCommand(o => { if (OnStartTrip != null) OnStartTrip(this); });
			FinishTripCommand = new RelayCommand(o => { if (OnFinishTrip != null) OnFinishTrip(this); });
		}

	}
}
