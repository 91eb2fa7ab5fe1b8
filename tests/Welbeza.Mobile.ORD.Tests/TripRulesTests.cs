/*
 * Checks trip and stop rules by calling the app's model and dialog classes directly on objects
 * built in memory, with the phone booted before each test. Anything touching views or dialogs goes
 * through Phone.RunOnMain. Dialog and CloseDialogs read and clear the open alert dialogs, which is
 * how a test tells whether an action asked the driver first.
 */
using System.Linq;
using Android.App;
using Android.Host;
using Welbeza.Mobile.ORD.UI.MonoDroid.UI;
using Welbeza.Mobile.ORD.ViewModels;
using Xunit;

namespace Welbeza.Mobile.ORD.Tests
{
    /// <summary>
    /// The rules the trip screens rest on, run in the app on the phone stand-in.
    /// </summary>
    public class TripRulesTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the boot and demo mode are set again
        /// before each one.
        /// </summary>
        public TripRulesTests()
        {
            Device.Boot();
            ORDServiceLocator.AppState.ModeDemo = true;
        }

        private static StopInfo Stop(int id, StopKind kind, StatusType status, int number)
        {
            // Every stop gets IdTrip 1, matching the IdTrip that Trip gives its trip.
            return new StopInfo { IdStop = id, IdTrip = 1, StopKind = kind, Status = status, StopNumber = number };
        }

        private static TripInfo Trip(params StopInfo[] stops)
        {
            var trip = new TripInfo { IdTrip = 1, TripName = "T" };
            foreach (var stop in stops)
                trip.Stops.Add(stop);
            return trip;
        }

        private static string Dialog()
        {
            // LastOrDefault yields null when no alert dialog is open, which the tests use to
            // assert that nothing asked.
            return Phone.RunOnMain(() => Phone.Dialogs.OfType<AlertDialog>().Select(d => d.Message).LastOrDefault());
        }

        private static void CloseDialogs()
        {
            // ToList copies the dialogs first, so the loop does not walk Phone.Dialogs itself
            // while each Dismiss runs.
            Phone.RunOnMain(() => Phone.Dialogs.ToList().ForEach(d => d.Dismiss()));
        }

        [Fact]
        public void TheTripStatusFollowsItsStops()
        {
            var couple = Stop(1, StopKind.couple, StatusType.mutable, 0);
            var stop = Stop(2, StopKind.stop, StatusType.mutable, 1);
            var pause = Stop(3, StopKind.pause, StatusType.mutable, 2);
            var decouple = Stop(4, StopKind.decouple, StatusType.mutable, 3);
            var trip = Trip(couple, stop, pause, decouple);

            // Worked through: all four stops mutable gives mutable, and a started couple gives
            // started. With stop and pause finished, couple started and decouple still mutable,
            // the result is completed. With every stop finished, it is finished.
            trip.SetTripStatus();
            Assert.Equal(TripType.mutable, trip.Status);

            couple.Status = StatusType.started;
            trip.SetTripStatus();
            Assert.Equal(TripType.started, trip.Status);

            stop.Status = pause.Status = StatusType.finished;
            trip.SetTripStatus();
            Assert.Equal(TripType.completed, trip.Status);

            couple.Status = decouple.Status = StatusType.finished;
            trip.SetTripStatus();
            Assert.Equal(TripType.finished, trip.Status);
        }

        [Fact]
        public void NewAmountsForAnOrderAreAnnouncedUnderTheirPropertyName()
        {
            var order = new OrderInfo();
            string changed = null;
            order.PropertyChanged += (s, e) => changed = e.PropertyName;

            order.Amounts = new Generic.ViewModelObservableCollection<OrderAmountInfo>();

            Assert.Equal("Amounts", changed);
        }

        [Fact]
        public void TheStopsListLeavesOutTheCoupleStopInStopOrder()
        {
            // The stops are passed out of order. Filtering drops the couple (id 1) and orders the
            // rest by StopNumber 1, 2, 3, giving ids 3, 2, 4, so the decouple stays in.
            var trip = Trip(Stop(4, StopKind.decouple, StatusType.mutable, 3), Stop(2, StopKind.pause, StatusType.mutable, 2),
                Stop(1, StopKind.couple, StatusType.mutable, 0), Stop(3, StopKind.stop, StatusType.mutable, 1));

            Assert.Equal(new[] { 3, 2, 4 }, trip.GetFilteredStops().Select(s => s.IdStop));
        }

