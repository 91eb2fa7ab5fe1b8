#pragma warning disable 1591

namespace Welbeza.Mobile.ORD.UI.MonoDroid
{
	public partial class Resource
	{
		
		public class Styleable
		{
			
			public static int[] ActionBar = new int[] {
					2130771992,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772075};

			public const int ActionBar_background = 10;

			public const int ActionBar_backgroundSplit = 12;

			public const int ActionBar_backgroundStacked = 11;

			public const int ActionBar_contentInsetEnd = 21;

			public const int ActionBar_contentInsetLeft = 22;

			public const int ActionBar_contentInsetRight = 23;

			public const int ActionBar_contentInsetStart = 20;

			public const int ActionBar_customNavigationLayout = 13;

			public const int ActionBar_displayOptions = 3;

			public const int ActionBar_divider = 9;

			public const int ActionBar_elevation = 24;

			public const int ActionBar_height = 0;

			public const int ActionBar_hideOnContentScroll = 19;

			public const int ActionBar_homeAsUpIndicator = 26;

			public const int ActionBar_homeLayout = 14;

			public const int ActionBar_icon = 7;

			public const int ActionBar_indeterminateProgressStyle = 16;

			public const int ActionBar_itemPadding = 18;

			public const int ActionBar_logo = 8;

			public const int ActionBar_navigationMode = 2;

			public const int ActionBar_popupTheme = 25;

			public const int ActionBar_progressBarPadding = 17;

			public const int ActionBar_progressBarStyle = 15;

			public const int ActionBar_subtitle = 4;

			public const int ActionBar_subtitleTextStyle = 6;

			public const int ActionBar_title = 1;

			public const int ActionBar_titleTextStyle = 5;

			public static int[] ActionBarLayout = new int[] {
					16842931};

			public const int ActionBarLayout_android_layout_gravity = 0;

			public static int[] ActionMenuItemView = new int[] {
					16843071};

			public const int ActionMenuItemView_android_minWidth = 0;

			public static int[] ActionMenuView;

			public static int[] ActionMode = new int[] {
					2130771992,
					2130771998,
					2130771999,
					2130772003,
					2130772005,
					2130772019};

			public const int ActionMode_background = 3;

			public const int ActionMode_backgroundSplit = 4;

			public const int ActionMode_closeItemLayout = 5;

			public const int ActionMode_height = 0;

			public const int ActionMode_subtitleTextStyle = 2;

			public const int ActionMode_titleTextStyle = 1;

			public static int[] ActivityChooserView = new int[] {
					2130772020,
					2130772021};

			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;

			public const int ActivityChooserView_initialActivityCount = 0;

			public static int[] AlertDialog = new int[] {
					16842994,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026};

			public const int AlertDialog_android_layout = 0;

			public const int AlertDialog_buttonPanelSideLayout = 1;

			public const int AlertDialog_listItemLayout = 5;

			public const int AlertDialog_listLayout = 2;

			public const int AlertDialog_multiChoiceItemLayout = 3;

			public const int AlertDialog_singleChoiceItemLayout = 4;

			public static int[] AppCompatImageView = new int[] {
					16843033,
					2130772027};

			public const int AppCompatImageView_android_src = 0;

			public const int AppCompatImageView_srcCompat = 1;

			public static int[] AppCompatTextView = new int[] {
					16842804,
					2130772028};

			public const int AppCompatTextView_android_textAppearance = 0;

			public const int AppCompatTextView_textAllCaps = 1;

