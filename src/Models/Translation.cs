/*
 * The app's display texts form a two-level tree of strings. Translation holds one object per
 * section, and each section class is a flat set of string properties with no logic. Nothing is
 * computed, checked or defaulted here. A section or key missing from the source leaves its
 * property null, so readers must allow for null at either level.
 */
namespace CyreNia.Models
{
    /// <summary>
    /// The app's texts, one section a screen or area, as NStack (or the cached fallback.json)
    /// delivers them. Section and field names are the keys of the translation file.
    /// </summary>
    public class Translation
    {
        /// <summary>
        /// Every value is text, even keys that begin with "is". Code that uses one as a switch must
        /// parse the string itself, and a missing key gives null, not false.
        /// </summary>
        public AppsettingsTexts appsettings { get; set; }
        public ContactTexts contact { get; set; }
        /// <summary>
        /// The @ lets the keyword default serve as a name. The property is still called default, so
        /// it binds to that key and is read as translation.@default.
        /// </summary>
        public DefaultTexts @default { get; set; }
        public ForgotpasswordTexts forgotpassword { get; set; }
        public GlobalTexts @global { get; set; }
        public IntroTexts intro { get; set; }
        public MenuTexts menu { get; set; }
        public ProfileTexts profile { get; set; }
        public ProgramTexts program { get; set; }
        public QuestionaryTexts questionary { get; set; }
        public SearchguestTexts searchguest { get; set; }
        /// <summary>
        /// searchguest and searchmain are separate sections with their own types and nothing in
        /// common.
        /// </summary>
        public SearchmainTexts searchmain { get; set; }
        public SettingsTexts settings { get; set; }
        public SigninTexts signin { get; set; }
        public SigninotpTexts signinotp { get; set; }
        public TermsTexts terms { get; set; }
    }

    /// <summary>
    /// Like every section class, it sets no defaults, so a key absent from the source keeps null in
    /// its field.
    /// </summary>
    public class AppsettingsTexts
    {
        public string isjobcommitmentprogramapplydisabled { get; set; }
        public string ismaintenance { get; set; }
        public string issalaryhidden { get; set; }
        public string maintenancemessage { get; set; }
        public string maintenancetitle { get; set; }
    }

    public class ContactTexts
    {
        public string footerText { get; set; }
        /// <summary>
        /// A title key appears in several sections (contact, profile, program, questionary,
        /// searchmain, settings, signin). Each is an independent value.
        /// </summary>
        public string title { get; set; }
    }

    public class DefaultTexts
    {
        public string arabic { get; set; }
        public string cancel { get; set; }
    }

    public class ForgotpasswordTexts
    {
        /// <summary>
        /// This section object is unrelated to the string field of the same name in GlobalTexts.
        /// </summary>
        public string sendButton { get; set; }
    }

