#pragma warning disable 1591

namespace CyreNia.Droid {
	
	
	/// <summary>
	///  Application resources.
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
			
			public const int JobDetails_cardview_benefits = 2131427730;
			
			public const int JobDetails_cardview_contact = 2131427732;
			
			public const int JobDetails_cardview_method = 2131427731;
			
			public const int JobDetails_cardview_qualifications = 2131427728;
			
			public const int about_header = 2131427457;
			
			public const int action0 = 2131427856;
			
			public const int action_bar = 2131427441;
			
			public const int action_bar_activity_content = 2131427329;
			
			public const int action_bar_container = 2131427440;
			
			public const int action_bar_root = 2131427436;
			
			public const int action_bar_spinner = 2131427330;
			
			public const int action_bar_subtitle = 2131427407;
			
			public const int action_bar_title = 2131427406;
			
			public const int action_container = 2131427853;
			
			public const int action_context_bar = 2131427442;
			
			public const int action_divider = 2131427860;
			
			public const int action_image = 2131427854;
			
			public const int action_menu_divider = 2131427331;
			
			public const int action_menu_presenter = 2131427332;
			
			public const int action_mode_bar = 2131427438;
			
			public const int action_mode_bar_stub = 2131427437;
			
			public const int action_mode_close_button = 2131427408;
			
			public const int action_text = 2131427855;
			
			public const int actions = 2131427869;
			
			public const int activity_chooser_view_content = 2131427409;
			
			public const int @add = 2131427365;
			
			public const int adjust_height = 2131427349;
			
			public const int adjust_width = 2131427350;
			
			public const int alertTitle = 2131427429;
			
			public const int all = 2131427400;
			
			public const int always = 2131427375;
			
			public const int announcement_imageView = 2131427462;
			
			public const int announcement_send_back = 2131427460;
			
			public const int announcement_textView = 2131427463;
			
			public const int announcement_title = 2131427461;
			
			public const int application_cardview_about_headingLayout = 2131427483;
			
			public const int application_cardview_cover_headingLayout = 2131427504;
			
			public const int application_cardview_description_headingLayout = 2131427511;
			
			public const int application_cardview_notes_headingLayout = 2131427522;
			
			public const int application_cover_attachement_linearlayout = 2131427509;
			
			public const int application_cover_coverletterTextView = 2131427508;
			
			public const int application_coverletter_file_TextView = 2131427510;
			
			public const int application_post_cardview_about = 2131427476;
			
			public const int application_post_cardview_attachments = 2131427480;
			
			public const int application_post_cardview_cover = 2131427477;
			
			public const int application_post_cardview_cover_arrowImageView = 2131427506;
			
			public const int application_post_cardview_cover_detailsLinearLayout = 2131427507;
			
			public const int application_post_cardview_cover_jobDetailsTextView = 2131427505;
			
			public const int application_post_cardview_description_arrowImageView = 2131427513;
			
			public const int application_post_cardview_description_detailsLinearLayout = 2131427514;
			
			public const int application_post_cardview_description_jobDetailsTextView = 2131427512;
			
			public const int application_post_cardview_header_ImageView = 2131427518;
			
			public const int application_post_cardview_header_LocationTextView = 2131427520;
			
			public const int application_post_cardview_header_LocationTitleTextView = 2131427519;
			
			public const int application_post_cardview_header_TitleTextView = 2131427516;
			
			public const int application_post_cardview_job = 2131427473;
			
			public const int application_post_cardview_location = 2131427479;
			
			public const int application_post_cardview_notes = 2131427478;
			
			public const int application_post_cardview_notes_arrowImageView = 2131427524;
			
			public const int application_post_cardview_notes_detailsLinearLayout = 2131427525;
			
			public const int application_post_cardview_notes_jobDetailsTextView = 2131427523;
			
			public const int application_post_collapseButton = 2131427474;
			
			public const int application_post_contactButton = 2131427481;
			
			public const int application_post_feedbackButton = 2131427482;
			
			public const int application_post_readmoreTextView = 2131427782;
			
			public const int application_post_send_back = 2131427471;
			
			public const int apply_mainContainer = 2131427529;
			
			public const int apply_program_Title = 2131427527;
			
			public const int apply_program_additionalIncomeTextView = 2131427552;
			
			public const int apply_program_allIncomeEditText = 2131427549;
			
			public const int apply_program_allIncomeTextView = 2131427550;
			
			public const int apply_program_amountsEditText = 2131427551;
			
			public const int apply_program_amountsTextView = 2131427553;
			
			public const int apply_program_amountsreceivedEditText = 2131427554;
			
			public const int apply_program_amountsreceivedTextView = 2131427555;
			
			public const int apply_program_back_button = 2131427526;
			
			public const int apply_program_bankInfotextView = 2131427531;
			
			public const int apply_program_contactInfoTextView = 2131427537;
			
			public const int apply_program_courtEditText = 2131427542;
			
			public const int apply_program_courtTextView = 2131427544;
			
			public const int apply_program_ibanEditText = 2131427533;
			
			public const int apply_program_ibanSAtextView = 2131427535;
			
			public const int apply_program_ibanTitletextView = 2131427532;
			
			public const int apply_program_incomeTxtView = 2131427541;
			
			public const int apply_program_instructionsTextView = 2131427536;
			
			public const int apply_program_internetCheckBox = 2131427539;
			
			public const int apply_program_otherIncomeEditText = 2131427545;
			
			public const int apply_program_otherIncomeTextView = 2131427546;
			
			public const int apply_program_relativePhoneEditText = 2131427534;
			
			public const int apply_program_relativePhoneTextView = 2131427538;
			
			public const int apply_program_rentEditText = 2131427543;
			
			public const int apply_program_rentTextView = 2131427540;
			
			public const int apply_program_sharesEditText = 2131427547;
			
			public const int apply_program_sharesTextView = 2131427548;
			
			public const int apply_program_submitButton = 2131427556;
			
