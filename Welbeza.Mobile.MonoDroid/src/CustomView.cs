/*
 * Gives activity views a common look: the shared gradient background plus padding sized from the
 * screen. It also prepares list activities with filtering, fast scroll, an optional context menu
 * and an optional empty-list label. The static Pad property holds the padding from the most recent
 * AddViewPadding call, so every call overwrites it for all readers.
 */
using System;
using System.Linq;
using System.Text;
using Android.Views;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Widget;

namespace Welbeza.Mobile.MonoDroid
{
	public class CustomView
	{
		public const int IdUnknown = -1;
		public const double DefaultPercentage = 0.05;
		/// <summary>
		/// Last padding in pixels computed by AddViewPadding; 0 until the first call.
		/// </summary>
		public static int Pad { get; private set; }
		

		public static void InitializeView(Activity context, View view, double perc = DefaultPercentage, bool padding = true)
		{
		    GraphicUtils.AddGradientBackground(view);

		    if (padding)
		    {
		        AddViewPadding(context, view, perc);
		    }
		}

	    public static int AddViewPadding(Activity context, View view, double perc = DefaultPercentage)
	    {
	        // Takes perc of the smaller screen dimension. For example, a 480x800 display with 0.05
	        // gives min(24, 40) = 24 pixels on every side.
	        Pad = (int) Math.Min((context.WindowManager.DefaultDisplay.Width*perc),
	            (context.WindowManager.DefaultDisplay.Height*perc));
	        view.SetPadding(Pad, Pad, Pad, Pad);
	        return Pad;
	    }

	    public static void InitializeListView(ListActivity context, View layout,
				bool hasContextMenu = false, int emptyTextId = IdUnknown, 
					double perc = DefaultPercentage, bool addPaddingToLayout = true)
	    {
            GraphicUtils.AddGradientBackground(layout);
	        
			// Padding goes on the outer layout or on the ListView itself, never both.
			if (addPaddingToLayout)
			{
				AddViewPadding(context, layout, perc);
			}
			else
			{
				AddViewPadding(context, context.ListView, perc);
			}
            context.ListView.TextFilterEnabled = true;
            context.ListView.FastScrollEnabled = true;

            if (hasContextMenu)
            {
                context.RegisterForContextMenu(context.ListView);
            }

            // An empty-list label is only added when a string resource id is given.
            if (emptyTextId != IdUnknown)
            {
                AddEmptyListView(context, emptyTextId, true);
            }
	    }

        public static void AddEmptyListView(ListActivity context, int emptyText, bool setListViewEmptyView = false)
        {
            
            TextView emptyView = new TextView(context);
            // Android's standard empty id, which list activities look for as the empty view.
            emptyView.Id = Android.Resource.Id.Empty;
            emptyView.Text = context.GetString(emptyText);
            emptyView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
            // Starts hidden; once set as the ListView's EmptyView, the list toggles its
            // visibility.
            emptyView.Visibility = ViewStates.Gone;
			((ViewGroup) context.ListView.Parent).AddView(emptyView);
			// Also applies the gradient and padding to the label, which resets Pad.
			InitializeView(context, emptyView);

            if (setListViewEmptyView)
            {
                context.ListView.EmptyView = emptyView;
            }
        }

        public static bool IsTablet(Context context)
        {
            // Masks out the size bits of the screen layout; large and extra-large screens count as
            // tablets.
            return (context.Resources.Configuration.ScreenLayout & ScreenLayout.SizeMask)
                >= ScreenLayout.SizeLarge;
        }
	}
}
