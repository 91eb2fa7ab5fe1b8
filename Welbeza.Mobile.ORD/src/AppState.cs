using System;
using System.Xml.Linq;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD
{
    /// <summary>
    /// The application's state: the settings, the signed-in driver and the session, and how the
    /// app talks to the server. The settings store keeps it across starts.
    /// </summary>
    public class AppState
    {
        private bool offlineUsage;
        private XElement sessionInfo = new XElement("session-info");

        public string Domain { get; set; } = "";
        public string Environment { get; set; } = "";
        public string Subcontractor { get; set; } = "";
        public string EncryptedPassword { get; set; } = "";

        public string DriverNumber { get; set; } = "";
        public string DriverName { get; set; } = "";
        public string TruckName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string LastUserName { get; set; } = "";

        public long UserId { get; set; } = -1;
        public long ResourceId { get; set; } = -1;
        public string SessionID { get; set; } = "";

        /// <summary>
        /// The session-info element the server sent at sign-in; an empty element when there is no
        /// session.
        /// </summary>
        public XElement SessionInfo
        {
            get { return sessionInfo; }
            set { sessionInfo = value ?? new XElement("session-info"); }
        }

        public bool FirstTimeStarted { get; set; } = true;
        public bool LoggedIn { get; set; }
        public bool ModeDemo { get; set; }
        public bool IgnoreSSLErrors { get; set; }
        public bool ServerConnectionErrorOnLastSync { get; set; }

        /// <summary>
        /// Milliseconds between two position fixes, as the server sends it.
        /// </summary>
        public int GPSUpdatesInterval { get; set; }

        /// <summary>
        /// Minutes between two uploads of the saved positions.
        /// </summary>
        public int GPSSyncInterval { get; set; }

        public DateTime SyncDate { get; set; }
        public DateTime LastAttemptedGPSSync { get; set; }

        /// <summary>
        /// Raised with the new value whenever offline usage changes.
        /// </summary>
        public event Action<bool> OfflineUsage_Changed;

        public bool OfflineUsage
        {
            get { return offlineUsage; }
            set
            {
                if (offlineUsage == value)
                    return;
                offlineUsage = value;
                var handler = OfflineUsage_Changed;
                if (handler != null)
                    handler(value);
            }
        }

        /// <summary>
        /// Ends the session: the next start asks for a sign-in again.
        /// </summary>
        public void LogOut()
        {
            LoggedIn = false;
            ResourceId = -1;
            UserId = -1;
            SessionID = "";
            SessionInfo = null;
            ServiceLocator.AppSettingsStore.StoreAppSettings();
        }
    }
}
