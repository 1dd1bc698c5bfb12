using System;

namespace CyreNia.Common
{
    public static class Constants
    {
        /// <summary>
        /// Font asset used by the views the code builds itself; the same font Calligraphy applies
        /// to inflated views.
        /// </summary>
        public const string Fontpath = "fonts/DroidKufi-Regular.ttf";

        public const string NSTACK_APPID = "YOUR_NSTACK_APP_ID";

        public const string NSTACK_RESTKEY = "YOUR_NSTACK_REST_KEY";

        /// <summary>
        /// Set at start-up from the layout direction of the forced Arabic locale.
        /// </summary>
        public static bool IsRtl;

        /// <summary>
        /// Base address of the backend, ending in "/". Read from CYRENIA_SERVICE_URL each time it
        /// is asked for, so it can be set before the first request.
        /// </summary>
        public static string ServiceUrl
        {
            get
            {
                var url = Environment.GetEnvironmentVariable("CYRENIA_SERVICE_URL");
                if (string.IsNullOrWhiteSpace(url))
                {
                    url = "http://127.0.0.1:5080/";
                }
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// The registration page of the service, opened in the browser.
        /// </summary>
        public static string signUpUrl
        {
            get { return ServiceUrl + "signup"; }
        }
    }
}
