/*
 * Shows a dialog with one button per phone number of a stop, each labelled with that number.
 * Tapping a button runs the stop's matching call command with the stop and closes the dialog. The
 * context and stop come only through the two-argument constructor, and OnCreateDialog builds the
 * view from them. A fragment built with the parameterless constructor therefore closes at once.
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
    [Activity(Label = "PhoneDialogFragment")]
    public class PhoneDialogFragment : DialogFragment
    {
        private readonly Context context;
        private readonly StopInfo currentStop;
        private View view;
        /// <summary>
        /// Kept so the call handlers can close the dialog after placing the call.
        /// </summary>
        private AlertDialog dialog;

        public PhoneDialogFragment() : base()
        {
        }

        public PhoneDialogFragment(Context context, StopInfo currentStop) : base()
        {
            this.context = context;
            this.currentStop = currentStop;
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

            view = inflater.Inflate(Resource.Layout.PhoneOptions, null);

            SetView();

            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(Resources.GetString(Resource.String.StopDetailsChoosePhone) + ":");
            builder.SetView(view);
            builder.SetCancelable(true);
            dialog = builder.Create();

            dialog.SetCanceledOnTouchOutside(true);
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Must run after the layout has been inflated into view, because it looks the buttons up
        /// there.
        /// </summary>
        private void SetView()
        {
            var btnFirstPhone = view.FindViewById<Button>(Resource.Id.btnFirstPhone);
            btnFirstPhone.Text = currentStop.PhoneNumberFirst;

            btnFirstPhone.Click += (s, e) =>
            {
                CallPhoneFirst();
            };

            var btnSecondPhone = view.FindViewById<Button>(Resource.Id.btnSecondPhone);
            btnSecondPhone.Text = currentStop.PhoneNumberSecond;

            btnSecondPhone.Click += (s, e) =>
            {
                CallPhoneSecond();
            };
        }

        private void CallPhoneFirst()
        {
            // The stop is passed as the command parameter as well as being the command's owner.
            currentStop.CallFirstPhoneCommand.Execute(currentStop);
            dialog.Dismiss();
        }

        private void CallPhoneSecond()
        {
            currentStop.CallSecondPhoneCommand.Execute(currentStop);
            dialog.Dismiss();
        }
    }
}
