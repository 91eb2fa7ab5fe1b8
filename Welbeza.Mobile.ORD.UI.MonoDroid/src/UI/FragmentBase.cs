/*
 * Base fragment that, when its view is created, applies the same SDK-dependent flat dark theme as
 * the activity base to the hosting activity and returns the fragment's current View.
 */
#region

using Android.Content.Res;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;

#endregion

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    public class FragmentBase : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var newTheme = this.Resources.NewTheme();
            newTheme.ApplyStyle(Build.VERSION.SdkInt < BuildVersionCodes.Lollipop ? Resource.Style.AppThemeCompatFlatDark : Resource.Style.AppThemeFlatDark, true);
            this.Activity.Theme.SetTo(newTheme);

            return View;
        }
    }
}
