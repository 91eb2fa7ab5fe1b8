/*
 * Supplies a two-page tab pager with one page of trips and one of messages, each tab drawn as an
 * icon on a selector background. The icon array sets both the page count and each tab's image. The
 * array, GetItem and GetCustomTabView must therefore stay in step by position.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using com.refractored;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    public class MainTabAdapter : FragmentPagerAdapter, ICustomTabProvider
    {
        /// <summary>
        /// Index order matches page order, and the array's length is the page count.
        /// </summary>
        readonly int[] _icons = {
            Resource.Drawable.tab_trips,
            Resource.Drawable.tab_messages
        };

        public MainTabAdapter(FragmentManager fm)
            : base(fm)
        { }

        public override int Count
        {
            get { return _icons.Length; }
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
            {
                return TripsFragment.NewInstance(position);
            }
            else
            {
                return MessagesFragment.NewInstance(position);
            }
        }

        public View GetCustomTabView(ViewGroup parent, int position)
        {
			var layout = (LinearLayout) LayoutInflater.From (Android.App.Application.Context).Inflate (Resource.Layout.CustomTab, parent, false);
			var icon = layout.FindViewById<ImageView>(Resource.Id.icon);
			icon.SetImageResource (_icons[position]);
            layout.SetBackgroundResource(Resource.Drawable.tab_selector);
			return layout;
        }
    }
}
