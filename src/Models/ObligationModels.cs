/*
 * Typed wrappers mirror the nested shape of the post-sign-in obligations data. Each part is a Root
 * holding a list wrapper that holds the item list, and ObligationContainer gathers the five parts.
 * Reaching an item means walking every level, and any level may be null. SurveyList is the only
 * type with behaviour: it hands out a SurveyIterator over its surveys.
 */
using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// What a member must see and accept after signing in: the website terms, the terms of his
    /// programmes, announcements, his pending obligations and pending surveys.
    /// </summary>
    public class ObligationContainer
    {
        /// <summary>
        /// Nothing here sets defaults, so a part missing from the data stays null.
        /// </summary>
        public TermsAndConditionsRoot TermsAndConditionsRoot { get; set; }

        public ProgramTermsRoot ProgramTermsRoot { get; set; }

        public ObligationAnnouncementRoot ObligationAnnouncementRoot { get; set; }

        public ObligationsListRoot ObligationsListRoot { get; set; }

        public SurveyRoot SurveyRoot { get; set; }
    }

    public class TermsAndConditionsRoot
    {
        public TermsAndConditionsList TermsAndConditions { get; set; }
    }

    public class TermsAndConditionsList
    {
        /// <summary>
        /// The list property is named differently in each wrapper (results, Results,
        /// ObligationAnnouncements, Surveys), so each name must be kept exactly as written.
        /// </summary>
        public List<TermsAndConditionsItem> results { get; set; }
    }

    public class TermsAndConditionsItem
    {
        public string TermsAndConditionsId { get; set; }

        public string TncArabicText { get; set; }
    }

    public class ProgramTermsRoot
    {
        public ProgramTermsList ProgramTerms { get; set; }
    }

    public class ProgramTermsList
    {
        public List<ProgramTerm> results { get; set; }
    }

    public class ProgramTerm
    {
        public string ProgramId { get; set; }

        public string TncArabicText { get; set; }
    }

    public class ObligationAnnouncementRoot
    {
        public ObligationAnnouncementList ObligationAnnouncementList { get; set; }
    }

    public class ObligationAnnouncementList
    {
        public List<ObligationAnnouncement> ObligationAnnouncements { get; set; }
    }

    public class ObligationAnnouncement
    {
        public string AnnouncementTitle { get; set; }
    }

    public class ObligationsListRoot
    {
        /// <summary>
        /// The list wrapper sits under ObligationsListRootItem, not under a property named after
        /// its type.
        /// </summary>
        public ObligationsList ObligationsListRootItem { get; set; }
    }

    public class ObligationsList
    {
        public List<Obligation> Results { get; set; }
    }

    public class Obligation
    {
        public string ObligationName { get; set; }
    }

    public class SurveyRoot
    {
        public SurveyList SurveyList { get; set; }
    }

    /// <summary>
    /// The member's pending surveys, walked by the questionnaire through its iterator.
    /// </summary>
    public class SurveyList : ISurveyCollection
    {
        public List<Survey> Surveys { get; set; }

        /// <summary>
        /// A null Surveys becomes a new empty list, so the iterator never receives null. A non-null
        /// list is passed on as is, and every call returns a new iterator object.
        /// </summary>
        public SurveyIterator CreateIterator()
        {
            return new SurveyIterator(Surveys ?? new List<Survey>());
        }
    }

    public class Survey
    {
        public string surveyId { get; set; }
    }
}
