/*
 * Runs the app's data services in this process against ORDMockupServerCommunication in demo mode
 * and checks the demo sign-in, the demo sync into ORD.db, the sync's progress dialog and how
 * orders are keyed when saved. The constructor runs before each test. It boots the shared Phone
 * host, which Device.Boot does only once per process, and sets demo mode and the mockup on
 * ORDServiceLocator, so all tests share one app state and one database. Work that touches the UI
 * goes through Phone.RunOnMain, and answers that arrive later are awaited with Phone.WaitUntil.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Host;
using Welbeza.Mobile.ORD.DataServices;
using Welbeza.Mobile.ORD.ViewModels;
using Welbeza.Mobile.Generic;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    public class DemoServerTests
    {
        public DemoServerTests()
        {
            Device.Boot();
            ORDServiceLocator.AppState.ModeDemo = true;
            // The format takes the server name as {0} and the environment as {1}.
            ORDServiceLocator.ORDMobileServerCommunication = new ORDMockupServerCommunication { URIString = "https://{0}:8001/CAIS/ORDApp/{1}/SOAP11" };
        }

        [Fact]
        public void DemoSignInAnswersWithASession()
        {
            var activity = new Activity();
            bool done = false, success = false;
            long resourceId = -1;
            XElement sessionInfo = null;

            // The credentials are all empty. The callback copies its results into the locals and
            // sets done last, and WaitUntil polls that flag because the answer comes back
            // asynchronously.
            ORDServiceLocator.ORDMobileServerCommunication.ValidateUser(activity, "", "", "", "", true,
                (s, error, userId, resId, session) => { success = s; resourceId = resId; sessionInfo = session; done = true; }, false, false);

            Assert.True(Phone.WaitUntil(() => done));
            Assert.True(success);
            Assert.True(resourceId >= 0);
            Assert.NotNull(sessionInfo.Attribute("session-id"));
            // LoggedIn lives in the shared app state, so it stays set for the other tests in this
            // process unless they reset it.
            Assert.True(ORDServiceLocator.AppState.LoggedIn);
        }

        [Fact]
        public void DemoSyncSavesTheScheduleInTheDatabaseAndLoadsItBack()
        {
            var activity = new Activity();
            var trips = new ViewModelObservableCollection<TripInfo>();

            // GetInfo fills the collection later, so the test waits until three trips have arrived
            // instead of reading it at once.
            Phone.RunOnMain(() => new TripsDataService().GetInfo(activity, trips));

            Assert.True(Phone.WaitUntil(() => trips.Count == 3));
            // The database sits under Documents in the Phone data folder, the same path
            // Device.Saved opens for the start program.
            Assert.True(File.Exists(Path.Combine(Phone.DataFolder, "Documents", "ORD.db")));
            Assert.Equal(new[] { "Trip 1", "Trip 2", "Trip 3" }, trips.Select(t => t.TripName));
            Assert.Equal(new[] { 5, 4, 7 }, trips.Select(t => t.Stops.Count));

            var first = trips[0];
            Assert.Equal(new[] { StopKind.couple, StopKind.stop, StopKind.pause, StopKind.stop, StopKind.decouple }, first.Stops.Select(s => s.StopKind));
            Assert.Equal("Lunch break", first.Stops[2].AddressCode);
            Assert.Equal(7, first.Stops[1].Orders.Count);
            Assert.Equal(191, first.Stops[1].TotalPlannedAmount);
            Assert.All(first.Stops[1].Orders, o => Assert.Equal("kg", o.SelectedAmount.UnitCode));
            Assert.Equal(TripType.mutable, first.Status);
        }

        [Fact]
        public void TheDemoSyncHidesItsProgressAlsoWithoutACallback()
        {
            var activity = new Activity();
            // With a null callback the progress dialog must still close. It is fetched on the main
            // thread right after the call, and the test allows 10000 ms for it to hide.
            Phone.RunOnMain(() => new ORDMockupServerCommunication().ApplyData(activity, 1, null, "sync"));
            var progress = Phone.RunOnMain(() => Phone.Dialogs.OfType<ProgressDialog>().LastOrDefault());

            Assert.NotNull(progress);
            Assert.True(Phone.WaitUntil(() => !progress.IsShowing, 10000));
        }

        [Fact]
        public void AnOrderIsKeptOncePerActionKind()
        {
            var database = ORDServiceLocator.SQLiteDatabase;
            var service = new TripsDataService();
            // Builds the same order, id 77, with only action-kind differing, so the two saved rows
            // show whether the stored key keeps the kinds apart.
            XElement Order(string kind) => new XElement("order", new XAttribute("id-order", "77"), new XAttribute("action-kind", kind),
                new XAttribute("order-number", "N"), new XAttribute("client-name", "C"), new XAttribute("product", "P"),
                new XAttribute("tactical-start", ""), new XAttribute("action-kind-name", "K"), new XAttribute("sorting-key", "1"), new XAttribute("comment", ""));
            var pickup = service.GetOrder(Order("pickup"));
            var delivery = service.GetOrder(Order("deliver"));
            pickup.IdStop = delivery.IdStop = 9001;

            // Both orders are saved under stop 9001 in one call. The sorted keys read back are 77d
            // and 77p, so a second kind adds a row rather than replacing the first.
            database.SaveAllInfo(null, null, new[] { pickup, delivery }.ToList(), null);

            Assert.Equal(new[] { "77d", "77p" }, database.GetOrders(9001).Select(o => o.PkIdOrder).OrderBy(k => k));
        }
    }
}
