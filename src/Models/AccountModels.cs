using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// The sign-in reply: who the user is and which steps his sign-in goes through.
    /// </summary>
    public class LoginRoot
    {
        /// <summary>
        /// "0" for the shared guest account.
        /// </summary>
        public string NesIndividualID { get; set; }

        public string UserName { get; set; }

        public string MobileNumber { get; set; }

        /// <summary>
        /// False when the member must first confirm a mobile number.
        /// </summary>
        public bool IsMobileVerified { get; set; }

        public bool IsHafiz { get; set; }

        public bool IsPSORequired { get; set; }

        public string PSOObligationID { get; set; }

        public string RegistrationStatus { get; set; }

        public string Employment_Pref_Location { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }
    }

    /// <summary>
    /// The reply to a mobile number or one-time code request: Code "0" when it was done,
    /// otherwise Message says why not.
    /// </summary>
    public class IndividualMobileRoot
    {
        public IndividualMobileList IndividualMobileList { get; set; }
    }

    public class IndividualMobileList
    {
        public List<IndividualMobileResult> results { get; set; }
    }

    public class IndividualMobileResult
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// The reply to a code request of the obligations (PSO) check; only its status is read.
    /// </summary>
    public class PSORoot
    {
    }
}
