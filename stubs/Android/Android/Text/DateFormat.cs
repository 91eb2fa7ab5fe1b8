// Stand-in for Android.Text: input types, text transformations and the phone's 24-hour setting.
namespace Android.Text
{
    [System.Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextFlagCapCharacters = 4096
    }
}

namespace Android.Text.Method
{
    public interface ITransformationMethod
    {
    }
}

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