    /// <summary>
    /// The largest section keeps texts for many screens in one flat class. Its keys share prefixes
    /// such as applyprog, filter, jobdetails, msg, profile and question rather than using nested
    /// types. Properties run in alphabetical key order, ignoring case. The order has no effect on
    /// binding.
    /// </summary>
    public class GlobalTexts
    {
        public string appdetailscoverLetterHeader { get; set; }
        public string appdetailsNotesHeader { get; set; }
        public string applicationcardposteddatetitle { get; set; }
        public string applicationcoverletternotavailablemessage { get; set; }
        public string applicationdescripunavailablemessage { get; set; }
        public string applicationnotesunavailablemessage { get; set; }
        public string applyprogadd { get; set; }
        public string applyprogbank { get; set; }
        public string applyprogcontact { get; set; }
        public string applyprogcourt { get; set; }
        public string applyprogdescription { get; set; }
        public string applyprogextraphone { get; set; }
        public string applyproggosi { get; set; }
        public string applyproggov { get; set; }
        public string applyprogiban { get; set; }
        public string applyprogibanconditions { get; set; }
        /// <summary>
        /// applyprogiban and applyprogibanSA are two keys with two independent texts.
        /// </summary>
        public string applyprogibanSA { get; set; }
        public string applyprogincome { get; set; }
        public string applyproginternet { get; set; }
        public string applyprogother { get; set; }
        public string applyprogrent { get; set; }
        public string applyprogshare { get; set; }
        public string applyprogsocial { get; set; }
        public string applyprogsubmit { get; set; }
        public string applyprogtitle { get; set; }
        public string applyprogtotal { get; set; }
        public string badrequestloginmessage { get; set; }
        public string beneficial { get; set; }
        public string btnTextApplyProgramCancel { get; set; }
        public string btnTextApplyProgramSubmit { get; set; }
        public string cardviewCollapseAll { get; set; }
        public string cardviewExpandAll { get; set; }
        public string complaintscardclosedon { get; set; }
        public string complaintscardcomplaintid { get; set; }
        public string complaintscardcreatedon { get; set; }
        public string complaintscardstatus { get; set; }
        public string currency { get; set; }
        public string essential { get; set; }
        public string filteragr { get; set; }
        public string filterany { get; set; }
        public string filterapply { get; set; }
        public string filterart { get; set; }
        public string filterbach { get; set; }
        public string filterbuss { get; set; }
        public string filtercontract { get; set; }
        public string filterday { get; set; }
        public string filterdoc { get; set; }
        public string filteredu { get; set; }
        public string filtereducation { get; set; }
        public string filterele { get; set; }
        /// <summary>
        /// filterele1 is a key of its own beside filterele, and the suffix creates no link between
        /// them. The same holds for filtersocial1 and jobdetailsbenefitsotherbenefits1.
        /// </summary>
        public string filterele1 { get; set; }
        public string filtereng { get; set; }
        public string filterfemale { get; set; }
        public string filterfull { get; set; }
        public string filtergender { get; set; }
        public string filterhealth { get; set; }
        public string filterhigh { get; set; }
        public string filterict { get; set; }
        public string filterintern { get; set; }
        public string filtermale { get; set; }
        public string filtermast { get; set; }
        public string filtermini { get; set; }
        public string filternat { get; set; }
        public string filternight { get; set; }
        public string filterpart { get; set; }
        public string filterpermanent { get; set; }
        public string filtersalary { get; set; }
        public string filtersalarysubheadertext { get; set; }
        public string filtershift { get; set; }
        public string filtersocial1 { get; set; }
        public string filterspec { get; set; }
        public string filterstartdate { get; set; }
        public string filterstartdatevalue { get; set; }
        public string filtersummer { get; set; }
        public string filtertele { get; set; }
        public string filtertitle { get; set; }
        public string filtertravel { get; set; }
        public string filtertwo { get; set; }
        public string filtertype { get; set; }
        public string filterworktype { get; set; }
        /// <summary>
        /// This string field shares its name with the forgotpassword section object on Translation,
        /// but the two are unrelated members.
        /// </summary>
        public string forgotpassword { get; set; }
        public string forgotpasswordinput { get; set; }
        public string forgotpasswordmessage { get; set; }
        public string forgotpasswordtitle { get; set; }
        public string guestsearcherrormsg { get; set; }
        public string guestsearcherrortitle { get; set; }
        /// <summary>
        /// Unlike most of its neighbours, this key begins with a capital letter, and the property
        /// name keeps that case.
        /// </summary>
        public string InfoMobileVerification { get; set; }
        public string invalidloginmessage { get; set; }
        public string jobapplicationcardviewTitleTextView { get; set; }
        public string jobapplicationStatusTitle { get; set; }
        public string jobCompanyTitleTextView { get; set; }
        public string jobdetailsapplicationstatustext { get; set; }
        public string jobdetailsattachmentsheadertext { get; set; }
        public string jobdetailsbenefitsbonusavailability { get; set; }
        public string jobdetailsbenefitsotherbenefits { get; set; }
        public string jobdetailsbenefitsotherbenefits1 { get; set; }
        public string jobdetailsbenefitssalaryfrom { get; set; }
        public string jobdetailsbenefitssalaryto { get; set; }
        public string jobdetailscardviewbenefitsheadertext { get; set; }
        public string jobdetailscontactheadertext { get; set; }
        public string jobdetailsdescriptionjobdetailstext { get; set; }
        public string jobdetailsdesiredstartdatetext { get; set; }
        public string jobdetailsfilledpositiontext { get; set; }
        public string jobdetailsgeneralheadertext { get; set; }
        public string jobdetailsjobpostidtext { get; set; }
        public string jobdetailsjobtypetext { get; set; }
        public string jobdetailsLanguageHeader { get; set; }
        public string jobdetailsLicensesHeader { get; set; }
        public string jobdetailslocationaddresstext { get; set; }
        public string jobdetailslocationfootertext { get; set; }
        public string jobdetailslocationheadertext { get; set; }
        public string jobdetailslocationmobilitytext { get; set; }
        public string jobdetailslocationshifttypetext { get; set; }
        public string jobdetailslocationteleworkingtext { get; set; }
        public string jobdetailslocationworktimetext { get; set; }
        public string jobdetailsmethodheadertext { get; set; }
        public string jobdetailsmethodrequirementtext { get; set; }
        public string jobdetailsmethodsurveytext { get; set; }
        public string jobdetailsminexptext { get; set; }
        public string jobdetailsoccupationtext { get; set; }
        public string jobdetailsopenpositiontext { get; set; }
        public string jobdetailsoublicationstartdatetext { get; set; }
        public string jobdetailsqualificationseducationtext { get; set; }
        public string jobdetailsqualificationsheadertext { get; set; }
        public string jobdetailsqualificationsspecialisationtext { get; set; }
        public string jobdetailssectortext { get; set; }
        public string jobdetailsSkillHeader { get; set; }
        public string jobdetailsTrainingHeader { get; set; }
        public string jobLocationTitleTextView { get; set; }
        public string jobpostreadmorebuttontext { get; set; }
        public string jobsmatchedjobs { get; set; }
        public string jobStatusTitleView { get; set; }
        public string jobswatchlist { get; set; }
        public string loadingtext { get; set; }
        public string logout { get; set; }
        public string mainannouncements { get; set; }
        public string mainappliedjobs { get; set; }
        public string mainmyprograms { get; set; }
        public string matchedjobStatus { get; set; }
        public string matchmatchScoreText { get; set; }
        public string month { get; set; }
        public string msgApplyJobcontactButton { get; set; }
        public string msgApplyJobSubmitButton { get; set; }
        public string msgApplyJobSubmitFailure { get; set; }
        public string msgApplyJobSubmitSuccess { get; set; }
        public string msgApplyProgramAlert { get; set; }
        public string msgApplyProgramSubmitFailure { get; set; }
        public string msgApplyProgramSubmitSuccess { get; set; }
        public string msgCommonRequiredField { get; set; }
        public string msgCommonRequiredWithoutField { get; set; }
        public string msgfeedbackrequestSubmitSuccess { get; set; }
        /// <summary>
        /// msgibanaccountlength and msgmobilelength hold message texts only. No length is stored or
        /// checked in this class.
        /// </summary>
        public string msgibanaccountlength { get; set; }
        public string msgIncomeRequiredField { get; set; }
        public string msginvalidotp { get; set; }
        public string msgmobilelength { get; set; }
        public string msgMobileRequired { get; set; }
        public string msgMobileVerificationFailed { get; set; }
        /// <summary>
        /// msgMoneyValid and msgNumberValid are only the texts shown; any validation happens
        /// elsewhere.
        /// </summary>
        public string msgMoneyValid { get; set; }
        public string msgNumberValid { get; set; }
        public string msgRequestFeedbackButton { get; set; }
        public string msgwaitfornextotp { get; set; }
        public string no { get; set; }
        public string nojobdataavailable { get; set; }
        public string nokeywordtyped { get; set; }
        public string ok { get; set; }
        public string profileAboutMe { get; set; }
        public string profileAddress { get; set; }
        public string profileCity { get; set; }
        public string profileDateofBirth { get; set; }
        public string profileEmail { get; set; }
        public string profileLookingforJob { get; set; }
        public string profileMaritalStatus { get; set; }
        public string profileMobile { get; set; }
        public string profileProfile { get; set; }
        /// <summary>
        /// These profile-prefixed keys in GlobalTexts are separate from the ProfileTexts section,
        /// so changing one does not change the other.
        /// </summary>
        public string profileprofileCompleteness { get; set; }
        public string profileShiftType { get; set; }
        public string profileTeleworking { get; set; }
        public string programcalculatordescription { get; set; }
        public string programcalculatorpaymentamounttitle { get; set; }
        public string programcalculatorpaymenttitle { get; set; }
        /// <summary>
        /// The range message is text only. No bounds are held in this class.
        /// </summary>
        public string programcalculatorrangevalidationmsg { get; set; }
        public string programcalculatorsalaryhint { get; set; }
        public string programcalculatortitle { get; set; }
        public string questionInfoLeastImp { get; set; }
        public string questionInfoMostImp { get; set; }
        public string questionInfoRank { get; set; }
        public string questionInfoRankTitle { get; set; }
        public string questionInfoSelect { get; set; }
        /// <summary>
        /// The question keys are separate from QuestionaryTexts, so the questionnaire's texts are
        /// split across two sections.
        /// </summary>
        public string questionRankWarning { get; set; }
        public string resetpasswordfailuremessage { get; set; }
        public string seachkeywordhinttext { get; set; }
        public string seachlocationhinttext { get; set; }
        public string searchForJobs { get; set; }
        public string signinguest { get; set; }
        public string signup { get; set; }
        public string sure { get; set; }
        public string surveyResponseWarningMessage { get; set; }
        public string surveyResponseWarningOK { get; set; }
        public string surveyResponseWarningTitle { get; set; }
        /// <summary>
        /// The terms subtitles live here, not in TermsTexts.
        /// </summary>
        public string termsSubtitleForProgram { get; set; }
        public string termsSubtitleForWebsite { get; set; }
        public string titleApplyProgramAlert { get; set; }
        public string titleMobileChange { get; set; }
        public string titleMobileVerification { get; set; }
        public string titlePSO { get; set; }
        /// <summary>
        /// yes, no, ok and sure are single shared strings, independent of agreeButton and
        /// continueButton in QuestionaryTexts.
        /// </summary>
        public string yes { get; set; }
    }