			public const int apply_program_totalincomeEditText = 2131427558;
			
			public const int apply_program_totalincomeTextView = 2131427557;
			
			public const int apply_program_type_aboutTextView = 2131427530;
			
			public const int apply_scroll = 2131427528;
			
			public const int auto = 2131427354;
			
			public const int beginning = 2131427372;
			
			public const int bottom = 2131427380;
			
			public const int buttonPanel = 2131427416;
			
			public const int calendarTableLayout = 2131427617;
			
			public const int calligraphy_tag_id = 2131427343;
			
			public const int cancel_action = 2131427857;
			
			public const int cardview_applicationStatusTextView = 2131427564;
			
			public const int cardview_applicationStatusTextView_info = 2131427563;
			
			public const int cardview_application_StatusLayout = 2131427562;
			
			public const int cardview_application_StatusTitleView = 2131427517;
			
			public const int cardview_job_CompanyDetailsTextView = 2131427466;
			
			public const int cardview_job_CompanyDetailsTextView_info = 2131427565;
			
			public const int cardview_job_Description_TextView = 2131427515;
			
			public const int cardview_job_ImageView = 2131427465;
			
			public const int cardview_job_LocationTextView = 2131427468;
			
			public const int cardview_job_LocationTextView_info = 2131427566;
			
			public const int cardview_job_LocationTitleTextView = 2131427467;
			
			public const int cardview_job_PostedDateText = 2131427470;
			
			public const int cardview_job_PostedDateTitle = 2131427469;
			
			public const int cardview_job_StatusLayout = 2131427559;
			
			public const int cardview_job_StatusTextView = 2131427561;
			
			public const int cardview_job_StatusTextView_info = 2131427560;
			
			public const int cardview_job_TitleTextView = 2131427464;
			
			public const int cardview_jobwatch_StatusTextView = 2131427578;
			
			public const int cardview_jobwatch_StatusTitleView = 2131427577;
			
			public const int cardview_match_CompanyTextView = 2131427571;
			
			public const int cardview_match_DateTextView = 2131427569;
			
			public const int cardview_match_ImageView = 2131427570;
			
			public const int cardview_match_LocationTextView = 2131427572;
			
			public const int cardview_match_TitleTextView = 2131427567;
			
			public const int cardview_match_matchScoreTextView = 2131427576;
			
			public const int cardview_match_progressBar = 2131427574;
			
			public const int cardview_match_progressBar_Container = 2131427573;
			
			public const int cardview_match_progressTextView = 2131427575;
			
			public const int cardview_matchedjob_StatusTitleView = 2131427568;
			
			public const int center = 2131427387;
			
			public const int center_horizontal = 2131427388;
			
			public const int center_vertical = 2131427389;
			
			public const int change_password_sendButton = 2131428040;
			
			public const int checkbox = 2131427432;
			
			public const int chronometer = 2131427865;
			
			public const int clip_horizontal = 2131427396;
			
			public const int clip_vertical = 2131427397;
			
			public const int closeButton = 2131427618;
			
			public const int collapseActionView = 2131427376;
			
			public const int complaint_title_headingLayout = 2131427583;
			
			public const int complaints_RecyclerView = 2131427582;
			
			public const int complaints_cardview_TitleTextView = 2131427585;
			
			public const int complaints_cardview_arrowImageView = 2131427584;
			
			public const int complaints_cardview_closedon = 2131427594;
			
			public const int complaints_cardview_closedon_info = 2131427593;
			
			public const int complaints_cardview_complaintid = 2131427590;
			
			public const int complaints_cardview_complaintid_info = 2131427589;
			
			public const int complaints_cardview_createdon = 2131427592;
			
			public const int complaints_cardview_createdon_info = 2131427591;
			
			public const int complaints_cardview_description = 2131427595;
			
			public const int complaints_cardview_detailsLinearLayout = 2131427586;
			
			public const int complaints_cardview_status = 2131427588;
			
			public const int complaints_cardview_status_info = 2131427587;
			
			public const int complaints_collapseButton = 2131427581;
			
			public const int complaints_header = 2131427580;
			
			public const int complaints_send_back = 2131427579;
			
			public const int contact_email = 2131427598;
			
			public const int contact_footer = 2131427599;
			
			public const int contact_phonenumber = 2131427597;
			
			public const int contact_title = 2131427596;
			
			public const int contentPanel = 2131427419;
			
			public const int custom = 2131427426;
			
			public const int customPanel = 2131427425;
			
			public const int dark = 2131427355;
			
			public const int dashBoadLinerLayout = 2131427612;
			
			public const int dayTextView = 2131427613;
			
			public const int decor_content_parent = 2131427439;
			
			public const int default_activity_button = 2131427412;
			
			public const int design_bottom_sheet = 2131427603;
			
			public const int design_menu_item_action_area = 2131427610;
			
			public const int design_menu_item_action_area_stub = 2131427609;
			
			public const int design_menu_item_text = 2131427608;
			
			public const int design_navigation_view = 2131427607;
			
			public const int disableHome = 2131427359;
			
			public const int doneButton = 2131427619;
			
			public const int edit_query = 2131427443;
			
			public const int emailLayout = 2131427698;
			
			public const int emailRadioButton = 2131427707;
			
			public const int emailTextView = 2131427699;
			
			public const int empty_view = 2131428055;
			
			public const int end = 2131427373;
			
			public const int end_padder = 2131427875;
			
			public const int enterAlways = 2131427382;
			
			public const int enterAlwaysCollapsed = 2131427383;
			
			public const int exitUntilCollapsed = 2131427384;
			
			public const int expand_activities_button = 2131427410;
			
			public const int expanded_menu = 2131427431;
			
			public const int fill = 2131427398;
			
			public const int fill_horizontal = 2131427399;
			
			public const int fill_vertical = 2131427390;
			
			public const int filterSalaryLayout = 2131427668;
			
			public const int filterSalaryLayoutDetail = 2131427670;
			
