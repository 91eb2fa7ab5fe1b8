// Stand-in for Android.Util: display metrics and unit conversion of the phone stand-in.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1
    }

    /// <summary>The stand-in's screen has density 2 (320 dpi).</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density
        {
            get { return 2f; }
        }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            return unit == ComplexUnitType.Dip ? value * metrics.Density : value;
        }
    }
}