    public class IntroTexts
    {
        public string continueAsGuest { get; set; }
        public string getStarted { get; set; }
        public string getStartedSubTitle { get; set; }
        /// <summary>
        /// signin is also a whole section on Translation and signup also a key in GlobalTexts. The
        /// three values are independent.
        /// </summary>
        public string signin { get; set; }
        public string signup { get; set; }
        public string welcome { get; set; }
        public string welcomeSubTitle { get; set; }
    }

    public class MenuTexts
    {
        public string menuContactUs { get; set; }
        public string menuHome { get; set; }
        public string menuJobs { get; set; }
        /// <summary>
        /// Logout text exists here, in GlobalTexts and in SettingsTexts as three separate keys, so
        /// changing one leaves the others as they are.
        /// </summary>
        public string menuLogout { get; set; }
        public string menuProfile { get; set; }
        public string menuPrograms { get; set; }
        public string menuSettings { get; set; }
    }

    public class ProfileTexts
    {
        public string education { get; set; }
        public string employmentPreference { get; set; }
        public string licenses { get; set; }
        public string personalInfo { get; set; }
        public string references { get; set; }
        public string skills { get; set; }
        public string title { get; set; }
        public string training { get; set; }
        public string workExperience { get; set; }
    }

    /// <summary>
    /// A flat set of section headings, separate from the Program data model with its own text
    /// fields.
    /// </summary>
    public class ProgramTexts
    {
        public string attend { get; set; }
        public string descriptionText { get; set; }
        public string obligationTitle { get; set; }
        public string registerTitle { get; set; }
        public string requirementsTitle { get; set; }
        public string subtitle { get; set; }
        public string title { get; set; }
        public string whyTitle { get; set; }
    }

