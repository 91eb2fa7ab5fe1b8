using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers;
using Welbeza.Mobile.ORD.UI.MonoDroid.UI;

namespace Welbeza.Mobile.ORD.MonoDroid
{
    using System;
    using System.Net;

    using Android.App;
    using Android.Content;
    using Android.Runtime;
    using Welbeza.Mobile.Generic;

    using Welbeza.Mobile.MonoDroid;

    [Application(Debuggable = false, Icon = "@mipmap/icon")]
    class MyOBRAROApp : Application
    {
        void Init()
        {
            // Be able to have many simulataneous connections to be able to simulate many users in our performance test
            ServicePointManager.DefaultConnectionLimit = Int32.MaxValue;

            // External service implementation
            // ---------------------------------------------------------------------
            ServiceLocator.DispatchOnUIThread = new DispatchAdapter();
            ServiceLocator.MessageDialog = new MessageDialogAdapter();
            ServiceLocator.ProgressReport = new ProgressReportAdapter();
            ServiceLocator.UserInputDialog = new UserInputDialogAdapter();
            // The settings store needs this Application as its context.
            ServiceLocator.AppSettingsStore = new AppSettingsStoreAdapter(this);
            ServiceLocator.NetworkConnectivity = new NetworkConnectivity();

            ORDServiceLocator.WebServiceInvokerFactory = new WebServiceInvokerFactory();

            // Stored settings load before the defaults below, so ResourceId and IgnoreSSLErrors
            // always start as -1 and false, whatever was stored.
            ServiceLocator.AppSettingsStore.RetrieveAppSettings(); // Retrieve previous stored settings in the app

            // Basic App level values defaults, that can be changed in login screen
            ORDServiceLocator.AppState.ResourceId = -1;
            ORDServiceLocator.AppState.IgnoreSSLErrors = false;

            // --------------------------------------------------------------------

            ServiceLocator.Translation = new TranslationAdapter();
            // The server communication for the stored mode, which Main needs before its first resume.
            Reinitialize();
            // Subscribed once per app instance, since both constructors call Init.
            AppDomain.CurrentDomain.UnhandledException += OnCurrentDomainUnhandledException;
        }

        private void OnCurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // This runs while the app is going down, so logout comes before the report call.
            ORDServiceLocator.AppState.LogOut(); // Logout in case of crash (server could update these users status as logged out)
            Main.StopLocationService(true);
            GenericHelpers.HockeyAppReport(new Exception("Unhandled app exception, sender is:"+sender+" Exception is: "+e.ExceptionObject)); 
        }


        // Method for changing application settings, for instance switching between demo and real server
        static void Reinitialize()
        {
            ServiceLocator.AppSettingsStore.StoreAppSettings();

            // Stores the current settings before switching, then picks the server communication by
            // the demo flag. Both branches set the same URI template, which has two placeholders
            // ({0}, {1}).
            if (ORDServiceLocator.AppState.ModeDemo)
            {
                ORDServiceLocator.ORDMobileServerCommunication = new ORDMockupServerCommunication();
                // Demo mode resets the resource id to the same -1 default that Init sets.
                ORDServiceLocator.AppState.ResourceId = -1;
                ORDServiceLocator.ORDMobileServerCommunication.URIString = "https://{0}:8001/CAIS/ORDApp/{1}/SOAP11";
            }
            else
            {
                ORDServiceLocator.ORDMobileServerCommunication = new ORDServerCommunication(); // Real thing if not demo
                ORDServiceLocator.ORDMobileServerCommunication.URIString = "https://{0}:8001/CAIS/ORDApp/{1}/SOAP11";

                // The real branch reloads the settings it has just stored, so the stored values
                // apply on top of the fresh communication object.
                ServiceLocator.AppSettingsStore.RetrieveAppSettings(); // Retrieve previous stored settings in the app
            }
            
        }

        public MyOBRAROApp()
        {
            Init();
        }

        /// <summary>
        /// This is the constructor the Android runtime uses for a Java-created instance. It also
        /// runs Init, so the services are set up either way.
        /// </summary>
        public MyOBRAROApp(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            Init();
        }

        ~MyOBRAROApp()
        {
            // Settings are saved again when the finalizer runs, which happens at
            // garbage-collection time, not at a fixed point.
            ServiceLocator.AppSettingsStore.StoreAppSettings();
        }


        public static MyOBRAROApp GetApplication(Context context)
        {
            // This only works when the context's ApplicationContext is this class.
            return (MyOBRAROApp)context.ApplicationContext;
        }

        public static void ReinitializeApplication()
        {
            Reinitialize();
        }
    }
}
