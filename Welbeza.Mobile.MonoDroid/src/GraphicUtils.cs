
/*
 * Holds the app's shared colors: a diagonal gradient background applied to views by CustomView, a
 * flat light background and the matching text color.
 */
namespace Welbeza.Mobile.MonoDroid
{
	using Android.Content;
	using Android.Graphics;
	using Android.Graphics.Drawables;
	using Android.Views;

	public class GraphicUtils
	{
		public static void AddGradientBackground(View view)
		{
			// Six gradient stops, all one color except the fifth, which puts a single lighter band
			// near the top-right end.
			var colors = new int[] { 
							Color.ParseColor("#40628F"),
							Color.ParseColor("#40628F"),
							Color.ParseColor("#40628F"),
							Color.ParseColor("#40628F"),
							Color.ParseColor("#8E99A9"),
							Color.ParseColor("#40628F"),
						     };

			// BlTr runs the stops from the bottom-left corner to the top-right.
			var gradient = new GradientDrawable(GradientDrawable.Orientation.BlTr, colors);
			
			view.SetBackgroundDrawable(gradient);
		}

		public static void AddBackground(View view)
		{
			view.SetBackgroundColor(Color.Argb(255, 229, 234, 240));
		}

		public static Color TextColor
		{
			get
			{
				// Same color as the gradient's main stops.
				return Color.ParseColor("#40628F");
			}
		}
	}
}
