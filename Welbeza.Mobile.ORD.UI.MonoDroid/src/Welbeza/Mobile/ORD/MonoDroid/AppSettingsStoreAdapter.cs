namespace Welbeza.Mobile.ORD.MonoDroid
{
    using System;
    using System.Globalization;
    using System.Xml.Linq;

    using Android.Content;
    using Welbeza.Mobile.Generic;

    /// <summary>
    /// Keeps the application state in the app's shared preferences, so settings, the driver and
    /// the session survive a new start.
    /// </summary>
    public class AppSettingsStoreAdapter : IAppSettingsStore
    {
        // Used until the server sends its own values: a fix every 30 seconds, an upload every 5 minutes.
        public const int DefaultGPSUpdatesInterval = 30000;
        public const int DefaultGPSSyncInterval = 5;

        private readonly Context context;

        public AppSettingsStoreAdapter(Context context)
        {
            this.context = context;
        }

        private ISharedPreferences Preferences
        {
            // Every method reads and writes the same private "AppSettings" file, so each key must
            // be spelled the same in the store and retrieve methods.
            get { return context.GetSharedPreferences("AppSettings", FileCreationMode.Private); }
        }

        public void StoreAppSettings()
        {
            var appState = ORDServiceLocator.AppState;
            // LastUserName is left out, so saving the state never overwrites it; only
            // StoreLastUserName writes that key. Commit writes synchronously before returning.
            Preferences.Edit()
                .PutString("Domain", appState.Domain)
                .PutString("Environment", appState.Environment)
                .PutString("Subcontractor", appState.Subcontractor)
                .PutString("EncryptedPassword", appState.EncryptedPassword)
                .PutString("DriverNumber", appState.DriverNumber)
                .PutString("DriverName", appState.DriverName)
                .PutString("TruckName", appState.TruckName)
                .PutString("UserName", appState.UserName)
                .PutLong("UserId", appState.UserId)
                .PutLong("ResourceId", appState.ResourceId)
                .PutString("SessionID", appState.SessionID)
                .PutString("SessionInfo", appState.SessionInfo.ToString(SaveOptions.DisableFormatting))
                .PutBoolean("FirstTimeStarted", appState.FirstTimeStarted)
                .PutBoolean("ModeDemo", appState.ModeDemo)
                .PutBoolean("IgnoreSSLErrors", appState.IgnoreSSLErrors)
                .PutLong("SyncDate", appState.SyncDate.Ticks)
                .PutLong("LastAttemptedGPSSync", appState.LastAttemptedGPSSync.Ticks)
                .Commit();
            // The GPS intervals go in a second commit, so they are saved whenever the rest of the
            // state is.
            StoreGeneralSettings();
        }

        public void RetrieveAppSettings()
        {
            var appState = ORDServiceLocator.AppState;
            var preferences = Preferences;
            appState.Domain = preferences.GetString("Domain", "");
            appState.Environment = preferences.GetString("Environment", "");
            appState.Subcontractor = preferences.GetString("Subcontractor", "");
            appState.EncryptedPassword = preferences.GetString("EncryptedPassword", "");
            appState.DriverNumber = preferences.GetString("DriverNumber", "");
            appState.DriverName = preferences.GetString("DriverName", "");
            appState.TruckName = preferences.GetString("TruckName", "");
            appState.UserName = preferences.GetString("UserName", "");
            appState.LastUserName = preferences.GetString("LastUserName", "");
            // -1 is returned when no value has been stored yet.
            appState.UserId = preferences.GetLong("UserId", -1);
            appState.ResourceId = preferences.GetLong("ResourceId", -1);
            appState.SessionID = preferences.GetString("SessionID", "");
            // A missing entry yields null rather than an empty string, so SessionInfo stays null
            // instead of failing to parse.
            var sessionInfo = preferences.GetString("SessionInfo", null);
            appState.SessionInfo = sessionInfo == null ? null : XElement.Parse(sessionInfo);
            // True until a state with false has been stored, so a fresh install counts as a first
            // start.
            appState.FirstTimeStarted = preferences.GetBoolean("FirstTimeStarted", true);
            appState.ModeDemo = preferences.GetBoolean("ModeDemo", false);
            appState.IgnoreSSLErrors = preferences.GetBoolean("IgnoreSSLErrors", false);
            // Dates are kept as ticks, so the DateTimeKind is lost; a missing value gives
            // DateTime.MinValue.
            appState.SyncDate = new DateTime(preferences.GetLong("SyncDate", 0));
            appState.LastAttemptedGPSSync = new DateTime(preferences.GetLong("LastAttemptedGPSSync", 0));
            appState.GPSUpdatesInterval = preferences.GetInt("GPSUpdatesInterval", DefaultGPSUpdatesInterval);
            appState.GPSSyncInterval = preferences.GetInt("GPSSyncInterval", DefaultGPSSyncInterval);
        }

        public void StoreGeneralSettings()
        {
            Preferences.Edit()
                .PutInt("GPSUpdatesInterval", ORDServiceLocator.AppState.GPSUpdatesInterval)
                .PutInt("GPSSyncInterval", ORDServiceLocator.AppState.GPSSyncInterval)
                .Commit();
        }

        /// <summary>
        /// A service started without the app reads the same settings the app does.
        /// </summary>
        public void RetrieveSettingsForService()
        {
            RetrieveAppSettings();
        }

        public void StoreLastUserName()
        {
            Preferences.Edit().PutString("LastUserName", ORDServiceLocator.AppState.LastUserName).Commit();
        }
    }
}
