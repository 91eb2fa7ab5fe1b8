/*
 * Stores trips, their stops, orders, order amounts, device locations and messages in a local
 * SQLite database, using one table per model type. Prepare compares a schema number kept in
 * Android shared preferences with SCHEMA_VERSION and deletes the database file when the stored
 * number is lower, so the constructor's CreateTable calls build the tables anew. Every instance
 * method holds one static lock shared by all instances, and that lock is re-entrant, so methods
 * such as GetTripsForUpload can call GetTrips, GetOrders and GetAmounts without deadlocking.
 * Writes use InsertOrReplace, so a row with the same primary key is overwritten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;

using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.ViewModels;
using HockeyApp;

namespace Welbeza.Mobile.ORD.SQLiteDatabase
{
    public class Database : SQLiteConnection
    {
        /// <summary>
        /// Raising this number makes the next Prepare delete the existing database file once; after
        /// that the new number is stored and the check passes.
        /// </summary>
        public const int SCHEMA_VERSION = 1;

        /// <summary>
        /// Static, so it serializes access across every Database instance, not just one connection.
        /// </summary>
        static object _lock = new object();

        /// <summary>
        /// Deleting the file only takes effect if Prepare runs before a connection opens it. For
        /// example, with a stored value of 0 (nothing saved yet), 0 &lt; 1 deletes the file and
        /// stores 1; the next call sees 1 &lt; 1 as false and does nothing.
        /// </summary>
        public static void Prepare(string path)
        {
            var schemaVersion = GetSchemaVersion();

            // Failures are swallowed; if File.Delete throws, the version is not saved, so the next
            // Prepare tries the deletion again.
            try
            {
                if (schemaVersion < SCHEMA_VERSION)
                {
                    File.Delete(path);
                    SaveSchemaVersion(SCHEMA_VERSION);
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Reads from private preferences named after the package; a missing key or any exception
        /// yields 0, which Prepare treats as an outdated schema.
        /// </summary>
        static int GetSchemaVersion() 
        {
            var version = 0;

            try
            {
                var preferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            	version = preferences.GetInt("SCHEMA_VERSION", 0);
            }
            catch
            {
                version = 0;
            }

            return version;
        }

        /// <summary>
        /// Commit writes the preference synchronously before returning.
        /// </summary>
        static void SaveSchemaVersion(int version)
        {
            var preferences = Application.Context.GetSharedPreferences(Application.Context.PackageName, FileCreationMode.Private);
            var editor = preferences.Edit();
            editor.PutInt("SCHEMA_VERSION", version);
            editor.Commit();
        }

        /// <summary>
        /// Each new connection turns tracing off and makes sure all six tables exist before any
        /// query runs.
        /// </summary>
        public Database(string path) : base(path, false)
        {
            Trace = false;
            Initialize();
        }

        void Initialize()
        {
            lock (_lock)
            {
                CreateTable<TripInfo>();
                CreateTable<StopInfo>();
                CreateTable<OrderInfo>();
                CreateTable<OrderAmountInfo>();
                CreateTable<LocationInfo>();
                CreateTable<MessageInfo>();
            }
        }

        /// <summary>
        /// Child rows go first (amounts, orders, stops, then trips). Locations and messages are
        /// kept unless isNewUser is true. The deletes run one by one, not inside a transaction.
        /// </summary>
        public void CleanDatabase(bool isNewUser = false)
        {
            lock (_lock)
            {
                DeleteAllAmounts();
                DeleteAllOrders();
                DeleteAllStops();
                DeleteAllTrips();

                if(isNewUser)
                {
                    DeleteAllLocations();
                    DeleteAllMessages();  
                }
            }
        }

        public TripInfo GetTrip(int id)
        {
            lock (_lock)
            {
                // Returns null when no trip has this id.
                return Table<TripInfo>().Where(t => t.IdTrip == id).FirstOrDefault();
            }
        }

        public List<TripInfo> GetTrips()
        {
            lock (_lock)
            {
                return Table<TripInfo>().OrderBy(t => t.StartDate).ToList();
            }
        }

        public void SaveTrip(TripInfo trip)
        {
            lock (_lock)
            {
                InsertOrReplace(trip);
            }
        }

        public int DeleteAllTrips()
        {
            lock (_lock)
            {
                return DeleteAll<TripInfo>();
            }
        }

        /// <summary>
        /// Returns every stored trip ordered by StartDate, including trips with no changed stops.
        /// Only stops of status finished get their orders and amounts loaded, so other changed
        /// stops are returned without them.
        /// </summary>
        public ViewModelObservableCollection<TripInfo> GetTripsForUpload(DateTime lastSyncDate)
        {
            lock (_lock)
            {
                var trips = GetTrips();      

                var result = new ViewModelObservableCollection<TripInfo>();
        		
        		foreach(var t in trips)
        		{
        		    // The comparison is strictly greater, so a stop whose ChangedDate equals
        		    // lastSyncDate is treated as already synced.
        		    t.ChangedStops = Table<StopInfo>().Where(e => e.ChangedDate > lastSyncDate && e.IdTrip == t.IdTrip).ToList();
        
        		    foreach(var stop in t.ChangedStops)
        		    {
        		        if (stop.Status == StatusType.finished)
        		        {
        		            stop.Orders = GetOrders(stop.IdStop);
        		            foreach (var order in stop.Orders)
        		            {
        		                order.Amounts = GetAmounts(order.PkIdOrder);
				                // Picks the first amount row returned; this is null when the order
				                // has no amounts.
				                order.SelectedAmount = order.Amounts.FirstOrDefault();
                        	}
						}	
					}
        		
        			result.Add(t);
				}
        
        		
        		return result;
            }
        }


        /// <summary>
        /// All four lists are written in one transaction, and null lists are skipped. On an
        /// exception the transaction is rolled back and the exception is swallowed, so the caller
        /// gets no signal that nothing was saved.
        /// </summary>
        public void SaveAllInfo(List<TripInfo> trips, List<StopInfo> stops, List<OrderInfo> orders, List<OrderAmountInfo> amounts)
        {
            lock (_lock)
            {
                try
                {
                    RunInTransaction(() =>
                    {
                        if (trips != null)
                        {
                            foreach (var trip in trips)
                            {
                                InsertOrReplace(trip);
                            }
                        }
                        
                        if (stops != null)
                        {
                            foreach (var stop in stops)
                            {
                                InsertOrReplace(stop);
                            }
                        }
                        
                        if (orders != null)
                        {
                            foreach (var order in orders)
                            {
                                InsertOrReplace(order);
                            }
                        }
                        
                        if (amounts != null)
                        {
                            foreach (var amount in amounts)
                            {
                                InsertOrReplace(amount);
                            }
                        }
                    });
                }
                catch (Exception)
                {
                    Rollback();
                }
            }
        }

        public StopInfo GetStop(int id)
        {
            lock (_lock)
            {
                return Table<StopInfo>().Where(s => s.IdStop == id).FirstOrDefault();
            }
        }

        public List<StopInfo> GetStops()
        {
            lock (_lock)
            {
                // Returns all stops across all trips.
                return Table<StopInfo>().OrderBy(s => s.StopNumber).ToList();
            }
        }

        /// <summary>
        /// Filters in memory over all stops. Stops without a PlannedStartTime are left out even
        /// when they belong to the trip.
        /// </summary>
        public List<StopInfo> GetStops(int idTrip)
        {
            lock (_lock)
            {
                var stops = new List<StopInfo>();

                foreach (var s in GetStops())
                {
                    if (s.PlannedStartTime.HasValue && s.IdTrip == idTrip)
                        stops.Add(s);
                }
                
                stops = stops.OrderBy(s=>s.StopNumber).ToList();

                return stops;
            }
        }

        public void SaveStop(StopInfo stop)
        {
            lock (_lock)
            {
                InsertOrReplace(stop);
            }
        }

        /// <summary>
        /// The stop, its orders and their amounts are each saved separately, not in one
        /// transaction, so a failure part-way leaves earlier rows written. A null Orders or Amounts
        /// collection throws when it is enumerated.
        /// </summary>
        public void SaveStopWithOrders(StopInfo stop)
        {
            lock (_lock)
            {
                InsertOrReplace(stop);
			
			    foreach(var order in stop.Orders)
                {
                    SaveOrder(order);
                    
                    foreach(var amount in order.Amounts)
                    {
                        SaveAmount(amount);
                    }
                }
            }
        }

        public int DeleteAllStops()
        {
            lock (_lock)
            {
                return DeleteAll<StopInfo>();
            }
        }

        public OrderInfo GetOrder(string id)
        {
            lock (_lock)
            {
                return Table<OrderInfo>().Where(o => o.PkIdOrder == id).FirstOrDefault();
            }
        }

        public List<OrderInfo> GetOrders()
        {
            lock (_lock)
            {
                return Table<OrderInfo>().OrderBy(o => o.IdOrder).ToList();
            }
        }

        /// <summary>
        /// Wrapped in a ViewModelObservableCollection in IdOrder order for binding.
        /// </summary>
        public ViewModelObservableCollection<OrderInfo> GetOrders(int idStop)
        {
            lock (_lock)
            {
                var result = new ViewModelObservableCollection<OrderInfo>();
                foreach (var o in Table<OrderInfo>().Where(o => o.IdStop == idStop).OrderBy(o => o.IdOrder).ToList())
                    result.Add(o);

                return result;
            }
        }

        public void SaveOrder(OrderInfo order)
        {
            lock (_lock)
            {
                InsertOrReplace(order);
            }
        }

        public int DeleteAllOrders()
        {
            lock (_lock)
            {
                return DeleteAll<OrderInfo>();
            }
        }

        /// <summary>
        /// Matches OrderAmountInfo.IdOrder against the order key passed in; GetTripsForUpload
        /// passes the order's PkIdOrder. No ordering is applied.
        /// </summary>
        public ViewModelObservableCollection<OrderAmountInfo> GetAmounts(string id)
        {
            lock (_lock)
            {
                var result = new ViewModelObservableCollection<OrderAmountInfo>();
                foreach (var a in Table<OrderAmountInfo>().Where(a => a.IdOrder == id).ToList())
                    result.Add(a);

                return result;
            }
        }

        public void SaveAmount(OrderAmountInfo amount)
        {
            lock (_lock)
            {
                InsertOrReplace(amount);
            }
        }

        public int DeleteAllAmounts()
        {
            lock (_lock)
            {
                return DeleteAll<OrderAmountInfo>();
            }
        }

        public LocationInfo GetLocation()
        {
            lock (_lock)
            {
                // The newest location by Time, or null when the table is empty.
                return Table<LocationInfo>().OrderByDescending(l => l.Time).FirstOrDefault();
            }
        }

        /// <summary>
        /// Keeps locations from midnight seven days ago onward: if it is 15:00 now, the limit is
        /// 00:00 seven days earlier, so between 7 and 8 days of data are returned.
        /// </summary>
        public List<LocationInfo> GetLocations()
        {
            lock (_lock)
            {
                try
                {
                    var dateLimit = DateTime.Now.Date.AddDays(-7);
                    return Table<LocationInfo>().Where(l => l.Time >= dateLimit).OrderBy(l => l.Time).ToList();
                }
                catch(Exception e)
                {
                    // On failure the error is reported as an event, every stored location is
                    // deleted, and null is returned, so callers must handle null.
                    MetricsManager.TrackEvent("Error message: " + e.Message + "Error data: " + e.Data + "More info: Error on GetLocations, probable DateTime parse problem. Will delete all locations!");
                    DeleteAll<LocationInfo>();
                    return null;
                }
            }
        }

        public void SaveLocation(LocationInfo location)
        {
            lock (_lock)
            {
                InsertOrReplace(location);
            }
        }

        public int DeleteAllLocations()
        {
            lock (_lock)
            {
                return DeleteAll<LocationInfo>();
            }
        }

        /// <summary>
        /// The bound is inclusive; returns the number of rows removed.
        /// </summary>
        public int DeleteLocations(DateTime untilTime)
        {
            lock (_lock)
            {
                return Table<LocationInfo>().Delete(l => l.Time <= untilTime);
            }
        }

        public MessageInfo GetMessage()
        {
            lock (_lock)
            {
                // The most recently created message, or null when there is none.
                return Table<MessageInfo>().OrderByDescending(l => l.CreatedDate).FirstOrDefault();
            }
        }

        public void SaveMessage(MessageInfo message)
        {
            lock (_lock)
            {
                InsertOrReplace(message);
            }
        }

        /// <summary>
        /// Matches on CreatedDate only, so every message sharing that timestamp is removed; returns
        /// the number deleted.
        /// </summary>
        public int DeleteMessage(MessageInfo message)
        {
            lock (_lock)
            {
                return Table<MessageInfo>().Delete(m => m.CreatedDate == message.CreatedDate);
            }
        }

        public int DeleteAllMessages()
        {
            lock (_lock)
            {
                return DeleteAll<MessageInfo>();
            }
        }
    }
}
