/*
 * Shows a dialog for completing a stop, with a comment field and, for delivery stops, two number
 * pickers for people needed and minutes taken. Each picker is bounded by ranges given to the
 * constructor. On confirm, the picked values and the comment are written into the stop, and the
 * stop's realize command runs with it. The order type is checked twice: once to show or hide the
 * pickers, and again on confirm to decide what to write. Both branches must stay matching. A
 * fragment built with the parameterless constructor has no stop and closes at once.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Welbeza.Mobile.ORD.ViewModels;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "StopDetailsDialogFragment")]
    public class StopDetailsDialogFragment : DialogFragment
    {
        private readonly Context context;

        /// <summary>
        /// These hold the picker bounds and starting values, and the starting values default to 0
        /// when not given.
        /// </summary>
        private readonly int minPeople;
        private readonly int maxPeople;
        private readonly int initialPeople;

        private readonly int minMinutes;
        private readonly int maxMinutes;
        private readonly int initialMinutes;

        /// <summary>
        /// Held between OnCreateDialog and the confirm handler, which reads their values.
        /// </summary>
        NumberPicker peoplePicker;
        NumberPicker minutesPicker;
        EditText comments;

        StopInfo currentStop;

        public StopDetailsDialogFragment() : base()
        {
        }

        public StopDetailsDialogFragment(Context context, StopInfo stopInfo, int minPeople, int maxPeople, int minMinutes, int maxMinutes, int initialPeople = 0, int initialMinutes = 0) : base()
        {
            this.context = context;
            currentStop = stopInfo;
            this.minPeople = minPeople;
            this.maxPeople = maxPeople;
            this.initialPeople = initialPeople;
            this.minMinutes = minMinutes;
            this.maxMinutes = maxMinutes;
            this.initialMinutes = initialMinutes;
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // A fragment the system recreates has lost what its constructor was given, so it
            // closes instead of showing.
            if (currentStop == null)
            {
                Dismiss();
                return base.OnCreateDialog(savedState);
            }
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            var view = inflater.Inflate(Resource.Layout.StopDetails, null);
            var labelPeoplePicker = view.FindViewById<TextView>(Resource.Id.LabelPeopleNumberPicker);
            var labelMinutesPicker = view.FindViewById<TextView>(Resource.Id.LabelMinutesNumberPicker);

            peoplePicker = view.FindViewById<NumberPicker>(Resource.Id.PeopleNumberPicker);
            peoplePicker.MaxValue = maxPeople;
            peoplePicker.MinValue = minPeople;
            peoplePicker.Value = initialPeople;

            minutesPicker = view.FindViewById<NumberPicker>(Resource.Id.MinutesNumberPicker);
            minutesPicker.MaxValue = maxMinutes;
            minutesPicker.MinValue = minMinutes;
            minutesPicker.Value = initialMinutes;

            // Pickup stops hide both pickers and their labels, and delivery stops show them. Any
            // other order type keeps the visibility set in the layout.
            if (currentStop.OrderType("pickup"))
            {
                peoplePicker.Visibility = ViewStates.Gone;
                minutesPicker.Visibility = ViewStates.Gone;
                labelPeoplePicker.Visibility = ViewStates.Gone;
                labelMinutesPicker.Visibility = ViewStates.Gone;
            }
            else
                if (currentStop.OrderType("deliver"))
            {
                peoplePicker.Visibility = ViewStates.Visible;
                minutesPicker.Visibility = ViewStates.Visible;
                labelPeoplePicker.Visibility = ViewStates.Visible;
                labelMinutesPicker.Visibility = ViewStates.Visible;
            }

            comments = view.FindViewById<EditText>(Resource.Id.txtComment);

            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(Application.Context.Resources.GetString(Resource.String.RealizeStop));
            builder.SetView(view);
            // The handler does nothing, so cancel only closes the dialog and leaves the stop
            // unchanged.
            builder.SetNegativeButton(Resources.GetString(Resource.String.Cancel), (s, a) =>
            {
                return;
            });
            builder.SetPositiveButton(Resources.GetString(Resource.String.RealizeTrip), RealizeStop);

            return builder.Create();
        }

        private void RealizeStop(object o, DialogClickEventArgs a)
        {
            // Pickup stops are stored with no people and zero duration, whatever the pickers hold.
            // Delivery stops take the picker values. For other order types both fields keep their
            // prior values.
            if (currentStop.OrderType("pickup"))
            {
                currentStop.PeopleNeeded = 0;
                currentStop.Duration = 0;
            }
            else if(currentStop.OrderType("deliver"))
            {
                currentStop.PeopleNeeded = peoplePicker.Value;
                currentStop.Duration = minutesPicker.Value;
            }           

            // The comment is written for every order type, and an empty field gives an empty
            // comment.
            currentStop.Comment = comments.Text;

            currentStop.RealizeStopCommand.Execute(currentStop);
        }
    }
}