			public const int filter_agric_textView = 2131427694;
			
			public const int filter_any_textView = 2131427648;
			
			public const int filter_applyButton = 2131427696;
			
			public const int filter_art_textView = 2131427688;
			
			public const int filter_bachelor_textView = 2131427679;
			
			public const int filter_business_textView = 2131427690;
			
			public const int filter_day_textView = 2131427655;
			
			public const int filter_doctor_textView = 2131427681;
			
			public const int filter_education_textView = 2131427687;
			
			public const int filter_education_textView_heading = 2131427675;
			
			public const int filter_elem_less_textView = 2131427676;
			
			public const int filter_elementary_textView = 2131427677;
			
			public const int filter_engi_con_textView = 2131427693;
			
			public const int filter_female_textView = 2131427647;
			
			public const int filter_fullTime_textView = 2131427651;
			
			public const int filter_gender_iv = 2131427644;
			
			public const int filter_gender_tv = 2131427645;
			
			public const int filter_generic_textView = 2131427686;
			
			public const int filter_health_textView = 2131427695;
			
			public const int filter_high_textView = 2131427678;
			
			public const int filter_info_comm_textView = 2131427692;
			
			public const int filter_main_title = 2131427636;
			
			public const int filter_male_textView = 2131427646;
			
			public const int filter_masters_textView = 2131427680;
			
			public const int filter_natural_science_textView = 2131427691;
			
			public const int filter_night_textView = 2131427656;
			
			public const int filter_partTime_textView = 2131427652;
			
			public const int filter_reset_password_arrowImageView = 2131427658;
			
			public const int filter_salaryMaxTextView = 2131427674;
			
			public const int filter_salaryMintTxtView = 2131427673;
			
			public const int filter_salaryRange_seekBar = 2131427672;
			
			public const int filter_salary_subheader = 2131427671;
			
			public const int filter_salary_textView = 2131427669;
			
			public const int filter_send_back = 2131427635;
			
			public const int filter_shifts_textView = 2131427657;
			
			public const int filter_shifttype_iv = 2131427653;
			
			public const int filter_shifttype_textView = 2131427654;
			
			public const int filter_social_textView = 2131427689;
			
			public const int filter_specialization_textView = 2131427685;
			
			public const int filter_startdate_ImageView = 2131427682;
			
			public const int filter_startdate_textView = 2131427684;
			
			public const int filter_startdate_title_textView = 2131427683;
			
			public const int filter_teleworking_no_textView = 2131427667;
			
			public const int filter_teleworking_textView = 2131427665;
			
			public const int filter_teleworking_yes_textView = 2131427666;
			
			public const int filter_travelling_fifty_percentage = 2131427662;
			
			public const int filter_travelling_hundred_percentage = 2131427664;
			
			public const int filter_travelling_seventyfive_percentage = 2131427663;
			
			public const int filter_travelling_textView = 2131427659;
			
			public const int filter_travelling_twentyfive_percentage = 2131427661;
			
			public const int filter_travelling_zero_percentage = 2131427660;
			
			public const int filter_worktype_iv = 2131427649;
			
			public const int filter_worktype_tv = 2131427650;
			
			public const int @fixed = 2131427402;
			
			public const int forgot_password_sendButton = 2131427701;
			
			public const int forgot_password_send_back = 2131427456;
			
			public const int forgot_password_title = 2131427697;
			
			public const int forgot_username_input = 2131427700;
			
			public const int fragment_login_password_visibility = 2131428078;
			
			public const int home = 2131427333;
			
			public const int homeAsUp = 2131427360;
			
			public const int horizontal = 2131427404;
			
			public const int hybrid = 2131427344;
			
			public const int icon = 2131427414;
			
			public const int icon_group = 2131427870;
			
			public const int icon_only = 2131427351;
			
			public const int ifRoom = 2131427377;
			
			public const int image = 2131427411;
			
			public const int imageView1 = 2131428044;
			
			public const int imageView2 = 2131427472;
			
			public const int indicator = 2131427841;
			
			public const int info = 2131427866;
			
			public const int intro_FragmentViewpager = 2131427713;
			
			public const int intro_SignInButton = 2131427722;
			
			public const int intro_fragment0circle = 2131427716;
			
			public const int intro_fragment1circle = 2131427717;
			
			public const int intro_fragment_description = 2131427720;
			
			public const int intro_fragment_title = 2131427719;
			
			public const int intro_holder_layout = 2131427715;
			
			public const int intro_loading_layout = 2131427714;
			
			public const int intro_signUpbutton = 2131427721;
			
			public const int intro_skipTextView = 2131427718;
			
			public const int item_touch_helper_previous_elevation = 2131427328;
			
			public const int job_type_contract_tv = 2131427640;
			
			public const int job_type_internship_tv = 2131427642;
			
			public const int job_type_iv = 2131427637;
			
			public const int job_type_mini_tv = 2131427641;
			
			public const int job_type_permanent_tv = 2131427639;
			
			public const int job_type_summer_tv = 2131427643;
			
			public const int job_type_tv = 2131427638;
			
			public const int jobdetails_about_AppliedDate_title = 2131427748;
			
			public const int jobdetails_about_DesiredStart_title = 2131427749;
			
			public const int jobdetails_about_Experience_title = 2131427747;
			
			public const int jobdetails_about_FilledPosition_title = 2131427744;
			
			public const int jobdetails_about_OpenPosition_title = 2131427742;
			
			public const int jobdetails_about_Sector_title = 2131427746;
			
			public const int jobdetails_about_job_id_title = 2131427738;
			
			public const int jobdetails_about_jobstatus_title = 2131427737;
			
			public const int jobdetails_about_jobtype_title = 2131427739;
			
			public const int jobdetails_about_occupation_title = 2131427740;
			
			public const int jobdetails_cardview_EducationTextView = 2131427812;
			
			public const int jobdetails_cardview_EducationTitle = 2131427811;
			
			public const int jobdetails_cardview_about = 2131427727;
			
