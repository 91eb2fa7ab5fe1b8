// Stand-in for Android.App's Application on the phone stand-in.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// The phone creates the app's Application first; Application.Context is that instance.
    /// </summary>
    public class Application : Android.Content.ContextWrapper
    {
        private static Application current;

        public Application()
        {
        }

        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public static Android.Content.Context Context
        {
            get { return current; }
        }

        internal static void SetCurrent(Application application)
        {
            current = application;
        }

        public virtual void OnCreate()
        {
        }
    }
}
