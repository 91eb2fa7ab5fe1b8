/*
 * Formats a DateTime for display from a standard .NET format letter. The short time ("t") and
 * general ("g") cases choose a 24-hour or 12-hour clock from the Android device setting rather
 * than from the culture. Every other letter is formatted with CultureInfo.CurrentUICulture.
 */
using Android.Content;
using Android.Runtime;
using System;
using System.Globalization;

namespace Welbeza.Mobile.MonoDroid
{
    public class CustomDateFormat
    {
        /// <summary>
        /// Reads the device's 24-hour clock setting through the given Context.
        /// </summary>
        public static bool Is24Hours(Context context)
        {
            return Android.Text.Format.DateFormat.Is24HourFormat(context);
        }

        public static string DateTimeFormat(DateTime date, string format, Context context)
        {
            string returnString = "";
            // Only the six letters below are matched, and the match is case-sensitive.
            switch (format)
            {
                case "d":
                    returnString = date.ToString("d", CultureInfo.CurrentUICulture);
                    break;
                case "D":
                    returnString = date.ToString("D", CultureInfo.CurrentUICulture);
                    break;
                // The device clock setting decides the hour pattern. For example, 14:05 gives
                // "14:05" on a 24-hour device and "2:05 PM" in an English culture otherwise.
                case "t":
                    if (Is24Hours(context))
                        returnString = date.ToString("HH:mm");
                    else
                        returnString = date.ToString("h:mm tt");
                    break;
                case "T":
                    returnString = date.ToString("T", CultureInfo.CurrentUICulture);
                    break;
                // Builds the general pattern from the culture's short date, a space and the
                // device-chosen short time, for example "3/7/2024 14:05".
                case "g":
                    returnString = date.ToString("d", CultureInfo.CurrentUICulture) + " ";
                    if (Is24Hours(context))
                        returnString += date.ToString("HH:mm");
                    else
                        returnString += date.ToString("h:mm tt");
                    break;
                case "G":
                    returnString = date.ToString("G", CultureInfo.CurrentUICulture);
                    break;
                // Any other value, including null, falls back to the culture's default full date
                // and time.
                default:
                    returnString = date.ToString(CultureInfo.CurrentUICulture);
                    break;
            }
            return returnString;

        }
    }
}
