/*
 * Plain data classes: catalogue programmes, the member's status per programme, and the programme
 * application form.
 */
using System.Collections.Generic;

namespace CyreNia.Models
{
    public class ProgramsRoot
    {
        public List<Program> Programs { get; set; }
    }

    public class Program
    {
        /// <summary>
        /// ProgramId is an int here but a string in ProgramStatusItem, so matching a status to its
        /// programme needs a conversion.
        /// </summary>
        public int ProgramId { get; set; }

        public string Code { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string WhyThisProgram { get; set; }

        public string HowToRegister { get; set; }

        public string ProgramRequirements { get; set; }

        public string WhoCanBenefit { get; set; }
    }

    /// <summary>
    /// The member's status for each programme he has one for.
    /// </summary>
    public class ProgramStatusRoot
    {
        public ProgramStatusList programList { get; set; }
    }

    public class ProgramStatusList
    {
        public List<ProgramStatusItem> programs { get; set; }
    }

    /// <summary>
    /// Status is the number of an EnumGlobal.ProgramStatus value, as text.
    /// </summary>
    public class ProgramStatusItem
    {
        public string ProgramId { get; set; }

        public string Status { get; set; }
    }

    /// <summary>
    /// An application to a programme; the amounts are the form's texts.
    /// </summary>
    public class ApplyProgram
    {
        /// <summary>
        /// This one is spelled ProgramID and typed int, unlike the string ProgramId in
        /// ProgramStatusItem.
        /// </summary>
        public int ProgramID { get; set; }

        public string Locale { get; set; }

        public bool TermsConditionFlag { get; set; }

        /// <summary>
        /// The acceptance is two fields: a bool flag and the accepted terms id as text.
        /// </summary>
        public string TermsConditionID { get; set; }

        public string BankAccountNo { get; set; }

        public string RelativePhoneNumber { get; set; }

        public bool HavePrimaryInternetAccess { get; set; }

        /// <summary>
        /// The income amounts are raw strings with no parsing or checks in this class.
        /// </summary>
        public string RentFromFixedMovableAssests { get; set; }

        public string SharesDividends { get; set; }

        public string CourtOrderOrPayments { get; set; }

        public string OtherGovernmentIncome { get; set; }

        public string OtherIncome { get; set; }

        public string AmountRecievedFromSocialSecurity { get; set; }

        public string AmountRecievedFromGosiOrPPA { get; set; }

        /// <summary>
        /// TotalMonthlyIncome is a field of its own and is not worked out from the amounts above.
        /// </summary>
        public string TotalMonthlyIncome { get; set; }
    }
}
