/*
 * Works a demo trip through the app from sign-in onward, checking the screen text per command and
 * the rows left in the database. Going by the asserted indices, Device.Run also returns a screen
 * from before its commands. Device.After returns only the screens of the commands after its
 * sign-in list, so the two styles count indices differently. The constants are the trip and stop
 * ids read back with Device.Saved, and the Status integers stored for a started and a finished
 * stop.
 */
using System;
using System.Linq;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// A demo trip worked through the start program, as a driver works it.
    /// </summary>
    public class TripWorkTests
    {
        private const int Trip1 = 6006, Couple = 3351790, Goes = 3350789, LunchBreak = 3350790, Velsen = 815177, Decouple = 3352790;
        private const int Started = 1, Finished = 2;

        [Fact]
        public void TheTripRowStartsTheTripAndOpensItsStops()
        {
            var folder = Device.NewDataFolder();
            // screens[2] is the trip list with both trips startable. screens[3] follows the tap on
            // Trip 1's StatusButton, and there Trip 2 still shows Start. screens[4] is the stops
            // screen opened from the list.
            var screens = Device.Run(folder, Device.DemoSignIn.Concat(new[] { "tap StatusButton 1", "item List 1" }));

            Assert.Matches(@"Trip 1\n.*\n.*\n    \[StatusButton\] \(Start\)", screens[2]);
            Assert.Matches(@"Trip 2\n.*\n.*\n    \[StatusButton\] \(Start\)", screens[3]);
            // Starting the trip from its row marks the couple stop started in the database without
            // it being opened.
            Assert.Equal(Started, Device.Saved(folder, "select Status from StopInfo where IdStop = ?", Couple));
            var stops = screens[4];
            Assert.Contains("== StopsActivity", stops);
            Assert.Contains("[textview_tripname] Trip 1", stops);
            Assert.Contains("[liststop] list of 4 rows", stops);
            Assert.Matches(@"row 0:\n    \[TextViewStopName\] Goes", stops);
            Assert.Matches(@"row 1:\n    \[pausieImage\] <icon_pause_a>", stops);
            Assert.Matches(@"row 2:\n    \[TextViewStopName\] Velsen", stops);
        }

        [Fact]
        public void AStopsScreenFollowsTheTripsARefreshBrings()
        {
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(), "tap StatusButton 1", "item List 1", "item liststop 0", "tap syncImageView");

            // The demo server's schedule comes back unstarted, so the stop can no longer be started.
            Assert.Contains("[statusButton] (Start stop)", s[2]);
            Assert.DoesNotContain("[statusButton]", s[3]);
        }

        [Fact]
        public void ATripIsWorkedFromItsStartToItsFinish()
        {
            var folder = Device.NewDataFolder();
            var s = Device.After(Device.DemoSignIn, folder, new[]
            {
                "tap StatusButton 1", "item List 1",
                "item liststop 0", "tap statusButton", "button positive", "tap statusButton", "type txtComment all loaded", "button positive", "back",
                "item liststop 1", "tap statusButton", "button positive", "tap statusButton", "button positive", "back",
                "item liststop 2", "tap statusButton", "button positive", "tap statusButton", "pick PeopleNumberPicker 2", "pick MinutesNumberPicker 30", "button positive", "back", "back",
                "tap StatusButton 1", "type valueKm 0", "type valueMaintenance 5", "type valueRefuel 10", "button positive",
                "type valueKm 120", "button positive"
            });

            // Indices follow the commands from zero: s[5] is the first stop's finish dialog, with
            // no pickers, and s[12] is the pause's question. s[18] shows the third stop's pickers
            // at their start values, and s[24] the odometer dialog. s[28] follows the refused 0
            // reading, and s[30] the accepted 120.
            Assert.Contains("[statusButton] (Start stop)", s[2]);
            Assert.Contains("Do you want to start this stop?", s[3]);
            Assert.Contains("[statusButton] (Finish stop)", s[4]);
            Assert.Contains("== dialog: Finish the stop", s[5]);
            Assert.DoesNotContain("PeopleNumberPicker", s[5]);
            Assert.Contains("Do you want to finish this stop?", s[12]);
            Assert.Contains("[PeopleNumberPicker] 0 (0..5)", s[18]);
            Assert.Contains("[MinutesNumberPicker] 0 (0..120)", s[18]);
            Assert.Matches(@"Trip 1\n.*\n.*\n    \[StatusButton\] \(Finish\)", s[23]);
            Assert.Contains("== dialog: Odometer at the end", s[24]);
            Assert.Contains("== toast: The kilometres must not be 0.", s[28]);
            Assert.Contains("== dialog: Odometer at the end", s[28]);
            Assert.DoesNotContain("== dialog", s[30]);

            // Only the three stops opened in the commands are read here. The decouple, never
            // opened, is expected finished as well.
            Assert.Equal(new long[] { Finished, Finished, Finished }, new[] { Goes, LunchBreak, Velsen }.Select(id => Device.Saved(folder, "select Status from StopInfo where IdStop = ?", id)));
            Assert.Equal(1, Device.Saved(folder, "select count(*) from StopInfo where IdStop = ? and Comment = 'all loaded'", Goes));
            Assert.Equal(1, Device.Saved(folder, "select count(*) from StopInfo where IdStop = ? and PeopleNeeded = 2 and Duration = 30", Velsen));
            Assert.Equal(Finished, Device.Saved(folder, "select Status from StopInfo where IdStop = ?", Decouple));
            // The trip row's Status is compared with a plain 3 rather than with the stop
            // constants.
            Assert.Equal(3, Device.Saved(folder, "select Status from TripInfo where IdTrip = ?", Trip1));
            // The typed values land in the trip row: valueKm as Kilometers, valueMaintenance as
            // MaintenanceTime and valueRefuel as ServiceTime.
            Assert.Equal(1, Device.Saved(folder, "select count(*) from TripInfo where IdTrip = ? and Kilometers = 120 and MaintenanceTime = 5 and ServiceTime = 10", Trip1));
            // Finished now, not at the planned latest finish five hours on.
            Assert.Equal(1, Device.Saved(folder, "select count(*) from TripInfo where IdTrip = ? and FinishDate < ?", Trip1, DateTime.Now.AddHours(1).ToString("yyyy-MM-ddTHH:mm:ss")));
        }

        [Fact]
        public void ThePhoneIconCallsAfterTheQuestionAndTheMapIconShowsTheStop()
        {
            var s = Device.After(Device.DemoSignIn, Device.NewDataFolder(),
                "item List 1", "item liststop 0", "tap telephoneImageView 0", "button positive", "tap locationImageView 0");
            // The CALL intent starts only after the positive answer in s[3], and the map tap
            // starts a VIEW intent with a geo URI.
            Assert.Contains("== dialog: Call\nCall 0201234567?", s[2]);
            Assert.Contains("== started: android.intent.action.CALL tel:0201234567", s[3]);
            Assert.Contains("== started: android.intent.action.VIEW geo:49.87994,36.24475", s[4]);
        }
    }
}
