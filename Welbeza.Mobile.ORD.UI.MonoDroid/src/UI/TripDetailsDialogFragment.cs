/*
 * Asks for the kilometre reading that finishes a trip and, optionally, maintenance and refuel
 * amounts, with plus and minus buttons beside each field. A constructor value of -1 for either
 * optional amount leaves its row hidden and unchecked, and any other value shows the row. On
 * confirm, every present field is parsed into the fields behind Value, FirstOptionalValue and
 * SecondOptionalValue, and the km must be non-zero. Only then is the dialog dismissed and
 * PositiveActionClick raised, so subscribers read the results from those properties. A fragment
 * built with the parameterless constructor has no context and closes at once.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System.Globalization;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "NumericValueDialog")]
    public class TripDetailsDialogFragment : DialogFragment
    {
        private readonly Context context;
        private AlertDialog dialog;
        private string title;
        private string actionLabel;
        private View view;
        private EditText valueControlKm;
        private EditText valueControlMaintenance;
        private EditText valueControlRefuel;

        /// <summary>
        /// -1 means the maintenance row is absent; after a successful confirm this holds the parsed
        /// amount.
        /// </summary>
        private int firstOptionalValue;
        public int FirstOptionalValue
        {
            get
            {
                return firstOptionalValue;
            }
        }

        private int secondOptionalValue;
        public int SecondOptionalValue
        {
            get
            {
                return secondOptionalValue;
            }
        }

        /// <summary>
        /// Holds the km reading. The starting value given to the constructor is not shown, because
        /// the km field always starts empty.
        /// </summary>
        private long value;
        public long Value
        {
            get
            {
                return value;
            }
        }

        /// <summary>
        /// Raised after the dialog is dismissed, once all present fields have parsed and the km is
        /// non-zero.
        /// </summary>
        public event EventHandler PositiveActionClick;

        public TripDetailsDialogFragment() : base()
        {
        }

        public TripDetailsDialogFragment(Context context, string title, string actionLabel, long value = -1, int firstOptionalValue = -1, int secondOptionalValue = -1) : base()
        {
            this.context = context;
            this.title = title;
            this.actionLabel = actionLabel;
            this.value = value;
            this.firstOptionalValue = firstOptionalValue;
            this.secondOptionalValue = secondOptionalValue;
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // A fragment the system recreates has lost what its constructor was given, so it
            // closes instead of showing.
            if (context == null)
            {
                Dismiss();
                return base.OnCreateDialog(savedState);
            }
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            view = inflater.Inflate(Resource.Layout.TripFinish, null);

            SetKmView();
            // The getters still hold the constructor values here, and those values decide which
            // optional rows appear.
            SetMaintenanceView(FirstOptionalValue);
            SetRefuelView(SecondOptionalValue);

            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(title);
            builder.SetView(view);
            // Both builder handlers are placeholders, and the real handlers are attached to the
            // buttons after Show.
            builder.SetNegativeButton(Resources.GetString(Resource.String.Cancel), (s, a) =>
            {
                return;
            });
            builder.SetPositiveButton(actionLabel, (s, e) =>
            {
                return;
            });

            dialog = builder.Create();
            dialog.Show();

            // GetButton returns the buttons only once the dialog is shown. Handlers set directly
            // on the buttons run instead of the builder's. As a result the dialog stays open when
            // validation fails and closes only through an explicit Dismiss.
            dialog.GetButton((int)DialogButtonType.Negative).Click += OnNegativeButtonClick;
            dialog.GetButton((int)DialogButtonType.Positive).Click += OnPositiveButtonClick;

            return dialog;
        }

        private void SetKmView()
        {
            valueControlKm = view.FindViewById<EditText>(Resource.Id.valueKm);
            valueControlKm.Text = "";
            var btnMinusKm = view.FindViewById<Button>(Resource.Id.minus_km);
            var btnPlusKm = view.FindViewById<Button>(Resource.Id.plus_km);

            btnMinusKm.Click += (s, e) =>
            {
                MinusClick(valueControlKm);
            };
            btnPlusKm.Click += (s, e) =>
            {
                // The km cap is 999999999999, while the maintenance and refuel caps are 999.
                PlusClick(valueControlKm, 999999999999);
            };

            // With both optional rows missing, the keyboard action on the km field becomes Done.
            if (FirstOptionalValue == -1 && SecondOptionalValue == -1)
            {
                valueControlKm.ImeOptions = ImeAction.Done;
            }
        }

        /// <summary>
        /// The argument only decides visibility, and the field text comes from firstOptionalValue.
        /// A value of 0 or less shows as empty: for example, 0 gives an empty field that must be
        /// filled before confirming.
        /// </summary>
        private void SetMaintenanceView(long initialValue)
        {
            if (initialValue != -1)
            {
				view.FindViewById<TextView> (Resource.Id.MantenimientoLabel).Visibility = ViewStates.Visible;
				view.FindViewById<LinearLayout> (Resource.Id.MantenimientoLayout).Visibility = ViewStates.Visible;
                valueControlMaintenance = view.FindViewById<EditText>(Resource.Id.valueMaintenance);
                valueControlMaintenance.Text = firstOptionalValue <= 0 ? string.Empty : firstOptionalValue.ToString(CultureInfo.InvariantCulture);
                var btnMinusMaintenance = view.FindViewById<Button>(Resource.Id.minus_maintenance);
                var btnPlusMaintenance = view.FindViewById<Button>(Resource.Id.plus_maintenance);

                btnMinusMaintenance.Click += (s, e) =>
                {
                    MinusClick(valueControlMaintenance);
                };
                btnPlusMaintenance.Click += (s, e) =>
                {
                    PlusClick(valueControlMaintenance, 999);
                };

                // With no refuel row, Done is set on the maintenance field.
                if (SecondOptionalValue == -1)
                {
                    valueControlMaintenance.ImeOptions = ImeAction.Done;
                }
            }
        }

        private void SetRefuelView(long initialValue)
        {
            if (initialValue != -1)
            {
				view.FindViewById<TextView> (Resource.Id.CombustibleLabel).Visibility = ViewStates.Visible;
				view.FindViewById<LinearLayout> (Resource.Id.CombustibleLayout).Visibility = ViewStates.Visible;
                valueControlRefuel = view.FindViewById<EditText>(Resource.Id.valueRefuel);
                valueControlRefuel.Text = secondOptionalValue <= 0 ? string.Empty : secondOptionalValue.ToString(CultureInfo.InvariantCulture);
                var btnMinusRefuel = view.FindViewById<Button>(Resource.Id.minus_refuel);
                var btnPlusRefuel = view.FindViewById<Button>(Resource.Id.plus_refuel);

                btnMinusRefuel.Click += (s, e) =>
                {
                    MinusClick(valueControlRefuel);
                };
                btnPlusRefuel.Click += (s, e) =>
                {
                    PlusClick(valueControlRefuel, 999);
                };
            }
        }

        private void OnNegativeButtonClick(object sender, EventArgs e)
        {
            dialog.Dismiss();
        }

        private void OnPositiveButtonClick(object sender, EventArgs e)
        {
            // The checks stop at the first failure, so a bad km leaves the optional fields
            // unparsed. A failed TryParse sets its target to 0, which is not -1, so the row still
            // counts as present on the next try.
            if (!ParseKm() || !ParseMaintenance() || !ParseRefuel())
            {
                Toast.MakeText(context, Resources.GetString(Resource.String.RequiredDataError), ToastLength.Long).Show();
                return;
            }

            if(!KmValidValue())
            {
                Toast.MakeText(context, Resources.GetString(Resource.String.FinishTripInvalidKm), ToastLength.Long).Show();
                return;
            }

            Dismiss();

            if (PositiveActionClick != null)
            {
                PositiveActionClick(this, new EventArgs());
            }
        }

        private bool ParseKm()
        {
            // Empty or non-numeric text fails here, and the out argument writes straight into the
            // field behind Value.
            return long.TryParse(valueControlKm.Text, out value);
        }

        private bool KmValidValue()
        {
            // Runs only after ParseKm has succeeded, so the text is numeric, and "0" is rejected
            // with its own message.
            return long.Parse(valueControlKm.Text) != 0;
        }

        private bool ParseMaintenance()
        {
            var result = true;
            // Absent rows pass without parsing, because their control was never looked up.
            if (firstOptionalValue != -1)
            {
                result = int.TryParse(valueControlMaintenance.Text, out firstOptionalValue);
            }
            return result;
        }

        private bool ParseRefuel()
        {
            var result = true;
            // Same rule as maintenance: -1 skips the check; otherwise empty or non-numeric text
            // fails.
            if (secondOptionalValue != -1)
            {
                result = int.TryParse(valueControlRefuel.Text, out secondOptionalValue);
            }
            return result;
        }

        private void MinusClick(EditText valueControl)
        {
            // An empty field counts as 1, so one press gives 0. At 0 the value stays put, so from
            // a non-negative start minus never goes below zero.
            var value = string.IsNullOrEmpty(valueControl.Text) ? 1 : Int64.Parse(valueControl.Text);
            if (value == 0)
                return;
            value--;
            valueControl.Text = Convert.ToString(value);
        }

        private void PlusClick(EditText valueControl, long maxValue)
        {
            // An empty field counts as 0, so plus gives 1. A value at or above the cap stays as it
            // is: with a cap of 999, 999 stays 999 and a typed 1200 stays 1200.
            var value = string.IsNullOrEmpty(valueControl.Text) ? 0 : Int64.Parse(valueControl.Text);
            if (value >= maxValue)
                return;
            value++;
            valueControl.Text = Convert.ToString(value);
        }
    }
}