			public static int[] AppCompatTheme = new int[] {
					16842839,
					16842926,
					2130772029,
					2130772030,
					2130772031,
					2130772032,
					2130772033,
					2130772034,
					2130772035,
					2130772036,
					2130772037,
					2130772038,
					2130772039,
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049,
					2130772050,
					2130772051,
					2130772052,
					2130772053,
					2130772054,
					2130772055,
					2130772056,
					2130772057,
					2130772058,
					2130772059,
					2130772060,
					2130772061,
					2130772062,
					2130772063,
					2130772064,
					2130772065,
					2130772066,
					2130772067,
					2130772068,
					2130772069,
					2130772070,
					2130772071,
					2130772072,
					2130772073,
					2130772074,
					2130772075,
					2130772076,
					2130772077,
					2130772078,
					2130772079,
					2130772080,
					2130772081,
					2130772082,
					2130772083,
					2130772084,
					2130772085,
					2130772086,
					2130772087,
					2130772088,
					2130772089,
					2130772090,
					2130772091,
					2130772092,
					2130772093,
					2130772094,
					2130772095,
					2130772096,
					2130772097,
					2130772098,
					2130772099,
					2130772100,
					2130772101,
					2130772102,
					2130772103,
					2130772104,
					2130772105,
					2130772106,
					2130772107,
					2130772108,
					2130772109,
					2130772110,
					2130772111,
					2130772112,
					2130772113,
					2130772114,
					2130772115,
					2130772116,
					2130772117,
					2130772118,
					2130772119,
					2130772120,
					2130772121,
					2130772122,
					2130772123,
					2130772124,
					2130772125,
					2130772126,
					2130772127,
					2130772128,
					2130772129,
					2130772130,
					2130772131,
					2130772132,
					2130772133,
					2130772134,
					2130772135,
					2130772136,
					2130772137,
					2130772138};

			public const int AppCompatTheme_actionBarDivider = 23;

			public const int AppCompatTheme_actionBarItemBackground = 24;

			public const int AppCompatTheme_actionBarPopupTheme = 17;

			public const int AppCompatTheme_actionBarSize = 22;

			public const int AppCompatTheme_actionBarSplitStyle = 19;

			public const int AppCompatTheme_actionBarStyle = 18;

			public const int AppCompatTheme_actionBarTabBarStyle = 13;

			public const int AppCompatTheme_actionBarTabStyle = 12;

			public const int AppCompatTheme_actionBarTabTextStyle = 14;

			public const int AppCompatTheme_actionBarTheme = 20;

			public const int AppCompatTheme_actionBarWidgetTheme = 21;

			public const int AppCompatTheme_actionButtonStyle = 49;

			public const int AppCompatTheme_actionDropDownStyle = 45;

			public const int AppCompatTheme_actionMenuTextAppearance = 25;

			public const int AppCompatTheme_actionMenuTextColor = 26;

			public const int AppCompatTheme_actionModeBackground = 29;

			public const int AppCompatTheme_actionModeCloseButtonStyle = 28;

			public const int AppCompatTheme_actionModeCloseDrawable = 31;

			public const int AppCompatTheme_actionModeCopyDrawable = 33;

			public const int AppCompatTheme_actionModeCutDrawable = 32;

			public const int AppCompatTheme_actionModeFindDrawable = 37;

			public const int AppCompatTheme_actionModePasteDrawable = 34;

			public const int AppCompatTheme_actionModePopupWindowStyle = 39;

			public const int AppCompatTheme_actionModeSelectAllDrawable = 35;

			public const int AppCompatTheme_actionModeShareDrawable = 36;

			public const int AppCompatTheme_actionModeSplitBackground = 30;

			public const int AppCompatTheme_actionModeStyle = 27;

			public const int AppCompatTheme_actionModeWebSearchDrawable = 38;

			public const int AppCompatTheme_actionOverflowButtonStyle = 15;

			public const int AppCompatTheme_actionOverflowMenuStyle = 16;

			public const int AppCompatTheme_activityChooserViewStyle = 57;

			public const int AppCompatTheme_alertDialogButtonGroupStyle = 92;

			public const int AppCompatTheme_alertDialogCenterButtons = 93;

			public const int AppCompatTheme_alertDialogStyle = 91;

			public const int AppCompatTheme_alertDialogTheme = 94;

			public const int AppCompatTheme_android_windowAnimationStyle = 1;

			public const int AppCompatTheme_android_windowIsFloating = 0;

			public const int AppCompatTheme_autoCompleteTextViewStyle = 99;

			public const int AppCompatTheme_borderlessButtonStyle = 54;

			public const int AppCompatTheme_buttonBarButtonStyle = 51;

			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 97;

			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 98;

			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 96;

			public const int AppCompatTheme_buttonBarStyle = 50;

			public const int AppCompatTheme_buttonStyle = 100;

			public const int AppCompatTheme_buttonStyleSmall = 101;

			public const int AppCompatTheme_checkboxStyle = 102;

			public const int AppCompatTheme_checkedTextViewStyle = 103;

			public const int AppCompatTheme_colorAccent = 84;

			public const int AppCompatTheme_colorButtonNormal = 88;

			public const int AppCompatTheme_colorControlActivated = 86;

			public const int AppCompatTheme_colorControlHighlight = 87;

