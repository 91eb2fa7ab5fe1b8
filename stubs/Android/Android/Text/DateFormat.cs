// Stand-in for Android.Text.Format: the phone stand-in's 24-hour setting.
namespace Android.Text.Format
{
    public static class DateFormat
    {
        public static bool Is24HourFormat(Android.Content.Context context)
        {
            return Android.Host.Phone.Is24HourFormat;
        }
    }
}