			public const int jobdetails_cardview_about_AppliedDateTextView = 2131427501;
			
			public const int jobdetails_cardview_about_AppliedDateTitle = 2131427500;
			
			public const int jobdetails_cardview_about_DesiredStartTextView = 2131427503;
			
			public const int jobdetails_cardview_about_DesiredStartTitle = 2131427502;
			
			public const int jobdetails_cardview_about_ExperienceTextView = 2131427499;
			
			public const int jobdetails_cardview_about_ExperienceTitle = 2131427498;
			
			public const int jobdetails_cardview_about_FilledPositionTextView = 2131427745;
			
			public const int jobdetails_cardview_about_JobIdTextView = 2131427490;
			
			public const int jobdetails_cardview_about_JobIdTitle = 2131427489;
			
			public const int jobdetails_cardview_about_JobTypeTextView = 2131427492;
			
			public const int jobdetails_cardview_about_JobTypeTitle = 2131427491;
			
			public const int jobdetails_cardview_about_OccupationTextView = 2131427741;
			
			public const int jobdetails_cardview_about_OpenPositionTextView = 2131427743;
			
			public const int jobdetails_cardview_about_SalaryTextView = 2131427495;
			
			public const int jobdetails_cardview_about_SalaryTitle = 2131427494;
			
			public const int jobdetails_cardview_about_SectorTextView = 2131427497;
			
			public const int jobdetails_cardview_about_SectorTitle = 2131427496;
			
			public const int jobdetails_cardview_about_applicationStatusTextView = 2131427488;
			
			public const int jobdetails_cardview_about_applicationStatusTitle = 2131427487;
			
			public const int jobdetails_cardview_about_arrowImageView = 2131427485;
			
			public const int jobdetails_cardview_about_detailsLinearLayout = 2131427486;
			
			public const int jobdetails_cardview_about_headingLayout = 2131427736;
			
			public const int jobdetails_cardview_about_jobDetailsTextView = 2131427484;
			
			public const int jobdetails_cardview_attachement_headingLayout = 2131427750;
			
			public const int jobdetails_cardview_attachments = 2131427733;
			
			public const int jobdetails_cardview_attachments_arrowImageView = 2131427752;
			
			public const int jobdetails_cardview_attachments_detailsLinearLayout = 2131427753;
			
			public const int jobdetails_cardview_attachments_jobDetailsTextView = 2131427751;
			
			public const int jobdetails_cardview_benefits_arrowImageView = 2131427756;
			
			public const int jobdetails_cardview_benefits_bonusAvailabilityTextView = 2131427767;
			
			public const int jobdetails_cardview_benefits_bonusAvailabilityTitle = 2131427766;
			
			public const int jobdetails_cardview_benefits_detailsLinearLayout = 2131427757;
			
			public const int jobdetails_cardview_benefits_headingLayout = 2131427754;
			
			public const int jobdetails_cardview_benefits_jobDetailsTextView = 2131427755;
			
			public const int jobdetails_cardview_benefits_otherBenefit1TextView = 2131427769;
			
			public const int jobdetails_cardview_benefits_otherBenefit1Title = 2131427768;
			
			public const int jobdetails_cardview_benefits_otherBenefitTextView = 2131427765;
			
			public const int jobdetails_cardview_benefits_otherBenefitTitle = 2131427764;
			
			public const int jobdetails_cardview_benefits_salaryFromTextView = 2131427760;
			
			public const int jobdetails_cardview_benefits_salaryFromTitle = 2131427759;
			
			public const int jobdetails_cardview_benefits_salaryToTextView = 2131427763;
			
			public const int jobdetails_cardview_benefits_salaryToTitle = 2131427762;
			
			public const int jobdetails_cardview_contact_EmailTextView = 2131427775;
			
			public const int jobdetails_cardview_contact_JobIdTextView = 2131427777;
			
			public const int jobdetails_cardview_contact_LocationTextView = 2131427776;
			
			public const int jobdetails_cardview_contact_NameTextView = 2131427774;
			
			public const int jobdetails_cardview_contact_arrowImageView = 2131427772;
			
			public const int jobdetails_cardview_contact_detailsLinearLayout = 2131427773;
			
			public const int jobdetails_cardview_contact_headingLayout = 2131427770;
			
			public const int jobdetails_cardview_contact_jobDetailsTextView = 2131427771;
			
			public const int jobdetails_cardview_description = 2131427475;
			
			public const int jobdetails_cardview_description_arrowImageView = 2131427780;
			
			public const int jobdetails_cardview_description_detailsLinearLayout = 2131427781;
			
			public const int jobdetails_cardview_description_headingLayout = 2131427778;
			
			public const int jobdetails_cardview_description_jobDetailsTextView = 2131427779;
			
			public const int jobdetails_cardview_job = 2131427725;
			
			public const int jobdetails_cardview_location = 2131427729;
			
			public const int jobdetails_cardview_location_addressTextView = 2131427789;
			
			public const int jobdetails_cardview_location_addressTitle = 2131427788;
			
			public const int jobdetails_cardview_location_arrowImageView = 2131427785;
			
			public const int jobdetails_cardview_location_detailsLinearLayout = 2131427786;
			
			public const int jobdetails_cardview_location_footer = 2131427798;
			
			public const int jobdetails_cardview_location_headingLayout = 2131427783;
			
			public const int jobdetails_cardview_location_jobDetailsTextView = 2131427784;
			
			public const int jobdetails_cardview_location_map = 2131427787;
			
			public const int jobdetails_cardview_location_mobilityTextView = 2131427797;
			
			public const int jobdetails_cardview_location_mobilityTitle = 2131427796;
			
			public const int jobdetails_cardview_location_shiftTypeTextView = 2131427793;
			
			public const int jobdetails_cardview_location_shiftTypeTitle = 2131427792;
			
			public const int jobdetails_cardview_location_teleworkingTextView = 2131427795;
			
			public const int jobdetails_cardview_location_teleworkingTitle = 2131427794;
			
