// Stand-in for Android.Graphics and its drawables on the phone stand-in.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color((alpha << 24) | (red << 16) | (green << 8) | blue);
        }

        /// <summary>Reads #RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (colorString[0] != '#' || (hex.Length != 6 && hex.Length != 8))
                throw new ArgumentException("Unknown color");
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color(unchecked((int)(hex.Length == 6 ? 0xFF000000 | value : value)));
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        public int Width { get; internal set; }
        public int Height { get; internal set; }
    }

    /// <summary>
    /// Decodes the size of PNG images; other bytes decode to null.
    /// </summary>
    public static class BitmapFactory
    {
        /// <summary>
        /// The bitmap carries only the size read from the PNG header and no pixels, unlike
        /// Android's decoder, which also reads other formats such as JPEG.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            if (length < 24)
                return null;
            for (int i = 0; i < png.Length; i++)
                if (data[offset + i] != png[i])
                    return null;
            Func<int, int> read = at => (data[offset + at] << 24) | (data[offset + at + 1] << 16) | (data[offset + at + 2] << 8) | data[offset + at + 3];
            return new Bitmap { Width = read(16), Height = read(20) };
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The resource's name, for a drawable or colour of the app's resources.</summary>
        public string Name { get; private set; }

        internal static Drawable FromResource(int id)
        {
            var name = Android.Host.ResourceTable.NameOf(id);
            if (name.Item1 == "color")
                return new ColorDrawable(new Color(new Android.Content.Res.ColorStateList(id).DefaultColor)) { Name = name.Item2 };
            Android.Host.ResourceTable.File(id);
            return new Drawable { Name = name.Item2 };
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom,
            TrBl,
            RightLeft,
            BrTl,
            BottomTop,
            BlTr,
            LeftRight,
            TlBr
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GradientOrientation = orientation;
            Colors = colors;
        }

        public Orientation GradientOrientation { get; private set; }
        public int[] Colors { get; private set; }
    }
}
