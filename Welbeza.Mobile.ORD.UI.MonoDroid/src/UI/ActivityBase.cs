/*
 * Base activity for the app's screens. After normal creation it replaces the activity theme with a
 * flat dark style, picking the compat variant below Lollipop. On every resume it registers the
 * connection change listener with this activity.
 */
#region

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Support.V7.App;
using Welbeza.Mobile.ORD.UI.MonoDroid.Services;

#endregion

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Activity(Label = "ActivityTemplate")]
    public class ActivityBase : AppCompatActivity 
    {
        protected override void OnCreate(Bundle bundle) 
        {
            base.OnCreate(bundle);

          SetThemeDependingOnSdk();
        }

        private void SetThemeDependingOnSdk()
        {
            var newTheme = this.Resources.NewTheme();
            newTheme.ApplyStyle(Build.VERSION.SdkInt < BuildVersionCodes.Lollipop ? Resource.Style.AppThemeCompatFlatDark : Resource.Style.AppThemeFlatDark, true);
            this.Theme.SetTo(newTheme);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ConnectionChangedListener.Register(this);
        }
    }
}
