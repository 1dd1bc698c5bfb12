[assembly: global::Android.Runtime.ResourceDesignerAttribute("CyreNia.Droid.Resource", IsApplication = true)]

namespace CyreNia.Droid
{
	
	
	public partial class Resource
	{
		
		public static void UpdateIdValues()
		{
			global::AndroidHUD.Resource.Attribute.ahBarColor = 2130772320;
			global::AndroidHUD.Resource.Attribute.ahBarLength = 2130772328;
			global::AndroidHUD.Resource.Attribute.ahBarWidth = 2130772327;
			global::AndroidHUD.Resource.Attribute.ahCircleColor = 2130772325;
			global::AndroidHUD.Resource.Attribute.ahDelayMillis = 2130772324;
			global::AndroidHUD.Resource.Attribute.ahRadius = 2130772326;
			global::AndroidHUD.Resource.Attribute.ahRimColor = 2130772321;
			global::AndroidHUD.Resource.Attribute.ahRimWidth = 2130772322;
			global::AndroidHUD.Resource.Attribute.ahSpinSpeed = 2130772323;
			global::AndroidHUD.Resource.Attribute.ahText = 2130772317;
			global::AndroidHUD.Resource.Attribute.ahTextColor = 2130772318;
			global::AndroidHUD.Resource.Attribute.ahTextSize = 2130772319;
			global::AndroidHUD.Resource.Drawable.ic_errorstatus = 2130837677;
			global::AndroidHUD.Resource.Drawable.ic_successstatus = 2130837678;
			global::AndroidHUD.Resource.Drawable.roundedbg = 2130837741;
			global::AndroidHUD.Resource.Drawable.roundedbgdark = 2130837742;
			global::AndroidHUD.Resource.Id.loadingImage = 2131427829;
			global::AndroidHUD.Resource.Id.loadingProgressBar = 2131427827;
			global::AndroidHUD.Resource.Id.loadingProgressWheel = 2131427830;
			global::AndroidHUD.Resource.Id.textViewStatus = 2131427828;
			global::AndroidHUD.Resource.Layout.loading = 2130903120;
			global::AndroidHUD.Resource.Layout.loadingimage = 2130903121;
			global::AndroidHUD.Resource.Layout.loadingprogress = 2130903122;
			global::AndroidHUD.Resource.String.library_name = 2131296359;
			global::AndroidHUD.Resource.Styleable.ProgressWheel = global::CyreNia.Droid.Resource.Styleable.ProgressWheel;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarColor = 3;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarLength = 11;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarWidth = 10;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahCircleColor = 8;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahDelayMillis = 7;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRadius = 9;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimColor = 4;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimWidth = 5;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahSpinSpeed = 6;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahText = 0;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextColor = 1;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextSize = 2;
			global::HijriDatePicker.Library.Resource.Animation.abc_fade_in = 2130968576;
			global::HijriDatePicker.Library.Resource.Animation.abc_fade_out = 2130968577;
			global::HijriDatePicker.Library.Resource.Animation.abc_grow_fade_in_from_bottom = 2130968578;
			global::HijriDatePicker.Library.Resource.Animation.abc_popup_enter = 2130968579;
			global::HijriDatePicker.Library.Resource.Animation.abc_popup_exit = 2130968580;
			global::HijriDatePicker.Library.Resource.Animation.abc_shrink_fade_out_from_bottom = 2130968581;
			global::HijriDatePicker.Library.Resource.Animation.abc_slide_in_bottom = 2130968582;
			global::HijriDatePicker.Library.Resource.Animation.abc_slide_in_top = 2130968583;
			global::HijriDatePicker.Library.Resource.Animation.abc_slide_out_bottom = 2130968584;
			global::HijriDatePicker.Library.Resource.Animation.abc_slide_out_top = 2130968585;
			global::HijriDatePicker.Library.Resource.Animation.design_fab_in = 2130968588;
			global::HijriDatePicker.Library.Resource.Animation.design_fab_out = 2130968589;
			global::HijriDatePicker.Library.Resource.Animation.design_snackbar_in = 2130968590;
			global::HijriDatePicker.Library.Resource.Animation.design_snackbar_out = 2130968591;
			global::HijriDatePicker.Library.Resource.Array.hijri_date_picker_days = 2131623936;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarDivider = 2130772071;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarItemBackground = 2130772072;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarPopupTheme = 2130772065;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarSize = 2130772070;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarSplitStyle = 2130772067;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarStyle = 2130772066;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarTabBarStyle = 2130772061;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarTabStyle = 2130772060;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarTabTextStyle = 2130772062;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarTheme = 2130772068;
			global::HijriDatePicker.Library.Resource.Attribute.actionBarWidgetTheme = 2130772069;
			global::HijriDatePicker.Library.Resource.Attribute.actionButtonStyle = 2130772098;
			global::HijriDatePicker.Library.Resource.Attribute.actionDropDownStyle = 2130772094;
			global::HijriDatePicker.Library.Resource.Attribute.actionLayout = 2130772179;
			global::HijriDatePicker.Library.Resource.Attribute.actionMenuTextAppearance = 2130772073;
			global::HijriDatePicker.Library.Resource.Attribute.actionMenuTextColor = 2130772074;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeBackground = 2130772077;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeCloseButtonStyle = 2130772076;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeCloseDrawable = 2130772079;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeCopyDrawable = 2130772081;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeCutDrawable = 2130772080;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeFindDrawable = 2130772085;
			global::HijriDatePicker.Library.Resource.Attribute.actionModePasteDrawable = 2130772082;
			global::HijriDatePicker.Library.Resource.Attribute.actionModePopupWindowStyle = 2130772087;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeSelectAllDrawable = 2130772083;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeShareDrawable = 2130772084;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeSplitBackground = 2130772078;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeStyle = 2130772075;
			global::HijriDatePicker.Library.Resource.Attribute.actionModeWebSearchDrawable = 2130772086;
			global::HijriDatePicker.Library.Resource.Attribute.actionOverflowButtonStyle = 2130772063;
			global::HijriDatePicker.Library.Resource.Attribute.actionOverflowMenuStyle = 2130772064;
			global::HijriDatePicker.Library.Resource.Attribute.actionProviderClass = 2130772181;
			global::HijriDatePicker.Library.Resource.Attribute.actionViewClass = 2130772180;
			global::HijriDatePicker.Library.Resource.Attribute.activityChooserViewStyle = 2130772106;
			global::HijriDatePicker.Library.Resource.Attribute.alertDialogButtonGroupStyle = 2130772142;
			global::HijriDatePicker.Library.Resource.Attribute.alertDialogCenterButtons = 2130772143;
			global::HijriDatePicker.Library.Resource.Attribute.alertDialogStyle = 2130772141;
			global::HijriDatePicker.Library.Resource.Attribute.alertDialogTheme = 2130772144;
			global::HijriDatePicker.Library.Resource.Attribute.allowStacking = 2130772163;
			global::HijriDatePicker.Library.Resource.Attribute.arrowHeadLength = 2130772171;
			global::HijriDatePicker.Library.Resource.Attribute.arrowShaftLength = 2130772172;
			global::HijriDatePicker.Library.Resource.Attribute.autoCompleteTextViewStyle = 2130772149;
			global::HijriDatePicker.Library.Resource.Attribute.background = 2130772018;
			global::HijriDatePicker.Library.Resource.Attribute.backgroundSplit = 2130772020;
			global::HijriDatePicker.Library.Resource.Attribute.backgroundStacked = 2130772019;
			global::HijriDatePicker.Library.Resource.Attribute.backgroundTint = 2130772232;
			global::HijriDatePicker.Library.Resource.Attribute.backgroundTintMode = 2130772233;
			global::HijriDatePicker.Library.Resource.Attribute.barLength = 2130772173;
			global::HijriDatePicker.Library.Resource.Attribute.behavior_overlapTop = 2130772284;
			global::HijriDatePicker.Library.Resource.Attribute.borderWidth = 2130772273;
			global::HijriDatePicker.Library.Resource.Attribute.borderlessButtonStyle = 2130772103;
			global::HijriDatePicker.Library.Resource.Attribute.buttonBarButtonStyle = 2130772100;
			global::HijriDatePicker.Library.Resource.Attribute.buttonBarNegativeButtonStyle = 2130772147;
			global::HijriDatePicker.Library.Resource.Attribute.buttonBarNeutralButtonStyle = 2130772148;
			global::HijriDatePicker.Library.Resource.Attribute.buttonBarPositiveButtonStyle = 2130772146;
			global::HijriDatePicker.Library.Resource.Attribute.buttonBarStyle = 2130772099;
			global::HijriDatePicker.Library.Resource.Attribute.buttonPanelSideLayout = 2130772039;
			global::HijriDatePicker.Library.Resource.Attribute.buttonStyle = 2130772150;
			global::HijriDatePicker.Library.Resource.Attribute.buttonStyleSmall = 2130772151;
			global::HijriDatePicker.Library.Resource.Attribute.buttonTint = 2130772165;
			global::HijriDatePicker.Library.Resource.Attribute.buttonTintMode = 2130772166;
			global::HijriDatePicker.Library.Resource.Attribute.checkboxStyle = 2130772152;
			global::HijriDatePicker.Library.Resource.Attribute.checkedTextViewStyle = 2130772153;
			global::HijriDatePicker.Library.Resource.Attribute.closeIcon = 2130772192;
			global::HijriDatePicker.Library.Resource.Attribute.closeItemLayout = 2130772036;
			global::HijriDatePicker.Library.Resource.Attribute.collapseContentDescription = 2130772223;
			global::HijriDatePicker.Library.Resource.Attribute.collapseIcon = 2130772222;
			global::HijriDatePicker.Library.Resource.Attribute.collapsedTitleGravity = 2130772254;
			global::HijriDatePicker.Library.Resource.Attribute.collapsedTitleTextAppearance = 2130772248;
			global::HijriDatePicker.Library.Resource.Attribute.color = 2130772167;
			global::HijriDatePicker.Library.Resource.Attribute.colorAccent = 2130772133;
			global::HijriDatePicker.Library.Resource.Attribute.colorButtonNormal = 2130772137;
			global::HijriDatePicker.Library.Resource.Attribute.colorControlActivated = 2130772135;
			global::HijriDatePicker.Library.Resource.Attribute.colorControlHighlight = 2130772136;
			global::HijriDatePicker.Library.Resource.Attribute.colorControlNormal = 2130772134;
			global::HijriDatePicker.Library.Resource.Attribute.colorPrimary = 2130772131;
			global::HijriDatePicker.Library.Resource.Attribute.colorPrimaryDark = 2130772132;
			global::HijriDatePicker.Library.Resource.Attribute.colorSwitchThumbNormal = 2130772138;
			global::HijriDatePicker.Library.Resource.Attribute.commitIcon = 2130772197;
			global::HijriDatePicker.Library.Resource.Attribute.contentInsetEnd = 2130772029;
			global::HijriDatePicker.Library.Resource.Attribute.contentInsetLeft = 2130772030;
			global::HijriDatePicker.Library.Resource.Attribute.contentInsetRight = 2130772031;
			global::HijriDatePicker.Library.Resource.Attribute.contentInsetStart = 2130772028;
			global::HijriDatePicker.Library.Resource.Attribute.contentScrim = 2130772249;
			global::HijriDatePicker.Library.Resource.Attribute.controlBackground = 2130772139;
			global::HijriDatePicker.Library.Resource.Attribute.counterEnabled = 2130772306;
			global::HijriDatePicker.Library.Resource.Attribute.counterMaxLength = 2130772307;
			global::HijriDatePicker.Library.Resource.Attribute.counterOverflowTextAppearance = 2130772309;
			global::HijriDatePicker.Library.Resource.Attribute.counterTextAppearance = 2130772308;
			global::HijriDatePicker.Library.Resource.Attribute.customNavigationLayout = 2130772021;
			global::HijriDatePicker.Library.Resource.Attribute.defaultQueryHint = 2130772191;
			global::HijriDatePicker.Library.Resource.Attribute.dialogPreferredPadding = 2130772092;
			global::HijriDatePicker.Library.Resource.Attribute.dialogTheme = 2130772091;
			global::HijriDatePicker.Library.Resource.Attribute.displayOptions = 2130772011;
			global::HijriDatePicker.Library.Resource.Attribute.divider = 2130772017;
			global::HijriDatePicker.Library.Resource.Attribute.dividerHorizontal = 2130772105;
			global::HijriDatePicker.Library.Resource.Attribute.dividerPadding = 2130772177;
			global::HijriDatePicker.Library.Resource.Attribute.dividerVertical = 2130772104;
			global::HijriDatePicker.Library.Resource.Attribute.drawableSize = 2130772169;
			global::HijriDatePicker.Library.Resource.Attribute.drawerArrowStyle = 2130772006;
			global::HijriDatePicker.Library.Resource.Attribute.dropDownListViewStyle = 2130772123;
			global::HijriDatePicker.Library.Resource.Attribute.dropdownListPreferredItemHeight = 2130772095;
			global::HijriDatePicker.Library.Resource.Attribute.editTextBackground = 2130772112;
			global::HijriDatePicker.Library.Resource.Attribute.editTextColor = 2130772111;
			global::HijriDatePicker.Library.Resource.Attribute.editTextStyle = 2130772154;
			global::HijriDatePicker.Library.Resource.Attribute.elevation = 2130772034;
			global::HijriDatePicker.Library.Resource.Attribute.errorEnabled = 2130772304;
			global::HijriDatePicker.Library.Resource.Attribute.errorTextAppearance = 2130772305;
			global::HijriDatePicker.Library.Resource.Attribute.expandActivityOverflowButtonDrawable = 2130772038;
			global::HijriDatePicker.Library.Resource.Attribute.expanded = 2130772234;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleGravity = 2130772255;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleMargin = 2130772242;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleMarginBottom = 2130772246;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleMarginEnd = 2130772245;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleMarginStart = 2130772243;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleMarginTop = 2130772244;
			global::HijriDatePicker.Library.Resource.Attribute.expandedTitleTextAppearance = 2130772247;
			global::HijriDatePicker.Library.Resource.Attribute.fabSize = 2130772271;
			global::HijriDatePicker.Library.Resource.Attribute.foregroundInsidePadding = 2130772276;
			global::HijriDatePicker.Library.Resource.Attribute.gapBetweenBars = 2130772170;
			global::HijriDatePicker.Library.Resource.Attribute.goIcon = 2130772193;
			global::HijriDatePicker.Library.Resource.Attribute.headerLayout = 2130772282;
			global::HijriDatePicker.Library.Resource.Attribute.height = 2130772007;
			global::HijriDatePicker.Library.Resource.Attribute.hideOnContentScroll = 2130772027;
			global::HijriDatePicker.Library.Resource.Attribute.hintAnimationEnabled = 2130772310;
			global::HijriDatePicker.Library.Resource.Attribute.hintTextAppearance = 2130772302;
			global::HijriDatePicker.Library.Resource.Attribute.homeAsUpIndicator = 2130772097;
			global::HijriDatePicker.Library.Resource.Attribute.homeLayout = 2130772022;
			global::HijriDatePicker.Library.Resource.Attribute.icon = 2130772015;
			global::HijriDatePicker.Library.Resource.Attribute.iconifiedByDefault = 2130772189;
			global::HijriDatePicker.Library.Resource.Attribute.imageButtonStyle = 2130772113;
			global::HijriDatePicker.Library.Resource.Attribute.indeterminateProgressStyle = 2130772024;
			global::HijriDatePicker.Library.Resource.Attribute.initialActivityCount = 2130772037;
			global::HijriDatePicker.Library.Resource.Attribute.insetForeground = 2130772283;
			global::HijriDatePicker.Library.Resource.Attribute.isLightTheme = 2130772008;
			global::HijriDatePicker.Library.Resource.Attribute.itemBackground = 2130772280;
			global::HijriDatePicker.Library.Resource.Attribute.itemIconTint = 2130772278;
			global::HijriDatePicker.Library.Resource.Attribute.itemPadding = 2130772026;
			global::HijriDatePicker.Library.Resource.Attribute.itemTextAppearance = 2130772281;
			global::HijriDatePicker.Library.Resource.Attribute.itemTextColor = 2130772279;
			global::HijriDatePicker.Library.Resource.Attribute.keylines = 2130772259;
			global::HijriDatePicker.Library.Resource.Attribute.layout = 2130772188;
			global::HijriDatePicker.Library.Resource.Attribute.layoutManager = 2130771991;
			global::HijriDatePicker.Library.Resource.Attribute.layout_anchor = 2130772262;
			global::HijriDatePicker.Library.Resource.Attribute.layout_anchorGravity = 2130772264;
			global::HijriDatePicker.Library.Resource.Attribute.layout_behavior = 2130772261;
			global::HijriDatePicker.Library.Resource.Attribute.layout_collapseMode = 2130772257;
			global::HijriDatePicker.Library.Resource.Attribute.layout_collapseParallaxMultiplier = 2130772258;
			global::HijriDatePicker.Library.Resource.Attribute.layout_keyline = 2130772263;
			global::HijriDatePicker.Library.Resource.Attribute.layout_scrollFlags = 2130772237;
			global::HijriDatePicker.Library.Resource.Attribute.layout_scrollInterpolator = 2130772238;
			global::HijriDatePicker.Library.Resource.Attribute.listChoiceBackgroundIndicator = 2130772130;
			global::HijriDatePicker.Library.Resource.Attribute.listDividerAlertDialog = 2130772093;
			global::HijriDatePicker.Library.Resource.Attribute.listItemLayout = 2130772043;
			global::HijriDatePicker.Library.Resource.Attribute.listLayout = 2130772040;
			global::HijriDatePicker.Library.Resource.Attribute.listPopupWindowStyle = 2130772124;
			global::HijriDatePicker.Library.Resource.Attribute.listPreferredItemHeight = 2130772118;
			global::HijriDatePicker.Library.Resource.Attribute.listPreferredItemHeightLarge = 2130772120;
			global::HijriDatePicker.Library.Resource.Attribute.listPreferredItemHeightSmall = 2130772119;
			global::HijriDatePicker.Library.Resource.Attribute.listPreferredItemPaddingLeft = 2130772121;
			global::HijriDatePicker.Library.Resource.Attribute.listPreferredItemPaddingRight = 2130772122;
			global::HijriDatePicker.Library.Resource.Attribute.logo = 2130772016;
			global::HijriDatePicker.Library.Resource.Attribute.logoDescription = 2130772226;
			global::HijriDatePicker.Library.Resource.Attribute.maxActionInlineWidth = 2130772285;
			global::HijriDatePicker.Library.Resource.Attribute.maxButtonHeight = 2130772220;
			global::HijriDatePicker.Library.Resource.Attribute.measureWithLargestChild = 2130772175;
			global::HijriDatePicker.Library.Resource.Attribute.menu = 2130772277;
			global::HijriDatePicker.Library.Resource.Attribute.multiChoiceItemLayout = 2130772041;
			global::HijriDatePicker.Library.Resource.Attribute.navigationContentDescription = 2130772225;
			global::HijriDatePicker.Library.Resource.Attribute.navigationIcon = 2130772224;
			global::HijriDatePicker.Library.Resource.Attribute.navigationMode = 2130772010;
			global::HijriDatePicker.Library.Resource.Attribute.overlapAnchor = 2130772184;
			global::HijriDatePicker.Library.Resource.Attribute.paddingEnd = 2130772230;
			global::HijriDatePicker.Library.Resource.Attribute.paddingStart = 2130772229;
			global::HijriDatePicker.Library.Resource.Attribute.panelBackground = 2130772127;
			global::HijriDatePicker.Library.Resource.Attribute.panelMenuListTheme = 2130772129;
			global::HijriDatePicker.Library.Resource.Attribute.panelMenuListWidth = 2130772128;
			global::HijriDatePicker.Library.Resource.Attribute.popupMenuStyle = 2130772109;
			global::HijriDatePicker.Library.Resource.Attribute.popupTheme = 2130772035;
			global::HijriDatePicker.Library.Resource.Attribute.popupWindowStyle = 2130772110;
			global::HijriDatePicker.Library.Resource.Attribute.preserveIconSpacing = 2130772182;
			global::HijriDatePicker.Library.Resource.Attribute.pressedTranslationZ = 2130772272;
			global::HijriDatePicker.Library.Resource.Attribute.progressBarPadding = 2130772025;
			global::HijriDatePicker.Library.Resource.Attribute.progressBarStyle = 2130772023;
			global::HijriDatePicker.Library.Resource.Attribute.queryBackground = 2130772199;
			global::HijriDatePicker.Library.Resource.Attribute.queryHint = 2130772190;
			global::HijriDatePicker.Library.Resource.Attribute.radioButtonStyle = 2130772155;
			global::HijriDatePicker.Library.Resource.Attribute.ratingBarStyle = 2130772156;
			global::HijriDatePicker.Library.Resource.Attribute.reverseLayout = 2130771993;
			global::HijriDatePicker.Library.Resource.Attribute.rippleColor = 2130772270;
			global::HijriDatePicker.Library.Resource.Attribute.searchHintIcon = 2130772195;
			global::HijriDatePicker.Library.Resource.Attribute.searchIcon = 2130772194;
			global::HijriDatePicker.Library.Resource.Attribute.searchViewStyle = 2130772117;
			global::HijriDatePicker.Library.Resource.Attribute.seekBarStyle = 2130772159;
			global::HijriDatePicker.Library.Resource.Attribute.selectableItemBackground = 2130772101;
			global::HijriDatePicker.Library.Resource.Attribute.selectableItemBackgroundBorderless = 2130772102;
			global::HijriDatePicker.Library.Resource.Attribute.showAsAction = 2130772178;
			global::HijriDatePicker.Library.Resource.Attribute.showDividers = 2130772176;
			global::HijriDatePicker.Library.Resource.Attribute.showText = 2130772211;
			global::HijriDatePicker.Library.Resource.Attribute.singleChoiceItemLayout = 2130772042;
			global::HijriDatePicker.Library.Resource.Attribute.spanCount = 2130771992;
			global::HijriDatePicker.Library.Resource.Attribute.spinBars = 2130772168;
			global::HijriDatePicker.Library.Resource.Attribute.spinnerDropDownItemStyle = 2130772096;
			global::HijriDatePicker.Library.Resource.Attribute.spinnerStyle = 2130772160;
			global::HijriDatePicker.Library.Resource.Attribute.splitTrack = 2130772210;
			global::HijriDatePicker.Library.Resource.Attribute.stackFromEnd = 2130771994;
			global::HijriDatePicker.Library.Resource.Attribute.state_above_anchor = 2130772185;
			global::HijriDatePicker.Library.Resource.Attribute.statusBarBackground = 2130772260;
			global::HijriDatePicker.Library.Resource.Attribute.statusBarScrim = 2130772250;
			global::HijriDatePicker.Library.Resource.Attribute.submitBackground = 2130772200;
			global::HijriDatePicker.Library.Resource.Attribute.subtitle = 2130772012;
			global::HijriDatePicker.Library.Resource.Attribute.subtitleTextAppearance = 2130772213;
			global::HijriDatePicker.Library.Resource.Attribute.subtitleTextColor = 2130772228;
			global::HijriDatePicker.Library.Resource.Attribute.subtitleTextStyle = 2130772014;
			global::HijriDatePicker.Library.Resource.Attribute.suggestionRowLayout = 2130772198;
			global::HijriDatePicker.Library.Resource.Attribute.switchMinWidth = 2130772208;
			global::HijriDatePicker.Library.Resource.Attribute.switchPadding = 2130772209;
			global::HijriDatePicker.Library.Resource.Attribute.switchStyle = 2130772161;
			global::HijriDatePicker.Library.Resource.Attribute.switchTextAppearance = 2130772207;
			global::HijriDatePicker.Library.Resource.Attribute.tabBackground = 2130772289;
			global::HijriDatePicker.Library.Resource.Attribute.tabContentStart = 2130772288;
			global::HijriDatePicker.Library.Resource.Attribute.tabGravity = 2130772291;
			global::HijriDatePicker.Library.Resource.Attribute.tabIndicatorColor = 2130772286;
			global::HijriDatePicker.Library.Resource.Attribute.tabIndicatorHeight = 2130772287;
			global::HijriDatePicker.Library.Resource.Attribute.tabMaxWidth = 2130772293;
			global::HijriDatePicker.Library.Resource.Attribute.tabMinWidth = 2130772292;
			global::HijriDatePicker.Library.Resource.Attribute.tabMode = 2130772290;
			global::HijriDatePicker.Library.Resource.Attribute.tabPadding = 2130772301;
			global::HijriDatePicker.Library.Resource.Attribute.tabPaddingBottom = 2130772300;
			global::HijriDatePicker.Library.Resource.Attribute.tabPaddingEnd = 2130772299;
			global::HijriDatePicker.Library.Resource.Attribute.tabPaddingStart = 2130772297;
			global::HijriDatePicker.Library.Resource.Attribute.tabPaddingTop = 2130772298;
			global::HijriDatePicker.Library.Resource.Attribute.tabSelectedTextColor = 2130772296;
			global::HijriDatePicker.Library.Resource.Attribute.tabTextAppearance = 2130772294;
			global::HijriDatePicker.Library.Resource.Attribute.tabTextColor = 2130772295;
			global::HijriDatePicker.Library.Resource.Attribute.textAllCaps = 2130772049;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceLargePopupMenu = 2130772088;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceListItem = 2130772125;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceListItemSmall = 2130772126;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceSearchResultSubtitle = 2130772115;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceSearchResultTitle = 2130772114;
			global::HijriDatePicker.Library.Resource.Attribute.textAppearanceSmallPopupMenu = 2130772089;
			global::HijriDatePicker.Library.Resource.Attribute.textColorAlertDialogListItem = 2130772145;
			global::HijriDatePicker.Library.Resource.Attribute.textColorSearchUrl = 2130772116;
			global::HijriDatePicker.Library.Resource.Attribute.theme = 2130772231;
			global::HijriDatePicker.Library.Resource.Attribute.thickness = 2130772174;
			global::HijriDatePicker.Library.Resource.Attribute.thumbTextPadding = 2130772206;
			global::HijriDatePicker.Library.Resource.Attribute.title = 2130772009;
			global::HijriDatePicker.Library.Resource.Attribute.titleEnabled = 2130772256;
			global::HijriDatePicker.Library.Resource.Attribute.titleMarginBottom = 2130772218;
			global::HijriDatePicker.Library.Resource.Attribute.titleMarginEnd = 2130772216;
			global::HijriDatePicker.Library.Resource.Attribute.titleMarginStart = 2130772215;
			global::HijriDatePicker.Library.Resource.Attribute.titleMarginTop = 2130772217;
			global::HijriDatePicker.Library.Resource.Attribute.titleMargins = 2130772219;
			global::HijriDatePicker.Library.Resource.Attribute.titleTextAppearance = 2130772212;
			global::HijriDatePicker.Library.Resource.Attribute.titleTextColor = 2130772227;
			global::HijriDatePicker.Library.Resource.Attribute.titleTextStyle = 2130772013;
			global::HijriDatePicker.Library.Resource.Attribute.toolbarId = 2130772251;
			global::HijriDatePicker.Library.Resource.Attribute.toolbarNavigationButtonStyle = 2130772108;
			global::HijriDatePicker.Library.Resource.Attribute.toolbarStyle = 2130772107;
			global::HijriDatePicker.Library.Resource.Attribute.track = 2130772203;
			global::HijriDatePicker.Library.Resource.Attribute.voiceIcon = 2130772196;
			global::HijriDatePicker.Library.Resource.Attribute.windowActionBar = 2130772050;
			global::HijriDatePicker.Library.Resource.Attribute.windowActionBarOverlay = 2130772052;
			global::HijriDatePicker.Library.Resource.Attribute.windowActionModeOverlay = 2130772053;
			global::HijriDatePicker.Library.Resource.Attribute.windowFixedHeightMajor = 2130772057;
			global::HijriDatePicker.Library.Resource.Attribute.windowFixedHeightMinor = 2130772055;
			global::HijriDatePicker.Library.Resource.Attribute.windowFixedWidthMajor = 2130772054;
			global::HijriDatePicker.Library.Resource.Attribute.windowFixedWidthMinor = 2130772056;
			global::HijriDatePicker.Library.Resource.Attribute.windowMinWidthMajor = 2130772058;
			global::HijriDatePicker.Library.Resource.Attribute.windowMinWidthMinor = 2130772059;
			global::HijriDatePicker.Library.Resource.Attribute.windowNoTitle = 2130772051;
			global::HijriDatePicker.Library.Resource.Boolean.abc_action_bar_embed_tabs = 2131558400;
			global::HijriDatePicker.Library.Resource.Boolean.abc_allow_stacked_button_bar = 2131558401;
			global::HijriDatePicker.Library.Resource.Boolean.abc_config_actionMenuItemAllCaps = 2131558402;
			global::HijriDatePicker.Library.Resource.Boolean.abc_config_closeDialogWhenTouchOutside = 2131558403;
			global::HijriDatePicker.Library.Resource.Boolean.abc_config_showMenuShortcutsWhenKeyboardPresent = 2131558404;
			global::HijriDatePicker.Library.Resource.Color.abc_background_cache_hint_selector_material_dark = 2131165299;
			global::HijriDatePicker.Library.Resource.Color.abc_background_cache_hint_selector_material_light = 2131165300;
			global::HijriDatePicker.Library.Resource.Color.abc_color_highlight_material = 2131165303;
			global::HijriDatePicker.Library.Resource.Color.abc_input_method_navigation_guard = 2131165212;
			global::HijriDatePicker.Library.Resource.Color.abc_primary_text_disable_only_material_dark = 2131165306;
			global::HijriDatePicker.Library.Resource.Color.abc_primary_text_disable_only_material_light = 2131165307;
			global::HijriDatePicker.Library.Resource.Color.abc_primary_text_material_dark = 2131165308;
			global::HijriDatePicker.Library.Resource.Color.abc_primary_text_material_light = 2131165309;
			global::HijriDatePicker.Library.Resource.Color.abc_search_url_text = 2131165310;
			global::HijriDatePicker.Library.Resource.Color.abc_search_url_text_normal = 2131165213;
			global::HijriDatePicker.Library.Resource.Color.abc_search_url_text_pressed = 2131165214;
			global::HijriDatePicker.Library.Resource.Color.abc_search_url_text_selected = 2131165215;
			global::HijriDatePicker.Library.Resource.Color.abc_secondary_text_material_dark = 2131165311;
			global::HijriDatePicker.Library.Resource.Color.abc_secondary_text_material_light = 2131165312;
			global::HijriDatePicker.Library.Resource.Color.accent_material_dark = 2131165216;
			global::HijriDatePicker.Library.Resource.Color.accent_material_light = 2131165217;
			global::HijriDatePicker.Library.Resource.Color.background_floating_material_dark = 2131165218;
			global::HijriDatePicker.Library.Resource.Color.background_floating_material_light = 2131165219;
			global::HijriDatePicker.Library.Resource.Color.background_material_dark = 2131165220;
			global::HijriDatePicker.Library.Resource.Color.background_material_light = 2131165221;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_disabled_material_dark = 2131165222;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_disabled_material_light = 2131165223;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_inverse_material_dark = 2131165224;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_inverse_material_light = 2131165225;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_material_dark = 2131165226;
			global::HijriDatePicker.Library.Resource.Color.bright_foreground_material_light = 2131165227;
			global::HijriDatePicker.Library.Resource.Color.button_material_dark = 2131165228;
			global::HijriDatePicker.Library.Resource.Color.button_material_light = 2131165229;
			global::HijriDatePicker.Library.Resource.Color.design_fab_shadow_end_color = 2131165271;
			global::HijriDatePicker.Library.Resource.Color.design_fab_shadow_mid_color = 2131165272;
			global::HijriDatePicker.Library.Resource.Color.design_fab_shadow_start_color = 2131165273;
			global::HijriDatePicker.Library.Resource.Color.design_fab_stroke_end_inner_color = 2131165274;
			global::HijriDatePicker.Library.Resource.Color.design_fab_stroke_end_outer_color = 2131165275;
			global::HijriDatePicker.Library.Resource.Color.design_fab_stroke_top_inner_color = 2131165276;
			global::HijriDatePicker.Library.Resource.Color.design_fab_stroke_top_outer_color = 2131165277;
			global::HijriDatePicker.Library.Resource.Color.design_snackbar_background_color = 2131165278;
			global::HijriDatePicker.Library.Resource.Color.dim_foreground_disabled_material_dark = 2131165230;
			global::HijriDatePicker.Library.Resource.Color.dim_foreground_disabled_material_light = 2131165231;
			global::HijriDatePicker.Library.Resource.Color.dim_foreground_material_dark = 2131165232;
			global::HijriDatePicker.Library.Resource.Color.dim_foreground_material_light = 2131165233;
			global::HijriDatePicker.Library.Resource.Color.foreground_material_dark = 2131165234;
			global::HijriDatePicker.Library.Resource.Color.foreground_material_light = 2131165235;
			global::HijriDatePicker.Library.Resource.Color.highlighted_text_material_dark = 2131165236;
			global::HijriDatePicker.Library.Resource.Color.highlighted_text_material_light = 2131165237;
			global::HijriDatePicker.Library.Resource.Color.hijri_date_picker_accent_color = 2131165281;
			global::HijriDatePicker.Library.Resource.Color.material_blue_grey_800 = 2131165238;
			global::HijriDatePicker.Library.Resource.Color.material_blue_grey_900 = 2131165239;
			global::HijriDatePicker.Library.Resource.Color.material_blue_grey_950 = 2131165240;
			global::HijriDatePicker.Library.Resource.Color.material_deep_teal_200 = 2131165241;
			global::HijriDatePicker.Library.Resource.Color.material_deep_teal_500 = 2131165242;
			global::HijriDatePicker.Library.Resource.Color.material_grey_100 = 2131165243;
			global::HijriDatePicker.Library.Resource.Color.material_grey_300 = 2131165244;
			global::HijriDatePicker.Library.Resource.Color.material_grey_50 = 2131165245;
			global::HijriDatePicker.Library.Resource.Color.material_grey_600 = 2131165246;
			global::HijriDatePicker.Library.Resource.Color.material_grey_800 = 2131165247;
			global::HijriDatePicker.Library.Resource.Color.material_grey_850 = 2131165248;
			global::HijriDatePicker.Library.Resource.Color.material_grey_900 = 2131165249;
			global::HijriDatePicker.Library.Resource.Color.primary_dark_material_dark = 2131165252;
			global::HijriDatePicker.Library.Resource.Color.primary_dark_material_light = 2131165253;
			global::HijriDatePicker.Library.Resource.Color.primary_material_dark = 2131165254;
			global::HijriDatePicker.Library.Resource.Color.primary_material_light = 2131165255;
			global::HijriDatePicker.Library.Resource.Color.primary_text_default_material_dark = 2131165256;
			global::HijriDatePicker.Library.Resource.Color.primary_text_default_material_light = 2131165257;
			global::HijriDatePicker.Library.Resource.Color.primary_text_disabled_material_dark = 2131165258;
			global::HijriDatePicker.Library.Resource.Color.primary_text_disabled_material_light = 2131165259;
			global::HijriDatePicker.Library.Resource.Color.ripple_material_dark = 2131165260;
			global::HijriDatePicker.Library.Resource.Color.ripple_material_light = 2131165261;
			global::HijriDatePicker.Library.Resource.Color.secondary_text_default_material_dark = 2131165262;
			global::HijriDatePicker.Library.Resource.Color.secondary_text_default_material_light = 2131165263;
			global::HijriDatePicker.Library.Resource.Color.secondary_text_disabled_material_dark = 2131165264;
			global::HijriDatePicker.Library.Resource.Color.secondary_text_disabled_material_light = 2131165265;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_disabled_material_dark = 2131165266;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_disabled_material_light = 2131165267;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_material_dark = 2131165326;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_material_light = 2131165327;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_normal_material_dark = 2131165268;
			global::HijriDatePicker.Library.Resource.Color.switch_thumb_normal_material_light = 2131165269;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_content_inset_material = 2131230748;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_default_height_material = 2131230737;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_default_padding_end_material = 2131230750;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_default_padding_start_material = 2131230751;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_icon_vertical_padding_material = 2131230758;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_overflow_padding_end_material = 2131230759;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_overflow_padding_start_material = 2131230760;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_progress_bar_size = 2131230738;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_stacked_max_height = 2131230761;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_stacked_tab_max_width = 2131230762;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_subtitle_bottom_margin_material = 2131230763;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_bar_subtitle_top_margin_material = 2131230764;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_button_min_height_material = 2131230765;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_button_min_width_material = 2131230766;
			global::HijriDatePicker.Library.Resource.Dimension.abc_action_button_min_width_overflow_material = 2131230767;
			global::HijriDatePicker.Library.Resource.Dimension.abc_alert_dialog_button_bar_height = 2131230736;
			global::HijriDatePicker.Library.Resource.Dimension.abc_button_inset_horizontal_material = 2131230768;
			global::HijriDatePicker.Library.Resource.Dimension.abc_button_inset_vertical_material = 2131230769;
			global::HijriDatePicker.Library.Resource.Dimension.abc_button_padding_horizontal_material = 2131230770;
			global::HijriDatePicker.Library.Resource.Dimension.abc_button_padding_vertical_material = 2131230771;
			global::HijriDatePicker.Library.Resource.Dimension.abc_config_prefDialogWidth = 2131230741;
			global::HijriDatePicker.Library.Resource.Dimension.abc_control_corner_material = 2131230773;
			global::HijriDatePicker.Library.Resource.Dimension.abc_control_inset_material = 2131230774;
			global::HijriDatePicker.Library.Resource.Dimension.abc_control_padding_material = 2131230775;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_fixed_height_major = 2131230742;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_fixed_height_minor = 2131230743;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_fixed_width_major = 2131230744;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_fixed_width_minor = 2131230745;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_min_width_major = 2131230746;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_min_width_minor = 2131230747;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_padding_material = 2131230778;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dialog_padding_top_material = 2131230779;
			global::HijriDatePicker.Library.Resource.Dimension.abc_disabled_alpha_material_dark = 2131230781;
			global::HijriDatePicker.Library.Resource.Dimension.abc_disabled_alpha_material_light = 2131230782;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dropdownitem_icon_width = 2131230783;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dropdownitem_text_padding_left = 2131230784;
			global::HijriDatePicker.Library.Resource.Dimension.abc_dropdownitem_text_padding_right = 2131230785;
			global::HijriDatePicker.Library.Resource.Dimension.abc_edit_text_inset_bottom_material = 2131230786;
			global::HijriDatePicker.Library.Resource.Dimension.abc_edit_text_inset_horizontal_material = 2131230787;
			global::HijriDatePicker.Library.Resource.Dimension.abc_edit_text_inset_top_material = 2131230788;
			global::HijriDatePicker.Library.Resource.Dimension.abc_floating_window_z = 2131230789;
			global::HijriDatePicker.Library.Resource.Dimension.abc_list_item_padding_horizontal_material = 2131230790;
			global::HijriDatePicker.Library.Resource.Dimension.abc_panel_menu_list_width = 2131230791;
			global::HijriDatePicker.Library.Resource.Dimension.abc_search_view_preferred_width = 2131230794;
			global::HijriDatePicker.Library.Resource.Dimension.abc_seekbar_track_background_height_material = 2131230795;
			global::HijriDatePicker.Library.Resource.Dimension.abc_seekbar_track_progress_height_material = 2131230796;
			global::HijriDatePicker.Library.Resource.Dimension.abc_select_dialog_padding_start_material = 2131230797;
			global::HijriDatePicker.Library.Resource.Dimension.abc_switch_padding = 2131230753;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_body_1_material = 2131230798;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_body_2_material = 2131230799;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_button_material = 2131230800;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_caption_material = 2131230801;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_display_1_material = 2131230802;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_display_2_material = 2131230803;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_display_3_material = 2131230804;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_display_4_material = 2131230805;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_headline_material = 2131230806;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_large_material = 2131230807;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_medium_material = 2131230808;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_menu_material = 2131230810;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_small_material = 2131230811;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_subhead_material = 2131230812;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_subtitle_material_toolbar = 2131230739;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_title_material = 2131230813;
			global::HijriDatePicker.Library.Resource.Dimension.abc_text_size_title_material_toolbar = 2131230740;
			global::HijriDatePicker.Library.Resource.Dimension.activity_horizontal_margin = 2131230872;
			global::HijriDatePicker.Library.Resource.Dimension.activity_vertical_margin = 2131230873;
			global::HijriDatePicker.Library.Resource.Dimension.design_appbar_elevation = 2131230842;
			global::HijriDatePicker.Library.Resource.Dimension.design_fab_border_width = 2131230854;
			global::HijriDatePicker.Library.Resource.Dimension.design_fab_elevation = 2131230855;
			global::HijriDatePicker.Library.Resource.Dimension.design_fab_size_mini = 2131230857;
			global::HijriDatePicker.Library.Resource.Dimension.design_fab_size_normal = 2131230858;
			global::HijriDatePicker.Library.Resource.Dimension.design_fab_translation_z_pressed = 2131230859;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_elevation = 2131230860;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_icon_padding = 2131230861;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_icon_size = 2131230862;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_max_width = 2131230834;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_padding_bottom = 2131230863;
			global::HijriDatePicker.Library.Resource.Dimension.design_navigation_separator_vertical_padding = 2131230864;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_action_inline_max_width = 2131230835;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_background_corner_radius = 2131230836;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_elevation = 2131230865;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_extra_spacing_horizontal = 2131230837;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_max_width = 2131230838;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_min_width = 2131230839;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_padding_horizontal = 2131230866;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_padding_vertical = 2131230867;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_padding_vertical_2lines = 2131230840;
			global::HijriDatePicker.Library.Resource.Dimension.design_snackbar_text_size = 2131230868;
			global::HijriDatePicker.Library.Resource.Dimension.design_tab_max_width = 2131230869;
			global::HijriDatePicker.Library.Resource.Dimension.design_tab_scrollable_min_width = 2131230841;
			global::HijriDatePicker.Library.Resource.Dimension.design_tab_text_size = 2131230870;
			global::HijriDatePicker.Library.Resource.Dimension.design_tab_text_size_2line = 2131230871;
			global::HijriDatePicker.Library.Resource.Dimension.disabled_alpha_material_dark = 2131230814;
			global::HijriDatePicker.Library.Resource.Dimension.disabled_alpha_material_light = 2131230815;
			global::HijriDatePicker.Library.Resource.Dimension.highlight_alpha_material_colored = 2131230816;
			global::HijriDatePicker.Library.Resource.Dimension.highlight_alpha_material_dark = 2131230817;
			global::HijriDatePicker.Library.Resource.Dimension.highlight_alpha_material_light = 2131230818;
			global::HijriDatePicker.Library.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame = 2131230730;
			global::HijriDatePicker.Library.Resource.Dimension.notification_large_icon_height = 2131230826;
			global::HijriDatePicker.Library.Resource.Dimension.notification_large_icon_width = 2131230827;
			global::HijriDatePicker.Library.Resource.Dimension.notification_subtext_size = 2131230831;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ab_share_pack_mtrl_alpha = 2130837504;
			global::HijriDatePicker.Library.Resource.Drawable.abc_action_bar_item_background_material = 2130837505;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_borderless_material = 2130837506;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_check_material = 2130837507;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_check_to_on_mtrl_000 = 2130837508;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_check_to_on_mtrl_015 = 2130837509;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_colored_material = 2130837510;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_default_mtrl_shape = 2130837511;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_radio_material = 2130837512;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_radio_to_on_mtrl_000 = 2130837513;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_radio_to_on_mtrl_015 = 2130837514;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_switch_to_on_mtrl_00001 = 2130837515;
			global::HijriDatePicker.Library.Resource.Drawable.abc_btn_switch_to_on_mtrl_00012 = 2130837516;
			global::HijriDatePicker.Library.Resource.Drawable.abc_cab_background_internal_bg = 2130837517;
			global::HijriDatePicker.Library.Resource.Drawable.abc_cab_background_top_material = 2130837518;
			global::HijriDatePicker.Library.Resource.Drawable.abc_cab_background_top_mtrl_alpha = 2130837519;
			global::HijriDatePicker.Library.Resource.Drawable.abc_control_background_material = 2130837520;
			global::HijriDatePicker.Library.Resource.Drawable.abc_edit_text_material = 2130837522;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_commit_search_api_mtrl_alpha = 2130837526;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_menu_cut_mtrl_alpha = 2130837529;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_menu_selectall_mtrl_alpha = 2130837532;
			global::HijriDatePicker.Library.Resource.Drawable.abc_ic_menu_share_mtrl_alpha = 2130837533;
			global::HijriDatePicker.Library.Resource.Drawable.abc_item_background_holo_dark = 2130837542;
			global::HijriDatePicker.Library.Resource.Drawable.abc_item_background_holo_light = 2130837543;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_divider_mtrl_alpha = 2130837544;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_focused_holo = 2130837545;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_longpressed_holo = 2130837546;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_pressed_holo_dark = 2130837547;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_pressed_holo_light = 2130837548;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_background_transition_holo_dark = 2130837549;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_background_transition_holo_light = 2130837550;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_disabled_holo_dark = 2130837551;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_disabled_holo_light = 2130837552;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_holo_dark = 2130837553;
			global::HijriDatePicker.Library.Resource.Drawable.abc_list_selector_holo_light = 2130837554;
			global::HijriDatePicker.Library.Resource.Drawable.abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			global::HijriDatePicker.Library.Resource.Drawable.abc_popup_background_mtrl_mult = 2130837556;
			global::HijriDatePicker.Library.Resource.Drawable.abc_scrubber_control_off_mtrl_alpha = 2130837560;
			global::HijriDatePicker.Library.Resource.Drawable.abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			global::HijriDatePicker.Library.Resource.Drawable.abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			global::HijriDatePicker.Library.Resource.Drawable.abc_scrubber_primary_mtrl_alpha = 2130837563;
			global::HijriDatePicker.Library.Resource.Drawable.abc_scrubber_track_mtrl_alpha = 2130837564;
			global::HijriDatePicker.Library.Resource.Drawable.abc_seekbar_thumb_material = 2130837565;
			global::HijriDatePicker.Library.Resource.Drawable.abc_seekbar_track_material = 2130837567;
			global::HijriDatePicker.Library.Resource.Drawable.abc_spinner_mtrl_am_alpha = 2130837568;
			global::HijriDatePicker.Library.Resource.Drawable.abc_spinner_textfield_background_material = 2130837569;
			global::HijriDatePicker.Library.Resource.Drawable.abc_switch_thumb_material = 2130837570;
			global::HijriDatePicker.Library.Resource.Drawable.abc_switch_track_mtrl_alpha = 2130837571;
			global::HijriDatePicker.Library.Resource.Drawable.abc_tab_indicator_material = 2130837572;
			global::HijriDatePicker.Library.Resource.Drawable.abc_tab_indicator_mtrl_alpha = 2130837573;
			global::HijriDatePicker.Library.Resource.Drawable.abc_text_cursor_material = 2130837574;
			global::HijriDatePicker.Library.Resource.Drawable.abc_textfield_activated_mtrl_alpha = 2130837581;
			global::HijriDatePicker.Library.Resource.Drawable.abc_textfield_default_mtrl_alpha = 2130837582;
			global::HijriDatePicker.Library.Resource.Drawable.abc_textfield_search_activated_mtrl_alpha = 2130837583;
			global::HijriDatePicker.Library.Resource.Drawable.abc_textfield_search_default_mtrl_alpha = 2130837584;
			global::HijriDatePicker.Library.Resource.Drawable.abc_textfield_search_material = 2130837585;
			global::HijriDatePicker.Library.Resource.Drawable.design_fab_background = 2130837651;
			global::HijriDatePicker.Library.Resource.Drawable.design_snackbar_background = 2130837655;
			global::HijriDatePicker.Library.Resource.Drawable.hijri_date_picker_card = 2130837674;
			global::HijriDatePicker.Library.Resource.Drawable.hijri_date_picker_card_selected = 2130837675;
			global::HijriDatePicker.Library.Resource.Drawable.hijri_date_picker_oval = 2130837676;
			global::HijriDatePicker.Library.Resource.Drawable.notification_template_icon_bg = 2130837758;
			global::HijriDatePicker.Library.Resource.Id.action0 = 2131427856;
			global::HijriDatePicker.Library.Resource.Id.action_bar = 2131427441;
			global::HijriDatePicker.Library.Resource.Id.action_bar_activity_content = 2131427329;
			global::HijriDatePicker.Library.Resource.Id.action_bar_container = 2131427440;
			global::HijriDatePicker.Library.Resource.Id.action_bar_root = 2131427436;
			global::HijriDatePicker.Library.Resource.Id.action_bar_spinner = 2131427330;
			global::HijriDatePicker.Library.Resource.Id.action_bar_subtitle = 2131427407;
			global::HijriDatePicker.Library.Resource.Id.action_bar_title = 2131427406;
			global::HijriDatePicker.Library.Resource.Id.action_context_bar = 2131427442;
			global::HijriDatePicker.Library.Resource.Id.action_divider = 2131427860;
			global::HijriDatePicker.Library.Resource.Id.action_menu_divider = 2131427331;
			global::HijriDatePicker.Library.Resource.Id.action_menu_presenter = 2131427332;
			global::HijriDatePicker.Library.Resource.Id.action_mode_bar = 2131427438;
			global::HijriDatePicker.Library.Resource.Id.action_mode_bar_stub = 2131427437;
			global::HijriDatePicker.Library.Resource.Id.action_mode_close_button = 2131427408;
			global::HijriDatePicker.Library.Resource.Id.activity_chooser_view_content = 2131427409;
			global::HijriDatePicker.Library.Resource.Id.alertTitle = 2131427429;
			global::HijriDatePicker.Library.Resource.Id.always = 2131427375;
			global::HijriDatePicker.Library.Resource.Id.beginning = 2131427372;
			global::HijriDatePicker.Library.Resource.Id.bottom = 2131427380;
			global::HijriDatePicker.Library.Resource.Id.buttonPanel = 2131427416;
			global::HijriDatePicker.Library.Resource.Id.calendarTableLayout = 2131427617;
			global::HijriDatePicker.Library.Resource.Id.cancel_action = 2131427857;
			global::HijriDatePicker.Library.Resource.Id.center = 2131427387;
			global::HijriDatePicker.Library.Resource.Id.center_horizontal = 2131427388;
			global::HijriDatePicker.Library.Resource.Id.center_vertical = 2131427389;
			global::HijriDatePicker.Library.Resource.Id.checkbox = 2131427432;
			global::HijriDatePicker.Library.Resource.Id.chronometer = 2131427865;
			global::HijriDatePicker.Library.Resource.Id.clip_horizontal = 2131427396;
			global::HijriDatePicker.Library.Resource.Id.clip_vertical = 2131427397;
			global::HijriDatePicker.Library.Resource.Id.closeButton = 2131427618;
			global::HijriDatePicker.Library.Resource.Id.collapseActionView = 2131427376;
			global::HijriDatePicker.Library.Resource.Id.contentPanel = 2131427419;
			global::HijriDatePicker.Library.Resource.Id.custom = 2131427426;
			global::HijriDatePicker.Library.Resource.Id.customPanel = 2131427425;
			global::HijriDatePicker.Library.Resource.Id.dashBoadLinerLayout = 2131427612;
			global::HijriDatePicker.Library.Resource.Id.dayTextView = 2131427613;
			global::HijriDatePicker.Library.Resource.Id.decor_content_parent = 2131427439;
			global::HijriDatePicker.Library.Resource.Id.default_activity_button = 2131427412;
			global::HijriDatePicker.Library.Resource.Id.design_menu_item_action_area = 2131427610;
			global::HijriDatePicker.Library.Resource.Id.design_menu_item_action_area_stub = 2131427609;
			global::HijriDatePicker.Library.Resource.Id.design_menu_item_text = 2131427608;
			global::HijriDatePicker.Library.Resource.Id.design_navigation_view = 2131427607;
			global::HijriDatePicker.Library.Resource.Id.disableHome = 2131427359;
			global::HijriDatePicker.Library.Resource.Id.doneButton = 2131427619;
			global::HijriDatePicker.Library.Resource.Id.edit_query = 2131427443;
			global::HijriDatePicker.Library.Resource.Id.end = 2131427373;
			global::HijriDatePicker.Library.Resource.Id.end_padder = 2131427875;
			global::HijriDatePicker.Library.Resource.Id.enterAlways = 2131427382;
			global::HijriDatePicker.Library.Resource.Id.enterAlwaysCollapsed = 2131427383;
			global::HijriDatePicker.Library.Resource.Id.exitUntilCollapsed = 2131427384;
			global::HijriDatePicker.Library.Resource.Id.expand_activities_button = 2131427410;
			global::HijriDatePicker.Library.Resource.Id.expanded_menu = 2131427431;
			global::HijriDatePicker.Library.Resource.Id.fill = 2131427398;
			global::HijriDatePicker.Library.Resource.Id.fill_horizontal = 2131427399;
			global::HijriDatePicker.Library.Resource.Id.fill_vertical = 2131427390;
			global::HijriDatePicker.Library.Resource.Id.@fixed = 2131427402;
			global::HijriDatePicker.Library.Resource.Id.home = 2131427333;
			global::HijriDatePicker.Library.Resource.Id.homeAsUp = 2131427360;
			global::HijriDatePicker.Library.Resource.Id.icon = 2131427414;
			global::HijriDatePicker.Library.Resource.Id.ifRoom = 2131427377;
			global::HijriDatePicker.Library.Resource.Id.image = 2131427411;
			global::HijriDatePicker.Library.Resource.Id.info = 2131427866;
			global::HijriDatePicker.Library.Resource.Id.item_touch_helper_previous_elevation = 2131427328;
			global::HijriDatePicker.Library.Resource.Id.left = 2131427391;
			global::HijriDatePicker.Library.Resource.Id.line1 = 2131427871;
			global::HijriDatePicker.Library.Resource.Id.line3 = 2131427873;
			global::HijriDatePicker.Library.Resource.Id.linearLayout = 2131427633;
			global::HijriDatePicker.Library.Resource.Id.linearLayout2 = 2131427616;
			global::HijriDatePicker.Library.Resource.Id.listMode = 2131427357;
			global::HijriDatePicker.Library.Resource.Id.list_item = 2131427413;
			global::HijriDatePicker.Library.Resource.Id.m10TextView = 2131427629;
			global::HijriDatePicker.Library.Resource.Id.m11TextView = 2131427630;
			global::HijriDatePicker.Library.Resource.Id.m12TextView = 2131427631;
			global::HijriDatePicker.Library.Resource.Id.m1TextView = 2131427620;
			global::HijriDatePicker.Library.Resource.Id.m2TextView = 2131427621;
			global::HijriDatePicker.Library.Resource.Id.m3TextView = 2131427622;
			global::HijriDatePicker.Library.Resource.Id.m4TextView = 2131427623;
			global::HijriDatePicker.Library.Resource.Id.m5TextView = 2131427624;
			global::HijriDatePicker.Library.Resource.Id.m6TextView = 2131427625;
			global::HijriDatePicker.Library.Resource.Id.m7TextView = 2131427626;
			global::HijriDatePicker.Library.Resource.Id.m8TextView = 2131427627;
			global::HijriDatePicker.Library.Resource.Id.m9TextView = 2131427628;
			global::HijriDatePicker.Library.Resource.Id.media_actions = 2131427859;
			global::HijriDatePicker.Library.Resource.Id.middle = 2131427374;
			global::HijriDatePicker.Library.Resource.Id.mini = 2131427401;
			global::HijriDatePicker.Library.Resource.Id.monthTextView = 2131427614;
			global::HijriDatePicker.Library.Resource.Id.multiply = 2131427366;
			global::HijriDatePicker.Library.Resource.Id.navigation_header_container = 2131427606;
			global::HijriDatePicker.Library.Resource.Id.never = 2131427378;
			global::HijriDatePicker.Library.Resource.Id.none = 2131427345;
			global::HijriDatePicker.Library.Resource.Id.normal = 2131427346;
			global::HijriDatePicker.Library.Resource.Id.numberPicker = 2131427632;
			global::HijriDatePicker.Library.Resource.Id.okBT = 2131427634;
			global::HijriDatePicker.Library.Resource.Id.parallax = 2131427394;
			global::HijriDatePicker.Library.Resource.Id.parentPanel = 2131427418;
			global::HijriDatePicker.Library.Resource.Id.pin = 2131427395;
			global::HijriDatePicker.Library.Resource.Id.progress_circular = 2131427334;
			global::HijriDatePicker.Library.Resource.Id.progress_horizontal = 2131427335;
			global::HijriDatePicker.Library.Resource.Id.radio = 2131427434;
			global::HijriDatePicker.Library.Resource.Id.right = 2131427392;
			global::HijriDatePicker.Library.Resource.Id.screen = 2131427367;
			global::HijriDatePicker.Library.Resource.Id.scroll = 2131427385;
			global::HijriDatePicker.Library.Resource.Id.scrollIndicatorDown = 2131427424;
			global::HijriDatePicker.Library.Resource.Id.scrollIndicatorUp = 2131427420;
			global::HijriDatePicker.Library.Resource.Id.scrollView = 2131427421;
			global::HijriDatePicker.Library.Resource.Id.scrollable = 2131427403;
			global::HijriDatePicker.Library.Resource.Id.search_badge = 2131427445;
			global::HijriDatePicker.Library.Resource.Id.search_bar = 2131427444;
			global::HijriDatePicker.Library.Resource.Id.search_button = 2131427446;
			global::HijriDatePicker.Library.Resource.Id.search_close_btn = 2131427451;
			global::HijriDatePicker.Library.Resource.Id.search_edit_frame = 2131427447;
			global::HijriDatePicker.Library.Resource.Id.search_go_btn = 2131427453;
			global::HijriDatePicker.Library.Resource.Id.search_mag_icon = 2131427448;
			global::HijriDatePicker.Library.Resource.Id.search_plate = 2131427449;
			global::HijriDatePicker.Library.Resource.Id.search_src_text = 2131427450;
			global::HijriDatePicker.Library.Resource.Id.search_voice_btn = 2131427454;
			global::HijriDatePicker.Library.Resource.Id.select_dialog_listview = 2131427455;
			global::HijriDatePicker.Library.Resource.Id.shortcut = 2131427433;
			global::HijriDatePicker.Library.Resource.Id.showCustom = 2131427361;
			global::HijriDatePicker.Library.Resource.Id.showHome = 2131427362;
			global::HijriDatePicker.Library.Resource.Id.showTitle = 2131427363;
			global::HijriDatePicker.Library.Resource.Id.snackbar_action = 2131427605;
			global::HijriDatePicker.Library.Resource.Id.snackbar_text = 2131427604;
			global::HijriDatePicker.Library.Resource.Id.snap = 2131427386;
			global::HijriDatePicker.Library.Resource.Id.spacer = 2131427417;
			global::HijriDatePicker.Library.Resource.Id.split_action_bar = 2131427336;
			global::HijriDatePicker.Library.Resource.Id.src_atop = 2131427368;
			global::HijriDatePicker.Library.Resource.Id.src_in = 2131427369;
			global::HijriDatePicker.Library.Resource.Id.src_over = 2131427370;
			global::HijriDatePicker.Library.Resource.Id.start = 2131427393;
			global::HijriDatePicker.Library.Resource.Id.status_bar_latest_event_content = 2131427858;
			global::HijriDatePicker.Library.Resource.Id.submit_area = 2131427452;
			global::HijriDatePicker.Library.Resource.Id.tabMode = 2131427358;
			global::HijriDatePicker.Library.Resource.Id.text = 2131427874;
			global::HijriDatePicker.Library.Resource.Id.text2 = 2131427872;
			global::HijriDatePicker.Library.Resource.Id.textSpacerNoButtons = 2131427423;
			global::HijriDatePicker.Library.Resource.Id.time = 2131427864;
			global::HijriDatePicker.Library.Resource.Id.title = 2131427415;
			global::HijriDatePicker.Library.Resource.Id.title_template = 2131427428;
			global::HijriDatePicker.Library.Resource.Id.top = 2131427381;
			global::HijriDatePicker.Library.Resource.Id.topPanel = 2131427427;
			global::HijriDatePicker.Library.Resource.Id.up = 2131427337;
			global::HijriDatePicker.Library.Resource.Id.useLogo = 2131427364;
			global::HijriDatePicker.Library.Resource.Id.view_offset_helper = 2131427342;
			global::HijriDatePicker.Library.Resource.Id.withText = 2131427379;
			global::HijriDatePicker.Library.Resource.Id.wrap_content = 2131427371;
			global::HijriDatePicker.Library.Resource.Id.yearTextView = 2131427615;
			global::HijriDatePicker.Library.Resource.Integer.abc_config_activityDefaultDur = 2131361793;
			global::HijriDatePicker.Library.Resource.Integer.abc_config_activityShortDur = 2131361794;
			global::HijriDatePicker.Library.Resource.Integer.cancel_button_image_alpha = 2131361795;
			global::HijriDatePicker.Library.Resource.Integer.design_snackbar_text_max_lines = 2131361797;
			global::HijriDatePicker.Library.Resource.Integer.status_bar_notification_info_maxnum = 2131361796;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_bar_title_item = 2130903040;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_bar_up_container = 2130903041;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_bar_view_list_nav_layout = 2130903042;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_menu_item_layout = 2130903043;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_menu_layout = 2130903044;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_mode_bar = 2130903045;
			global::HijriDatePicker.Library.Resource.Layout.abc_action_mode_close_item_material = 2130903046;
			global::HijriDatePicker.Library.Resource.Layout.abc_activity_chooser_view = 2130903047;
			global::HijriDatePicker.Library.Resource.Layout.abc_activity_chooser_view_list_item = 2130903048;
			global::HijriDatePicker.Library.Resource.Layout.abc_alert_dialog_button_bar_material = 2130903049;
			global::HijriDatePicker.Library.Resource.Layout.abc_alert_dialog_material = 2130903050;
			global::HijriDatePicker.Library.Resource.Layout.abc_dialog_title_material = 2130903052;
			global::HijriDatePicker.Library.Resource.Layout.abc_expanded_menu_layout = 2130903053;
			global::HijriDatePicker.Library.Resource.Layout.abc_list_menu_item_checkbox = 2130903054;
			global::HijriDatePicker.Library.Resource.Layout.abc_list_menu_item_icon = 2130903055;
			global::HijriDatePicker.Library.Resource.Layout.abc_list_menu_item_layout = 2130903056;
			global::HijriDatePicker.Library.Resource.Layout.abc_list_menu_item_radio = 2130903057;
			global::HijriDatePicker.Library.Resource.Layout.abc_popup_menu_item_layout = 2130903059;
			global::HijriDatePicker.Library.Resource.Layout.abc_screen_content_include = 2130903060;
			global::HijriDatePicker.Library.Resource.Layout.abc_screen_simple = 2130903061;
			global::HijriDatePicker.Library.Resource.Layout.abc_screen_simple_overlay_action_mode = 2130903062;
			global::HijriDatePicker.Library.Resource.Layout.abc_screen_toolbar = 2130903063;
			global::HijriDatePicker.Library.Resource.Layout.abc_search_dropdown_item_icons_2line = 2130903064;
			global::HijriDatePicker.Library.Resource.Layout.abc_search_view = 2130903065;
			global::HijriDatePicker.Library.Resource.Layout.abc_select_dialog_material = 2130903066;
			global::HijriDatePicker.Library.Resource.Layout.design_layout_snackbar = 2130903085;
			global::HijriDatePicker.Library.Resource.Layout.design_layout_snackbar_include = 2130903086;
			global::HijriDatePicker.Library.Resource.Layout.design_layout_tab_icon = 2130903087;
			global::HijriDatePicker.Library.Resource.Layout.design_layout_tab_text = 2130903088;
			global::HijriDatePicker.Library.Resource.Layout.design_menu_item_action_area = 2130903089;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_item = 2130903090;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_item_header = 2130903091;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_item_separator = 2130903092;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_item_subheader = 2130903093;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_menu = 2130903094;
			global::HijriDatePicker.Library.Resource.Layout.design_navigation_menu_item = 2130903095;
			global::HijriDatePicker.Library.Resource.Layout.dialog_hijri_calendar = 2130903097;
			global::HijriDatePicker.Library.Resource.Layout.dialog_months = 2130903098;
			global::HijriDatePicker.Library.Resource.Layout.dialog_year = 2130903099;
			global::HijriDatePicker.Library.Resource.Layout.notification_media_action = 2130903135;
			global::HijriDatePicker.Library.Resource.Layout.notification_media_cancel_action = 2130903136;
			global::HijriDatePicker.Library.Resource.Layout.notification_template_big_media = 2130903137;
			global::HijriDatePicker.Library.Resource.Layout.notification_template_big_media_narrow = 2130903139;
			global::HijriDatePicker.Library.Resource.Layout.notification_template_media = 2130903144;
			global::HijriDatePicker.Library.Resource.Layout.notification_template_part_chronometer = 2130903146;
			global::HijriDatePicker.Library.Resource.Layout.notification_template_part_time = 2130903147;
			global::HijriDatePicker.Library.Resource.Layout.select_dialog_item_material = 2130903178;
			global::HijriDatePicker.Library.Resource.Layout.select_dialog_multichoice_material = 2130903179;
			global::HijriDatePicker.Library.Resource.Layout.select_dialog_singlechoice_material = 2130903180;
			global::HijriDatePicker.Library.Resource.Layout.support_simple_spinner_dropdown_item = 2130903183;
			global::HijriDatePicker.Library.Resource.String.April = 2131296350;
			global::HijriDatePicker.Library.Resource.String.August = 2131296354;
			global::HijriDatePicker.Library.Resource.String.December = 2131296358;
			global::HijriDatePicker.Library.Resource.String.February = 2131296348;
			global::HijriDatePicker.Library.Resource.String.January = 2131296347;
			global::HijriDatePicker.Library.Resource.String.July = 2131296353;
			global::HijriDatePicker.Library.Resource.String.June = 2131296352;
			global::HijriDatePicker.Library.Resource.String.March = 2131296349;
			global::HijriDatePicker.Library.Resource.String.May = 2131296351;
			global::HijriDatePicker.Library.Resource.String.November = 2131296357;
			global::HijriDatePicker.Library.Resource.String.October = 2131296356;
			global::HijriDatePicker.Library.Resource.String.September = 2131296355;
			global::HijriDatePicker.Library.Resource.String.abc_action_bar_home_description = 2131296289;
			global::HijriDatePicker.Library.Resource.String.abc_action_bar_home_description_format = 2131296290;
			global::HijriDatePicker.Library.Resource.String.abc_action_bar_home_subtitle_description_format = 2131296291;
			global::HijriDatePicker.Library.Resource.String.abc_action_bar_up_description = 2131296292;
			global::HijriDatePicker.Library.Resource.String.abc_action_menu_overflow_description = 2131296293;
			global::HijriDatePicker.Library.Resource.String.abc_action_mode_done = 2131296294;
			global::HijriDatePicker.Library.Resource.String.abc_activity_chooser_view_see_all = 2131296295;
			global::HijriDatePicker.Library.Resource.String.abc_activitychooserview_choose_application = 2131296296;
			global::HijriDatePicker.Library.Resource.String.abc_capital_off = 2131296297;
			global::HijriDatePicker.Library.Resource.String.abc_capital_on = 2131296298;
			global::HijriDatePicker.Library.Resource.String.abc_search_hint = 2131296299;
			global::HijriDatePicker.Library.Resource.String.abc_searchview_description_clear = 2131296300;
			global::HijriDatePicker.Library.Resource.String.abc_searchview_description_query = 2131296301;
			global::HijriDatePicker.Library.Resource.String.abc_searchview_description_search = 2131296302;
			global::HijriDatePicker.Library.Resource.String.abc_searchview_description_submit = 2131296303;
			global::HijriDatePicker.Library.Resource.String.abc_searchview_description_voice = 2131296304;
			global::HijriDatePicker.Library.Resource.String.abc_shareactionprovider_share_with = 2131296305;
			global::HijriDatePicker.Library.Resource.String.abc_shareactionprovider_share_with_application = 2131296306;
			global::HijriDatePicker.Library.Resource.String.abc_toolbar_collapse_description = 2131296307;
			global::HijriDatePicker.Library.Resource.String.appbar_scrolling_view_behavior = 2131296322;
			global::HijriDatePicker.Library.Resource.String.character_counter_pattern = 2131296324;
			global::HijriDatePicker.Library.Resource.String.dhu_alhijjah = 2131296343;
			global::HijriDatePicker.Library.Resource.String.dhu_alqadah = 2131296342;
			global::HijriDatePicker.Library.Resource.String.hijri_date_picker_cancel = 2131296345;
			global::HijriDatePicker.Library.Resource.String.hijri_date_picker_done = 2131296344;
			global::HijriDatePicker.Library.Resource.String.hijri_date_picker_year = 2131296346;
			global::HijriDatePicker.Library.Resource.String.jamada_i = 2131296336;
			global::HijriDatePicker.Library.Resource.String.jamada_ii = 2131296337;
			global::HijriDatePicker.Library.Resource.String.muharram = 2131296332;
			global::HijriDatePicker.Library.Resource.String.rabi_i = 2131296334;
			global::HijriDatePicker.Library.Resource.String.rabi_ii = 2131296335;
			global::HijriDatePicker.Library.Resource.String.rajab = 2131296338;
			global::HijriDatePicker.Library.Resource.String.ramadan = 2131296340;
			global::HijriDatePicker.Library.Resource.String.safar = 2131296333;
			global::HijriDatePicker.Library.Resource.String.shaban = 2131296339;
			global::HijriDatePicker.Library.Resource.String.shawal = 2131296341;
			global::HijriDatePicker.Library.Resource.String.status_bar_notification_info_overflow = 2131296309;
			global::HijriDatePicker.Library.Resource.Style.AlertDialog_AppCompat = 2131493027;
			global::HijriDatePicker.Library.Resource.Style.AlertDialog_AppCompat_Light = 2131493028;
			global::HijriDatePicker.Library.Resource.Style.Animation_AppCompat_Dialog = 2131493029;
			global::HijriDatePicker.Library.Resource.Style.Animation_AppCompat_DropDownUp = 2131493030;
			global::HijriDatePicker.Library.Resource.Style.Base_AlertDialog_AppCompat = 2131493031;
			global::HijriDatePicker.Library.Resource.Style.Base_AlertDialog_AppCompat_Light = 2131493032;
			global::HijriDatePicker.Library.Resource.Style.Base_Animation_AppCompat_Dialog = 2131493033;
			global::HijriDatePicker.Library.Resource.Style.Base_Animation_AppCompat_DropDownUp = 2131493034;
			global::HijriDatePicker.Library.Resource.Style.Base_DialogWindowTitle_AppCompat = 2131493035;
			global::HijriDatePicker.Library.Resource.Style.Base_DialogWindowTitleBackground_AppCompat = 2131493036;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat = 2131492931;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Body1 = 2131492932;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Body2 = 2131492933;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Button = 2131492907;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Caption = 2131492934;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Display1 = 2131492935;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Display2 = 2131492936;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Display3 = 2131492937;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Display4 = 2131492938;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Headline = 2131492939;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Inverse = 2131492879;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Large = 2131492940;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Large_Inverse = 2131492880;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131492941;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131492942;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Medium = 2131492943;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Medium_Inverse = 2131492881;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Menu = 2131492944;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_SearchResult = 2131493037;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131492945;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_SearchResult_Title = 2131492946;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Small = 2131492947;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Small_Inverse = 2131492882;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Subhead = 2131492948;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Subhead_Inverse = 2131492883;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Title = 2131492949;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Title_Inverse = 2131492884;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493016;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131492950;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131492951;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131492952;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131492953;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131492954;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131492955;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_Button = 2131492956;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131493017;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131493038;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131492958;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131492959;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_Switch = 2131492960;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131492961;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493039;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131492962;
			global::HijriDatePicker.Library.Resource.Style.Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131492963;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat = 2131492964;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_CompactMenu = 2131493040;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Dialog = 2131492885;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Dialog_Alert = 2131492886;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Dialog_FixedSize = 2131493041;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Dialog_MinWidth = 2131492887;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_DialogWhenLarge = 2131492869;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light = 2131492965;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_DarkActionBar = 2131493042;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_Dialog = 2131492888;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_Dialog_Alert = 2131492889;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131493043;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131492890;
			global::HijriDatePicker.Library.Resource.Style.Base_Theme_AppCompat_Light_DialogWhenLarge = 2131492870;
			global::HijriDatePicker.Library.Resource.Style.Base_ThemeOverlay_AppCompat = 2131493044;
			global::HijriDatePicker.Library.Resource.Style.Base_ThemeOverlay_AppCompat_ActionBar = 2131493045;
			global::HijriDatePicker.Library.Resource.Style.Base_ThemeOverlay_AppCompat_Dark = 2131493046;
			global::HijriDatePicker.Library.Resource.Style.Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131493047;
			global::HijriDatePicker.Library.Resource.Style.Base_ThemeOverlay_AppCompat_Light = 2131493048;
			global::HijriDatePicker.Library.Resource.Style.Base_V11_Theme_AppCompat_Dialog = 2131492893;
			global::HijriDatePicker.Library.Resource.Style.Base_V11_Theme_AppCompat_Light_Dialog = 2131492894;
			global::HijriDatePicker.Library.Resource.Style.Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131492903;
			global::HijriDatePicker.Library.Resource.Style.Base_V12_Widget_AppCompat_EditText = 2131492904;
			global::HijriDatePicker.Library.Resource.Style.Base_V21_Theme_AppCompat = 2131492966;
			global::HijriDatePicker.Library.Resource.Style.Base_V21_Theme_AppCompat_Dialog = 2131492967;
			global::HijriDatePicker.Library.Resource.Style.Base_V21_Theme_AppCompat_Light = 2131492968;
			global::HijriDatePicker.Library.Resource.Style.Base_V21_Theme_AppCompat_Light_Dialog = 2131492969;
			global::HijriDatePicker.Library.Resource.Style.Base_V22_Theme_AppCompat = 2131493014;
			global::HijriDatePicker.Library.Resource.Style.Base_V22_Theme_AppCompat_Light = 2131493015;
			global::HijriDatePicker.Library.Resource.Style.Base_V23_Theme_AppCompat = 2131493018;
			global::HijriDatePicker.Library.Resource.Style.Base_V23_Theme_AppCompat_Light = 2131493019;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Theme_AppCompat = 2131493049;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Theme_AppCompat_Dialog = 2131493050;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Theme_AppCompat_Light = 2131493051;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Theme_AppCompat_Light_Dialog = 2131493052;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131493054;
			global::HijriDatePicker.Library.Resource.Style.Base_V7_Widget_AppCompat_EditText = 2131493055;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionBar = 2131493056;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionBar_Solid = 2131493057;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionBar_TabBar = 2131493058;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionBar_TabText = 2131492971;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionBar_TabView = 2131492972;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionButton = 2131492973;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionButton_CloseMode = 2131492974;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionButton_Overflow = 2131492975;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActionMode = 2131493059;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ActivityChooserView = 2131493060;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_AutoCompleteTextView = 2131492905;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button = 2131492976;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button_Borderless = 2131492977;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button_Borderless_Colored = 2131492978;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493061;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button_Colored = 2131493020;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Button_Small = 2131492979;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ButtonBar = 2131492980;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131493062;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_CompoundButton_CheckBox = 2131492981;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_CompoundButton_RadioButton = 2131492982;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_CompoundButton_Switch = 2131493063;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_DrawerArrowToggle = 2131492868;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131493064;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_DropDownItem_Spinner = 2131492983;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_EditText = 2131492906;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ImageButton = 2131492984;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar = 2131493065;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar_Solid = 2131493066;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131493067;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar_TabText = 2131492985;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131492986;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_ActionBar_TabView = 2131492987;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_PopupMenu = 2131492988;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131492989;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ListPopupWindow = 2131492990;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ListView = 2131492991;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ListView_DropDown = 2131492992;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ListView_Menu = 2131492993;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_PopupMenu = 2131492994;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_PopupMenu_Overflow = 2131492995;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_PopupWindow = 2131493069;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ProgressBar = 2131492896;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_ProgressBar_Horizontal = 2131492897;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_RatingBar = 2131492996;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_SearchView = 2131493070;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_SearchView_ActionBar = 2131493071;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_SeekBar = 2131492997;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Spinner = 2131492998;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Spinner_Underlined = 2131492871;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_TextView_SpinnerItem = 2131492999;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Toolbar = 2131493073;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131493000;
			global::HijriDatePicker.Library.Resource.Style.Base_Widget_Design_TabLayout = 2131493223;
			global::HijriDatePicker.Library.Resource.Style.Platform_AppCompat = 2131492898;
			global::HijriDatePicker.Library.Resource.Style.Platform_AppCompat_Light = 2131492899;
			global::HijriDatePicker.Library.Resource.Style.Platform_ThemeOverlay_AppCompat = 2131493001;
			global::HijriDatePicker.Library.Resource.Style.Platform_ThemeOverlay_AppCompat_Dark = 2131493002;
			global::HijriDatePicker.Library.Resource.Style.Platform_ThemeOverlay_AppCompat_Light = 2131493003;
			global::HijriDatePicker.Library.Resource.Style.Platform_V11_AppCompat = 2131492900;
			global::HijriDatePicker.Library.Resource.Style.Platform_V11_AppCompat_Light = 2131492901;
			global::HijriDatePicker.Library.Resource.Style.Platform_V14_AppCompat = 2131492908;
			global::HijriDatePicker.Library.Resource.Style.Platform_V14_AppCompat_Light = 2131492909;
			global::HijriDatePicker.Library.Resource.Style.Platform_Widget_AppCompat_Spinner = 2131492902;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_DialogWindowTitle_AppCompat = 2131492917;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131492918;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131492919;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131492920;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131492921;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131492922;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_Search_DropDown = 2131492923;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131492924;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131492925;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131492926;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131492927;
			global::HijriDatePicker.Library.Resource.Style.RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131492928;
			global::HijriDatePicker.Library.Resource.Style.RtlUnderlay_Widget_AppCompat_ActionButton = 2131492929;
			global::HijriDatePicker.Library.Resource.Style.RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131492930;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat = 2131493074;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Body1 = 2131493075;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Body2 = 2131493076;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Button = 2131493077;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Caption = 2131493078;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Display1 = 2131493079;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Display2 = 2131493080;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Display3 = 2131493081;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Display4 = 2131493082;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Headline = 2131493083;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Inverse = 2131493084;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Large = 2131493085;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Large_Inverse = 2131493086;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131493087;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Light_SearchResult_Title = 2131493088;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131493089;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131493090;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Medium = 2131493091;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Medium_Inverse = 2131493092;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Menu = 2131493093;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_SearchResult_Subtitle = 2131493096;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_SearchResult_Title = 2131493097;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Small = 2131493098;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Small_Inverse = 2131493099;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Subhead = 2131493100;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Subhead_Inverse = 2131493101;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Title = 2131493102;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Title_Inverse = 2131493103;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493104;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131493105;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131493106;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Title = 2131493107;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131493108;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131493109;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131493110;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionMode_Title = 2131493111;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131493112;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_Button = 2131493113;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_Button_Inverse = 2131493116;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_DropDownItem = 2131493117;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131493119;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131493120;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_Switch = 2131493121;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131493122;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_CollapsingToolbar_Expanded = 2131493224;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Counter = 2131493225;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Counter_Overflow = 2131493226;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Error = 2131493227;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Hint = 2131493228;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Snackbar_Message = 2131493229;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Design_Tab = 2131493230;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_StatusBar_EventContent = 2131492912;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_StatusBar_EventContent_Info = 2131492913;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_StatusBar_EventContent_Line2 = 2131492914;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_StatusBar_EventContent_Time = 2131492915;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_StatusBar_EventContent_Title = 2131492916;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493123;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131493124;
			global::HijriDatePicker.Library.Resource.Style.TextAppearance_Widget_AppCompat_Toolbar_Title = 2131493125;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat = 2131493126;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_CompactMenu = 2131493127;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Dialog = 2131493128;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Dialog_Alert = 2131493129;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Dialog_MinWidth = 2131493130;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_DialogWhenLarge = 2131493131;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light = 2131493132;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_DarkActionBar = 2131493133;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_Dialog = 2131493134;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_Dialog_Alert = 2131493135;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_Dialog_MinWidth = 2131493136;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_DialogWhenLarge = 2131493137;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_Light_NoActionBar = 2131493138;
			global::HijriDatePicker.Library.Resource.Style.Theme_AppCompat_NoActionBar = 2131493139;
			global::HijriDatePicker.Library.Resource.Style.ThemeOverlay_AppCompat = 2131493140;
			global::HijriDatePicker.Library.Resource.Style.ThemeOverlay_AppCompat_ActionBar = 2131493141;
			global::HijriDatePicker.Library.Resource.Style.ThemeOverlay_AppCompat_Dark = 2131493142;
			global::HijriDatePicker.Library.Resource.Style.ThemeOverlay_AppCompat_Dark_ActionBar = 2131493143;
			global::HijriDatePicker.Library.Resource.Style.ThemeOverlay_AppCompat_Light = 2131493146;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionBar = 2131493147;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionBar_Solid = 2131493148;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionBar_TabBar = 2131493149;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionBar_TabText = 2131493150;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionBar_TabView = 2131493151;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionButton = 2131493152;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionButton_CloseMode = 2131493153;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionButton_Overflow = 2131493154;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActionMode = 2131493155;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ActivityChooserView = 2131493156;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_AutoCompleteTextView = 2131493157;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button = 2131493158;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button_Borderless = 2131493159;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button_Borderless_Colored = 2131493160;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493161;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button_Colored = 2131493162;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Button_Small = 2131493163;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ButtonBar = 2131493164;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ButtonBar_AlertDialog = 2131493165;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_CompoundButton_CheckBox = 2131493166;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_CompoundButton_RadioButton = 2131493167;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_CompoundButton_Switch = 2131493168;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_DrawerArrowToggle = 2131493169;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_DropDownItem_Spinner = 2131493170;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_EditText = 2131493171;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ImageButton = 2131493172;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar = 2131493173;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_Solid = 2131493174;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131493175;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabBar = 2131493176;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131493177;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabText = 2131493178;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131493179;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabView = 2131493180;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131493181;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionButton = 2131493182;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionButton_CloseMode = 2131493183;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionButton_Overflow = 2131493184;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActionMode_Inverse = 2131493185;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ActivityChooserView = 2131493186;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_AutoCompleteTextView = 2131493187;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_DropDownItem_Spinner = 2131493188;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ListPopupWindow = 2131493189;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_ListView_DropDown = 2131493190;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_PopupMenu = 2131493191;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_PopupMenu_Overflow = 2131493192;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_SearchView = 2131493193;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131493194;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ListPopupWindow = 2131493196;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ListView = 2131493197;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ListView_DropDown = 2131493198;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ListView_Menu = 2131493199;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_PopupMenu = 2131493200;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_PopupMenu_Overflow = 2131493201;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_PopupWindow = 2131493202;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ProgressBar = 2131493203;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_ProgressBar_Horizontal = 2131493204;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_RatingBar = 2131493205;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_SearchView = 2131493208;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_SearchView_ActionBar = 2131493209;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_SeekBar = 2131493210;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Spinner = 2131493212;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Spinner_DropDown = 2131493213;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Spinner_DropDown_ActionBar = 2131493214;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Spinner_Underlined = 2131493215;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_TextView_SpinnerItem = 2131493216;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Toolbar = 2131493217;
			global::HijriDatePicker.Library.Resource.Style.Widget_AppCompat_Toolbar_Button_Navigation = 2131493218;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_AppBarLayout = 2131493220;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_CollapsingToolbar = 2131493239;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_CoordinatorLayout = 2131493240;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_FloatingActionButton = 2131493241;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_NavigationView = 2131493242;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_ScrimInsetsFrameLayout = 2131493243;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_Snackbar = 2131493244;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_TabLayout = 2131493219;
			global::HijriDatePicker.Library.Resource.Style.Widget_Design_TextInputLayout = 2131493245;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar = global::CyreNia.Droid.Resource.Styleable.ActionBar;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_background = 10;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_backgroundSplit = 12;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_backgroundStacked = 11;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_contentInsetEnd = 21;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_contentInsetLeft = 22;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_contentInsetRight = 23;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_contentInsetStart = 20;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_customNavigationLayout = 13;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_displayOptions = 3;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_divider = 9;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_elevation = 26;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_height = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_hideOnContentScroll = 19;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_homeAsUpIndicator = 28;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_homeLayout = 14;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_icon = 7;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_indeterminateProgressStyle = 16;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_itemPadding = 18;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_logo = 8;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_navigationMode = 2;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_popupTheme = 27;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_progressBarPadding = 17;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_progressBarStyle = 15;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_subtitle = 4;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_subtitleTextStyle = 6;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_title = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBar_titleTextStyle = 5;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBarLayout = global::CyreNia.Droid.Resource.Styleable.ActionBarLayout;
			global::HijriDatePicker.Library.Resource.Styleable.ActionBarLayout_android_layout_gravity = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMenuItemView = global::CyreNia.Droid.Resource.Styleable.ActionMenuItemView;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMenuItemView_android_minWidth = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMenuView = global::CyreNia.Droid.Resource.Styleable.ActionMenuView;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode = global::CyreNia.Droid.Resource.Styleable.ActionMode;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_background = 3;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_backgroundSplit = 4;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_closeItemLayout = 5;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_height = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_subtitleTextStyle = 2;
			global::HijriDatePicker.Library.Resource.Styleable.ActionMode_titleTextStyle = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ActivityChooserView = global::CyreNia.Droid.Resource.Styleable.ActivityChooserView;
			global::HijriDatePicker.Library.Resource.Styleable.ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ActivityChooserView_initialActivityCount = 0;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog = global::CyreNia.Droid.Resource.Styleable.AlertDialog;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_android_layout = 0;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_buttonPanelSideLayout = 1;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_listItemLayout = 5;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_listLayout = 2;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_multiChoiceItemLayout = 3;
			global::HijriDatePicker.Library.Resource.Styleable.AlertDialog_singleChoiceItemLayout = 4;
			global::HijriDatePicker.Library.Resource.Styleable.AppBarLayout = global::CyreNia.Droid.Resource.Styleable.AppBarLayout;
			global::HijriDatePicker.Library.Resource.Styleable.AppBarLayout_android_background = 0;
			global::HijriDatePicker.Library.Resource.Styleable.AppBarLayout_elevation = 1;
			global::HijriDatePicker.Library.Resource.Styleable.AppBarLayout_expanded = 2;
			global::HijriDatePicker.Library.Resource.Styleable.AppCompatTextView = global::CyreNia.Droid.Resource.Styleable.AppCompatTextView;
			global::HijriDatePicker.Library.Resource.Styleable.AppCompatTextView_android_textAppearance = 0;
			global::HijriDatePicker.Library.Resource.Styleable.AppCompatTextView_textAllCaps = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ButtonBarLayout = global::CyreNia.Droid.Resource.Styleable.ButtonBarLayout;
			global::HijriDatePicker.Library.Resource.Styleable.ButtonBarLayout_allowStacking = 0;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout = global::CyreNia.Droid.Resource.Styleable.CollapsingToolbarLayout;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_collapsedTitleGravity = 13;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_collapsedTitleTextAppearance = 7;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_contentScrim = 8;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleGravity = 14;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleMargin = 1;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleMarginBottom = 5;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleMarginEnd = 4;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleMarginStart = 2;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleMarginTop = 3;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_expandedTitleTextAppearance = 6;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_statusBarScrim = 9;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_title = 0;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_titleEnabled = 15;
			global::HijriDatePicker.Library.Resource.Styleable.CollapsingToolbarLayout_toolbarId = 10;
			global::HijriDatePicker.Library.Resource.Styleable.CompoundButton = global::CyreNia.Droid.Resource.Styleable.CompoundButton;
			global::HijriDatePicker.Library.Resource.Styleable.CompoundButton_android_button = 0;
			global::HijriDatePicker.Library.Resource.Styleable.CompoundButton_buttonTint = 1;
			global::HijriDatePicker.Library.Resource.Styleable.CompoundButton_buttonTintMode = 2;
			global::HijriDatePicker.Library.Resource.Styleable.CoordinatorLayout = global::CyreNia.Droid.Resource.Styleable.CoordinatorLayout;
			global::HijriDatePicker.Library.Resource.Styleable.CoordinatorLayout_keylines = 0;
			global::HijriDatePicker.Library.Resource.Styleable.CoordinatorLayout_statusBarBackground = 1;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle = global::CyreNia.Droid.Resource.Styleable.DrawerArrowToggle;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_arrowHeadLength = 4;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_arrowShaftLength = 5;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_barLength = 6;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_color = 0;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_drawableSize = 2;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_gapBetweenBars = 3;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_spinBars = 1;
			global::HijriDatePicker.Library.Resource.Styleable.DrawerArrowToggle_thickness = 7;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton = global::CyreNia.Droid.Resource.Styleable.FloatingActionButton;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_backgroundTint = 1;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_backgroundTintMode = 2;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_borderWidth = 6;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_elevation = 0;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_fabSize = 4;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_pressedTranslationZ = 5;
			global::HijriDatePicker.Library.Resource.Styleable.FloatingActionButton_rippleColor = 3;
			global::HijriDatePicker.Library.Resource.Styleable.ForegroundLinearLayout = global::CyreNia.Droid.Resource.Styleable.ForegroundLinearLayout;
			global::HijriDatePicker.Library.Resource.Styleable.ForegroundLinearLayout_android_foreground = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ForegroundLinearLayout_android_foregroundGravity = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ForegroundLinearLayout_foregroundInsidePadding = 2;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat = global::CyreNia.Droid.Resource.Styleable.LinearLayoutCompat;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_android_baselineAligned = 2;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_android_gravity = 0;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_android_orientation = 1;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_android_weightSum = 4;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_divider = 5;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_dividerPadding = 8;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_measureWithLargestChild = 6;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_showDividers = 7;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_Layout = global::CyreNia.Droid.Resource.Styleable.LinearLayoutCompat_Layout;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_Layout_android_layout_gravity = 0;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_Layout_android_layout_height = 2;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_Layout_android_layout_weight = 3;
			global::HijriDatePicker.Library.Resource.Styleable.LinearLayoutCompat_Layout_android_layout_width = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ListPopupWindow = global::CyreNia.Droid.Resource.Styleable.ListPopupWindow;
			global::HijriDatePicker.Library.Resource.Styleable.ListPopupWindow_android_dropDownHorizontalOffset = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ListPopupWindow_android_dropDownVerticalOffset = 1;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup = global::CyreNia.Droid.Resource.Styleable.MenuGroup;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_checkableBehavior = 5;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_enabled = 0;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_id = 1;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_menuCategory = 3;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_orderInCategory = 4;
			global::HijriDatePicker.Library.Resource.Styleable.MenuGroup_android_visible = 2;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem = global::CyreNia.Droid.Resource.Styleable.MenuItem;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_actionLayout = 14;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_actionProviderClass = 16;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_actionViewClass = 15;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_alphabeticShortcut = 9;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_checkable = 11;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_checked = 3;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_enabled = 1;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_icon = 0;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_id = 2;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_menuCategory = 5;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_numericShortcut = 10;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_onClick = 12;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_orderInCategory = 6;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_title = 7;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_titleCondensed = 8;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_android_visible = 4;
			global::HijriDatePicker.Library.Resource.Styleable.MenuItem_showAsAction = 13;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView = global::CyreNia.Droid.Resource.Styleable.MenuView;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_headerBackground = 4;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_horizontalDivider = 2;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_itemBackground = 5;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_itemIconDisabledAlpha = 6;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_itemTextAppearance = 1;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_verticalDivider = 3;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_android_windowAnimationStyle = 0;
			global::HijriDatePicker.Library.Resource.Styleable.MenuView_preserveIconSpacing = 7;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView = global::CyreNia.Droid.Resource.Styleable.NavigationView;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_android_background = 0;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_android_fitsSystemWindows = 1;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_android_maxWidth = 2;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_elevation = 3;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_headerLayout = 9;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_itemBackground = 7;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_itemIconTint = 5;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_itemTextAppearance = 8;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_itemTextColor = 6;
			global::HijriDatePicker.Library.Resource.Styleable.NavigationView_menu = 4;
			global::HijriDatePicker.Library.Resource.Styleable.PopupWindow = global::CyreNia.Droid.Resource.Styleable.PopupWindow;
			global::HijriDatePicker.Library.Resource.Styleable.PopupWindow_android_popupBackground = 0;
			global::HijriDatePicker.Library.Resource.Styleable.PopupWindow_overlapAnchor = 2;
			global::HijriDatePicker.Library.Resource.Styleable.PopupWindowBackgroundState = global::CyreNia.Droid.Resource.Styleable.PopupWindowBackgroundState;
			global::HijriDatePicker.Library.Resource.Styleable.PopupWindowBackgroundState_state_above_anchor = 0;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView = global::CyreNia.Droid.Resource.Styleable.RecyclerView;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView_android_orientation = 0;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView_layoutManager = 2;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView_reverseLayout = 4;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView_spanCount = 3;
			global::HijriDatePicker.Library.Resource.Styleable.RecyclerView_stackFromEnd = 5;
			global::HijriDatePicker.Library.Resource.Styleable.ScrimInsetsFrameLayout = global::CyreNia.Droid.Resource.Styleable.ScrimInsetsFrameLayout;
			global::HijriDatePicker.Library.Resource.Styleable.ScrimInsetsFrameLayout_insetForeground = 0;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView = global::CyreNia.Droid.Resource.Styleable.SearchView;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_android_focusable = 0;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_android_imeOptions = 3;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_android_inputType = 2;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_android_maxWidth = 1;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_closeIcon = 8;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_commitIcon = 13;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_defaultQueryHint = 7;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_goIcon = 9;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_iconifiedByDefault = 5;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_layout = 4;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_queryBackground = 15;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_queryHint = 6;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_searchHintIcon = 11;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_searchIcon = 10;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_submitBackground = 16;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_suggestionRowLayout = 14;
			global::HijriDatePicker.Library.Resource.Styleable.SearchView_voiceIcon = 12;
			global::HijriDatePicker.Library.Resource.Styleable.SnackbarLayout = global::CyreNia.Droid.Resource.Styleable.SnackbarLayout;
			global::HijriDatePicker.Library.Resource.Styleable.SnackbarLayout_android_maxWidth = 0;
			global::HijriDatePicker.Library.Resource.Styleable.SnackbarLayout_elevation = 1;
			global::HijriDatePicker.Library.Resource.Styleable.SnackbarLayout_maxActionInlineWidth = 2;
			global::HijriDatePicker.Library.Resource.Styleable.Spinner = global::CyreNia.Droid.Resource.Styleable.Spinner;
			global::HijriDatePicker.Library.Resource.Styleable.Spinner_android_dropDownWidth = 3;
			global::HijriDatePicker.Library.Resource.Styleable.Spinner_android_popupBackground = 1;
			global::HijriDatePicker.Library.Resource.Styleable.Spinner_android_prompt = 2;
			global::HijriDatePicker.Library.Resource.Styleable.Spinner_popupTheme = 4;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat = global::CyreNia.Droid.Resource.Styleable.SwitchCompat;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_android_textOff = 1;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_android_textOn = 0;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_android_thumb = 2;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_showText = 13;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_splitTrack = 12;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_switchMinWidth = 10;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_switchPadding = 11;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_switchTextAppearance = 9;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_thumbTextPadding = 8;
			global::HijriDatePicker.Library.Resource.Styleable.SwitchCompat_track = 5;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout = global::CyreNia.Droid.Resource.Styleable.TabLayout;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabBackground = 3;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabContentStart = 2;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabGravity = 5;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabIndicatorColor = 0;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabIndicatorHeight = 1;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabMaxWidth = 7;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabMinWidth = 6;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabMode = 4;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabPadding = 15;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabPaddingBottom = 14;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabPaddingEnd = 13;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabPaddingStart = 11;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabPaddingTop = 12;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabSelectedTextColor = 10;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabTextAppearance = 8;
			global::HijriDatePicker.Library.Resource.Styleable.TabLayout_tabTextColor = 9;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance = global::CyreNia.Droid.Resource.Styleable.TextAppearance;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_shadowColor = 5;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_shadowDx = 6;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_shadowDy = 7;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_shadowRadius = 8;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_textColor = 3;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_textSize = 0;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_textStyle = 2;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_android_typeface = 1;
			global::HijriDatePicker.Library.Resource.Styleable.TextAppearance_textAllCaps = 9;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout = global::CyreNia.Droid.Resource.Styleable.TextInputLayout;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_android_hint = 1;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_android_textColorHint = 0;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_counterEnabled = 6;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_counterMaxLength = 7;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_counterOverflowTextAppearance = 9;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_counterTextAppearance = 8;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_errorEnabled = 4;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_errorTextAppearance = 5;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_hintAnimationEnabled = 10;
			global::HijriDatePicker.Library.Resource.Styleable.TextInputLayout_hintTextAppearance = 2;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar = global::CyreNia.Droid.Resource.Styleable.Toolbar;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_android_gravity = 0;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_android_minHeight = 1;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_collapseContentDescription = 23;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_collapseIcon = 22;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_contentInsetEnd = 6;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_contentInsetLeft = 7;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_contentInsetRight = 8;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_contentInsetStart = 5;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_logo = 4;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_logoDescription = 26;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_maxButtonHeight = 20;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_navigationContentDescription = 25;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_navigationIcon = 24;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_popupTheme = 11;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_subtitle = 3;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_subtitleTextAppearance = 13;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_subtitleTextColor = 28;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_title = 2;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleMarginBottom = 18;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleMarginEnd = 16;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleMarginStart = 15;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleMarginTop = 17;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleMargins = 19;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleTextAppearance = 12;
			global::HijriDatePicker.Library.Resource.Styleable.Toolbar_titleTextColor = 27;
			global::HijriDatePicker.Library.Resource.Styleable.View = global::CyreNia.Droid.Resource.Styleable.View;
			global::HijriDatePicker.Library.Resource.Styleable.View_android_focusable = 1;
			global::HijriDatePicker.Library.Resource.Styleable.View_android_theme = 0;
			global::HijriDatePicker.Library.Resource.Styleable.View_paddingEnd = 3;
			global::HijriDatePicker.Library.Resource.Styleable.View_paddingStart = 2;
			global::HijriDatePicker.Library.Resource.Styleable.View_theme = 4;
			global::HijriDatePicker.Library.Resource.Styleable.ViewBackgroundHelper = global::CyreNia.Droid.Resource.Styleable.ViewBackgroundHelper;
			global::HijriDatePicker.Library.Resource.Styleable.ViewBackgroundHelper_android_background = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ViewBackgroundHelper_backgroundTint = 1;
			global::HijriDatePicker.Library.Resource.Styleable.ViewBackgroundHelper_backgroundTintMode = 2;
			global::HijriDatePicker.Library.Resource.Styleable.ViewStubCompat = global::CyreNia.Droid.Resource.Styleable.ViewStubCompat;
			global::HijriDatePicker.Library.Resource.Styleable.ViewStubCompat_android_id = 0;
			global::HijriDatePicker.Library.Resource.Styleable.ViewStubCompat_android_inflatedId = 2;
			global::HijriDatePicker.Library.Resource.Styleable.ViewStubCompat_android_layout = 1;
			global::PCLStorage.Resource.String.ApplicationName = 2131296331;
			global::PCLStorage.Resource.String.Hello = 2131296330;
		}
		
