/*
 * Looks up localized text in the app's Android string resources by key name and reports the device
 * locale as a language code.
 */
using System.Text;
using Android.Runtime;
using Java.Util;
using Welbeza.Mobile.Generic;
using Android.App;
using Android.Content;

namespace Welbeza.Mobile.MonoDroid
{
    public class TranslationAdapter : ITranslation
    {
        public string GetString(object context, string key, string defaultTable = "Default")
        {
            Context currentContext = (Context) (context ?? Application.Context);

            // GetIdentifier returns 0 when no string resource has that name.
            int id = currentContext.Resources.GetIdentifier(key, "string", currentContext.PackageName);
            // An unknown key is returned unchanged, so callers still get readable text.
            if (id <= 0)
                return key;

            return currentContext.GetString(id);
        }

        public string GetLanguageCode()
        {
            // Joins language and country, for example "en-US".
            return Java.Util.Locale.Default.Language + "-" + Java.Util.Locale.Default.Country;
        }
    }
}
