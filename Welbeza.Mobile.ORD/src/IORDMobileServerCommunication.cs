/*
 * Server operations for the mobile client, on top of IServerCommunication. User and version
 * validation report their outcome through completion callbacks. Sync, GPS updates and sending
 * messages hand any returned XML to an OnNewData callback.
 */
using System;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD
{
    public interface IORDMobileServerCommunication : IServerCommunication
    {
		bool ValidateUser(object context, String userName, String encryptedPassword, String domain,
							String environment, bool createACSession,
							OnValidateUserFinished onValidateUserFinished, bool ignoreSSLErrors, bool invokeOnBackground);
        bool ValidateVersion(object context, String domain, String environment, bool ignoreSSLErrors,
                                OnCommandFinished onValidateVersionFinished);
        /// <summary>
        /// Only the trips passed in changedTrips are sent, and any reply document goes to
        /// newDataEvent.
        /// </summary>
        void Sync(object context, bool onBackground, ViewModelObservableCollection<TripInfo> changedTrips, OnNewData newDataEvent);
        void GPSUpdates(object context, LocationInfo location, OnNewData newDataEvent);
        void SendMessage(object context, MessageInfo message, OnNewData newDataEvent);
    }    
}
