// Stand-in for Xamarin.Insights (crash reporting): it reports nothing here.
using Android.Content;

namespace Xamarin
{
    public static class Insights
    {
        public static void Initialize(string apiKey, Context appContext, bool blockOnStartupCrashes)
        {
        }
    }
}