			public const int jobdetails_cardview_location_workTimeTextView = 2131427791;
			
			public const int jobdetails_cardview_location_workTimeTitle = 2131427790;
			
			public const int jobdetails_cardview_method_RequirementTextView = 2131427804;
			
			public const int jobdetails_cardview_method_RequirementTitle = 2131427803;
			
			public const int jobdetails_cardview_method_SurveyLinkTextView = 2131427806;
			
			public const int jobdetails_cardview_method_SurveyLinkTitle = 2131427805;
			
			public const int jobdetails_cardview_method_arrowImageView = 2131427801;
			
			public const int jobdetails_cardview_method_detailsLinearLayout = 2131427802;
			
			public const int jobdetails_cardview_method_headingLayout = 2131427799;
			
			public const int jobdetails_cardview_method_jobDetailsTextView = 2131427800;
			
			public const int jobdetails_cardview_qualification_headingLayout = 2131427807;
			
			public const int jobdetails_cardview_qualifications_TextView = 2131427808;
			
			public const int jobdetails_cardview_qualifications_arrowImageView = 2131427809;
			
			public const int jobdetails_cardview_qualifications_detailsLinearLayout = 2131427810;
			
			public const int jobdetails_cardview_salary_header = 2131427493;
			
			public const int jobdetails_cardview_specializationTextView = 2131427814;
			
			public const int jobdetails_cardview_specializationTitle = 2131427813;
			
			public const int jobdetails_collapseButton = 2131427726;
			
			public const int jobdetails_contactButton = 2131427735;
			
			public const int jobdetails_favoriteImageView = 2131427724;
			
			public const int jobdetails_feedbackButton = 2131427734;
			
			public const int jobdetails_salaryfrom_layout = 2131427758;
			
			public const int jobdetails_salaryto_layout = 2131427761;
			
			public const int jobdetails_send_back = 2131427723;
			
			public const int jobs_fragment_applied_jobsRecyclerView = 2131427821;
			
			public const int jobs_fragment_applied_jobs_empty_view = 2131427822;
			
			public const int jobs_fragment_matched_jobsRecyclerView = 2131427823;
			
			public const int jobs_fragment_matched_jobs_empty_view = 2131427824;
			
			public const int jobs_fragment_watch_listRecyclerView = 2131427825;
			
			public const int jobs_fragment_watch_list_empty_view = 2131427826;
			
			public const int largeLabel = 2131427601;
			
			public const int left = 2131427391;
			
			public const int light = 2131427356;
			
			public const int line1 = 2131427871;
			
			public const int line3 = 2131427873;
			
			public const int linearLayout = 2131427633;
			
			public const int linearLayout1 = 2131427521;
			
			public const int linearLayout2 = 2131427616;
			
			public const int listMode = 2131427357;
			
			public const int list_item = 2131427413;
			
			public const int loadingImage = 2131427829;
			
			public const int loadingProgressBar = 2131427827;
			
			public const int loadingProgressWheel = 2131427830;
			
			public const int m10TextView = 2131427629;
			
			public const int m11TextView = 2131427630;
			
			public const int m12TextView = 2131427631;
			
			public const int m1TextView = 2131427620;
			
			public const int m2TextView = 2131427621;
			
			public const int m3TextView = 2131427622;
			
			public const int m4TextView = 2131427623;
			
			public const int m5TextView = 2131427624;
			
			public const int m6TextView = 2131427625;
			
			public const int m7TextView = 2131427626;
			
			public const int m8TextView = 2131427627;
			
			public const int m9TextView = 2131427628;
			
			public const int main_cardview_announcement_announcerTextView = 2131427831;
			
			public const int main_cardview_announcement_subTitleTextView = 2131427833;
			
			public const int main_cardview_announcement_titleTextView = 2131427832;
			
			public const int main_cardview_program_programImageView = 2131427835;
			
			public const int main_cardview_program_programTitleTextView = 2131427836;
			
			public const int main_carousel_DescriptionTextView = 2131427839;
			
			public const int main_carousel_TitleTextView = 2131427838;
			
			public const int main_carousel_image = 2131427837;
			
			public const int main_drawer_layout = 2131427815;
			
			public const int main_fragment_announcements_announcementsRecyclerView = 2131427842;
			
			public const int main_fragment_announcements_imagesCarouselViewpager = 2131427840;
			
			public const int main_fragment_jobs_empty_view = 2131427844;
			
			public const int main_fragment_jobs_jobsRecyclerView = 2131427843;
			
			public const int main_fragment_programs_programsRecyclerView = 2131427845;
			
			public const int main_hamburger = 2131427816;
			
			public const int main_nav_view = 2131427820;
			
			public const int main_searchView = 2131427817;
			
			public const int main_sliding_tabs = 2131427818;
			
			public const int main_viewpager = 2131427819;
			
			public const int maintenance_info = 2131427847;
			
			public const int maintenance_title = 2131427846;
			
			public const int masked = 2131428094;
			
			public const int media_actions = 2131427859;
			
			public const int middle = 2131427374;
			
			public const int mini = 2131427401;
			
			public const int mobile_number_cancelButton = 2131427852;
			
			public const int mobile_number_new_edittext = 2131427850;
			
			public const int mobile_number_submitButton = 2131427851;
			
			public const int mobile_phone_message = 2131427849;
			
			public const int mobile_verification_header = 2131427848;
			
			public const int monthTextView = 2131427614;
			
			public const int multiply = 2131427366;
			
			public const int nav_contact_us = 2131428107;
			
			public const int nav_guest_contact_us = 2131428101;
			
			public const int nav_guest_home = 2131428098;
			
			public const int nav_guest_jobs = 2131428099;
			
			public const int nav_guest_login = 2131428097;
			
			public const int nav_guest_programs = 2131428100;
			
			public const int nav_guest_settings = 2131428102;
			
			public const int nav_home = 2131428103;
			
			public const int nav_jobs = 2131428106;
			