		public partial class Styleable
		{
			
			public static int[] ActionBar;
			
			public static int[] ActionBarLayout;
			
			public static int[] ActionMenuItemView;
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode;
			
			public static int[] ActivityChooserView;
			
			public static int[] AlertDialog;
			
			public static int[] AppBarLayout;
			
			public static int[] AppBarLayoutStates;
			
			public static int[] AppBarLayout_Layout;
			
			public static int[] AppCompatImageView;
			
			public static int[] AppCompatSeekBar;
			
			public static int[] AppCompatTextHelper;
			
			public static int[] AppCompatTextView;
			
			public static int[] AppCompatTheme;
			
			public static int[] BottomNavigationView;
			
			public static int[] BottomSheetBehavior_Layout;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] CirclePageIndicator;
			
			public static int[] CollapsingToolbarLayout;
			
			public static int[] CollapsingToolbarLayout_Layout;
			
			public static int[] ColorStateListItem;
			
			public static int[] CompoundButton;
			
			public static int[] CoordinatorLayout;
			
			public static int[] CoordinatorLayout_Layout;
			
			public static int[] CustomFonts;
			
			public static int[] DesignTheme;
			
			public static int[] DrawerArrowToggle;
			
			public static int[] FloatingActionButton;
			
			public static int[] FloatingActionButton_Behavior_Layout;
			
