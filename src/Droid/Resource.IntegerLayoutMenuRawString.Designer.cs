#pragma warning disable 1591

namespace CyreNia.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
			
			public const int abc_config_activityDefaultDur = 2131361793;
			
			public const int abc_config_activityShortDur = 2131361794;
			
			public const int cancel_button_image_alpha = 2131361795;
			
			public const int status_bar_notification_info_maxnum = 2131361796;
			
			public const int design_snackbar_text_max_lines = 2131361797;
			
			public const int app_bar_elevation_anim_duration = 2131361798;
			
			public const int bottom_sheet_slide_duration = 2131361799;
			
			public const int hide_password_duration = 2131361800;
			
			public const int show_password_duration = 2131361801;
			
			public const int google_play_services_version = 2131361792;
		}
		
		public partial class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			public const int abc_action_bar_title_item = 2130903040;
			
			public const int abc_action_bar_up_container = 2130903041;
			
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			public const int abc_action_menu_item_layout = 2130903043;
			
			public const int abc_action_menu_layout = 2130903044;
			
			public const int abc_action_mode_bar = 2130903045;
			
			public const int abc_action_mode_close_item_material = 2130903046;
			
			public const int abc_activity_chooser_view = 2130903047;
			
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			public const int abc_alert_dialog_material = 2130903050;
			
			public const int abc_alert_dialog_title_material = 2130903051;
			
			public const int abc_dialog_title_material = 2130903052;
			
			public const int abc_expanded_menu_layout = 2130903053;
			
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			public const int abc_list_menu_item_icon = 2130903055;
			
			public const int abc_list_menu_item_layout = 2130903056;
			
			public const int abc_list_menu_item_radio = 2130903057;
			
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			public const int abc_popup_menu_item_layout = 2130903059;
			
			public const int abc_screen_content_include = 2130903060;
			
			public const int abc_screen_simple = 2130903061;
			
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			public const int abc_screen_toolbar = 2130903063;
			
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			public const int abc_search_view = 2130903065;
			
			public const int abc_select_dialog_material = 2130903066;
			
			public const int about = 2130903067;
			
			public const int Announcement = 2130903068;
			
			public const int application_job = 2130903069;
			
			public const int application_post = 2130903070;
			
			public const int application_post_cardview_about = 2130903071;
			
			public const int application_post_cardview_cover = 2130903072;
			
			public const int application_post_cardview_description = 2130903073;
			
			public const int application_post_cardview_header = 2130903074;
			
			public const int application_post_cardview_notes = 2130903075;
			
			public const int apply_program = 2130903076;
			
			public const int cardview_job = 2130903077;
			
			public const int cardview_match = 2130903078;
			
			public const int cardview_watch = 2130903079;
			
			public const int complaints = 2130903080;
			
			public const int complaints_cardview = 2130903081;
			
			public const int contact = 2130903082;
			
			public const int design_bottom_navigation_item = 2130903083;
			
			public const int design_bottom_sheet_dialog = 2130903084;
			
			public const int design_layout_snackbar = 2130903085;
			
			public const int design_layout_snackbar_include = 2130903086;
			
			public const int design_layout_tab_icon = 2130903087;
			
			public const int design_layout_tab_text = 2130903088;
			
			public const int design_menu_item_action_area = 2130903089;
			
			public const int design_navigation_item = 2130903090;
			
			public const int design_navigation_item_header = 2130903091;
			
			public const int design_navigation_item_separator = 2130903092;
			
			public const int design_navigation_item_subheader = 2130903093;
			
			public const int design_navigation_menu = 2130903094;
			
			public const int design_navigation_menu_item = 2130903095;
			
			public const int design_text_input_password_icon = 2130903096;
			
			public const int dialog_hijri_calendar = 2130903097;
			
			public const int dialog_months = 2130903098;
			
			public const int dialog_year = 2130903099;
			
			public const int Filter = 2130903100;
			
			public const int forgot_password = 2130903101;
			
			public const int forgot_password1 = 2130903102;
			
			public const int ForgotPasswordOTP = 2130903103;
			
			public const int Intro = 2130903104;
			
			public const int Intro_fragment_0 = 2130903105;
			
			public const int Intro_fragment_1 = 2130903106;
			
			public const int JobDetails = 2130903107;
			
			public const int JobDetails_cardview_about = 2130903108;
			
			public const int JobDetails_cardview_attachments = 2130903109;
			
			public const int JobDetails_cardview_benefits = 2130903110;
			
			public const int JobDetails_cardview_contact = 2130903111;
			
			public const int JobDetails_cardview_description = 2130903112;
			
			public const int JobDetails_cardview_location = 2130903113;
			
			public const int JobDetails_cardview_method = 2130903114;
			
			public const int JobDetails_cardview_qualifications = 2130903115;
			
			public const int jobs = 2130903116;
			
			public const int jobs_fragment_applied_jobs = 2130903117;
			
			public const int jobs_fragment_matched_jobs = 2130903118;
			
			public const int jobs_fragment_watch_list = 2130903119;
			
			public const int loading = 2130903120;
			
			public const int loadingimage = 2130903121;
			
			public const int loadingprogress = 2130903122;
			
			public const int Main = 2130903123;
			
			public const int Main_cardview_announcement = 2130903124;
			
			public const int Main_cardview_program = 2130903125;
			
			public const int Main_carousel_announcement = 2130903126;
			
			public const int Main_fragment_announcements = 2130903127;
			
			public const int Main_fragment_jobs = 2130903128;
			
			public const int Main_fragment_programs = 2130903129;
			
			public const int Maintenance = 2130903130;
			
			public const int MobileNumber = 2130903131;
			
			public const int nav_header = 2130903132;
			
			public const int notification_action = 2130903133;
			
			public const int notification_action_tombstone = 2130903134;
			
			public const int notification_media_action = 2130903135;
			
			public const int notification_media_cancel_action = 2130903136;
			
			public const int notification_template_big_media = 2130903137;
			
			public const int notification_template_big_media_custom = 2130903138;
			
			public const int notification_template_big_media_narrow = 2130903139;
			
			public const int notification_template_big_media_narrow_custom = 2130903140;
			
			public const int notification_template_custom_big = 2130903141;
			
			public const int notification_template_icon_group = 2130903142;
			
			public const int notification_template_lines_media = 2130903143;
			
			public const int notification_template_media = 2130903144;
			
			public const int notification_template_media_custom = 2130903145;
			
			public const int notification_template_part_chronometer = 2130903146;
			
			public const int notification_template_part_time = 2130903147;
			
			public const int otp = 2130903148;
			
			public const int place_autocomplete_fragment = 2130903149;
			
			public const int place_autocomplete_item_powered_by_google = 2130903150;
			
			public const int place_autocomplete_item_prediction = 2130903151;
			
			public const int place_autocomplete_progress = 2130903152;
			
			public const int Profile = 2130903153;
			
			public const int profile_cardview_awards = 2130903154;
			
			public const int profile_cardview_education = 2130903155;
			
			public const int profile_cardview_experience = 2130903156;
			
			public const int profile_cardview_info = 2130903157;
			
			public const int profile_cardview_language = 2130903158;
			
			public const int profile_cardview_licenses = 2130903159;
			
			public const int profile_cardview_preference = 2130903160;
			
			public const int profile_cardview_references = 2130903161;
			
			public const int profile_cardview_skills = 2130903162;
			
			public const int profile_cardview_training = 2130903163;
			
			public const int Program = 2130903164;
			
			public const int program_cardview_benefit = 2130903165;
			
			public const int program_cardview_calculator = 2130903166;
			
			public const int program_cardview_description = 2130903167;
			
			public const int program_cardview_obligation = 2130903168;
			
			public const int program_cardview_register = 2130903169;
			
			public const int program_cardview_requirements = 2130903170;
			
			public const int program_cardview_why = 2130903171;
			
			public const int Programs = 2130903172;
			
			public const int Programs_cardview_program = 2130903173;
			
			public const int Questionary = 2130903174;
			
			public const int ResetPassword = 2130903175;
			
			public const int SearchGuest = 2130903176;
			
			public const int SearchMain = 2130903177;
			
			public const int select_dialog_item_material = 2130903178;
			
			public const int select_dialog_multichoice_material = 2130903179;
			
			public const int select_dialog_singlechoice_material = 2130903180;
			
			public const int Settings = 2130903181;
			
			public const int SignIn = 2130903182;
			
			public const int support_simple_spinner_dropdown_item = 2130903183;
			
			public const int Terms = 2130903184;
		}
		
		public partial class Menu {
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
			
			public const int job_popup_menu = 2131689472;
			
			public const int nav_guest_menu = 2131689473;
			
			public const int nav_menu = 2131689474;
			
			public const int popup_menu = 2131689475;
		}
		
		public class Raw {
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
			
			public const int gtm_analytics = 2131099648;
		}
		
		public class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			public const int abc_action_bar_home_description = 2131296289;
			
			public const int abc_action_bar_home_description_format = 2131296290;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131296291;
			
			public const int abc_action_bar_up_description = 2131296292;
			
			public const int abc_action_menu_overflow_description = 2131296293;
			
			public const int abc_action_mode_done = 2131296294;
			
			public const int abc_activity_chooser_view_see_all = 2131296295;
			
			public const int abc_activitychooserview_choose_application = 2131296296;
			
			public const int abc_capital_off = 2131296297;
			
			public const int abc_capital_on = 2131296298;
			
			public const int abc_search_hint = 2131296299;
			
			public const int abc_searchview_description_clear = 2131296300;
			
			public const int abc_searchview_description_query = 2131296301;
			
			public const int abc_searchview_description_search = 2131296302;
			
			public const int abc_searchview_description_submit = 2131296303;
			
			public const int abc_searchview_description_voice = 2131296304;
			
			public const int abc_shareactionprovider_share_with = 2131296305;
			
			public const int abc_shareactionprovider_share_with_application = 2131296306;
			
			public const int abc_toolbar_collapse_description = 2131296307;
			
			public const int search_menu_title = 2131296308;
			
			public const int status_bar_notification_info_overflow = 2131296309;
			
			public const int abc_font_family_body_1_material = 2131296310;
			
			public const int abc_font_family_body_2_material = 2131296311;
			
			public const int abc_font_family_button_material = 2131296312;
			
			public const int abc_font_family_caption_material = 2131296313;
			
			public const int abc_font_family_display_1_material = 2131296314;
			
			public const int abc_font_family_display_2_material = 2131296315;
			
			public const int abc_font_family_display_3_material = 2131296316;
			
			public const int abc_font_family_display_4_material = 2131296317;
			
			public const int abc_font_family_headline_material = 2131296318;
			
			public const int abc_font_family_menu_material = 2131296319;
			
			public const int abc_font_family_subhead_material = 2131296320;
			
			public const int abc_font_family_title_material = 2131296321;
			
			public const int appbar_scrolling_view_behavior = 2131296322;
			
			public const int bottom_sheet_behavior = 2131296323;
			
			public const int character_counter_pattern = 2131296324;
			
			public const int password_toggle_content_description = 2131296325;
			
			public const int path_password_eye = 2131296326;
			
			public const int path_password_eye_mask_strike_through = 2131296327;
			
			public const int path_password_eye_mask_visible = 2131296328;
			
			public const int path_password_strike_through = 2131296329;
			
			public const int Hello = 2131296330;
			
			public const int ApplicationName = 2131296331;
			
			public const int muharram = 2131296332;
			
			public const int safar = 2131296333;
			
			public const int rabi_i = 2131296334;
			
			public const int rabi_ii = 2131296335;
			
			public const int jamada_i = 2131296336;
			
			public const int jamada_ii = 2131296337;
			
			public const int rajab = 2131296338;
			
			public const int shaban = 2131296339;
			
			public const int ramadan = 2131296340;
			
			public const int shawal = 2131296341;
			
			public const int dhu_alqadah = 2131296342;
			
			public const int dhu_alhijjah = 2131296343;
			
			public const int hijri_date_picker_done = 2131296344;
			
			public const int hijri_date_picker_cancel = 2131296345;
			
			public const int hijri_date_picker_year = 2131296346;
			
			public const int January = 2131296347;
			
			public const int February = 2131296348;
			
			public const int March = 2131296349;
			
			public const int April = 2131296350;
			
			public const int May = 2131296351;
			
			public const int June = 2131296352;
			
			public const int July = 2131296353;
			
			public const int August = 2131296354;
			
			public const int September = 2131296355;
			
			public const int October = 2131296356;
			
			public const int November = 2131296357;
			
			public const int December = 2131296358;
			
			public const int library_name = 2131296359;
			
			public const int app_name = 2131296360;
			
			public const int auth_google_play_services_client_facebook_display_name = 2131296259;
			
			public const int auth_google_play_services_client_google_display_name = 2131296258;
			
			public const int common_google_play_services_unknown_issue = 2131296260;
			
			public const int common_google_play_services_notification_ticker = 2131296261;
			
			public const int common_google_play_services_install_title = 2131296262;
			
			public const int common_google_play_services_install_text_phone = 2131296263;
			
			public const int common_google_play_services_install_text_tablet = 2131296264;
			
			public const int common_google_play_services_install_button = 2131296265;
			
			public const int common_google_play_services_enable_title = 2131296266;
			
			public const int common_google_play_services_enable_text = 2131296267;
			
			public const int common_google_play_services_enable_button = 2131296268;
			
			public const int common_google_play_services_update_title = 2131296269;
			
			public const int common_google_play_services_update_text = 2131296270;
			
			public const int common_google_play_services_wear_update_text = 2131296271;
			
			public const int common_google_play_services_updating_title = 2131296272;
			
			public const int common_google_play_services_updating_text = 2131296273;
			
			public const int common_google_play_services_network_error_title = 2131296274;
			
			public const int common_google_play_services_network_error_text = 2131296275;
			
			public const int common_google_play_services_invalid_account_title = 2131296276;
			
			public const int common_google_play_services_invalid_account_text = 2131296277;
			
			public const int common_google_play_services_unsupported_title = 2131296278;
			
			public const int common_google_play_services_unsupported_text = 2131296279;
			
			public const int common_google_play_services_update_button = 2131296280;
			
			public const int common_open_on_phone = 2131296281;
			
			public const int common_google_play_services_api_unavailable_text = 2131296282;
			
			public const int common_google_play_services_sign_in_failed_title = 2131296283;
			
			public const int common_google_play_services_sign_in_failed_text = 2131296284;
			
			public const int common_google_play_services_restricted_profile_title = 2131296285;
			
			public const int common_google_play_services_restricted_profile_text = 2131296286;
			
			public const int common_signin_button_text = 2131296287;
			
			public const int common_signin_button_text_long = 2131296288;
			
			public const int place_autocomplete_search_hint = 2131296256;
			
			public const int place_autocomplete_clear_button = 2131296257;
		}
	}
}
#pragma warning restore 1591