    public class QuestionaryTexts
    {
        public string agreeButton { get; set; }
        public string continueButton { get; set; }
        /// <summary>
        /// The two button texts sit beside the title, while the question help texts sit in
        /// GlobalTexts.
        /// </summary>
        public string title { get; set; }
    }

    public class SearchguestTexts
    {
        public string haveAccount { get; set; }
        public string searchButton { get; set; }
        public string searchDescription { get; set; }
        public string searchJobName { get; set; }
        /// <summary>
        /// A hint text, separate from the seachlocationhinttext key in GlobalTexts.
        /// </summary>
        public string searchLocation { get; set; }
    }

    public class SearchmainTexts
    {
        public string title { get; set; }
    }

    public class SettingsTexts
    {
        public string about { get; set; }
        public string complaints { get; set; }
        public string language { get; set; }
        public string logout { get; set; }
        public string resetPassword { get; set; }
        /// <summary>
        /// Another title key, independent of every other section's title.
        /// </summary>
        public string title { get; set; }
    }

    public class SigninTexts
    {
        public string forgottenPassword { get; set; }
        public string lockedusererrormessage { get; set; }
        public string password { get; set; }
        public string signinButton { get; set; }
        public string title { get; set; }
        /// <summary>
        /// A label text only. No sign-in data passes through this class.
        /// </summary>
        public string username { get; set; }
    }

    public class SigninotpTexts
    {
        public string resend { get; set; }
        public string submit { get; set; }
        /// <summary>
        /// Only the text is stored here; no countdown value or format is kept in this class.
        /// </summary>
        public string timeRemaining { get; set; }
    }

    public class TermsTexts
    {
        public string infoTitle { get; set; }
        public string termsDescription { get; set; }
        public string termsSigninButton { get; set; }
        public string termsTitle { get; set; }
        /// <summary>
        /// welcome also appears in IntroTexts as a separate, independent key.
        /// </summary>
        public string welcome { get; set; }
    }
}
