/*
 * Shows the signed-in individual's profile as a screen of collapsible sections: personal details,
 * general preferences, education, work experience, skills, licenses, training and references.
 * OnCreate finds the views, wires the arrow and header handlers and sets translated labels; each
 * OnResume attaches the activity to the presenter and starts a network fetch, and ShowInformation
 * later fills the screen. Personal data comes from the ProfileBatchDetail passed to
 * ShowInformation, while the list sections read the static TmpObject.ProfileBatchDetailContainer
 * slots 2 to 7. A list section's rows are added at most once per activity instance, guarded by its
 * loaded flag, whether the trigger is ShowInformation, a header tap or expand-all.
 */
using CyreNia.Common;
using CyreNia.Droid.Extensions;
using CyreNia.Models;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Helpers;

namespace CyreNia.Droid.Views.Profile
{
    /// <summary>
    /// Orientation is fixed to portrait, so rotating the device does not recreate the activity; the
    /// rows already added and the loaded flags live only in this instance.
    /// </summary>
    [Activity(Label = "ProfileActivity", ScreenOrientation = ScreenOrientation.Portrait)]

    public class ProfileActivity : BaseActivity, ProfileView
    {
        #region Variables
        /// <summary>
        /// Created with the field and attached to this view on every resume; LoadProfile asks it
        /// for the profile batch.
        /// </summary>
        private ProfilePresenter profilePresenter = new ProfilePresenter();
        /// <summary>
        /// Detail containers, one for each section. The plain-field sections are filled in place,
        /// and the list sections get rows appended by the Bind methods. ExpandAllSections and the
        /// toggle handlers show or hide them.
        /// </summary>
        private LinearLayout _profileEducationDetailsLinearLayout, _profileExperienceDetailsLinearLayout, _profileInfoDetailsLinearLayout, _profileLicensesDetailsLinearLayout, _profilePreferenceDetailsLinearLayout, _profileReferencesDetailsLinearLayout, _profileSkillsDetailsLinearLayout, _profileTrainingDetailsLinearLayout;
        /// <summary>
        /// The whole licenses card, which BindPersonalData hides when the profile's gender matches
        /// Female.
        /// </summary>
        private CardView profile_cardview_licenses;


        /// <summary>
        /// Tracks only what the expand/collapse-all button last did, starting as collapsed to match
        /// its initial "expand all" text. Toggling one section leaves it unchanged, so the button
        /// can disagree with what is on screen.
        /// </summary>
        private bool sectionsCollapsed = true;

        /// <summary>
        /// Header widgets: names, title, ID, employment status and the completeness bar with its
        /// percentage label.
        /// </summary>
        ProgressBar progressBarProfile;
        TextView _profile_first_second_name, _profile_last_name, _profile_user_name, _profile_titles, _profile_id_number, _profile_employment_statu, _profile_percentage, profile_Completeness,
            profile_Screen_Title;

        //Individual Personal Details
        TextView _profile_date_of_birth, _profile_city, _profile_marital_Status, _profile_mobile, _profile_email, _profile_address;
        /// <summary>
        /// The *_info views hold translated captions set in BindPersonalData, and their plain
        /// counterparts hold the profile values.
        /// </summary>
        TextView _profile_date_of_birth_info, _profile_city_info, _profile_marital_Status_info, _profile_mobile_info, _profile_email_info, _profile_address_info;

        //Individual General Preferences
        TextView _profile_looking_for_job_info,
              _profile_looking_for_job,
            _profile_shift_type,
            _profile_shift_type_info,
            _profile_teleworking,
            _profile_teleworking_info,
            _profile_about_Me,
            _profile_about_Me_info;

        /// <summary>
        /// Builds the row views for the list sections. It is created in OnCreate and replaced in
        /// ShowInformation.
        /// </summary>
        private RowGenerator RG;

        #endregion
        #region View components
        private ImageView backImageView;

        private TextView titleTextView;

        private TextView infoTextView;
        private TextView employmentTextView;
        private TextView educationTextView;
        private TextView experienceTextView;

        private TextView skillsTextView;

        private TextView licensesTextView;

        private TextView trainingTextView;

        private TextView referencesTextView;

