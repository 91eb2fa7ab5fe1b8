// Stand-in for Android.Content's intents, component names and broadcast receivers.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Intent : Java.Lang.Object
    {
        /// <summary>
        /// The context argument is ignored in this stub, which keeps only the class as the
        /// component, where Android builds a component name from the context's package and the
        /// class.
        /// </summary>
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }

        /// <summary>The app's class the intent names, if any.</summary>
        public Type Component { get; private set; }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        /// <summary>
        /// Gives the component's class name, or the action followed by the data, unlike Android,
        /// whose text has the form "Intent { act=... dat=... }".
        /// </summary>
        public override string ToString()
        {
            return Component != null ? Component.Name : Action + (Data == null ? "" : " " + Data);
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Java.Lang.Class cls)
        {
            ClassName = cls.Name;
        }

        internal ComponentName(Type type)
        {
            ClassName = Java.Lang.Class.FromType(type).Name;
        }

        public string ClassName { get; private set; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BroadcastReceiverAttribute : Attribute
    {
    }
}
