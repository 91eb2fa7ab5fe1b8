using System;
using System.IO;
using Android.Host;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.MonoDroid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// Boots the phone stand-in once for the test run, on a new data folder, with the platform
    /// services the app registers at start.
    /// </summary>
    public static class Device
    {
        private static readonly object bootLock = new object();

        public static void Boot()
        {
            lock (bootLock)
            {
                if (Phone.MainLooper != null)
                    return;
                Phone.Boot(Path.Combine(Path.GetTempPath(), "ord-tests-" + Guid.NewGuid().ToString("N")));
                ServiceLocator.DispatchOnUIThread = new DispatchAdapter();
                ServiceLocator.MessageDialog = new MessageDialogAdapter();
                ServiceLocator.ProgressReport = new ProgressReportAdapter();
                ServiceLocator.UserInputDialog = new UserInputDialogAdapter();
                ServiceLocator.NetworkConnectivity = new NetworkConnectivity();
                ServiceLocator.Translation = new TranslationAdapter();
                ServiceLocator.AppSettingsStore = new SettingsStore();
            }
        }

        /// <summary>
        /// Counts the stores; the app's own store arrives with the app.
        /// </summary>
        public class SettingsStore : IAppSettingsStore
        {
            public int GeneralSettingsStored;

            public void StoreAppSettings() { }
            public void RetrieveAppSettings() { }
            public void StoreGeneralSettings() { GeneralSettingsStored++; }
            public void RetrieveSettingsForService() { }
            public void StoreLastUserName() { }
        }
    }
}
