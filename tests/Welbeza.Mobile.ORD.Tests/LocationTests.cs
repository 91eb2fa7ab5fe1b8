/*
 * Signs in to a local ORDServer process through the start program and checks GPS fixes, the alarm
 * that sends them, logout and the online icons. The checks read the printed screens, the server's
 * log and ORD.db. Tests that need the server open it in a using block, so it is killed when the
 * test ends. Server.SignIn configures the server and logs in as ACME 1001, and Device.After drops
 * the screens of those commands. One test instead drives the alarm receiver directly on the shared
 * Phone host.
 */
using System.Linq;
using Android.Host;
using Welbeza.Mobile.ORD.UI.MonoDroid.Services;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// GPS reporting and the online indicator, signed in to the server stand-in.
    /// </summary>
    public class LocationTests
    {
        [Fact]
        public void PositionFixesAreSavedWhileSignedIn()
        {
            using (new Server())
            {
                var folder = Device.NewDataFolder();
                // Two fixes are sent with geo commands. The query matches only the second and
                // expects it once, with the subcontractor and driver number typed at sign-in as
                // its comment.
                Device.After(Server.SignIn, folder, "geo 52.1 4.3", "geo 52.2 4.4");

                Assert.Equal(1, Device.Saved(folder, "select count(*) from LocationInfo where Latitude = 52.2 and Longitude = 4.4 and Comment = 'ACME 1001'"));
            }
        }

        [Fact]
        public void TheAlarmSendsTheLatestPositionAndClearsThem()
        {
            using (var server = new Server())
            {
                var folder = Device.NewDataFolder();
                // wait 6 gives the alarm time to fire. The log must hold only the latest fix for
                // resource 21, and the table is then empty, so the earlier fix is removed even
                // though it was never sent.
                Device.After(Server.SignIn, folder, "geo 52.1 4.3", "geo 52.2 4.4", "wait 6");

                Assert.Contains("gpsupdates from resource 21: 52.2 4.4 at ", server.Log);
                Assert.DoesNotContain("52.1 4.3", server.Log);
                Assert.Equal(0, Device.Saved(folder, "select count(*) from LocationInfo"));
            }
        }

        [Fact]
        public void ADisabledAlarmNoLongerFires()
        {
            // This test uses the in-process app rather than the start program, so it sets the
            // shared state by hand. The finally block resets LoggedIn so later tests start signed
            // out.
            Device.Boot();
            var state = ORDServiceLocator.AppState;
            state.LoggedIn = true;
            state.ModeDemo = false;
            state.OfflineUsage = false;
            state.LastAttemptedGPSSync = System.DateTime.MinValue;
            try
            {
                // The app armed the alarm when its receivers were enabled at start.
                Phone.RunOnMain(() => LocationSyncBroadcastReceiver.TriggerServiceRestartAlarmReceiver());
                Phone.RunOnMain(() => LocationSyncBroadcastReceiver.DisableRepeatingAlarm());
                // The count is taken after disabling and again after waiting GPSSyncInterval plus
                // one. An equal count means the alarm logged no new "no locations to be sent" line
                // in that time.
                var fired = Phone.RunOnMain(() => Phone.Log.Count(line => line.Contains("no locations to be sent")));

                Phone.Wait(state.GPSSyncInterval + 1);

                Assert.Equal(fired, Phone.RunOnMain(() => Phone.Log.Count(line => line.Contains("no locations to be sent"))));
            }
            finally
            {
                state.LoggedIn = false;
            }
        }

        [Fact]
        public void LogoutStopsTheLocationService()
        {
            using (new Server())
            {
                // s[0] is the logout confirmation, which still shows the location status bar. s[1]
                // follows the positive answer and must no longer show it.
                var s = Device.After(Server.SignIn, Device.NewDataFolder(), "menu 3", "button positive");

                Assert.Contains("== status bar: location in use", s[0]);
                Assert.Contains("== LoginActivity", s[1]);
                Assert.DoesNotContain("location in use", s[1]);
            }
        }

        [Fact]
        public void TheOnlineIconFollowsTheNetworkSwitch()
        {
            using (new Server())
            {
                // The toolbar icon follows each network command between offline_yellow_48 and
                // online_green_48. After item List 1 the screen shows ImageViewRefresh in the 24
                // size, which must follow the next switch as well.
                var s = Device.After(Server.SignIn, Device.NewDataFolder(), "network off", "network on", "item List 1", "network off");

                Assert.Contains("[toolbar_settings] <offline_yellow_48>", s[0]);
                Assert.Contains("[toolbar_settings] <online_green_48>", s[1]);
                Assert.Contains("[ImageViewRefresh] <online_green_24>", s[2]);
                Assert.Contains("[ImageViewRefresh] <offline_yellow_24>", s[3]);
            }
        }
    }
}