			public const int nav_logout = 2131428109;
			
			public const int nav_profile = 2131428104;
			
			public const int nav_programs = 2131428105;
			
			public const int nav_settings = 2131428108;
			
			public const int navigation_header_container = 2131427606;
			
			public const int never = 2131427378;
			
			public const int none = 2131427345;
			
			public const int normal = 2131427346;
			
			public const int notification_background = 2131427868;
			
			public const int notification_main_column = 2131427862;
			
			public const int notification_main_column_container = 2131427861;
			
			public const int numberPicker = 2131427632;
			
			public const int okBT = 2131427634;
			
			public const int otp_cancelButton = 2131427712;
			
			public const int otp_code_edittext = 2131427709;
			
			public const int otp_header = 2131427876;
			
			public const int otp_phone_message = 2131427708;
			
			public const int otp_resendButton = 2131427711;
			
			public const int otp_resendErrorTextView = 2131427879;
			
			public const int otp_submitButton = 2131427710;
			
			public const int otp_time = 2131427877;
			
			public const int otp_time_subtitle = 2131427878;
			
			public const int parallax = 2131427394;
			
			public const int parentPanel = 2131427418;
			
			public const int personal_info_profile = 2131427921;
			
			public const int pin = 2131427395;
			
			public const int place_autocomplete_clear_button = 2131427882;
			
			public const int place_autocomplete_powered_by_google = 2131427884;
			
			public const int place_autocomplete_prediction_primary_text = 2131427886;
			
			public const int place_autocomplete_prediction_secondary_text = 2131427887;
			
			public const int place_autocomplete_progress = 2131427885;
			
			public const int place_autocomplete_search_button = 2131427880;
			
			public const int place_autocomplete_search_input = 2131427881;
			
			public const int place_autocomplete_separator = 2131427883;
			
			public const int popup_arabic = 2131428096;
			
			public const int popup_english = 2131428095;
			
			public const int profile_Completeness = 2131427892;
			
			public const int profile_Employment_Preference_arrow = 2131427945;
			
			public const int profile_Employment_education_arrow = 2131427913;
			
			public const int profile_Screen_Title = 2131427889;
			
			public const int profile_about_Me = 2131427954;
			
			public const int profile_about_Me_info = 2131427953;
			
			public const int profile_address = 2131427934;
			
			public const int profile_address_info = 2131427933;
			
			public const int profile_awards_TextView = 2131427908;
			
			public const int profile_awards_arrowImageView = 2131427909;
			
			public const int profile_awards_detailsLinearLayout = 2131427910;
			
			public const int profile_cardview_education = 2131427902;
			
			public const int profile_cardview_experience = 2131427903;
			
			public const int profile_cardview_info = 2131427900;
			
			public const int profile_cardview_licenses = 2131427905;
			
			public const int profile_cardview_preference = 2131427901;
			
			public const int profile_cardview_references = 2131427907;
			
			public const int profile_cardview_skills = 2131427904;
			
			public const int profile_cardview_training = 2131427906;
			
			public const int profile_city = 2131427926;
			
			public const int profile_city_info = 2131427925;
			
			public const int profile_collapseButton = 2131427899;
			
			public const int profile_date_of_birth = 2131427924;
			
			public const int profile_date_of_birth_info = 2131427923;
			
			public const int profile_education_TextView = 2131427912;
			
			public const int profile_education_detailsLinearLayout = 2131427914;
			
			public const int profile_education_header = 2131427911;
			
			public const int profile_email = 2131427932;
			
			public const int profile_email_info = 2131427931;
			
			public const int profile_employment_status = 2131427898;
			
			public const int profile_experience_TextView = 2131427916;
			
			public const int profile_experience_arrow = 2131427917;
			
			public const int profile_experience_detailsLinearLayout = 2131427918;
			
			public const int profile_experience_header = 2131427915;
			
			public const int profile_first_second_name = 2131427893;
			
			public const int profile_id_number = 2131427897;
			
			public const int profile_info_TextView = 2131427920;
			
			public const int profile_info_detailsLinearLayout = 2131427922;
			
			public const int profile_info_header = 2131427919;
			
			public const int profile_language_TextView = 2131427935;
			
			public const int profile_language_arrowImageView = 2131427936;
			
			public const int profile_language_detailsLinearLayout = 2131427937;
			
			public const int profile_language_progressBar = 2131427938;
			
			public const int profile_last_name = 2131427894;
			
			public const int profile_licenses_TextView = 2131427940;
			
			public const int profile_licenses_arrow = 2131427941;
			
			public const int profile_licenses_detailsLinearLayout = 2131427942;
			
			public const int profile_licenses_header = 2131427939;
			
			public const int profile_looking_for_job = 2131427948;
			
			public const int profile_looking_for_job_info = 2131427947;
			
			public const int profile_marital_Status = 2131427928;
			
			public const int profile_marital_Status_info = 2131427927;
			
			public const int profile_mobile = 2131427930;
			
			public const int profile_mobile_info = 2131427929;
			
			public const int profile_percentage = 2131427891;
			
			public const int profile_preferenceTextView = 2131427944;
			
			public const int profile_preference_detailsLinearLayout = 2131427946;
			
			public const int profile_preference_header = 2131427943;
			
			public const int profile_reference_header = 2131427955;
			
			public const int profile_references_TextView = 2131427956;
			
			public const int profile_references_arrow = 2131427957;
			
			public const int profile_references_detailsLinearLayout = 2131427958;
			
			public const int profile_send_back = 2131427888;
			
			public const int profile_shift_type = 2131427950;
			
			public const int profile_shift_type_info = 2131427949;
			
			public const int profile_skills_TextView = 2131427960;
			
			public const int profile_skills_arrow = 2131427961;
			
			public const int profile_skills_detailsLinearLayout = 2131427962;
			
			public const int profile_skills_header = 2131427959;
			
			public const int profile_teleworking = 2131427952;
			