        private LinearLayout profile_info_header;
        private LinearLayout profile_preference_header;
        private LinearLayout profile_education_header;
        private LinearLayout profile_experience_header;
        private LinearLayout profile_skills_header;
        private LinearLayout profile_licenses_header;
        private LinearLayout profile_training_header;
        private LinearLayout profile_reference_header;
        /// <summary>
        /// Arrow icons beside each section title, which also act as toggles. ExpandAllSections
        /// swaps them between the pulldown and pullup drawables.
        /// </summary>
        private ImageView personal_info_profile;
        private ImageView profile_Employment_Preference_arrow;
        private ImageView profile_Employment_education_arrow;
        private ImageView profile_experience_arrow;
        private ImageView profile_licenses_arrow;
        private ImageView profile_references_arrow;
        private ImageView profile_skills_arrow;
        private ImageView profile_training_arrow;
        /// <summary>
        /// Set to true only after a Bind method has actually appended rows. Because AddView
        /// appends, these flags are what stop repeat binds from duplicating rows. A section whose
        /// data was empty or missing stays false and is retried on the next trigger.
        /// </summary>
        private bool loadedEducation;
        private bool loadedExperience;
        private bool loadedLicense;
        private bool loadedReference;
        private bool loadedSkills;
        private bool loadedTraining;
        private Button profile_collapseButton;

        #endregion
        /// <summary>
        /// The order matters: the layout must be inflated before FindViews, and InitExpanders and
        /// SetupTranslations both use fields that FindViews assigns. Calling them earlier would
        /// fail on null views.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_profile);
            FindViews();
            InitExpanders();
            SetupTranslations();
            // Expand-all and the headers bind whatever sections are already loaded, even before
            // the profile is shown, so the rows' generator is there from the start.
            RG = new RowGenerator(this);
        }

