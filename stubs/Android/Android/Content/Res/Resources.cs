// Stand-in for Android.Content.Res: the app's resources as the phone stand-in reads them.
using System;
using Android.Host;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public static readonly Resources System = new Resources();

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public Configuration Configuration { get; } = new Configuration();

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            return ResourceTable.Identifier(defType, name);
        }

        public string GetString(int id)
        {
            return ResourceTable.Value("string", id).Value;
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
    }
}
