/*
 * Signs in with the demo button in the start program and checks the messages page and each of the
 * main screen's four menu items. The checks read the printed screens and ORD.db. Device.After runs
 * Device.DemoSignIn first and returns only the screens after the test's own commands, so s[0]
 * belongs to the first of them.
 */
using System.Linq;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// The messages tab and the main screen's menu, through the start program in demo mode.
    /// </summary>
    public class MainMenuTests
    {
        [Fact]
        public void AMessageIsKeptAndTheFormCleared()
        {
            var folder = Device.NewDataFolder();
            // s[1] is the error shown for an empty form, and button neutral dismisses it. s[5],
            // after the second send, shows both fields emptied back to their hints along with the
            // confirmation, and the table must hold exactly one matching row.
            var s = Device.After(Device.DemoSignIn, folder, "page 1", "tap btnSendMessage", "button neutral",
                "type txtTitle Late", "type txtMessage Traffic jam", "tap btnSendMessage");

            Assert.Contains("== dialog: Error\nFill in all fields.", s[1]);
            Assert.Contains("[txtTitle] __ (Subject)\n[txtMessage] __ (Message)", s[5]);
            Assert.Contains("== dialog: Information\nThe message has been sent.", s[5]);
            Assert.Equal(1, Device.Saved(folder, "select count(*) from MessageInfo where Title = 'Late' and Description = 'Traffic jam'"));
        }

        [Fact]
        public void TheSettingsItemOpensTheSettings()
        {
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(), "menu 1");

            // The menu listing is printed before the screen the item opens, so one check covers
            // the order of all four items and the result of the first.
            Assert.Contains("menu 1: Settings\nmenu 2: About\nmenu 3: Logout\nmenu 4: Exit\n== SettingsActivity", s[0]);
        }

        [Fact]
        public void AboutShowsTheVersionAndItsHotlineOpensTheNumber()
        {
            // Tapping the hotline starts a VIEW intent on a tel: number, and s[1] must show no
            // dialog left open.
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(), "menu 2", "tap secondContactNumberButton");

            Assert.Contains("== dialog: Driver app Version 1.0", s[0]);
            Assert.Contains("== started: android.intent.action.VIEW tel:", s[1]);
            Assert.DoesNotContain("== dialog", s[1]);
        }

        [Fact]
        public void LogoutAsksThenShowsTheLoginAndANewSignInListsTheTrips()
        {
            // After logout the same process signs in again with the demo button, so the trips must
            // load on a second sign-in too.
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(), "menu 3", "button positive", "tap buttonDemo");

            Assert.Contains("== dialog: Log out?", s[0]);
            Assert.Contains("== LoginActivity", s[1]);
            Assert.Contains("== Main", s[2]);
            Assert.Contains("[TripName] Trip 1", s[2]);
        }

        [Fact]
        public void ExitClosesTheApp()
        {
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(), "menu 4");

            Assert.Contains("== (the app is closed)", s[0]);
        }
    }
}
