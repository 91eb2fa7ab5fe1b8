// Stand-in for Android.Content.Res: the app's resources as the phone stand-in reads them.
using System;
using Android.Host;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        /// <summary>
        /// Here this instance reads the app's own resource table, unlike Android, whose
        /// Resources.System holds only the platform's resources.
        /// </summary>
        public static readonly Resources System = new Resources();

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        /// <summary>A theme names a style of the app's values.</summary>
        public class Theme : Java.Lang.Object
        {
            public string Style { get; private set; }

            /// <summary>
            /// Replaces the theme's style by the named one and ignores force, unlike Android, which
            /// layers the style's attributes onto the theme.
            /// </summary>
            public void ApplyStyle(int resId, bool force)
            {
                Style = (string)ResourceTable.Value("style", resId).Attribute("name");
            }

            public void SetTo(Theme other)
            {
                Style = other.Style;
            }
        }

        public Configuration Configuration { get; } = new Configuration();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Theme NewTheme()
        {
            return new Theme();
        }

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

    /// <summary>A colour of the app's values.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        internal ColorStateList(int id)
        {
            DefaultColor = Android.Graphics.Color.ParseColor(ResourceTable.Value("color", id).Value.Trim());
        }

        public int DefaultColor { get; private set; }
    }
}
