using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// The member's personal details and preferences (the first part of the profile batch).
    /// </summary>
    public class ProfileBatchDetail
    {
        public ProfileBatchDetailList ProfileBatchDetailList { get; set; }
    }

    public class ProfileBatchDetailList
    {
        public List<ProfileBatchDetailItem> ProfileBatchDetailSet { get; set; }
    }

    public class ProfileBatchDetailItem
    {
        public GetIndividualProfileDetailsResponse GetIndividualProfileDetailsResponse { get; set; }
    }

    public class GetIndividualProfileDetailsResponse
    {
        public IndividualPersonalDetails IndividualPersonalDetails { get; set; }

        public IndividualGeneralPreferences IndividualGeneralPreferences { get; set; }

        public ListOfEmploymentPreferences ListOfEmploymentPreferences { get; set; }
    }

    /// <summary>
    /// Gender is the number of an EnumGlobal.Gender value as text; IndividualDob a date string.
    /// </summary>
    public class IndividualPersonalDetails
    {
        public string NesIndividualId { get; set; }

        public string IndividualFirstName { get; set; }

        public string IndividualSecondName { get; set; }

        public string IndividualThirdName { get; set; }

        public string IndividualLastName { get; set; }

        public string IndividualDob { get; set; }

        public string Gender { get; set; }

        public string MaritalStatus { get; set; }

        public string MobileNumber { get; set; }

        public string EmailId { get; set; }

        public Address Address { get; set; }
    }

    public class Address
    {
        public string BuildingNumber { get; set; }

        public string StreetName { get; set; }

        public string District { get; set; }

        public string City { get; set; }

        public string PostalCode { get; set; }
    }

    /// <summary>
    /// ProfilePercentage is a whole number as text ("80").
    /// </summary>
    public class IndividualGeneralPreferences
    {
        public string ProfileTitle { get; set; }

        public string ProfilePercentage { get; set; }

        public string IsActivelySearching { get; set; }

        public string ShiftTypeId { get; set; }

        public string AboutMe { get; set; }

        public string HaveLicense { get; set; }

        public string DrivingLicenseCategoryId { get; set; }
    }

    public class ListOfEmploymentPreferences
    {
        public EmploymentPreference EmploymentPreference { get; set; }
    }

    public class EmploymentPreference
    {
        public string TeleworkingId { get; set; }
    }

    /// <summary>
    /// The other parts of the profile batch, by part number: 2 education, 3 driving licences,
    /// 4 work experience, 5 references, 6 skills, 7 training.
    /// </summary>
    public class ProfileBatchDetailContainer
    {
        public ProfileBatchDetailResult ProfileBatchDetail_2 { get; set; }

        public ProfileBatchDetailResult ProfileBatchDetail_3 { get; set; }

        public ProfileBatchDetailResult ProfileBatchDetail_4 { get; set; }

        public ProfileBatchDetailResult ProfileBatchDetail_5 { get; set; }

        public ProfileBatchDetailResult ProfileBatchDetail_6 { get; set; }

        public ProfileBatchDetailResult ProfileBatchDetail_7 { get; set; }
    }

    public class ProfileBatchDetailResult
    {
        public ProfileBatchDetailResultSet ProfileBatchDetailResultSet { get; set; }
    }

    /// <summary>
    /// The rows of one part, each a set of named values (the fields differ from part to part).
    /// </summary>
    public class ProfileBatchDetailResultSet
    {
        public List<Dictionary<string, string>> results { get; set; }
    }
}
