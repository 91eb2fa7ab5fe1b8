/*
 * Login screen where the driver enters a number, a name and a truck, or chooses demo mode. Both
 * buttons set ModeDemo, reinitialize the application and call SaveSettings. SaveSettings validates
 * the input (skipped in demo), checks the app version with the server, then validates a user name
 * built from the subcontractor and the driver number. On success it writes the results into the
 * shared AppState, stores the settings, cleans the local database when the user has changed, and
 * finishes. Fields are prefilled from AppState, and on a first start the settings screen opens on
 * top.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.MonoDroid;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "@string/LoginLabelText", WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class LoginActivity : ActivityBase
    {
        private AppState appState;
        private TextView driverNumber;
        private TextView driverName;
        private TextView truckName;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.loginActivity);

            this.appState = ORDServiceLocator.AppState;

            var toolbar = FindViewById<global::Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetHomeButtonEnabled(true);
            SupportActionBar.SetDisplayShowTitleEnabled(false);

            toolbar.SetPadding(0, 0, 20, 0);
            FindViewById<TextView>(Resource.Id.toolbar_title).Visibility = ViewStates.Gone;
            FindViewById<ImageView>(Resource.Id.toolbar_logo).Visibility = ViewStates.Visible;

            var settingsImg = FindViewById<ImageView>(Resource.Id.toolbar_settings);
            settingsImg.SetImageDrawable(ContextCompat.GetDrawable(this, Resource.Drawable.settings_32px));
            settingsImg.Visibility = ViewStates.Visible;
            settingsImg.Click += SettingsButtonClicked;

            driverNumber = FindViewById<TextView>(Resource.Id.editDriverNumber);
            driverNumber.Text = appState.DriverNumber;
            driverNumber.SetSelectAllOnFocus(true);
            driverName = FindViewById<TextView>(Resource.Id.editDriverName);
            driverName.Text = appState.DriverName;
            driverName.SetSelectAllOnFocus(true);
            truckName = FindViewById<TextView>(Resource.Id.editTruckName);
            truckName.Text = appState.TruckName;
            truckName.SetSelectAllOnFocus(true);
            // Makes the keyboard suggest capitals for the truck name; the value is still
            // uppercased when saved.
            truckName.SetRawInputType(InputTypes.TextFlagCapCharacters); 

            FindViewById(Resource.Id.buttonDemo).Click += DemoButtonClicked;
            FindViewById(Resource.Id.buttonLogin).Click += LoginButtonClicked;

            // On the first start settings open over this screen; FirstTimeStarted is cleared only
            // after a successful login.
            if (appState.FirstTimeStarted)
                StartActivity(new Intent(this, typeof(SettingsActivity)));
        }

        public override void OnBackPressed()
        {
            // Back does nothing until a user name is stored; after that it closes only when logged
            // in or in demo mode, so Back alone can't skip the login.
            if (string.IsNullOrEmpty(appState.UserName))
                return;

            if (appState.LoggedIn || appState.ModeDemo)
                this.Finish();
        }

        private void DemoButtonClicked(object s, EventArgs e)
        {
            // The mode is set before reinitializing, and SaveSettings then skips the input checks
            // for demo.
            ORDServiceLocator.AppState.ModeDemo = true;
            DisposeViewModels();
            Welbeza.Mobile.ORD.MonoDroid.MyOBRAROApp.ReinitializeApplication();
            SaveSettings();
        }

        private void LoginButtonClicked(object s, EventArgs e)
        {
            ORDServiceLocator.AppState.ModeDemo = false;
            DisposeViewModels();
            Welbeza.Mobile.ORD.MonoDroid.MyOBRAROApp.ReinitializeApplication();
            SaveSettings(); 
        }

        private void SettingsButtonClicked(object s, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(SettingsActivity)));
        }

        private void DisposeViewModels()
        {
        }

        private void SaveSettings()
        {
            // Invalid input shows a message and stops before any server call.
            if (!ValidateInputControls())
                return;

            // The version is checked first; the user is validated only from inside this callback.
            ORDServiceLocator.ORDMobileServerCommunication.ValidateVersion(this, appState.Domain, appState.Environment,
                                                                           ORDServiceLocator.AppState.IgnoreSSLErrors,
                (s, err) =>
                {
                    // Success with an error text only shows a toast and goes on to login. A
                    // failure with empty text broadcasts the timeout action, and any other failure
                    // shows the error; both failure cases stop here.
                    if (!string.IsNullOrEmpty(err) || !s)
                    {
                        if (s)
                        {
                            Toast.MakeText(this, err, ToastLength.Long).Show();
                        }
                        else
                        {
                            // A failure without an error text is taken as a timeout.
                            if (err == string.Empty)
                            {
                                Intent alert = new Intent("com.obraro.allavex.timeouterror");
                                SendBroadcast(alert);
                            }
                            else
                                ServiceLocator.MessageDialog.ShowMessage(this, Resources.GetString(Resource.String.Information), err, Welbeza.Mobile.Generic.MessageType.Error);
                            return;
                        }
                    }

                    // The server user name is the subcontractor and the driver number joined by
                    // one space, e.g. "S1" and "42" give "S1 42".
                    var username = appState.Subcontractor + " " + driverNumber.Text;

                    ORDServiceLocator.ORDMobileServerCommunication.ValidateUser(this, username, appState.EncryptedPassword,
                            appState.Domain, appState.Environment, true,
                        (success, error, userId, resourceId, sessionInfo) =>
                        {
                            if (success)
                            {
                                // In demo mode the stored user name is empty, even though the
                                // server validated the composed name.
                                if (!appState.ModeDemo)
                                    appState.UserName = username;
                                else
                                    appState.UserName = "";

                                appState.DriverName = driverName.Text;
                                // The truck name is stored uppercased with the invariant culture,
                                // the same form ValidateInputControls checks.
                                appState.TruckName = truckName.Text.ToUpperInvariant();

                                appState.UserId = userId;
                                appState.ResourceId = resourceId;

                                appState.SessionInfo = sessionInfo;

                                // SessionID is taken from the session-id attribute only when the
                                // returned session info has one; otherwise the previous value
                                // stays.
                                if (appState.SessionInfo.Attribute("session-id") != null)
                                    appState.SessionID = appState.SessionInfo.Attribute("session-id").Value;

                                ServiceLocator.AppSettingsStore.StoreAppSettings();

                                if (appState.FirstTimeStarted)
                                    appState.FirstTimeStarted = false;

                                // A different user than last time cleans the local database before
                                // the new name is recorded and stored; the same user keeps their
                                // data. In demo mode the empty name is compared the same way.
                                if (appState.UserName != appState.LastUserName)
                                {
                                    ORDServiceLocator.SQLiteDatabase.CleanDatabase(true);
                                    appState.LastUserName = appState.UserName;
                                    ServiceLocator.AppSettingsStore.StoreLastUserName();
                                }

                                this.Finish();
                            }
                            else
                            {
                                // As in the version check, an empty error text is treated as a
                                // timeout and broadcast instead of shown.
                                if (error == string.Empty)
                                {
                                    Intent alert = new Intent("com.obraro.allavex.timeouterror");
                                    SendBroadcast(alert);
                                }
                                else
                                    ServiceLocator.MessageDialog.ShowMessage(this, Resources.GetString(Resource.String.Information),
                                    Resources.GetString(Resource.String.LoginFailed) + ": " + error, Welbeza.Mobile.Generic.MessageType.Error);
                            }

                            // Runs once the user is validated, so the screen closes only if a user
                            // name was already set.
                            OnBackPressed();
                        },ORDServiceLocator.AppState.IgnoreSSLErrors,false);

                });
        }

        /// <summary>
        /// Demo mode skips all checks. Driver number and name are checked before the truck, so each
        /// attempt shows at most one message.
        /// </summary>
        private bool ValidateInputControls()
        {
            if (ORDServiceLocator.AppState.ModeDemo)
                return true;

            string driverserial = driverNumber.Text;
            string name = driverName.Text;
            string truck = truckName.Text.ToUpperInvariant();
            string message = "";

            // Text made only of spaces counts as empty.
            if (string.IsNullOrEmpty(driverserial) || driverserial.Trim().Length == 0 || string.IsNullOrEmpty(name) || name.Trim().Length == 0)
            {
                message = Resources.GetString(Resource.String.LoginCredentialsEmptyMessage);
                ServiceLocator.MessageDialog.ShowMessage(this, Resources.GetString(Resource.String.Information), message, Welbeza.Mobile.Generic.MessageType.Error);
                return false;
            }

            if (string.IsNullOrEmpty(truck) || truck.Trim().Length == 0)
            {
                message = Resources.GetString(Resource.String.LoginTruckEmptyMessage);
                ServiceLocator.MessageDialog.ShowMessage(this, Resources.GetString(Resource.String.Information), message, Welbeza.Mobile.Generic.MessageType.Error);
                return false;
            }

            return true;
        }
    }
}
