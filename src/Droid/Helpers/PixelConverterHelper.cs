/*
 * Converts between pixels and density-independent pixels by the display's density factor.
 */
using Android.Util;

namespace CyreNia.Droid.Helpers
{
	public static class PixelConverterHelper
	{
		public static int ConvertPixelsToDp(float pixelValue, DisplayMetrics displayMetrics)
		{
			float dp = pixelValue / (displayMetrics.Density);
			// The cast drops the fraction: 100 px at density 3 gives 33.33, returned as 33.
			return (int)dp;
		}

		public static int ConvertDpToPixels(float dp, DisplayMetrics displayMetrics)
		{
			float px = dp * (displayMetrics.Density);
			return (int)px;
		}
	}
}
