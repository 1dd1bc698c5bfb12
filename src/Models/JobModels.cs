using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// A list of jobs: the job search, the matched jobs and the member's applications.
    /// </summary>
    public class AppliedJobListRoot
    {
        public AppliedJobList AppliedJobListRootItem { get; set; }
    }

    public class AppliedJobList
    {
        public List<AppliedJob> Results { get; set; }
    }

    /// <summary>
    /// One job of a list. CompanyDetails and JobDetails are not sent with the list; the
    /// presenters fill them from the company and job detail batches.
    /// </summary>
    public class AppliedJob
    {
        public string jobPostId { get; set; }

        public string jobPostTitle { get; set; }

        public string employerId { get; set; }

        /// <summary>
        /// The job's publication date.
        /// </summary>
        public string PublicationStatus { get; set; }

        public string ApplicationID { get; set; }

        public string applicationStatus { get; set; }

        public string IndividualApplicationStatus { get; set; }

        /// <summary>
        /// "true" or "false".
        /// </summary>
        public string IndividualWatchlistStatus { get; set; }

        public string WatchListID { get; set; }

        /// <summary>
        /// Match score as a decimal number ("87.6"); the matched list reads matchScore, the search
        /// list MatchScore.
        /// </summary>
        public string matchScore { get; set; }

        public string MatchScore
        {
            get { return matchScore; }
        }

        public CompanyInfo CompanyDetails { get; set; }

        public JobDetail JobDetails { get; set; }
    }

    /// <summary>
    /// One part of the company batch (entity set CompanyInfoSet).
    /// </summary>
    public class CompanyInfoRoot
    {
        public CompanyObjectList companyObjectList { get; set; }
    }

    public class CompanyObjectList
    {
        public List<CompanyInfo> companyList { get; set; }
    }

    public class CompanyInfo
    {
        public string EmployerId { get; set; }

        public string EstablishmentName { get; set; }

        public string Country { get; set; }
    }

    /// <summary>
    /// The job detail batch: each property is filled by the batch part of the same name (the
    /// names of EnumGlobal.EnumAppliedJob); parts not asked for stay null.
    /// </summary>
    public class JobDetailBatchContainer
    {
        public JobDetailSetRoot JobDetailSet { get; set; }

        public JobDetailAttachmentsRoot JobDetailAttachments { get; set; }

        public JobDetailSkillsRoot JobDetailSkillsSet { get; set; }

        public JobDetailLanguagesRoot JobDetailLanguages { get; set; }

        public JobDetailLicensesRoot JobDetailLicenses { get; set; }

        public JobDetailTrainingRoot JobDetailTraining { get; set; }

        public IndividualApplicationDetailRoot IndividualApplicationDetail { get; set; }

        public CoverLettersRoot CoverLetters { get; set; }

        public AppliedJobNotesRoot AppliedJobNotes { get; set; }
    }

    /// <summary>
    /// Also one part of the job list batch (entity set JobDetailSet).
    /// </summary>
    public class JobDetailSetRoot
    {
        public JobDetailSetList jobDetailSet { get; set; }
    }

    public class JobDetailSetList
    {
        public List<JobDetail> JobDetailList { get; set; }
    }

    /// <summary>
    /// A job post. Codes (CompanyIndustry, Experience, Salaryfrom, SalaryTo, the colon-separated
    /// Benefits and ApplicationRequirement) are shown through the code lists; dates are the
    /// server's date strings.
    /// </summary>
    public class JobDetail
    {
        public string JobPostId { get; set; }

        public string JobPostTitle { get; set; }

        public string CompanyName { get; set; }

        public CompanyLocation CompanyLocation { get; set; }

        public string StartDate { get; set; }

        public string PublicationEndDate { get; set; }

        public string JobDescription { get; set; }

        public string JobType { get; set; }

        public string Status { get; set; }

        public string Occupations { get; set; }

        public string OpenPositions { get; set; }

        public string FilledPosition { get; set; }

        public string CompanyIndustry { get; set; }

        public string Experience { get; set; }

        public string Education { get; set; }

        /// <summary>
        /// The specialisation levels are member names of the specialisation enums (MAJI_1...).
        /// </summary>
        public string SpecializationMajorFirstLevelType { get; set; }

        public string SpecializationMajorSecondLevelType { get; set; }

        public string SpecializationMajorThirdLevelType { get; set; }

        public string Benefits { get; set; }

        public string OtherBenefits { get; set; }

        public string Salaryfrom { get; set; }

        public string SalaryTo { get; set; }

        public string ApplicationRequirement { get; set; }

        public string SurveyUrl { get; set; }

        public string WorkTime { get; set; }

        public string Shifttype { get; set; }

        public string Teleworking { get; set; }

        public string Mobility { get; set; }

        public ContactPersonInd ContactPersonInd { get; set; }
    }

    public class CompanyLocation
    {
        public string StreetNameAndNo { get; set; }

        public string City { get; set; }

        public string RegionName { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// Decimal degrees as text ("24.7136").
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }
    }

    public class ContactPersonInd
    {
        public string Name { get; set; }

        public string Email { get; set; }
    }

    public class JobDetailAttachmentsRoot
    {
        public JobDetailAttachmentList jobDetailAttachmentsSet { get; set; }
    }

    public class JobDetailAttachmentList
    {
        public List<JobDetailAttachment> jobDetailAttachments { get; set; }
    }

    public class JobDetailAttachment
    {
        public string Name { get; set; }

        public string Link { get; set; }
    }

    public class JobDetailSkillsRoot
    {
        public JobDetailSkillList jobDetailSkillsSet { get; set; }
    }

    public class JobDetailSkillList
    {
        public List<JobDetailSkill> jobDetailSkills { get; set; }
    }

    /// <summary>
    /// Value is the level: BEG, INT or ADV.
    /// </summary>
    public class JobDetailSkill
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class JobDetailLanguagesRoot
    {
        public JobDetailLanguageList jobDetailLanguageSet { get; set; }
    }

    public class JobDetailLanguageList
    {
        public List<JobDetailLanguage> results { get; set; }
    }

    /// <summary>
    /// Name is a code of the LANG list; ProficiencyLevel is BEG, INT or ADV.
    /// </summary>
    public class JobDetailLanguage
    {
        public string Name { get; set; }

        public string ProficiencyLevel { get; set; }
    }

    public class JobDetailLicensesRoot
    {
        public JobDetailLicenseList jobDetailLicensesSet { get; set; }
    }

    public class JobDetailLicenseList
    {
        public List<JobDetailLicense> jobDetailLicenses { get; set; }
    }

    /// <summary>
    /// Havelicense is "TRUE" (beneficial) or "FALSE" (essential).
    /// </summary>
    public class JobDetailLicense
    {
        public string Name { get; set; }

        public string Havelicense { get; set; }
    }

    public class JobDetailTrainingRoot
    {
        public JobDetailTrainingList jobDetailTrainingSet { get; set; }
    }

    public class JobDetailTrainingList
    {
        public List<JobDetailTrainingItem> jobDetailTraining { get; set; }
    }

    /// <summary>
    /// Value is "TRUE" (beneficial) or "FALSE" (essential).
    /// </summary>
    public class JobDetailTrainingItem
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class IndividualApplicationDetailRoot
    {
        public IndividualApplicationDetailList IndividualApplicationDetailList { get; set; }
    }

    public class IndividualApplicationDetailList
    {
        public List<IndividualApplicationDetail> IndividualApplicationDetail { get; set; }
    }

    public class IndividualApplicationDetail
    {
        public string ApplicationID { get; set; }

        /// <summary>
        /// The status text; ApplicationStatusCode is its code (CLDINTV, INTVSCH...).
        /// </summary>
        public string ApplicationStatus { get; set; }

        public string ApplicationStatusCode { get; set; }
    }

    public class CoverLettersRoot
    {
        public CoverLettersList coverLettersList { get; set; }
    }

    public class CoverLettersList
    {
        public List<CoverLetters> coverLetter { get; set; }
    }

    public class CoverLetters
    {
        public string CoverLetterTitle { get; set; }

        public string CoverLetterField { get; set; }
    }

    public class AppliedJobNotesRoot
    {
        public AppliedJobNotesList appliedJobNotesList { get; set; }
    }

    public class AppliedJobNotesList
    {
        public List<AppliedJobNotes> appliedJobNotes { get; set; }
    }

    public class AppliedJobNotes
    {
        public string Message { get; set; }
    }

    public class InterviewRoot
    {
        public InterviewDetails InterviewDetails { get; set; }
    }

    public class InterviewDetails
    {
        public string InterviewDate { get; set; }
    }

    /// <summary>
    /// An application to a job: sent first with ApplicationID "0", which creates it and answers
    /// its id, then again with that id, which submits it.
    /// </summary>
    public class ApplyJob
    {
        public IndividualApplicationDetails IndividualApplicationDetails { get; set; }
    }

    public class IndividualApplicationDetails
    {
        public string JobPostId { get; set; }

        public string ApplicationID { get; set; }

        public string EmployerId { get; set; }
    }

    public class ApplyJobRoot
    {
        public ApplyJobList ApplyJobList { get; set; }
    }

    public class ApplyJobList
    {
        public List<ApplyJobItem> ApplyJob { get; set; }
    }

    /// <summary>
    /// Code 0 when the step was done.
    /// </summary>
    public class ApplyJobItem
    {
        public int Code { get; set; }

        public string IndividualApplicationId { get; set; }
    }

    public class AddToWatchList
    {
        public IndividualWatchListEntryDto individualWatchListEntryDto { get; set; }
    }

    public class IndividualWatchListEntryDto
    {
        public JobDetailsDto jobDetailsDto { get; set; } = new JobDetailsDto();
    }

    public class AddToWatchListRoot
    {
        public AddToWatchListResult AddToWatchListResult { get; set; }
    }

    public class AddToWatchListResult
    {
        public List<AddToWatchListItem> AddToWatchList { get; set; }
    }

    /// <summary>
    /// code 0 when the job was added.
    /// </summary>
    public class AddToWatchListItem
    {
        public int code { get; set; }

        public string watchListId { get; set; }
    }

    /// <summary>
    /// A job on the watch list (jobId is what an addition sends).
    /// </summary>
    public class JobDetailsDto
    {
        public string jobId { get; set; }

        public string jobPostId { get; set; }

        public string jobTitle { get; set; }

        public string employerId { get; set; }

        public string ApplicationID { get; set; }

        public string IndividualApplicationStatus { get; set; }

        public string watchListId { get; set; }

        public string insertedDate { get; set; }

        public string matchScore { get; set; }

        public CompanyInfo CompanyDetails { get; set; }
    }
}