			public static int[] ForegroundLinearLayout;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] LoadingImageView;
			
			public static int[] MapAttrs;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] ProgressWheel;
			
			public static int[] RecycleListView;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollingViewBehavior_Layout;
			
			public static int[] SearchView;
			
			public static int[] SignInButton;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] SwitchCompat;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputLayout;
			
			public static int[] Toolbar;
			
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewPagerIndicator;
			
			public static int[] ViewStubCompat;
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
			
			public const int fontPath = 2130772329;
		}
		
		public partial class Color
		{
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
			
			public const int attachmenttextview = 2131165328;
			
			public const int colorAccent = 2131165329;
			
			public const int darkTextColor = 2131165330;
			
			public const int grayColor = 2131165331;
			
			public const int Grey = 2131165332;
			
			public const int mainColor = 2131165333;
			
			public const int notesandcoverTextColor = 2131165334;
			
			public const int Red = 2131165335;
		}
		
		public partial class Drawable
		{
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
			
			public const int arrow_down = 2130837759;
			
			public const int arrow_left = 2130837760;
			
			public const int arrow_up = 2130837761;
			
			public const int AttachIcon = 2130837762;
			
			public const int button_background_highlite = 2130837763;
			
			public const int cardle_left = 2130837764;
			
			public const int cardle_right = 2130837765;
			
			public const int checked_green = 2130837766;
			
			public const int edittext_background_survey = 2130837767;
			
			public const int edittext_border = 2130837768;
			
			public const int edittext_border_red = 2130837769;
			
			public const int filter_selected_item = 2130837770;
			
			public const int home_card_background = 2130837771;
			
			public const int ic_collapse = 2130837772;
			
			public const int ic_expand = 2130837773;
			
			public const int ic_profile_Pulldown = 2130837774;
			
			public const int ic_profile_pullup = 2130837775;
			
			public const int icon = 2130837776;
			
			public const int icon22 = 2130837777;
			
			public const int jobDetailsFavIcon = 2130837778;
			
			public const int jobDetailsFavIconUnSelect = 2130837779;
			
			public const int JobsDetailsArrowDown = 2130837780;
			
			public const int JobsDetailsArrowUp = 2130837781;
			
			public const int polygone = 2130837782;
			
			public const int primary_colour_shape_disabled = 2130837783;
			
			public const int progress_bar_wave_horizontal = 2130837784;
			
			public const int roundedbutton_bkg_blue = 2130837785;
			
			public const int roundedbutton_bkg_gray = 2130837786;
			
			public const int roundgray_background = 2130837787;
			
			public const int roundgreen_background = 2130837788;
			
			public const int square = 2130837789;
		}
		
		public partial class Id
		{
			
			public const int annoucement_description = 2131428110;
			
			public const int Annoucement_image = 2131428111;
			
			public const int annoucement_title = 2131428112;
			
			public const int announcerTextView = 2131428113;
			
			public const int application_card_posteddate_title = 2131428114;
			
			public const int application_cover_coverletterTitleTextView = 2131428115;
			
			public const int application_coverletter_file_ContentTextView = 2131428116;
			
			public const int application_post_readmore_textView = 2131428117;
			
			public const int apply_back_img = 2131428118;
			
			public const int back_button = 2131428119;
			
			public const int back_image_view = 2131428120;
			
			public const int backImageView = 2131428121;
			
			public const int btn_BackFromAnnoucement = 2131428122;
			
			public const int cancelButton = 2131428123;
			
			public const int cardview_appliedjob_ApplicationStatusTextView = 2131428124;
			
			public const int cardview_appliedjob_ApplicationStatusTextView_info = 2131428125;
			
			public const int cardview_appliedjob_CompanyDetailsTextView = 2131428126;
			
			public const int cardview_appliedjob_CompanyDetailsTextView_info = 2131428127;
			
			public const int cardview_appliedjob_LocationTextView = 2131428128;
			
			public const int cardview_appliedjob_LocationTextView_info = 2131428129;
			
			public const int cardview_appliedjob_LogoImage = 2131428130;
			
			public const int cardview_appliedjob_StatusTextView = 2131428131;
			
			public const int cardview_appliedjob_StatusTextView_info = 2131428132;
			
			public const int cardview_appliedjob_TitleTextView = 2131428133;
			
			public const int cardview_match_ProgressBar = 2131428134;
			
			public const int cardview_match_ProgressbarTextView = 2131428135;
			
			public const int cardview_matchedjob_ApplicationStatusTextView = 2131428136;
			
			public const int cardview_matchedjob_CityTextView = 2131428137;
			
			public const int cardview_matchedjob_DateTextView = 2131428138;
			
			public const int cardview_matchedjob_ProcessTextView = 2131428139;
			
			public const int cardview_matchedjob_ProgressBar = 2131428140;
			
			public const int cardview_matchedjob_TitleTextView = 2131428141;
			
			public const int cardview_program_imageview = 2131428142;
			
			public const int cardview_program_titleTextview = 2131428143;
			
			public const int cardview_watchListjob_CompanyTextView = 2131428144;
			
			public const int carouselIndicator = 2131428145;
			
			public const int carouselViewpager = 2131428146;
			
			public const int complaint_back = 2131428147;
			
			public const int complaint_Header = 2131428148;
			
			public const int contact_back = 2131428149;
			
			public const int contact_emailView = 2131428150;
			
			public const int contact_phonetextView = 2131428151;
			
			public const int contentLayout = 2131428152;
			
			public const int descriptionTextView = 2131428153;
			
			public const int drawerLayout = 2131428154;
			
			public const int empty_viewMatched = 2131428155;
			
			public const int empty_viewWatched = 2131428156;
			
			public const int et_search = 2131428157;
			
			public const int et_search_location = 2131428158;
			
			public const int eye = 2131428159;
			
			public const int FavoritesCardrecyclerView = 2131428160;
			
			public const int filter_Bachelor_tv_id = 2131428161;
			
			public const int filter_backButton = 2131428162;
			
			public const int filter_Doctoral_tv_id = 2131428163;
			
			public const int filter_education_heading_tv = 2131428164;
			
			public const int filter_Elementary_tv_id = 2131428165;
			
			public const int filter_gender_tv_id = 2131428166;
			
			public const int filter_genderAny_tv_id = 2131428167;
			
			public const int filter_genderFemale_tv_id = 2131428168;
			
			public const int filter_genderMale_tv_id = 2131428169;
			
			public const int filter_HighSchool_tv_id = 2131428170;
			
			public const int filter_job_type_tv_id = 2131428171;
			
			public const int filter_jobContract_tv_id = 2131428172;
			
			public const int filter_jobInternship_tv_id = 2131428173;
			
			public const int filter_jobMiniJobs_tv_id = 2131428174;
			
			public const int filter_jobpermanent_tv_id = 2131428175;
			
			public const int filter_jobSummer_tv_id = 2131428176;
			
			public const int filter_LessThanElementary_tv_id = 2131428177;
			
			public const int filter_Master_tv_id = 2131428178;
			
			public const int filter_myPostsBtn = 2131428179;
			
			public const int filter_salary_tv_id = 2131428180;
			
			public const int filter_salaryMaxValue_tv = 2131428181;
			
			public const int filter_salaryMinValue_tv = 2131428182;
			
			public const int filter_SalaryRange_seekBar = 2131428183;
			
			public const int filter_SalaryRange_subheader_tv = 2131428184;
			
			public const int filter_shift_day_tv_id = 2131428185;
			
			public const int filter_shift_night_tv_id = 2131428186;
			
			public const int filter_shift_twoshift_tv_id = 2131428187;
			
			public const int filter_shiftType_tv_id = 2131428188;
			
			public const int filter_specialization_tv_id = 2131428189;
			
			public const int filter_Specilization_Agriculture_tv_id = 2131428190;
			
			public const int filter_Specilization_ArtsHumanities_tv_id = 2131428191;
			
			public const int filter_Specilization_BusinessAdmin_tv_id = 2131428192;
			
			public const int filter_Specilization_Education_tv_id = 2131428193;
			
			public const int filter_Specilization_Engineering_tv_id = 2131428194;
			
			public const int filter_Specilization_Generic_tv_id = 2131428195;
			
			public const int filter_Specilization_HealthWelfare_tv_id = 2131428196;
			
			public const int filter_Specilization_ICT_tv_id = 2131428197;
			
			public const int filter_Specilization_NaturalSciences_tv_id = 2131428198;
			
			public const int filter_Specilization_SocialSciences_tv_id = 2131428199;
			
			public const int filter_startdate_title_tv = 2131428200;
			
			public const int filter_startdateval_tv = 2131428201;
			
			public const int filter_teleWorking_tv_id = 2131428202;
			
			public const int filter_teleWorkingNo_tv_id = 2131428203;
			
			public const int filter_teleWorkingYes_tv_id = 2131428204;
			
			public const int filter_workType_tv_id = 2131428205;
			
			public const int filter_workTypefulltime_tv_id = 2131428206;
			
			public const int filter_workTypeparttime_tv_id = 2131428207;
			
			public const int filteratraviiing_tv_id = 2131428208;
			
			public const int fragment0circle = 2131428209;
			
			public const int fragment1circle = 2131428210;
			
			public const int guest_search_button = 2131428211;
			
			public const int guest_search_keyword_EditText = 2131428212;
			
			public const int guest_search_location_EditText = 2131428213;
			
			public const int guest_search_sign_in_TextView = 2131428214;
			
			public const int guestsearch_description_TextView = 2131428215;
			
			public const int guestsearch_drawerLayout = 2131428216;
			
			public const int guestsearch_hamburger_icon = 2131428217;
			
			public const int guestsearch_navigationView = 2131428218;
			
			public const int hamburger = 2131428219;
			
			public const int image_back_scearch_main = 2131428220;
			
			public const int image_filter_searchMain = 2131428221;
			
			public const int imageView = 2131428222;
			
			public const int inputOtp = 2131428223;
			
			public const int jobCompanyDetailsTextView = 2131428224;
			
			public const int jobdetails_about_AppliedDate_value = 2131428225;
			
			public const int jobdetails_about_DesiredStart_value = 2131428226;
			
			public const int jobdetails_about_Experience_value = 2131428227;
			
			public const int jobdetails_about_FilledPosition_value = 2131428228;
			
			public const int jobdetails_about_job_id_value = 2131428229;
			
			public const int jobdetails_about_jobstatus_value = 2131428230;
			
			public const int jobdetails_about_jobtype_value = 2131428231;
			
			public const int jobdetails_about_occupation_value = 2131428232;
			
			public const int jobdetails_about_OpenPosition_value = 2131428233;
			
			public const int jobdetails_about_Sector_value = 2131428234;
			
			public const int jobdetails_backButton = 2131428235;
			
			public const int jobdetails_benefits_BonusAvailability_title = 2131428236;
			
			public const int jobdetails_benefits_BonusAvailability_value = 2131428237;
			
			public const int jobdetails_benefits_OtherBenefits1_title = 2131428238;
			
			public const int jobdetails_benefits_OtherBenefits1_value = 2131428239;
			
			public const int jobdetails_benefits_OtherBenefits_title = 2131428240;
			
			public const int jobdetails_benefits_OtherBenefits_value = 2131428241;
			
			public const int jobdetails_benefits_SalaryFrom_title = 2131428242;
			
			public const int jobdetails_benefits_SalaryFrom_value = 2131428243;
			
			public const int jobdetails_benefits_SalaryTo_title = 2131428244;
			
			public const int jobdetails_benefits_SalaryTo_value = 2131428245;
			
			public const int jobdetails_cardview_abouts_detailsLinearLayout = 2131428246;
			
			public const int jobdetails_cardview_attachment_headingLayout = 2131428247;
			
			public const int jobdetails_cardview_benefits_detailsLinearLayout_SalaryFrom_Layout = 2131428248;
			
			public const int jobdetails_cardview_benefits_detailsLinearLayout_SalaryTo_Layout = 2131428249;
			
			public const int jobdetails_cardview_job_Description_TextView = 2131428250;
			
			public const int jobdetails_contact_email_value = 2131428251;
			
			public const int jobdetails_contact_location_value = 2131428252;
			
			public const int jobdetails_contact_name_value = 2131428253;
			
			public const int jobdetails_description_text = 2131428254;
			
			public const int jobdetails_job_company_text = 2131428255;
			
			public const int jobdetails_job_location_text = 2131428256;
			
			public const int jobdetails_job_location_title = 2131428257;
			
			public const int jobdetails_job_posted_date = 2131428258;
			
			public const int jobdetails_job_title_text = 2131428259;
			
			public const int jobdetails_location_address_title = 2131428260;
			
			public const int jobdetails_location_address_value = 2131428261;
			
			public const int jobdetails_location_footer = 2131428262;
			
			public const int jobdetails_location_mobility_title = 2131428263;
			
			public const int jobdetails_location_mobility_value = 2131428264;
			
			public const int jobdetails_location_shiftType_title = 2131428265;
			
			public const int jobdetails_location_shiftType_value = 2131428266;
			
			public const int jobdetails_location_teleworking_title = 2131428267;
			
			public const int jobdetails_location_teleworking_value = 2131428268;
			
			public const int jobdetails_location_workTime_title = 2131428269;
			
			public const int jobdetails_location_workTime_value = 2131428270;
			
			public const int jobdetails_method_Requirement_title = 2131428271;
			
			public const int jobdetails_method_Requirement_value = 2131428272;
			
			public const int jobdetails_method_SurveyLink_title = 2131428273;
			
			public const int jobdetails_method_SurveyLink_value = 2131428274;
			
			public const int jobdetails_qualifications_Education_title = 2131428275;
			
			public const int jobdetails_qualifications_Education_value = 2131428276;
			
			public const int jobdetails_qualifications_header = 2131428277;
			
			public const int jobdetails_qualifications_specialisation_title = 2131428278;
			
			public const int jobdetails_qualifications_specialisation_value = 2131428279;
			
			public const int jobdetails_work_location_map = 2131428280;
			
			public const int jobdetailsAttachmentsDetailsLinearLayout = 2131428281;
			
			public const int jobdetailsCardviewAboutArrowImageView = 2131428282;
			
			public const int jobdetailsCardviewAttachmentsArrowImageView = 2131428283;
			
			public const int jobdetailsCardviewDescriptionArrowImageView = 2131428284;
			
			public const int jobdetailsCardviewLocationArrowImageView = 2131428285;
			
			public const int jobsListRecyclerView = 2131428286;
			
			public const int jobsMatchRecyclerView = 2131428287;
			
			public const int jobTitleTextView = 2131428288;
			
			public const int loadingLayout = 2131428289;
			
			public const int location_titleTextView = 2131428290;
			
			public const int locationTextView = 2131428291;
			
			public const int mainMenuContactUs = 2131428292;
			
			public const int mainMenuHome = 2131428293;
			
			public const int mainMenuJobs = 2131428294;
			
			public const int mainMenuLogout = 2131428295;
			
			public const int mainMenuProfile = 2131428296;
			
			public const int mainMenuPrograms = 2131428297;
			
			public const int mainMenuSettings = 2131428298;
			
			public const int mainSearchView = 2131428299;
			
			public const int mapFragmentContainer = 2131428300;
			
			public const int menuContactUs = 2131428301;
			
			public const int menuHome = 2131428302;
			
			public const int menuJobSearch = 2131428303;
			
			public const int menuLogout = 2131428304;
			
			public const int menuProfile = 2131428305;
			
			public const int menuPrograms = 2131428306;
			
			public const int menuSetting = 2131428307;
			
			public const int navigationView = 2131428313;
			
			public const int otp_time_CountDown = 2131428314;
			
			public const int otpEditText = 2131428315;
			
			public const int phoneMessage = 2131428316;
			
			public const int popup_job_details = 2131428317;
			
			public const int popup_remove_watchlist = 2131428318;
			
			public const int postedDateTextView = 2131428319;
			
			public const int postedDateTitleTextView = 2131428320;
			
			public const int profile_arrow_education_id = 2131428321;
			
			public const int profile_back_iv = 2131428322;
			
			public const int profile_education_details = 2131428323;
			
			public const int profile_Employment_education = 2131428324;
			
			public const int profile_Employment_Preference = 2131428325;
			
			public const int profile_experience = 2131428326;
			
			public const int profile_experience_details = 2131428327;
			
			public const int profile_group_collapsebutton = 2131428328;
			
			public const int profile_group_progress_bar = 2131428329;
			
			public const int profile_licenses = 2131428330;
			
			public const int profile_licenses_details = 2131428331;
			
			public const int profile_personal_info = 2131428332;
			
			public const int profile_personal_info_arrow = 2131428333;
			
			public const int profile_personal_info_details = 2131428334;
			
			public const int profile_preference_arrow = 2131428335;
			
			public const int profile_preference_details = 2131428336;
			
			public const int profile_reference_details = 2131428337;
			
			public const int profile_references = 2131428338;
			
			public const int profile_skills = 2131428339;
			
			public const int profile_skills_details = 2131428340;
			
			public const int profile_titles = 2131428341;
			
			public const int profile_training = 2131428342;
			
			public const int profile_training_details = 2131428343;
			
			public const int program_backImageView = 2131428344;
			
			public const int program_cardview_benefit_first_salary = 2131428345;
			
			public const int program_cardview_calculator_description = 2131428346;
			
			public const int program_cardview_calculator_textview_1 = 2131428347;
			
			public const int program_cardview_calculator_textview_2 = 2131428348;
			
			public const int program_cardview_calculator_textview_3 = 2131428349;
			
			public const int Program_descriptionTextView = 2131428350;
			
			public const int program_descriptionTitleTextView = 2131428351;
			
			public const int program_obligationTextView = 2131428352;
			
			public const int Program_registerTextView = 2131428353;
			
			public const int program_registerTitleTextView = 2131428354;
			
			public const int program_requirementsTitleTextView = 2131428355;
			
			public const int program_subtitleTextView = 2131428356;
			
			public const int program_terms_Description = 2131428357;
			
			public const int program_terms_subTitle = 2131428358;
			
			public const int program_titleTextView = 2131428359;
			
			public const int Program_whoCanBenefitTextView = 2131428360;
			
			public const int Program_whyTextView = 2131428361;
			
			public const int program_whyTitleTextView = 2131428362;
			
			public const int programLayout = 2131428363;
			
			public const int programsimageView = 2131428364;
			
			public const int programstitleTextView = 2131428365;
			
			public const int public_search_close_id = 2131428366;
			
			public const int questionary_titleTextView = 2131428367;
			
			public const int radioMail = 2131428368;
			
			public const int radioSMS = 2131428369;
			
			public const int recyclerView = 2131428370;
			
			public const int resendButton = 2131428371;
			
			public const int resetButton = 2131428372;
			
			public const int salarylayout = 2131428373;
			
			public const int search_job_recyclerView = 2131428374;
			
			public const int searchView = 2131428375;
			
			public const int settings_language_linearlayout = 2131428376;
			
			public const int settings_log_in_button = 2131428377;
			
			public const int settings_log_out_button = 2131428378;
			
			public const int settings_title_TextView = 2131428379;
			
			public const int settings_value_TextView = 2131428380;
			
			public const int side_avenue_activity = 2131428381;
			
			public const int side_menu_home = 2131428382;
			
			public const int side_menu_new_activity = 2131428383;
			
			public const int side_menu_searchforjobs = 2131428384;
			
			public const int side_menu_sign_in = 2131428385;
			
			public const int side_ouraccomplishments = 2131428386;
			
			public const int signin_Password = 2131428387;
			
			public const int signin_passwordHeaderTextView = 2131428388;
			
			public const int signin_titleTextView = 2131428389;
			
			public const int signin_userName = 2131428390;
			
			public const int signin_usernameHeaderTextView = 2131428391;
			
			public const int signInButton = 2131428392;
			
			public const int signUpbutton = 2131428393;
			
			public const int skipTextView = 2131428394;
			
			public const int subTitleTextView = 2131428395;
			
			public const int tabLayout = 2131428396;
			
			public const int terms_infoDescriptionTextView = 2131428397;
			
			public const int terms_infoTextView = 2131428398;
			
			public const int terms_subTitle = 2131428399;
			
			public const int terms_termsDescriptionTextView = 2131428400;
			
			public const int terms_termsTextView = 2131428401;
			
			public const int terms_welcomeTextView = 2131428402;
			
			public const int textView = 2131428403;
			
			public const int timeSubtitleTextView = 2131428404;
			
			public const int title_place_searchmain = 2131428405;
			
			public const int titleTextView = 2131428406;
			
			public const int travellingfiftypercent_tv = 2131428407;
			
			public const int travellinghundredpercent_tv = 2131428408;
			
			public const int travellingseventyfivepercent_tv = 2131428409;
			
			public const int travellingtwentyfivepercent_tv = 2131428410;
			
			public const int travellingzeropercent_tv = 2131428411;
			
			public const int usernametextview = 2131428412;
			
			public const int viewPager = 2131428413;
			
			public const int viewpager = 2131428414;
		}
		
		public partial class Layout
		{
			
			public const int About = 2130903185;
			
			public const int activity_forgot_password = 2130903186;
			
			public const int activity_forgot_password_1 = 2130903187;
			
			public const int activity_intro = 2130903188;
			
			public const int activity_profile = 2130903189;
			
			public const int activity_searchMain = 2130903190;
			
			public const int AnnouncementCarouselItem = 2130903191;
			
			public const int AnnouncementItem = 2130903192;
			
			public const int ApplicationPost = 2130903193;
			
			public const int ApplyProgram = 2130903194;
			
			public const int cardactivity_complaints = 2130903195;
			
			public const int cardactivity_contact = 2130903196;
			
			public const int cardview_appliedjobs = 2130903197;
			
			public const int cardview_complaints = 2130903198;
			
			public const int cardview_program = 2130903199;
			
			public const int cardview_watchlist = 2130903200;
			
			public const int FilterTwo = 2130903201;
			
			public const int fragment_intro0 = 2130903202;
			
			public const int fragment_intro1 = 2130903203;
			
			public const int JobsFragmentMatched = 2130903204;
			
			public const int JobsFragmentWatchList = 2130903205;
			
			public const int jobsMain = 2130903206;
			
			public const int jobsSearchResults = 2130903207;
			
			public const int main_fragment_announcements = 2130903208;
			
			public const int main_fragment_jobs = 2130903209;
			
			public const int main_fragment_programs = 2130903210;
			
			public const int maintenance = 2130903211;
			
			public const int Mobile_Number = 2130903212;
			
			public const int Otp = 2130903213;
			
			public const int popup_language_layout = 2130903214;
			
			public const int QuestionaryLayout = 2130903215;
			
			public const int SearchGuestLayout = 2130903216;
			
			public const int SettingsLayout = 2130903217;
		}
		
		public partial class Menu
		{
			
			public const int items_menu = 2131689476;
			
			public const int job_post_long_click_popup = 2131689477;
			
			public const int nav_jobs_menu = 2131689478;
		}
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
			
			public const int AlertDialog = 2131493246;
			
			public const int AlertDialogTheme = 2131493247;
			
			public const int ButtonTextStyle = 2131493248;
			
			public const int ButtonTextStyle_1 = 2131493249;
			
			public const int DialogStyle = 2131493250;
			
			public const int FormFieldTextStyle = 2131493251;
			
			public const int InputMultiLineTextStyle = 2131493252;
			
			public const int JobPostPopupMenuStyle = 2131493253;
			
			public const int LabelTextStyle = 2131493254;
			
			public const int MyAlertDialogStyle = 2131493255;
			
			public const int MyAlertDialogTheme = 2131493256;
			
			public const int MyMaterialTheme = 2131493257;
			
			public const int MyTheme_Dialog_Alert = 2131493258;
			
			public const int PopupMenuWithoutOverlayStyle = 2131493259;
			
			public const int ThemeDialogSuccess = 2131493260;
		}
	}
}
