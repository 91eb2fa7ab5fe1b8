// Stand-in for Android.App's Activity on the phone stand-in.
using System;
using Android.Host;
using Android.Views;

namespace Android.App
{
    public class Activity : Android.Content.ContextWrapper
    {
        public bool IsFinishing { get; protected set; }

        public IWindowManager WindowManager { get; } = new WindowManager();

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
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

        public virtual void Finish()
        {
            IsFinishing = true;
        }
    }

    public class ListActivity : Activity
    {
        public Android.Widget.ListView ListView { get; } = new Android.Widget.ListView(null);

        public void RegisterForContextMenu(View view)
        {
        }
    }
}
