/*
 * Runs one survey screen: loads a survey through SurveyPresenter, builds a block of controls per
 * question at runtime, collects answers into SurveryResponseSetList, and posts them once the
 * mandatory questions pass. Each answer control carries a JSON AnswerDetails (question id, option
 * id) in its Tag. Its handler deserializes that and calls AddResponse, which applies the
 * replace-or-remove rule for the question's answer type. ShowInformation(SurveyContainer) stores
 * the questions and builds the screen. Continue then runs CheckAllEditTexts, validateFields and
 * UpdateSurveyResponses in that order. Survey order and the first-survey flag live in
 * DebugDataSingleton, and each following survey opens a new instance of this activity.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Helpers;
using CyreNia.Models;
using CyreNia.Views.Survey;
using Newtonsoft.Json;
using CyreNia.Droid.Views.Helpers;
using System.Linq;
using CyreNia.Droid.Views.Main;
using Android.Graphics.Drawables;

namespace CyreNia.Droid.Views.Questionary
{
    /// <summary>
    /// Portrait only. A rotation would run OnCreate again, which would reload the survey and drop
    /// the answers held in this instance's fields.
    /// </summary>
    [Activity(Label = "QuestionaryActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuestionaryActivity : BaseActivity, SurveyView
    {
        /// <summary>
        /// Attached to this view in FindViews, so it must exist before LoadSurvey asks it for the
        /// survey and before UpdateSurveyResponses posts the answers.
        /// </summary>
        SurveyPresenter surveyPresenter = new SurveyPresenter();


        /// <summary>
        /// Gates ContinueButton_Click. On the first survey it starts false and follows the
        /// agreement toggle. On later surveys ShowInformation sets it true, because no agreement is
        /// asked for there.
        /// </summary>
        bool isUserAgreed;

        Button continueButton;
        /// <summary>
        /// Its Tag holds a bool that Questionary_agreementButton_Click flips on every tap; the cast
        /// there needs the Tag to be a boolean.
        /// </summary>
        Button questionary_agreementButton;
        /// <summary>
        /// The payload sent by UpdateSurveyResponses. Depending on the answer type it holds one
        /// entry per question or one per chosen option, and AddResponse is the only place that
        /// adds, replaces or removes entries.
        /// </summary>
        List<SurveryResponseSet> SurveryResponseSetList = new List<SurveryResponseSet>();

        TextView titleTextView;
        TextView questionary_Obligations;

        /// <summary>
        /// Stays null until AddBaseControl draws the first question. While it is null,
        /// CheckAllEditTexts skips the tree walk.
        /// </summary>
        LinearLayout contentLinearLayout;
        bool isHeaderAdded;
        /// <summary>
        /// Starts as an empty container and is replaced by ShowInformation. AddResponse,
        /// validateFields and dropDown_ItemSelected look up questions and options in it by question
        /// id.
        /// </summary>
        SurveyContainer SurveyContainer = new SurveyContainer();
        LinearLayout questionary_obligationLinearLayout;

        /// <summary>
        /// Maps each conditional option's radio button to its text box. It spans every conditional
        /// question on the screen, is keyed by the button object itself, and is filled by
        /// ConditionalGroup before any click can reach RadioConditional_Click.
        /// </summary>
        Dictionary<RadioButton, EditText> ConditionalEditTextDictionory = new Dictionary<RadioButton, EditText>();

        /// <summary>
        /// The order of steps matters: the layout must be inflated before FindViews can find the
        /// fixed views, and FindViews attaches the presenter that LoadSurvey then uses. The soft
        /// keyboard starts hidden so the empty screen does not open with it showing.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.QuestionaryLayout);
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            FindViews();
            SetupTranslations();
            // Not awaited. OnCreate returns while the request runs, and LoadSurvey catches its own
            // exceptions, so a failed load leaves the screen with its controls hidden.
            LoadSurvey();

        }
        /// <summary>
        /// Button handlers are added here and removed in OnPause. Each pause/resume cycle therefore
        /// keeps exactly one subscription per button, and a tap never runs a handler twice.
        /// </summary>
        protected override void OnResume()
        {
            SetEvents();
            base.OnResume();
        }
        protected override void OnPause()
        {
            ReleaeEvents();
            base.OnPause();
        }
        /// <summary>
        /// Drops the references to the presenter, views and answer data so they are not kept alive
        /// through this activity after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            surveyPresenter = null;
            continueButton = null;
            questionary_agreementButton = null;
            titleTextView = null;
            questionary_Obligations = null;
            SurveryResponseSetList = null;
            SurveyContainer = null;
            contentLinearLayout = null;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Finds the fixed views declared in the layout. Answer controls are not part of it; they
        /// are built in code later.
        /// </summary>
        private void FindViews()
        {
            continueButton = FindViewById<Button>(Resource.Id.questionary_continueButton);
            questionary_agreementButton = FindViewById<Button>(Resource.Id.questionary_agreementButton);
            titleTextView = FindViewById<TextView>(Resource.Id.questionary_titleTextView);
            questionary_Obligations = FindViewById<TextView>(Resource.Id.questionary_Obligations);
            questionary_obligationLinearLayout = FindViewById<LinearLayout>(Resource.Id.questionary_obligationLinearLayout);

            // Hidden until ShowInformation decides what this survey needs. The title and the
            // obligation text become visible again only through showObligationList, and only when
            // obligations exist.
            UIControls(ViewStates.Invisible);
            // Must run before LoadSurvey, because the presenter answers through this view.
            surveyPresenter.attachView(this);
        }
        /// <summary>
        /// Sets one visibility on the four fixed views. The obligation container is not included
        /// and is shown or hidden separately.
        /// </summary>
        private void UIControls(ViewStates show)
        {
            continueButton.Visibility = show;
            questionary_agreementButton.Visibility = show;
            titleTextView.Visibility = show;
            questionary_Obligations.Visibility = show;
        }
        /// <summary>
        /// Fills the fixed labels from the loaded translation set. The texts of runtime-built
        /// controls are set when those controls are created.
        /// </summary>
        private void SetupTranslations()
        {
            titleTextView.Text = App.Translation.questionary.title;
            continueButton.Text = App.Translation.questionary.continueButton;
            questionary_agreementButton.Text = App.Translation.questionary.agreeButton;
        }
        private void SetEvents()
        {
            continueButton.Click += ContinueButton_Click;
            questionary_agreementButton.Click += Questionary_agreementButton_Click;
        }
        private void ReleaeEvents()
        {
            continueButton.Click -= ContinueButton_Click;
            questionary_agreementButton.Click -= Questionary_agreementButton_Click;
        }
        /// <summary>
        /// Chooses which survey to load from the shared iterator, then asks the presenter for it.
        /// With no network or no iterator, nothing is requested and the screen stays empty.
        /// </summary>
        private async void LoadSurvey()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    if (DebugDataSingleton.Instance.PSOSurveyIterator != null)
                    {
                        Survey survey;
                        // On the first instance, IsFirstSurvey selects First(). ShowInformation
                        // clears the flag before it starts a new instance, so that instance
                        // advances with Next() instead of reloading the same survey.
                        if (DebugDataSingleton.Instance.IsFirstSurvey)
                            survey = DebugDataSingleton.Instance.PSOSurveyIterator.First();
                        else
                            survey = DebugDataSingleton.Instance.PSOSurveyIterator.Next();
                        int surveyID = 0;
                        // A survey id that does not parse leaves surveyID at 0, and the request is
                        // still sent with 0. For example, "42" gives 42, while an empty id gives
                        // 0.
                        int.TryParse(survey.surveyId, out surveyID);
                        await surveyPresenter.GetSurvey(surveyID);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Toggles the user's agreement on the first survey and swaps the two buttons' backgrounds,
        /// so the look of the Continue button shows whether it will act.
        /// </summary>
        private void Questionary_agreementButton_Click(object sender, EventArgs e)
        {
            Button agreementButton = sender as Button;
            if (agreementButton == null) return;

            // The bool in the Tag is the toggle state. The first tap inverts whatever value the
            // Tag held when the screen was built.
            agreementButton.Tag = !(bool)agreementButton.Tag;

            // When the toggle is on, the agreement button takes the highlight and Continue turns
            // green. The branch below is the exact reverse and sets isUserAgreed false again.
            if ((bool)agreementButton.Tag)
            {
                agreementButton.SetBackgroundResource(Resource.Drawable.button_background_highlite);
                continueButton.SetBackgroundResource(Resource.Drawable.checked_green);
                isUserAgreed = true;
                return;
            }

            agreementButton.SetBackgroundResource(Resource.Drawable.checked_green);
            continueButton.SetBackgroundResource(Resource.Drawable.button_background_highlite);
            isUserAgreed = false;
        }
        /// <summary>
        /// Does nothing until the user has agreed. Once they have, it either posts the answers or
        /// lists the mandatory questions that are still open.
        /// </summary>
        private void ContinueButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (isUserAgreed)
                {

                    string mandatoryQuestions = string.Empty;
                    // Text boxes store their text only on the keyboard's Done or Next action. This
                    // sweep first records text that was typed but never confirmed, so validation
                    // and posting see it.
                    CheckAllEditTexts();
                    if (validateFields(out mandatoryQuestions))
                    {
                        UpdateSurveyResponses();
                    }
                    else
                    {
                        var alert = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
                        alert.SetTitle(App.Translation.global.surveyResponseWarningTitle);
                        // The open questions are appended to the translated message as a numbered
                        // list, for example "1. <question>" followed by a blank line for each.
                        alert.SetMessage(App.Translation.global.surveyResponseWarningMessage + mandatoryQuestions);
                        alert.SetCancelable(false);
                        alert.SetPositiveButton(App.Translation.global.surveyResponseWarningOK, delegate { });
                        alert.Show();
                    }
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }

        }
        /// <summary>
        /// Builds the post body from the collected answers and hands it to the presenter. If no
        /// answer was recorded, nothing is sent and no message is shown.
        /// </summary>
        private async void UpdateSurveyResponses()
        {
            //////   for posting data in survey
            try
            {
                if (IsNetworkAvailable(true))
                {
                    SurveyResponse surveyResponse = new SurveyResponse();
                    if (SurveryResponseSetList.Count > 0)
                    {


                        string tncIdToAccept = string.Empty;
                        // Uses the id of the first terms-and-conditions result when one is loaded;
                        // otherwise the field is sent as an empty string.
                        if (TmpObject.ObligationContainer.TermsAndConditionsRoot != null && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions != null && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results != null && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results.Count > 0)
                        {
                            tncIdToAccept = TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results[0].TermsAndConditionsId;
                        }


                        // The collected list is sent as it is, in the order AddResponse appended
                        // the entries.
                        surveyResponse.SurveryResponseSet = SurveryResponseSetList;
                        surveyResponse.nesIndividualId = DebugDataSingleton.Instance.NesIndividualID;
                        // The survey id comes from the first stored response. AddResponse copies
                        // that value from the question record each entry was built from.
                        surveyResponse.surveyId = SurveryResponseSetList[0].surveyId;
                        surveyResponse.tncIdToAccept = tncIdToAccept;
                        // The step numbers and confirmations are fixed values, sent the same way
                        // for every survey.
                        surveyResponse.step1Num = "1";
                        surveyResponse.step2Num = "2";
                        surveyResponse.step1Confirmation = "true";
                        surveyResponse.step2Confirmation = "true";
                        surveyResponse.PsoObligationId = DebugDataSingleton.Instance.PSOObligationID;

                        await surveyPresenter.UpdateSurvey(surveyResponse);

                    }
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Returns false if any mandatory question lacks the answers its type requires, and puts
        /// the numbered question texts in mandatoryQuestions. The out value is set before any
        /// check, so it is empty when everything passes.
        /// </summary>
        private bool validateFields(out string mandatoryQuestions)
        {
            bool validated = true;
            try
            {
                mandatoryQuestions = string.Empty;
                // If the container has no question list, no check runs and the method returns
                // true.
                if (SurveyContainer != null && SurveyContainer.SurveyQuestionResultListRoot != null && SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList != null && SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult != null)
                {
                    // Sorted by descending order, so the warning lists later questions first. For
                    // example, open mandatory questions with orders 2 and 5 appear as "1. <order
                    // 5>" and then "2. <order 2>".
                    List<SurveyQuestionResult> orderedList = SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult.ToList().OrderByDescending(x => x.order).ToList();
                    int count = 1;
                    foreach (SurveyQuestionResult question in orderedList)
                    {
                        // Only these answer types are checked. Tabular types count only for their
                        // row questions (non-empty groupId), because responses carry the row's
                        // question id; a tabular parent never gets a response of its own.
                        if (question.answerType == EnumGlobal.SurveyAnswerType.FreeText.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.MultipleChoice.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.RadioButton.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.RankTable.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.MaxDiffAnswers.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.CumulativeSumAnswers.GetHashCode().ToString() ||
                        question.answerType == EnumGlobal.SurveyAnswerType.ConditionRadioButton.GetHashCode().ToString() ||
                        (question.answerType == EnumGlobal.SurveyAnswerType.TabularSingleChoiceAnswers.GetHashCode().ToString() && !string.IsNullOrEmpty(question.groupId)) ||
                        (question.answerType == EnumGlobal.SurveyAnswerType.TabularMultipleChoiceAnswers.GetHashCode().ToString() && !string.IsNullOrEmpty(question.groupId)) ||
                        question.answerType == EnumGlobal.SurveyAnswerType.Dropdown.GetHashCode().ToString())
                        {
                            if (question.isMandatory == true)
                            {

                                // MaxDiff needs one stored response per option row. With 4 options
                                // but only 3 rows marked, the counts are 3 and 4, so the question
                                // is listed.
                                if (question.answerType == EnumGlobal.SurveyAnswerType.MaxDiffAnswers.GetHashCode().ToString())
                                {
                                    List<SurveryResponseSet> surveyResponse = SurveryResponseSetList.Where(a => a.questionId == question.questionId).ToList();
                                    List<SurveyAnswerResult> surveyAnswer = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(u => u.questionId == question.questionId).ToList();
                                    if (surveyResponse.Count != surveyAnswer.Count)
                                    {
                                        validated = false;
                                        mandatoryQuestions += string.Format("{0}{1}{2}{3}", count, ". ", question.questionDesription, "\n\n");
                                        count++;
                                    }

                                }
                                else if (question.answerType == EnumGlobal.SurveyAnswerType.RankTable.GetHashCode().ToString())
                                {
                                    List<SurveryResponseSet> surveyResponse = SurveryResponseSetList.Where(a => a.questionId == question.questionId).ToList();
                                    List<SurveyAnswerResult> surveyAnswer = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(u => u.questionId == question.questionId).ToList();
                                    if (surveyResponse.Count != surveyAnswer.Count)
                                    {
                                        validated = false;
                                        mandatoryQuestions += string.Format("{0}{1}{2}{3}", count, ". ", question.questionDesription, "\n\n");
                                        count++;
                                    }

                                }
                                else if (question.answerType == EnumGlobal.SurveyAnswerType.CumulativeSumAnswers.GetHashCode().ToString())
                                {
                                    if (!CheckIfPercentageValid(question.questionId))
                                    {

                                        validated = false;
                                        mandatoryQuestions += string.Format("{0}{1}{2}{3}", count, ". ", question.questionDesription, "\n\n");
                                        count++;
                                    }
                                }
                                else
                                {
                                    List<SurveryResponseSet> surveyResponse = SurveryResponseSetList.Where(a => a.questionId == question.questionId).ToList();
                                    if (surveyResponse.Count == 0)
                                    {
                                        validated = false;
                                        mandatoryQuestions += string.Format("{0}{1}{2}{3}", count, ". ", question.questionDesription, "\n\n");
                                        count++;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return validated;
        }
        /// <summary>
        /// Records or removes one answer in SurveryResponseSetList, following the answer type's
        /// rule. The question is looked up by AnswerDetails.QuestionID; an id that is not in the
        /// container leaves it null, and the exception goes back to the calling handler.
        /// </summary>
        private void AddResponse(AnswerDetails answerDetails, string freeTextAnswer, EnumGlobal.UpdateType updateType)
        {
            try
            {
                // Row questions of a tabular grid are in the same list, so the lookup also
                // resolves the row ids carried by tabular buttons.
                SurveyQuestionResult question = SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult.FirstOrDefault(a => a.questionId == answerDetails.QuestionID);
                SurveryResponseSet surveryResponseSet = new SurveryResponseSet();
                surveryResponseSet.surveyId = question.surveyId;
                surveryResponseSet.questionId = question.questionId;
                surveryResponseSet.answerType = question.answerType;
                // Defaults for fields that an answer type does not set: percentage "-1", rank "0",
                // and empty importance code and option id. These are the values that get sent for
                // those fields.
                surveryResponseSet.percentage = "-1";
                surveryResponseSet.rank = "0";
                surveryResponseSet.importanceCode = string.Empty;
                surveryResponseSet.answerOptionId = string.Empty;
                // Free text keeps one entry per question. The old entry is always removed; a new
                // one with option id "0" and the typed text is added only for Add, so a Remove
                // just clears the answer.
                if (question.answerType == EnumGlobal.SurveyAnswerType.FreeText.GetHashCode().ToString())
                {
                    // SingleOrDefault throws if more than one entry matches. Removing before
                    // adding keeps at most one entry per key, which this lookup depends on.
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.answerOptionId = "0";
                        surveryResponseSet.otherText = freeTextAnswer;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.MultipleChoice.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.RadioButton.GetHashCode().ToString())
                {
                    if (SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId) != null)
                    {
                        SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId).answerOptionId = answerDetails.AnswerID;
                    }
                    else
                    {
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.RankTable.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.rank = freeTextAnswer;
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.MaxDiffAnswers.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                    surveryResponseSet.importanceCode = answerDetails.ImportanceCode;
                    SurveryResponseSetList.Add(surveryResponseSet);
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.CumulativeSumAnswers.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.otherText = string.Empty;
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        surveryResponseSet.percentage = freeTextAnswer;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.Dropdown.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.ConditionRadioButton.GetHashCode().ToString())
                {
                    SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId);
                    if (existingResponse != null)
                        SurveryResponseSetList.Remove(existingResponse);

                    if (updateType == EnumGlobal.UpdateType.Add)
                    {
                        surveryResponseSet.otherText = freeTextAnswer;
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.TabularSingleChoiceAnswers.GetHashCode().ToString())
                {


                    if (SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId) != null)
                    {
                        SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId).answerOptionId = answerDetails.AnswerID;
                    }
                    else
                    {
                        surveryResponseSet.otherText = string.Empty;
                        surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                        SurveryResponseSetList.Add(surveryResponseSet);
                    }
                }
                else if (question.answerType == EnumGlobal.SurveyAnswerType.TabularMultipleChoiceAnswers.GetHashCode().ToString())
                {
                    if (updateType == EnumGlobal.UpdateType.Add)
                    {

                        if (SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID) != null)
                        {
                            SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID).answerOptionId = answerDetails.AnswerID;
                        }
                        else
                        {
                            surveryResponseSet.otherText = string.Empty;
                            surveryResponseSet.answerOptionId = answerDetails.AnswerID;
                            SurveryResponseSetList.Add(surveryResponseSet);
                        }
                    }
                    else if (updateType == EnumGlobal.UpdateType.Remove)
                    {
                        SurveryResponseSet existingResponse = SurveryResponseSetList.SingleOrDefault(a => a.questionId == question.questionId && a.answerOptionId == answerDetails.AnswerID);
                        if (existingResponse != null)
                            SurveryResponseSetList.Remove(existingResponse);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns false when any stored entry of the question already holds rankSelected. For
        /// example, if row B holds "3", picking 3 for row A gives false. A question with no entries
        /// gives true.
        /// </summary>
        private bool CheckIfSelectedRankValid(string questionID, string rankSelected)
        {
            bool isValid = true;
            try
            {
                List<SurveryResponseSet> questionResponses = SurveryResponseSetList.Where(a => a.questionId == questionID).ToList();
                if (questionResponses != null)
                {
                    foreach (SurveryResponseSet response in questionResponses)
                    {
                        if (response.rank == rankSelected)
                        {
                            isValid = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return isValid;
        }
        /// <summary>
        /// Adds up the percentages stored for the question and returns true only when the sum is
        /// exactly 100. Non-numeric values are skipped, and a question with no entries sums to 0,
        /// so it fails. For example, 30 + 70 passes and 30 + 60 fails.
        /// </summary>
        private bool CheckIfPercentageValid(string questionID)
        {
            bool isValid = false;
            try
            {
                List<SurveryResponseSet> questionResponses = SurveryResponseSetList.Where(a => a.questionId == questionID).ToList();
                if (questionResponses != null)
                {
                    int percentageSum = 0;
                    foreach (SurveryResponseSet response in questionResponses)
                    {
                        int percentage = 0;
                        if (int.TryParse(response.percentage, out percentage))
                        {
                            percentageSum += percentage;
                        }
                    }

                    if (percentageSum == 100)
                        isValid = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return isValid;
        }




        /// <summary>
        /// Builds the controls for every top-level question in the container. index is the number
        /// shown next to each question and the base of its control ids.
        /// </summary>
        private void AddControls()
        {
            try
            {
                int index = 1;
                List<SurveyQuestionResult> questions = new List<SurveyQuestionResult>();
                questions = SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult.ToList();
                // Questions are drawn in ascending order. index grows only when a control is
                // actually drawn, so the shown numbers stay contiguous even when a question is
                // skipped.
                questions = questions.OrderBy(x => x.order).ToList();
                foreach (SurveyQuestionResult survey in questions)
                {
                    // Only questions without a groupId are drawn here. Rows that belong to a
                    // tabular parent are drawn inside that parent's grid.
                    if (survey.groupId == null || survey.groupId.Trim().Length == 0)
                    {
                        List<SurveyAnswerResult> tempAnswerResult = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(u => u.questionId == survey.questionId).ToList();
                        // Questions with their own options are dispatched by answer type. A type
                        // with no case below, such as a tabular parent that has options, is not
                        // drawn and does not use up a number.
                        if (tempAnswerResult.Count > 0)
                        {
                            if (survey.answerType == EnumGlobal.SurveyAnswerType.FreeText.GetHashCode().ToString())
                            {
                                // Free text has no real option, so a placeholder answer with id
                                // "0" gives the text box a Tag to carry.
                                SurveyAnswerResult surveyAnswer = new SurveyAnswerResult();
                                surveyAnswer.questionId = survey.questionId;
                                surveyAnswer.answerOption = string.Empty;
                                surveyAnswer.surveyAnswerId = "0";
                                surveyAnswer.surveyId = survey.surveyId;

                                AddEditTextControl(index, survey.questionDesription, surveyAnswer);

                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.MultipleChoice.GetHashCode().ToString())
                            {
                                AddButtonControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.RadioButton.GetHashCode().ToString())
                            {
                                AddRadioControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.RankTable.GetHashCode().ToString())
                            {
                                AddRankControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.MaxDiffAnswers.GetHashCode().ToString())
                            {
                                AddMaxDiffControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.CumulativeSumAnswers.GetHashCode().ToString())
                            {
                                AddCumulativeSumControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.ConditionRadioButton.GetHashCode().ToString())
                            {
                                AddConditionalRadioControl(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.Dropdown.GetHashCode().ToString())
                            {
                                AddVerticalDropDown(index, survey.questionDesription, tempAnswerResult);
                                index += 1;
                            }

                        }
                        else
                        {
                            // Without options of their own, only free text and tabular parents are
                            // drawn. Any other type is skipped.
                            if (survey.answerType == EnumGlobal.SurveyAnswerType.FreeText.GetHashCode().ToString())
                            {
                                SurveyAnswerResult surveyAnswer = new SurveyAnswerResult();
                                surveyAnswer.questionId = survey.questionId;
                                surveyAnswer.answerOption = string.Empty;
                                surveyAnswer.surveyAnswerId = "0";
                                surveyAnswer.surveyId = survey.surveyId;

                                AddEditTextControl(index, survey.questionDesription, surveyAnswer);

                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.TabularSingleChoiceAnswers.GetHashCode().ToString() && string.IsNullOrEmpty(survey.groupId))
                            {

                                List<SurveyAnswerResult> surveyAnswer = new List<SurveyAnswerResult>();
                                // The grid's rows are the questions whose groupId equals this
                                // parent's id, sorted by order. Their options are joined into one
                                // list in that row order, and TabularSingleChoice later splits the
                                // list back by question id.
                                List<SurveyQuestionResult> questionResut = questions.Where(p => p.groupId == survey.questionId).OrderBy(p => p.order).ToList(); ;
                                foreach (SurveyQuestionResult item in questionResut)
                                {
                                    IEnumerable<SurveyAnswerResult> itemAnswerResult = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(p => p.questionId == item.questionId);
                                    if (itemAnswerResult.Count() > 0)
                                    {
                                        foreach (SurveyAnswerResult tempAnswerResultitem in itemAnswerResult)
                                        {
                                            surveyAnswer.Add(tempAnswerResultitem);
                                        }
                                    }
                                }
                                AddTabularSingleChoiceAnswers(index, survey.questionDesription, questionResut, surveyAnswer);
                                index += 1;
                            }
                            else if (survey.answerType == EnumGlobal.SurveyAnswerType.TabularMultipleChoiceAnswers.GetHashCode().ToString() && string.IsNullOrEmpty(survey.groupId))
                            {
                                List<SurveyAnswerResult> surveyAnswer = new List<SurveyAnswerResult>();
                                List<SurveyQuestionResult> questionResut = questions.Where(p => p.groupId == survey.questionId).OrderBy(p => p.order).ToList(); ;
                                foreach (SurveyQuestionResult item in questionResut)
                                {
                                    IEnumerable<SurveyAnswerResult> itemAnswerResult = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(p => p.questionId == item.questionId);
                                    if (itemAnswerResult.Count() > 0)
                                    {
                                        foreach (SurveyAnswerResult tempAnswerResultitem in itemAnswerResult)
                                        {
                                            surveyAnswer.Add(tempAnswerResultitem);
                                        }
                                    }
                                }
                                AddTabularMultipleChoiceAnswers(index, survey.questionDesription, questionResut, surveyAnswer);
                                index += 1;
                            }

                        }
                    }

                }

            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// The group takes the id index*10 and its buttons take the next ids. For example, question
        /// 3 with three options gets group 30 and buttons 31, 32 and 33.
        /// </summary>
        private void AddRadioControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int radioControlID = index * 10;


                LinearLayout verticalLayout = AddBaseControl(index, question);

                verticalLayout.AddView(RadioGroup(radioControlID, surveyAnswer));
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Multiple choice is drawn as check boxes, one per option, with ids from index*10+1
        /// upward. For example, question 1 with two options gets 11 and 12.
        /// </summary>
        private void AddButtonControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);

                foreach (SurveyAnswerResult item in surveyAnswer)
                {
                    controlID = controlID + 1;
                    verticalLayout.AddView(CheckBoxTabular(controlID, item));
                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// The text box id is index*10+1. The question id and placeholder option id for AddResponse
        /// travel in the box's Tag.
        /// </summary>
        private void AddEditTextControl(int index, string question, SurveyAnswerResult surveyAnswerResult)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);
                controlID = controlID + 1;
                verticalLayout.AddView(EditText(controlID, surveyAnswerResult));
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Draws a header row, then one option row per option, each with a rank spinner that offers
        /// ranks 1 to the number of options. For question 2 with three options, the spinners get
        /// ids 22, 23 and 24; the header row uses no id.
        /// </summary>
        private void AddRankControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);

                verticalLayout.AddView(RankLayout(controlID, new SurveyAnswerResult(), surveyAnswer.Count, true));
                controlID = controlID + 1;
                foreach (SurveyAnswerResult item in surveyAnswer)
                {
                    controlID = controlID + 1;
                    verticalLayout.AddView(RankLayout(controlID, item, surveyAnswer.Count, false));

                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Draws one row per option with a least/most pair, separated by thin lines. No line is
        /// added after the row that equals the last option.
        /// </summary>
        private void AddMaxDiffControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);
                var lastItem = surveyAnswer.Last();
                foreach (SurveyAnswerResult item in surveyAnswer)
                {
                    controlID = controlID + 1;
                    verticalLayout.AddView(MaxDiffLayout(controlID, item, surveyAnswer.Count, false));


                    if (!item.Equals(lastItem))
                        verticalLayout.AddView(Line());

                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Draws one slider block per option with a thin line between blocks and none after the
        /// last, mirroring the MaxDiff layout.
        /// </summary>
        private void AddCumulativeSumControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);
                var lastItem = surveyAnswer.Last();
                foreach (SurveyAnswerResult item in surveyAnswer)
                {
                    controlID = controlID + 1;
                    verticalLayout.AddView(CumulativeSumLayout(controlID, item, surveyAnswer.Count, false));

                    if (!item.Equals(lastItem))
                        verticalLayout.AddView(Line());
                }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Appends one question block to the content area: the number-and-text row, an empty
        /// control column, and a closing separator. It returns the column so the caller can fill
        /// it. CheckAllEditTexts relies on this nesting.
        /// </summary>
        private LinearLayout AddBaseControl(int index, string question)
        {
            LinearLayout verticalLayout;
            try
            {

                // Looked up on each call; this is also where the field that CheckAllEditTexts
                // checks for null gets its value.
                contentLinearLayout = FindViewById<LinearLayout>(Resource.Id.questionary_contentLinearLayout);
                LinearLayout mainVerticalLayout = MainVerticalLayout();
                contentLinearLayout.AddView(mainVerticalLayout);

                LinearLayout questionHorizontatlLayout = QuestionHorizontalLayout(index, question);
                mainVerticalLayout.AddView(questionHorizontatlLayout);

                verticalLayout = ControlVerticalLayout();
                mainVerticalLayout.AddView(verticalLayout);

                mainVerticalLayout.AddView(QuestionLineSeperator());
            }
            catch (Exception ex) { throw ex; }
            return verticalLayout;
        }
        /// <summary>
        /// Outer container for one question block. Its top margin spaces consecutive questions
        /// apart.
        /// </summary>
        private LinearLayout MainVerticalLayout()
        {
            LinearLayout mainVerticalLayout = new LinearLayout(this) { Orientation = Orientation.Vertical };
            mainVerticalLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(28f, Resources.DisplayMetrics) };

            return mainVerticalLayout;
        }

        //.......Question
        private LinearLayout QuestionHorizontalLayout(int index, string question)
        {
            LinearLayout questionLayout = new LinearLayout(this) { Orientation = Orientation.Horizontal };
            questionLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { MarginEnd = PixelConverterHelper.ConvertDpToPixels(48f, Resources.DisplayMetrics) };

            questionLayout.AddView(QuestionSecondColumnTexView(index));
            questionLayout.AddView(QuestionFirstColumnTexView(question));

            return questionLayout;
        }
        private TextView QuestionFirstColumnTexView(string question)
        {
            TextView textView = new TextView(this)
            {
                Text = question,
                Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath),
                TextAlignment = TextAlignment.ViewStart,
                LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0f)
            };
            textView.SetTextAppearance(this, Resource.Style.LabelTextStyle);

            return textView;
        }
        private TextView QuestionSecondColumnTexView(int index)
        {
            TextView textView = new TextView(this)
            {
                Text = "." + index,
                Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath),
                TextAlignment = TextAlignment.ViewStart,
                LayoutParameters = new LinearLayout.LayoutParams(PixelConverterHelper.ConvertDpToPixels(28f, Resources.DisplayMetrics), ViewGroup.LayoutParams.WrapContent)
            };
            textView.SetTextAppearance(this, Resource.Style.LabelTextStyle);

            return textView;
        }

        /// <summary>
        /// A one-pixel grey line with a small top margin, placed between option rows of MaxDiff and
        /// cumulative-sum questions.
        /// </summary>
        private View Line()
        {
            View viewLine = new View(this);
            viewLine.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1) { TopMargin = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics) };
            viewLine.SetBackgroundColor(Color.Rgb(144, 144, 144));
            return viewLine;
        }

        /// <summary>
        /// A one-pixel grey line with equal margins above and below, placed between conditional
        /// options and between grid rows.
        /// </summary>
        private View LineSeperator()
        {
            View viewLine = new View(this);
            viewLine.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1) { TopMargin = PixelConverterHelper.ConvertDpToPixels(12f, Resources.DisplayMetrics), BottomMargin = PixelConverterHelper.ConvertDpToPixels(12f, Resources.DisplayMetrics) };
            viewLine.SetBackgroundColor(Color.Rgb(144, 144, 144));
            return viewLine;
        }
        /// <summary>
        /// A thicker, lighter band that closes every question block.
        /// </summary>
        private View QuestionLineSeperator()
        {
            View viewLine = new View(this);
            viewLine.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4) { TopMargin = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics), BottomMargin = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics) };
            viewLine.SetBackgroundColor(Color.Rgb(242, 242, 242));
            return viewLine;
        }
        //.......Question End
        private LinearLayout ControlVerticalLayout()
        {
            LinearLayout verticalLayout = new LinearLayout(this) { Orientation = Orientation.Vertical };
            verticalLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(28f, Resources.DisplayMetrics) };

            return verticalLayout;
        }


        //......Rank
        private LinearLayout RankLayout(int id, SurveyAnswerResult surveyAnswerResult, int rankCount, bool addHeader)
        {
            LinearLayout controlLayout = new LinearLayout(this) { Orientation = Orientation.Horizontal, TextAlignment = TextAlignment.ViewStart };
            controlLayout.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };

            LinearLayout linearLayout = controlLayout;
            try
            {
                if (addHeader)
                {
                    isHeaderAdded = true;
                    linearLayout.AddView(HeaderLabel(App.Translation.global.questionInfoRankTitle, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 1.0f) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) }));
                    linearLayout.AddView(HeaderLabel(App.Translation.global.questionInfoRank, new LinearLayout.LayoutParams(PixelConverterHelper.ConvertDpToPixels(55f, Resources.DisplayMetrics), ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) }));
                }
                else
                {
                    linearLayout.AddView(InfoLabel(surveyAnswerResult.answerOption, 0));
                    linearLayout.AddView(Spinner(id, surveyAnswerResult, rankCount));
                }
            }
            catch (Exception ex) { throw ex; }
            return controlLayout;
        }
        /// <summary>
        /// Builds one MaxDiff row: the option text with a top margin, then the least/most pair.
        /// Callers pass addHeader false.
        /// </summary>
        private LinearLayout MaxDiffLayout(int id, SurveyAnswerResult surveyAnswerResult, int rankCount, bool addHeader)
        {
            LinearLayout controlLayout = new LinearLayout(this) { Orientation = Orientation.Horizontal, TextAlignment = TextAlignment.ViewStart };
            controlLayout.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };

            LinearLayout linearLayout = controlLayout;
            try
            {
                if (addHeader)
                {
                    isHeaderAdded = true;
                    linearLayout.AddView(HeaderLabel(App.Translation.global.questionInfoRankTitle, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, 1.0f) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) }));
                    linearLayout.AddView(HeaderLabel(App.Translation.global.questionInfoRank, new LinearLayout.LayoutParams(PixelConverterHelper.ConvertDpToPixels(55f, Resources.DisplayMetrics), ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) }));
                }
                else
                {
                    // The label must be built first, because the RadioGroup overload below
                    // overwrites answerOption on the same object with the button captions.
                    linearLayout.AddView(InfoLabel(surveyAnswerResult.answerOption, 25));
                    linearLayout.AddView(RadioGroup(id, surveyAnswerResult));
                }
            }
            catch (Exception ex) { throw ex; }
            return controlLayout;
        }
        /// <summary>
        /// Stacks the option title, the slider and a second label under the slider. The second
        /// label shows the option text until the first drag and then shows the chosen percentage.
        /// </summary>
        private LinearLayout CumulativeSumLayout(int id, SurveyAnswerResult surveyAnswerResult, int rankCount, bool addHeader)
        {
            LinearLayout controlLayout = new LinearLayout(this) { Orientation = Orientation.Vertical, TextAlignment = TextAlignment.ViewStart };
            controlLayout.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };

            LinearLayout linearLayout = controlLayout;
            try
            {
                // Created first but added last. It is handed to the slider so the slider can
                // rewrite its text.
                TextView answerHeaderView = HeaderLabel(surveyAnswerResult.answerOption, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(5f, Resources.DisplayMetrics) });
                answerHeaderView.TextAlignment = TextAlignment.Center;
                linearLayout.AddView(HeaderLabel(surveyAnswerResult.answerOption, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(5f, Resources.DisplayMetrics) }));
                linearLayout.AddView(SeekBar(id, surveyAnswerResult, answerHeaderView));
                linearLayout.AddView(answerHeaderView);
            }
            catch (Exception ex) { throw ex; }
            return controlLayout;
        }
        /// <summary>
        /// Takes the width left beside a fixed-width control through zero width and weight 1.
        /// topMargin is in dp, so MaxDiff rows use 25 to line up with the taller radio pair, and
        /// rank rows use 0.
        /// </summary>
        private TextView InfoLabel(string answerDescription, int topMargin)
        {
            TextView answer = new TextView(this)
            {
                Text = answerDescription,
                Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath),
                TextAlignment = TextAlignment.ViewStart,
                Gravity = GravityFlags.Center
            };
            answer.LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0f) { TopMargin = PixelConverterHelper.ConvertDpToPixels(topMargin, Resources.DisplayMetrics) };
            answer.SetTextSize(ComplexUnitType.Dip, 14f);
            answer.SetTextAppearance(this, Resource.Style.LabelTextStyle);


            return answer;
        }
        private TextView HeaderLabel(string headerText, LinearLayout.LayoutParams layoutParams)
        {
            TextView label = new TextView(this)
            {
                Text = headerText,
                Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath),
                TextAlignment = TextAlignment.ViewStart,
                Gravity = GravityFlags.Top,
                LayoutParameters = layoutParams
            };
            label.SetTextAppearance(this, Resource.Style.LabelTextStyle);

            return label;
        }
        /// <summary>
        /// Each slider records its option's share. The slider range is not set here, so Android's
        /// default of 0 to 100 applies. Dragging to 40 sets the label below to "40%" and stores
        /// "40" as the percentage.
        /// </summary>
        private SeekBar SeekBar(int id, SurveyAnswerResult surveyAnswerResult, TextView percentageView)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);

            SeekBar seekBar = new SeekBar(this) { Id = id, Tag = jsonvalue, TextAlignment = TextAlignment.ViewStart };
            seekBar.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { TopMargin = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics), BottomMargin = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics) };
            seekBar.ProgressChanged += (sender, e) =>
            {
                try
                {
                    SeekBar seekBarOne = sender as SeekBar;
                    if (seekBarOne == null) return;
                    // Only drags by the user are recorded; progress changes made from code are
                    // ignored.
                    if (e.FromUser)
                    {
                        string freeTextAnswer = e.Progress.ToString();
                        AnswerDetails ansDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)seekBarOne.Tag);


                        RunOnUiThread(() =>
                            {
                                percentageView.Text = e.Progress.ToString() + "%";

                            });
                        AddResponse(ansDetails, freeTextAnswer, EnumGlobal.UpdateType.Add);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationExceptionHelper.HandleException(ex);
                }
            };
            return seekBar;
        }
        private void SeekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            try
            {
                SeekBar seekBar = sender as SeekBar;
                if (seekBar == null) return;
                if (e.FromUser)
                {
                    string freeTextAnswer = e.Progress.ToString();
                    AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)seekBar.Tag);
                    AddResponse(answerDetails, freeTextAnswer, EnumGlobal.UpdateType.Add);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// A fixed-width rank picker for one option row. Its Tag carries that option's id, and each
        /// pick goes through spinner_ItemSelected.
        /// </summary>
        private Spinner Spinner(int id, SurveyAnswerResult surveyAnswerResult, int rankCount)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);
            Spinner spinner = new Spinner(this) { Id = id, Tag = jsonvalue, LayoutParameters = new LinearLayout.LayoutParams(PixelConverterHelper.ConvertDpToPixels(55f, Resources.DisplayMetrics), ViewGroup.LayoutParams.WrapContent) };
            ArrayAdapter<string> dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, FillSpinner(rankCount));
            spinner.Adapter = dataAdapter;
            spinner.ItemSelected += spinner_ItemSelected;
            spinner.SetBackgroundResource(Resource.Drawable.edittext_background_survey);

            return spinner;
        }
        /// <summary>
        /// Position 0 is the placeholder and each later position equals its rank: a count of 3
        /// gives the placeholder, then "1", "2" and "3".
        /// </summary>
        private List<string> FillSpinner(int count)
        {
            List<string> list = new List<string>();

            list.Add(App.Translation.global.questionInfoRank);
            for (int i = 1; i <= count; i++)
            {
                list.Add(i.ToString());
            }

            return list;
        }
        /// <summary>
        /// Position 0 clears the row's rank. Any other position is stored only if no other row of
        /// the question holds that rank. Otherwise the row is cleared, reset to the placeholder,
        /// and a warning toast is shown.
        /// </summary>
        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                Spinner spinner = sender as Spinner;
                if (spinner == null) return;

                AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)spinner.Tag);
                if (e.Position != 0)
                {
                    string value = spinner.GetItemAtPosition(e.Position).ToString();

                    // Example: rows A and B of a question. If B holds "3" and the user picks 3 for
                    // A, the check fails and A goes back to the placeholder. If B holds "2", A's
                    // "3" is stored.
                    if (CheckIfSelectedRankValid(answerDetails.QuestionID, value))
                    {
                        AddResponse(answerDetails, value, EnumGlobal.UpdateType.Add);
                    }
                    else
                    {
                        // The Remove is keyed by this row's option, so a rank the row held before
                        // is also dropped, matching the placeholder the spinner now shows.
                        AddResponse(answerDetails, value, EnumGlobal.UpdateType.Remove);
                        spinner.SetSelection(0);
                        Toast.MakeText(this, App.Translation.global.questionRankWarning, ToastLength.Long).Show();
                    }
                }
                else
                {
                    AddResponse(answerDetails, "0", EnumGlobal.UpdateType.Remove);
                    spinner.SetSelection(0);
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Puts all options of a plain radio question in one group, so only one can be checked. The
        /// importance argument has no effect for this answer type.
        /// </summary>
        private RadioGroup RadioGroup(int id, List<SurveyAnswerResult> surveyAnswer)
        {
            RadioGroup radioGroup = new RadioGroup(this) { Id = id, LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
            foreach (SurveyAnswerResult item in surveyAnswer)
            {
                id = id + 1;
                radioGroup.AddView(RadioButton(id, item, EnumGlobal.SurveyAnswerType.RadioButton, EnumGlobal.ImportanceCode.Least));
            }

            return radioGroup;
        }
        /// <summary>
        /// Builds the least/most pair for one MaxDiff row. Both buttons carry the same option id
        /// but different importance codes, and the group lets only one of them be checked.
        /// </summary>
        private RadioGroup RadioGroup(int id, SurveyAnswerResult surveyAnswerResult)
        {
            RadioGroup radioGroup = new RadioGroup(this) { Id = id, LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0f) };
            try
            {
                id = id + 1;
                // The caption is written into answerOption just before each button is created,
                // because RadioButton copies its text from that field.
                surveyAnswerResult.answerOption = App.Translation.global.questionInfoLeastImp;
                radioGroup.AddView(RadioButton(id, surveyAnswerResult, EnumGlobal.SurveyAnswerType.MaxDiffAnswers, EnumGlobal.ImportanceCode.Least));
                id = id + 1;
                surveyAnswerResult.answerOption = App.Translation.global.questionInfoMostImp;
                radioGroup.AddView(RadioButton(id, surveyAnswerResult, EnumGlobal.SurveyAnswerType.MaxDiffAnswers, EnumGlobal.ImportanceCode.Most));
            }
            catch (Exception ex) { throw ex; }
            return radioGroup;
        }
        /// <summary>
        /// Serializes the question id, option id and, for MaxDiff only, the importance code as the
        /// lower-cased enum name (for example "most") into the Tag that Radio_Click reads back.
        /// </summary>
        private RadioButton RadioButton(int id, SurveyAnswerResult surveyAnswerResult, EnumGlobal.SurveyAnswerType answerType, EnumGlobal.ImportanceCode importanceCode)
        {
            AnswerDetails answerDetails = new AnswerDetails();

            answerDetails.QuestionID = surveyAnswerResult.questionId;
            answerDetails.AnswerID = surveyAnswerResult.surveyAnswerId;
            answerDetails.Clicked = false;
            if (answerType == EnumGlobal.SurveyAnswerType.MaxDiffAnswers)
                answerDetails.ImportanceCode = importanceCode.ToString().ToLower();

            string jsonvalue = JsonConvert.SerializeObject(answerDetails);
            RadioButton radioButton = new RadioButton(this, null) { Id = id, Tag = jsonvalue, Text = surveyAnswerResult.answerOption, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath), TextSize = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics), Gravity = GravityFlags.Start | GravityFlags.Center, CompoundDrawablePadding = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };


            radioButton.LayoutParameters = new RadioGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(20f, Resources.DisplayMetrics) };

            // An empty state list replaces the default radio circle, and the polygone image at the
            // end of the text is shown instead.
            radioButton.SetButtonDrawable(new StateListDrawable());
            radioButton.SetTextAppearance(this, Resource.Style.FormFieldTextStyle);
            radioButton.TextAlignment = TextAlignment.ViewStart;
            Drawable img = Resources.GetDrawable(Resource.Drawable.polygone);
            radioButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, img, null);
            radioButton.Click += Radio_Click;

            return radioButton;
        }
        private Button Button(int id, SurveyAnswerResult surveyAnswerResult)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);
            Button button = new Button(this) { Id = id, Tag = jsonvalue, Text = surveyAnswerResult.answerOption, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath) };
            button.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics) };
            button.SetTextAppearance(this, Resource.Style.ButtonTextStyle_1);
            button.SetBackgroundResource(Resource.Drawable.button_background_highlite);
            button.Click += Button_Click;

            return button;
        }
        /// <summary>
        /// Handles plain radio and MaxDiff buttons. Each tap records the button's option, and
        /// MaxDiff buttons also record their importance code.
        /// </summary>
        private void Radio_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radio = sender as RadioButton;
                if (radio == null) return;
                AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)radio.Tag);
                AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.Add);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null) return;
                AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)btn.Tag);


                answerDetails.Clicked = !answerDetails.Clicked;

                btn.Tag = JsonConvert.SerializeObject(answerDetails);

                if (answerDetails.Clicked)
                {
                    btn.SetBackgroundResource(Resource.Drawable.edittext_background_survey);
                    AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.Add);
                }
                else
                {
                    btn.SetBackgroundResource(Resource.Drawable.button_background_highlite);
                    AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.Remove);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds a text box whose Tag carries the question and option ids. The text is recorded
        /// only on the Done or Next action or by CheckAllEditTexts.
        /// </summary>
        private EditText EditText(int id, SurveyAnswerResult surveyAnswerResult)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);
            EditText editText = new EditText(this)
            {
                Id = id,
                Tag = jsonvalue,
                Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath),
                Hint = " ",
                Gravity = GravityFlags.Top,
                InputType = InputTypes.TextVariationShortMessage,
                ImeOptions = Android.Views.InputMethods.ImeAction.Done,
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
            };

            editText.SetPadding(0, 0, 0, PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics));
            editText.SetTextAppearance(this, Resource.Style.InputMultiLineTextStyle);
            editText.SetBackgroundResource(Android.Resource.Color.Transparent);
            editText.SetHeight(PixelConverterHelper.ConvertDpToPixels(84f, Resources.DisplayMetrics));

            editText.SetBackgroundResource(Resource.Drawable.edittext_background_survey);
            SetEditorAction(editText);


            return editText;
        }
        /// <summary>
        /// On Done or Next, stores the text if it is non-blank after trimming, or removes the
        /// answer if it is blank, then hides the keyboard. The stored text is the untrimmed
        /// original.
        /// </summary>
        private void SetEditorAction(EditText editText)
        {
            editText.EditorAction += (sender, e) =>
            {
                try
                {
                    EditText edit = sender as EditText;
                    if (edit == null) return;
                    if (e.ActionId == Android.Views.InputMethods.ImeAction.Next || e.ActionId == Android.Views.InputMethods.ImeAction.Done)
                    {
                        AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)edit.Tag);
                        if (edit.Text.Trim().Length > 0)
                        {
                            AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Add);
                        }
                        else
                        {
                            AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Remove);
                        }

                        InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        imm.HideSoftInputFromWindow(edit.WindowToken, 0);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationExceptionHelper.HandleException(ex);
                }
            };
        }
        /// <summary>
        /// Records the current text of every text box before validation, including text the user
        /// never confirmed with the keyboard action.
        /// </summary>
        private void CheckAllEditTexts()
        {
            try
            {
                if (contentLinearLayout != null)
                {
                    // Walks three levels: question blocks, the rows inside each block, and their
                    // children. Free-text boxes sit directly in a block's control column, so they
                    // are found here. Conditional boxes are nested deeper and are handled by the
                    // dictionary pass below.
                    for (int i = 0; i < contentLinearLayout.ChildCount; i++)
                    {
                        View view = contentLinearLayout.GetChildAt(i);
                        if (view is LinearLayout)
                        {
                            if (view == null) return;
                            LinearLayout verticalLayout = (LinearLayout)view;

                            for (int j = 0; j < verticalLayout.ChildCount; j++)
                            {
                                View viewinside = verticalLayout.GetChildAt(j);
                                if (viewinside is LinearLayout)
                                {
                                    if (viewinside == null) return;
                                    LinearLayout horizontalLayout = (LinearLayout)viewinside;

                                    for (int k = 0; k < horizontalLayout.ChildCount; k++)
                                    {
                                        View viewinside2 = horizontalLayout.GetChildAt(k);
                                        if (viewinside2 is EditText)
                                        {
                                            if (viewinside2 == null) return;
                                            EditText edit = (EditText)viewinside2;
                                            AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)edit.Tag);

                                            if (edit.Text.Trim().Length > 0)
                                            {
                                                if (answerDetails != null)
                                                    AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Add);
                                            }
                                            else
                                            {
                                                AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Remove);
                                            }

                                        }

                                    }
                                }
                            }
                        }
                    }
                }


                // Only the checked option of each conditional question is read. A blank box
                // removes that question's answer, so a mandatory conditional question then fails
                // validation.
                if (ConditionalEditTextDictionory != null)
                {
                    foreach (var item in ConditionalEditTextDictionory.Where(p => p.Key.Checked).ToList())
                    {
                        if (item.Value != null)
                        {
                            EditText edit = item.Value;
                            AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)edit.Tag);
                            if (answerDetails != null)
                            {
                                if (edit.Text.Trim().Length > 0)
                                {
                                    AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Add);
                                }
                                else
                                {
                                    AddResponse(answerDetails, edit.Text, EnumGlobal.UpdateType.Remove);
                                }
                            }
                        }
                    }
                }





            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }

        }

        /// <summary>
        /// Stores the loaded survey and builds its controls. A survey with no questions is skipped:
        /// the next survey opens, or the main screen when the iterator is done.
        /// </summary>
        public void ShowInformation(SurveyContainer surveyContainer)
        {
            try
            {
                this.SurveyContainer = surveyContainer;
                if (SurveyContainer != null && SurveyContainer.SurveyQuestionResultListRoot != null && SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList != null && SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult != null && SurveyContainer.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult.Count > 0)
                {
                    AddControls();
                    // Continue and the agreement button become visible only once there are
                    // controls to answer.
                    continueButton.Visibility = ViewStates.Visible;
                    questionary_agreementButton.Visibility = ViewStates.Visible;
                    // The first survey shows the obligation list and requires agreement. Later
                    // surveys hide the agreement step and enable Continue immediately.
                    if (DebugDataSingleton.Instance.IsFirstSurvey)
                    {
                        showObligationList();

                        questionary_agreementButton.Visibility = ViewStates.Visible;
                        isUserAgreed = false;
                    }
                    else
                    {
                        questionary_obligationLinearLayout.Visibility = ViewStates.Gone;
                        questionary_Obligations.Visibility = ViewStates.Gone;
                        questionary_agreementButton.Visibility = ViewStates.Gone;
                        continueButton.SetBackgroundResource(Resource.Drawable.checked_green);
                        isUserAgreed = true;
                    }
                }
                else
                {
                    // The flag is cleared before the new instance starts, so that instance's
                    // LoadSurvey calls Next() rather than First().
                    if (!DebugDataSingleton.Instance.PSOSurveyIterator.IsDone)
                    {
                        DebugDataSingleton.Instance.IsFirstSurvey = false;
                        Intent intent = new Intent(this, typeof(QuestionaryActivity));
                        StartActivity(intent);
                    }
                    else
                    {
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                    }
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }


        /// <summary>
        /// With true, moves on the same way an empty survey does: to the next survey, or to the
        /// main screen when none are left. With false, shows the translated alert instead.
        /// </summary>
        public void ShowInformation(bool show)
        {
            try
            {
                if (show)
                {
                    if (!DebugDataSingleton.Instance.PSOSurveyIterator.IsDone)
                    {
                        DebugDataSingleton.Instance.IsFirstSurvey = false;
                        Intent intent = new Intent(this, typeof(QuestionaryActivity));
                        StartActivity(intent);
                    }
                    else
                    {
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                    }
                }
                else
                {
                    string badrequestloginmessage = App.Translation.global.badrequestloginmessage;
                    DialogsHelper.Alert(this, badrequestloginmessage, null, "OK", null);
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Lists the obligation names, each followed by a newline, under the title. Without
        /// obligations, the title, the list and its container are hidden.
        /// </summary>
        private void showObligationList()
        {
            try
            {
                if (TmpObject.ObligationContainer != null && TmpObject.ObligationContainer.ObligationsListRoot != null && TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem != null && TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results != null && TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results.Count > 0)
                {
                    string obligationNames = string.Empty;
                    foreach (Obligation obligation in TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results)
                    {
                        obligationNames = obligationNames + obligation.ObligationName + "\n";
                    }
                    questionary_Obligations.Text = obligationNames;
                    titleTextView.Visibility = ViewStates.Visible;
                    questionary_Obligations.Visibility = ViewStates.Visible;
                    questionary_obligationLinearLayout.Visibility = ViewStates.Visible;
                }

                else
                {
                    titleTextView.Visibility = ViewStates.Gone;
                    questionary_Obligations.Visibility = ViewStates.Gone;
                    questionary_obligationLinearLayout.Visibility = ViewStates.Gone;
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Shows or hides the shared loading dialog, passing a fixed text string.
        /// </summary>
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }
        /// <summary>
        /// The group takes index*10+1, and each option's radio button and text box share the
        /// following ids. For question 4 with two options, the group is 41 and the options use 42
        /// and 43.
        /// </summary>
        private void AddConditionalRadioControl(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int conditionalControlID = index * 10;
                LinearLayout verticalLayout = AddBaseControl(index, question);
                conditionalControlID = conditionalControlID + 1;

                LinearLayout radioEditTextControl = ConditionalGroup(conditionalControlID, surveyAnswer);
                verticalLayout.AddView(radioEditTextControl);
            }
            catch (Exception ex) { throw ex; }

        }
        /// <summary>
        /// For each option, adds a radio button, its condition text (hidden when empty) and a
        /// disabled text box, and links the button to the box in the dictionary. A separator goes
        /// between options but not after the last.
        /// </summary>
        private LinearLayout ConditionalGroup(int id, List<SurveyAnswerResult> surveyAnswer)
        {
            LinearLayout verticalLayout = new LinearLayout(this);
            verticalLayout.Orientation = Orientation.Vertical;
            LinearLayout.LayoutParams layoutparam = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            verticalLayout.LayoutParameters = layoutparam;

            RadioGroup radioGroup = new RadioGroup(this) { Id = id, LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
            var lastItem = surveyAnswer.Last();


            foreach (SurveyAnswerResult item in surveyAnswer)
            {
                id = id + 1;
                RadioButton conditionalButton = RadioButtonConditional(id, item);
                radioGroup.AddView(conditionalButton);

                TextView textView = GetTextView(item.conditionText);
                EditText editText = EditText(id, item);
                // Starts disabled; RadioConditional_Click enables the box for the chosen option
                // only.
                editText.Enabled = false;

                // Dictionary.Add throws on a duplicate key. Each button here is newly created, so
                // every entry gets its own key.
                ConditionalEditTextDictionory.Add(conditionalButton, editText);

                radioGroup.AddView(textView);
                radioGroup.AddView(editText);

                if (!item.Equals(lastItem))
                    radioGroup.AddView(LineSeperator());

            }
            verticalLayout.AddView(radioGroup);
            return verticalLayout;
        }
        /// <summary>
        /// Same look as the plain radio button but with a smaller bottom margin, so the condition
        /// text sits close beneath it. Its click only toggles the text boxes; the answer itself
        /// comes from the box's text.
        /// </summary>
        private RadioButton RadioButtonConditional(int id, SurveyAnswerResult surveyAnswerResult)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);

            RadioButton radioButton = new RadioButton(this, null) { Id = id, Tag = jsonvalue, Text = surveyAnswerResult.answerOption, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath), TextSize = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics), Gravity = GravityFlags.Start | GravityFlags.Center, CompoundDrawablePadding = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };

            radioButton.LayoutParameters = new RadioGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics) };

            radioButton.SetButtonDrawable(new StateListDrawable());
            radioButton.SetTextAppearance(this, Resource.Style.FormFieldTextStyle);
            radioButton.TextAlignment = TextAlignment.ViewStart;
            Drawable img = Resources.GetDrawable(Resource.Drawable.polygone);
            radioButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, img, null);
            radioButton.Click += RadioConditional_Click;

            return radioButton;
        }
        /// <summary>
        /// Enables the chosen option's text box, then disables and empties the others of the same
        /// question, so only one condition text can be sent for it. The dictionary spans every
        /// conditional question on the screen, so the others are told apart by their question id.
        /// </summary>
        private void RadioConditional_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radio = sender as RadioButton;
                if (radio == null) return;
                // The clicked button must be a key in the dictionary; otherwise the lookup returns
                // an empty pair and the exception goes to the handler.
                ConditionalEditTextDictionory.Where(p => p.Key.Id == radio.Id).FirstOrDefault().Value.Enabled = true;
                string questionId = JsonConvert.DeserializeObject<AnswerDetails>((string)radio.Tag).QuestionID;
                // Matching on question id as well limits the reset to this question's other
                // options, leaving other conditional questions' boxes as they are.
                var notSelectedRadio = ConditionalEditTextDictionory.Where(p => p.Key.Id != radio.Id && JsonConvert.DeserializeObject<AnswerDetails>((string)p.Key.Tag).QuestionID == questionId);
                if (notSelectedRadio != null)
                {
                    foreach (var item in notSelectedRadio)
                    {
                        item.Value.Enabled = false;
                        item.Value.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Hidden when the text is empty, so options and rows without a description take no space.
        /// </summary>
        private TextView GetTextView(string textValue)
        {
            TextView control = new TextView(this) { TextAlignment = TextAlignment.ViewStart, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath) };
            control.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics) };
            control.SetTextAppearance(this, Resource.Style.LabelTextStyle);
            control.SetTextSize(ComplexUnitType.Dip, 14f);
            if (!string.IsNullOrEmpty(textValue))
                control.Text = textValue;
            else
                control.Visibility = ViewStates.Gone;
            return control;
        }
        /// <summary>
        /// The dropdown id is index*10+1. The options are passed on so the picker can list them.
        /// </summary>
        private void AddVerticalDropDown(int index, string question, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);
                controlID = controlID + 1;
                Spinner spinner = VerticalDropDown(controlID, surveyAnswer, surveyAnswer.Count);
                verticalLayout.AddView(spinner);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// The Tag holds the question's id and its first option's id; a pick takes the picked
        /// option's id from its position.
        /// </summary>
        private Spinner VerticalDropDown(int id, List<SurveyAnswerResult> surveyAnswer, int rankCount)
        {
            // Reads surveyAnswer[0], so the list must hold at least one option; AddControls calls
            // this only when the question has options.
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswer[0].questionId, AnswerID = surveyAnswer[0].surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);
            Spinner spinner = new Spinner(this) { Id = id, Tag = jsonvalue, LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, PixelConverterHelper.ConvertDpToPixels(40f, Resources.DisplayMetrics)), TextAlignment = TextAlignment.ViewStart };

            ArrayAdapter<string> dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, FillSpinner(surveyAnswer));
            spinner.Adapter = dataAdapter;
            spinner.ItemSelected += dropDown_ItemSelected;
            spinner.SetBackgroundResource(Resource.Drawable.edittext_background_survey);

            return spinner;
        }
        /// <summary>
        /// Returns the placeholder followed by the option texts in list order. A null list gives
        /// only the placeholder.
        /// </summary>
        private List<string> FillSpinner(List<SurveyAnswerResult> surveyAnswer)
        {
            List<string> list = new List<string>();

            list.Add(App.Translation.global.questionInfoSelect);
            if (surveyAnswer != null)
            {
                foreach (SurveyAnswerResult item in surveyAnswer)
                {
                    list.Add(item.answerOption);
                }
            }
            return list;
        }

        /// <summary>
        /// Maps the picked position back to an option and records it. Picking the placeholder again
        /// leaves the stored answer unchanged.
        /// </summary>
        private void dropDown_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                Spinner spinner = sender as Spinner;
                if (spinner == null) return;

                if (e.Position != 0)
                {
                    string value = spinner.GetItemAtPosition(e.Position).ToString();
                    AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)spinner.Tag);
                    // Position p maps to option p-1 of the question's options in container order,
                    // the same filter and order used to fill the list. For example, position 2
                    // picks the second option.
                    answerDetails.AnswerID = SurveyContainer.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Where(u => u.questionId == answerDetails.QuestionID).ElementAt(e.Position - 1).surveyAnswerId;
                    AddResponse(answerDetails, value, EnumGlobal.UpdateType.Add);
                }
            }

            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// The grid gets id index*10+1 as its base. The row questions and their joined options come
        /// from AddControls.
        /// </summary>
        private void AddTabularSingleChoiceAnswers(int index, string question, List<SurveyQuestionResult> questionResut, List<SurveyAnswerResult> surveyAnswer)
        {
            try
            {
                int controlID = index * 10;

                LinearLayout verticalLayout = AddBaseControl(index, question);
                controlID = controlID + 1;
                LinearLayout tabularLayout = TabularSingleChoice(controlID, questionResut, surveyAnswer);
                verticalLayout.AddView(tabularLayout);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Gives each row its own RadioGroup, so one option can be picked per row. The row text
        /// goes first, then its buttons. Button ids keep counting across rows: from base 51, row
        /// one gets 52 and 53, and row two gets 54 and 55.
        /// </summary>
        private LinearLayout TabularSingleChoice(int id, List<SurveyQuestionResult> questionResut, List<SurveyAnswerResult> surveyAnswer)
        {
            LinearLayout controlLayout = new LinearLayout(this);
            try
            {
                controlLayout.Orientation = Orientation.Vertical;
                LinearLayout.LayoutParams layoutparam = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                controlLayout.LayoutParameters = layoutparam;

                var lastItem = questionResut.Last();

                foreach (SurveyQuestionResult item in questionResut)
                {
                    RadioGroup radioGroup = new RadioGroup(this) { Id = id, LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
                    TextView textView = GetTextView(item.questionDesription);
                    radioGroup.AddView(textView);


                    foreach (SurveyAnswerResult answer in surveyAnswer.Where(p => p.questionId == item.questionId))
                    {
                        id = id + 1;
                        RadioButton button = RadioButtonTabular(id, answer);
                        radioGroup.AddView(button);
                    }
                    controlLayout.AddView(radioGroup);

                    if (!item.Equals(lastItem))
                        controlLayout.AddView(LineSeperator());
                }
            }
            catch (Exception ex) { throw ex; }
            return controlLayout;
        }
        /// <summary>
        /// Like the plain radio button, but its Tag carries the row question's id, so AddResponse
        /// stores one answer per row.
        /// </summary>
        private RadioButton RadioButtonTabular(int id, SurveyAnswerResult surveyAnswerResult)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);

            RadioButton radioButton = new RadioButton(this, null) { Id = id, Tag = jsonvalue, Text = surveyAnswerResult.answerOption, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath), TextSize = PixelConverterHelper.ConvertDpToPixels(8f, Resources.DisplayMetrics), Gravity = GravityFlags.Start | GravityFlags.Center, CompoundDrawablePadding = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };

            radioButton.LayoutParameters = new RadioGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(20f, Resources.DisplayMetrics) };

            radioButton.SetButtonDrawable(new StateListDrawable());
            radioButton.SetTextAppearance(this, Resource.Style.FormFieldTextStyle);
            radioButton.TextAlignment = TextAlignment.ViewStart;
            Drawable img = Resources.GetDrawable(Resource.Drawable.polygone);
            radioButton.SetCompoundDrawablesWithIntrinsicBounds(null, null, img, null);
            radioButton.Click += RadioConditionalTabular_Click;

            return radioButton;
        }
        /// <summary>
        /// Records the row's pick. AddResponse's tabular single-choice branch stores it whatever
        /// the update type.
        /// </summary>
        private void RadioConditionalTabular_Click(object sender, EventArgs e)
        {
            try
            {
                RadioButton radio = sender as RadioButton;
                if (radio == null) return;

                AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)radio.Tag);
                AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.AddRadioOption);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Same id and layout scheme as the single-choice grid, but with check boxes.
        /// </summary>
        private void AddTabularMultipleChoiceAnswers(int index, string question, List<SurveyQuestionResult> questionResut, List<SurveyAnswerResult> surveyAnswer)
        {
            int controlID = index * 10;

            LinearLayout verticalLayout = AddBaseControl(index, question);
            controlID = controlID + 1;
            LinearLayout tabularLayout = TabularMultipleChoice(controlID, questionResut, surveyAnswer);
            verticalLayout.AddView(tabularLayout);
        }
        /// <summary>
        /// Check boxes are placed in a RadioGroup only for layout. The group's one-choice rule
        /// applies to RadioButton children only, so several boxes per row can be ticked.
        /// </summary>
        private LinearLayout TabularMultipleChoice(int id, List<SurveyQuestionResult> questionResut, List<SurveyAnswerResult> surveyAnswer)
        {
            LinearLayout controlLayout = new LinearLayout(this);
            try
            {
                controlLayout.Orientation = Orientation.Vertical;
                LinearLayout.LayoutParams layoutparam = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                controlLayout.LayoutParameters = layoutparam;
                var lastItem = questionResut.Last();
                foreach (SurveyQuestionResult item in questionResut)
                {

                    RadioGroup radioGroup = new RadioGroup(this) { Id = id, LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
                    TextView textView = GetTextView(item.questionDesription);
                    radioGroup.AddView(textView);


                    foreach (SurveyAnswerResult answer in surveyAnswer.Where(p => p.questionId == item.questionId))
                    {
                        id = id + 1;
                        CheckBox button = CheckBoxTabular(id, answer);
                        radioGroup.AddView(button);
                    }
                    controlLayout.AddView(radioGroup);
                    if (!item.Equals(lastItem))
                        controlLayout.AddView(LineSeperator());
                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
            return controlLayout;
        }
        /// <summary>
        /// Used for plain multiple-choice questions and for grid rows. The Tag carries the question
        /// or row id and the option id, and the square image replaces the default box.
        /// </summary>
        private CheckBox CheckBoxTabular(int id, SurveyAnswerResult surveyAnswerResult)
        {
            AnswerDetails answerDetails = new AnswerDetails { QuestionID = surveyAnswerResult.questionId, AnswerID = surveyAnswerResult.surveyAnswerId, Clicked = false };
            string jsonvalue = JsonConvert.SerializeObject(answerDetails);

            CheckBox checkBox = new CheckBox(this) { Id = id, Tag = jsonvalue, Text = surveyAnswerResult.answerOption, Typeface = Typeface.CreateFromAsset(Resources.Assets, Constants.Fontpath), TextSize = PixelConverterHelper.ConvertDpToPixels(6f, Resources.DisplayMetrics), Gravity = GravityFlags.Start | GravityFlags.Center, CompoundDrawablePadding = PixelConverterHelper.ConvertDpToPixels(10f, Resources.DisplayMetrics) };
            checkBox.LayoutParameters = new RadioGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) { BottomMargin = PixelConverterHelper.ConvertDpToPixels(20f, Resources.DisplayMetrics) };
            checkBox.SetButtonDrawable(new StateListDrawable());
            checkBox.SetTextColor(Android.Graphics.Color.White);
            checkBox.SetTextAppearance(this, Resource.Style.ButtonTextStyle);
            checkBox.TextAlignment = TextAlignment.ViewStart;
            Drawable img = Resources.GetDrawable(Resource.Drawable.square);
            checkBox.SetCompoundDrawablesWithIntrinsicBounds(null, null, img, null);
            checkBox.Click += CheckBoxTabular_Click;
            return checkBox;
        }
        /// <summary>
        /// Android toggles a check box before its Click event, so Checked already holds the new
        /// state when this handler reads it.
        /// </summary>
        private void CheckBoxTabular_Click(object sender, EventArgs e)
        {
            try
            {
                CheckBox btn = sender as CheckBox;
                if (btn == null) return;
                AnswerDetails answerDetails = JsonConvert.DeserializeObject<AnswerDetails>((string)btn.Tag);

                if (btn.Checked)
                {
                    AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.Add);
                }
                else
                {
                    AddResponse(answerDetails, string.Empty, EnumGlobal.UpdateType.Remove);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Asks for confirmation before leaving. Back on this screen means logging out, and the
        /// dialog cannot be dismissed without an answer.
        /// </summary>
        public override void OnBackPressed()
        {
            var alert = new AlertDialog.Builder(this, Resource.Style.AlertDialogTheme);
            alert.SetTitle(App.Translation.global.logout);
            alert.SetMessage(App.Translation.global.sure);

            alert.SetPositiveButton(App.Translation.global.yes, async delegate (object s, DialogClickEventArgs arg)
            {
                try
                {
                    await NavigationHelper.LogoutApp(this);
                }
                catch (Exception ex)
                {
                    ApplicationExceptionHelper.HandleException(ex);
                }
                // Runs even when the logout failed, because the catch above only reports the
                // error.
                base.OnBackPressed();
            });
            // Closes the dialog and keeps the user on the survey.
            alert.SetNegativeButton(App.Translation.global.no, delegate (object s, DialogClickEventArgs args)
            {
                return;
            });
            alert.SetCancelable(false);
            alert.Show();
        }
    }
}