        /// <summary>
        /// SetEvents runs before LoadProfile so the presenter already has this view attached when
        /// the fetch starts.
        /// </summary>
        protected override void OnResume()
        {
            SetEvents();
            LoadProfile();
            base.OnResume();

        }
        /// <summary>
        /// Removes only the handlers that SetEvents added, so each resume/pause pair leaves the
        /// back and collapse buttons with exactly one subscription. The arrow and header handlers
        /// from InitExpanders stay for the activity's lifetime.
        /// </summary>
        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }
        /// <summary>
        /// Drops this object's references to the widgets and the row generator before base
        /// disposal. The header layouts, arrows and presenter fields are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _profileEducationDetailsLinearLayout = null;
            _profileExperienceDetailsLinearLayout = null;
            _profileInfoDetailsLinearLayout = null;
            _profileLicensesDetailsLinearLayout = null;
            _profilePreferenceDetailsLinearLayout = null;
            _profileReferencesDetailsLinearLayout = null;
            _profileSkillsDetailsLinearLayout = null;
            _profileTrainingDetailsLinearLayout = null;
            progressBarProfile = null;
            _profile_first_second_name = null;
            _profile_last_name = null;
            _profile_user_name = null;
            _profile_titles = null;
            _profile_id_number = null;
            _profile_employment_statu = null;
            _profile_percentage = null;
            profile_Completeness = null;
            profile_Screen_Title = null;
            _profile_date_of_birth = null;
            _profile_city = null;
            _profile_marital_Status = null;
            _profile_mobile = null;
            _profile_email = null;
            _profile_address = null;
            _profile_date_of_birth_info = null;
            _profile_city_info = null;
            _profile_marital_Status_info = null;
            _profile_mobile_info = null;
            _profile_email_info = null;
            _profile_address_info = null;
            _profile_looking_for_job = null;
            _profile_looking_for_job_info = null;
            _profile_shift_type = null;
            _profile_shift_type_info = null;
            _profile_teleworking = null;
            _profile_teleworking_info = null;
            _profile_about_Me = null;
            _profile_about_Me_info = null;
            RG = null;
            backImageView = null;
            titleTextView = null;
            infoTextView = null;
            employmentTextView = null;
            educationTextView = null;
            experienceTextView = null;
            skillsTextView = null;
            licensesTextView = null;
            trainingTextView = null;
            referencesTextView = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because the method is async void, an exception escaping it could not be awaited by the
        /// caller, so everything, including a failed fetch, goes to ApplicationExceptionHelper.
        /// </summary>
        private async void LoadProfile()
        {
            try
            {
                // With no network the fetch is skipped entirely, and the screen keeps whatever was
                // shown before.
                if (IsNetworkAvailable(true))
                    await profilePresenter.GetIndividualProfileBatch();
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Resolves every widget once. The personal and preference fields are looked up inside
        /// their own detail layouts rather than the whole window.
        /// </summary>
        private void FindViews()
        {
            backImageView = FindViewById<ImageView>(Resource.Id.profile_back_iv);
            _profile_first_second_name = FindViewById<TextView>(Resource.Id.profile_first_second_name);
            _profile_last_name = FindViewById<TextView>(Resource.Id.profile_last_name);
            _profile_user_name = FindViewById<TextView>(Resource.Id.profile_user_name);
            _profile_titles = FindViewById<TextView>(Resource.Id.profile_titles);
            _profile_id_number = FindViewById<TextView>(Resource.Id.profile_id_number);
            _profile_employment_statu = FindViewById<TextView>(Resource.Id.profile_employment_status);
            _profile_percentage = FindViewById<TextView>(Resource.Id.profile_percentage);
            profile_Completeness = FindViewById<TextView>(Resource.Id.profile_Completeness);
            profile_Screen_Title = FindViewById<TextView>(Resource.Id.profile_Screen_Title);
            progressBarProfile = FindViewById<ProgressBar>(Resource.Id.profile_group_progress_bar);
            _profileInfoDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_personal_info_details);
            // These lookups are scoped to the personal info container, so each ID must exist
            // within that subtree.
            _profile_date_of_birth = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_date_of_birth);
            _profile_city = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_city);
            _profile_marital_Status = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_marital_Status);
            _profile_mobile = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_mobile);
            _profile_email = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_email);
            _profile_address = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_address);
            _profile_date_of_birth_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_date_of_birth_info);
            _profile_city_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_city_info);
            _profile_marital_Status_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_marital_Status_info);
            _profile_mobile_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_mobile_info);
            _profile_email_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_email_info);
            _profile_address_info = _profileInfoDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_address_info);

            _profilePreferenceDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_preference_details);
            _profile_looking_for_job = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_looking_for_job);
            _profile_looking_for_job_info = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_looking_for_job_info);
            _profile_shift_type = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_shift_type);
            _profile_shift_type_info = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_shift_type_info);
            _profile_teleworking = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_teleworking);
            _profile_teleworking_info = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_teleworking_info);
            _profile_about_Me = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_about_Me);
            _profile_about_Me_info = _profilePreferenceDetailsLinearLayout.FindViewById<TextView>(Resource.Id.profile_about_Me_info);

            _profileEducationDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_education_details);
            _profileExperienceDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_experience_details);
            _profileLicensesDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_licenses_details);
            _profileReferencesDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_reference_details);
            _profileSkillsDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_skills_details);
            _profileTrainingDetailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.profile_training_details);


            // titleTextView resolves the same view as _profile_titles. The translated title set in
            // SetupTranslations is therefore replaced by the profile's own title once
            // BindPersonalData runs.
            titleTextView = FindViewById<TextView>(Resource.Id.profile_titles);
            infoTextView = FindViewById<TextView>(Resource.Id.profile_personal_info);
            employmentTextView = FindViewById<TextView>(Resource.Id.profile_Employment_Preference);
            educationTextView = FindViewById<TextView>(Resource.Id.profile_Employment_education);
            experienceTextView = FindViewById<TextView>(Resource.Id.profile_experience);
            skillsTextView = FindViewById<TextView>(Resource.Id.profile_skills);
            licensesTextView = FindViewById<TextView>(Resource.Id.profile_licenses);
            trainingTextView = FindViewById<TextView>(Resource.Id.profile_training);
            referencesTextView = FindViewById<TextView>(Resource.Id.profile_references);

            profile_info_header = FindViewById<LinearLayout>(Resource.Id.profile_info_header);
            profile_preference_header = FindViewById<LinearLayout>(Resource.Id.profile_preference_header);
            profile_education_header = FindViewById<LinearLayout>(Resource.Id.profile_education_header);
            profile_experience_header = FindViewById<LinearLayout>(Resource.Id.profile_experience_header);
            profile_skills_header = FindViewById<LinearLayout>(Resource.Id.profile_skills_header);
            profile_licenses_header = FindViewById<LinearLayout>(Resource.Id.profile_licenses_header);
            profile_training_header = FindViewById<LinearLayout>(Resource.Id.profile_training_header);
            profile_reference_header = FindViewById<LinearLayout>(Resource.Id.profile_reference_header);
            profile_collapseButton = FindViewById<Button>(Resource.Id.profile_group_collapsebutton);
        }

        /// <summary>
        /// Sets the fixed section captions from App.Translation. The per-field captions are set
        /// separately, in BindPersonalData.
        /// </summary>
        private void SetupTranslations()
        {
            titleTextView.Text = App.Translation.profile.title;

            infoTextView.Text = App.Translation.profile.personalInfo;
            employmentTextView.Text = App.Translation.profile.employmentPreference;
            educationTextView.Text = App.Translation.profile.education;
            experienceTextView.Text = App.Translation.profile.workExperience;

            skillsTextView.Text = App.Translation.profile.skills;

            licensesTextView.Text = App.Translation.profile.licenses;

            trainingTextView.Text = App.Translation.profile.training;

            referencesTextView.Text = App.Translation.profile.references;
            // Starts with the "expand all" label, which matches sectionsCollapsed being true
            // initially.
            profile_collapseButton.Text = App.Translation.global.cardviewExpandAll;

            profile_Completeness.Text = App.Translation.global.profileprofileCompleteness;
            profile_Screen_Title.Text = App.Translation.global.profileProfile;
        }
        /// <summary>
        /// Called on every resume and paired with ReleaseEvents on pause.
        /// </summary>
        private void SetEvents()
        {
            // A new presenter is created only when the field is null; otherwise the existing one
            // is reused across resumes.
            if (profilePresenter == null)
                profilePresenter = new ProfilePresenter();

            profilePresenter.attachView(this);
            backImageView.Click += BackImage_OnBackPressed;
            profile_collapseButton.Click += Profile_CollapseButton_Click;
        }
        /// <summary>
        /// Applies one visibility to all eight detail containers at once. The arrows show the
        /// pulldown drawable for Gone and the pullup drawable for any other state; only Gone and
        /// Visible are passed in by the shown code.
        /// </summary>
        private void ExpandAllSections(ViewStates expand)
        {
            _profileEducationDetailsLinearLayout.Visibility = expand;
            _profileExperienceDetailsLinearLayout.Visibility = expand;
            _profileInfoDetailsLinearLayout.Visibility = expand;
            _profileLicensesDetailsLinearLayout.Visibility = expand;
            _profilePreferenceDetailsLinearLayout.Visibility = expand;
            _profileReferencesDetailsLinearLayout.Visibility = expand;
            _profileSkillsDetailsLinearLayout.Visibility = expand;
            _profileTrainingDetailsLinearLayout.Visibility = expand;

            // For Gone the arrows show pulldown. For example, pressing "collapse all" hides every
            // container and resets all eight arrows to pulldown.
            if (expand == ViewStates.Gone)
            {
                personal_info_profile.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_Employment_Preference_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_Employment_education_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_experience_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_licenses_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_references_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_skills_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
                profile_training_arrow.SetImageResource(Resource.Drawable.ic_profile_Pulldown);
            }
            else
            {
                personal_info_profile.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_Employment_Preference_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_Employment_education_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_experience_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_licenses_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_references_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_skills_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
                profile_training_arrow.SetImageResource(Resource.Drawable.ic_profile_pullup);
            }
        }

        /// <summary>
        /// Flips between the two bulk states. Expanding first binds any list sections not yet
        /// loaded, so sections that would otherwise wait for a header tap are not shown empty.
        /// </summary>
        private void Profile_CollapseButton_Click(object sender, EventArgs e)
        {
            // When false, the last bulk action was an expand, so this click collapses.
            if (!sectionsCollapsed)
            {
                sectionsCollapsed = true;
                ExpandAllSections(ViewStates.Gone);
                profile_collapseButton.Text = App.Translation.global.cardviewExpandAll;
            }
            else
            {
                // Binding happens before the containers are made visible, so the rows are already
                // in place when the sections appear. Licenses are not part of this call; they are
                // bound only from BindPersonalData.
                BindIndividualOtherDetails();
                sectionsCollapsed = false;
                ExpandAllSections(ViewStates.Visible);
                profile_collapseButton.Text = App.Translation.global.cardviewCollapseAll;
            }
        }

        /// <summary>
        /// Wires two ways to toggle each section: clicking its arrow, and releasing a touch on its
        /// header. The arrow clicks only toggle visibility. The header handlers for education,
        /// experience, skills, training and references first bind the section if its loaded flag is
        /// false.
        /// </summary>
        private void InitExpanders()
        {
            personal_info_profile = FindViewById<ImageView>(Resource.Id.profile_personal_info_arrow);
            // Each handler captures the field for its arrow, so the arrow passed to
            // InvertVisibility is the one beside that section.
            personal_info_profile.Click += delegate (object sender, EventArgs args)
            {
                _profileInfoDetailsLinearLayout.InvertVisibility(personal_info_profile);
            };
            profile_Employment_Preference_arrow = FindViewById<ImageView>(Resource.Id.profile_preference_arrow);
            profile_Employment_Preference_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profilePreferenceDetailsLinearLayout.InvertVisibility(profile_Employment_Preference_arrow);
            };
            profile_Employment_education_arrow = FindViewById<ImageView>(Resource.Id.profile_arrow_education_id);
            profile_Employment_education_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileEducationDetailsLinearLayout.InvertVisibility(profile_Employment_education_arrow);

            };
            profile_experience_arrow = FindViewById<ImageView>(Resource.Id.profile_experience_arrow);
            profile_experience_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileExperienceDetailsLinearLayout.InvertVisibility(profile_experience_arrow);
            };
            profile_licenses_arrow = FindViewById<ImageView>(Resource.Id.profile_licenses_arrow);
            profile_licenses_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileLicensesDetailsLinearLayout.InvertVisibility(profile_licenses_arrow);
            };
            profile_references_arrow = FindViewById<ImageView>(Resource.Id.profile_references_arrow);
            profile_references_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileReferencesDetailsLinearLayout.InvertVisibility(profile_references_arrow);
            };
            profile_skills_arrow = FindViewById<ImageView>(Resource.Id.profile_skills_arrow);
            profile_skills_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileSkillsDetailsLinearLayout.InvertVisibility(profile_skills_arrow);
            };
            profile_training_arrow = FindViewById<ImageView>(Resource.Id.profile_training_arrow);
            profile_training_arrow.Click += delegate (object sender, EventArgs args)
            {
                _profileTrainingDetailsLinearLayout.InvertVisibility(profile_training_arrow);
            };

            // Found here rather than in FindViews, but before ShowInformation can run, because
            // BindPersonalData may hide it.
            profile_cardview_licenses = FindViewById<CardView>(Resource.Id.profile_cardview_licenses);

            // Header handlers act only on the Up action, so one tap (a Down followed by an Up)
            // toggles once. Without this check, Down and Move events would also toggle.
            profile_info_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _profileInfoDetailsLinearLayout.InvertVisibility(personal_info_profile);
                }
            };
            profile_preference_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    _profilePreferenceDetailsLinearLayout.InvertVisibility(profile_Employment_Preference_arrow);
                }
            };
            profile_education_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    // Binding before toggling means that the first time the section opens, it
                    // opens with its rows already added.
                    if (!loadedEducation)
                        BindEducation();

                    _profileEducationDetailsLinearLayout.InvertVisibility(profile_Employment_education_arrow);
                }
            };
            profile_experience_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    if (!loadedExperience)
                        BindWorkExperience();

                    _profileExperienceDetailsLinearLayout.InvertVisibility(profile_experience_arrow);
                }
            };
            profile_skills_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    if (!loadedSkills)
                        BindSkills();

                    _profileSkillsDetailsLinearLayout.InvertVisibility(profile_skills_arrow);
                }
            };
            profile_licenses_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                // The licenses header only toggles, and never binds. Its rows come solely from
                // BindPersonalData.
                _profileLicensesDetailsLinearLayout.InvertVisibility(profile_licenses_arrow);
                }
            };
            profile_training_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    if (!loadedTraining)
                        BindTraining();

                    _profileTrainingDetailsLinearLayout.InvertVisibility(profile_training_arrow);
                }
            };
            profile_reference_header.Touch += (object sender, View.TouchEventArgs args) =>
            {
                if (args.Event.Action == MotionEventActions.Up)
                {
                    if (!loadedReference)
                        BindReferences();

                    _profileReferencesDetailsLinearLayout.InvertVisibility(profile_references_arrow);
                }
            };
        }
        /// <summary>
        /// Must mirror SetEvents exactly. The same method groups are removed, so the subscriptions
        /// balance out.
        /// </summary>
        private void ReleaseEvents()
        {
            backImageView.Click -= BackImage_OnBackPressed;
            profile_collapseButton.Click -= Profile_CollapseButton_Click;
        }
        /// <summary>
        /// Routes the custom back icon to the standard back handling.
        /// </summary>
        void BackImage_OnBackPressed(object sender, EventArgs e)
        {
            OnBackPressed();
        }
        /// <summary>
        /// ProfileView entry point that receives the fetched batch. It recreates the row generator,
        /// fills the header and personal fields from the argument, then binds the list sections
        /// still unloaded from the shared container.
        /// </summary>
        public void ShowInformation(ProfileBatchDetail ProfileBatchDetail)
        {
            try
            {
                // Every Bind method builds its rows with RG.
                RG = new RowGenerator(this);
                BindPersonalData(ProfileBatchDetail);
                BindIndividualOtherDetails();
                // The loading dialog is hidden on both the success and the failure path. Otherwise
                // a failed bind would leave the dialog up.
                CyreNia.Droid.Views.Helpers.DialogsHelper.HideLoading(this);
            }
            catch (Exception ex)
            {
                // Failures rethrown by any Bind method, such as a non-numeric percentage, arrive
                // here.
                CyreNia.Droid.Views.Helpers.DialogsHelper.HideLoading(this);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// Forwards the flag to DialogsHelper with a fixed text key.
        /// </summary>
        public void ShowLoading(bool isLoading)
        {
            CyreNia.Droid.Views.Helpers.DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        /// <summary>
        /// Binds every list section whose loaded flag is still false. Sections that were loaded are
        /// skipped, so repeated calls from ShowInformation and expand-all never duplicate rows.
        /// </summary>
        private void BindIndividualOtherDetails()
        {
            if (!loadedEducation)
                BindEducation();

            if (!loadedExperience)
                BindWorkExperience();

            if (!loadedReference)
                BindReferences();

            if (!loadedSkills)
                BindSkills();

            if (!loadedTraining)
                BindTraining();
        }

        /// <summary>
        /// Fills the header and the personal and preference sections from the first entry of the
        /// batch set, and decides whether the licenses card is shown. Any exception is rethrown to
        /// ShowInformation.
        /// </summary>
        private void BindPersonalData(ProfileBatchDetail profileBatchDetail)
        {
            try
            {
                // Captions are set before the null checks, so they appear even when the profile
                // data is missing.
                _profile_date_of_birth_info.Text = App.Translation.global.profileDateofBirth;
                _profile_city_info.Text = App.Translation.global.profileCity;
                _profile_marital_Status_info.Text = App.Translation.global.profileMaritalStatus;
                _profile_mobile_info.Text = App.Translation.global.profileMobile;
                _profile_email_info.Text = App.Translation.global.profileEmail;
                _profile_address_info.Text = App.Translation.global.profileAddress;
                _profile_looking_for_job_info.Text = App.Translation.global.profileLookingforJob;
                _profile_shift_type_info.Text = App.Translation.global.profileShiftType;
                _profile_teleworking_info.Text = App.Translation.global.profileTeleworking;
                _profile_about_Me_info.Text = App.Translation.global.profileAboutMe;


                // Each level is checked for null before the next is read. If any level is null,
                // only the captions above are applied.
                if (profileBatchDetail != null)
                {
                    if (profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0] != null)
                    {
                        if (profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse != null)
                        {
                            // The whole block depends on general preferences and personal details
                            // being present. If either is absent, no personal fields are filled,
                            // although the static labels above are already set.
                            if (profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualGeneralPreferences != null
                                && profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualPersonalDetails != null)
                            {

                                var individualPersonalDetail = profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualPersonalDetails;
                                var individualGeneralPreferences = profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualGeneralPreferences;
                                var individualEmploymentPreference = profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.ListOfEmploymentPreferences.EmploymentPreference;

                                // Null or empty name parts become empty strings, so the
                                // concatenation never prints "null".
                                string individualFirstName = string.IsNullOrEmpty(individualPersonalDetail.IndividualFirstName) ? string.Empty : individualPersonalDetail.IndividualFirstName;
                                string individualSecondName = string.IsNullOrEmpty(individualPersonalDetail.IndividualSecondName) ? string.Empty : individualPersonalDetail.IndividualSecondName;
                                // With first name "Ana" and an empty second name, this shows "Ana
                                // " with a trailing space. With both parts empty it shows a single
                                // space.
                                _profile_first_second_name.Text = individualFirstName + " " + individualSecondName;

                                string individualThirfName = string.IsNullOrEmpty(individualPersonalDetail.IndividualThirdName) ? string.Empty : individualPersonalDetail.IndividualThirdName;
                                string individualLastName = string.IsNullOrEmpty(individualPersonalDetail.IndividualLastName) ? string.Empty : individualPersonalDetail.IndividualLastName;
                                _profile_last_name.Text = individualThirfName + " " + individualLastName;

                                // The user name comes from DebugDataSingleton rather than from the
                                // fetched profile.
                                _profile_user_name.Text = DebugDataSingleton.Instance.UserName;
                                _profile_titles.Text = string.IsNullOrEmpty(individualGeneralPreferences.ProfileTitle) ? string.Empty : individualGeneralPreferences.ProfileTitle;
                                // NesIndividualId is shown as text.
                                _profile_id_number.Text = individualPersonalDetail.NesIndividualId.ToString();

                                // Employment status is always cleared here and never filled from
                                // the profile.
                                _profile_employment_statu.Text = "";
                                // When the percentage is null, the bar and the label keep their
                                // previous values.
                                if (individualGeneralPreferences.ProfilePercentage != null)
                                {
                                    // The string must parse as an integer. For example, "75" sets
                                    // the bar to 75 and the label to "75 %", while an empty or
                                    // non-numeric value throws and aborts the rest of this method.
                                    progressBarProfile.Progress = int.Parse(individualGeneralPreferences.ProfilePercentage);
                                    _profile_percentage.Text = individualGeneralPreferences.ProfilePercentage + " %";
                                }

                                // Date formatting is delegated to ParserHelper, and so is the
                                // address formatting below.
                                _profile_date_of_birth.Text = ParserHelper.ParseDate(individualPersonalDetail.IndividualDob);
                                _profile_city.Text = string.IsNullOrEmpty(individualPersonalDetail.Address.City) ? string.Empty : individualPersonalDetail.Address.City;
                                _profile_marital_Status.Text = string.IsNullOrEmpty(individualPersonalDetail.MaritalStatus) ? string.Empty : individualPersonalDetail.MaritalStatus;
                                _profile_mobile.Text = string.IsNullOrEmpty(individualPersonalDetail.MobileNumber) ? string.Empty : individualPersonalDetail.MobileNumber;
                                _profile_email.Text = string.IsNullOrEmpty(individualPersonalDetail.EmailId) ? string.Empty : individualPersonalDetail.EmailId;
                                // The whole Address object is passed in to build one display line,
                                // whereas the city field above reads Address.City directly.
                                _profile_address.Text = ParserHelper.ParseIndividualAddress(individualPersonalDetail.Address);
                                _profile_looking_for_job.Text = string.IsNullOrEmpty(individualGeneralPreferences.IsActivelySearching) ? string.Empty : individualGeneralPreferences.IsActivelySearching;
                                _profile_shift_type.Text = string.IsNullOrEmpty(individualGeneralPreferences.ShiftTypeId) ? string.Empty : individualGeneralPreferences.ShiftTypeId;
                                _profile_teleworking.Text = string.IsNullOrEmpty(individualEmploymentPreference.TeleworkingId) ? string.Empty : individualEmploymentPreference.TeleworkingId;
                                _profile_about_Me.Text = string.IsNullOrEmpty(individualGeneralPreferences.AboutMe) ? string.Empty : individualGeneralPreferences.AboutMe;

                                // Gender alone decides whether the licenses card is shown or
                                // bound.
                                if (individualPersonalDetail != null)
                                {
                                    // The gender string is compared with the text of Female's hash
                                    // code, which for an int-based enum is its numeric value. A
                                    // match hides the licenses card without binding anything.
                                    if (individualPersonalDetail.Gender == EnumGlobal.Gender.Female.GetHashCode().ToString())
                                    {
                                        profile_cardview_licenses.Visibility = ViewStates.Gone;
                                    }
                                    else
                                    {
                                        // Licenses bind only once, and only when the shared
                                        // container holds slot 3. The batch detail is passed along
                                        // because the category and HaveLicense values live in its
                                        // general preferences.
                                        if (!loadedLicense && CyreNia.Models.TmpObject.ProfileBatchDetailContainer != null && CyreNia.Models.TmpObject.ProfileBatchDetailContainer.ProfileBatchDetail_3 != null)
                                            BindLicense(CyreNia.Models.TmpObject.ProfileBatchDetailContainer.ProfileBatchDetail_3, profileBatchDetail);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions propagate to ShowInformation, which hides the loading dialog and
                // reports them.
                throw ex;
            }
        }

        /// <summary>
        /// Appends license rows built from the slot-3 results together with the profile's
        /// HaveLicense and category values. Nothing is added unless the category ID is non-empty
        /// and the result list has at least one entry.
        /// </summary>
        private void BindLicense(ProfileBatchDetailResult license, ProfileBatchDetail profileBatchDetail)
        {
            try
            {
                // An empty or null category skips the section entirely, and loadedLicense stays
                // false.
                if (!string.IsNullOrEmpty(profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualGeneralPreferences.DrivingLicenseCategoryId))
                {
                    if (license != null)
                    {
                        if (license.ProfileBatchDetailResultSet != null)
                        {
                            if (license.ProfileBatchDetailResultSet.results != null && license.ProfileBatchDetailResultSet.results.Count > 0)
                            {
                                // RG.getLicenses receives the results, HaveLicense and
                                // DrivingLicenseCategoryId, and each row it returns is cast to
                                // LinearLayout in the loop below.
                                var dataSource = RG.getLicenses(license.ProfileBatchDetailResultSet.results, profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualGeneralPreferences.HaveLicense, profileBatchDetail.ProfileBatchDetailList.ProfileBatchDetailSet[0].GetIndividualProfileDetailsResponse.IndividualGeneralPreferences.DrivingLicenseCategoryId);

                                foreach (LinearLayout item in dataSource)
                                    _profileLicensesDetailsLinearLayout.AddView(item);

                                // Set only after the rows are appended, so the guard in
                                // BindPersonalData stops a second bind from duplicating them.
                                loadedLicense = true;
                            }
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
        /// Reads education results from slot 2 of the shared static container and appends one row
        /// per item that RG returns.
        /// </summary>
        private void BindEducation()
        {
            try
            {
                // Read from static TmpObject state rather than from ShowInformation's argument, so
                // this works whenever that container has been filled.
                ProfileBatchDetailContainer profileBatchDetailContainer = CyreNia.Models.TmpObject.ProfileBatchDetailContainer;
                if (profileBatchDetailContainer != null)
                {
                    if (profileBatchDetailContainer.ProfileBatchDetail_2 != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_2.ProfileBatchDetailResultSet != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_2.ProfileBatchDetailResultSet.results != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_2.ProfileBatchDetailResultSet.results.Count > 0)
                    {
                        // Reached only when slot 2, its result set and a non-empty results list
                        // are all present.
                        var educationDataSource = RG.getEducation(profileBatchDetailContainer.ProfileBatchDetail_2.ProfileBatchDetailResultSet.results);

                        foreach (LinearLayout item in educationDataSource)
                            _profileEducationDetailsLinearLayout.AddView(item);

                        // When results are missing or empty the flag stays false, so the next
                        // header tap or expand-all tries again.
                        loadedEducation = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as BindEducation, reading work experience from slot 4 into the experience
        /// container and setting loadedExperience only after rows are added.
        /// </summary>
        private void BindWorkExperience()
        {
            try
            {
                ProfileBatchDetailContainer profileBatchDetailContainer = CyreNia.Models.TmpObject.ProfileBatchDetailContainer;
                if (profileBatchDetailContainer != null)
                {
                    if (profileBatchDetailContainer.ProfileBatchDetail_4 != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_4.ProfileBatchDetailResultSet != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_4.ProfileBatchDetailResultSet.results != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_4.ProfileBatchDetailResultSet.results.Count > 0)
                    {
                        var experienceDataSource = RG.getWorkExperience(profileBatchDetailContainer.ProfileBatchDetail_4.ProfileBatchDetailResultSet.results);

                        foreach (LinearLayout item in experienceDataSource)
                            _profileExperienceDetailsLinearLayout.AddView(item);

                        loadedExperience = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern, reading references from slot 5. It sets loadedReference only when at least
        /// one result exists.
        /// </summary>
        private void BindReferences()
        {
            try
            {
                ProfileBatchDetailContainer profileBatchDetailContainer = CyreNia.Models.TmpObject.ProfileBatchDetailContainer;
                if (profileBatchDetailContainer != null)
                {
                    if (profileBatchDetailContainer.ProfileBatchDetail_5 != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_5.ProfileBatchDetailResultSet != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_5.ProfileBatchDetailResultSet.results != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_5.ProfileBatchDetailResultSet.results.Count > 0)
                    {
                        var referencesDataSource = RG.getReferences(profileBatchDetailContainer.ProfileBatchDetail_5.ProfileBatchDetailResultSet.results);

                        foreach (LinearLayout item in referencesDataSource)
                            _profileReferencesDetailsLinearLayout.AddView(item);

                        loadedReference = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern, reading skills from slot 6 into the skills container. Empty results leave
        /// loadedSkills false.
        /// </summary>
        private void BindSkills()
        {
            try
            {
                ProfileBatchDetailContainer profileBatchDetailContainer = CyreNia.Models.TmpObject.ProfileBatchDetailContainer;
                if (profileBatchDetailContainer != null)
                {
                    if (profileBatchDetailContainer.ProfileBatchDetail_6 != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_6.ProfileBatchDetailResultSet != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_6.ProfileBatchDetailResultSet.results != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_6.ProfileBatchDetailResultSet.results.Count > 0)
                    {
                        var skillsDataSource = RG.getSkills(profileBatchDetailContainer.ProfileBatchDetail_6.ProfileBatchDetailResultSet.results);

                        foreach (LinearLayout item in skillsDataSource)
                            _profileSkillsDetailsLinearLayout.AddView(item);

                        loadedSkills = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern, reading training from slot 7. Rows are appended, so loadedTraining is what
        /// stops a second call from duplicating them.
        /// </summary>
        private void BindTraining()
        {
            try
            {
                ProfileBatchDetailContainer profileBatchDetailContainer = CyreNia.Models.TmpObject.ProfileBatchDetailContainer;
                if (profileBatchDetailContainer != null)
                {
                    if (profileBatchDetailContainer.ProfileBatchDetail_7 != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_7.ProfileBatchDetailResultSet != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_7.ProfileBatchDetailResultSet.results != null &&
                        profileBatchDetailContainer.ProfileBatchDetail_7.ProfileBatchDetailResultSet.results.Count > 0)
                    {
                        var trainingDataSource = RG.getTraining(profileBatchDetailContainer.ProfileBatchDetail_7.ProfileBatchDetailResultSet.results);

                        foreach (LinearLayout item in trainingDataSource)
                            _profileTrainingDetailsLinearLayout.AddView(item);

                        loadedTraining = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
