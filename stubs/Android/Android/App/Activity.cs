// Stand-in for Android.App's Activity on the phone stand-in; the phone's activity stack runs its
// lifecycle.
using System;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1
    }

    public class Activity : ContextWrapper
    {
        private FragmentManager fragmentManager;

        public bool IsFinishing { get; internal set; }
        internal bool IsResumed { get; set; }
        internal Result ResultCode { get; private set; } = Result.Canceled;

        /// <summary>The view set by SetContentView.</summary>
        public View ContentView { get; private set; }

        public IWindowManager WindowManager { get; } = new WindowManager();

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        protected internal virtual void OnStop()
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.Inflate(layoutResID, null);
        }

        public View FindViewById(int id)
        {
            return ContentView == null ? null : ContentView.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView == null ? null : ContentView.FindViewById<T>(id);
        }

        /// <summary>
        /// Runs at once on the main thread; from any other thread it is posted to it.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            if (Phone.IsMainThread)
                action();
            else
                Phone.Post(action);
        }

        public override void StartActivity(Intent intent)
        {
            Phone.Activities.Start(intent, this, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Phone.Activities.Start(intent, this, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            Phone.Activities.Finish(this);
        }

        /// <summary>
        /// The manifest's permissions are granted already; a request is only logged.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Nothing calls back with a result, whereas Android shows the system prompt and then
            // delivers the outcome to OnRequestPermissionsResult.
            Phone.WriteLog("Permissions requested: " + string.Join(", ", permissions));
        }
    }

    public class ListActivity : Activity
    {
        public Android.Widget.ListView ListView { get; } = new Android.Widget.ListView(null);

        /// <summary>
        /// Empty body here, whereas Android registers the view so that a long press opens the
        /// activity's context menu.
        /// </summary>
        public void RegisterForContextMenu(View view)
        {
        }
    }
}