			public const int AppCompatTheme_colorControlNormal = 85;

			public const int AppCompatTheme_colorPrimary = 82;

			public const int AppCompatTheme_colorPrimaryDark = 83;

			public const int AppCompatTheme_colorSwitchThumbNormal = 89;

			public const int AppCompatTheme_controlBackground = 90;

			public const int AppCompatTheme_dialogPreferredPadding = 43;

			public const int AppCompatTheme_dialogTheme = 42;

			public const int AppCompatTheme_dividerHorizontal = 56;

			public const int AppCompatTheme_dividerVertical = 55;

			public const int AppCompatTheme_dropDownListViewStyle = 74;

			public const int AppCompatTheme_dropdownListPreferredItemHeight = 46;

			public const int AppCompatTheme_editTextBackground = 63;

			public const int AppCompatTheme_editTextColor = 62;

			public const int AppCompatTheme_editTextStyle = 104;

			public const int AppCompatTheme_homeAsUpIndicator = 48;

			public const int AppCompatTheme_imageButtonStyle = 64;

			public const int AppCompatTheme_listChoiceBackgroundIndicator = 81;

			public const int AppCompatTheme_listDividerAlertDialog = 44;

			public const int AppCompatTheme_listPopupWindowStyle = 75;

			public const int AppCompatTheme_listPreferredItemHeight = 69;

			public const int AppCompatTheme_listPreferredItemHeightLarge = 71;

			public const int AppCompatTheme_listPreferredItemHeightSmall = 70;

			public const int AppCompatTheme_listPreferredItemPaddingLeft = 72;

			public const int AppCompatTheme_listPreferredItemPaddingRight = 73;

			public const int AppCompatTheme_panelBackground = 78;

			public const int AppCompatTheme_panelMenuListTheme = 80;

			public const int AppCompatTheme_panelMenuListWidth = 79;

			public const int AppCompatTheme_popupMenuStyle = 60;

			public const int AppCompatTheme_popupWindowStyle = 61;

			public const int AppCompatTheme_radioButtonStyle = 105;

			public const int AppCompatTheme_ratingBarStyle = 106;

			public const int AppCompatTheme_ratingBarStyleIndicator = 107;

			public const int AppCompatTheme_ratingBarStyleSmall = 108;

			public const int AppCompatTheme_searchViewStyle = 68;

			public const int AppCompatTheme_seekBarStyle = 109;

			public const int AppCompatTheme_selectableItemBackground = 52;

			public const int AppCompatTheme_selectableItemBackgroundBorderless = 53;

			public const int AppCompatTheme_spinnerDropDownItemStyle = 47;

			public const int AppCompatTheme_spinnerStyle = 110;

			public const int AppCompatTheme_switchStyle = 111;

			public const int AppCompatTheme_textAppearanceLargePopupMenu = 40;

			public const int AppCompatTheme_textAppearanceListItem = 76;

			public const int AppCompatTheme_textAppearanceListItemSmall = 77;

			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 66;

			public const int AppCompatTheme_textAppearanceSearchResultTitle = 65;

			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 41;

			public const int AppCompatTheme_textColorAlertDialogListItem = 95;

			public const int AppCompatTheme_textColorSearchUrl = 67;

			public const int AppCompatTheme_toolbarNavigationButtonStyle = 59;

			public const int AppCompatTheme_toolbarStyle = 58;

			public const int AppCompatTheme_windowActionBar = 2;

			public const int AppCompatTheme_windowActionBarOverlay = 4;

			public const int AppCompatTheme_windowActionModeOverlay = 5;

			public const int AppCompatTheme_windowFixedHeightMajor = 9;

			public const int AppCompatTheme_windowFixedHeightMinor = 7;

			public const int AppCompatTheme_windowFixedWidthMajor = 6;

			public const int AppCompatTheme_windowFixedWidthMinor = 8;

			public const int AppCompatTheme_windowMinWidthMajor = 10;

			public const int AppCompatTheme_windowMinWidthMinor = 11;

			public const int AppCompatTheme_windowNoTitle = 3;

			public static int[] ButtonBarLayout = new int[] {
					2130772139};

			public const int ButtonBarLayout_allowStacking = 0;

			public static int[] CompoundButton = new int[] {
					16843015,
					2130772140,
					2130772141};

			public const int CompoundButton_android_button = 0;

			public const int CompoundButton_buttonTint = 1;

