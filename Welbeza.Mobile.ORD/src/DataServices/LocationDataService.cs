using System;
using Welbeza.Mobile.ORD.ViewModels;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD.DataServices
{
    public class LocationDataService
    {
        #region Hosted Service

        public void SendGPSUpdates(object context)
        {
            // A null result means no location rows are stored, so nothing is sent and the sync
            // time is left unchanged.
            var locationLog = ORDServiceLocator.SQLiteDatabase.GetLocation();

            if (locationLog == null) //there are no locations saved to database
            {
                HockeyApp.MetricsManager.TrackEvent("Event triggered, but no locations to be sent");
                return;
            }

            // Stamped before the call, so it records the attempt even if the server never answers.
            ORDServiceLocator.AppState.LastAttemptedGPSSync = DateTime.Now.ToUniversalTime();
            ORDServiceLocator.ORDMobileServerCommunication.GPSUpdates(context, locationLog, x =>
                {
                    // The sent location is cleared only on an explicit success reply; on a null or
                    // failed reply it stays queued for the next run, and a newer one saved while
                    // the upload was on its way stays too.
                    if (x != null && x.Root.Attribute("success").Value == "True")
                    {
                        ORDServiceLocator.SQLiteDatabase.DeleteLocations(locationLog.Time);
                    }
                });
        }


        public void SaveLocationSQLite(LocationInfo l)
        {
            ORDServiceLocator.SQLiteDatabase.SaveLocation(l);
        }


        #endregion
    }
}