        [Fact]
        public void FinishingAStopChecksRefusedOrdersAndAsksForAPause()
        {
            var refused = Stop(21, StopKind.stop, StatusType.started, 1);
            refused.Orders.Add(new OrderInfo { PkIdOrder = "21p", IdStop = 21, Refused = true });
            var pause = Stop(22, StopKind.pause, StatusType.started, 2);
            var stop = Stop(23, StopKind.stop, StatusType.started, 3);
            var viewModel = Phone.RunOnMain(() => new TripsViewModel(null) { OnRealizeStop = s => { } });
            Phone.RunOnMain(() => viewModel.Trips.Add(Trip(refused, pause, stop)));

            Phone.RunOnMain(() => refused.RealizeStopCommand.Execute(refused));
            Assert.Equal("Refused orders need a remark.", Dialog());
            Assert.Equal(StatusType.started, refused.Status);
            // The refused-order dialog must be closed here, or Dialog() at the last stop would
            // still find it and not return null.
            CloseDialogs();

            refused.Orders[0].Comment = "damaged";
            Phone.RunOnMain(() => refused.RealizeStopCommand.Execute(refused));
            Assert.Equal(StatusType.finished, refused.Status);

            Phone.RunOnMain(() => pause.RealizeStopCommand.Execute(pause));
            // A pause asks before finishing and stays started until the positive button is
            // pressed, whereas the plain stop at the end finishes with no question.
            Assert.Equal("Do you want to finish this stop?", Dialog());
            Assert.Equal(StatusType.started, pause.Status);
            Screen.Button(DialogButtonType.Positive);
            Assert.Equal(StatusType.finished, pause.Status);

            Phone.RunOnMain(() => stop.RealizeStopCommand.Execute(stop));
            Assert.Null(Dialog());
            Assert.Equal(StatusType.finished, stop.Status);
        }

        [Fact]
        public void TheKilometresDialogRefusesAnEmptyOrZeroReading()
        {
            var activity = new Activity();
            // This dialog is expected to show no valueMaintenance field. Entered stays -1 until
            // PositiveActionClick fires, so -1 after two refusals shows the handler never ran.
            var dialog = new TripDetailsDialogFragment(activity, "Odometer", "OK", 5, -1, -1);
            long entered = -1;
            dialog.PositiveActionClick += (s, e) => entered = dialog.Value;
            Phone.RunOnMain(() => dialog.Show(activity.FragmentManager, "TripDialog"));
            Phone.WaitIdle();
            Assert.DoesNotContain("valueMaintenance", Screen.Read());

            Screen.Button(DialogButtonType.Positive);
            // An empty field and a 0 reading each raise a toast and keep the dialog open. Only 42
            // passes, sets entered and closes the dialog.
            Assert.Equal("Fill in all fields.", Phone.Toasts.Last());
            Screen.Type("valueKm", "0");
            Screen.Button(DialogButtonType.Positive);
            Assert.Equal("The kilometres must not be 0.", Phone.Toasts.Last());
            Assert.Equal(-1, entered);

            Screen.Type("valueKm", "42");
            Screen.Button(DialogButtonType.Positive);
            Assert.Equal(42, entered);
            Assert.Null(Dialog());
        }

        [Fact]
        public void TwoPhoneNumbersLetTheDriverPickOne()
        {
            var activity = new Activity();
            var stop = Stop(31, StopKind.stop, StatusType.mutable, 1);
            stop.PhoneNumberFirst = "0101";
            stop.PhoneNumberSecond = "0202";
            var trip = Trip(stop);
            string called = null;
            // The chosen number reaches the test through the trip's OnCallPhone handler.
            trip.OnCallPhone = (s, number) => called = number;
            Phone.RunOnMain(() => new PhoneDialogFragment(activity, stop).Show(activity.FragmentManager.BeginTransaction(), "PhoneDialog"));
            Phone.WaitIdle();
            Assert.Contains("[btnFirstPhone] (0101)\n[btnSecondPhone] (0202)", Screen.Read());

            Screen.Tap("btnSecondPhone");

            Assert.Equal("0202", called);
            Assert.Null(Dialog());
        }
    }
}
