/*
 * Launcher activity that hosts the app's tabbed pager and drives the login state, the location
 * service and the broadcast receivers. OnCreate sets up the toolbar, pager and tab strip,
 * subscribes to offline-usage changes and runs Init. Init sends the user to LoginActivity when
 * there is no session; otherwise it validates the version and, when no resource id is known, the
 * user, before marking AppState as logged in. OnResume reinitializes the application, republishes
 * this activity in the static Context, starts the location service and enables the receivers.
 * OnDestroy disables them and logs out when the activity is finishing.
 */
#region

using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.MonoDroid;
using Welbeza.Mobile.ORD.UI.MonoDroid.Services;
using Welbeza.Mobile.ORD.ViewModels;

using com.refractored;

#endregion

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
	[Activity(Label = "Main", MainLauncher = true, Theme = "@style/AppTheme", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]	
    public class Main : ActivityBase, IOnTabReselectedListener,ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Set to true when logging out leads to the login screen.
        /// </summary>
        public static bool RecreateViewModel = true;

	    private MainTabAdapter adapter;
        private ViewPager pager;
        private PagerSlidingTabStrip tabs;
        /// <summary>
        /// Static so it can be reached outside this instance; SetRefreshVisibility attaches the
        /// Refresh handler only while the image is visible.
        /// </summary>
        public static ImageView ImgRefresh;
        private ImageView imgLogo;
        /// <summary>
        /// Typed as object; holds the current Main instance, set in OnCreate and OnResume, and is
        /// cast to Activity by CheckRunningServices and LocationService.
        /// </summary>
        public static object Context;

        /// <summary>
        /// Menu item ids, added in OnCreateOptionsMenu and matched in OnOptionsItemSelected.
        /// </summary>
        private const int idMenuAbout = 1;
        private const int idMenuSettings = 2;
        private const int idMenuLogout = 3;
        private const int idMenuClose = 4;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.main);

            Context = this;
            var toolbar = FindViewById<global::Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            toolbar.SetPadding(60, 0, 0, 0);
            ImgRefresh = FindViewById<ImageView>(Resource.Id.toolbar_settings);
            // Position 0 shows the refresh image and hooks Refresh once; another call while it is
            // visible adds no second handler.
            SetRefreshVisibility(0);
            imgLogo = FindViewById<ImageView>(Resource.Id.toolbar_logo);
            imgLogo.Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.toolbar_title).Visibility = ViewStates.Gone;

            adapter = new MainTabAdapter(SupportFragmentManager);
            pager = FindViewById<ViewPager>(Resource.Id.pager);
            tabs = FindViewById<PagerSlidingTabStrip>(Resource.Id.tabs);

            pager.Adapter = adapter;
            tabs.SetViewPager(pager);
            
            // 4 dp converted to pixels for the screen density, e.g. 8 px at density 2.0.
            int margin = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            pager.PageMargin = margin;
            pager.CurrentItem = 0;

            tabs.OnTabReselectedListener = this;
            tabs.OnPageChangeListener = this;

            // Unsubscribed in OnDestroy, so a destroyed instance gets no further events.
            ORDServiceLocator.AppState.OfflineUsage_Changed += OnConnectivityChanged;

            Init();
        }

        public override void OnBackPressed()
        {
            // Back asks for confirmation and then runs CloseApp; Cancel does nothing.
            ServiceLocator.UserInputDialog.RequestUserInput(this, Resources.GetString(Resource.String.CloseAppQuestion), "", Resources.GetString(Resource.String.Proceed), () => { CloseApp(); }, Resources.GetString(Resource.String.Cancel), null);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Welbeza.Mobile.ORD.MonoDroid.MyOBRAROApp.ReinitializeApplication();
            Context = this;
            StartLocationService();

            // Called with no argument, so every resume broadcasts the sync alert action.
            OnConnectivityChanged();
            ToggleStateAllBroadcastReceivers(ComponentEnabledState.Enabled);
        }

        protected override void OnDestroy()
        {
            // Only a finishing activity logs out, without opening login and without stopping the
            // service; a destroy that isn't finishing keeps the session.
            if (IsFinishing)
                LogoutMethod(false,false);

            ToggleStateAllBroadcastReceivers(ComponentEnabledState.Disabled);
            ORDServiceLocator.AppState.OfflineUsage_Changed -= OnConnectivityChanged;
            
            base.OnDestroy();
        }

        private void ToggleStateAllBroadcastReceivers(ComponentEnabledState state)
        {
            Services.LocationSyncBroadcastReceiver.ChangeEnabledState(Application.Context, state);
            ConnectionChangedListener.ChangeEnabledState(Application.Context, state);
            
        }

        private void Init()
        {
            Welbeza.Mobile.ORD.MonoDroid.MyOBRAROApp.GetApplication(this);

            var appState = ORDServiceLocator.AppState;
            // Demo mode without a reachable network switches to offline usage before the session
            // check.
            if (appState.ModeDemo && !ServiceLocator.NetworkConnectivity.IsNetworkReachable(this))
                appState.OfflineUsage = true;

            // Login is needed outside demo when the user name is empty or the session info has
            // neither attributes nor child elements, and in demo when ResourceId is negative; Init
            // then stops.
            if ((!appState.ModeDemo && (appState.UserName == string.Empty || (!appState.SessionInfo.HasAttributes && !appState.SessionInfo.HasElements)))
                || (appState.ModeDemo && appState.ResourceId < 0))
            {
                Intent login = new Intent(this, typeof(LoginActivity));
                StartActivity(login);
                return;
            }

            ORDServiceLocator.ORDMobileServerCommunication.ValidateVersion(this, appState.Domain, appState.Environment, appState.IgnoreSSLErrors,
                (s, e) =>
                {
                    // Same rule as on the login screen, except that a failure with an error text
                    // also opens settings once the message is dismissed.
                    if (e != string.Empty || !s)
                    {
                        if (s)
                        {
                            Toast.MakeText(this, e, ToastLength.Long).Show();
                        }
                        else
                        {
                            if (e == string.Empty)
                            {
                                Intent alert = new Intent("com.obraro.allavex.timeouterror");
                                SendBroadcast(alert);
                            }
                            else
                                ServiceLocator.MessageDialog.ShowMessage(this, Resources.GetString(Resource.String.Information), e, Welbeza.Mobile.Generic.MessageType.Error, ShowSettingsActivity);
                            return;
                        }
                    }

                    // A positive resource id skips user validation and just marks the state as
                    // logged in; 0 or less revalidates with the stored credentials.
                    if (appState.ResourceId <= 0 && s)
                    {
                        ORDServiceLocator.ORDMobileServerCommunication.ValidateUser(this, appState.UserName, appState.EncryptedPassword, appState.Domain, appState.Environment, true,
                            (success, error, userId, resourceId, sessionInfo) =>
                            {
                                if (!success)
                                {
                                    Toast.MakeText(this, Resources.GetString(Resource.String.LoginFailed) + ": " + error, ToastLength.Long).Show();
                                    ShowSettingsActivity();
                                }
                                else
                                {
                                    appState.UserId = userId;
                                    appState.ResourceId = resourceId;

                                    appState.SessionInfo = sessionInfo;
                                    appState.LoggedIn = true;
                                    // The service is started here because StartLocationService
                                    // needs LoggedIn, which only becomes true on the line above.
                                    StartLocationService();
                                    Toast.MakeText(this, Resources.GetString(Resource.String.LoginSuccess), ToastLength.Long).Show();
                                }
                            }, ORDServiceLocator.AppState.IgnoreSSLErrors, false);
                    }
                    else
                        appState.LoggedIn = true;
                });
        }

        void OnConnectivityChanged(bool offlineUsage = true)
        {
            Intent alert = new Intent("com.obraro.allavex.syncalert");
            SendBroadcast(alert);
        }

        private void SetRefreshVisibility(int position)
        {
            // Position 0 shows refresh; position 1 hides it as Invisible and detaches Refresh;
            // other positions change nothing.
            if (position == 0)
            {
                if (ImgRefresh.Visibility == ViewStates.Invisible || ImgRefresh.Visibility == ViewStates.Gone)
                {
                    ImgRefresh.Visibility = ViewStates.Visible;
                    ImgRefresh.Click += Refresh;
                }
            }
            else if (position == 1)
            {
                if (ImgRefresh.Visibility == ViewStates.Visible)
                {
                    ImgRefresh.Visibility = ViewStates.Invisible;
                    ImgRefresh.Click -= Refresh;
                }
            }
        }

        private void Refresh(object s, EventArgs e)
        {
            TripsFragment.OnRefresh();
        }

        public void ShowTripDialog(TripDetailsDialogFragment dialog)
        {
            if (dialog == null)
                return;

            // Shown through the activity's FragmentManager with the tag "TripDialog"; a null
            // dialog is ignored above.
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "TripDialog");
        }

        public static bool CheckRunningServices(System.Type service)
        {
            try
            {
                // If Context is null or not an activity the call throws, the exception is reported
                // and false is returned.
                var activityManager = (ActivityManager)((Activity)Context).GetSystemService(Activity.ActivityService);
                // Int32.MaxValue asks for all running services; a match is a running service whose
                // class name equals the Java class name of the given type.
                return activityManager.GetRunningServices(Int32.MaxValue).Where(s => s.Service.ClassName == Java.Lang.Class.FromType(service).Name).FirstOrDefault() != null;
            }
            catch (Exception ex)
            {
                Helpers.GenericHelpers.HockeyAppReport(ex);
            }

            return false;
        }

        public static void StartLocationService()
        {
            // Starts only when the service isn't already running, a user is logged in and demo
            // mode is off.
            if ((!CheckRunningServices(typeof(LocationService))) && ORDServiceLocator.AppState.LoggedIn && !ORDServiceLocator.AppState.ModeDemo)
                Application.Context.StartService(new Intent(Application.Context, typeof(LocationService)));
        }

        public static void StopLocationService(bool unsubscribeBroadcastReceivers = false)
        {
            // Without a Main Context nothing is stopped, not even the receiver.
            if (Context == null)
                return;

            if (CheckRunningServices(typeof(LocationService)))
                Application.Context.StopService(new Intent(Application.Context, typeof(LocationService)));

            if (unsubscribeBroadcastReceivers)
                LocationSyncBroadcastReceiver.ChangeEnabledState(Application.Context, ComponentEnabledState.Disabled);
        }

        private void ShowSettingsActivity()
        {
            StartActivity(new Intent(this, typeof(SettingsActivity)));
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Settings, About, Logout and Exit, in that order, all in the overflow menu.
            menu.Add(0, idMenuSettings, 1, Resource.String.Settings).SetIcon(Resource.Drawable.settings_32px).SetShowAsAction(ShowAsAction.Never);
            menu.Add(0, idMenuAbout, 2, Resource.String.About).SetIcon(Resource.Drawable.info_32px).SetShowAsAction(ShowAsAction.Never);
            menu.Add(0, idMenuLogout, 3, Resource.String.Logout).SetIcon(Resource.Drawable.logout_32px).SetShowAsAction(ShowAsAction.Never);
            menu.Add(0, idMenuClose, 4, Resource.String.Exit).SetIcon(Resource.Drawable.cancel_32px).SetShowAsAction(ShowAsAction.Never);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case idMenuAbout:
                    ShowAboutDialog();
                    return true;

                case idMenuSettings:
                    ShowSettingsActivity();
                    return true;

                case idMenuClose:
                    CloseApp();
                    return true;

                case idMenuLogout:
                    // Logout asks for confirmation first; confirming stops the service and the
                    // sync receiver and opens the login screen.
                    ServiceLocator.UserInputDialog.RequestUserInput(this, Resources.GetString(Resource.String.LogoutAppQuestion), "", Resources.GetString(Resource.String.Proceed), () => { LogoutMethod(true,true); }, Resources.GetString(Resource.String.Cancel), null);
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void ShowAboutDialog()
        {
            AboutDialogFragment dialog = new AboutDialogFragment(this);
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "AboutDialog");
        }

        private void CloseApp()
        {
            LogoutMethod(false,true);
            // Clears TripsFragment's static view model before finishing.
            TripsFragment.viewModel = null;
            this.Finish();
        }

        private void LogoutMethod(bool startLoginIntent = true,bool stopLocationService = true)
        {
            // The AppState is logged out first; stopping the service here also disables the
            // location sync receiver.
            ORDServiceLocator.AppState.LogOut();

            if (stopLocationService)
                StopLocationService(true);

            if (startLoginIntent)
            {
                RecreateViewModel = true;
                Intent login = new Intent(this, typeof(LoginActivity));
                StartActivity(login);
            }
        }

        public void OnPageScrollStateChanged(int state)
        {
           
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageChange(int position)
        {
        }

        public void OnPageSelected(int position)
        {
            SetRefreshVisibility(position);
        }

        /// <summary>
        /// Reselecting a tab applies the same refresh visibility as selecting it.
        /// </summary>
        public void OnTabReselected(int position)
        {
            SetRefreshVisibility(position);
        }
    }
}
