/*
 * Toggles a LinearLayout between shown and collapsed and swaps an arrow icon to match.
 */
using Android.Widget;
using CyreNia.Droid.Helpers;

namespace CyreNia.Droid.Extensions
{
	public static class LinearLayoutExtension
	{
		public static void InvertVisibility(this LinearLayout linearLayout, ImageView arrowImage)
		{
			linearLayout.Visibility = VisibilityHelper.Invert(linearLayout.Visibility);
			// Checked after the toggle, so arrow_up marks a layout that just collapsed, and an
			// Invisible layout turns Visible with arrow_down.
			if (linearLayout.Visibility == Android.Views.ViewStates.Gone)
			{
				arrowImage.SetImageResource(Resource.Drawable.arrow_up);
			}
			else
			{
				arrowImage.SetImageResource(Resource.Drawable.arrow_down);
			}
		}
	}
}
