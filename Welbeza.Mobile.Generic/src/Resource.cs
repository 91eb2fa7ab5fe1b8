namespace Welbeza.Mobile.Generic
{
    /// <summary>
    /// The library's resource ids; the app's designer assigns them.
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}
