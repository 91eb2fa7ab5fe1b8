/*
 * Drives the start program through Device.Run and checks the first screens a user sees: the
 * settings form on a first start, then the login, the demo trips, the close dialog, and settings
 * read back on a second start. Each Device.Run starts its own process on the given data folder.
 * The list it returns holds the start screen first, then one screen per command, so screens[i] is
 * what follows the i-th command.
 */
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void FirstStartShowsTheSettingsOverTheLogin()
        {
            // screens[0] is the screen at start. screens[1] begins with the echoed tap and is
            // followed by the login screen, which is why the later check expects the echo before
            // the login header.
            var screens = Device.Run(Device.NewDataFolder(), "tap SettingsSaveButton");

            Assert.StartsWith("== SettingsActivity", screens[0]);
            Assert.Contains("[SettingsServerText]", screens[0]);
            Assert.StartsWith("> tap SettingsSaveButton\n== LoginActivity", screens[1]);
            Assert.Contains("[buttonDemo] (Demo)", screens[1]);
        }

        [Fact]
        public void DemoSignInListsTheTripsUnderTheirDates()
        {
            // Four commands give five screens: start, login, trips after the demo sign-in, the
            // close dialog after back, and the closed app once the positive button confirms.
            var screens = Device.Run(Device.NewDataFolder(), "tap SettingsSaveButton", "tap buttonDemo", "back", "button positive");

            var trips = screens[2];
            Assert.Contains("== Main", trips);
            Assert.Contains("[List] list of 5 rows", trips);
            Assert.Matches(@"row 0:\n    \[dayname\] \w+\n    \[date\] ", trips);
            Assert.Contains("[TripName] Trip 1", trips);
            Assert.Contains("[TripName] Trip 3", trips);
            Assert.Contains("[StatusButton] (Start)", trips);
            Assert.Contains("== dialog: Close the app?", screens[3]);
            Assert.Contains("== (the app is closed)", screens[4]);
        }

        [Fact]
        public void SettingsAreReadBackAfterANewStart()
        {
            var folder = Device.NewDataFolder();
            Device.Run(folder, "type SettingsServerText localhost", "type SettingsEnvironmentText Test", "type SettingsSubcontractorText ACME",
                "type SettingsPasswordText secret", "tap SettingsSaveButton");

            // The second process gets the same folder, so the values typed and saved by the first
            // run must come back from what it wrote there. The printed field shows each value
            // between underscores.
            var screens = Device.Run(folder, "screen");

            Assert.StartsWith("== SettingsActivity", screens[0]);
            Assert.Contains("[SettingsServerText] _localhost_", screens[0]);
            Assert.Contains("[SettingsEnvironmentText] _Test_", screens[0]);
            Assert.Contains("[SettingsSubcontractorText] _ACME_", screens[0]);
            Assert.Contains("[SettingsPasswordText] _secret_", screens[0]);
        }
    }
}
