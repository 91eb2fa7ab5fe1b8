/*
 * Keeps the device's trips, stops, orders and amounts in step with the server and the local SQLite
 * store. Sync uploads the trips that GetTripsForUpload returns for the last sync date. On a
 * non-null XML reply it clears local data, stores the trips built by GetTrip, GetStop, GetOrder
 * and GetAmount, applies the interval settings, and reloads the observable trip collection from
 * the database. UpdateStop and UpdateTrip change statuses and times in memory, save them, and then
 * call Sync unless demo mode is on or there is no context. The class has no fields, so all shared
 * state lives in ORDServiceLocator's AppState and SQLiteDatabase.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Welbeza.Mobile.ORD.ViewModels;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD.DataServices
{
    public class TripsDataService
    {

        #region Hosted Service

        /// <summary>
        /// Does nothing without a context. The follow-up reload runs only if OfflineUsage is still
        /// set when Sync's callback finishes. A successful reply clears that flag and already
        /// reloads, so the extra load serves a null reply while offline.
        /// </summary>
        public void GetInfo(object context,ViewModelObservableCollection<TripInfo> trips)
        {
            if (context == null) return; //no internet connection
            Sync(context, false, ORDServiceLocator.AppState.SyncDate, trips,()=>
                {
                    if(ORDServiceLocator.AppState.OfflineUsage)
                        GetTripsSQLite(trips,context);
                });
        }

        /// <summary>
        /// Applies the two GPS intervals it recognizes and skips every other setting name. Each
        /// setting element needs name and value attributes, and both interval values must parse as
        /// invariant-culture integers, e.g. "30" sets 30. Settings are stored once after the loop,
        /// even when the reply has no setting elements.
        /// </summary>
        private void GetSettingsXML(XDocument x)
        {
            if (x == null)
                return;

            var descendants = x.Descendants("setting");
            foreach (var descendant in descendants)
            {
                var name = descendant.Attribute("name").Value;
                var value = descendant.Attribute("value").Value;

                switch (name)
                {
                    case "gps-updates-interval":
                        ORDServiceLocator.AppState.GPSUpdatesInterval = Int32.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "gps-sync-interval":
                        ORDServiceLocator.AppState.GPSSyncInterval = Int32.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }

            ServiceLocator.AppSettingsStore.StoreGeneralSettings();
        }

        /// <summary>
        /// Rebuilds the trip tree from the database: trips, each trip's stops, each stop's orders
        /// and each order's amounts. Every collection is cleared before it is refilled, so repeated
        /// loads don't duplicate entries. Each nested collection is wrapped in StartUpdating and
        /// EndUpdating around its fill.
        /// </summary>
        private void GetTripsSQLite(ViewModelObservableCollection<TripInfo> trips, object context)
        {
            trips.StartUpdating();
            trips.Clear();
            var savedTrips = ORDServiceLocator.SQLiteDatabase.GetTrips();

            foreach (var trip in savedTrips)
            {
                trip.Stops.StartUpdating();
                trip.Stops.Clear();
                var savedStops = ORDServiceLocator.SQLiteDatabase.GetStops(trip.IdTrip);
                foreach (var stop in savedStops)
                {
                    stop.Orders.StartUpdating();
                    stop.Orders.Clear();
                    var savedOrders = ORDServiceLocator.SQLiteDatabase.GetOrders(stop.IdStop);
                    foreach (var order in savedOrders)
                    {
                        order.Amounts.StartUpdating();
                        order.Amounts.Clear();
                        var savedAmounts = ORDServiceLocator.SQLiteDatabase.GetAmounts(order.PkIdOrder);

                        foreach (var amount in savedAmounts)
                        {
                            order.Amounts.Add(amount);
                        }

                        // When the stop has no unit code yet, its first order selects its first
                        // amount and gives the stop that unit; later orders select the amount with
                        // the same unit. E.g. order A with amounts KG, PAL sets StopUnitCode to
                        // KG, and order B with PAL, KG then selects its KG amount.
                        if (string.IsNullOrWhiteSpace(stop.StopUnitCode))
                        {
                            order.SelectedAmount = order.Amounts.FirstOrDefault();
                            if (order.SelectedAmount != null)
                                stop.StopUnitCode = order.SelectedAmount.UnitCode;
                        }
                        else
                        {
                            order.SelectedAmount = order.Amounts.FirstOrDefault(r => r.UnitCode == stop.StopUnitCode);
                        }
                        // An order with no amounts, or none in the stop's unit, gets a new empty
                        // amount that is both added and selected, so SelectedAmount is never null
                        // after this step.
                        if (order.SelectedAmount == null)
                        {
                            order.SelectedAmount = new OrderAmountInfo();
                            order.Amounts.Add(order.SelectedAmount);
                        }

                        order.Amounts.EndUpdating();
                        stop.Orders.Add(order);
                    }
                    stop.Orders.EndUpdating();
                    trip.Stops.Add(stop);
                }
                trip.Stops.EndUpdating();
                trip.SetTripStatus();
                trips.Add(trip);
            }
            // Only the outer collection's EndUpdating goes through DispatchOnUIThread with the
            // given context. The nested collections were ended on the current thread.
            ServiceLocator.DispatchOnUIThread.Invoke(context, trips.EndUpdating);
        }

        /// <summary>
        /// Flattens the reply into four lists for one SaveAllInfo call, and also links each object
        /// into its parent's Stops, Orders or Amounts collection. Descendants searches all depths,
        /// so child elements are found however deeply they are nested. A null document saves
        /// nothing.
        /// </summary>
        private void SaveTripsSQLite(XDocument x)
        {
            if (x == null)
                return;

            var trips = new List<TripInfo>();
            var stops = new List<StopInfo>();
            var orders = new List<OrderInfo>();
            var amounts = new List<OrderAmountInfo>();

            var xmltrips = x.Descendants("trip");
            foreach (var xmlTrip in xmltrips)
            {
                var trip = GetTrip(xmlTrip);

                // StopNumber records a stop's position within its trip, counting only stops that
                // were parsed, e.g. the third stop element gets 2. The counter restarts for each
                // trip.
                var position = 0;
                if (trip != null)
                {
                    foreach (var xmlStop in xmlTrip.Descendants("stop"))
                    {
                        var stop = GetStop(xmlStop);

                        if (stop != null)
                        {
                            // Children take their parent's key: stops get IdTrip, orders get
                            // IdStop, and amounts get the order's PkIdOrder.
                            stop.IdTrip = trip.IdTrip;
                            stop.StopNumber = position;
                            foreach (var xmlOrder in xmlStop.Descendants("order"))
                            {
                                var order = GetOrder(xmlOrder);

                                if (order != null)
                                {
                                    order.IdStop = stop.IdStop;
                                    foreach (var amountInfo in xmlOrder.Descendants("amount-unit").Select(GetAmount).Where(amount => amount != null))
                                    {
                                        amountInfo.IdOrder = order.PkIdOrder;
                                        // The amount key joins the unit id with the order key,
                                        // e.g. unit 3 and order "12D" give "3-12D".
                                        amountInfo.PkAmountId = amountInfo.UnitId + "-" + amountInfo.IdOrder;
                                        amounts.Add(amountInfo);
                                        order.Amounts.Add(amountInfo);
                                    }
                                    orders.Add(order);
                                    stop.Orders.Add(order);
                                }
                            }
                            stops.Add(stop);
                            position++;
                        }
                    }
                    trips.Add(trip);
                }
            }

            // Runs only after the whole document is parsed, so an exception from any parser
            // earlier on saves nothing.
            ORDServiceLocator.SQLiteDatabase.SaveAllInfo(trips, stops, orders, amounts);
        }

        /// <summary>
        /// Dates are parsed as DateTimeOffset with the invariant culture and kept as UTC, so a
        /// value with a +02:00 offset is shifted back two hours. Empty dates become null and empty
        /// kilometers become 0. Every attribute read here must be present, because .Value is read
        /// without a null check.
        /// </summary>
        public TripInfo GetTrip(XElement t)
        {
            if (t == null)
                return null;

            return new TripInfo
            {
                IdTrip = int.Parse(t.Attribute("id-trip").Value, CultureInfo.InvariantCulture),
                TripName = t.Attribute("trip-name").Value,

                StartDate = String.IsNullOrEmpty(t.Attribute("earliest-start-date").Value) ? (DateTime?)null : DateTimeOffset.Parse(t.Attribute("earliest-start-date").Value, CultureInfo.InvariantCulture).UtcDateTime,
                FinishDate = string.IsNullOrEmpty(t.Attribute("latest-finish-date").Value) ? (DateTime?)null : DateTimeOffset.Parse(t.Attribute("latest-finish-date").Value, CultureInfo.InvariantCulture).UtcDateTime,

                Comment = t.Attribute("comment").Value,
                Kilometers = !String.IsNullOrEmpty(t.Attribute("kilometers").Value) ? long.Parse(t.Attribute("kilometers").Value, CultureInfo.InvariantCulture) : 0,
            };
        }

        /// <summary>
        /// Any status other than "started" or "finished" maps to mutable, and any name other than
        /// stop, drive_through or couple maps to decouple. Empty coordinates become 0.
        /// </summary>
        public StopInfo GetStop(XElement s)
        {
            if (s == null)
                return null;

            // Empty phone numbers become null rather than empty strings. The four appointment and
            // planned times follow the same empty-to-null and UTC rule as the trip dates.
            // OdometerRequired uses Boolean.Parse, which accepts True or False in any letter case
            // and throws on other text; an empty value means false.
            return new StopInfo
            {
                IdStop = int.Parse(s.Attribute("id-stop").Value, CultureInfo.InvariantCulture),

                AddressCode = s.Attribute("address-code").Value,
                AddressName = s.Attribute("address-name").Value,
                StreetName = s.Attribute("street-name").Value,
                DoorNumber = s.Attribute("door-number").Value,
                CityName = s.Attribute("city-name").Value,
                PhoneNumberFirst = String.IsNullOrEmpty(s.Attribute("phone-number").Value) ? null : s.Attribute("phone-number").Value,
                PhoneNumberSecond = String.IsNullOrEmpty(s.Attribute("phone-number-second").Value) ? null : s.Attribute("phone-number-second").Value,

                AppointmentStartTime = string.IsNullOrEmpty(s.Attribute("appointment-start-time").Value) ? (DateTime?)null : DateTimeOffset.Parse(s.Attribute("appointment-start-time").Value, CultureInfo.InvariantCulture).UtcDateTime,
                AppointmentFinishTime = string.IsNullOrEmpty(s.Attribute("appointment-finish-time").Value) ? (DateTime?)null : DateTimeOffset.Parse(s.Attribute("appointment-finish-time").Value, CultureInfo.InvariantCulture).UtcDateTime,
                PlannedStartTime = string.IsNullOrEmpty(s.Attribute("planned-start-time").Value) ? (DateTime?)null : DateTimeOffset.Parse(s.Attribute("planned-start-time").Value, CultureInfo.InvariantCulture).UtcDateTime,
                PlannedFinishTime = string.IsNullOrEmpty(s.Attribute("planned-finish-time").Value) ? (DateTime?)null : DateTimeOffset.Parse(s.Attribute("planned-finish-time").Value, CultureInfo.InvariantCulture).UtcDateTime,


                Status = s.Attribute("status").Value == "started" ? StatusType.started :
                            s.Attribute("status").Value == "finished" ? StatusType.finished : StatusType.mutable,

                Longitude = !String.IsNullOrEmpty(s.Attribute("longitude").Value) ? double.Parse(s.Attribute("longitude").Value, CultureInfo.InvariantCulture) : 0,
                Latitude = !String.IsNullOrEmpty(s.Attribute("latitude").Value) ? double.Parse(s.Attribute("latitude").Value, CultureInfo.InvariantCulture) : 0,
                Comment = s.Attribute("stop-comment").Value,

                StopKind = s.Attribute("name").Value == "stop" ? StopKind.stop :
                            s.Attribute("name").Value == "drive_through" ? StopKind.pause :
                            s.Attribute("name").Value == "couple" ? StopKind.couple : StopKind.decouple,

                ActionKindName = s.Attribute("action-kind-name").Value,
                SortingKey = s.Attribute("sorting-key").Value,
                OdometerRequired = !String.IsNullOrEmpty(s.Attribute("odometer-required").Value) ? Boolean.Parse(s.Attribute("odometer-required").Value) : false,
                Kilometers = !String.IsNullOrEmpty(s.Attribute("kilometers").Value) ? long.Parse(s.Attribute("kilometers").Value, CultureInfo.InvariantCulture) : 0,
                ExternalId = s.Attribute("external-id").Value
            };
        }

        public OrderInfo GetOrder(XElement o)
        {
            if (o == null)
                return null;

            // PkIdOrder appends the first character of action-kind to the order id, e.g. id 12
            // with action-kind Delivery gives "12D". The same order id under two action kinds
            // therefore gets two keys. action-kind must be non-empty for that character to exist.
            return new OrderInfo
            {
                PkIdOrder = o.Attribute("id-order").Value + o.Attribute("action-kind").Value[0],
                IdOrder = Int32.Parse(o.Attribute("id-order").Value, CultureInfo.InvariantCulture),
                OrderNumber = o.Attribute("order-number").Value,
                ClientName = o.Attribute("client-name").Value,
                Product = o.Attribute("product").Value,
                TacticalTime = !string.IsNullOrEmpty(o.Attribute("tactical-start").Value) ? (DateTime?)DateTimeOffset.Parse(o.Attribute("tactical-start").Value, CultureInfo.InvariantCulture).UtcDateTime : null,
                OrderKind = o.Attribute("action-kind").Value,
                OrderKindName = o.Attribute("action-kind-name").Value,
                SortingKey = o.Attribute("sorting-key").Value,
                Comment = o.Attribute("comment").Value
            };
        }

        public OrderAmountInfo GetAmount(XElement a)
        {
            if (a == null)
                return null;

            // The three numeric attributes may be absent, in which case they default to 0. A value
            // that is present but empty still goes to Parse. unit-code and unit-name must be
            // present.
            return new OrderAmountInfo
            {
                UnitId = (a.Attribute("unit-id") != null) ? Int32.Parse(a.Attribute("unit-id").Value, CultureInfo.InvariantCulture) : 0,
                AgreedAmount = (a.Attribute("agreed-amount") != null) ? Double.Parse(a.Attribute("agreed-amount").Value, CultureInfo.InvariantCulture) : 0,
                RealizedAmount = (a.Attribute("realized-amount") != null) ? Double.Parse(a.Attribute("realized-amount").Value, CultureInfo.InvariantCulture) : 0,
                UnitCode = a.Attribute("unit-code").Value,
                UnitName = a.Attribute("unit-name").Value
            };
        }




        /// <summary>
        /// onSynchronized runs after every reply, null or not. It does not run when an exception is
        /// caught here; the catch only logs the arguments and AppState as an event and then
        /// returns.
        /// </summary>
        public void Sync(object context, bool onBackground, DateTime lastSyncDate, ViewModelObservableCollection<TripInfo> trips, Action onSynchronized = null)
        {
            try
            {
                ORDServiceLocator.ORDMobileServerCommunication.Sync(context, onBackground, ORDServiceLocator.SQLiteDatabase.GetTripsForUpload(lastSyncDate), x =>
                    {
                        // A non-null reply marks the device online and records the sync time
                        // before local data is cleaned. The reply's trips are saved before the
                        // reload, so the collection then shows them; settings are applied in
                        // between.
                        if (x != null)
                        {
                            ORDServiceLocator.AppState.SyncDate = DateTime.Now;
                            ORDServiceLocator.AppState.OfflineUsage = false;
                            ORDServiceLocator.SQLiteDatabase.CleanDatabase(false);

                            //save data on database
                            SaveTripsSQLite(x);

                            //save app settings
                            GetSettingsXML(x);

                            GetTripsSQLite(trips, context);
                        }
                        if (onSynchronized != null)
                        {
                            onSynchronized();
                        }
                    }
                );
            }
            catch (Exception )
            {
                HockeyApp.MetricsManager.TrackEvent("null value on sync.\r\n context: " + context + "\r\n onBackground =" + onBackground + "\r\n lastSyncDate: " + lastSyncDate + "\r\n trips: " + trips + "\r\n onSynchronized: " + onSynchronized + "\r\n appState: " + ORDServiceLocator.AppState);
            }
        }

        /// <summary>
        /// Only the started and finished statuses touch the database. Started sets StartTime and
        /// saves the stop alone; finished sets FinishTime and saves the stop with its orders. Any
        /// other status changes only Status and ChangedDate in memory. In both saving cases the
        /// trip is saved before the stop.
        /// </summary>
        public void UpdateStop(object context, StopInfo stop, ViewModelObservableCollection<TripInfo> trips, StatusType status, Action onUpdateFinished = null)
        {
            stop.Status = status;
            stop.ChangedDate = DateTime.Now;
            if (status == StatusType.started)
            {
                stop.StartTime = DateTime.Now;

                UpdateTripFromStop(stop, trips);
                ORDServiceLocator.SQLiteDatabase.SaveStop(stop);
            }
            else if (status == StatusType.finished)
            {
                stop.FinishTime = DateTime.Now;

                UpdateTripFromStop(stop, trips);
                ORDServiceLocator.SQLiteDatabase.SaveStopWithOrders(stop);
            }

            // Demo mode or a null context skips the server and runs the callback at once.
            // Otherwise the callback is passed to Sync and runs from its reply.
            if (!ORDServiceLocator.AppState.ModeDemo && context != null)
            {
                Sync(context, false, ORDServiceLocator.AppState.SyncDate,trips, onUpdateFinished);
            }
            else if(onUpdateFinished != null)
            {
                onUpdateFinished();
            }

        }


        /// <summary>
        /// Starting a trip also starts its last couple stop that is still mutable. Finishing a trip
        /// finishes its last decouple stop that is mutable or started, and sets both of that stop's
        /// times to now. Each such stop is saved on its own before the trip.
        /// </summary>
        public void UpdateTrip(object context, TripInfo trip, ViewModelObservableCollection<TripInfo> trips, TripType status,Action onUpdateFinished = null)
        {
            trip.Status = status;
            trip.ChangedDate = DateTime.Now;

            if (status == TripType.started)
            {
                trip.StartDate = DateTime.Now;

                var couple = trip.Stops.LastOrDefault(s => s.StopKind == StopKind.couple && s.Status == StatusType.mutable);

                if (couple != null)
                {
                    couple.Status = StatusType.started;
                    couple.ChangedDate = DateTime.Now;
                    couple.StartTime = DateTime.Now;
                    ORDServiceLocator.SQLiteDatabase.SaveStop(couple);
                }
            }
            else if (status == TripType.finished)
            {
                trip.FinishDate = DateTime.Now;

                var decouple = trip.Stops.LastOrDefault(s => s.StopKind == StopKind.decouple && (s.Status == StatusType.mutable || s.Status == StatusType.started));
                if (decouple != null)
                {
                    decouple.Status = StatusType.finished;
                    decouple.ChangedDate = DateTime.Now;
                    decouple.StartTime = DateTime.Now;
                    decouple.FinishTime = DateTime.Now;
                    ORDServiceLocator.SQLiteDatabase.SaveStop(decouple);
                }
            }

            // The trip is saved after StartDate or FinishDate is set above, so those times are kept.
            ORDServiceLocator.SQLiteDatabase.SaveTrip(trip);

            if (!ORDServiceLocator.AppState.ModeDemo && context != null)
            {
                Sync(context, false, ORDServiceLocator.AppState.SyncDate, trips, onUpdateFinished);
            }
            else if(onUpdateFinished != null)
            {
                onUpdateFinished();
            }
        }

        /// <summary>
        /// Finds the stop's trip in the loaded collection by IdTrip. If that trip isn't loaded, or
        /// has no stops, it is left unsaved.
        /// </summary>
        private void UpdateTripFromStop(StopInfo stop, ViewModelObservableCollection<TripInfo> trips)
        {
            var trip = trips.FirstOrDefault(t => t.IdTrip == stop.IdTrip);
            if (trip != null && trip.Stops.Any())
            {
                trip.SetTripStatus();
                ORDServiceLocator.SQLiteDatabase.SaveTrip(trip);
            }
        }

        #endregion
    }
}
