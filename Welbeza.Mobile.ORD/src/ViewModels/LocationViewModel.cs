/*
 * Holds GPS location records with change notification, and a view model that stores locations
 * locally and sends them on a timer. SendGPSUpdates sets up server communication when it is
 * missing. It then sends stored data only when the app is online, not in demo mode, and at least
 * one sync interval has passed since the last attempt. SaveGpsLocation writes to SQLite only and
 * never contacts the server.
 */
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.DataServices;
using System;
using System.Collections.Generic;

namespace Welbeza.Mobile.ORD.ViewModels
{
    public class LocationInfo : DomainObject
    {
        private long id;
        private double latitude;
        private double longitude;
        private string coordinateSystem;
        private DateTime time;
        private string comment;

        /// <summary>
        /// Marked as the primary key for storage. Like the other setters, it raises PropertyChanged
        /// only when the value actually changes.
        /// </summary>
        [PrimaryKey]
        public long Id
        {
            get
            {
                return id;
            }
            set
            {
                if (id != value)
                {
                    id = value;
                    RaisePropertyChanged("Id");
                }
            }
        }
        public double Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                if (latitude != value)
                {
                    latitude = value;
                    RaisePropertyChanged("Latitude");
                }
            }
        }
        public double Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                if (longitude != value)
                {
                    longitude = value;
                    RaisePropertyChanged("Longitude");
                }
            }
        }
        public string CoordinateSystem
        {
            get
            {
                return coordinateSystem;
            }
            set
            {
                if (coordinateSystem != value)
                {
                    coordinateSystem = value;
                    RaisePropertyChanged("CoordinateSystem");
                }
            }
        }
        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                if (time != value)
                {
                    time = value;
                    RaisePropertyChanged("Time");
                }
            }
        }
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                if (comment != value)
                {
                    comment = value;
                    RaisePropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue.Ticks is 0, and DateTime.MinValue equals a default DateTime, so Id,
        /// the coordinates and Time match their field defaults and raise no event. Only
        /// CoordinateSystem and Comment change from null, so only those two raise PropertyChanged
        /// here.
        /// </summary>
        public LocationInfo()
        {
            Id = DateTime.MinValue.Ticks;
            Latitude = 0;
            Longitude = 0;
            CoordinateSystem = "Standard";
            Time = DateTime.MinValue;
            Comment = "";
        }
    }


    public class LocationViewModel : ViewModelBase
    {

        private Welbeza.Mobile.ORD.DataServices.LocationDataService dataService;
        /// <summary>
        /// Public and starts empty; nothing in this class adds to it.
        /// </summary>
        public List<LocationInfo> wayPoints;
        public object Context { set; get; }

        public LocationViewModel(object context)
        {
            this.Context = context;
            dataService = new LocationDataService();
            wayPoints = new List<LocationInfo>();
        }


        public void SendGPSUpdates()
        {
            // If either shared object is missing, a new communication object is created with a URI
            // template with two placeholders, and the saved service settings are reloaded.
            if (ORDServiceLocator.ORDMobileServerCommunication == null || ORDServiceLocator.AppState == null)
            {
                ORDServiceLocator.ORDMobileServerCommunication = new ORDServerCommunication();
                ORDServiceLocator.ORDMobileServerCommunication.URIString = "https://{0}:8001/CAIS/ORDApp/{1}/SOAP11";
                ServiceLocator.AppSettingsStore.RetrieveSettingsForService();
            }


            // Now is converted to UTC before the subtraction, so LastAttemptedGPSSync is expected
            // to be in UTC.
            long timePassed = (DateTime.Now.ToUniversalTime() - ORDServiceLocator.AppState.LastAttemptedGPSSync).Ticks;
            // Subtracting one tick turns the strict greater-than below into "at least one
            // interval". For example, with a 5-minute interval, maxedTime is 2,999,999,999 ticks,
            // so exactly 5 minutes (3,000,000,000 ticks) already triggers a send.
            long maxedTime = TimeSpan.FromMinutes(ORDServiceLocator.AppState.GPSSyncInterval).Ticks - 1;

            if (!ORDServiceLocator.AppState.OfflineUsage && !ORDServiceLocator.AppState.ModeDemo && (timePassed > maxedTime))
            {
                dataService.SendGPSUpdates(this.Context);
            }


        }

        /// <summary>
        /// Only stores the location locally; sending happens separately, through SendGPSUpdates.
        /// </summary>
        public void SaveGpsLocation(LocationInfo l)
        {
            dataService.SaveLocationSQLite(l);
        }
    }
}
