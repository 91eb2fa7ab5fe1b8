// Stand-in for the Android support libraries (v4 and v7) on the phone stand-in.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager supportFragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this)); }
        }

        internal IEnumerable<Fragment> Fragments
        {
            get { return supportFragmentManager == null ? new Fragment[0] : supportFragmentManager.Added; }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            Activity = activity;
        }

        internal FragmentActivity Activity { get; private set; }

        /// <summary>Attaches the fragment to the activity and creates its view.</summary>
        internal Android.Views.View Add(Fragment fragment, ViewGroup container)
        {
            fragment.Activity = Activity;
            Added.Add(fragment);
            // Arguments is passed to OnCreate as the saved state, whereas Android passes the saved
            // instance state, which is null on a first creation, and leaves arguments to be read
            // from Arguments.
            fragment.OnCreate(fragment.Arguments);
            fragment.View = fragment.OnCreateView(LayoutInflater.From(Activity), container, null);
            return fragment.View;
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public Android.Views.View View { get; internal set; }

        public Context Context
        {
            get { return Activity; }
        }

        public Android.Content.Res.Resources Resources
        {
            get { return Activity.Resources; }
        }

        public string GetString(int resId)
        {
            return Activity.GetString(resId);
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
    }

    /// <summary>Each page is a fragment, added when the pager takes the adapter.</summary>
    public abstract class FragmentPagerAdapter : PagerAdapter
    {
        protected FragmentPagerAdapter(FragmentManager fm)
        {
            FragmentManager = fm;
        }

        internal FragmentManager FragmentManager { get; private set; }

        public abstract Fragment GetItem(int position);
    }
}

namespace Android.Support.V4.View
{
    using Android.Support.V4.App;

    /// <summary>Shows the view of its current page.</summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter adapter;
        private int currentItem;

        public ViewPager(Context context) : base(context)
        {
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        internal event Action<int> PageSelected;

        public int PageMargin { get; set; }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                RemoveAllViews();
                var fragments = value as FragmentPagerAdapter;
                // Every page's fragment is created and its view added as soon as the adapter is
                // set, whereas the support ViewPager creates pages lazily, keeping only the
                // current page and one neighbour on each side by default.
                for (int i = 0; fragments != null && i < fragments.Count; i++)
                    AddView(fragments.FragmentManager.Add(fragments.GetItem(i), this) ?? new Android.Views.View(Context));
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
            set
            {
                // Any value is stored without clamping to the adapter's count, unlike the support
                // ViewPager, which clamps it; an index with no page leaves nothing shown.
                if (currentItem == value)
                    return;
                currentItem = value;
                var handler = PageSelected;
                if (handler != null)
                    handler(value);
            }
        }

        internal override IEnumerable<Android.Views.View> ShownChildren()
        {
            var page = GetChildAt(currentItem);
            return page == null ? new Android.Views.View[0] : new[] { page };
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id)
        {
            return Android.Graphics.Drawables.Drawable.FromResource(id);
        }

        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id)
        {
            return new Android.Content.Res.ColorStateList(id);
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        public bool HomeButtonEnabled { get; private set; }
        public bool DisplayShowTitleEnabled { get; private set; } = true;

        public void SetHomeButtonEnabled(bool enabled)
        {
            HomeButtonEnabled = enabled;
        }

        public void SetDisplayShowTitleEnabled(bool showTitle)
        {
            DisplayShowTitleEnabled = showTitle;
        }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            // The toolbar argument is ignored and a fresh action bar is made, whereas AppCompat
            // makes that toolbar act as the activity's action bar.
            SupportActionBar = new ActionBar();
        }
    }
}