			public const int CompoundButton_buttonTintMode = 2;

			public static int[] DrawerArrowToggle = new int[] {
					2130772142,
					2130772143,
					2130772144,
					2130772145,
					2130772146,
					2130772147,
					2130772148,
					2130772149};

			public const int DrawerArrowToggle_arrowHeadLength = 4;

			public const int DrawerArrowToggle_arrowShaftLength = 5;

			public const int DrawerArrowToggle_barLength = 6;

			public const int DrawerArrowToggle_color = 0;

			public const int DrawerArrowToggle_drawableSize = 2;

			public const int DrawerArrowToggle_gapBetweenBars = 3;

			public const int DrawerArrowToggle_spinBars = 1;

			public const int DrawerArrowToggle_thickness = 7;

			public static int[] LinearLayoutCompat = new int[] {
					16842927,
					16842948,
					16843046,
					16843047,
					16843048,
					2130772002,
					2130772150,
					2130772151,
					2130772152};

			public const int LinearLayoutCompat_android_baselineAligned = 2;

			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;

			public const int LinearLayoutCompat_android_gravity = 0;

			public const int LinearLayoutCompat_android_orientation = 1;

			public const int LinearLayoutCompat_android_weightSum = 4;

			public const int LinearLayoutCompat_divider = 5;

			public const int LinearLayoutCompat_dividerPadding = 8;

			public const int LinearLayoutCompat_measureWithLargestChild = 6;

			public const int LinearLayoutCompat_showDividers = 7;

			public static int[] LinearLayoutCompat_Layout = new int[] {
					16842931,
					16842996,
					16842997,
					16843137};

			public const int LinearLayoutCompat_Layout_android_layout_gravity = 0;

			public const int LinearLayoutCompat_Layout_android_layout_height = 2;

			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;

			public const int LinearLayoutCompat_Layout_android_layout_width = 1;

			public static int[] ListPopupWindow = new int[] {
					16843436,
					16843437};

			public const int ListPopupWindow_android_dropDownHorizontalOffset = 0;

			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;

			public static int[] LoadingImageView = new int[] {
					2130771985,
					2130771986,
					2130771987};

			public const int LoadingImageView_circleCrop = 2;

			public const int LoadingImageView_imageAspectRatio = 1;

			public const int LoadingImageView_imageAspectRatioAdjust = 0;

			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};

			public const int MapAttrs_ambientEnabled = 16;

			public const int MapAttrs_cameraBearing = 1;

			public const int MapAttrs_cameraTargetLat = 2;

			public const int MapAttrs_cameraTargetLng = 3;

			public const int MapAttrs_cameraTilt = 4;

			public const int MapAttrs_cameraZoom = 5;

			public const int MapAttrs_liteMode = 6;

			public const int MapAttrs_mapType = 0;

			public const int MapAttrs_uiCompass = 7;

			public const int MapAttrs_uiMapToolbar = 15;

			public const int MapAttrs_uiRotateGestures = 8;

			public const int MapAttrs_uiScrollGestures = 9;

			public const int MapAttrs_uiTiltGestures = 10;

			public const int MapAttrs_uiZoomControls = 11;

			public const int MapAttrs_uiZoomGestures = 12;

			public const int MapAttrs_useViewLifecycle = 13;

			public const int MapAttrs_zOrderOnTop = 14;

			public static int[] MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};

			public const int MenuGroup_android_checkableBehavior = 5;

			public const int MenuGroup_android_enabled = 0;

			public const int MenuGroup_android_id = 1;

			public const int MenuGroup_android_menuCategory = 3;

			public const int MenuGroup_android_orderInCategory = 4;

			public const int MenuGroup_android_visible = 2;