			public const int profile_teleworking_info = 2131427951;
			
			public const int profile_title = 2131427896;
			
			public const int profile_training_TextView = 2131427964;
			
			public const int profile_training_arrow = 2131427965;
			
			public const int profile_training_detailsLinearLayout = 2131427966;
			
			public const int profile_training_header = 2131427963;
			
			public const int profile_user_name = 2131427895;
			
			public const int program_attendButton = 2131427977;
			
			public const int program_calculator_headingLayout = 2131427990;
			
			public const int program_cardview_benefit_MonthFour = 2131427994;
			
			public const int program_cardview_benefit_MonthSix = 2131427996;
			
			public const int program_cardview_benefit_MonthTwelve = 2131427998;
			
			public const int program_cardview_benefit_MonthTwentyFour = 2131428000;
			
			public const int program_cardview_benefit_TitleTextView = 2131427979;
			
			public const int program_cardview_benefit_arrowImageView = 2131427978;
			
			public const int program_cardview_benefit_detailsLinearLayout = 2131427980;
			
			public const int program_cardview_benefit_firstPayment = 2131427995;
			
			public const int program_cardview_benefit_fourthPayment = 2131428001;
			
			public const int program_cardview_benefit_group1_averageSalary = 2131427982;
			
			public const int program_cardview_benefit_group1_group = 2131427981;
			
			public const int program_cardview_benefit_group1_totalSalary = 2131427983;
			
			public const int program_cardview_benefit_group2_averageSalary = 2131427985;
			
			public const int program_cardview_benefit_group2_group = 2131427984;
			
			public const int program_cardview_benefit_group2_totalSalary = 2131427986;
			
			public const int program_cardview_benefit_group3_averageSalary = 2131427988;
			
			public const int program_cardview_benefit_group3_group = 2131427987;
			
			public const int program_cardview_benefit_group3_totalSalary = 2131427989;
			
			public const int program_cardview_benefit_salaryEditText = 2131427992;
			
			public const int program_cardview_benefit_secondPayment = 2131427997;
			
			public const int program_cardview_benefit_thirdPayment = 2131427999;
			
			public const int program_cardview_calculator = 2131427973;
			
			public const int program_cardview_calculator_textview = 2131427991;
			
			public const int program_cardview_description = 2131427971;
			
			public const int program_cardview_description_DetailsTextView = 2131428006;
			
			public const int program_cardview_description_TitleTextView = 2131428004;
			
			public const int program_cardview_description_arrowImageView = 2131428003;
			
			public const int program_cardview_description_detailsLinearLayout = 2131428005;
			
			public const int program_cardview_obligation = 2131427976;
			
			public const int program_cardview_obligation_DetailsTextView = 2131428011;
			
			public const int program_cardview_obligation_TitleTextView = 2131428009;
			
			public const int program_cardview_obligation_arrowImageView = 2131428008;
			
			public const int program_cardview_obligation_detailsLinearLayout = 2131428010;
			
			public const int program_cardview_register = 2131427975;
			
			public const int program_cardview_register_DetailsTextView = 2131428016;
			
			public const int program_cardview_register_TitleTextView = 2131428014;
			
			public const int program_cardview_register_arrowImageView = 2131428013;
			
			public const int program_cardview_register_detailsLinearLayout = 2131428015;
			
			public const int program_cardview_requirements = 2131427974;
			
			public const int program_cardview_requirements_DetailsTextView = 2131428021;
			
			public const int program_cardview_requirements_TitleTextView = 2131428019;
			
			public const int program_cardview_requirements_arrowImageView = 2131428018;
			
			public const int program_cardview_requirements_detailsLinearLayout = 2131428020;
			
			public const int program_cardview_why = 2131427972;
			
			public const int program_cardview_why_DetailsTextView = 2131428026;
			
			public const int program_cardview_why_TitleTextView_New = 2131428024;
			
			public const int program_cardview_why_arrowImageView = 2131428023;
			
			public const int program_cardview_why_detailsLinearLayout = 2131428025;
			
			public const int program_description_headingLayout = 2131428002;
			
			public const int program_obligation_headingLayout = 2131428007;
			
			public const int program_register_headingLayout = 2131428012;
			
			public const int program_requirements_headingLayout = 2131428017;
			
			public const int program_send_back = 2131427967;
			
			public const int program_subtitle = 2131427970;
			
			public const int program_termsconditions_description = 2131428088;
			
			public const int program_termsconditions_subtitle = 2131428087;
			
			public const int program_title = 2131427968;
			
			public const int program_why_headingLayout = 2131428022;
			
			public const int programs_RecyclerView = 2131428029;
			
			public const int programs_cardview_method_headingLayout = 2131427834;
			
			public const int programs_cardview_program_DescriptionTextView = 2131428031;
			
			public const int programs_cardview_program_ImageView = 2131428032;
			
			public const int programs_cardview_program_TitleTextView = 2131428030;
			
			public const int programs_send_back = 2131428027;
			
			public const int programs_title = 2131428028;
			
			public const int progressBarProfile = 2131427890;
			
			public const int progress_circular = 2131427334;
			
			public const int progress_horizontal = 2131427335;
			
			public const int public_search_close = 2131428043;
			
			public const int questionary_Obligations = 2131428035;
			
			public const int questionary_Title = 2131428034;
			
			public const int questionary_agreementButton = 2131428037;
			
			public const int questionary_contentLinearLayout = 2131428036;
			
			public const int questionary_continueButton = 2131428038;
			
			public const int questionary_obligationLinearLayout = 2131428033;
			
			public const int radio = 2131427434;
			
			public const int radioGroup1 = 2131427704;
			
			public const int right = 2131427392;
			
			public const int right_icon = 2131427867;
			
			public const int right_side = 2131427863;
			
			public const int satellite = 2131427347;
			
			public const int screen = 2131427367;
			
			public const int scroll = 2131427385;
			
			public const int scrollIndicatorDown = 2131427424;
			
