/*
 * Shows the details of one job application and of the job it was sent for, and lets the user
 * contact the employer or request feedback. OnCreate binds the views and sets their labels, wires
 * the collapsible card sections and starts the map. It then attaches the activity to an
 * ApplicationDetailsPresenter and asks it for the details using ids read from the launching
 * intent. ShowInformation fills the header, about, cover letter, notes, location and attachments
 * cards from the returned containers, then moves the map to the job location. The map and the
 * details can arrive in either order, so UpdateMap and OnMapReady share _map and pendingLocation.
 * The loaded job detail feeds the contact button, and the stored application id feeds the feedback
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyreNia.Droid.Views.Helpers;
using Android.Runtime;
using CyreNia.Helpers;
using CyreNia.Views.ApplicationDetails;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Support.V7.Widget;
using CyreNia.Models;
using CyreNia.Droid.Extensions;
using CyreNia.Droid.Helpers;
using Android.Net;
using Android.Text;
using Android.Graphics;
using CyreNia.Common;

namespace CyreNia.Droid.Views.ApplicationPost
{
    using Common = CyreNia.Common;

    /// <summary>
    /// Activity for one application's details. It implements IOnMapReadyCallback so that
    /// InitMapFragment can pass itself to GetMapAsync and receive OnMapReady. It implements
    /// ApplicationDetailsView so the presenter attached in OnCreate can use it as its view.
    /// </summary>
    [Activity(Label = "ApplicationPostActivity")]
    public class ApplicationPostActivity : BaseActivity, IOnMapReadyCallback, ApplicationDetailsView
    {
        #region Object Declaration

        private ImageView backImageView;
        /// <summary>
        /// Stays null until OnMapReady stores it; UpdateMap checks it to decide whether to draw now
        /// or keep the location in pendingLocation.
        /// </summary>
        private GoogleMap _map;
        /// <summary>
        /// The job's location when the details came before the map was ready; OnMapReady shows it.
        /// </summary>
        private LatLng pendingLocation;
        /// <summary>
        /// Either found again by the "map" tag or created and added by InitMapFragment.
        /// </summary>
        private MapFragment _mapFragment;
        private LinearLayout application_post_cardview_cover_detailsLinearLayout;
        private LinearLayout application_post_cardview_notes_detailsLinearLayout;
        private LinearLayout _jobdetailsCardviewLocationDetailsLinearLayout;
        private LinearLayout jobdetailsCardviewAttachmentsDetailsLinearLayout;
        private LinearLayout _jobdetailsCardviewAboutDetailsLinearLayout;
        private LinearLayout application_cover_attachement_linearlayout;
        private LinearLayout jobdetails_cardview_description_detailsLinearLayout;
        private TextView jobdetails_cardview_description_jobDetailsTextView;
        private TextView application_post_readmoreTextView;
        private TextView JobTitleTextView;
        private TextView JobLocationTitleTextView;
        private TextView JobLocationTextView;
        private TextView JobCompanyDetailsTextView;
        private TextView jobdetails_cardview_job_Description_TextView;
        private TextView jobdetails_cardview_about_applicationStatusTextView;
        private TextView jobdetails_cardview_about_JobIdTextView;
        private TextView jobdetails_cardview_about_JobTypeTextView;
        private TextView jobdetails_cardview_about_SectorTextView;
        private TextView jobdetails_cardview_about_ExperienceTextView;
        private TextView jobdetails_cardview_about_AppliedDateTextView;
        private TextView jobdetails_cardview_about_DesiredStartTextView;
        private TextView jobdetails_cardview_about_SalaryTextView;
        private TextView application_cover_coverletterTextView;
        private TextView application_coverletter_file_TextView;
        private TextView jobdetails_cardview_location_addressTextView;
        private TextView jobdetails_cardview_location_workTimeTextView;
        private TextView jobdetails_cardview_location_shiftTypeTextView;
        private TextView jobdetails_cardview_location_teleworkingTextView;
        private TextView jobdetails_cardview_location_mobilityTextView;
        private TextView cardview_job_PostedDateText;
        private TextView jobdetails_cardview_location_jobDetailsTextView;
        private TextView jobdetails_cardview_location_addressTitle;
        private TextView jobdetails_cardview_location_workTimeTitle;
        private TextView jobdetails_cardview_location_shiftTypeTitle;
        private TextView jobdetails_cardview_location_teleworkingTitle;
        private TextView jobdetails_cardview_location_mobilityTitle;
        private TextView jobdetails_cardview_location_footer;
        private TextView jobdetails_cardview_attachments_jobDetailsTextView;
        private Button application_post_contactButton;
        private Button application_post_feedbackButton;
        private Button application_post_collapseButton;
        /// <summary>
        /// Parsed from the "ApplicationId" intent extra in GetApplicationDetails and later sent
        /// with the feedback request; it is 0 when that extra is missing.
        /// </summary>
        private long applicationId;
        /// <summary>
        /// Read from the "employerId" intent extra in GetApplicationDetails and cleared in Dispose.
        /// </summary>
        private string employerId;
        /// <summary>
        /// Starts true, which matches the expand-all label that SetTranslations gives the collapse
        /// button; Application_Post_CollapseButton_Click flips it.
        /// </summary>
        private bool sectionsCollapsed = true;
        /// <summary>
        /// Created with the activity, attached in OnCreate before the details request, and detached
        /// in Dispose before the reference is dropped.
        /// </summary>
        public ApplicationDetailsPresenter applicationDetailsPresenter = new ApplicationDetailsPresenter();
        /// <summary>
        /// The whole attachments card, which GenerateAttachement hides when there is nothing to
        /// list.
        /// </summary>
        private CardView application_post_cardview_attachments;
        private LinearLayout application_cardview_about_headingLayout;
        private LinearLayout application_cardview_cover_headingLayout;
        private LinearLayout application_cardview_notes_headingLayout;
        private LinearLayout jobdetails_cardview_description_headingLayout;
        private LinearLayout jobdetails_cardview_location_headingLayout;
        private LinearLayout jobdetails_cardview_attachement_headingLayout;
        /// <summary>
        /// Shown or hidden by HideSalaryBasedOnCMSFlag according to the app settings.
        /// </summary>
        private LinearLayout jobdetails_cardview_salary_header;
        private ImageView application_post_cardview_cover_arrowImageView;
        private ImageView application_post_cardview_notes_arrowImageView;
        private ImageView jobdetailsCardviewLocationArrowImageView;
        private ImageView jobdetailsCardviewAttachmentsArrowImageView;
        private ImageView jobdetailsCardviewAboutArrowImageView;
        private ImageView jobdetails_cardview_description_arrowImageView;
        private TextView jobdetails_cardview_about_jobDetailsTextView;
        private TextView jobdetails_cardview_about_applicationStatusTitle;
        private TextView jobdetails_cardview_about_JobIdTitle;
        private TextView jobdetails_cardview_about_JobTypeTitle;
        private TextView jobdetails_cardview_about_SalaryTitle;
        private TextView jobdetails_cardview_about_SectorTitle;
        private TextView jobdetails_cardview_about_ExperienceTitle;
        private TextView jobdetails_cardview_about_AppliedDateTitle;
        private TextView jobdetails_cardview_about_DesiredStartTitle;
        private TextView application_post_cardview_cover_jobDetailsTextView;
        private TextView application_post_cardview_notes_jobDetailsTextView;
        private TextView cardview_job_PostedDateTitle;
        /// <summary>
        /// Set by ShowInformation from the first job detail; the contact button reads the contact
        /// email from it and is null until details have loaded.
        /// </summary>
        private JobDetail loadedJobDetails;

        #endregion
        #region Activity Life Cycle

        protected override void OnCreate(Bundle bundle)
        {
            // The base activity must be created before the layout is set and views are looked up.
            base.OnCreate(bundle);

            // The layout must be inflated before FindViews and InitExpanders, because FindViewById
            // only searches the current content view.
            SetContentView(Resource.Layout.ApplicationPost);

            FindViews();

            // Needs the views bound by FindViews; it also sets the salary header visibility.
            SetTranslations();

            // Must follow FindViews, because it attaches Touch handlers to the heading layouts
            // that FindViews looked up.
            InitExpanders();

            // The map is requested here, but it may become ready before or after the details
            // arrive; pendingLocation covers the case where the details come first.
            InitMapFragment();

            // The view must be attached before the request starts, so the presenter has a view to
            // report loading and results to.
            applicationDetailsPresenter.attachView(this);
            GetApplicationDetails();
        }

        protected override void OnResume()
        {
            // Handlers are added on every resume and removed on every pause, so each button holds
            // exactly one copy of each handler while the activity is in the foreground.
            SetEvents();
            base.OnResume();
        }

        /// <summary>
        /// Mirrors OnResume.
        /// </summary>
        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        protected override void Dispose(bool disposing)
        {
            // Each field below is released and then set to null, so the activity stops referencing
            // the Java-side views once it is disposed.
            base.Dispose(disposing);
            backImageView.Dispose();
            backImageView = null;
            // The map is null when OnMapReady never ran.
            _map?.Dispose();
            _map = null;
            _mapFragment.Dispose();
            _mapFragment = null;
            application_post_cardview_cover_detailsLinearLayout.Dispose();
            application_post_cardview_cover_detailsLinearLayout = null;
            application_post_cardview_notes_detailsLinearLayout.Dispose();
            application_post_cardview_notes_detailsLinearLayout = null;
            _jobdetailsCardviewLocationDetailsLinearLayout.Dispose();
            _jobdetailsCardviewLocationDetailsLinearLayout = null;
            jobdetailsCardviewAttachmentsDetailsLinearLayout.Dispose();
            jobdetailsCardviewAttachmentsDetailsLinearLayout = null;
            _jobdetailsCardviewAboutDetailsLinearLayout.Dispose();
            _jobdetailsCardviewAboutDetailsLinearLayout = null;
            application_cover_attachement_linearlayout.Dispose();
            application_cover_attachement_linearlayout = null;
            jobdetails_cardview_description_detailsLinearLayout.Dispose();
            jobdetails_cardview_description_detailsLinearLayout = null;
            jobdetails_cardview_description_jobDetailsTextView.Dispose();
            jobdetails_cardview_description_jobDetailsTextView = null;
            application_post_readmoreTextView.Dispose();
            application_post_readmoreTextView = null;
            JobTitleTextView.Dispose();
            JobTitleTextView = null;
            JobLocationTitleTextView.Dispose();
            JobLocationTitleTextView = null;
            JobLocationTextView.Dispose();
            JobLocationTextView = null;
            JobCompanyDetailsTextView.Dispose();
            JobCompanyDetailsTextView = null;
            jobdetails_cardview_job_Description_TextView.Dispose();
            jobdetails_cardview_job_Description_TextView = null;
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
            jobdetails_cardview_about_SalaryTextView.Dispose();
            jobdetails_cardview_about_SalaryTextView = null;
            application_cover_coverletterTextView.Dispose();
            application_cover_coverletterTextView = null;
            application_coverletter_file_TextView.Dispose();
            application_coverletter_file_TextView = null;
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
            cardview_job_PostedDateText.Dispose();
            cardview_job_PostedDateText = null;
            application_post_contactButton.Dispose();
            application_post_contactButton = null;
            application_post_feedbackButton.Dispose();
            application_post_feedbackButton = null;
            application_post_collapseButton.Dispose();
            application_post_collapseButton = null;
            employerId = null;
            // The presenter is detached before the reference is dropped, so it no longer has this
            // activity as its view.
            applicationDetailsPresenter.detachView();
            applicationDetailsPresenter = null;
            application_post_cardview_attachments.Dispose();
            application_post_cardview_attachments = null;
            application_cardview_about_headingLayout.Dispose();
            application_cardview_about_headingLayout = null;
            application_cardview_cover_headingLayout.Dispose();
            application_cardview_cover_headingLayout = null;
            application_cardview_notes_headingLayout.Dispose();
            application_cardview_notes_headingLayout = null;
            jobdetails_cardview_description_headingLayout.Dispose();
            jobdetails_cardview_description_headingLayout = null;
            jobdetails_cardview_location_headingLayout.Dispose();
            jobdetails_cardview_location_headingLayout = null;
            jobdetails_cardview_attachement_headingLayout.Dispose();
            jobdetails_cardview_attachement_headingLayout = null;
            application_post_cardview_cover_arrowImageView.Dispose();
            application_post_cardview_cover_arrowImageView = null;
            application_post_cardview_notes_arrowImageView.Dispose();
            application_post_cardview_notes_arrowImageView = null;
            jobdetailsCardviewLocationArrowImageView.Dispose();
            jobdetailsCardviewLocationArrowImageView = null;
            jobdetailsCardviewAttachmentsArrowImageView.Dispose();
            jobdetailsCardviewAttachmentsArrowImageView = null;
            jobdetailsCardviewAboutArrowImageView.Dispose();
            jobdetailsCardviewAboutArrowImageView = null;
            jobdetails_cardview_description_arrowImageView.Dispose();
            jobdetails_cardview_description_arrowImageView = null;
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
            jobdetails_cardview_attachments_jobDetailsTextView.Dispose();
            jobdetails_cardview_attachments_jobDetailsTextView = null;
            jobdetails_cardview_about_jobDetailsTextView.Dispose();
            jobdetails_cardview_about_jobDetailsTextView = null;
            jobdetails_cardview_about_applicationStatusTitle.Dispose();
            jobdetails_cardview_about_applicationStatusTitle = null;
            jobdetails_cardview_about_JobIdTitle.Dispose();
            jobdetails_cardview_about_JobIdTitle = null;
            jobdetails_cardview_about_JobTypeTitle.Dispose();
            jobdetails_cardview_about_JobTypeTitle = null;
            jobdetails_cardview_about_SalaryTitle.Dispose();
            jobdetails_cardview_about_SalaryTitle = null;
            jobdetails_cardview_about_SectorTitle.Dispose();
            jobdetails_cardview_about_SectorTitle = null;
            jobdetails_cardview_about_ExperienceTitle.Dispose();
            jobdetails_cardview_about_ExperienceTitle = null;
            jobdetails_cardview_about_AppliedDateTitle.Dispose();
            jobdetails_cardview_about_AppliedDateTitle = null;
            jobdetails_cardview_about_DesiredStartTitle.Dispose();
            jobdetails_cardview_about_DesiredStartTitle = null;
            application_post_cardview_cover_jobDetailsTextView.Dispose();
            application_post_cardview_cover_jobDetailsTextView = null;
            application_post_cardview_notes_jobDetailsTextView.Dispose();
            application_post_cardview_notes_jobDetailsTextView = null;
            cardview_job_PostedDateTitle.Dispose();
            cardview_job_PostedDateTitle = null;
            jobdetails_cardview_salary_header.Dispose();
            jobdetails_cardview_salary_header = null;
        }

        #endregion
        #region Init
        private void FindViews()
        {
            // Called right after SetContentView; every id is looked up in the ApplicationPost
            // layout.
            JobTitleTextView = FindViewById<TextView>(Resource.Id.jobTitleTextView);
            JobLocationTitleTextView = FindViewById<TextView>(Resource.Id.location_titleTextView);
            JobLocationTextView = FindViewById<TextView>(Resource.Id.locationTextView);
            JobCompanyDetailsTextView = FindViewById<TextView>(Resource.Id.jobCompanyDetailsTextView);
            application_post_readmoreTextView = FindViewById<TextView>(Resource.Id.application_post_readmoreTextView);
            jobdetails_cardview_job_Description_TextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_job_Description_TextView);
            jobdetails_cardview_description_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_description_jobDetailsTextView);
            jobdetails_cardview_about_applicationStatusTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_applicationStatusTextView);
            jobdetails_cardview_about_JobIdTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_JobIdTextView);
            jobdetails_cardview_about_JobTypeTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_JobTypeTextView);
            jobdetails_cardview_about_SectorTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_SectorTextView);
            jobdetails_cardview_about_ExperienceTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_ExperienceTextView);
            jobdetails_cardview_about_AppliedDateTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_AppliedDateTextView);
            jobdetails_cardview_about_DesiredStartTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_DesiredStartTextView);
            jobdetails_cardview_about_SalaryTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_SalaryTextView);
            // This field is bound to the cover letter title view; ShowInformation puts either the
            // first cover letter's title or the unavailable message there.
            application_cover_coverletterTextView = FindViewById<TextView>(Resource.Id.application_cover_coverletterTitleTextView);
            application_coverletter_file_TextView = FindViewById<TextView>(Resource.Id.application_coverletter_file_ContentTextView);
            jobdetails_cardview_location_addressTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_addressTextView);
            jobdetails_cardview_location_workTimeTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_workTimeTextView);
            jobdetails_cardview_location_shiftTypeTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_shiftTypeTextView);
            jobdetails_cardview_location_teleworkingTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_teleworkingTextView);
            jobdetails_cardview_location_mobilityTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_mobilityTextView);
            cardview_job_PostedDateText = FindViewById<TextView>(Resource.Id.postedDateTextView);

            // The whole card is bound so that GenerateAttachement can hide it when there are no
            // attachments.
            application_post_cardview_attachments = FindViewById<CardView>(Resource.Id.application_post_cardview_attachments);

            application_cardview_about_headingLayout = FindViewById<LinearLayout>(Resource.Id.application_cardview_about_headingLayout);
            application_cardview_cover_headingLayout = FindViewById<LinearLayout>(Resource.Id.application_cardview_cover_headingLayout);
            application_cardview_notes_headingLayout = FindViewById<LinearLayout>(Resource.Id.application_cardview_notes_headingLayout);
            jobdetails_cardview_description_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_description_headingLayout);
            jobdetails_cardview_location_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_location_headingLayout);
            jobdetails_cardview_attachement_headingLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_attachment_headingLayout);
            // The salary row's header, which HideSalaryBasedOnCMSFlag shows or hides.
            jobdetails_cardview_salary_header = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_salary_header);

            // The back arrow; its click handler is added in SetEvents and calls OnBackPressed.
            backImageView = FindViewById<ImageView>(Resource.Id.backImageView);

            application_post_contactButton = FindViewById<Button>(Resource.Id.application_post_contactButton);
            application_post_feedbackButton = FindViewById<Button>(Resource.Id.application_post_feedbackButton);
            application_post_collapseButton = FindViewById<Button>(Resource.Id.application_post_collapseButton);

            jobdetails_cardview_location_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_jobDetailsTextView);
            jobdetails_cardview_location_addressTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_addressTitle);
            jobdetails_cardview_location_workTimeTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_workTimeTitle);
            jobdetails_cardview_location_shiftTypeTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_shiftTypeTitle);
            jobdetails_cardview_location_teleworkingTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_teleworkingTitle);
            jobdetails_cardview_location_mobilityTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_mobilityTitle);
            jobdetails_cardview_location_footer = FindViewById<TextView>(Resource.Id.jobdetails_cardview_location_footer);
            jobdetails_cardview_attachments_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_attachments_jobDetailsTextView);

            jobdetails_cardview_about_jobDetailsTextView = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_jobDetailsTextView);
            jobdetails_cardview_about_applicationStatusTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_applicationStatusTitle);
            jobdetails_cardview_about_JobIdTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_JobIdTitle);
            jobdetails_cardview_about_JobTypeTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_JobTypeTitle);
            jobdetails_cardview_about_SalaryTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_SalaryTitle);
            jobdetails_cardview_about_SectorTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_SectorTitle);
            jobdetails_cardview_about_ExperienceTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_ExperienceTitle);
            jobdetails_cardview_about_AppliedDateTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_AppliedDateTitle);
            jobdetails_cardview_about_DesiredStartTitle = FindViewById<TextView>(Resource.Id.jobdetails_cardview_about_DesiredStartTitle);
            application_post_cardview_cover_jobDetailsTextView = FindViewById<TextView>(Resource.Id.application_post_cardview_cover_jobDetailsTextView);
            application_post_cardview_notes_jobDetailsTextView = FindViewById<TextView>(Resource.Id.application_post_cardview_notes_jobDetailsTextView);
            cardview_job_PostedDateTitle = FindViewById<TextView>(Resource.Id.postedDateTitleTextView);
        }

        private void SetTranslations()
        {
            // Only the fixed labels and headings are set here; the data fields are filled later by
            // ShowInformation or SetDefaultForNull.
            jobdetails_cardview_description_jobDetailsTextView.Text = App.Translation.global.jobdetailsdescriptionjobdetailstext;
            application_post_contactButton.Text = App.Translation.global.msgApplyJobcontactButton;
            application_post_feedbackButton.Text = App.Translation.global.msgRequestFeedbackButton;
            // The button starts with the expand-all text, because all sections start collapsed and
            // sectionsCollapsed is true.
            application_post_collapseButton.Text = App.Translation.global.cardviewExpandAll;
            jobdetails_cardview_location_jobDetailsTextView.Text = App.Translation.global.jobdetailslocationheadertext;
            jobdetails_cardview_location_addressTitle.Text = App.Translation.global.jobdetailslocationaddresstext;
            jobdetails_cardview_location_workTimeTitle.Text = App.Translation.global.jobdetailslocationworktimetext;
            jobdetails_cardview_location_shiftTypeTitle.Text = App.Translation.global.jobdetailslocationshifttypetext;
            jobdetails_cardview_location_teleworkingTitle.Text = App.Translation.global.jobdetailslocationteleworkingtext;
            jobdetails_cardview_location_mobilityTitle.Text = App.Translation.global.jobdetailslocationmobilitytext;
            jobdetails_cardview_location_footer.Text = App.Translation.global.jobdetailslocationfootertext;
            jobdetails_cardview_attachments_jobDetailsTextView.Text = App.Translation.global.jobdetailsattachmentsheadertext;

            jobdetails_cardview_about_jobDetailsTextView.Text = App.Translation.global.jobdetailsgeneralheadertext;
            jobdetails_cardview_about_applicationStatusTitle.Text = App.Translation.global.jobdetailsapplicationstatustext;
            jobdetails_cardview_about_JobIdTitle.Text = App.Translation.global.jobdetailsjobpostidtext;
            jobdetails_cardview_about_JobTypeTitle.Text = App.Translation.global.jobdetailsjobtypetext;
            jobdetails_cardview_about_SalaryTitle.Text = App.Translation.global.jobdetailsoccupationtext;
            jobdetails_cardview_about_SectorTitle.Text = App.Translation.global.jobdetailssectortext;
            jobdetails_cardview_about_ExperienceTitle.Text = App.Translation.global.jobdetailsminexptext;
            jobdetails_cardview_about_AppliedDateTitle.Text = App.Translation.global.jobdetailsdesiredstartdatetext;
            jobdetails_cardview_about_DesiredStartTitle.Text = App.Translation.global.jobdetailsoublicationstartdatetext;
            application_post_cardview_cover_jobDetailsTextView.Text = App.Translation.global.appdetailscoverLetterHeader;
            application_post_cardview_notes_jobDetailsTextView.Text = App.Translation.global.appdetailsNotesHeader;
            JobLocationTitleTextView.Text = App.Translation.global.jobapplicationcardviewTitleTextView;
            cardview_job_PostedDateTitle.Text = App.Translation.global.applicationcardposteddatetitle;

            // Runs after the labels are set, so the salary header's visibility is settled before
            // any details arrive.
            HideSalaryBasedOnCMSFlag();
        }
        
        private void HideSalaryBasedOnCMSFlag()
        {
            // Uses an exact string comparison: "1" hides the header with Gone, which also frees
            // its layout space; any other value, including null or "0", shows it.
            if (App.Translation.appsettings.issalaryhidden == "1")
            {
                jobdetails_cardview_salary_header.Visibility = Android.Views.ViewStates.Gone;
                jobdetails_cardview_salary_header.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                jobdetails_cardview_salary_header.Visibility = Android.Views.ViewStates.Visible;
                jobdetails_cardview_salary_header.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// Called from OnResume; ReleaseEvents removes each handler again on pause.
        /// </summary>
        private void SetEvents()
        {
            backImageView.Click += BackImageView_Click;
            application_post_contactButton.Click += application_post_contactButton_Click;
            application_post_feedbackButton.Click += application_post_feedbackButton_Click;
            application_post_readmoreTextView.Click += Application_Post_ReadmoreButton_Click;
            application_post_collapseButton.Click += Application_Post_CollapseButton_Click;
        }

        /// <summary>
        /// Removes the handlers added in SetEvents.
        /// </summary>
        private void ReleaseEvents()
        {
            backImageView.Click -= BackImageView_Click;
            application_post_contactButton.Click -= application_post_contactButton_Click;
            application_post_feedbackButton.Click -= application_post_feedbackButton_Click;
            application_post_readmoreTextView.Click -= Application_Post_ReadmoreButton_Click;
            application_post_collapseButton.Click -= Application_Post_CollapseButton_Click;
        }

        private void BackImageView_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        private void Application_Post_CollapseButton_Click(object sender, EventArgs e)
        {
            // Example: on the first press sectionsCollapsed is true, so the else branch expands
            // everything and sets it to false; the next press collapses. Taps on single sections
            // do not change this flag, so a press always follows the flag, not what is currently
            // on screen.
            if (sectionsCollapsed == false)
            {
                sectionsCollapsed = true;
                ExpandAllSections(ViewStates.Gone);
                // The button label always names the action the next press will perform.
                application_post_collapseButton.Text = App.Translation.global.cardviewExpandAll;
            }
            else
            {
                sectionsCollapsed = false;
                ExpandAllSections(ViewStates.Visible);
                application_post_collapseButton.Text = App.Translation.global.cardviewCollapseAll;
            }
        }

        /// <summary>
        /// Applies one visibility to all seven detail layouts, including the cover attachment
        /// layout, which has no arrow of its own.
        /// </summary>
        private void ExpandAllSections(ViewStates expand)
        {
            // Applicants Cover Layout
            application_post_cardview_cover_detailsLinearLayout.Visibility = expand;
            // Applicants Notes Layout
            application_post_cardview_notes_detailsLinearLayout.Visibility = expand;
            // Job Details Location Layout
            _jobdetailsCardviewLocationDetailsLinearLayout.Visibility = expand;
            // Job Details Attachment Layout
            jobdetailsCardviewAttachmentsDetailsLinearLayout.Visibility = expand;
            // Job Details Overview Layout
            _jobdetailsCardviewAboutDetailsLinearLayout.Visibility = expand;
            // Application Cover Attachment Layout
            application_cover_attachement_linearlayout.Visibility = expand;
            // Job Description Layout
            jobdetails_cardview_description_detailsLinearLayout.Visibility = expand;

            // Only Gone gets the expand icon; any other value passed in, including Invisible, gets
            // the collapse icon.
            if (expand == ViewStates.Gone)
            {
                application_post_cardview_cover_arrowImageView.SetImageResource(Resource.Drawable.ic_expand);
                application_post_cardview_notes_arrowImageView.SetImageResource(Resource.Drawable.ic_expand);
                jobdetailsCardviewLocationArrowImageView.SetImageResource(Resource.Drawable.ic_expand);
                jobdetailsCardviewAttachmentsArrowImageView.SetImageResource(Resource.Drawable.ic_expand);
                jobdetailsCardviewAboutArrowImageView.SetImageResource(Resource.Drawable.ic_expand);
                jobdetails_cardview_description_arrowImageView.SetImageResource(Resource.Drawable.ic_expand);
            }
            else
            {
                application_post_cardview_cover_arrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
                application_post_cardview_notes_arrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
                jobdetailsCardviewLocationArrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
                jobdetailsCardviewAttachmentsArrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
                jobdetailsCardviewAboutArrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
                jobdetails_cardview_description_arrowImageView.SetImageResource(Resource.Drawable.ic_collapse);
            }
        }

        private void InitExpanders()
        {
            // Each detail layout is looked up together with its arrow, because the toggle handlers
            // below pass the arrow to InvertVisibility along with the layout.
            application_post_cardview_cover_arrowImageView = FindViewById<ImageView>(Resource.Id.application_post_cardview_cover_arrowImageView);
            application_post_cardview_cover_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.application_post_cardview_cover_detailsLinearLayout);

            application_post_cardview_notes_arrowImageView = FindViewById<ImageView>(Resource.Id.application_post_cardview_notes_arrowImageView);
            application_post_cardview_notes_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.application_post_cardview_notes_detailsLinearLayout);

            jobdetailsCardviewLocationArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_location_arrowImageView);
            _jobdetailsCardviewLocationDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_location_detailsLinearLayout);

            jobdetailsCardviewAttachmentsArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_attachments_arrowImageView);
            jobdetailsCardviewAttachmentsDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_attachments_detailsLinearLayout);

            jobdetailsCardviewAboutArrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_about_arrowImageView);
            _jobdetailsCardviewAboutDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_about_detailsLinearLayout);

            jobdetails_cardview_description_arrowImageView = FindViewById<ImageView>(Resource.Id.jobdetails_cardview_description_arrowImageView);
            jobdetails_cardview_description_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.jobdetails_cardview_description_detailsLinearLayout);
            //Application Cover and attachement
            application_cover_attachement_linearlayout = FindViewById<LinearLayout>(Resource.Id.application_cover_attachement_linearlayout);

            TextView JobTitle = FindViewById<TextView>(Resource.Id.jobTitleTextView);
            //add click event to call expandableview
            application_post_cardview_cover_arrowImageView.Click += (object sender, EventArgs args) =>
            {
                application_post_cardview_cover_detailsLinearLayout.InvertVisibility(application_post_cardview_cover_arrowImageView);
            };

            application_post_cardview_notes_arrowImageView.Click += (object sender, EventArgs args) =>
            {
                application_post_cardview_notes_detailsLinearLayout.InvertVisibility(application_post_cardview_notes_arrowImageView);
            };

            jobdetailsCardviewLocationArrowImageView.Click += (object sender, EventArgs args) =>
            {
                _jobdetailsCardviewLocationDetailsLinearLayout.InvertVisibility(jobdetailsCardviewLocationArrowImageView);
            };

            jobdetailsCardviewAttachmentsArrowImageView.Click += (object sender, EventArgs args) =>
            {
                jobdetailsCardviewAttachmentsDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAttachmentsArrowImageView);
            };

            jobdetailsCardviewAboutArrowImageView.Click += (object sender, EventArgs args) =>
            {
                _jobdetailsCardviewAboutDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAboutArrowImageView);
            };

            jobdetails_cardview_description_arrowImageView.Click += (object sender, EventArgs args) =>
            {
                jobdetails_cardview_description_detailsLinearLayout.InvertVisibility(jobdetails_cardview_description_arrowImageView);
            };

            // Acts only on the Up action, so one tap toggles the section once instead of once for
            // Down and again for Up. The about heading toggles the about layout with its arrow.
            application_cardview_about_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _jobdetailsCardviewAboutDetailsLinearLayout.InvertVisibility(jobdetailsCardviewAboutArrowImageView);
                }
            };

            application_cardview_cover_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    application_post_cardview_cover_detailsLinearLayout.InvertVisibility(application_post_cardview_cover_arrowImageView);
                }
            };

            application_cardview_notes_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    application_post_cardview_notes_detailsLinearLayout.InvertVisibility(application_post_cardview_notes_arrowImageView);
                }
            };

            this.jobdetails_cardview_description_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    this.jobdetails_cardview_description_detailsLinearLayout.InvertVisibility(this.jobdetails_cardview_description_arrowImageView);
                }
            };
            this.jobdetails_cardview_location_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    this._jobdetailsCardviewLocationDetailsLinearLayout.InvertVisibility(this.jobdetailsCardviewLocationArrowImageView);
                }
            };

            this.jobdetails_cardview_attachement_headingLayout.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    this.jobdetailsCardviewAttachmentsDetailsLinearLayout.InvertVisibility(this.jobdetailsCardviewAttachmentsArrowImageView);
                }
            };

        }
        private void InitMapFragment()
        {
            // After the activity is recreated, an earlier map fragment may still exist under the
            // "map" tag; reusing it avoids adding a second map.
            _mapFragment = this.FragmentManager.FindFragmentByTag("map") as MapFragment;
            if (_mapFragment == null)
            {
                // A new map uses the normal map type, with zoom controls off and the compass on.
                var googleMapOptions = new GoogleMapOptions()
                                        .InvokeMapType(GoogleMap.MapTypeNormal)
                                        .InvokeZoomControlsEnabled(false)
                                        .InvokeCompassEnabled(true);

                //FragmentTransaction
                var fragTx = this.FragmentManager.BeginTransaction();
                _mapFragment = MapFragment.NewInstance(googleMapOptions);
                // The fragment goes into mapFragmentContainer under the "map" tag, which is the
                // same tag used for the lookup above.
                fragTx.Add(Resource.Id.mapFragmentContainer, _mapFragment, "map");
                fragTx.Commit();
            }

            // GetMapAsync calls OnMapReady on this activity once the map can be used; until then
            // _map stays null.
            _mapFragment.GetMapAsync(this);
        }
        #endregion

        public async void GetApplicationDetails()
        {
            try
            {
                // All three ids come from string extras on the launching intent; any of them may
                // be null if the caller did not set it.
                string jobPostId = this.Intent.GetStringExtra("JobPostId");
                string applicationId = this.Intent.GetStringExtra("ApplicationId");
                employerId = this.Intent.GetStringExtra("employerId");
                // Convert.ToInt64 returns 0 for a null string and throws for non-numeric text,
                // which the catch below handles; the local string shadows the field, so the field
                // is written through this.
                this.applicationId = Convert.ToInt64(applicationId);
                // Without a network the request is skipped, and the screen keeps only the labels
                // set by SetTranslations.
                if (IsNetworkAvailable(true))
                {
                    // The method is async void so it can run from OnCreate; an exception thrown
                    // during the await is still caught below.
                    await this.applicationDetailsPresenter.GetApplicationDetails(jobPostId, applicationId);
                }
            }
            catch (Exception ex)
            {
                // Errors from reading the extras or from the presenter call are passed to the
                // shared exception handler instead of being thrown to the caller.
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public void ShowInformation(JobDetailBatchContainer jobDetailsRoot, InterviewRoot interviewRoot)
        {
            try
            {
                JobDetailBatchContainer jobDetailsRootBatch = jobDetailsRoot;
                // A missing job detail set fills every field with default text and disables both
                // buttons; the loader is hidden before returning early.
                if (jobDetailsRootBatch.JobDetailSet == null)
                {
                    SetDefaultForNull();
                    DialogsHelper.HideLoading(this);
                    return;
                }
                // Only the first job detail and the first individual application detail are used;
                // an empty list throws, and the catch hides the loader.
                JobDetail jobDetails = jobDetailsRootBatch.JobDetailSet.jobDetailSet.JobDetailList[0];
                List<IndividualApplicationDetail> applicationDetail = jobDetailsRootBatch.IndividualApplicationDetail.IndividualApplicationDetailList.IndividualApplicationDetail;
                IList<CoverLetters> coverLetter = jobDetailsRootBatch.CoverLetters.coverLettersList.coverLetter;

                // Kept so the contact button can read the contact email later.
                loadedJobDetails = jobDetails;

                JobTitleTextView.Text = jobDetails.JobPostTitle;

                JobCompanyDetailsTextView.Text = jobDetails.CompanyName;
                JobLocationTextView.Text = jobDetails.CompanyLocation.City;
                // The start date is formatted first and then turned into a relative posted-date
                // text by CommonHelper.GetDateDifference.
                string publicationStartDate = ParserHelper.FormatGregorianDate(jobDetails.StartDate);

                var datedifference = CommonHelper.GetDateDifference(publicationStartDate);

                cardview_job_PostedDateText.Text =  CommonHelper.GetDateDifference(publicationStartDate);

                string jobDescription = jobDetails.JobDescription;
                // A null or empty description is replaced by the translated "unavailable" message,
                // so the card never shows blank.
                if (string.IsNullOrEmpty(jobDescription))
                {
                    this.jobdetails_cardview_job_Description_TextView.Text = App.Translation.global.applicationdescripunavailablemessage;
                }
                else
                {
                    this.jobdetails_cardview_job_Description_TextView.Text = jobDescription;
                }

                // The read-more link is shown only when the description takes more than one line;
                // Application_Post_ReadmoreButton_Click removes the line limit.
                if (jobdetails_cardview_job_Description_TextView.LineCount > 1)
                {
                    this.application_post_readmoreTextView.Visibility = ViewStates.Visible;
                }
                else
                {
                    this.application_post_readmoreTextView.Visibility = ViewStates.Gone;
                }


                // The application status and id come from the application detail, and the rest of
                // the about card comes from the job detail.
                jobdetails_cardview_about_applicationStatusTextView.Text = applicationDetail[0].ApplicationStatus;
                jobdetails_cardview_about_JobIdTextView.Text = Convert.ToString(applicationDetail[0].ApplicationID);
                jobdetails_cardview_about_JobTypeTextView.Text = jobDetails.JobType;
                // The salary, sector and experience values are looked up in localized dictionaries
                // under the keys "SAL", "SEC" and "TWRKEX".
                jobdetails_cardview_about_SalaryTextView.Text = LocalizationHelper.GetDictionoryValue("SAL", jobDetails.Salaryfrom);
                jobdetails_cardview_about_SectorTextView.Text = LocalizationHelper.GetDictionoryValue("SEC", jobDetails.CompanyIndustry);
                jobdetails_cardview_about_ExperienceTextView.Text = LocalizationHelper.GetDictionoryValue("TWRKEX", jobDetails.Experience);
                jobdetails_cardview_about_AppliedDateTextView.Text = ParserHelper.ParseDateToHijri(jobDetails.StartDate);
                jobdetails_cardview_about_DesiredStartTextView.Text = ParserHelper.ParseDateToHijri(jobDetails.PublicationEndDate);

                // The feedback button starts disabled and gray; only the status checks below can
                // enable it.
                application_post_feedbackButton.Enabled = false;
                application_post_feedbackButton.SetBackgroundResource(Resource.Drawable.roundedbutton_bkg_gray);

                //Interview
                if (applicationDetail[0].ApplicationStatusCode.ToUpper() == "CLDINTV".ToUpper())
                {
                    // Status code CLDINTV, compared without regard to case, enables feedback
                    // straight away; a null status code throws inside ToUpper, and the outer catch
                    // handles it.
                    application_post_feedbackButton.Enabled = true;
                    application_post_feedbackButton.SetBackgroundResource(Resource.Drawable.roundedbutton_bkg_blue);
                }
                else if (applicationDetail[0].ApplicationStatusCode.ToUpper() == "INTVSCH".ToUpper() && interviewRoot != null)
                {
                    // The date is read the same whatever the device's locale. If parsing fails,
                    // TryParse leaves interviewDate at its default value and the check below is
                    // skipped.
                    DateTime interviewDate = DateTime.Now;
                    if (DateTime.TryParse(interviewRoot.InterviewDetails.InterviewDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out interviewDate))
                    {
                        // Only an interview dated before today enables feedback. Example: with
                        // today at 00:00, yesterday 15:00 enables it, while today 10:00 does not,
                        // because it is not earlier than DateTime.Today.
                        if (interviewDate < DateTime.Today)
                        {
                            application_post_feedbackButton.Enabled = true;
                            application_post_feedbackButton.SetBackgroundResource(Resource.Drawable.roundedbutton_bkg_blue);
                        }
                    }
                }

                // Only the first cover letter is shown, as its title and its field text.
                if (coverLetter != null && coverLetter.Count > 0)
                {
                    this.application_cover_coverletterTextView.Text = Convert.ToString(coverLetter[0].CoverLetterTitle);
                    this.application_coverletter_file_TextView.Text = Convert.ToString(coverLetter[0].CoverLetterField);
                }
                else
                {
                    this.application_cover_coverletterTextView.Text = App.Translation.global.applicationcoverletternotavailablemessage;
                    // With no cover letter, the attachment layout is hidden, and only the
                    // unavailable message stays in the card.
                    this.application_cover_attachement_linearlayout.Visibility = ViewStates.Gone;
                }

                // GetNotes rethrows its errors, so a failure there skips the address, map and
                // attachments below and falls through to the catch.
                GetNotes(jobDetailsRoot);

                // Example: the parts "A", "B", null and "D" become "A B  D ". A null part adds
                // nothing but still gets its trailing space.
                jobdetails_cardview_location_addressTextView.Text = ConcatAddress(jobDetails.CompanyLocation.StreetNameAndNo,
                                                              jobDetails.CompanyLocation.City,
                                                              jobDetails.CompanyLocation.RegionName,
                                                              jobDetails.CompanyLocation.Country);

                // These location values are shown as they come from the job detail, with no lookup
                // or default.
                jobdetails_cardview_location_workTimeTextView.Text = jobDetails.WorkTime;
                jobdetails_cardview_location_shiftTypeTextView.Text = jobDetails.Shifttype;
                jobdetails_cardview_location_teleworkingTextView.Text = jobDetails.Teleworking;
                jobdetails_cardview_location_mobilityTextView.Text = jobDetails.Mobility;

                // The coordinates are read with a decimal point whatever the device's locale.
                // double.Parse throws on null or badly formed text; the catch then hides the
                // loader, and the map and attachments are not drawn.
                double lat = double.Parse(jobDetails.CompanyLocation.Latitude, System.Globalization.CultureInfo.InvariantCulture);
                double lon = double.Parse(jobDetails.CompanyLocation.Longitude, System.Globalization.CultureInfo.InvariantCulture);

                // The map is updated before attachments are built; if the map is not ready yet,
                // UpdateMap only stores the location.
                UpdateMap(lat, lon);
                GenerateAttachement(jobDetailsRoot);
                // The loader is hidden on success here and on failure in the catch, so it does not
                // stay on screen either way.
                DialogsHelper.HideLoading(this);
            }
            catch (Exception ex)
            {
                // The loader is hidden first so the error handler does not run behind an open
                // loading dialog.
                DialogsHelper.HideLoading(this);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private string ConcatAddress(params string[] addressParts)
        {
            // Every part is followed by one space, so the result always ends with a space, and
            // null parts leave double spaces.
            var strBuilder = new StringBuilder();

            foreach (var addressPart in addressParts)
            {
                strBuilder.Append(addressPart);
                strBuilder.Append(" ");
            }
            return strBuilder.ToString();
        }
        private void SetDefaultForNull()
        {
            // One fixed default text fills every data field when no job detail set was returned.
            string defaultText = "لايوجد بيانات";
            // Both buttons are disabled and turned gray, so the user cannot contact or request
            // feedback without data; the map, notes and attachments are left unchanged.
            application_post_contactButton.Enabled = false;
            application_post_feedbackButton.Enabled = false;
            application_post_contactButton.SetBackgroundResource(Resource.Drawable.roundedbutton_bkg_gray);
            application_post_feedbackButton.SetBackgroundResource(Resource.Drawable.roundedbutton_bkg_gray);
            JobTitleTextView.Text = defaultText;
            JobCompanyDetailsTextView.Text = defaultText;
            JobLocationTextView.Text = defaultText;
            jobdetails_cardview_job_Description_TextView.Text = defaultText;
            application_post_readmoreTextView.Visibility = ViewStates.Gone;
            jobdetails_cardview_about_applicationStatusTextView.Text = defaultText;
            jobdetails_cardview_about_JobIdTextView.Text = defaultText;
            jobdetails_cardview_about_JobTypeTextView.Text = defaultText;
            jobdetails_cardview_about_SalaryTextView.Text = defaultText;
            jobdetails_cardview_about_SectorTextView.Text = defaultText;
            jobdetails_cardview_about_ExperienceTextView.Text = defaultText;
            jobdetails_cardview_about_AppliedDateTextView.Text = defaultText;
            jobdetails_cardview_about_DesiredStartTextView.Text = defaultText;
            application_cover_coverletterTextView.Text = defaultText;
            application_coverletter_file_TextView.Text = defaultText;
            jobdetails_cardview_location_addressTextView.Text = defaultText;
            jobdetails_cardview_location_workTimeTextView.Text = defaultText;
            jobdetails_cardview_location_shiftTypeTextView.Text = defaultText;
            jobdetails_cardview_location_teleworkingTextView.Text = defaultText;
            jobdetails_cardview_location_mobilityTextView.Text = defaultText;
        }

        private void GetNotes(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                // The notes are reached through several nested objects; a null anywhere along that
                // path throws, and the catch rethrows it.
                IList<AppliedJobNotes> AppliedJobNotes = jobDetailsRoot.AppliedJobNotes.appliedJobNotesList.appliedJobNotes;

                // With no notes, a single row with the translated "no notes" message is added
                // instead.
                if (AppliedJobNotes == null || AppliedJobNotes.Count <= 0)
                {
                    //No Note Found
                    string NoteText = App.Translation.global.applicationnotesunavailablemessage;
                    LinearLayout Filteritem_newLayout = getNoteRow(NoteText);
                    application_post_cardview_notes_detailsLinearLayout.AddView(Filteritem_newLayout);
                }

                // Each note becomes one row appended to the notes layout; rows are never cleared,
                // so a later call adds to those already shown.
                if (AppliedJobNotes != null)
                {
                    foreach (var item in AppliedJobNotes)
                    {
                        LinearLayout Filteritem_newLayout = getNoteRow(item.Message);
                        application_post_cardview_notes_detailsLinearLayout.AddView(Filteritem_newLayout);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown to ShowInformation, whose catch hides the loader and
                // handles it.
                throw ex;
            }
        }

        private LinearLayout getNoteRow(string itemText)
        {
            LinearLayout Filteritem_LinearLayout;
            // Builds one note row: a horizontal layout holding a single text view, created in code
            // for each note.
            Filteritem_LinearLayout = new LinearLayout(this);
            Filteritem_LinearLayout.Orientation = Orientation.Horizontal;

            LinearLayout.LayoutParams Filteritem_newLayoutParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent,
                                                                                                LinearLayout.LayoutParams.WrapContent);
            // The 16 dp start, end and top margins are converted to pixels for the current screen
            // density.
            Filteritem_newLayoutParam.MarginStart = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
            Filteritem_newLayoutParam.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
            Filteritem_newLayoutParam.TopMargin = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
            Filteritem_LinearLayout.LayoutParameters = Filteritem_newLayoutParam;

           

            LinearLayout.LayoutParams Filteritem_imageLayoutParam = new LinearLayout.LayoutParams(0,
                                                                                                  LinearLayout.LayoutParams.WrapContent,
                                                                                                  1f);

            TextView Filteritem_newCheckTextView = new TextView(this);
            Filteritem_newCheckTextView.Text = itemText;
            // The text uses the app's font loaded from assets and the notes text color resource.
            Filteritem_newCheckTextView.Typeface = Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath);
            Filteritem_newCheckTextView.SetTextColor(Resources.GetColor(Resource.Color.notesandcoverTextColor));

            Filteritem_newCheckTextView.TextAlignment = TextAlignment.ViewStart;
            Filteritem_newCheckTextView.Gravity = GravityFlags.Start;

            // The text view fills the row's width and wraps its height, so long notes wrap onto
            // several lines.
            LinearLayout.LayoutParams Filteritem_newCheckTextViewParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent,
                                                                                                        LinearLayout.LayoutParams.WrapContent,
                                                                                                        1.0f);
            Filteritem_newCheckTextView.LayoutParameters = Filteritem_newCheckTextViewParam;

            Filteritem_LinearLayout.AddView(Filteritem_newCheckTextView);

            return Filteritem_LinearLayout;

        }

        private void GenerateAttachement(JobDetailBatchContainer jobDetailsRoot)
        {
            try
            {
                // A null at any level of the attachments path hides the whole card, just as an
                // empty list does.
                if (jobDetailsRoot.JobDetailAttachments != null && jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet != null && jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments != null)
                {
                    // Each attachment becomes a row with an arrow icon followed by its name.
                    if (jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments.Count > 0)
                    {
                        foreach (var item in jobDetailsRoot.JobDetailAttachments.jobDetailAttachmentsSet.jobDetailAttachments)
                        {
                            LinearLayout ChildLinearLayout;
                            ChildLinearLayout = new LinearLayout(this);
                            ChildLinearLayout.Orientation = Orientation.Horizontal;

                            LinearLayout.LayoutParams ChildLinearLayoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent,
                                                                                                LinearLayout.LayoutParams.WrapContent);
                            ChildLinearLayoutParams.MarginStart = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
                            ChildLinearLayoutParams.MarginEnd = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
                            ChildLinearLayoutParams.TopMargin = PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics);
                            ChildLinearLayout.LayoutParameters = ChildLinearLayoutParams;

                            //Image
                            ImageView attachmentImageView = new ImageView(this);
                            // The icon is a fixed 22 dp square converted to pixels.
                            attachmentImageView.SetImageResource(Resource.Drawable.arrow_left);
                            LinearLayout.LayoutParams attachmentImageViewParams = new LinearLayout.LayoutParams((PixelConverterHelper.ConvertDpToPixels(22, Resources.DisplayMetrics)),
                                                                                                                (PixelConverterHelper.ConvertDpToPixels(22, Resources.DisplayMetrics)));
                            attachmentImageView.LayoutParameters = attachmentImageViewParams;

                            //TextView
                            TextView attachmentTextView = new TextView(this);
                            attachmentTextView.Text = item.Name;
                            attachmentTextView.Typeface = Typeface.CreateFromAsset(Resources.Assets, Common.Constants.Fontpath);
                            // The attachment link is kept only as the text view's Tag; this method
                            // attaches no click handler to the row.
                            attachmentTextView.Tag = Convert.ToString(item.Link);
                            attachmentTextView.SetTextColor(Resources.GetColor(Resource.Color.attachmenttextview));
                            attachmentTextView.TextAlignment = TextAlignment.ViewStart;
                            attachmentTextView.Gravity = GravityFlags.Start;
                            LinearLayout.LayoutParams attachmentTextViewLayoutParams = new LinearLayout.LayoutParams(0,
                                                                                                                      LinearLayout.LayoutParams.WrapContent,
                                                                                                                      1f);
                            // This start margin is 12 raw pixels and is not converted from dp like
                            // the other margins.
                            attachmentTextViewLayoutParams.MarginStart = 12;

                            attachmentTextView.LayoutParameters = attachmentTextViewLayoutParams;

                            ChildLinearLayout.AddView(attachmentImageView);
                            ChildLinearLayout.AddView(attachmentTextView);

                            // Rows are appended to the attachments detail layout, which starts
                            // collapsed together with the other sections.
                            this.jobdetailsCardviewAttachmentsDetailsLinearLayout.AddView(ChildLinearLayout);

                        }
                    }
                    else
                    {
                        // An empty attachment list hides the card.
                        application_post_cardview_attachments.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    // A missing attachments container hides the card.
                    application_post_cardview_attachments.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Stores the map and shows a fixed starting position at zoom 15 with a marker. UpdateMap
        /// adds the job's real location as another marker, later or, when the details came first,
        /// here.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                // The map is stored before anything else, so the UpdateMap call below draws
                // directly instead of storing the location again.
                this._map = googleMap;
                LatLng latlong = new LatLng(Convert.ToDouble(24.721779), Convert.ToDouble(46.670949));
                var update = CameraUpdateFactory.NewLatLngZoom(latlong, 15);
                _map.MoveCamera(update);
                var markerOpt = new MarkerOptions();
                markerOpt.SetPosition(latlong);
                _map.AddMarker(markerOpt);
                // Set only when ShowInformation ran before the map was ready; the job marker is
                // then added on top of the starting marker.
                if (pendingLocation != null)
                    UpdateMap(pendingLocation.Latitude, pendingLocation.Longitude);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Centres the map on the job location at zoom 15 and adds a marker. A tap on the map opens
        /// the location in Google Maps. If _map is still null, the location waits for OnMapReady.
        /// </summary>
        private void UpdateMap(double lat, double lon)
        {
            try
            {
                // Called before OnMapReady: the coordinates are saved and nothing is drawn yet.
                if (_map == null)
                {
                    pendingLocation = new LatLng(lat, lon);
                    return;
                }
                // The camera is moved at once to the job location at zoom 15, replacing the
                // starting view set in OnMapReady.
                LatLng latlong = new LatLng(Convert.ToDouble(lat), Convert.ToDouble(lon));
                var update = CameraUpdateFactory.NewLatLngZoom(latlong, 15);
                _map.MoveCamera(update);
                var markerOpt = new MarkerOptions();
                markerOpt.SetPosition(latlong);
                _map.AddMarker(markerOpt);

                // The handler captures this call's coordinates; each call to UpdateMap adds
                // another handler to the same map.
                _map.MapClick += delegate (object sender, GoogleMap.MapClickEventArgs e)
                {
                    try
                    {
                        NavigationHelper.NavigateToGoogelMap(lat, lon);
                    }
                    catch (Exception ex)
                    {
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
        /// Opens an email app addressed to the contact person. If details have not loaded,
        /// loadedJobDetails is null and the catch handles it. If no app can handle mailto,
        /// StartActivity throws into the same catch.
        /// </summary>
        private void application_post_contactButton_Click(object sender, EventArgs e)
        {
            try
            {
                Intent emailIntent = new Intent(Intent.ActionView);
                // The address is the contact person's email appended to "mailto:"; a null
                // ContactPersonInd throws here, before any activity starts.
                Android.Net.Uri data = Android.Net.Uri.Parse("mailto:" + loadedJobDetails.ContactPersonInd.Email);
                emailIntent.SetData(data);
                StartActivity(emailIntent);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private async void application_post_feedbackButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The request is sent only with a network, using the applicationId stored in
                // GetApplicationDetails, which is 0 if the extra was missing.
                if (IsNetworkAvailable(true))
                    await this.applicationDetailsPresenter.RequestForFeedback(this.applicationId);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void Application_Post_ReadmoreButton_Click(object sender, EventArgs e)
        {
            // Removing the line limit shows the full description; the link is then hidden, and
            // nothing restores the limit.
            this.jobdetails_cardview_job_Description_TextView.SetMaxLines(Int32.MaxValue);
            this.application_post_readmoreTextView.Visibility = ViewStates.Gone;
        }

        public void FeedbackRequestAction(bool isRequested)
        {
            try
            {
                // Only a successful request shows the confirmation toast and leaves the screen;
                // false does nothing.
                if (isRequested)
                {
                    Toast.MakeText(this, App.Translation.global.msgfeedbackrequestSubmitSuccess, ToastLength.Short).Show();
                    OnBackPressed();
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }



        }

        public void ShowLoading(bool isLoading)
        {
            // Passes the flag to DialogsHelper together with the fixed string "LoadingText".
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }
    }
}
