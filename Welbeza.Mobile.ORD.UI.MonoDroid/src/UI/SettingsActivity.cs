using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    /// <summary>
    /// The server's domain and environment, the subcontractor and the password; saving stores
    /// them and goes back.
    /// </summary>
    [Activity(Label = "@string/SettingsTitleText")]
    public class SettingsActivity : ActivityBase
    {
        private EditText server;
        private EditText environment;
        private EditText subcontractor;
        private EditText password;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Settings);

            // Fields start from the current app state, so that state must be loaded before this
            // screen opens.
            var appState = ORDServiceLocator.AppState;
            server = FindViewById<EditText>(Resource.Id.SettingsServerText);
            server.Text = appState.Domain;
            environment = FindViewById<EditText>(Resource.Id.SettingsEnvironmentText);
            environment.Text = appState.Environment;
            subcontractor = FindViewById<EditText>(Resource.Id.SettingsSubcontractorText);
            subcontractor.Text = appState.Subcontractor;
            password = FindViewById<EditText>(Resource.Id.SettingsPasswordText);
            // Shown exactly as it is stored in the app state.
            password.Text = appState.EncryptedPassword;

            FindViewById(Resource.Id.SettingsSaveButton).Click += SaveButtonClicked;
        }

        private void SaveButtonClicked(object s, EventArgs e)
        {
            var appState = ORDServiceLocator.AppState;
            appState.Domain = server.Text.Trim();
            appState.Environment = environment.Text.Trim();
            appState.Subcontractor = subcontractor.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces are kept as entered.
            appState.EncryptedPassword = password.Text;
            // Storing before Finish keeps the values even if the app is stopped right after
            // leaving this screen.
            ServiceLocator.AppSettingsStore.StoreAppSettings();
            Finish();
        }
    }
}