			public const int scrollIndicatorUp = 2131427420;
			
			public const int scrollView = 2131427421;
			
			public const int scrollable = 2131427403;
			
			public const int search_badge = 2131427445;
			
			public const int search_bar = 2131427444;
			
			public const int search_button = 2131427446;
			
			public const int search_close_btn = 2131427451;
			
			public const int search_drawer_layout = 2131428041;
			
			public const int search_edit_frame = 2131427447;
			
			public const int search_go_btn = 2131427453;
			
			public const int search_guest_description = 2131428045;
			
			public const int search_guest_keywordEditText = 2131428046;
			
			public const int search_guest_locationEditText = 2131428047;
			
			public const int search_guest_searchButton = 2131428048;
			
			public const int search_guest_signInTextView = 2131428049;
			
			public const int search_hamburger = 2131428042;
			
			public const int search_mag_icon = 2131427448;
			
			public const int search_main_RecyclerView = 2131428054;
			
			public const int search_main_back = 2131427969;
			
			public const int search_main_filter = 2131428053;
			
			public const int search_main_send_back = 2131428051;
			
			public const int search_main_title = 2131428052;
			
			public const int search_nav_view = 2131428050;
			
			public const int search_plate = 2131427449;
			
			public const int search_src_text = 2131427450;
			
			public const int search_voice_btn = 2131427454;
			
			public const int select_dialog_listview = 2131427455;
			
			public const int settings_about_TitleTextView = 2131428070;
			
			public const int settings_about_arrowImageView = 2131428069;
			
			public const int settings_complaint_arrowImageView = 2131428068;
			
			public const int settings_complaints_TitleTextView = 2131428067;
			
			public const int settings_complaints_arrowImageView = 2131428066;
			
			public const int settings_language_TitleTextView = 2131428058;
			
			public const int settings_linear_complaints = 2131428065;
			
			public const int settings_linear_reset_pwd = 2131428062;
			
			public const int settings_log_in_Button = 2131428072;
			
			public const int settings_log_out_Button = 2131428071;
			
			public const int settings_reset_password_TitleTextView = 2131428064;
			
			public const int settings_reset_password_arrowImageView = 2131428063;
			
			public const int settings_send_back = 2131428056;
			
			public const int settings_title = 2131428057;
			
			public const int settings_title_LanguageTextView = 2131428061;
			
			public const int settings_title_TitleTextView = 2131428060;
			
			public const int settings_title_arrowImageView = 2131428059;
			
			public const int shortcut = 2131427433;
			
			public const int showCustom = 2131427361;
			
			public const int showHome = 2131427362;
			
			public const int showTitle = 2131427363;
			
			public const int signin_forgotPasswordTextView = 2131428080;
			
			public const int signin_guestTextView = 2131428081;
			
			public const int signin_passwordEditText = 2131428076;
			
			public const int signin_password_header = 2131428077;
			
			public const int signin_signInButton = 2131428079;
			
			public const int signin_signUpTextView = 2131428082;
			
			public const int signin_title = 2131428073;
			
			public const int signin_usernameEditText = 2131428075;
			
			public const int signin_username_header = 2131428074;
			
			public const int smallLabel = 2131427600;
			
			public const int smsRadioButton = 2131427706;
			
			public const int snackbar_action = 2131427605;
			
			public const int snackbar_text = 2131427604;
			
			public const int snap = 2131427386;
			
			public const int spacer = 2131427417;
			
			public const int split_action_bar = 2131427336;
			
			public const int src_atop = 2131427368;
			
			public const int src_in = 2131427369;
			
			public const int src_over = 2131427370;
			
			public const int standard = 2131427352;
			
			public const int start = 2131427393;
			
			public const int status_bar_latest_event_content = 2131427858;
			
			public const int submenuarrow = 2131427435;
			
			public const int submit_area = 2131427452;
			
			public const int tabMode = 2131427358;
			
			public const int terms_agreementButton = 2131428091;
			
			public const int terms_description = 2131427459;
			
			public const int terms_info_description_tv = 2131428090;
			
			public const int terms_info_tv = 2131428089;
			
			public const int terms_signInButton = 2131428092;
			
			public const int terms_termsconditions_description_tv = 2131428086;
			
			public const int terms_termsconditions_subtitle = 2131428085;
			
			public const int terms_termsconditions_tv = 2131428084;
			
			public const int terms_title = 2131427458;
			
			public const int terms_welcome_tv = 2131428083;
			
			public const int terrain = 2131427348;
			
			public const int text = 2131427874;
			
			public const int text2 = 2131427872;
			
			public const int textInputEditText1 = 2131428039;
			
			public const int textSpacerNoButtons = 2131427423;
			
			public const int textSpacerNoTitle = 2131427422;
			
			public const int textView1 = 2131427705;
			
			public const int textView2 = 2131427702;
			
			public const int textViewStatus = 2131427828;
			
			public const int text_input_password_toggle = 2131427611;
			
			public const int textinput_counter = 2131427340;
			
			public const int textinput_error = 2131427341;
			
			public const int time = 2131427864;
			
			public const int title = 2131427415;
			
			public const int titleDividerNoCustom = 2131427430;
			
			public const int title_template = 2131427428;
			
			public const int top = 2131427381;
			
			public const int topPanel = 2131427427;
			
			public const int touch_outside = 2131427602;
			
			public const int transition_current_scene = 2131427338;
			
			public const int transition_scene_layoutid_cache = 2131427339;
			
			public const int up = 2131427337;
			
			public const int useLogo = 2131427364;
			
			public const int usernameInput = 2131427703;
			
			public const int vertical = 2131427405;
			
			public const int view1 = 2131427993;
			
			public const int view_offset_helper = 2131427342;
			
			public const int visible = 2131428093;
			
			public const int wide = 2131427353;
			
			public const int withText = 2131427379;
			
			public const int wrap_content = 2131427371;
			
			public const int yearTextView = 2131427615;
		}
	}
}
#pragma warning restore 1591
