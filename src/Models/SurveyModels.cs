using System.Collections.Generic;

namespace CyreNia.Models
{
    /// <summary>
    /// One survey: its questions and their answer options (the two parts of the survey batch).
    /// </summary>
    public class SurveyContainer
    {
        public SurveyQuestionResultListRoot SurveyQuestionResultListRoot { get; set; }

        public SurveyAnswerResultRoot SurveyAnswerResultRoot { get; set; }
    }

    public class SurveyQuestionResultListRoot
    {
        public SurveyQuestionResultList SurveyQuestionResultList { get; set; }
    }

    public class SurveyQuestionResultList
    {
        public List<SurveyQuestionResult> SurveyQuestionResult { get; set; }
    }

    /// <summary>
    /// A question. answerType is the number of an EnumGlobal.SurveyAnswerType value as text; a
    /// question whose groupId is another question's questionId is a row of that tabular question.
    /// </summary>
    public class SurveyQuestionResult
    {
        public string questionId { get; set; }

        public string surveyId { get; set; }

        public string answerType { get; set; }

        public string groupId { get; set; }

        public int order { get; set; }

        public bool isMandatory { get; set; }

        public string questionDesription { get; set; }
    }

    public class SurveyAnswerResultRoot
    {
        public SurveyAnswerResultList SurveyAnswerResultList { get; set; }
    }

    public class SurveyAnswerResultList
    {
        public List<SurveyAnswerResult> SurveyAnswerResult { get; set; }
    }

    public class SurveyAnswerResult
    {
        public string surveyAnswerId { get; set; }

        public string questionId { get; set; }

        public string surveyId { get; set; }

        public string answerOption { get; set; }

        public string conditionText { get; set; }
    }

    /// <summary>
    /// The answers to a survey, or, with no answers, the acceptance of the terms.
    /// </summary>
    public class SurveyResponse
    {
        public List<SurveryResponseSet> SurveryResponseSet { get; set; }

        public string nesIndividualId { get; set; }

        public string surveyId { get; set; }

        public string tncIdToAccept { get; set; }

        public string step1Num { get; set; }

        public string step1Confirmation { get; set; }

        public string step2Num { get; set; }

        public string step2Confirmation { get; set; }

        public string PsoObligationId { get; set; }
    }

    /// <summary>
    /// One answer: an option, a free text, a rank, a percentage or an importance ("least" or
    /// "most").
    /// </summary>
    public class SurveryResponseSet
    {
        public string surveyId { get; set; }

        public string questionId { get; set; }

        public string answerType { get; set; }

        public string answerOptionId { get; set; }

        public string otherText { get; set; }

        public string rank { get; set; }

        public string percentage { get; set; }

        public string importanceCode { get; set; }
    }

    /// <summary>
    /// What the questionnaire keeps on each answer control (as JSON in its tag).
    /// </summary>
    public class AnswerDetails
    {
        public string QuestionID { get; set; }

        public string AnswerID { get; set; }

        public bool Clicked { get; set; }

        public string ImportanceCode { get; set; }
    }
}
