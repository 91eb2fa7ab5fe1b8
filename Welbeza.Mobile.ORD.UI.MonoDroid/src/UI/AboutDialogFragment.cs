/*
 * Shows an about dialog whose title joins two string resources with the installed app's version
 * name, and whose layout holds a button that opens the hotline number from resources.
 * OnCreateDialog inflates the layout, wires the button through SetView, then builds, shows and
 * returns the AlertDialog. It also stores the dialog in a field, which is what CallPhoneSecond
 * later dismisses, so the button handler needs OnCreateDialog to have run first.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text.Method;
using Android.Net;
using Welbeza.Mobile.Generic;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "AboutDialogFragment")]
    public class AboutDialogFragment : DialogFragment
    {
        private readonly Context context;
        private View view;
        private AlertDialog dialog;

        /// <summary>
        /// Needed when Android recreates the fragment; in that case context stays null and
        /// OnCreateDialog uses the fragment's own activity.
        /// </summary>
        public AboutDialogFragment()
        {
        }

        /// <summary>
        /// Stores the caller's context, which OnCreateDialog prefers over the fragment's activity.
        /// </summary>
        public AboutDialogFragment(Context context)
        {
            this.context = context;
        }

        public override Dialog OnCreateDialog(Bundle savedState)
        {
            // Inflates with the context passed by the caller, or the fragment's own activity when
            // the fragment was recreated.
            var context = this.context ?? Activity;
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            view = inflater.Inflate(Resource.Layout.AboutDialog, null, false);
            SetView();

            var builder = new AlertDialog.Builder(context);
            // The version name comes from the package info of the app's own package; flags 0 asks
            // for no extra data.
            builder.SetTitle(GetString(Resource.String.Title) + " " + GetString(Resource.String.Version) +
                             " " + Application.Context.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName);
            builder.SetView(view);
            builder.SetCancelable(true);
            
            dialog = builder.Create();
            dialog.SetCanceledOnTouchOutside(true);
            dialog.Show();

            return dialog;
        }

        private void SetView()
        {
            var secondNumberButton = view.FindViewById<Button>(Resource.Id.secondContactNumberButton);
            // Clearing the transformation method shows the button text as written in the layout,
            // not in a form a button theme may apply, such as all caps.
            secondNumberButton.TransformationMethod = null;
            secondNumberButton.Click += (s, e) =>
            {
                CallPhoneSecond();
            };
        }

        private void CallPhoneSecond()
        {
            // The hotline resource is parsed as a URI and opened with ACTION_VIEW, so the system
            // picks the handler for its scheme; NewTask lets that handler start in its own task.
            var uri = Uri.Parse (GetString(Resource.String.kHotlineNumber));
            var intent = new Intent(Intent.ActionView, uri);
            intent.SetFlags(ActivityFlags.NewTask);
            this.StartActivity(intent);
            // The dialog closes once the intent is handed off.
            dialog.Dismiss ();
        }
    }
}
