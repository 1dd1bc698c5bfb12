/*
 * Flips a view state: Visible becomes Gone, and both Gone and Invisible become Visible.
 */
using Android.Views;

namespace CyreNia.Droid.Helpers
{
	public static class VisibilityHelper
	{
		public static ViewStates Invert(ViewStates state)
		{
			if (state == ViewStates.Visible)
			{
				return ViewStates.Gone;
			}
			else
			{
				return ViewStates.Visible;
			}
		}
	}
}