			public static int[] MenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					2130772153,
					2130772154,
					2130772155,
					2130772156};

			public const int MenuItem_actionLayout = 14;

			public const int MenuItem_actionProviderClass = 16;

			public const int MenuItem_actionViewClass = 15;

			public const int MenuItem_android_alphabeticShortcut = 9;

			public const int MenuItem_android_checkable = 11;

			public const int MenuItem_android_checked = 3;

			public const int MenuItem_android_enabled = 1;

			public const int MenuItem_android_icon = 0;

			public const int MenuItem_android_id = 2;

			public const int MenuItem_android_menuCategory = 5;

			public const int MenuItem_android_numericShortcut = 10;

			public const int MenuItem_android_onClick = 12;

			public const int MenuItem_android_orderInCategory = 6;

			public const int MenuItem_android_title = 7;

			public const int MenuItem_android_titleCondensed = 8;

			public const int MenuItem_android_visible = 4;

			public const int MenuItem_showAsAction = 13;

			public static int[] MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					2130772157};

			public const int MenuView_android_headerBackground = 4;

			public const int MenuView_android_horizontalDivider = 2;

			public const int MenuView_android_itemBackground = 5;

			public const int MenuView_android_itemIconDisabledAlpha = 6;

			public const int MenuView_android_itemTextAppearance = 1;

			public const int MenuView_android_verticalDivider = 3;

			public const int MenuView_android_windowAnimationStyle = 0;

			public const int MenuView_preserveIconSpacing = 7;

			public static int[] PagerSlidingTabStrip = new int[] {
					2130772200,
					2130772201,
					2130772202,
					2130772203,
					2130772204,
					2130772205,
					2130772206,
					2130772207,
					2130772208,
					2130772209,
					2130772210,
					2130772211,
					2130772212,
					2130772213,
					2130772214,
					2130772215,
					2130772216};

			public const int PagerSlidingTabStrip_pstsDividerColor = 2;

			public const int PagerSlidingTabStrip_pstsDividerPadding = 6;

			public const int PagerSlidingTabStrip_pstsDividerWidth = 3;

			public const int PagerSlidingTabStrip_pstsIndicatorColor = 0;

			public const int PagerSlidingTabStrip_pstsIndicatorHeight = 4;

			public const int PagerSlidingTabStrip_pstsPaddingMiddle = 12;

			public const int PagerSlidingTabStrip_pstsScrollOffset = 8;

			public const int PagerSlidingTabStrip_pstsShouldExpand = 10;

			public const int PagerSlidingTabStrip_pstsTabBackground = 9;

			public const int PagerSlidingTabStrip_pstsTabPaddingLeftRight = 7;

			public const int PagerSlidingTabStrip_pstsTextAllCaps = 11;

			public const int PagerSlidingTabStrip_pstsTextAlpha = 14;

			public const int PagerSlidingTabStrip_pstsTextColorSelected = 13;

			public const int PagerSlidingTabStrip_pstsTextSelectedStyle = 16;

			public const int PagerSlidingTabStrip_pstsTextStyle = 15;

			public const int PagerSlidingTabStrip_pstsUnderlineColor = 1;

			public const int PagerSlidingTabStrip_pstsUnderlineHeight = 5;

			public static int[] PopupWindow = new int[] {
					16843126,
					2130772158};

			public const int PopupWindow_android_popupBackground = 0;

			public const int PopupWindow_overlapAnchor = 1;

			public static int[] PopupWindowBackgroundState = new int[] {
					2130772159};

			public const int PopupWindowBackgroundState_state_above_anchor = 0;

			public static int[] SearchView = new int[] {
					16842970,
					16843039,
					16843296,
					16843364,
					2130772160,
					2130772161,
					2130772162,
					2130772163,
					2130772164,
					2130772165,
					2130772166,
					2130772167,
					2130772168,
					2130772169,
					2130772170,
					2130772171,
					2130772172};

			public const int SearchView_android_focusable = 0;

			public const int SearchView_android_imeOptions = 3;

			public const int SearchView_android_inputType = 2;

			public const int SearchView_android_maxWidth = 1;

			public const int SearchView_closeIcon = 8;

			public const int SearchView_commitIcon = 13;

			public const int SearchView_defaultQueryHint = 7;

			public const int SearchView_goIcon = 9;

			public const int SearchView_iconifiedByDefault = 5;

			public const int SearchView_layout = 4;

			public const int SearchView_queryBackground = 15;

			public const int SearchView_queryHint = 6;

			public const int SearchView_searchHintIcon = 11;

			public const int SearchView_searchIcon = 10;

			public const int SearchView_submitBackground = 16;

			public const int SearchView_suggestionRowLayout = 14;

			public const int SearchView_voiceIcon = 12;

			public static int[] SignInButton = new int[] {
					2130771988,
					2130771989,
					2130771990};

			public const int SignInButton_buttonSize = 0;

			public const int SignInButton_colorScheme = 1;

			public const int SignInButton_scopeUris = 2;

			public static int[] Spinner = new int[] {
					16842930,
					16843126,
					16843131,
					16843362,
					2130772018};

			public const int Spinner_android_dropDownWidth = 3;

			public const int Spinner_android_entries = 0;

			public const int Spinner_android_popupBackground = 1;

			public const int Spinner_android_prompt = 2;

			public const int Spinner_popupTheme = 4;

			public static int[] SwitchCompat = new int[] {
					16843044,
					16843045,
					16843074,
					2130772173,
					2130772174,
					2130772175,
					2130772176,
					2130772177,
					2130772178,
					2130772179};

			public const int SwitchCompat_android_textOff = 1;

			public const int SwitchCompat_android_textOn = 0;

			public const int SwitchCompat_android_thumb = 2;

			public const int SwitchCompat_showText = 9;

			public const int SwitchCompat_splitTrack = 8;

			public const int SwitchCompat_switchMinWidth = 6;

			public const int SwitchCompat_switchPadding = 7;

			public const int SwitchCompat_switchTextAppearance = 5;

			public const int SwitchCompat_thumbTextPadding = 4;

			public const int SwitchCompat_track = 3;

			public static int[] TextAppearance = new int[] {
					16842901,
					16842902,
					16842903,
					16842904,
					16843105,
					16843106,
					16843107,
					16843108,
					2130772028};

			public const int TextAppearance_android_shadowColor = 4;

			public const int TextAppearance_android_shadowDx = 5;

			public const int TextAppearance_android_shadowDy = 6;

			public const int TextAppearance_android_shadowRadius = 7;

			public const int TextAppearance_android_textColor = 3;

			public const int TextAppearance_android_textSize = 0;

			public const int TextAppearance_android_textStyle = 2;

			public const int TextAppearance_android_typeface = 1;

			public const int TextAppearance_textAllCaps = 8;

			public static int[] Toolbar = new int[] {
					16842927,
					16843072,
					2130771994,
					2130771997,
					2130772001,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772018,
					2130772180,
					2130772181,
					2130772182,
					2130772183,
					2130772184,
					2130772185,
					2130772186,
					2130772187,
					2130772188,
					2130772189,
					2130772190,
					2130772191,
					2130772192,
					2130772193,
					2130772194};

			public const int Toolbar_android_gravity = 0;

			public const int Toolbar_android_minHeight = 1;

			public const int Toolbar_collapseContentDescription = 19;

			public const int Toolbar_collapseIcon = 18;

			public const int Toolbar_contentInsetEnd = 6;

			public const int Toolbar_contentInsetLeft = 7;

			public const int Toolbar_contentInsetRight = 8;

			public const int Toolbar_contentInsetStart = 5;

			public const int Toolbar_logo = 4;

			public const int Toolbar_logoDescription = 22;

			public const int Toolbar_maxButtonHeight = 17;

			public const int Toolbar_navigationContentDescription = 21;

			public const int Toolbar_navigationIcon = 20;

			public const int Toolbar_popupTheme = 9;

			public const int Toolbar_subtitle = 3;

			public const int Toolbar_subtitleTextAppearance = 11;

			public const int Toolbar_subtitleTextColor = 24;

			public const int Toolbar_title = 2;

			public const int Toolbar_titleMarginBottom = 16;

			public const int Toolbar_titleMarginEnd = 14;

			public const int Toolbar_titleMarginStart = 13;

			public const int Toolbar_titleMarginTop = 15;

			public const int Toolbar_titleMargins = 12;

			public const int Toolbar_titleTextAppearance = 10;

			public const int Toolbar_titleTextColor = 23;

			public static int[] View = new int[] {
					16842752,
					16842970,
					2130772195,
					2130772196,
					2130772197};

			public const int View_android_focusable = 1;

			public const int View_android_theme = 0;

			public const int View_paddingEnd = 3;

			public const int View_paddingStart = 2;

			public const int View_theme = 4;

			public static int[] ViewBackgroundHelper = new int[] {
					16842964,
					2130772198,
					2130772199};

			public const int ViewBackgroundHelper_android_background = 0;

			public const int ViewBackgroundHelper_backgroundTint = 1;

			public const int ViewBackgroundHelper_backgroundTintMode = 2;

			public static int[] ViewStubCompat = new int[] {
					16842960,
					16842994,
					16842995};

			public const int ViewStubCompat_android_id = 0;

			public const int ViewStubCompat_android_inflatedId = 2;

			public const int ViewStubCompat_android_layout = 1;
			
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
