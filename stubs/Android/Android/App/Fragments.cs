// Stand-in for Android.App's fragments: a dialog fragment shows the dialog it creates.
using Android.Content;
using Android.Host;
using Android.OS;

namespace Android.App
{
    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        internal Activity Activity { get; private set; }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal FragmentTransaction(FragmentManager manager)
        {
            Manager = manager;
        }

        internal FragmentManager Manager { get; private set; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Activity.Resources; }
        }

        public string GetString(int resId)
        {
            return Activity.GetString(resId);
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        /// <summary>
        /// As a committed transaction, the dialog is created and shown after the current callbacks.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            Phone.Post(() =>
            {
                Dialog = OnCreateDialog(null);
                Dialog.Show();
            });
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            Show(transaction.Manager, tag);
            // Always 0 here, whereas on Android this is the transaction's commit result, which is
            // negative unless the transaction was added to the back stack.
            return 0;
        }

        public void Dismiss()
        {
            if (Dialog != null)
                Dialog.Dismiss();
        }
    }
}
