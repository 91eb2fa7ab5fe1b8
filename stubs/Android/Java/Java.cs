// Stand-in for the Java.Lang and Java.Util types the app uses on the phone stand-in.
using System;
using System.Globalization;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Java.Util
{
    /// <summary>
    /// The phone's locale follows the process culture; with no culture set it is en-US.
    /// </summary>
    public class Locale : Java.Lang.Object
    {
        public string Language { get; private set; }
        public string Country { get; private set; }

        public static Locale Default
        {
            get
            {
                var name = CultureInfo.CurrentCulture.Name;
                if (string.IsNullOrEmpty(name))
                    name = "en-US";
                var parts = name.Split('-');
                return new Locale { Language = parts[0], Country = parts.Length > 1 ? parts[parts.Length - 1] : "" };
            }
        }
    }
}

namespace Java.Lang
{
    /// <summary>A class of the app; its name is the .NET type's full name.</summary>
    public class Class : Object
    {
        public string Name { get; private set; }

        public static Class FromType(System.Type type)
        {
            return new Class { Name = type.FullName };
        }
    }
}
