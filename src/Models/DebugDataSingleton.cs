namespace CyreNia.Models
{
    /// <summary>
    /// The signed-in user's session for the life of the process: filled at sign-in and read by
    /// the screens and the web client.
    /// </summary>
    public class DebugDataSingleton
    {
        static readonly DebugDataSingleton instance = new DebugDataSingleton();

        public static DebugDataSingleton Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Base64 of "user:password", sent as HTTP Basic on every request once signed in.
        /// </summary>
        public string BasicAuth { get; set; }

        public EnumGlobal.LoginMode LoginMode { get; set; }

        /// <summary>
        /// "0" for the shared guest account.
        /// </summary>
        public string NesIndividualID { get; set; }

        public string UserName { get; set; }

        public string UserMobileNumber { get; set; }

        public string RegistrationStatus { get; set; }

        public bool IsHafiz { get; set; }

        public bool IsPSORequired { get; set; }

        public string PSOObligationID { get; set; }

        /// <summary>
        /// Set when a request failed on the server's certificate; the sign-in screen then shows no
        /// error alert.
        /// </summary>
        public bool IsTrustFailure { get; set; }

        public string Employment_Pref_Location { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        /// <summary>
        /// The pending surveys the questionnaire walks, set where the obligations are loaded.
        /// </summary>
        public SurveyIterator PSOSurveyIterator { get; set; }

        public bool IsFirstSurvey { get; set; }

        public bool ComplaintsSectionCollapsed { get; set; }
    }
}
