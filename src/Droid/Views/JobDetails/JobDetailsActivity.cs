/*
 * Shows one job post in an Android screen made of collapsible card sections, with a map of the
 * work location, and lets the user apply, mail the contact person, and add the job to or remove it
 * from a watch list. OnCreate finds the views, writes the translated labels, wires the section
 * expanders, starts the map fragment, attaches both presenters and then asks JobDetailsPresenter
 * for the job, using ids read from the Intent extras. ShowInformation receives a
 * JobDetailBatchContainer. It fills the fixed fields, appends rows for skills, languages,
 * licences, training and attachments, and passes the coordinates to UpdateMap. The map and the job
 * data arrive in either order, so pendingLocation holds a location that comes first. Apply, watch
 * and remove results come back through ApplyJobAction, AddToWatchAction and RefreshWatchedList.
 * These set refreshSearchList, which makes leaving the screen return Result.Ok, with the search
 * filter attached when one was passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Extensions;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Enums;
using CyreNia.Helpers;
using CyreNia.Models;
using CyreNia.Views.JobDetails;
using static CyreNia.EnumGlobal;
using Android.Support.V7.Widget;
using Android.Util;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;

namespace CyreNia.Droid.Views.JobDetails
{
    using Common = CyreNia.Common;

    /// <summary>
    /// The activity is fixed to portrait orientation. Everything ShowInformation builds is held
    /// only in fields and views, so if the activity is recreated, OnCreate runs again and fetches
    /// the job again through GetJobDetails.
    /// </summary>
    [Activity(Label = "JobDetailsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class JobDetailsActivity : BaseActivity,
    IOnMapReadyCallback,
    JobDetailsView, WatchedJobsView
    {
        /// <summary>
        /// Created with the activity and attached in OnCreate before GetJobDetails runs. Dispose
        /// detaches it and sets the field to null, so any call through it after Dispose throws a
        /// NullReferenceException.
        /// </summary>
        public JobDetailsPresenter JobDetailsPresenter = new JobDetailsPresenter();
        /// <summary>
        /// In this class it is used only to delete a watch-list entry from the favourite handler.
        /// The matching UI update is made in RefreshWatchedList.
        /// </summary>
        public WatchedJobsPresenter WatchedJobsPresenter = new WatchedJobsPresenter();
        /// <summary>
        /// Upper-cased copy of the "IndividualApplicationStatus" extra. It stays empty when the
        /// extra is absent, and in that case ShowInformation leaves the apply button enabled.
        /// </summary>
        private string individualApplicationStatus = String.Empty;
        // Fields
        private LinearLayout _jobdetailsCardviewDescriptionDetailsLinearLayout;
        /// <summary>
        /// These three layouts and the other five details layouts are assigned in InitExpanders,
        /// not in FindViews. ExpandAllSections, Dispose and the generated rows all need them to be
        /// non-null.
        /// </summary>
        private LinearLayout _jobdetailsCardviewAboutDetailsLinearLayout;
        private LinearLayout _jobdetailsCardviewLocationDetailsLinearLayout;
        private TextView JobTitleTextView;
        /// <summary>
        /// FindViews resolves this field and JobStatusTextView from the same resource id, so the
        /// two fields refer to one view, and text written through either one shows in the same
        /// place.
        /// </summary>
        private TextView JobStatusTextView;
        private TextView JobLocationTitleTextView;
        private TextView JobLocationTextView;
        private TextView JobCompanyDetailsTextView;
        /// <summary>
        /// Works as a button. A click lifts the description's line limit and then hides this view,
        /// so the description can be expanded only once per screen.
        /// </summary>
        private TextView application_post_readmoreTextView;
        private TextView jobdetails_cardview_about_applicationStatusTextView;
        private TextView jobdetails_cardview_about_JobIdTextView;
        private TextView jobdetails_cardview_about_JobTypeTextView;
        private TextView jobdetails_cardview_about_SectorTextView;
        private TextView jobdetails_cardview_about_ExperienceTextView;
        private TextView jobdetails_cardview_about_AppliedDateTextView;
        private TextView jobdetails_cardview_about_DesiredStartTextView;
        private TextView jobdetails_cardview_location_addressTextView;
        private TextView jobdetails_cardview_location_workTimeTextView;
        private TextView jobdetails_cardview_location_shiftTypeTextView;
        private TextView jobdetails_cardview_location_teleworkingTextView;
        private TextView jobdetails_cardview_location_mobilityTextView;
        private TextView jobdetails_cardview_job_Description_TextView;
        private TextView jobdetails_cardview_about_OpenPositionTextView;
        private TextView jobdetails_cardview_about_FilledPositionTextView;
        private TextView jobdetails_cardview_about_OccupationTextView;
        private TextView jobdetails_cardview_EducationTextView;
        private TextView jobdetails_cardview_specializationTextView;
        private TextView jobdetails_cardview_benefits_salaryFromTextView;
        private TextView jobdetails_cardview_benefits_salaryToTextView;
        private TextView jobdetails_cardview_benefits_otherBenefitTextView;
        private TextView jobdetails_cardview_benefits_bonusAvailabilityTextView;
        private TextView jobdetails_cardview_benefits_otherBenefit1TextView;
        private TextView jobdetails_cardview_method_RequirementTextView;
        private TextView jobdetails_cardview_method_SurveyLinkTextView;
        private TextView jobdetails_cardview_contact_NameTextView;
        private TextView jobdetails_cardview_contact_EmailTextView;
        private TextView jobdetails_cardview_contact_LocationTextView;
        private TextView cardview_job_PostedDateText;
        /// <summary>
        /// The whole attachments card. GenerateAttachement hides it when the result has no
        /// attachments, and nothing in this class shows it again.
        /// </summary>
        private CardView jobdetails_cardview_attachments;

        /// <summary>
        /// Each heading layout gets a Touch handler in InitExpanders that toggles the details
        /// layout of its own section.
        /// </summary>
        private LinearLayout jobdetails_cardview_description_headingLayout;
        private LinearLayout jobdetails_cardview_about_headingLayout;
        private LinearLayout jobdetails_cardview_benefits_headingLayout;
        private LinearLayout jobdetails_cardview_contact_headingLayout;
        private LinearLayout jobdetails_cardview_attachement_headingLayout;
        private LinearLayout jobdetails_cardview_location_headingLayout;
        private LinearLayout jobdetails_cardview_method_headingLayout;
        private LinearLayout jobdetails_cardview_qualification_headingLayout;

        /// <summary>
        /// Each arrow shows the up drawable while its section is expanded and the down drawable
        /// while it is collapsed. ExpandAllSections sets the arrows for all sections at once, and
        /// the per-section toggles set them one by one.
        /// </summary>
        private ImageView jobdetailsCardviewDescriptionArrowImageView;
        private ImageView jobdetailsCardviewAboutArrowImageView;
        private ImageView jobdetails_cardview_qualifications_arrowImageView;
        private ImageView jobdetails_cardview_benefits_arrowImageView;
        private ImageView jobdetails_cardview_method_arrowImageView;
        private ImageView jobdetails_cardview_contact_arrowImageView;
        private ImageView jobdetailsCardviewLocationArrowImageView;
        private ImageView jobdetailsCardviewAttachmentsArrowImageView;
        /// <summary>
        /// Besides its fixed rows from the layout, this layout receives every row that
        /// GenerateSkills, GenerateLanguages, GenerateLicences and GenerateCertificates create at
        /// runtime.
        /// </summary>
        private LinearLayout jobdetails_cardview_qualifications_detailsLinearLayout;
        private LinearLayout jobdetails_cardview_benefits_detailsLinearLayout;
        private LinearLayout jobdetails_cardview_method_detailsLinearLayout;
        private LinearLayout jobdetails_cardview_contact_detailsLinearLayout;
        /// <summary>
        /// GenerateAttachement adds one row per attachment to this layout.
        /// </summary>
        private LinearLayout jobdetailsCardviewAttachmentsDetailsLinearLayout;

        // description
        private TextView jobdetails_cardview_description_jobDetailsTextView;
        // about
        private TextView jobdetails_about_jobtype_title;
        private TextView jobdetails_about_jobstatus_title;
        private TextView jobdetails_about_job_id_title;
        private TextView jobdetails_about_occupation_title;
        private TextView jobdetails_about_OpenPosition_title;
        private TextView jobdetails_about_FilledPosition_title;
        private TextView jobdetails_about_Sector_title;
        private TextView jobdetails_about_Experience_title;
        private TextView jobdetails_about_AppliedDate_title;
        private TextView jobdetails_about_DesiredStart_title;
        private TextView jobdetails_cardview_about_jobDetailsTextView;
        // qualification
        private TextView jobdetails_cardview_qualifications_TextView;
        private TextView jobdetails_cardview_EducationTitle;
        private TextView jobdetails_cardview_specializationTitle;
        // benefits
        private LinearLayout jobdetails_salaryfrom_layout;
        private LinearLayout jobdetails_salaryto_layout;
        // location
        private TextView jobdetails_cardview_location_jobDetailsTextView;
        private TextView jobdetails_cardview_location_addressTitle;
        private TextView jobdetails_cardview_location_workTimeTitle;
        private TextView jobdetails_cardview_location_shiftTypeTitle;
        private TextView jobdetails_cardview_location_teleworkingTitle;
        private TextView jobdetails_cardview_location_mobilityTitle;
        private TextView jobdetails_cardview_location_footer;
        // benefits
        private TextView jobdetails_cardview_benefits_jobDetailsTextView;
        private TextView jobdetails_cardview_benefits_salaryFromTitle;
        private TextView jobdetails_cardview_benefits_salaryToTitle;
        private TextView jobdetails_cardview_benefits_otherBenefitTitle;
        private TextView jobdetails_cardview_benefits_bonusAvailabilityTitle;
        private TextView jobdetails_cardview_benefits_otherBenefit1Title;
        // method
        private TextView jobdetails_cardview_method_jobDetailsTextView;
        private TextView jobdetails_cardview_method_RequirementTitle;
        private TextView jobdetails_cardview_method_SurveyLinkTitle;
        // contact
        private TextView jobdetails_cardview_contact_jobDetailsTextView;
        private TextView jobdetails_cardview_attachments_jobDetailsTextView;

        private TextView cardview_job_PostedDateTitle;

        /// <summary>
        /// Stays null until OnMapReady stores the map instance. UpdateMap checks this field to
        /// decide whether to draw the location now or keep it in pendingLocation.
        /// </summary>
        private GoogleMap _map;
        /// <summary>
        /// The job's location when the details came before the map was ready; OnMapReady shows it.
        /// </summary>
        private LatLng pendingLocation;
        private ImageView backImageView;
        /// <summary>
        /// Despite its name, this button opens a mail to the job's contact person (see
        /// Jobdetails_feedbackButton_Click).
        /// </summary>
        private Button jobdetails_feedbackButton;
        /// <summary>
        /// Despite its name, this button submits the application (see
        /// Jobdetails_contactButton_Click). ShowInformation may disable it depending on the
        /// application status.
        /// </summary>
        private Button jobdetails_contactButton;
        private Button jobdetails_collapseButton;
        /// <summary>
        /// Tapping it adds the job to the watch list or removes it. Which of the two happens is
        /// decided by individualWatchlistStatus and watchListID.
        /// </summary>
        private ImageView jobdetails_favoriteImageView;
        /// <summary>
        /// Either taken from the FragmentManager by the tag "map" or created in InitMapFragment.
        /// Kept so that GetMapAsync can be called on it.
        /// </summary>
        private MapFragment _mapFragment;
        /// <summary>
        /// Set from the "IndividualWatchlistStatus" extra only when the "WatchListID" extra is also
        /// present. Otherwise, or when the text is not a bool, it is false. ShowInformation uses it
        /// to choose the starting icon.
        /// </summary>
        private bool individualWatchlistStatus;
        /// <summary>
        /// Becomes true after a successful apply, a successful watch-list add or a confirmed
        /// removal. processBackOperation then finishes with Result.Ok instead of a plain back
        /// navigation.
        /// </summary>
        private bool refreshSearchList;
        /// <summary>
        /// Only the collapse-all button reads and writes this flag. Toggling a single section
        /// leaves it unchanged.
        /// </summary>
        private bool sectionsCollapsed;
        /// <summary>
        /// Read from the "employerId" extra in GetJobDetails. It is null when the extra is absent,
        /// and in that case the apply request sends "0".
        /// </summary>
        private string employerId;
        private JobDetail loadedJobDetails;
        /// <summary>
        /// The value "0" means the screen holds no watch-list entry id. The field is replaced from
        /// the Intent, from a successful add result, and set back to "0" after a removal or a
        /// failed add.
        /// </summary>
        private string watchListID = "0";
        /// <summary>
        /// Filled from the "searchFilter" extra. When it is not blank, processBackOperation returns
        /// it to the caller under the key "SearchFilter".
        /// </summary>
        private string searchFilter = string.Empty;

        // Methods

        protected override void OnCreate(Bundle bundle)
        {
            // The order of these steps matters. The layout must be inflated before any
            // FindViewById call. FindViews must run before SetTranslations and InitExpanders,
            // because both of them use the views it finds. InitExpanders must run before
            // ExpandAllSections, because it assigns the details layouts and arrows. The presenters
            // are attached before GetJobDetails so that their callbacks reach this view.
            base.OnCreate(bundle);

            // Create your application here
            SetContentView(Resource.Layout.JobDetails);
            FindViews();
            SetTranslations();
            // Attaches the Touch handlers to the heading layouts that FindViews found. If
            // FindViews has not run, those fields are null and this throws.
            InitExpanders();
            InitMapFragment();
            JobDetailsPresenter.attachView(this);
            WatchedJobsPresenter.attachView(this);
            // Every section starts expanded with an up arrow. This matches sectionsCollapsed being
            // false and the "collapse all" text that SetButtons gives the collapse button.
            ExpandAllSections(ViewStates.Visible);
            // GetJobDetails is async void. OnCreate returns before the job arrives, and the fields
            // are filled later, when the presenter calls ShowInformation.
            GetJobDetails();
        }

        protected override void OnResume()
        {
            // The click handlers are attached in OnResume and removed in OnPause, so each resume
            // adds each handler exactly once, and taps are handled only while the screen is in the
            // foreground.
            SetEvents();
            base.OnResume();
        }

        protected override void OnPause()
        {
            // Mirrors SetEvents so that the next OnResume does not add the same handlers a second
            // time.
            ReleaseEvents();
            base.OnPause();
        }

        /// <summary>
        /// Disposes the managed wrappers of the views and nulls them after the base disposal. Every
        /// field here is dereferenced without a null check, so each one must have been found by
        /// FindViews or InitExpanders.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _jobdetailsCardviewDescriptionDetailsLinearLayout.Dispose();
            _jobdetailsCardviewDescriptionDetailsLinearLayout = null;
            _jobdetailsCardviewAboutDetailsLinearLayout.Dispose();
            _jobdetailsCardviewAboutDetailsLinearLayout = null;
            jobdetails_cardview_qualifications_detailsLinearLayout.Dispose();
            jobdetails_cardview_qualifications_detailsLinearLayout = null;
            jobdetails_cardview_benefits_detailsLinearLayout.Dispose();
            jobdetails_cardview_benefits_detailsLinearLayout = null;
            jobdetails_cardview_method_detailsLinearLayout.Dispose();
            jobdetails_cardview_method_detailsLinearLayout = null;
            jobdetails_cardview_contact_detailsLinearLayout.Dispose();
            jobdetails_cardview_contact_detailsLinearLayout = null;
            _jobdetailsCardviewLocationDetailsLinearLayout.Dispose();
            _jobdetailsCardviewLocationDetailsLinearLayout = null;
            jobdetailsCardviewAttachmentsDetailsLinearLayout.Dispose();
            jobdetailsCardviewAttachmentsDetailsLinearLayout = null;
            JobTitleTextView.Dispose();
            JobTitleTextView = null;
            JobStatusTextView.Dispose();
            JobStatusTextView = null;
            JobLocationTitleTextView.Dispose();
            JobLocationTitleTextView = null;
            JobLocationTextView.Dispose();
            JobLocationTextView = null;
            JobCompanyDetailsTextView.Dispose();
            JobCompanyDetailsTextView = null;
            application_post_readmoreTextView.Dispose();
            application_post_readmoreTextView = null;
            jobdetails_cardview_about_applicationStatusTextView.Dispose();
            jobdetails_cardview_about_applicationStatusTextView = null;
            jobdetails_cardview_about_JobIdTextView.Dispose();
            jobdetails_cardview_about_JobIdTextView = null;
            jobdetails_cardview_about_JobTypeTextView.Dispose();
            jobdetails_cardview_about_JobTypeTextView = null;
            jobdetails_cardview_about_SectorTextView.Dispose();
            jobdetails_cardview_about_SectorTextView = null;
            jobdetails_cardview_about_ExperienceTextView.Dispose();
            jobdetails_cardview_about_ExperienceTextView = null;
            jobdetails_cardview_about_AppliedDateTextView.Dispose();
            jobdetails_cardview_about_AppliedDateTextView = null;
            jobdetails_cardview_about_DesiredStartTextView.Dispose();
            jobdetails_cardview_about_DesiredStartTextView = null;
            jobdetails_cardview_location_addressTextView.Dispose();
            jobdetails_cardview_location_addressTextView = null;
            jobdetails_cardview_location_workTimeTextView.Dispose();
            jobdetails_cardview_location_workTimeTextView = null;
            jobdetails_cardview_location_shiftTypeTextView.Dispose();
            jobdetails_cardview_location_shiftTypeTextView = null;
            jobdetails_cardview_location_teleworkingTextView.Dispose();
            jobdetails_cardview_location_teleworkingTextView = null;
            jobdetails_cardview_location_mobilityTextView.Dispose();
            jobdetails_cardview_location_mobilityTextView = null;
            jobdetails_cardview_job_Description_TextView.Dispose();
            jobdetails_cardview_job_Description_TextView = null;
            jobdetails_cardview_about_OpenPositionTextView.Dispose();
            jobdetails_cardview_about_OpenPositionTextView = null;
            jobdetails_cardview_about_FilledPositionTextView.Dispose();
            jobdetails_cardview_about_FilledPositionTextView = null;
            jobdetails_cardview_about_OccupationTextView.Dispose();
            jobdetails_cardview_about_OccupationTextView = null;
            jobdetails_cardview_EducationTextView.Dispose();
            jobdetails_cardview_EducationTextView = null;
            jobdetails_cardview_specializationTextView.Dispose();
            jobdetails_cardview_specializationTextView = null;
            jobdetails_cardview_benefits_salaryFromTextView.Dispose();
            jobdetails_cardview_benefits_salaryFromTextView = null;
            jobdetails_cardview_benefits_salaryToTextView.Dispose();
            jobdetails_cardview_benefits_salaryToTextView = null;
            jobdetails_cardview_benefits_otherBenefitTextView.Dispose();
            jobdetails_cardview_benefits_otherBenefitTextView = null;
            jobdetails_cardview_benefits_bonusAvailabilityTextView.Dispose();
            jobdetails_cardview_benefits_bonusAvailabilityTextView = null;
            jobdetails_cardview_benefits_otherBenefit1TextView.Dispose();
            jobdetails_cardview_benefits_otherBenefit1TextView = null;
            jobdetails_cardview_method_RequirementTextView.Dispose();
            jobdetails_cardview_method_RequirementTextView = null;
            jobdetails_cardview_method_SurveyLinkTextView.Dispose();
            jobdetails_cardview_method_SurveyLinkTextView = null;
            jobdetails_cardview_contact_NameTextView.Dispose();
            jobdetails_cardview_contact_NameTextView = null;
            jobdetails_cardview_contact_EmailTextView.Dispose();
            jobdetails_cardview_contact_EmailTextView = null;
            jobdetails_cardview_contact_LocationTextView.Dispose();
            jobdetails_cardview_contact_LocationTextView = null;
            cardview_job_PostedDateText.Dispose();
            cardview_job_PostedDateText = null;
            jobdetails_cardview_attachments.Dispose();
            jobdetails_cardview_attachments = null;
            jobdetails_cardview_description_headingLayout.Dispose();
            jobdetails_cardview_description_headingLayout = null;
            jobdetails_cardview_about_headingLayout.Dispose();
            jobdetails_cardview_about_headingLayout = null;
            jobdetails_cardview_benefits_headingLayout.Dispose();
            jobdetails_cardview_benefits_headingLayout = null;
            jobdetails_cardview_contact_headingLayout.Dispose();
            jobdetails_cardview_contact_headingLayout = null;
            jobdetails_cardview_attachement_headingLayout.Dispose();
            jobdetails_cardview_attachement_headingLayout = null;
            jobdetails_cardview_location_headingLayout.Dispose();
            jobdetails_cardview_location_headingLayout = null;
            jobdetails_cardview_method_headingLayout.Dispose();
            jobdetails_cardview_method_headingLayout = null;
            jobdetails_cardview_qualification_headingLayout.Dispose();
            jobdetails_cardview_qualification_headingLayout = null;
            jobdetailsCardviewDescriptionArrowImageView.Dispose();
            jobdetailsCardviewDescriptionArrowImageView = null;
            jobdetailsCardviewAboutArrowImageView.Dispose();
            jobdetailsCardviewAboutArrowImageView = null;
            jobdetails_cardview_qualifications_arrowImageView.Dispose();
            jobdetails_cardview_qualifications_arrowImageView = null;
            jobdetails_cardview_benefits_arrowImageView.Dispose();
            jobdetails_cardview_benefits_arrowImageView = null;
            jobdetails_cardview_method_arrowImageView.Dispose();
            jobdetails_cardview_method_arrowImageView = null;
            jobdetails_cardview_contact_arrowImageView.Dispose();
            jobdetails_cardview_contact_arrowImageView = null;
            jobdetailsCardviewLocationArrowImageView.Dispose();
            jobdetailsCardviewLocationArrowImageView = null;
            jobdetailsCardviewAttachmentsArrowImageView.Dispose();
            jobdetailsCardviewAttachmentsArrowImageView = null;
            jobdetails_cardview_description_jobDetailsTextView.Dispose();
            jobdetails_cardview_description_jobDetailsTextView = null;
            jobdetails_about_jobtype_title.Dispose();
            jobdetails_about_jobtype_title = null;
            jobdetails_about_jobstatus_title.Dispose();
            jobdetails_about_jobstatus_title = null;
            jobdetails_about_job_id_title.Dispose();
            jobdetails_about_job_id_title = null;
            jobdetails_about_occupation_title.Dispose();
            jobdetails_about_occupation_title = null;
            jobdetails_about_OpenPosition_title.Dispose();
            jobdetails_about_OpenPosition_title = null;
            jobdetails_about_FilledPosition_title.Dispose();
            jobdetails_about_FilledPosition_title = null;
            jobdetails_about_Sector_title.Dispose();
            jobdetails_about_Sector_title = null;
            jobdetails_about_Experience_title.Dispose();
            jobdetails_about_Experience_title = null;
            jobdetails_about_AppliedDate_title.Dispose();
            jobdetails_about_AppliedDate_title = null;
            jobdetails_about_DesiredStart_title.Dispose();
            jobdetails_about_DesiredStart_title = null;
            jobdetails_cardview_about_jobDetailsTextView.Dispose();
            jobdetails_cardview_about_jobDetailsTextView = null;
            jobdetails_cardview_qualifications_TextView.Dispose();
            jobdetails_cardview_qualifications_TextView = null;
            jobdetails_salaryfrom_layout.Dispose();
            jobdetails_salaryfrom_layout = null;
            jobdetails_salaryto_layout.Dispose();
            jobdetails_salaryto_layout = null;
            jobdetails_cardview_EducationTitle.Dispose();
            jobdetails_cardview_EducationTitle = null;
            jobdetails_cardview_specializationTitle.Dispose();
            jobdetails_cardview_specializationTitle = null;
            jobdetails_cardview_location_jobDetailsTextView.Dispose();
            jobdetails_cardview_location_jobDetailsTextView = null;
            jobdetails_cardview_location_addressTitle.Dispose();
            jobdetails_cardview_location_addressTitle = null;
            jobdetails_cardview_location_workTimeTitle.Dispose();
            jobdetails_cardview_location_workTimeTitle = null;
            jobdetails_cardview_location_shiftTypeTitle.Dispose();
            jobdetails_cardview_location_shiftTypeTitle = null;
            jobdetails_cardview_location_teleworkingTitle.Dispose();
            jobdetails_cardview_location_teleworkingTitle = null;
            jobdetails_cardview_location_mobilityTitle.Dispose();
            jobdetails_cardview_location_mobilityTitle = null;
            jobdetails_cardview_location_footer.Dispose();
            jobdetails_cardview_location_footer = null;
            jobdetails_cardview_benefits_jobDetailsTextView.Dispose();
            jobdetails_cardview_benefits_jobDetailsTextView = null;
            jobdetails_cardview_benefits_salaryFromTitle.Dispose();
            jobdetails_cardview_benefits_salaryFromTitle = null;
            jobdetails_cardview_benefits_salaryToTitle.Dispose();
            jobdetails_cardview_benefits_salaryToTitle = null;
            jobdetails_cardview_benefits_otherBenefitTitle.Dispose();
            jobdetails_cardview_benefits_otherBenefitTitle = null;
            jobdetails_cardview_benefits_bonusAvailabilityTitle.Dispose();
            jobdetails_cardview_benefits_bonusAvailabilityTitle = null;
            jobdetails_cardview_benefits_otherBenefit1Title.Dispose();
            jobdetails_cardview_benefits_otherBenefit1Title = null;
            jobdetails_cardview_method_jobDetailsTextView.Dispose();
            jobdetails_cardview_method_jobDetailsTextView = null;
            jobdetails_cardview_method_RequirementTitle.Dispose();
            jobdetails_cardview_method_RequirementTitle = null;
            jobdetails_cardview_method_SurveyLinkTitle.Dispose();
            jobdetails_cardview_method_SurveyLinkTitle = null;
            jobdetails_cardview_contact_jobDetailsTextView.Dispose();
            jobdetails_cardview_contact_jobDetailsTextView = null;
            jobdetails_cardview_attachments_jobDetailsTextView.Dispose();
            jobdetails_cardview_attachments_jobDetailsTextView = null;
            cardview_job_PostedDateTitle.Dispose();
            cardview_job_PostedDateTitle = null;

            // The map is set only once OnMapReady has run.
            _map?.Dispose();
            _map = null;
            backImageView.Dispose();
            backImageView = null;
            jobdetails_feedbackButton.Dispose();
            jobdetails_feedbackButton = null;
            jobdetails_contactButton.Dispose();
            jobdetails_contactButton = null;
            jobdetails_collapseButton.Dispose();
            jobdetails_collapseButton = null;
            // The presenters are detached before the fields are cleared, so they no longer refer
            // to this view.
            JobDetailsPresenter.detachView();
            WatchedJobsPresenter.detachView();
            JobDetailsPresenter = null;
            WatchedJobsPresenter = null;
        }

        /// <summary>
        /// Binds the fields to views in the JobDetails layout. FindViewById returns null for an id
        /// the layout does not contain, and the error then shows up only later, when that field is
        /// used.
        /// </summary>
        private void FindViews()
        {
            JobTitleTextView = FindViewById<TextView>(Resource.Id.jobdetails_job_title_text);
            JobStatusTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_jobstatus_value);
            JobLocationTitleTextView = FindViewById<TextView>(Resource.Id.jobdetails_job_location_title);
            JobLocationTextView = FindViewById<TextView>(Resource.Id.jobdetails_job_location_text);
            JobCompanyDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_job_company_text);
            // Same resource id as JobStatusTextView above, so both fields point to one view.
            jobdetails_cardview_about_applicationStatusTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_jobstatus_value);
            jobdetails_cardview_about_JobIdTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_job_id_value);
            jobdetails_cardview_about_JobTypeTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_jobtype_value);
            jobdetails_cardview_about_SectorTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_Sector_value);
            jobdetails_cardview_about_ExperienceTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_Experience_value);
            jobdetails_cardview_about_AppliedDateTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_AppliedDate_value);
            jobdetails_cardview_about_DesiredStartTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_DesiredStart_value);
            jobdetails_cardview_location_addressTextView = FindViewById<TextView>(Resource.Id.jobdetails_location_address_value);
            jobdetails_cardview_location_workTimeTextView = FindViewById<TextView>(Resource.Id.jobdetails_location_workTime_value);
            jobdetails_cardview_location_shiftTypeTextView = FindViewById<TextView>(Resource.Id.jobdetails_location_shiftType_value);
            jobdetails_cardview_location_teleworkingTextView = FindViewById<TextView>(Resource.Id.jobdetails_location_teleworking_value);
            jobdetails_cardview_location_mobilityTextView = FindViewById<TextView>(Resource.Id.jobdetails_location_mobility_value);
            jobdetails_cardview_job_Description_TextView = FindViewById<TextView>(Resource.Id.jobdetails_description_text);
            jobdetails_cardview_about_OpenPositionTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_OpenPosition_value);
            jobdetails_cardview_about_FilledPositionTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_FilledPosition_value);
            jobdetails_cardview_about_OccupationTextView = FindViewById<TextView>(Resource.Id.jobdetails_about_occupation_value);
            jobdetails_cardview_EducationTextView = FindViewById<TextView>(Resource.Id.jobdetails_qualifications_Education_value);
            jobdetails_cardview_specializationTextView = FindViewById<TextView>(Resource.Id.jobdetails_qualifications_specialisation_value);


            jobdetails_cardview_benefits_salaryFromTextView = FindViewById<TextView>(Resource.Id.jobdetails_benefits_SalaryFrom_value);
            jobdetails_cardview_benefits_salaryToTextView = FindViewById<TextView>(Resource.Id.jobdetails_benefits_SalaryTo_value);
            jobdetails_cardview_benefits_otherBenefitTextView = FindViewById<TextView>(Resource.Id.jobdetails_benefits_OtherBenefits_value);
            jobdetails_cardview_benefits_bonusAvailabilityTextView = FindViewById<TextView>(Resource.Id.jobdetails_benefits_BonusAvailability_value);
            jobdetails_cardview_benefits_otherBenefit1TextView = FindViewById<TextView>(Resource.Id.jobdetails_benefits_OtherBenefits1_value);

            jobdetails_cardview_method_RequirementTextView = FindViewById<TextView>(Resource.Id.jobdetails_method_Requirement_value);
            jobdetails_cardview_method_SurveyLinkTextView = FindViewById<TextView>(Resource.Id.jobdetails_method_SurveyLink_value);

            jobdetails_cardview_contact_NameTextView = FindViewById<TextView>(Resource.Id.jobdetails_contact_name_value);
            jobdetails_cardview_contact_EmailTextView = FindViewById<TextView>(Resource.Id.jobdetails_contact_email_value);
            jobdetails_cardview_contact_LocationTextView = FindViewById<TextView>(Resource.Id.jobdetails_contact_location_value);
            cardview_job_PostedDateText = FindViewById<TextView>(Resource.Id.jobdetails_job_posted_date);
            backImageView = FindViewById<ImageView>(Resource.Id.jobdetails_backButton); ;
            jobdetails_feedbackButton = FindViewById<Button>(Resource.Id.jobdetails_feedbackButton);
            jobdetails_contactButton = FindViewById<Button>(Resource.Id.jobdetails_contactButton);
            jobdetails_favoriteImageView = FindViewById<ImageView>(Resource.Id.jobdetails_favoriteImageView);
            application_post_readmoreTextView = FindViewById<TextView>(Resource.Id.application_post_readmore_textView);
            jobdetails_collapseButton = FindViewById<Button>(Resource.Id.jobdetails_collapseButton);

            // The whole attachments card, not its details layout. GenerateAttachement hides this
            // card when there is nothing to list.
            jobdetails_cardview_attachments = FindViewById<CardView>(Resource.Id.jobdetails_cardview_attachments);
            jobdetails_cardview_description_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_description_headingLayout);
            jobdetails_cardview_about_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_about_headingLayout);
            jobdetails_cardview_benefits_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_benefits_headingLayout);
            jobdetails_cardview_contact_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_contact_headingLayout);
            jobdetails_cardview_attachement_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_attachement_headingLayout);
            jobdetails_cardview_location_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_location_headingLayout);
            jobdetails_cardview_method_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_method_headingLayout);
            jobdetails_cardview_qualification_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_qualification_headingLayout);



            jobdetails_cardview_description_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_description_jobDetailsTextView);

            jobdetails_about_jobtype_title = FindViewById<TextView>(Resource.Id.jobdetails_about_jobtype_title);
            jobdetails_about_jobstatus_title = FindViewById<TextView>(Resource.Id.jobdetails_about_jobstatus_title);
            jobdetails_about_job_id_title = FindViewById<TextView>(Resource.Id.jobdetails_about_job_id_title);
            jobdetails_about_occupation_title = FindViewById<TextView>(Resource.Id.jobdetails_about_occupation_title);
            jobdetails_about_OpenPosition_title = FindViewById<TextView>(Resource.Id.jobdetails_about_OpenPosition_title);
            jobdetails_about_FilledPosition_title = FindViewById<TextView>(Resource.Id.jobdetails_about_FilledPosition_title);
            jobdetails_about_Sector_title = FindViewById<TextView>(Resource.Id.jobdetails_about_Sector_title);
            jobdetails_about_Experience_title = FindViewById<TextView>(Resource.Id.jobdetails_about_Experience_title);
            jobdetails_about_AppliedDate_title = FindViewById<TextView>(Resource.Id.jobdetails_about_AppliedDate_title);
            jobdetails_about_DesiredStart_title = FindViewById<TextView>(Resource.Id.jobdetails_about_DesiredStart_title);
            jobdetails_cardview_about_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_jobDetailsTextView);

            // qualifications
            jobdetails_cardview_qualifications_TextView = FindViewById<TextView>(Resource.Id.jobdetails_qualifications_header);

            // The whole salary rows, titles included, so that HideSalaryBasedOnCMSFlag can hide
            // each row completely.
            jobdetails_salaryfrom_layout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_benefits_detailsLinearLayout_SalaryFrom_Layout);
            jobdetails_salaryto_layout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_benefits_detailsLinearLayout_SalaryTo_Layout);

            jobdetails_cardview_EducationTitle = FindViewById<TextView>(Resource.Id.jobdetails_qualifications_Education_title);
            jobdetails_cardview_specializationTitle = FindViewById<TextView>(Resource.Id.jobdetails_qualifications_specialisation_title);
            // location
            jobdetails_cardview_location_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_jobDetailsTextView);
            jobdetails_cardview_location_addressTitle = FindViewById<TextView>(Resource.Id.jobdetails_location_address_title);
            jobdetails_cardview_location_workTimeTitle = FindViewById<TextView>(Resource.Id.jobdetails_location_workTime_title);
            jobdetails_cardview_location_shiftTypeTitle = FindViewById<TextView>(Resource.Id.jobdetails_location_shiftType_title);
            jobdetails_cardview_location_teleworkingTitle = FindViewById<TextView>(Resource.Id.jobdetails_location_teleworking_title);
            jobdetails_cardview_location_mobilityTitle = FindViewById<TextView>(Resource.Id.jobdetails_location_mobility_title);
            jobdetails_cardview_location_footer = FindViewById<TextView>(Resource.Id.jobdetails_location_footer);


            // benefits
            jobdetails_cardview_benefits_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_benefits_jobDetailsTextView);
            jobdetails_cardview_benefits_salaryFromTitle = FindViewById<TextView>(Resource.Id.jobdetails_benefits_SalaryFrom_title);
            jobdetails_cardview_benefits_salaryToTitle = FindViewById<TextView>(Resource.Id.jobdetails_benefits_SalaryTo_title);
            jobdetails_cardview_benefits_otherBenefitTitle = FindViewById<TextView>(Resource.Id.jobdetails_benefits_OtherBenefits_title);
            jobdetails_cardview_benefits_bonusAvailabilityTitle = FindViewById<TextView>(Resource.Id.jobdetails_benefits_BonusAvailability_title);
            jobdetails_cardview_benefits_otherBenefit1Title = FindViewById<TextView>(Resource.Id.jobdetails_benefits_OtherBenefits1_title);

            //--        method    -----//
            jobdetails_cardview_method_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_method_jobDetailsTextView);
            jobdetails_cardview_method_RequirementTitle = FindViewById<TextView>(Resource.Id.jobdetails_method_Requirement_title);
            jobdetails_cardview_method_SurveyLinkTitle = FindViewById<TextView>(Resource.Id.jobdetails_method_SurveyLink_title);
            // contact
            jobdetails_cardview_contact_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_contact_jobDetailsTextView);
            jobdetails_cardview_attachments_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_attachments_jobDetailsTextView);

            cardview_job_PostedDateTitle = FindViewById<TextView>(Resource.Id.application_card_posteddate_title);
        }

        /// <summary>
        /// Sets all eight details layouts to the given visibility and switches all eight arrows to
        /// match. For example, the collapse-all button passes Gone, which hides every section and
        /// shows down arrows.
        /// </summary>
        private void ExpandAllSections(ViewStates expand)
        {
            _jobdetailsCardviewDescriptionDetailsLinearLayout.Visibility = expand;
            _jobdetailsCardviewAboutDetailsLinearLayout.Visibility = expand;
            jobdetails_cardview_qualifications_detailsLinearLayout.Visibility = expand;
            jobdetails_cardview_benefits_detailsLinearLayout.Visibility = expand;
            jobdetails_cardview_method_detailsLinearLayout.Visibility = expand;
            jobdetails_cardview_contact_detailsLinearLayout.Visibility = expand;
            _jobdetailsCardviewLocationDetailsLinearLayout.Visibility = expand;
            jobdetailsCardviewAttachmentsDetailsLinearLayout.Visibility = expand;

            // Only Gone is tested. Visible, and also Invisible, take the else branch and set the
            // up arrows.
            if (expand == ViewStates.Gone)
            {
                jobdetailsCardviewDescriptionArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetailsCardviewAboutArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetails_cardview_qualifications_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetails_cardview_benefits_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetails_cardview_method_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetails_cardview_contact_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetailsCardviewLocationArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
                jobdetailsCardviewAttachmentsArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowDown);
            }
            else
            {
                jobdetailsCardviewDescriptionArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetailsCardviewAboutArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetails_cardview_qualifications_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetails_cardview_benefits_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetails_cardview_method_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetails_cardview_contact_arrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetailsCardviewLocationArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
                jobdetailsCardviewAttachmentsArrowImageView.SetImageResource(Resource.Drawable.JobsDetailsArrowUp);
            }


        }

        /// <summary>
        /// Writes the translated label texts from App.Translation.@global into the views found by
        /// FindViews. It runs once from OnCreate, so a language change shows only after the
        /// activity is created again.
        /// </summary>
        private void SetTranslations()
        {
            // Button texts come first. They depend on the "fragment" extra and on translations.
            SetButtons();
            jobdetails_cardview_description_jobDetailsTextView.Text = App.Translation.@global.jobdetailsdescriptionjobdetailstext;
            application_post_readmoreTextView.Text = App.Translation.@global.jobpostreadmorebuttontext;
            jobdetails_about_jobtype_title.Text = App.Translation.@global.jobdetailsjobtypetext;
            jobdetails_about_jobstatus_title.Text = App.Translation.@global.jobdetailsapplicationstatustext;
            jobdetails_about_job_id_title.Text = App.Translation.@global.jobdetailsjobpostidtext;
            jobdetails_about_occupation_title.Text = App.Translation.@global.jobdetailsoccupationtext;
            jobdetails_about_OpenPosition_title.Text = App.Translation.@global.jobdetailsopenpositiontext;
            jobdetails_about_FilledPosition_title.Text = App.Translation.@global.jobdetailsfilledpositiontext;
            jobdetails_about_Sector_title.Text = App.Translation.@global.jobdetailssectortext;
            jobdetails_about_Experience_title.Text = App.Translation.@global.jobdetailsminexptext;
            // The applied-date title gets the desired-start text, and the desired-start title gets
            // the publication text. ShowInformation fills the matching values from StartDate and
            // PublicationEndDate.
            jobdetails_about_AppliedDate_title.Text = App.Translation.@global.jobdetailsdesiredstartdatetext;
            jobdetails_about_DesiredStart_title.Text = App.Translation.@global.jobdetailsoublicationstartdatetext;
            jobdetails_cardview_about_jobDetailsTextView.Text = App.Translation.@global.jobdetailsgeneralheadertext;
            jobdetails_cardview_qualifications_TextView.Text = App.Translation.@global.jobdetailsqualificationsheadertext;
            jobdetails_cardview_EducationTitle.Text = App.Translation.@global.jobdetailsqualificationseducationtext;
            jobdetails_cardview_specializationTitle.Text = App.Translation.@global.jobdetailsqualificationsspecialisationtext;

            jobdetails_cardview_location_jobDetailsTextView.Text = App.Translation.@global.jobdetailslocationheadertext;
            jobdetails_cardview_location_addressTitle.Text = App.Translation.@global.jobdetailslocationaddresstext;
            jobdetails_cardview_location_workTimeTitle.Text = App.Translation.@global.jobdetailslocationworktimetext;
            jobdetails_cardview_location_shiftTypeTitle.Text = App.Translation.@global.jobdetailslocationshifttypetext;
            jobdetails_cardview_location_teleworkingTitle.Text = App.Translation.@global.jobdetailslocationteleworkingtext;
            jobdetails_cardview_location_mobilityTitle.Text = App.Translation.@global.jobdetailslocationmobilitytext;
            jobdetails_cardview_location_footer.Text = App.Translation.@global.jobdetailslocationfootertext;

            jobdetails_cardview_benefits_jobDetailsTextView.Text = App.Translation.@global.jobdetailscardviewbenefitsheadertext;
            jobdetails_cardview_benefits_salaryFromTitle.Text = App.Translation.@global.jobdetailsbenefitssalaryfrom;
            jobdetails_cardview_benefits_salaryToTitle.Text = App.Translation.@global.jobdetailsbenefitssalaryto;
            jobdetails_cardview_benefits_otherBenefitTitle.Text = App.Translation.@global.jobdetailsbenefitsotherbenefits;
            jobdetails_cardview_benefits_bonusAvailabilityTitle.Text = App.Translation.@global.jobdetailsbenefitsbonusavailability;
            jobdetails_cardview_benefits_otherBenefit1Title.Text = App.Translation.@global.jobdetailsbenefitsotherbenefits1;
            // method
            jobdetails_cardview_method_jobDetailsTextView.Text = App.Translation.@global.jobdetailsmethodheadertext;
            jobdetails_cardview_method_RequirementTitle.Text = App.Translation.@global.jobdetailsmethodrequirementtext;
            jobdetails_cardview_method_SurveyLinkTitle.Text = App.Translation.@global.jobdetailsmethodsurveytext;
            // contact
            jobdetails_cardview_contact_jobDetailsTextView.Text = App.Translation.@global.jobdetailscontactheadertext;
            // attachments
            jobdetails_cardview_attachments_jobDetailsTextView.Text = App.Translation.@global.jobdetailsattachmentsheadertext;

            JobLocationTitleTextView.Text = App.Translation.@global.jobapplicationcardviewTitleTextView; //"_work location";
            cardview_job_PostedDateTitle.Text = App.Translation.@global.applicationcardposteddatetitle; //"_posted on:";
            // Runs last, so the salary rows are shown or hidden as soon as the labels are set,
            // before any job data arrives.
            HideSalaryBasedOnCMSFlag();
        }
        private void HideSalaryBasedOnCMSFlag()
        {
            // Only the exact string "1" hides the salary rows. Any other value, including null,
            // empty or "true", shows them.
            if (App.Translation.appsettings.issalaryhidden == "1")
            {
                jobdetails_salaryfrom_layout.Visibility = ViewStates.Gone;
                jobdetails_salaryto_layout.Visibility = ViewStates.Gone;
            }
            else
            {
                jobdetails_salaryfrom_layout.Visibility = ViewStates.Visible;
                jobdetails_salaryto_layout.Visibility = ViewStates.Visible;
            }

        }

        /// <summary>
        /// Uses method groups instead of lambdas, so ReleaseEvents can remove exactly the same
        /// delegates with -=.
        /// </summary>
        private void SetEvents()
        {
            backImageView.Click += BackImageView_Click;
            jobdetails_contactButton.Click += Jobdetails_contactButton_Click;
            jobdetails_feedbackButton.Click += Jobdetails_feedbackButton_Click;
            jobdetails_favoriteImageView.Click += Jobdetails_favoriteImageView_Click;
            application_post_readmoreTextView.Click += Application_Post_ReadmoreButton_Click;
            jobdetails_collapseButton.Click += Jobdetails_CollapseButton_Click;
        }
        /// <summary>
        /// Must list the same six handlers as SetEvents. A handler left out here would be attached
        /// once more on every resume.
        /// </summary>
        private void ReleaseEvents()
        {
            backImageView.Click -= BackImageView_Click;
            jobdetails_contactButton.Click -= Jobdetails_contactButton_Click;
            jobdetails_feedbackButton.Click -= Jobdetails_feedbackButton_Click;
            jobdetails_favoriteImageView.Click -= Jobdetails_favoriteImageView_Click;
            application_post_readmoreTextView.Click -= Application_Post_ReadmoreButton_Click;
            jobdetails_collapseButton.Click -= Jobdetails_CollapseButton_Click;
        }

        private void BackImageView_Click(object sender, EventArgs e)
        {
            // Routes the on-screen back arrow through the same result logic as the system back
            // key.
            processBackOperation();
        }

        /// <summary>
        /// Reads the "fragment" extra. When the extra is missing, the method returns before setting
        /// any text, and all three buttons, including collapse-all, keep the texts from the layout.
        /// </summary>
        public void SetButtons()
        {
            var buttonText = Intent.GetStringExtra("fragment");
            if (string.IsNullOrEmpty(buttonText))
            {
                return;
            }
            switch (buttonText)
            {
                case "appliedJobs":
                    jobdetails_feedbackButton.Text = "_remove";
                    jobdetails_contactButton.Text = "_check status";
                    break;
                // The text must match this spelling exactly, the same value that GetJobDetails
                // compares to choose the Matched request.
                case "macthedJobs":
                    jobdetails_feedbackButton.Text = "_remove";
                    jobdetails_contactButton.Text = "_apply";
                    break;
                case "watchedJobs":
                    jobdetails_feedbackButton.Text = "_apply";
                    jobdetails_contactButton.Text = "_remove";
                    break;
            }
            // These translated texts are assigned after the switch, so they are what every
            // fragment value that reaches this point finally shows on the apply, mail and collapse
            // buttons.
            jobdetails_contactButton.Text = App.Translation.@global.msgApplyJobSubmitButton;
            jobdetails_feedbackButton.Text = App.Translation.@global.msgApplyJobcontactButton;
            jobdetails_collapseButton.Text = App.Translation.@global.cardviewCollapseAll;
        }

        /// <summary>
        /// Toggles between collapsing and expanding all sections, and relabels the button with the
        /// action the next tap will perform.
        /// </summary>
        void Jobdetails_CollapseButton_Click(object sender, EventArgs e)
        {
            if (sectionsCollapsed == false)
            {
                sectionsCollapsed = true;
                ExpandAllSections(ViewStates.Gone);
                jobdetails_collapseButton.Text = App.Translation.@global.cardviewExpandAll;
            }
            else
            {
                sectionsCollapsed = false;
                ExpandAllSections(ViewStates.Visible);
                jobdetails_collapseButton.Text = App.Translation.@global.cardviewCollapseAll;
            }
        }

        /// <summary>
        /// Needs the network check to pass. It adds the job when the status is false and
        /// watchListID is "0", and otherwise deletes by id. Examples: false and "0" adds the job;
        /// true and "57" deletes entry 57; true and "0", or an id like "abc", parses to 0 and does
        /// nothing.
        /// </summary>
        private async void Jobdetails_favoriteImageView_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    if (individualWatchlistStatus == false && watchListID == "0")
                    {
                        var AddToWatchListParameter = new AddToWatchList();
                        var individualWatchListEntryDto = new IndividualWatchListEntryDto();
                        AddToWatchListParameter.individualWatchListEntryDto = individualWatchListEntryDto;
                        // loadedJobDetails is set only by ShowInformation. If it is still null,
                        // this line throws, and the catch below passes the exception to
                        // HandleException.
                        AddToWatchListParameter.individualWatchListEntryDto.jobDetailsDto.jobId = loadedJobDetails.JobPostId;
                        // Neither the icon nor watchListID changes here. Both are updated in
                        // AddToWatchAction.
                        await JobDetailsPresenter.AddJobToWatchList(AddToWatchListParameter);
                    }
                    else
                    {
                        int watchListIdValue = 0;
                        // TryParse leaves 0 on failure, so a non-numeric id skips the delete
                        // request.
                        int.TryParse(watchListID, out watchListIdValue);
                        if (watchListIdValue > 0)
                            await WatchedJobsPresenter.DeleteWatchedList(watchListID, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds an application for the loaded job with ApplicationID "0", and sends the employer
        /// id from the Intent, or "0" when that is missing. The result is handled in
        /// ApplyJobAction.
        /// </summary>
        private async void Jobdetails_contactButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    var ApplyJob = new ApplyJob();
                    var IndividualApplicationDetails = new IndividualApplicationDetails();
                    ApplyJob.IndividualApplicationDetails = IndividualApplicationDetails;
                    // Throws when no job has loaded yet. Like the other failures in this block,
                    // that exception is handed to HandleException by the catch.
                    ApplyJob.IndividualApplicationDetails.JobPostId = loadedJobDetails.JobPostId;
                    ApplyJob.IndividualApplicationDetails.ApplicationID = "0";
                    if (string.IsNullOrEmpty(employerId))
                        ApplyJob.IndividualApplicationDetails.EmployerId = "0";
                    else
                        ApplyJob.IndividualApplicationDetails.EmployerId = employerId;
                    await JobDetailsPresenter.ApplyToJob(ApplyJob);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the device's mail handler with a mailto URI built from the contact's email. If no
        /// app handles ACTION_VIEW for it, StartActivity throws and the catch handles the
        /// exception.
        /// </summary>
        private void Jobdetails_feedbackButton_Click(object sender, EventArgs e)
        {
            try
            {
                Intent i = new Intent(Intent.ActionView);
                // Concatenating a null email with a string gives just "mailto:", so a contact
                // without an email still opens the mail handler with no recipient.
                Android.Net.Uri uri = Android.Net.Uri.Parse("mailto:" + loadedJobDetails.ContactPersonInd.Email);
                i.SetData(uri);
                StartActivity(i);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void Application_Post_ReadmoreButton_Click(object sender, EventArgs e)
        {
            // Int32.MaxValue removes the line limit in practice. No handler here sets the limit
            // back, so the change lasts for the life of the screen.
            jobdetails_cardview_job_Description_TextView.SetMaxLines(Int32.MaxValue);
            application_post_readmoreTextView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Looks up the arrow and details layout of each of the eight sections, then attaches
        /// toggles to the headings and the arrows. These anonymous handlers are attached once from
        /// OnCreate and, unlike the SetEvents handlers, are not removed in OnPause.
        /// </summary>
        private void InitExpanders()
        {
            jobdetailsCardviewDescriptionArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetailsCardviewDescriptionArrowImageView);
            _jobdetailsCardviewDescriptionDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_description_detailsLinearLayout);

            jobdetailsCardviewAboutArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetailsCardviewAboutArrowImageView);
            _jobdetailsCardviewAboutDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_abouts_detailsLinearLayout);

            jobdetails_cardview_qualifications_arrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_qualifications_arrowImageView);
            jobdetails_cardview_qualifications_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_qualifications_detailsLinearLayout);

            jobdetails_cardview_benefits_arrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_benefits_arrowImageView);
            jobdetails_cardview_benefits_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_benefits_detailsLinearLayout);

            jobdetails_cardview_method_arrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_method_arrowImageView);
            jobdetails_cardview_method_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_method_detailsLinearLayout);

            jobdetails_cardview_contact_arrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_contact_arrowImageView);
            jobdetails_cardview_contact_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_contact_detailsLinearLayout);

            jobdetailsCardviewLocationArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetailsCardviewLocationArrowImageView);
            _jobdetailsCardviewLocationDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_location_detailsLinearLayout);

            jobdetailsCardviewAttachmentsArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetailsCardviewAttachmentsArrowImageView);
            jobdetailsCardviewAttachmentsDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetailsAttachmentsDetailsLinearLayout);


            // Acting only on Up makes a tap toggle the section once. The Down and Move events of
            // the same touch are ignored.
            jobdetails_cardview_description_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _jobdetailsCardviewDescriptionDetailsLinearLayout.InvertVisibility(jobdetailsCardviewDescriptionArrowImageView);
                }
            };

            jobdetails_cardview_about_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _jobdetailsCardviewAboutDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAboutArrowImageView);
                }
            };

            jobdetails_cardview_benefits_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    jobdetails_cardview_benefits_detailsLinearLayout.InvertVisibility(jobdetails_cardview_benefits_arrowImageView);
                }
            };

            jobdetails_cardview_contact_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    jobdetails_cardview_contact_detailsLinearLayout.InvertVisibility(jobdetails_cardview_contact_arrowImageView);
                }
            };

            jobdetails_cardview_attachement_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    jobdetailsCardviewAttachmentsDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAttachmentsArrowImageView);
                }
            };

            jobdetails_cardview_location_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _jobdetailsCardviewLocationDetailsLinearLayout.InvertVisibility(jobdetailsCardviewLocationArrowImageView);
                }
            };

            jobdetails_cardview_method_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    jobdetails_cardview_method_detailsLinearLayout.InvertVisibility(jobdetails_cardview_method_arrowImageView);
                }
            };

            jobdetails_cardview_qualification_headingLayout.Touch += delegate (object sender, View.TouchEventArgs args)
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    jobdetails_cardview_qualifications_detailsLinearLayout.InvertVisibility(jobdetails_cardview_qualifications_arrowImageView);
                }
            };






            // Tapping an arrow toggles the same section as its heading. The description section is
            // toggled only from its heading, because its arrow gets no Click handler here.
            jobdetailsCardviewAboutArrowImageView.Click += delegate (object sender, EventArgs args)
            {
                _jobdetailsCardviewAboutDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAboutArrowImageView);
            };

            jobdetails_cardview_qualifications_arrowImageView.Click += delegate (object sender, EventArgs args)
            {
                jobdetails_cardview_qualifications_detailsLinearLayout.InvertVisibility(jobdetails_cardview_qualifications_arrowImageView);
            };

            jobdetails_cardview_benefits_arrowImageView.Click += delegate (object sender, EventArgs args)
            {
                jobdetails_cardview_benefits_detailsLinearLayout.InvertVisibility(jobdetails_cardview_benefits_arrowImageView);
            };

            jobdetails_cardview_method_arrowImageView.Click += delegate (object sender, EventArgs args)
            {
                jobdetails_cardview_method_detailsLinearLayout.InvertVisibility(jobdetails_cardview_method_arrowImageView);
            };

            jobdetails_cardview_contact_arrowImageView.Click += delegate (object sender, EventArgs args)
            {
                jobdetails_cardview_contact_detailsLinearLayout.InvertVisibility(jobdetails_cardview_contact_arrowImageView);
            };

            jobdetailsCardviewLocationArrowImageView.Click += delegate (object sender, EventArgs args)
            {
                _jobdetailsCardviewLocationDetailsLinearLayout.InvertVisibility(jobdetailsCardviewLocationArrowImageView);
            };


            jobdetailsCardviewAttachmentsArrowImageView.Click += delegate (object sender, EventArgs args)
            {
                jobdetailsCardviewAttachmentsDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAttachmentsArrowImageView);
            };
        }

        /// <summary>
        /// Reuses a map fragment already registered under the tag "map" and otherwise creates one.
        /// A new map has the normal type, no zoom buttons and a compass. Errors are handed to
        /// HandleException, so the screen still opens without a map.
        /// </summary>
        private void InitMapFragment()
        {
            try
            {
                _mapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;
                if (_mapFragment == null)
                {
                    GoogleMapOptions mapOptions = new GoogleMapOptions()
                   .InvokeMapType(GoogleMap.MapTypeNormal)
                   .InvokeZoomControlsEnabled(false)
                   .InvokeCompassEnabled(true);

                    FragmentTransaction fragTx = FragmentManager.BeginTransaction();
                    _mapFragment = MapFragment.NewInstance(mapOptions);
                    // The tag used here must match the FindFragmentByTag lookup above, so a
                    // fragment that the FragmentManager restores is found instead of a second one
                    // being added.
                    fragTx.Add(Resource.Id.jobdetails_work_location_map, _mapFragment, "map");
                    fragTx.Commit();
                }
                // OnMapReady is called later on the main thread. Until then, UpdateMap stores the
                // coordinates in pendingLocation.
                _mapFragment.GetMapAsync(this);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Hides actions based on the user state in DebugDataSingleton, copies the Intent extras
        /// into fields, and then requests the job with a type taken from the "fragment" extra. Any
        /// exception hides the loading dialog and is passed to HandleException.
        /// </summary>
        public async void GetJobDetails()
        {
            try
            {
                // An individual id of "0" hides the favourite (Invisible keeps its space) and
                // removes both action buttons. A registration status other than REGCOMP removes
                // only the two buttons.
                if (DebugDataSingleton.Instance.NesIndividualID == "0")
                {
                    jobdetails_favoriteImageView.Visibility = ViewStates.Invisible;    //Favourite
                    jobdetails_contactButton.Visibility = ViewStates.Gone;             // Apply 
                    jobdetails_feedbackButton.Visibility = ViewStates.Gone;            // Contact
                }
                else if (DebugDataSingleton.Instance.RegistrationStatus != RegistrationStatus.REGCOMP.ToString())
                {
                    jobdetails_contactButton.Visibility = ViewStates.Gone;            // Apply 
                    jobdetails_feedbackButton.Visibility = ViewStates.Gone;
                }

                string JobPostId = Intent.GetStringExtra("JobPostId");
                string ApplicationId = Intent.GetStringExtra("ApplicationId");
                employerId = Intent.GetStringExtra("employerId");
                string fragment = Intent.GetStringExtra("fragment");
                if (Intent.GetStringExtra("IndividualApplicationStatus") != null)
                {
                    // Upper-cased so that ShowInformation can compare it with the JobStatus member
                    // names. For example, "appsvd" becomes "APPSVD".
                    individualApplicationStatus = Intent.GetStringExtra("IndividualApplicationStatus").ToUpper();
                }

                // Both extras are needed. When only one is present, neither is read, and the
                // defaults false and "0" remain.
                if ((Intent.GetStringExtra("IndividualWatchlistStatus") != null) &&
                    (Intent.GetStringExtra("WatchListID") != null))
                {
                    // bool.TryParse ignores case, so "True" and "true" both parse. Any other text
                    // leaves false.
                    bool.TryParse(Intent.GetStringExtra("IndividualWatchlistStatus"), out individualWatchlistStatus);
                    watchListID = Intent.GetStringExtra("WatchListID");
                }

                if (Intent.GetStringExtra("searchFilter") != null)
                {
                    searchFilter = Intent.GetStringExtra("searchFilter");
                }

                // Without a job post id, no request is made. The screen keeps the layout's default
                // texts and shows no placeholder text.
                if (string.IsNullOrEmpty(JobPostId))
                {
                    return; //we need job post id to call API hence its mandatory.
                }
                if (IsNetworkAvailable(true))
                {
                    // "macthedJobs" selects Matched and "watchedJobs" selects Watched. Any other
                    // value, including a missing extra, selects Applied.
                    if (fragment == "macthedJobs")
                        await JobDetailsPresenter.GetJobDetails(JobPostId, ApplicationId, JobDetailsType.Matched);
                    else if (fragment == "watchedJobs")
                        await JobDetailsPresenter.GetJobDetails(JobPostId, ApplicationId, JobDetailsType.Watched);
                    else
                        await JobDetailsPresenter.GetJobDetails(JobPostId, ApplicationId, JobDetailsType.Applied);
                }
            }
            catch (Exception ex)
            {
                ShowLoading(false);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Stores the map, centres it at a fixed point at zoom 15 and puts a marker there. If job
        /// coordinates arrived earlier, UpdateMap then moves the camera to them and adds their
        /// marker.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                _map = googleMap;
                var latLng = new LatLng(Convert.ToDouble(24.721779), Convert.ToDouble(46.670949));
                CameraUpdate update = CameraUpdateFactory.NewLatLngZoom(latLng, 15);
                _map.MoveCamera(update);
                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(latLng);
                _map.AddMarker(marker);
                // This hands over the location that UpdateMap saved while _map was still null.
                if (pendingLocation != null)
                    UpdateMap(pendingLocation.Latitude, pendingLocation.Longitude);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Moves the camera to the job at zoom 15, marks it, and makes a map tap open
        /// NavigationHelper's map navigation with the same coordinates. Other errors are passed to
        /// HandleException.
        /// </summary>
        private void UpdateMap(double lat, double lon)
        {
            try
            {
                // _map is set only in OnMapReady. If the data arrives before the map is ready,
                // the location waits for it.
                if (_map == null)
                {
                    // Only the latest early location is kept. A second call before the map is
                    // ready replaces it.
                    pendingLocation = new LatLng(lat, lon);
                    return;
                }
                var latLng = new LatLng(Convert.ToDouble(lat), Convert.ToDouble(lon));
                CameraUpdate update = CameraUpdateFactory.NewLatLngZoom(latLng, 15);
                _map.MoveCamera(update);
                MarkerOptions marker = new MarkerOptions();
                marker.SetPosition(latLng);
                _map.AddMarker(marker);
                // Each call to UpdateMap that gets past the null check adds another handler to
                // MapClick, and each handler captures its own lat and lon.
                _map.MapClick += (sender, e) =>
                {
                    try
                    {
                        NavigationHelper.NavigateToGoogelMap(lat, lon);
                    }
                    catch (Exception ex)
                    {
                        // The lambda runs later, on a map tap, outside UpdateMap's try block, so
                        // this rethrown exception is not caught by the catch below.
                        throw ex;
                    }
                };
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }


        /// <summary>
        /// Fills the screen from the presenter's result. When the result is missing, it shows
        /// placeholders. Otherwise it fills the fields from the first job, appends the generated
        /// rows, and hides the loading dialog. Any exception, including those rethrown by the
        /// Generate methods, hides the loading dialog and is passed to HandleException.
        /// </summary>
        public void ShowInformation(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                var jobsDetails = jobDetailsRoot;
                JobDetail jobDetails = null;

                // A missing container or a missing JobDetailSet disables the action buttons and
                // fills every value with the fixed placeholder text from SetDefaultForNull.
                if ((jobsDetails == null || jobsDetails.JobDetailSet == null))
                {
                    DialogsHelper.HideLoading(this);
                    SetDefaultForNull();
                    return;
                }

                // The job is taken only from the first entry of JobDetailList. Any further entries
                // in the list are ignored. This is also the only place where loadedJobDetails is
                // assigned, and the apply, watch and mail handlers read JobPostId and the contact
                // from it.
                if (jobsDetails.JobDetailSet != null &&
                   jobsDetails.JobDetailSet.jobDetailSet != null &&
                   jobsDetails.JobDetailSet.jobDetailSet.JobDetailList != null &&
                   jobsDetails.JobDetailSet.jobDetailSet.JobDetailList.Count > 0)
                {
                    jobDetails = jobsDetails.JobDetailSet.jobDetailSet.JobDetailList[0];
                    // loadedJobDetails stays null until a non-empty result arrives. Until then, the
                    // favourite, apply and contact handlers cannot read JobPostId or the contact
                    // email from it.
                    loadedJobDetails = jobDetails;
                    JobTitleTextView.Text = jobDetails.JobPostTitle;
                    JobCompanyDetailsTextView.Text = jobDetails.CompanyName;
                    // CompanyLocation must be non-null here and again for the address and the
                    // coordinates. A null value throws into the catch, which leaves the fields
                    // after this point unfilled.
                    JobLocationTextView.Text = jobDetails.CompanyLocation.City;
                    string startDate = ParserHelper.FormatGregorianDate(jobDetails.StartDate);
                    CommonHelper.GetDateDifference(startDate);
                    // The posted label shows GetDateDifference applied to StartDate after
                    // ParserHelper has formatted it as a Gregorian date.
                    cardview_job_PostedDateText.Text = CommonHelper.GetDateDifference(startDate);
                    if (individualApplicationStatus != null &&
                   individualApplicationStatus.Trim().Length > 0)
                    {
                        // The apply button stays enabled only for the seven listed status names.
                        // For example, "APPSVD" keeps it enabled, while any other non-blank status
                        // disables it and gives it the disabled background. Nothing here enables
                        // it again.
                        if ((individualApplicationStatus != EnumGlobal.JobStatus.APPSVD.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.FDBCLS.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.FDBCNTD.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.FDBREQ.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.FDBRXD.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.INVD.ToString()) &&
                       (individualApplicationStatus != EnumGlobal.JobStatus.PUBL.ToString())
                       )
                        {
                            jobdetails_contactButton.Enabled = false;
                            jobdetails_contactButton.SetBackgroundResource(Resource.Drawable.primary_colour_shape_disabled);
                        }
                    }

                    // The starting icon follows the status passed in the Intent, not watchListID.
                    if (individualWatchlistStatus == true)
                        jobdetails_favoriteImageView.SetImageResource(Resource.Drawable.jobDetailsFavIcon);
                    else
                        jobdetails_favoriteImageView.SetImageResource(Resource.Drawable.jobDetailsFavIconUnSelect);
                    jobdetails_cardview_job_Description_TextView.Text = jobDetails.JobDescription;
                    jobdetails_cardview_about_JobIdTextView.Text = jobDetails.JobPostId;
                    jobdetails_cardview_about_JobTypeTextView.Text = jobDetails.JobType;
                    jobdetails_cardview_about_OccupationTextView.Text = jobDetails.Occupations;
                    jobdetails_cardview_about_OpenPositionTextView.Text = jobDetails.OpenPositions;
                    jobdetails_cardview_about_FilledPositionTextView.Text = jobDetails.FilledPosition;
                    // Sector and experience show dictionary texts, looked up by a category key and
                    // the job's raw code.
                    jobdetails_cardview_about_SectorTextView.Text = LocalizationHelper.GetDictionoryValue("SEC", jobDetails.CompanyIndustry);
                    jobdetails_cardview_about_ExperienceTextView.Text = LocalizationHelper.GetDictionoryValue("TWRKEX", jobDetails.Experience);
                    // Both dates are shown after ParserHelper converts them to Hijri dates. The
                    // applied-date row shows StartDate and the desired-start row shows
                    // PublicationEndDate.
                    jobdetails_cardview_about_AppliedDateTextView.Text = ParserHelper.ParseDateToHijri(jobDetails.StartDate);
                    jobdetails_cardview_about_DesiredStartTextView.Text = ParserHelper.ParseDateToHijri(jobDetails.PublicationEndDate);
                    jobdetails_cardview_EducationTextView.Text = jobDetails.Education;
                    jobdetails_cardview_specializationTextView.Text = GetSpecialisation(jobDetails.SpecializationMajorFirstLevelType, jobDetails.SpecializationMajorSecondLevelType, jobDetails.SpecializationMajorThirdLevelType);
                    #region Benefits Code
                    // Benefits is a colon-separated list of codes. The bonus flag tests the whole
                    // string for either bonus code. Example: "A:ANNBONS::B" splits into "A",
                    // "ANNBONS", "" and "B". The empty piece is skipped, three translated lines
                    // are written, and bonus availability shows the translated yes.
                    bool isAnnounceBonus = false;
                    StringBuilder sb = new StringBuilder();
                    if (jobDetails.Benefits != null)
                    {
                        isAnnounceBonus = jobDetails.Benefits.Contains(EnumGlobal.Benefits.ANNBONS.ToString());
                        isAnnounceBonus = isAnnounceBonus || jobDetails.Benefits.Contains(EnumGlobal.Benefits.RMDNBONS.ToString());
                        string[] arrBenfites = jobDetails.Benefits.Split(':');
                        foreach (var item in arrBenfites)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                sb.AppendLine(LocalizationHelper.GetDictionoryValue("BNF", item));
                            }
                        }
                    }

                    // Each AppendLine adds a line break, so the text ends with one. A null
                    // Benefits gives empty text here and the translated no below.
                    jobdetails_cardview_benefits_otherBenefitTextView.Text = Convert.ToString(sb);
                    jobdetails_cardview_benefits_otherBenefit1TextView.Text = jobDetails.OtherBenefits;
                    string bonusAnnouncedText = App.Translation.@global.yes;
                    string bonusNotAnnouncedText = App.Translation.@global.no;
                    jobdetails_cardview_benefits_bonusAvailabilityTextView.Text = isAnnounceBonus ? bonusAnnouncedText : bonusNotAnnouncedText;
                    // The salary texts are always set, even when HideSalaryBasedOnCMSFlag has
                    // hidden their rows.
                    jobdetails_cardview_benefits_salaryFromTextView.Text = LocalizationHelper.GetDictionoryValue("SAL", jobDetails.Salaryfrom);
                    jobdetails_cardview_benefits_salaryToTextView.Text = LocalizationHelper.GetDictionoryValue("SAL", jobDetails.SalaryTo);
                    #endregion

                    #region Method Code
                    // Uses the same colon-separated format as Benefits. When the requirement
                    // string is null or empty, the view keeps whatever text it had before.
                    if (!string.IsNullOrEmpty(jobDetails.ApplicationRequirement))
                    {
                        List<string> ApplicationRequirementList = new List<string>(jobDetails.ApplicationRequirement.Split(':'));
                        StringBuilder sbRequirementType = new StringBuilder();
                        foreach (var item in ApplicationRequirementList)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                sbRequirementType.AppendLine(LocalizationHelper.GetDictionoryValue("APR", item));
                            }
                        }
                        jobdetails_cardview_method_RequirementTextView.Text = sbRequirementType.ToString();
                    }
                    jobdetails_cardview_method_SurveyLinkTextView.Text = jobDetails.SurveyUrl;

                    #endregion

                    #region Location Code
                    // Street, city, region and country are joined in that order, as ConcatAddress
                    // describes below.
                    jobdetails_cardview_location_addressTextView.Text = ConcatAddress(jobDetails.CompanyLocation.StreetNameAndNo, jobDetails.CompanyLocation.City, jobDetails.CompanyLocation.RegionName, jobDetails.CompanyLocation.Country);
                    jobdetails_cardview_location_workTimeTextView.Text = jobDetails.WorkTime;
                    jobdetails_cardview_location_shiftTypeTextView.Text = jobDetails.Shifttype;
                    jobdetails_cardview_location_teleworkingTextView.Text = jobDetails.Teleworking;
                    jobdetails_cardview_location_mobilityTextView.Text = jobDetails.Mobility;
                    // The coordinates are read with a decimal point whatever the device's locale.
                    // Double.Parse throws on null or badly formed text. Any such failure is caught
                    // by the outer handler, so the contact fields and the map are not filled.
                    double lat = Double.Parse(jobDetails.CompanyLocation.Latitude, System.Globalization.CultureInfo.InvariantCulture);
                    double lon = Double.Parse(jobDetails.CompanyLocation.Longitude, System.Globalization.CultureInfo.InvariantCulture);
                    #endregion

                    #region Contact Code
                    // ContactPersonInd must be non-null. The mail button later reads its Email
                    // from loadedJobDetails.
                    jobdetails_cardview_contact_NameTextView.Text = jobDetails.ContactPersonInd.Name;
                    jobdetails_cardview_contact_EmailTextView.Text = jobDetails.ContactPersonInd.Email;
                    // The contact location is always cleared. The job's location is shown only in
                    // the location card and on the map.
                    jobdetails_cardview_contact_LocationTextView.Text = "";
                    // The map is updated last among the fixed fields, so a parsing or null failure
                    // above leaves both the map and pendingLocation untouched.
                    UpdateMap(lat, lon);
                    #endregion
                }
                else
                {
                    // The container is present but the job list is null or empty. The placeholders
                    // are written first and the dialog is hidden afterwards, the reverse of the
                    // order in the first check, with the same result.
                    SetDefaultForNull();
                    DialogsHelper.HideLoading(this);
                    return;
                }

                #region Skill Code
                // The four qualification generators append to the same layout in this order:
                // skills, languages, licences, training. They never clear it, so a second
                // ShowInformation call would add the same rows again below the first set.
                GenerateSkills(jobDetailsRoot);
                #endregion

                #region Language Code
                GenerateLanguages(jobDetailsRoot);
                #endregion

                #region License Code
                GenerateLicences(jobDetailsRoot);
                #endregion

                #region Certificates Code
                GenerateCertificates(jobDetailsRoot);
                #endregion

                #region Attachment Code
                // Attachment rows go into the attachments card, or the card is hidden.
                GenerateAttachement(jobDetailsRoot);
                #endregion
                // Passing false closes the loading dialog through the same DialogsHelper call that
                // ShowLoading(false) makes.
                DialogsHelper.ShowLoading(this, false, "LoadingText");

            }
            catch (Exception ex)
            {
                DialogsHelper.ShowLoading(this, false, "LoadingText");
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Appends a space after every part, the last one included. A null part appends nothing but
        /// still gets its space. Example: "A", "B", null, "D" gives "A B  D ".
        /// </summary>
        private string ConcatAddress(params string[] addressParts)
        {
            StringBuilder fullAddress = new StringBuilder();
            foreach (var addressPart in addressParts)
            {
                fullAddress.Append(addressPart);
                fullAddress.Append(" ");
            }
            return fullAddress.ToString();
        }

        /// <summary>
        /// Builds up to three lines, one per non-empty level, in first, second, third order. When
        /// all three codes are empty, it returns an empty string.
        /// </summary>
        private string GetSpecialisation(string majorFirstCode, string majorSecondCode, string majorThreeCode)
        {
            try
            {
                var majorFirstSpecialisation = string.Empty;
                var majorSecondSpecialisation = string.Empty;
                var majorThreeSpecialisation = string.Empty;
                var specialisation = new StringBuilder();

                // Each non-empty first- or second-level code must match an enum member name
                // exactly. Enum.Parse is case-sensitive and throws otherwise, and that failure is
                // rethrown into ShowInformation's handler. The third level has no enum and is
                // looked up by its code. Each level is written on its own line.
                if (!string.IsNullOrEmpty(majorFirstCode))
                {
                    // Enum.Parse also accepts a numeric string. That string maps to the member
                    // with that value, and the member's name, given by Convert.ToString, is then
                    // used as the localization key.
                    majorFirstSpecialisation = LocalizationHelper.GetString(Convert.ToString((SpecialisationMajorFirstEnum)Enum.Parse(typeof(SpecialisationMajorFirstEnum), majorFirstCode)));
                    specialisation.AppendLine(majorFirstSpecialisation);
                }

                if (!string.IsNullOrEmpty(majorSecondCode))
                {
                    majorSecondSpecialisation = LocalizationHelper.GetString(Convert.ToString((SpecialisationMajorSecondEnum)Enum.Parse(typeof(SpecialisationMajorSecondEnum), majorSecondCode)));
                    specialisation.AppendLine(majorSecondSpecialisation);
                }


                if (!string.IsNullOrEmpty(majorThreeCode))
                {
                    majorThreeSpecialisation = LocalizationHelper.GetString(majorThreeCode);
                    specialisation.AppendLine(majorThreeSpecialisation);
                }
                // StringBuilder's text, ending with the line break that AppendLine added after the
                // last level.
                return Convert.ToString(specialisation);
            }
            catch (Exception ex)
            {
                // Sends the exception back to ShowInformation's catch, which hides the loading
                // dialog and handles it.
                throw ex;
            }

        }

        /// <summary>
        /// Disables and greys out both action buttons and writes one fixed text into every value
        /// field. The favourite icon, the map and the generated rows are left as they are.
        /// </summary>
        private void SetDefaultForNull()
        {
            // A fixed literal, not a translation lookup, so it does not change with the app
            // language.
            string nullString = "لايوجد بيانات";

            jobdetails_contactButton.Enabled = false;
            jobdetails_feedbackButton.Enabled = false;
            jobdetails_contactButton.SetBackgroundResource(Resource.Drawable.primary_colour_shape_disabled);
            jobdetails_feedbackButton.SetBackgroundResource(Resource.Drawable.primary_colour_shape_disabled);


            JobTitleTextView.Text = nullString;
            JobCompanyDetailsTextView.Text = nullString;
            JobLocationTextView.Text = nullString;
            jobdetails_cardview_job_Description_TextView.Text = nullString;
            jobdetails_cardview_about_applicationStatusTextView.Text = nullString;
            jobdetails_cardview_about_JobIdTextView.Text = nullString;
            jobdetails_cardview_about_JobTypeTextView.Text = nullString;
            jobdetails_cardview_about_OccupationTextView.Text = nullString;
            jobdetails_cardview_about_OpenPositionTextView.Text = nullString;
            jobdetails_cardview_about_FilledPositionTextView.Text = nullString;
            jobdetails_cardview_about_SectorTextView.Text = nullString;
            jobdetails_cardview_about_ExperienceTextView.Text = nullString;
            jobdetails_cardview_about_AppliedDateTextView.Text = nullString;
            jobdetails_cardview_about_DesiredStartTextView.Text = nullString;
            jobdetails_cardview_EducationTextView.Text = nullString;
            jobdetails_cardview_specializationTextView.Text = nullString;
            jobdetails_cardview_benefits_salaryFromTextView.Text = nullString;
            jobdetails_cardview_benefits_salaryToTextView.Text = nullString;
            jobdetails_cardview_benefits_otherBenefitTextView.Text = nullString;
            jobdetails_cardview_benefits_bonusAvailabilityTextView.Text = nullString;
            jobdetails_cardview_benefits_otherBenefit1TextView.Text = nullString;
            jobdetails_cardview_method_RequirementTextView.Text = nullString;
            jobdetails_cardview_method_SurveyLinkTextView.Text = nullString;
            jobdetails_cardview_location_addressTextView.Text = nullString;
            jobdetails_cardview_location_workTimeTextView.Text = nullString;
            jobdetails_cardview_location_shiftTypeTextView.Text = nullString;
            jobdetails_cardview_location_teleworkingTextView.Text = nullString;
            jobdetails_cardview_location_mobilityTextView.Text = nullString;
            jobdetails_cardview_contact_NameTextView.Text = nullString;
            jobdetails_cardview_contact_EmailTextView.Text = nullString;
            jobdetails_cardview_contact_LocationTextView.Text = nullString;
        }

        /// <summary>
        /// Turns a proficiency code into a progress value, matching case exactly: "BEG" gives 10,
        /// "INT" gives 50 and "ADV" gives 100. Anything else, including null or "beg", gives 0.
        /// </summary>
        private int GenerateProficiancyLevel(string profCode)
        {
            int proficiancyLevel = 0;
            if (profCode == "BEG")
            {
                proficiancyLevel = 10;
            }
            else if (profCode == "INT")
            {
                proficiancyLevel = 50;
            }
            else if (profCode == "ADV")
            {
                proficiancyLevel = 100;
            }
            return proficiancyLevel;
        }

        /// <summary>
        /// For each attachment, adds a row with a 22 dp icon and the name in red, with 16 dp
        /// margins on the start, end and top. An empty or missing list hides the whole attachments
        /// card.
        /// </summary>
        private void GenerateAttachement(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                // Each else binds to the nearest open if. The first else handles an empty list,
                // and the second handles a null anywhere in the chain.
                if (jobDetailsRoot.JobDetailAttachments != null && jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet != null && jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments != null)
                    if (jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments.Count > 0)
                    {
                        foreach (var item in jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments)
                        {
                            LinearLayout linearAttachment = new LinearLayout(this);
                            linearAttachment.Orientation = Android.Widget.Orientation.Horizontal;
                            LinearLayout.LayoutParams layoutparamLinearAttachment = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                            layoutparamLinearAttachment.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            layoutparamLinearAttachment.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            layoutparamLinearAttachment.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            linearAttachment.LayoutParameters = layoutparamLinearAttachment;
                            ImageView ImgAttachmentIcon = new ImageView(this);
                            ImgAttachmentIcon.SetImageResource(Resource.Drawable.AttachIcon);
                            LinearLayout.LayoutParams layoutparamImgAttachmentIcon = new LinearLayout.LayoutParams(PixelConverterHelper.ConvertDpToPixels(22f, Resources.DisplayMetrics), PixelConverterHelper.ConvertDpToPixels(22f, Resources.DisplayMetrics));
                            ImgAttachmentIcon.LayoutParameters = layoutparamImgAttachmentIcon;
                            TextView TxtAttachmentName = new TextView(this);
                            TxtAttachmentName.Text = item.Name;
                            // The font is created from the asset at Common.Constants.Fontpath once
                            // for every row. The other generated rows do the same.
                            TxtAttachmentName.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                            // The link is stored as text in the view's Tag. No handler in this
                            // class reads it.
                            TxtAttachmentName.Tag = Convert.ToString(item.Link);
                            TxtAttachmentName.TextSize = 13;
                            TxtAttachmentName.SetTextColor(Resources.GetColor(Resource.Color.Red));
                            TxtAttachmentName.TextAlignment = TextAlignment.ViewStart;
                            TxtAttachmentName.Gravity = GravityFlags.Start;
                            LinearLayout.LayoutParams layoutparamTxtAttachmentName = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1f);
                            // This margin is 12 raw pixels. The 16 dp margins above are converted
                            // with PixelConverterHelper.
                            layoutparamTxtAttachmentName.MarginStart = 12;
                            TxtAttachmentName.LayoutParameters = layoutparamTxtAttachmentName;
                            linearAttachment.AddView(ImgAttachmentIcon);
                            linearAttachment.AddView(TxtAttachmentName);
                            jobdetailsCardviewAttachmentsDetailsLinearLayout.AddView(linearAttachment);
                        }
                    }
                    else
                    {
                        jobdetails_cardview_attachments.Visibility = ViewStates.Gone;
                    }

                else
                {
                    jobdetails_cardview_attachments.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the skill list is non-empty, adds a header row and then one progress row per skill.
        /// The level comes from item.Value through GenerateProficiancyLevel. For example, "INT"
        /// draws 50. A null row from getProgressBar is skipped.
        /// </summary>
        private void GenerateSkills(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                if (jobDetailsRoot.JobDetailSkillsSet != null && jobDetailsRoot.JobDetailSkillsSet.jobDetailSkillsSet != null && jobDetailsRoot.JobDetailSkillsSet.jobDetailSkillsSet.jobDetailSkills != null)
                    if (jobDetailsRoot.JobDetailSkillsSet.jobDetailSkillsSet.jobDetailSkills.Any())
                    {
                        LinearLayout linearQualification = new LinearLayout(this);
                        linearQualification.Orientation = Android.Widget.Orientation.Horizontal;
                        LinearLayout.LayoutParams layoutparamLinearQualification = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        layoutparamLinearQualification.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        linearQualification.LayoutParameters = layoutparamLinearQualification;
                        TextView TxtAttachmentIcon = new TextView(this);
                        TxtAttachmentIcon.Text = App.Translation.@global.jobdetailsSkillHeader;//"Skill";
                        TxtAttachmentIcon.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                        TxtAttachmentIcon.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                        TxtAttachmentIcon.TextSize = 13;
                        TxtAttachmentIcon.TextAlignment = TextAlignment.ViewStart;
                        TxtAttachmentIcon.Gravity = GravityFlags.Start;
                        LinearLayout.LayoutParams layoutparamTxtAttachmentIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent, 1f);
                        TxtAttachmentIcon.LayoutParameters = layoutparamTxtAttachmentIcon;
                        linearQualification.AddView(TxtAttachmentIcon);
                        jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearQualification);
                        foreach (var item in jobDetailsRoot.JobDetailSkillsSet.jobDetailSkillsSet.jobDetailSkills)
                        {
                            // getProgressBar receives the skill name unchanged. Language names, by
                            // contrast, are translated first.
                            LinearLayout linearItems = linearRow.getProgressBar(this, item.Name, GenerateProficiancyLevel(item.Value));
                            if (linearItems != null)
                            {
                                LinearLayout.LayoutParams layoutparamLinearItems = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                                layoutparamLinearItems.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                layoutparamLinearItems.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                layoutparamLinearItems.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                linearItems.LayoutParameters = layoutparamLinearItems;
                                jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearItems);
                            }
                        }

                    }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the skills, but each name is looked up in the language dictionary and the
        /// level comes from ProficiencyLevel. An empty or missing list adds nothing, not even the
        /// header.
        /// </summary>
        private void GenerateLanguages(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                if (jobDetailsRoot.JobDetailLanguages != null && jobDetailsRoot.JobDetailLanguages.jobDetailLanguageSet != null && jobDetailsRoot.JobDetailLanguages.jobDetailLanguageSet.results != null)
                    if (jobDetailsRoot.JobDetailLanguages.jobDetailLanguageSet.results.Count > 0)
                    {
                        LinearLayout linearQualification = new LinearLayout(this);
                        linearQualification.Orientation = Android.Widget.Orientation.Horizontal;
                        LinearLayout.LayoutParams layoutparamLinearQualification = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        layoutparamLinearQualification.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        linearQualification.LayoutParameters = layoutparamLinearQualification;
                        TextView TxtAttachmentIcon = new TextView(this);
                        TxtAttachmentIcon.Text = App.Translation.@global.jobdetailsLanguageHeader;//"Language";
                        TxtAttachmentIcon.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                        TxtAttachmentIcon.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                        TxtAttachmentIcon.TextSize = 13;
                        TxtAttachmentIcon.TextAlignment = TextAlignment.ViewStart;
                        TxtAttachmentIcon.Gravity = GravityFlags.Start;
                        LinearLayout.LayoutParams layoutparamTxtAttachmentIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent, 1f);
                        TxtAttachmentIcon.LayoutParameters = layoutparamTxtAttachmentIcon;
                        linearQualification.AddView(TxtAttachmentIcon);
                        jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearQualification);
                        foreach (var item in jobDetailsRoot.JobDetailLanguages.jobDetailLanguageSet.results)
                        {
                            var languageName = LocalizationHelper.GetDictionoryValue("LANG", item.Name);
                            // An unknown or missing proficiency code draws a bar with value 0
                            // rather than skipping the language.
                            LinearLayout linearItems = linearRow.getProgressBar(this, languageName, GenerateProficiancyLevel(item.ProficiencyLevel));
                            if (linearItems != null)
                            {
                                LinearLayout.LayoutParams layoutparamLinearItems = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                                layoutparamLinearItems.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                layoutparamLinearItems.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                layoutparamLinearItems.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                                linearItems.LayoutParameters = layoutparamLinearItems;
                                jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearItems);
                            }
                        }
                    }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// When the licence list is non-empty, adds a header and then one two-column row per
        /// licence: the name, and the translated Havelicense value.
        /// </summary>
        private void GenerateLicences(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                if (jobDetailsRoot.JobDetailLicenses != null && jobDetailsRoot.JobDetailLicenses.jobDetailLicensesSet != null && jobDetailsRoot.JobDetailLicenses.jobDetailLicensesSet.jobDetailLicenses != null)
                    if (jobDetailsRoot.JobDetailLicenses.jobDetailLicensesSet.jobDetailLicenses.Count > 0)
                    {
                        LinearLayout linearQualification = new LinearLayout(this);
                        linearQualification.Orientation = Android.Widget.Orientation.Horizontal;
                        LinearLayout.LayoutParams layoutparamLinearQualification = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        layoutparamLinearQualification.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearQualification.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        linearQualification.LayoutParameters = layoutparamLinearQualification;
                        TextView TxtAttachmentIcon = new TextView(this);
                        TxtAttachmentIcon.Text = App.Translation.@global.jobdetailsLicensesHeader;//"Licenses";
                        TxtAttachmentIcon.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                        TxtAttachmentIcon.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                        TxtAttachmentIcon.TextSize = 13;
                        TxtAttachmentIcon.TextAlignment = TextAlignment.ViewStart;
                        TxtAttachmentIcon.Gravity = GravityFlags.Start;
                        LinearLayout.LayoutParams layoutparamTxtAttachmentIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent, 1f);
                        TxtAttachmentIcon.LayoutParameters = layoutparamTxtAttachmentIcon;
                        linearQualification.AddView(TxtAttachmentIcon);
                        jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearQualification);
                        foreach (var item in jobDetailsRoot.JobDetailLicenses.jobDetailLicensesSet.jobDetailLicenses)
                        {
                            LinearLayout linearItems = new LinearLayout(this);
                            linearItems.Orientation = Android.Widget.Orientation.Horizontal;
                            LinearLayout.LayoutParams layoutparamLinearItems = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                            layoutparamLinearItems.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            layoutparamLinearItems.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            layoutparamLinearItems.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                            linearItems.LayoutParameters = layoutparamLinearItems;
                            TextView txtName = new TextView(this);
                            txtName.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                            txtName.TextAlignment = TextAlignment.ViewStart;
                            txtName.TextSize = 13;
                            txtName.Gravity = GravityFlags.Start;
                            txtName.Text = item.Name;
                            txtName.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                            // A width of 0 with a weight of 1 on both columns splits the row into
                            // two equal halves, whatever the text lengths.
                            LinearLayout.LayoutParams layoutparamtxtName = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1f);
                            TextView txtHavelicense = new TextView(this);
                            // A null Havelicense throws inside GetLiceneceTriningValue. The
                            // exception is rethrown to ShowInformation, and the rows after it are
                            // not added.
                            txtHavelicense.Text = GetLiceneceTriningValue(item.Havelicense);
                            txtHavelicense.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                            txtHavelicense.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                            txtHavelicense.TextAlignment = TextAlignment.ViewStart;
                            txtHavelicense.Gravity = GravityFlags.Start;
                            txtHavelicense.TextSize = 13;
                            LinearLayout.LayoutParams layoutparamtxtHavelicense = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1f);
                            txtName.LayoutParameters = layoutparamtxtName;
                            txtHavelicense.LayoutParameters = layoutparamtxtHavelicense;
                            linearItems.AddView(txtName);
                            linearItems.AddView(txtHavelicense);
                            jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearItems);
                        }
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Compares the value after upper-casing it, so "true", "True" and "TRUE" all give the
        /// beneficial text, and any form of "false" gives the essential text. Any other text shows
        /// "NA". Null throws at ToUpper.
        /// </summary>
        private string GetLiceneceTriningValue(string keyValue)
        {
            string strvalue = string.Empty;
            if (keyValue.ToUpper() == "TRUE")
            {
                strvalue = App.Translation.@global.beneficial;
            }
            else if (keyValue.ToUpper() == "FALSE")
            {
                strvalue = App.Translation.@global.essential;
            }
            else
            {
                strvalue = "NA";
            }
            return strvalue;
        }

        /// <summary>
        /// Adds the training header row before checking the data, so the header appears even when
        /// there are no training entries. It then adds one two-column row per entry, mapping
        /// item.Value as the licences do.
        /// </summary>
        private void GenerateCertificates(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                LinearLayout linearQualification = new LinearLayout(this);
                linearQualification.Orientation = Android.Widget.Orientation.Horizontal;
                LinearLayout.LayoutParams layoutparamLinearQualification = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                layoutparamLinearQualification.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                layoutparamLinearQualification.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                layoutparamLinearQualification.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                linearQualification.LayoutParameters = layoutparamLinearQualification;
                TextView TxtAttachmentIcon = new TextView(this);
                TxtAttachmentIcon.Text = App.Translation.@global.jobdetailsTrainingHeader;//"Training";
                TxtAttachmentIcon.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                TxtAttachmentIcon.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                TxtAttachmentIcon.TextSize = 13;
                TxtAttachmentIcon.TextAlignment = TextAlignment.ViewStart;
                TxtAttachmentIcon.Gravity = GravityFlags.Start;
                LinearLayout.LayoutParams layoutparamTxtAttachmentIcon = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent, 1f);
                TxtAttachmentIcon.LayoutParameters = layoutparamTxtAttachmentIcon;
                linearQualification.AddView(TxtAttachmentIcon);
                jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearQualification);
                if (jobDetailsRoot.JobDetailTraining != null && jobDetailsRoot.JobDetailTraining.jobDetailTrainingSet != null && jobDetailsRoot.JobDetailTraining.jobDetailTrainingSet.jobDetailTraining != null)
                {
                    // An empty list passes the null checks and simply adds no rows below the
                    // header.
                    foreach (var item in jobDetailsRoot.JobDetailTraining.jobDetailTrainingSet.jobDetailTraining)
                    {
                        LinearLayout linearItems = new LinearLayout(this);
                        linearItems.Orientation = Android.Widget.Orientation.Horizontal;
                        LinearLayout.LayoutParams layoutparamLinearItems = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        layoutparamLinearItems.MarginStart = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearItems.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        layoutparamLinearItems.TopMargin = PixelConverterHelper.ConvertDpToPixels(16f, Resources.DisplayMetrics);
                        linearItems.LayoutParameters = layoutparamLinearItems;
                        TextView txtName = new TextView(this);
                        txtName.Text = item.Name;
                        txtName.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                        LinearLayout.LayoutParams layoutparamtxtName = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1f);
                        txtName.TextSize = 13;
                        txtName.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                        txtName.TextAlignment = TextAlignment.ViewStart;
                        txtName.Gravity = GravityFlags.Start;
                        TextView txtHavelicense = new TextView(this);
                        txtHavelicense.Text = GetLiceneceTriningValue(item.Value);
                        txtHavelicense.SetTypeface(Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath), TypefaceStyle.Normal);
                        LinearLayout.LayoutParams layoutparamtxtHavelicense = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1f);
                        txtName.LayoutParameters = layoutparamtxtName;
                        txtHavelicense.LayoutParameters = layoutparamtxtHavelicense;
                        txtHavelicense.TextSize = 13;
                        txtHavelicense.SetTextColor(Resources.GetColor(Resource.Color.Grey));
                        txtHavelicense.TextAlignment = TextAlignment.ViewStart;
                        txtHavelicense.Gravity = GravityFlags.Start;
                        linearItems.AddView(txtName);
                        linearItems.AddView(txtHavelicense);
                        jobdetails_cardview_qualifications_detailsLinearLayout.AddView(linearItems);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the presenter's loading state to the shared dialog helper, using the same text
        /// key as the calls in ShowInformation.
        /// </summary>
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        /// <summary>
        /// Left empty. Applied-job lists are not shown on this screen.
        /// </summary>
        public void ShowInformation(List<AppliedJob> jobDetailsRoot)
        {
        }

        /// <summary>
        /// On success, sets refreshSearchList before going back, so processBackOperation finishes
        /// with Result.Ok. On failure, the screen stays open after the toast.
        /// </summary>
        public void ApplyJobAction(bool isApplied)
        {
            if (isApplied == true)
            {
                refreshSearchList = true;
                Toast.MakeText(this, App.Translation.@global.msgApplyJobSubmitSuccess, ToastLength.Short).Show();
                processBackOperation();
            }
            else
                Toast.MakeText(this, App.Translation.@global.msgApplyJobSubmitFailure, ToastLength.Short).Show();
        }

        /// <summary>
        /// Goes back only when isRequested is true. refreshSearchList is not set here, so the back
        /// navigation carries a result only if an earlier action set it.
        /// </summary>
        public void FeedbackRequestAction(bool isRequested)
        {
            if (isRequested == true)
            {
                processBackOperation();
            }
        }

        /// <summary>
        /// A code of 0 in the first entry counts as success. Only watchListID changes, not
        /// individualWatchlistStatus. The next tap still deletes the entry: for example, false with
        /// "57" fails the add condition, parses 57 and deletes.
        /// </summary>
        public void AddToWatchAction(AddToWatchListRoot AddToWatchListRoot)
        {
            if (AddToWatchListRoot.AddToWatchListResult.AddToWatchList[0].code == 0)
            {
                jobdetails_favoriteImageView.SetImageResource(Resource.Drawable.jobDetailsFavIcon);
                // The entry id returned here is the one that a later tap on the favourite icon
                // passes to DeleteWatchedList.
                watchListID = AddToWatchListRoot.AddToWatchListResult.AddToWatchList[0].watchListId;
                refreshSearchList = true;
            }
            else
            {
                // When the add fails, the icon goes back to unselected and the id to "0", so the
                // next tap adds the job again.
                individualWatchlistStatus = false;
                watchListID = "0";
                jobdetails_favoriteImageView.SetImageResource(Resource.Drawable.jobDetailsFavIconUnSelect);
            }
        }

        public void ShowInformation(IList<JobDetailsDtoItem> watchedList)
        {
        }

        public void RefreshWatchedList(string Message)
        {
            // Only the exact reply "OK" counts as a removal. Any other message leaves the icon and
            // the watch-list state unchanged.
            if (Message.Trim().Length > 0 && Message == "OK")
            {
                jobdetails_favoriteImageView.SetImageResource(Resource.Drawable.jobDetailsFavIconUnSelect);
                individualWatchlistStatus = false;
                watchListID = "0";
                refreshSearchList = true;
            }
        }

        /// <summary>
        /// When an action has changed data, finishes with Result.Ok and adds the search filter if
        /// one is set. Otherwise it falls back to the default back navigation, which leaves the
        /// result unset.
        /// </summary>
        private void processBackOperation()
        {
            if (refreshSearchList)
            {
                if (searchFilter.Trim().Length > 0)
                {
                    Intent intent = new Intent();
                    // The filter is read as "searchFilter" but returned as "SearchFilter", so the
                    // caller must read the capitalised key.
                    intent.PutExtra("SearchFilter", searchFilter.ToString());
                    this.SetResult(Result.Ok, intent);
                    Finish();
                }
                else
                {
                    Intent intent = new Intent();
                    this.SetResult(Result.Ok, intent);
                    Finish();
                }
            }
            else
                base.OnBackPressed();
        }

        /// <summary>
        /// Routes the system back key through processBackOperation so that the Ok result is set.
        /// That method calls base.OnBackPressed directly, which avoids coming back into this
        /// override.
        /// </summary>
        public override void OnBackPressed()
        {
            processBackOperation();
        }
    }
}
