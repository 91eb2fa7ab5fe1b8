// Stand-in for the PagerSlidingTabStrip component: one tab per page of its pager.
using Android.Content;
using Android.Support.V4.View;
using Android.Views;

namespace com.refractored
{
    public interface IOnTabReselectedListener
    {
        void OnTabReselected(int position);
    }

    public interface ICustomTabProvider
    {
        View GetCustomTabView(ViewGroup parent, int position);
    }

    public class PagerSlidingTabStrip : ViewGroup
    {
        private ViewPager pager;

        public PagerSlidingTabStrip(Context context) : base(context)
        {
        }

        public IOnTabReselectedListener OnTabReselectedListener { get; set; }
        public ViewPager.IOnPageChangeListener OnPageChangeListener { get; set; }

        public void SetViewPager(ViewPager pager)
        {
            this.pager = pager;
            RemoveAllViews();
            var provider = pager.Adapter as ICustomTabProvider;
            for (int i = 0; i < pager.Adapter.Count; i++)
                AddView(provider != null ? provider.GetCustomTabView(this, i) : new View(Context));
            pager.PageSelected += position =>
            {
                if (OnPageChangeListener != null)
                    OnPageChangeListener.OnPageSelected(position);
            };
        }

        /// <summary>A tap on a tab: its page is shown, or reselected when it is shown already.</summary>
        public void SelectTab(int position)
        {
            if (pager.CurrentItem == position)
            {
                if (OnTabReselectedListener != null)
                    OnTabReselectedListener.OnTabReselected(position);
                return;
            }
            pager.CurrentItem = position;
        }
    }
}
