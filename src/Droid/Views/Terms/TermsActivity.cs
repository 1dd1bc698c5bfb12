/*
 * Shows the terms, programme terms and announcements that a signed-in user is asked to accept, and
 * ties the sign-in button to an agreement toggle. Each resume asks TermsPresenter for obligations,
 * passing the container held in TmpObject; ShowInformation(ObligationContainer) stores the result
 * back there, fills and reveals the text sections, and decides whether agreement is still asked
 * for. Sign-in opens QuestionaryActivity when the stored container lists obligations or surveys.
 * Otherwise the acceptance is sent through SurveyPresenter, and ShowInformation(bool) decides
 * whether MainActivity opens. Pressing back asks whether to log out.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Main;
using CyreNia.Models;
using CyreNia.Views.Survey;
using CyreNia.Views.Terms;
using CyreNia.Web;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyreNia.Droid.Views.Terms
{
    /// <summary>
    /// Portrait-only view for a terms presenter and a survey presenter;
    /// TmpObject.ObligationContainer is the shared state its handlers read.
    /// </summary>
    [Activity(Label = "TermsActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TermsActivity : BaseActivity, TermsView, SurveyView
    {
        private Button signInButton;
        private TextView welcomeTextView;
        private TextView termsTextView;
        private TextView termsDescriptionTextView;
        private TextView infoTextView;
        private TextView infoDescriptionTextView;
        private TermsPresenter termsPresenter = new TermsPresenter();
        private TextView termsSubTitleTextView, programTermsSubTitleTextView, programTermsDescriptionTextView;
        private Button terms_agreementButton;
        /// <summary>
        /// Gates SignInButton_Click, which does nothing until this is true. It is set by the
        /// agreement toggle, or by ShowInformation when no agreement is asked for.
        /// </summary>
        private bool isUserAgreed = false;
        private SurveyPresenter surveyPresenter = new SurveyPresenter();

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Terms);
            FindViews();
        }

        protected override void OnResume()
        {
            SetEvents();
            // Runs on every resume, so returning to the screen requests the obligations again and
            // resets the agreement state once they are shown.
            LoadObligationContianer();
            base.OnResume();
        }

        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the view and presenter references before the base disposal.
            signInButton = null;
            welcomeTextView = null;
            termsTextView = null;
            termsDescriptionTextView = null;
            infoTextView = null;
            infoDescriptionTextView = null;
            termsPresenter = null;
            terms_agreementButton = null;
            surveyPresenter = null;
            base.Dispose(disposing);
        }

        private void FindViews()
        {
            signInButton = FindViewById<Button>(Resource.Id.terms_signInButton);
            welcomeTextView = FindViewById<TextView>(Resource.Id.terms_welcomeTextView);
            termsTextView = FindViewById<TextView>(Resource.Id.terms_termsTextView);
            termsDescriptionTextView = FindViewById<TextView>(Resource.Id.terms_termsDescriptionTextView);
            infoTextView = FindViewById<TextView>(Resource.Id.terms_infoTextView);
            infoDescriptionTextView = FindViewById<TextView>(Resource.Id.terms_infoDescriptionTextView);
            termsSubTitleTextView = FindViewById<TextView>(Resource.Id.terms_subTitle);
            programTermsSubTitleTextView = FindViewById<TextView>(Resource.Id.program_terms_subTitle);
            programTermsDescriptionTextView = FindViewById<TextView>(Resource.Id.program_terms_Description);
            terms_agreementButton = FindViewById<Button>(Resource.Id.terms_agreementButton);


            // Every detail section and the agreement button start Gone and take no space;
            // ShowInformation reveals only the sections that have content.
            termsTextView.Visibility = ViewStates.Gone;
            termsSubTitleTextView.Visibility = ViewStates.Gone;
            termsDescriptionTextView.Visibility = ViewStates.Gone;
            programTermsSubTitleTextView.Visibility = ViewStates.Gone;
            programTermsDescriptionTextView.Visibility = ViewStates.Gone;
            infoTextView.Visibility = ViewStates.Gone;
            infoDescriptionTextView.Visibility = ViewStates.Gone;
            terms_agreementButton.Visibility = ViewStates.Gone;

            terms_agreementButton.Text = App.Translation.questionary.agreeButton;
            // The welcome text and sign-in button are Invisible rather than Gone, so they keep
            // their layout space until ShowInformation makes them visible.
            ShowControls(ViewStates.Invisible);
        }

        private void SetEvents()
        {
            // Both presenters are attached before OnResume calls LoadObligationContianer.
            termsPresenter.attachView(this);
            surveyPresenter.attachView(this);
            signInButton.Click += SignInButton_Click;
            terms_agreementButton.Click += Terms_agreementButton_Click;
        }

        private void ReleaseEvents()
        {
            signInButton.Click -= SignInButton_Click;
            terms_agreementButton.Click -= Terms_agreementButton_Click;
        }

        private void Terms_agreementButton_Click(object sender, EventArgs e)
        {
            // Events not raised by a Button are ignored.
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }

            // The Tag holds the toggle state as a bool and flips on every tap. When it becomes
            // true, the agreement button turns grey and sign-in turns green; a second tap reverses
            // both colours and clears isUserAgreed.
            button.Tag = !((bool)button.Tag);
            if ((bool)button.Tag)
            {
                button.SetBackgroundResource(Resource.Drawable.roundgray_background);
                signInButton.SetBackgroundResource(Resource.Drawable.roundgreen_background);
                isUserAgreed = true;
            }
            else
            {
                button.SetBackgroundResource(Resource.Drawable.roundgreen_background);
                signInButton.SetBackgroundResource(Resource.Drawable.roundgray_background);
                isUserAgreed = false;
            }
        }

        private async void LoadObligationContianer()
        {
            try
            {
                // Passes the container kept from an earlier load, where SignInActivity passes
                // null.
                if (IsNetworkAvailable(true))
                    await termsPresenter.GetObligations(TmpObject.ObligationContainer);
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }
        private void SignInButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Without agreement, the tap does nothing.
                if (isUserAgreed)
                {
                    Intent intent = new Intent(this, typeof(MainActivity));
                    bool isOpen = false;
                    // A non-empty obligations result list takes precedence: IsFirstSurvey is
                    // raised and the questionnaire opens.
                    if (TmpObject.ObligationContainer != null && TmpObject.ObligationContainer.ObligationsListRoot != null
                        && TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem != null
                        && TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results != null &&
                        TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results.Count > 0)
                    {
                        isOpen = true;
                        DebugDataSingleton.Instance.IsFirstSurvey=true;
                        intent = new Intent(this, typeof(Questionary.QuestionaryActivity));
                    }
                    if (!isOpen)
                    {
                        // Checked only when no obligations were found; a non-empty survey list
                        // leads to the same questionnaire.
                        if (TmpObject.ObligationContainer != null && TmpObject.ObligationContainer.SurveyRoot != null
                       && TmpObject.ObligationContainer.SurveyRoot.SurveyList != null &&
                       TmpObject.ObligationContainer.SurveyRoot.SurveyList.Surveys != null
                       && TmpObject.ObligationContainer.SurveyRoot.SurveyList.Surveys.Count > 0)
                        {
                            isOpen = true;
                            DebugDataSingleton.Instance.IsFirstSurvey = true;
                            intent = new Intent(this, typeof(Questionary.QuestionaryActivity));
                        }
                    }
                    if (!isOpen)
                    {
                        // The main screen opens from ShowInformation(bool) once the acceptance is
                        // stored; a refusal keeps the user here, and an error is handled inside
                        // UpdateSurveyResponses.
                        UpdateSurveyResponses();
                    }
                    else
                    {
                        StartActivity(intent);
                    }

                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        /// <summary>
        /// The welcome text and the sign-in button always take the same visibility.
        /// </summary>
        private void ShowControls(ViewStates show)
        {
            welcomeTextView.Visibility = show;
            signInButton.Visibility = show;
        }

        private void SetTranslations()
        {
            // Replaces the [name] placeholder in the welcome text with the stored user name; this
            // runs only after a non-null container arrives.
            welcomeTextView.Text = App.Translation.terms.welcome.Replace("[name]", DebugDataSingleton.Instance.UserName);
            termsTextView.Text = App.Translation.terms.termsTitle;
            infoTextView.Text = App.Translation.terms.infoTitle;
            signInButton.Text = App.Translation.terms.termsSigninButton;
        }

        /// <summary>
        /// async void because it awaits the programmes request; an exception there is caught below
        /// and does not reach the caller.
        /// </summary>
        public async void ShowInformation(ObligationContainer obligationContainer)
        {
            try
            {
                // With a null container, no sections are filled and the main screen opens
                // directly.
                var intent = new Intent(this, typeof(MainActivity));
                if (obligationContainer != null)
                {
                    // Stored so that SignInButton_Click, UpdateSurveyResponses and the next resume
                    // all read this same container.
                    TmpObject.ObligationContainer = obligationContainer;
                    string strTerms = string.Empty;
                    string strProgramTerms = string.Empty;
                    string programNames = string.Empty;

                    if (obligationContainer.TermsAndConditionsRoot != null && obligationContainer.TermsAndConditionsRoot.TermsAndConditions != null
                        && obligationContainer.TermsAndConditionsRoot.TermsAndConditions.results != null && obligationContainer.TermsAndConditionsRoot.TermsAndConditions.results.Count > 0)
                    {
                        foreach (var item in obligationContainer.TermsAndConditionsRoot.TermsAndConditions.results)
                        {
                            // Each item's TncArabicText is followed by a newline, so items A and B
                            // give A, newline, B, newline.
                            strTerms = strTerms + item.TncArabicText + "\n";
                        }
                    }

                    if (obligationContainer.ProgramTermsRoot != null && obligationContainer.ProgramTermsRoot.ProgramTerms != null
                        && obligationContainer.ProgramTermsRoot.ProgramTerms.results != null && obligationContainer.ProgramTermsRoot.ProgramTerms.results.Count > 0)
                    {
                        // Programme titles are fetched only when programme terms exist. Items
                        // whose ProgramId does not parse, or names no listed programme, still add
                        // their text but no name.
                        var programs = await AWWebClient.Instance.GetPrograms();
                        foreach (var item in obligationContainer.ProgramTermsRoot.ProgramTerms.results)
                        {
                            int programID = 0;
                            if (int.TryParse(item.ProgramId, out programID))
                            {
                                // SingleOrDefault returns null when no programme has this id and
                                // throws when more than one does; a throw lands in the catch
                                // below.
                                var detail = programs.Data.Programs.SingleOrDefault(a => a.ProgramId == programID);
                                if (detail != null)
                                    programNames = programNames + detail.Title + ",";
                            }
                            strProgramTerms = strProgramTerms + item.TncArabicText + "\n";
                        }
                    }

                    // A section is revealed only when its text is non-empty; termsTextView is
                    // shown by either the terms branch or the programme-terms branch.
                    if (strTerms.Length > 0)
                    {
                        termsSubTitleTextView.Text = App.Translation.@global.termsSubtitleForWebsite;
                        termsDescriptionTextView.Text = strTerms;
                        termsTextView.Visibility = ViewStates.Visible;
                        termsSubTitleTextView.Visibility = ViewStates.Visible;
                        termsDescriptionTextView.Visibility = ViewStates.Visible;
                    }
                    if (strProgramTerms.Length > 0)
                    {
                        if (programNames.Trim().Length > 0)
                        {
                            // Drops the final comma, so "Alpha,Beta," becomes "Alpha,Beta". When
                            // no title was found, the list stays empty and the subtitle is
                            // formatted with an empty name.
                            programNames = programNames.Substring(0, programNames.Length - 1);
                        }
                        // The name list fills the {0} slot of termsSubtitleForProgram.
                        programTermsSubTitleTextView.Text = string.Format(App.Translation.@global.termsSubtitleForProgram, programNames);
                        programTermsDescriptionTextView.Text = strProgramTerms;
                        termsTextView.Visibility = ViewStates.Visible;
                        programTermsSubTitleTextView.Visibility = ViewStates.Visible;
                        programTermsDescriptionTextView.Visibility = ViewStates.Visible;
                    }
                    if (obligationContainer.ObligationAnnouncementRoot != null
                        && obligationContainer.ObligationAnnouncementRoot.ObligationAnnouncementList != null
                        && obligationContainer.ObligationAnnouncementRoot.ObligationAnnouncementList.ObligationAnnouncements != null &&
                        obligationContainer.ObligationAnnouncementRoot.ObligationAnnouncementList.ObligationAnnouncements.Count > 0)
                    {

                        string strInfo = string.Empty;
                        foreach (var item in obligationContainer.ObligationAnnouncementRoot.ObligationAnnouncementList.ObligationAnnouncements)
                        {
                            // Only the announcement titles are shown, one per line.
                            strInfo = strInfo + item.AnnouncementTitle + "\n";
                        }

                        infoDescriptionTextView.Text = strInfo;

                        infoTextView.Visibility = ViewStates.Visible;
                        infoDescriptionTextView.Visibility = ViewStates.Visible;

                    }
                    SetTranslations();
                    ShowControls(ViewStates.Visible);

                    // When both obligations and surveys are present, agreement is not asked for
                    // here: the toggle is hidden, sign-in is green and isUserAgreed is true.
                    // Otherwise the toggle is shown and agreement resets to false on every load.
                    if (TmpObject.ObligationContainer != null &&
                        TmpObject.ObligationContainer.ObligationsListRoot != null &&
                        TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem != null &&
                        TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results != null &&
                        TmpObject.ObligationContainer.ObligationsListRoot.ObligationsListRootItem.Results.Count > 0
                        && TmpObject.ObligationContainer.SurveyRoot != null
                        && TmpObject.ObligationContainer.SurveyRoot.SurveyList != null &&
                        TmpObject.ObligationContainer.SurveyRoot.SurveyList.Surveys != null
                        && TmpObject.ObligationContainer.SurveyRoot.SurveyList.Surveys.Count > 0)
                    {
                        terms_agreementButton.Visibility = ViewStates.Gone;
                        signInButton.SetBackgroundResource(Resource.Drawable.roundgreen_background);
                        isUserAgreed = true;
                    }
                    else
                    {
                        terms_agreementButton.Visibility = ViewStates.Visible;
                        isUserAgreed = false;
                    }
                }
                else
                {
                    StartActivity(intent);
                }
                // Hides the loading indicator on both the null and non-null paths; the catch also
                // hides it when a step fails.
                ShowLoading(false);
            }
            catch (Exception ex) { ShowLoading(false); ApplicationExceptionHelper.HandleException(ex); }
        }

        public void ShowLoading(bool isLoading)
        {
            // Shows or hides the shared loading dialog, passing the literal "LoadingText" as its
            // text argument.
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        private async void UpdateSurveyResponses()
        {
            try
            {
                // Nothing is sent when the network check fails.
                if (IsNetworkAvailable(true))
                {
                    SurveyResponse surveyResponse = new SurveyResponse();
                    string TermsAndConditionId = string.Empty;

                    if (TmpObject.ObligationContainer.TermsAndConditionsRoot != null && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions != null
                    && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results != null && TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results.Count > 0)
                    {
                        // Only the first terms item's id is accepted; with no terms, the id stays
                        // empty.
                        TermsAndConditionId = TmpObject.ObligationContainer.TermsAndConditionsRoot.TermsAndConditions.results[0].TermsAndConditionsId;
                    }

                    surveyResponse.SurveryResponseSet = new List<SurveryResponseSet>();
                    // The individual id and PSO obligation id come from DebugDataSingleton.
                    surveyResponse.nesIndividualId = DebugDataSingleton.Instance.NesIndividualID;
                    surveyResponse.tncIdToAccept = TermsAndConditionId;
                    // Fixed values mark step one as confirmed and step two as not confirmed, with
                    // no survey id, no step-two number and an empty response set. This path runs
                    // only when the container lists no obligations or surveys, so there are no
                    // answers to send.
                    surveyResponse.step1Num = "1";
                    surveyResponse.step1Confirmation = "true";
                    surveyResponse.step2Confirmation = "false";
                    surveyResponse.surveyId = string.Empty;
                    surveyResponse.step2Num = string.Empty;
                    surveyResponse.PsoObligationId = DebugDataSingleton.Instance.PSOObligationID;

                    await surveyPresenter.UpdateSurvey(surveyResponse);
                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        /// <summary>
        /// Called after the acceptance is sent. True moves on to the main screen; false keeps the
        /// user here with an alert, as the questionnaire does.
        /// </summary>
        public void ShowInformation(bool show)
        {
            if (show)
            {
                var intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }
            else
            {
                DialogsHelper.Alert(this, App.Translation.global.badrequestloginmessage, null, "OK", null);
            }
        }

        public void ShowInformation(SurveyContainer surveyContainer)
        {
        }


        public override void OnBackPressed()
        {
            // The dialog cannot be cancelled, so only Yes or No closes it.
            var alertDialog = new AlertDialog.Builder(this, Resource.Style.AlertDialog);
            alertDialog.SetTitle(App.Translation.@global.logout);
            alertDialog.SetMessage(App.Translation.@global.sure);
            alertDialog.SetPositiveButton(App.Translation.@global.yes, async (s, arg) =>
            {
                try
                {
                    // The logout is awaited, and the default back behaviour runs afterwards even
                    // if logout threw, because the exception is handled first.
                    await NavigationHelper.LogoutApp(this);
                }
                catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
                base.OnBackPressed();
            });
            // No just closes the dialog and keeps the user on this screen.
            alertDialog.SetNegativeButton(App.Translation.@global.no, (s, args) =>
            {
            });
            alertDialog.SetCancelable(false);
            alertDialog.Show();
        }

    }
}
