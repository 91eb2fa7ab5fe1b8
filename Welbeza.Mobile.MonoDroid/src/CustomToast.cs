/*
 * Shows a toast with a custom look: red message text on a white, padded vertical LinearLayout. It
 * is positioned by the caller's gravity and offsets.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace Welbeza.Mobile.MonoDroid
{
	public class CustomToast
	{
		//create and show a toast
		public static void ShowToast(Activity act, string message, int xOffset, int yOffset, GravityFlags gravityFlag)
		{
			Toast toast = new Toast(act);
			// The offsets are measured from the edge or edges that gravityFlag selects.
			toast.SetGravity(gravityFlag, xOffset, yOffset);
			LinearLayout linearLayout = new LinearLayout(act);
			linearLayout.Orientation = Orientation.Vertical;
			linearLayout.SetMinimumWidth(LinearLayout.LayoutParams.FillParent);
			linearLayout.SetMinimumHeight(LinearLayout.LayoutParams.WrapContent);
			linearLayout.SetBackgroundColor(Color.White);
			// Padding is in raw pixels: 30 left and right, 10 top and bottom.
			linearLayout.SetPadding(30, 10, 30, 10);
			TextView msgTextView = new TextView(act);
			msgTextView.SetMinimumWidth(LinearLayout.LayoutParams.FillParent);
			msgTextView.SetMinimumHeight(LinearLayout.LayoutParams.WrapContent);
			msgTextView.Text = message;
			msgTextView.SetTextColor(Color.Red);
			linearLayout.AddView(msgTextView);
			// Replacing the toast's view drops the default toast styling.
			toast.View = linearLayout;
			toast.Show();
		}
	}
}
