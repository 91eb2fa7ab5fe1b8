// Stand-in for Android.Content's Context on the phone stand-in.
using System;
using Android.Host;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";

        public virtual string PackageName
        {
            get { return ResourceTable.PackageName; }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual Android.Content.Res.Resources Resources
        {
            get { return Android.Content.Res.Resources.System; }
        }

        public Android.Content.Res.Resources.Theme Theme { get; } = new Android.Content.Res.Resources.Theme();

        public Android.Content.PM.PackageManager PackageManager
        {
            get { return Android.Content.PM.PackageManager.Instance; }
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(name);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ActivityService:
                    return new Android.App.ActivityManager();
                case AlarmService:
                    return Android.App.AlarmManager.Instance;
                case ConnectivityService:
                    return new Android.Net.ConnectivityManager();
                case LayoutInflaterService:
                    return Android.Views.LayoutInflater.From(this);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every permission the manifest asks for is granted.
        /// </summary>
        public Android.Content.PM.Permission CheckSelfPermission(string permission)
        {
            // On Android, dangerous permissions stay denied until the user grants them at run
            // time, even when the manifest asks for them.
            return Android.Content.PM.PackageManager.Instance.Requested(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
        }

        public virtual void StartActivity(Intent intent)
        {
            Phone.Activities.Start(intent, null, -1);
        }

        public void SendBroadcast(Intent intent)
        {
            Phone.Components.SendBroadcast(intent);
        }

        public ComponentName StartService(Intent service)
        {
            return Phone.Components.StartService(service);
        }

        public bool StopService(Intent service)
        {
            return Phone.Components.StopService(service.Component);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }

    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15
    }
}
