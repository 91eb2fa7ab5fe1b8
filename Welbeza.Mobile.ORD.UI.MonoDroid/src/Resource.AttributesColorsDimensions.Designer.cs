#pragma warning disable 1591

namespace Welbeza.Mobile.ORD.UI.MonoDroid {
	
	
	public partial class Resource {
		
		public Resource() {
		}
		
		public partial class Attribute {
			
			// aapt resource value: 2130772010
			public const int progressBarPadding = 2130772010;
			
			// aapt resource value: 2130772011
			public const int itemPadding = 2130772011;
			
			// aapt resource value: 2130772012
			public const int hideOnContentScroll = 2130772012;
			
			// aapt resource value: 2130772013
			public const int contentInsetStart = 2130772013;
			
			// aapt resource value: 2130772014
			public const int contentInsetEnd = 2130772014;
			
			// aapt resource value: 2130772015
			public const int contentInsetLeft = 2130772015;
			
			// aapt resource value: 2130772016
			public const int contentInsetRight = 2130772016;
			
			// aapt resource value: 2130772017
			public const int elevation = 2130772017;
			
			// aapt resource value: 2130772018
			public const int popupTheme = 2130772018;
			
			// aapt resource value: 2130772019
			public const int closeItemLayout = 2130772019;
			
			// aapt resource value: 2130772020
			public const int initialActivityCount = 2130772020;
			
			// aapt resource value: 2130772021
			public const int expandActivityOverflowButtonDrawable = 2130772021;
			
			// aapt resource value: 2130772022
			public const int buttonPanelSideLayout = 2130772022;
			
			// aapt resource value: 2130772023
			public const int listLayout = 2130772023;
			
			// aapt resource value: 2130772024
			public const int multiChoiceItemLayout = 2130772024;
			
			// aapt resource value: 2130772025
			public const int singleChoiceItemLayout = 2130772025;
			
			// aapt resource value: 2130772026
			public const int listItemLayout = 2130772026;
			
			// aapt resource value: 2130772027
			public const int srcCompat = 2130772027;
			
			// aapt resource value: 2130772028
			public const int textAllCaps = 2130772028;
			
			// aapt resource value: 2130772029
			public const int windowActionBar = 2130772029;
			
			// aapt resource value: 2130772030
			public const int windowNoTitle = 2130772030;
			
			// aapt resource value: 2130772031
			public const int windowActionBarOverlay = 2130772031;
			
			// aapt resource value: 2130772032
			public const int windowActionModeOverlay = 2130772032;
			
			// aapt resource value: 2130772033
			public const int windowFixedWidthMajor = 2130772033;
			
			// aapt resource value: 2130772034
			public const int windowFixedHeightMinor = 2130772034;
			
			// aapt resource value: 2130772035
			public const int windowFixedWidthMinor = 2130772035;
			
			// aapt resource value: 2130772036
			public const int windowFixedHeightMajor = 2130772036;
			
			// aapt resource value: 2130772037
			public const int windowMinWidthMajor = 2130772037;
			
			// aapt resource value: 2130772038
			public const int windowMinWidthMinor = 2130772038;
			
			// aapt resource value: 2130772039
			public const int actionBarTabStyle = 2130772039;
			
			// aapt resource value: 2130772040
			public const int actionBarTabBarStyle = 2130772040;
			
			// aapt resource value: 2130772041
			public const int actionBarTabTextStyle = 2130772041;
			
			// aapt resource value: 2130772042
			public const int actionOverflowButtonStyle = 2130772042;
			
			// aapt resource value: 2130772043
			public const int actionOverflowMenuStyle = 2130772043;
			
			// aapt resource value: 2130772044
			public const int actionBarPopupTheme = 2130772044;
			
			// aapt resource value: 2130772045
			public const int actionBarStyle = 2130772045;
			
			// aapt resource value: 2130772046
			public const int actionBarSplitStyle = 2130772046;
			
			// aapt resource value: 2130772047
			public const int actionBarTheme = 2130772047;
			
			// aapt resource value: 2130772048
			public const int actionBarWidgetTheme = 2130772048;
			
			// aapt resource value: 2130772049
			public const int actionBarSize = 2130772049;
			
			// aapt resource value: 2130772050
			public const int actionBarDivider = 2130772050;
			
			// aapt resource value: 2130772051
			public const int actionBarItemBackground = 2130772051;
			
			// aapt resource value: 2130772052
			public const int actionMenuTextAppearance = 2130772052;
			
			// aapt resource value: 2130772053
			public const int actionMenuTextColor = 2130772053;
			
			// aapt resource value: 2130772054
			public const int actionModeStyle = 2130772054;
			
			// aapt resource value: 2130772055
			public const int actionModeCloseButtonStyle = 2130772055;
			
			// aapt resource value: 2130772056
			public const int actionModeBackground = 2130772056;
			
			// aapt resource value: 2130772057
			public const int actionModeSplitBackground = 2130772057;
			
			// aapt resource value: 2130772058
			public const int actionModeCloseDrawable = 2130772058;
			
			// aapt resource value: 2130772059
			public const int actionModeCutDrawable = 2130772059;
			
			// aapt resource value: 2130772060
			public const int actionModeCopyDrawable = 2130772060;
			
			// aapt resource value: 2130772061
			public const int actionModePasteDrawable = 2130772061;
			
			// aapt resource value: 2130772062
			public const int actionModeSelectAllDrawable = 2130772062;
			
			// aapt resource value: 2130772063
			public const int actionModeShareDrawable = 2130772063;
			
			// aapt resource value: 2130772064
			public const int actionModeFindDrawable = 2130772064;
			
			// aapt resource value: 2130772065
			public const int actionModeWebSearchDrawable = 2130772065;
			
			// aapt resource value: 2130772066
			public const int actionModePopupWindowStyle = 2130772066;
			
			// aapt resource value: 2130772067
			public const int textAppearanceLargePopupMenu = 2130772067;
			
			// aapt resource value: 2130772068
			public const int textAppearanceSmallPopupMenu = 2130772068;
			
			// aapt resource value: 2130772069
			public const int dialogTheme = 2130772069;
			
			// aapt resource value: 2130772070
			public const int dialogPreferredPadding = 2130772070;
			
			// aapt resource value: 2130772071
			public const int listDividerAlertDialog = 2130772071;
			
			// aapt resource value: 2130772072
			public const int actionDropDownStyle = 2130772072;
			
			// aapt resource value: 2130772073
			public const int dropdownListPreferredItemHeight = 2130772073;
			
			// aapt resource value: 2130772074
			public const int spinnerDropDownItemStyle = 2130772074;
			
			// aapt resource value: 2130772075
			public const int homeAsUpIndicator = 2130772075;
			
			// aapt resource value: 2130772076
			public const int actionButtonStyle = 2130772076;
			
			// aapt resource value: 2130772077
			public const int buttonBarStyle = 2130772077;
			
			// aapt resource value: 2130772078
			public const int buttonBarButtonStyle = 2130772078;
			
			// aapt resource value: 2130772079
			public const int selectableItemBackground = 2130772079;
			
			// aapt resource value: 2130772080
			public const int selectableItemBackgroundBorderless = 2130772080;
			
			// aapt resource value: 2130772081
			public const int borderlessButtonStyle = 2130772081;
			
			// aapt resource value: 2130772082
			public const int dividerVertical = 2130772082;
			
			// aapt resource value: 2130772083
			public const int dividerHorizontal = 2130772083;
			
			// aapt resource value: 2130772084
			public const int activityChooserViewStyle = 2130772084;
			
			// aapt resource value: 2130772085
			public const int toolbarStyle = 2130772085;
			
			// aapt resource value: 2130772086
			public const int toolbarNavigationButtonStyle = 2130772086;
			
			// aapt resource value: 2130772087
			public const int popupMenuStyle = 2130772087;
			
			// aapt resource value: 2130772088
			public const int popupWindowStyle = 2130772088;
			
			// aapt resource value: 2130772089
			public const int editTextColor = 2130772089;
			
			// aapt resource value: 2130772090
			public const int editTextBackground = 2130772090;
			
			// aapt resource value: 2130772091
			public const int imageButtonStyle = 2130772091;
			
			// aapt resource value: 2130772092
			public const int textAppearanceSearchResultTitle = 2130772092;
			
			// aapt resource value: 2130772093
			public const int textAppearanceSearchResultSubtitle = 2130772093;
			
			// aapt resource value: 2130772094
			public const int textColorSearchUrl = 2130772094;
			
			// aapt resource value: 2130772095
			public const int searchViewStyle = 2130772095;
			
			// aapt resource value: 2130772096
			public const int listPreferredItemHeight = 2130772096;
			
			// aapt resource value: 2130772097
			public const int listPreferredItemHeightSmall = 2130772097;
			
			// aapt resource value: 2130772098
			public const int listPreferredItemHeightLarge = 2130772098;
			
			// aapt resource value: 2130772099
			public const int listPreferredItemPaddingLeft = 2130772099;
			
			// aapt resource value: 2130772100
			public const int listPreferredItemPaddingRight = 2130772100;
			
			// aapt resource value: 2130772101
			public const int dropDownListViewStyle = 2130772101;
			
			// aapt resource value: 2130772102
			public const int listPopupWindowStyle = 2130772102;
			
			// aapt resource value: 2130772103
			public const int textAppearanceListItem = 2130772103;
			
			// aapt resource value: 2130772104
			public const int textAppearanceListItemSmall = 2130772104;
			
			// aapt resource value: 2130772105
			public const int panelBackground = 2130772105;
			
			// aapt resource value: 2130772106
			public const int panelMenuListWidth = 2130772106;
			
			// aapt resource value: 2130772107
			public const int panelMenuListTheme = 2130772107;
			
			// aapt resource value: 2130772108
			public const int listChoiceBackgroundIndicator = 2130772108;
			
			// aapt resource value: 2130772109
			public const int colorPrimary = 2130772109;
			
			// aapt resource value: 2130772110
			public const int colorPrimaryDark = 2130772110;
			
			// aapt resource value: 2130772111
			public const int colorAccent = 2130772111;
			
			// aapt resource value: 2130772112
			public const int colorControlNormal = 2130772112;
			
			// aapt resource value: 2130772113
			public const int colorControlActivated = 2130772113;
			
			// aapt resource value: 2130772114
			public const int colorControlHighlight = 2130772114;
			
			// aapt resource value: 2130772115
			public const int colorButtonNormal = 2130772115;
			
			// aapt resource value: 2130772116
			public const int colorSwitchThumbNormal = 2130772116;
			
			// aapt resource value: 2130772117
			public const int controlBackground = 2130772117;
			
			// aapt resource value: 2130772118
			public const int alertDialogStyle = 2130772118;
			
			// aapt resource value: 2130772119
			public const int alertDialogButtonGroupStyle = 2130772119;
			
			// aapt resource value: 2130772120
			public const int alertDialogCenterButtons = 2130772120;
			
			// aapt resource value: 2130772121
			public const int alertDialogTheme = 2130772121;
			
			// aapt resource value: 2130772122
			public const int textColorAlertDialogListItem = 2130772122;
			
			// aapt resource value: 2130772123
			public const int buttonBarPositiveButtonStyle = 2130772123;
			
			// aapt resource value: 2130772124
			public const int buttonBarNegativeButtonStyle = 2130772124;
			
			// aapt resource value: 2130772125
			public const int buttonBarNeutralButtonStyle = 2130772125;
			
			// aapt resource value: 2130772126
			public const int autoCompleteTextViewStyle = 2130772126;
			
			// aapt resource value: 2130772127
			public const int buttonStyle = 2130772127;
			
			// aapt resource value: 2130772128
			public const int buttonStyleSmall = 2130772128;
			
			// aapt resource value: 2130772129
			public const int checkboxStyle = 2130772129;
			
			// aapt resource value: 2130772130
			public const int checkedTextViewStyle = 2130772130;
			
			// aapt resource value: 2130772131
			public const int editTextStyle = 2130772131;
			
			// aapt resource value: 2130772132
			public const int radioButtonStyle = 2130772132;
			
			// aapt resource value: 2130772133
			public const int ratingBarStyle = 2130772133;
			
			// aapt resource value: 2130772134
			public const int ratingBarStyleIndicator = 2130772134;
			
			// aapt resource value: 2130772135
			public const int ratingBarStyleSmall = 2130772135;
			
			// aapt resource value: 2130772136
			public const int seekBarStyle = 2130772136;
			
			// aapt resource value: 2130772137
			public const int spinnerStyle = 2130772137;
			
			// aapt resource value: 2130772138
			public const int switchStyle = 2130772138;
			
			// aapt resource value: 2130772139
			public const int allowStacking = 2130772139;
			
			// aapt resource value: 2130772140
			public const int buttonTint = 2130772140;
			
			// aapt resource value: 2130772141
			public const int buttonTintMode = 2130772141;
			
			// aapt resource value: 2130772142
			public const int color = 2130772142;
			
			// aapt resource value: 2130772144
			public const int drawableSize = 2130772144;
			
			// aapt resource value: 2130772143
			public const int spinBars = 2130772143;
			
			// aapt resource value: 2130772145
			public const int gapBetweenBars = 2130772145;
			
			// aapt resource value: 2130772146
			public const int arrowHeadLength = 2130772146;
			
			// aapt resource value: 2130772147
			public const int arrowShaftLength = 2130772147;
			
			// aapt resource value: 2130772148
			public const int barLength = 2130772148;
			
			// aapt resource value: 2130772149
			public const int thickness = 2130772149;
			
			// aapt resource value: 2130772150
			public const int measureWithLargestChild = 2130772150;
			
			// aapt resource value: 2130772151
			public const int showDividers = 2130772151;
			
			// aapt resource value: 2130772152
			public const int dividerPadding = 2130772152;
			
			// aapt resource value: 2130772153
			public const int showAsAction = 2130772153;
			
			// aapt resource value: 2130772154
			public const int actionLayout = 2130772154;
			
			// aapt resource value: 2130772155
			public const int actionViewClass = 2130772155;
			
			// aapt resource value: 2130772156
			public const int actionProviderClass = 2130772156;
			
			// aapt resource value: 2130772157
			public const int preserveIconSpacing = 2130772157;
			
			// aapt resource value: 2130772158
			public const int overlapAnchor = 2130772158;
			
			// aapt resource value: 2130772159
			public const int state_above_anchor = 2130772159;
			
			// aapt resource value: 2130772160
			public const int layout = 2130772160;
			
			// aapt resource value: 2130772161
			public const int iconifiedByDefault = 2130772161;
			
			// aapt resource value: 2130772162
			public const int queryHint = 2130772162;
			
			// aapt resource value: 2130772163
			public const int defaultQueryHint = 2130772163;
			
			// aapt resource value: 2130772164
			public const int closeIcon = 2130772164;
			
			// aapt resource value: 2130772165
			public const int goIcon = 2130772165;
			
			// aapt resource value: 2130772166
			public const int searchIcon = 2130772166;
			
			// aapt resource value: 2130772167
			public const int searchHintIcon = 2130772167;
			
			// aapt resource value: 2130772168
			public const int voiceIcon = 2130772168;
			
			// aapt resource value: 2130772169
			public const int commitIcon = 2130772169;
			
			// aapt resource value: 2130772170
			public const int suggestionRowLayout = 2130772170;
			
			// aapt resource value: 2130772171
			public const int queryBackground = 2130772171;
			
			// aapt resource value: 2130772172
			public const int submitBackground = 2130772172;
			
			// aapt resource value: 2130772173
			public const int track = 2130772173;
			
			// aapt resource value: 2130772174
			public const int thumbTextPadding = 2130772174;
			
			// aapt resource value: 2130772175
			public const int switchTextAppearance = 2130772175;
			
			// aapt resource value: 2130772176
			public const int switchMinWidth = 2130772176;
			
			// aapt resource value: 2130772177
			public const int switchPadding = 2130772177;
			
			// aapt resource value: 2130772178
			public const int splitTrack = 2130772178;
			
			// aapt resource value: 2130772179
			public const int showText = 2130772179;
			
			// aapt resource value: 2130772180
			public const int titleTextAppearance = 2130772180;
			
			// aapt resource value: 2130772181
			public const int subtitleTextAppearance = 2130772181;
			
			// aapt resource value: 2130772182
			public const int titleMargins = 2130772182;
			
			// aapt resource value: 2130772183
			public const int titleMarginStart = 2130772183;
			
			// aapt resource value: 2130772184
			public const int titleMarginEnd = 2130772184;
			
			// aapt resource value: 2130772185
			public const int titleMarginTop = 2130772185;
			
			// aapt resource value: 2130772186
			public const int titleMarginBottom = 2130772186;
			
			// aapt resource value: 2130772187
			public const int maxButtonHeight = 2130772187;
			
			// aapt resource value: 2130772188
			public const int collapseIcon = 2130772188;
			
			// aapt resource value: 2130772189
			public const int collapseContentDescription = 2130772189;
			
			// aapt resource value: 2130772190
			public const int navigationIcon = 2130772190;
			
			// aapt resource value: 2130772191
			public const int navigationContentDescription = 2130772191;
			
			// aapt resource value: 2130772192
			public const int logoDescription = 2130772192;
			
			// aapt resource value: 2130772193
			public const int titleTextColor = 2130772193;
			
			// aapt resource value: 2130772194
			public const int subtitleTextColor = 2130772194;
			
			// aapt resource value: 2130772195
			public const int paddingStart = 2130772195;
			
			// aapt resource value: 2130772196
			public const int paddingEnd = 2130772196;
			
			// aapt resource value: 2130772197
			public const int theme = 2130772197;
			
			// aapt resource value: 2130772198
			public const int backgroundTint = 2130772198;
			
			// aapt resource value: 2130772199
			public const int backgroundTintMode = 2130772199;
			
			// aapt resource value: 2130772200
			public const int pstsIndicatorColor = 2130772200;
			
			// aapt resource value: 2130772201
			public const int pstsUnderlineColor = 2130772201;
			
			// aapt resource value: 2130772202
			public const int pstsDividerColor = 2130772202;
			
			// aapt resource value: 2130772203
			public const int pstsDividerWidth = 2130772203;
			
			// aapt resource value: 2130772204
			public const int pstsIndicatorHeight = 2130772204;
			
			// aapt resource value: 2130772205
			public const int pstsUnderlineHeight = 2130772205;
			
			// aapt resource value: 2130772206
			public const int pstsDividerPadding = 2130772206;
			
			// aapt resource value: 2130772207
			public const int pstsTabPaddingLeftRight = 2130772207;
			
			// aapt resource value: 2130772208
			public const int pstsScrollOffset = 2130772208;
			
			// aapt resource value: 2130772209
			public const int pstsTabBackground = 2130772209;
			
			// aapt resource value: 2130772210
			public const int pstsShouldExpand = 2130772210;
			
			// aapt resource value: 2130772211
			public const int pstsTextAllCaps = 2130772211;
			
			// aapt resource value: 2130772212
			public const int pstsPaddingMiddle = 2130772212;
			
			// aapt resource value: 2130772213
			public const int pstsTextColorSelected = 2130772213;
			
			// aapt resource value: 2130772214
			public const int pstsTextAlpha = 2130772214;
			
			// aapt resource value: 2130772215
			public const int pstsTextStyle = 2130772215;
			
			// aapt resource value: 2130772216
			public const int pstsTextSelectedStyle = 2130772216;
			
			// aapt resource value: 2130772000
			public const int icon = 2130772000;
			
			// aapt resource value: 2130772001
			public const int logo = 2130772001;
			
			// aapt resource value: 2130772002
			public const int divider = 2130772002;
			
			// aapt resource value: 2130772003
			public const int background = 2130772003;
			
			// aapt resource value: 2130772004
			public const int backgroundStacked = 2130772004;
			
			// aapt resource value: 2130772005
			public const int backgroundSplit = 2130772005;
			
			// aapt resource value: 2130772006
			public const int customNavigationLayout = 2130772006;
			
			// aapt resource value: 2130772007
			public const int homeLayout = 2130772007;
			
			// aapt resource value: 2130772008
			public const int progressBarStyle = 2130772008;
			
			// aapt resource value: 2130772009
			public const int indeterminateProgressStyle = 2130772009;
			
			// aapt resource value: 2130771968
			public const int mapType = 2130771968;
			
			// aapt resource value: 2130771969
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 2130771970
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 2130771971
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 2130771972
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 2130771973
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 2130771974
			public const int liteMode = 2130771974;
			
			// aapt resource value: 2130771975
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 2130771976
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 2130771977
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 2130771978
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 2130771979
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 2130771980
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 2130771981
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 2130771982
			public const int zOrderOnTop = 2130771982;
			
			// aapt resource value: 2130771983
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 2130771984
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 2130771985
			public const int imageAspectRatioAdjust = 2130771985;
			
			// aapt resource value: 2130771986
			public const int imageAspectRatio = 2130771986;
			
			// aapt resource value: 2130771987
			public const int circleCrop = 2130771987;
			
			// aapt resource value: 2130771988
			public const int buttonSize = 2130771988;
			
			// aapt resource value: 2130771989
			public const int colorScheme = 2130771989;
			
			// aapt resource value: 2130771990
			public const int scopeUris = 2130771990;
			
			// aapt resource value: 2130771991
			public const int drawerArrowStyle = 2130771991;
			
			// aapt resource value: 2130771992
			public const int height = 2130771992;
			
			// aapt resource value: 2130771993
			public const int isLightTheme = 2130771993;
			
			// aapt resource value: 2130771994
			public const int title = 2130771994;
			
			// aapt resource value: 2130771995
			public const int navigationMode = 2130771995;
			
			// aapt resource value: 2130771996
			public const int displayOptions = 2130771996;
			
			// aapt resource value: 2130771997
			public const int subtitle = 2130771997;
			
			// aapt resource value: 2130771998
			public const int titleTextStyle = 2130771998;
			
			// aapt resource value: 2130771999
			public const int subtitleTextStyle = 2130771999;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Colors
		/// </summary>
		public partial class Color {
			
			// aapt resource value: 2131099671
			public const int abc_input_method_navigation_guard = 2131099671;
			
			// aapt resource value: 2131099672
			public const int abc_search_url_text_normal = 2131099672;
			
			// aapt resource value: 2131099673
			public const int abc_search_url_text_pressed = 2131099673;
			
			// aapt resource value: 2131099674
			public const int abc_search_url_text_selected = 2131099674;
			
			// aapt resource value: 2131099675
			public const int accent_material_dark = 2131099675;
			
			// aapt resource value: 2131099676
			public const int accent_material_light = 2131099676;
			
			// aapt resource value: 2131099677
			public const int background_floating_material_dark = 2131099677;
			
			// aapt resource value: 2131099678
			public const int background_floating_material_light = 2131099678;
			
			// aapt resource value: 2131099679
			public const int background_material_dark = 2131099679;
			
			// aapt resource value: 2131099680
			public const int background_material_light = 2131099680;
			
			// aapt resource value: 2131099681
			public const int bright_foreground_disabled_material_dark = 2131099681;
			
			// aapt resource value: 2131099682
			public const int bright_foreground_disabled_material_light = 2131099682;
			
			// aapt resource value: 2131099683
			public const int bright_foreground_inverse_material_dark = 2131099683;
			
			// aapt resource value: 2131099684
			public const int bright_foreground_inverse_material_light = 2131099684;
			
			// aapt resource value: 2131099685
			public const int bright_foreground_material_dark = 2131099685;
			
			// aapt resource value: 2131099686
			public const int bright_foreground_material_light = 2131099686;
			
			// aapt resource value: 2131099687
			public const int button_material_dark = 2131099687;
			
			// aapt resource value: 2131099688
			public const int button_material_light = 2131099688;
			
			// aapt resource value: 2131099689
			public const int dim_foreground_disabled_material_dark = 2131099689;
			
			// aapt resource value: 2131099690
			public const int dim_foreground_disabled_material_light = 2131099690;
			
			// aapt resource value: 2131099691
			public const int dim_foreground_material_dark = 2131099691;
			
			// aapt resource value: 2131099692
			public const int dim_foreground_material_light = 2131099692;
			
			// aapt resource value: 2131099693
			public const int foreground_material_dark = 2131099693;
			
			// aapt resource value: 2131099694
			public const int foreground_material_light = 2131099694;
			
			// aapt resource value: 2131099695
			public const int highlighted_text_material_dark = 2131099695;
			
			// aapt resource value: 2131099696
			public const int highlighted_text_material_light = 2131099696;
			
			// aapt resource value: 2131099697
			public const int hint_foreground_material_dark = 2131099697;
			
			// aapt resource value: 2131099698
			public const int hint_foreground_material_light = 2131099698;
			
			// aapt resource value: 2131099699
			public const int material_blue_grey_800 = 2131099699;
			
			// aapt resource value: 2131099700
			public const int material_blue_grey_900 = 2131099700;
			
			// aapt resource value: 2131099701
			public const int material_blue_grey_950 = 2131099701;
			
			// aapt resource value: 2131099702
			public const int material_deep_teal_200 = 2131099702;
			
			// aapt resource value: 2131099703
			public const int material_deep_teal_500 = 2131099703;
			
			// aapt resource value: 2131099704
			public const int material_grey_100 = 2131099704;
			
			// aapt resource value: 2131099705
			public const int material_grey_300 = 2131099705;
			
			// aapt resource value: 2131099706
			public const int material_grey_50 = 2131099706;
			
			// aapt resource value: 2131099707
			public const int material_grey_600 = 2131099707;
			
			// aapt resource value: 2131099708
			public const int material_grey_800 = 2131099708;
			
			// aapt resource value: 2131099709
			public const int material_grey_850 = 2131099709;
			
			// aapt resource value: 2131099710
			public const int material_grey_900 = 2131099710;
			
			// aapt resource value: 2131099711
			public const int primary_dark_material_dark = 2131099711;
			
			// aapt resource value: 2131099712
			public const int primary_dark_material_light = 2131099712;
			
			// aapt resource value: 2131099713
			public const int primary_material_dark = 2131099713;
			
			// aapt resource value: 2131099714
			public const int primary_material_light = 2131099714;
			
			// aapt resource value: 2131099715
			public const int primary_text_default_material_dark = 2131099715;
			
			// aapt resource value: 2131099716
			public const int primary_text_default_material_light = 2131099716;
			
			// aapt resource value: 2131099717
			public const int primary_text_disabled_material_dark = 2131099717;
			
			// aapt resource value: 2131099718
			public const int primary_text_disabled_material_light = 2131099718;
			
			// aapt resource value: 2131099719
			public const int ripple_material_dark = 2131099719;
			
			// aapt resource value: 2131099720
			public const int ripple_material_light = 2131099720;
			
			// aapt resource value: 2131099721
			public const int secondary_text_default_material_dark = 2131099721;
			
			// aapt resource value: 2131099722
			public const int secondary_text_default_material_light = 2131099722;
			
			// aapt resource value: 2131099723
			public const int secondary_text_disabled_material_dark = 2131099723;
			
			// aapt resource value: 2131099724
			public const int secondary_text_disabled_material_light = 2131099724;
			
			// aapt resource value: 2131099725
			public const int switch_thumb_disabled_material_dark = 2131099725;
			
			// aapt resource value: 2131099726
			public const int switch_thumb_disabled_material_light = 2131099726;
			
			// aapt resource value: 2131099727
			public const int switch_thumb_normal_material_dark = 2131099727;
			
			// aapt resource value: 2131099728
			public const int switch_thumb_normal_material_light = 2131099728;
			
			// aapt resource value: 2131099729
			public const int psts_background_tab_pressed = 2131099729;
			
			// aapt resource value: 2131099730
			public const int hockeyapp_background_header = 2131099730;
			
			// aapt resource value: 2131099731
			public const int hockeyapp_background_light = 2131099731;
			
			// aapt resource value: 2131099732
			public const int hockeyapp_background_white = 2131099732;
			
			// aapt resource value: 2131099733
			public const int hockeyapp_button_background = 2131099733;
			
			// aapt resource value: 2131099734
			public const int hockeyapp_button_background_pressed = 2131099734;
			
			// aapt resource value: 2131099735
			public const int hockeyapp_button_background_selected = 2131099735;
			
			// aapt resource value: 2131099736
			public const int hockeyapp_text_black = 2131099736;
			
			// aapt resource value: 2131099737
			public const int hockeyapp_text_light = 2131099737;
			
			// aapt resource value: 2131099738
			public const int hockeyapp_text_normal = 2131099738;
			
			// aapt resource value: 2131099739
			public const int hockeyapp_text_white = 2131099739;
			
			// aapt resource value: 2131099740
			public const int darkgrey = 2131099740;
			
			// aapt resource value: 2131099741
			public const int lightgrey = 2131099741;
			
			// aapt resource value: 2131099742
			public const int grey = 2131099742;
			
			// aapt resource value: 2131099743
			public const int white = 2131099743;
			
			// aapt resource value: 2131099744
			public const int black = 2131099744;
			
			// aapt resource value: 2131099745
			public const int blue = 2131099745;
			
			// aapt resource value: 2131099746
			public const int ObraroOrange = 2131099746;
			
			// aapt resource value: 2131099747
			public const int CustomBlue = 2131099747;
			
			// aapt resource value: 2131099748
			public const int CustomLightBlue = 2131099748;
			
			// aapt resource value: 2131099749
			public const int transparent = 2131099749;
			
			// aapt resource value: 2131099650
			public const int place_autocomplete_prediction_primary_text = 2131099650;
			
			// aapt resource value: 2131099651
			public const int place_autocomplete_prediction_primary_text_highlight = 2131099651;
			
			// aapt resource value: 2131099652
			public const int place_autocomplete_prediction_secondary_text = 2131099652;
			
			// aapt resource value: 2131099653
			public const int place_autocomplete_separator = 2131099653;
			
			// aapt resource value: 2131099654
			public const int common_plus_signin_btn_text_dark_default = 2131099654;
			
			// aapt resource value: 2131099655
			public const int common_plus_signin_btn_text_dark_pressed = 2131099655;
			
			// aapt resource value: 2131099656
			public const int common_plus_signin_btn_text_dark_disabled = 2131099656;
			
			// aapt resource value: 2131099657
			public const int common_plus_signin_btn_text_dark_focused = 2131099657;
			
			// aapt resource value: 2131099658
			public const int common_plus_signin_btn_text_light_default = 2131099658;
			
			// aapt resource value: 2131099659
			public const int common_plus_signin_btn_text_light_pressed = 2131099659;
			
			// aapt resource value: 2131099660
			public const int common_plus_signin_btn_text_light_disabled = 2131099660;
			
			// aapt resource value: 2131099661
			public const int common_plus_signin_btn_text_light_focused = 2131099661;
			
			// aapt resource value: 2131099662
			public const int common_action_bar_splitter = 2131099662;
			
			// aapt resource value: 2131099663
			public const int common_google_signin_btn_text_dark_default = 2131099663;
			
			// aapt resource value: 2131099664
			public const int common_google_signin_btn_text_dark_pressed = 2131099664;
			
			// aapt resource value: 2131099665
			public const int common_google_signin_btn_text_dark_disabled = 2131099665;
			
			// aapt resource value: 2131099666
			public const int common_google_signin_btn_text_dark_focused = 2131099666;
			
			// aapt resource value: 2131099667
			public const int common_google_signin_btn_text_light_default = 2131099667;
			
			// aapt resource value: 2131099668
			public const int common_google_signin_btn_text_light_pressed = 2131099668;
			
			// aapt resource value: 2131099669
			public const int common_google_signin_btn_text_light_disabled = 2131099669;
			
			// aapt resource value: 2131099670
			public const int common_google_signin_btn_text_light_focused = 2131099670;
			
			// aapt resource value: 2131099648
			public const int place_autocomplete_search_text = 2131099648;
			
			// aapt resource value: 2131099649
			public const int place_autocomplete_search_hint = 2131099649;
			
			// aapt resource value: 2131099769
			public const int abc_primary_text_material_dark = 2131099769;
			
			// aapt resource value: 2131099760
			public const int Purple = 2131099760;
			
			// aapt resource value: 2131099757
			public const int BraritoBlue = 2131099757;
			
			// aapt resource value: 2131099750
			public const int red = 2131099750;
			
			// aapt resource value: 2131099758
			public const int LightBraritoBlue = 2131099758;
			
			// aapt resource value: 2131099759
			public const int green = 2131099759;
			
			// aapt resource value: 2131099751
			public const int darkGrey = 2131099751;
			
			// aapt resource value: 2131099752
			public const int lightGrey = 2131099752;
			
			// aapt resource value: 2131099753
			public const int lightGreyListItem = 2131099753;
			
			// aapt resource value: 2131099754
			public const int lightblue = 2131099754;
			
			// aapt resource value: 2131099755
			public const int customblue = 2131099755;
			
			// aapt resource value: 2131099761
			public const int LightRed = 2131099761;
			
			// aapt resource value: 2131099763
			public const int blackFragmentTabs = 2131099763;
			
			// aapt resource value: 2131099762
			public const int othercontractcolor = 2131099762;
			
			// aapt resource value: 2131099771
			public const int abc_search_url_text = 2131099771;
			
			// aapt resource value: 2131099756
			public const int ObraroBlue = 2131099756;
			
			// aapt resource value: 2131099764
			public const int abc_background_cache_hint_selector_material_dark = 2131099764;
			
			// aapt resource value: 2131099765
			public const int abc_background_cache_hint_selector_material_light = 2131099765;
			
			// aapt resource value: 2131099766
			public const int abc_color_highlight_material = 2131099766;
			
			// aapt resource value: 2131099767
			public const int abc_primary_text_disable_only_material_dark = 2131099767;
			
			// aapt resource value: 2131099768
			public const int abc_primary_text_disable_only_material_light = 2131099768;
			
			// aapt resource value: 2131099770
			public const int abc_primary_text_material_light = 2131099770;
			
			// aapt resource value: 2131099772
			public const int abc_secondary_text_material_dark = 2131099772;
			
			// aapt resource value: 2131099773
			public const int abc_secondary_text_material_light = 2131099773;
			
			// aapt resource value: 2131099774
			public const int common_google_signin_btn_text_dark = 2131099774;
			
			// aapt resource value: 2131099775
			public const int common_google_signin_btn_text_light = 2131099775;
			
			// aapt resource value: 2131099776
			public const int common_plus_signin_btn_text_dark = 2131099776;
			
			// aapt resource value: 2131099777
			public const int common_plus_signin_btn_text_light = 2131099777;
			
			// aapt resource value: 2131099778
			public const int switch_thumb_material_dark = 2131099778;
			
			// aapt resource value: 2131099779
			public const int switch_thumb_material_light = 2131099779;
			
			// aapt resource value: 0x7f060084
			public const int editTextBorder = 2131099780;
			
			// aapt resource value: 0x7f060085
			public const int lightGreyedOut = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int mainMenuButtonBackground = 2131099782;
			
			// aapt resource value: 0x7f060087
			public const int platformToolbarBackground = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int stopButtonBackground = 2131099784;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		/// <summary>
		///  Animations
		/// </summary>
		public partial class Animation {
			
			// aapt resource value: 2131034112
			public const int abc_fade_in = 2131034112;
			
			// aapt resource value: 2131034113
			public const int abc_fade_out = 2131034113;
			
			// aapt resource value: 2131034114
			public const int abc_grow_fade_in_from_bottom = 2131034114;
			
			// aapt resource value: 2131034115
			public const int abc_popup_enter = 2131034115;
			
			// aapt resource value: 2131034116
			public const int abc_popup_exit = 2131034116;
			
			// aapt resource value: 2131034117
			public const int abc_shrink_fade_out_from_bottom = 2131034117;
			
			// aapt resource value: 2131034118
			public const int abc_slide_in_bottom = 2131034118;
			
			// aapt resource value: 2131034119
			public const int abc_slide_in_top = 2131034119;
			
			// aapt resource value: 2131034120
			public const int abc_slide_out_bottom = 2131034120;
			
			// aapt resource value: 2131034121
			public const int abc_slide_out_top = 2131034121;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		/// <summary>
		///  Booleans
		/// </summary>
		public partial class Boolean {
			
			// aapt resource value: 2131361792
			public const int abc_allow_stacked_button_bar = 2131361792;
			
			// aapt resource value: 2131361793
			public const int abc_action_bar_embed_tabs_pre_jb = 2131361793;
			
			// aapt resource value: 2131361794
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131361794;
			
			// aapt resource value: 2131361795
			public const int abc_action_bar_embed_tabs = 2131361795;
			
			// aapt resource value: 2131361796
			public const int abc_action_bar_expanded_action_views_exclusive = 2131361796;
			
			// aapt resource value: 2131361797
			public const int abc_config_actionMenuItemAllCaps = 2131361797;
			
			// aapt resource value: 2131361798
			public const int abc_config_closeDialogWhenTouchOutside = 2131361798;
			
			// aapt resource value: 2131361799
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131361799;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		/// <summary>
		///  Dimensions
		/// </summary>
		public partial class Dimension {
			
			// aapt resource value: 2131165184
			public const int place_autocomplete_button_padding = 2131165184;
			
			// aapt resource value: 2131165185
			public const int place_autocomplete_progress_size = 2131165185;
			
			// aapt resource value: 2131165186
			public const int place_autocomplete_progress_horizontal_margin = 2131165186;
			
			// aapt resource value: 2131165187
			public const int place_autocomplete_prediction_height = 2131165187;
			
			// aapt resource value: 2131165188
			public const int place_autocomplete_prediction_horizontal_margin = 2131165188;
			
			// aapt resource value: 2131165189
			public const int place_autocomplete_prediction_primary_text = 2131165189;
			
			// aapt resource value: 2131165190
			public const int place_autocomplete_prediction_secondary_text = 2131165190;
			
			// aapt resource value: 2131165191
			public const int place_autocomplete_separator_start = 2131165191;
			
			// aapt resource value: 2131165192
			public const int place_autocomplete_powered_by_google_height = 2131165192;
			
			// aapt resource value: 2131165193
			public const int place_autocomplete_powered_by_google_start = 2131165193;
			
			// aapt resource value: 2131165194
			public const int abc_alert_dialog_button_bar_height = 2131165194;
			
			// aapt resource value: 2131165195
			public const int abc_action_bar_default_height_material = 2131165195;
			
			// aapt resource value: 2131165196
			public const int abc_action_bar_progress_bar_size = 2131165196;
			
			// aapt resource value: 2131165197
			public const int abc_text_size_subtitle_material_toolbar = 2131165197;
			
			// aapt resource value: 2131165198
			public const int abc_text_size_title_material_toolbar = 2131165198;
			
			// aapt resource value: 2131165199
			public const int abc_config_prefDialogWidth = 2131165199;
			
			// aapt resource value: 2131165200
			public const int abc_dialog_fixed_height_major = 2131165200;
			
			// aapt resource value: 2131165201
			public const int abc_dialog_fixed_height_minor = 2131165201;
			
			// aapt resource value: 2131165202
			public const int abc_dialog_fixed_width_major = 2131165202;
			
			// aapt resource value: 2131165203
			public const int abc_dialog_fixed_width_minor = 2131165203;
			
			// aapt resource value: 2131165204
			public const int abc_dialog_min_width_major = 2131165204;
			
			// aapt resource value: 2131165205
			public const int abc_dialog_min_width_minor = 2131165205;
			
			// aapt resource value: 2131165206
			public const int abc_search_view_text_min_width = 2131165206;
			
			// aapt resource value: 2131165207
			public const int abc_action_bar_content_inset_material = 2131165207;
			
			// aapt resource value: 2131165208
			public const int abc_action_bar_default_padding_end_material = 2131165208;
			
			// aapt resource value: 2131165209
			public const int abc_action_bar_default_padding_start_material = 2131165209;
			
			// aapt resource value: 2131165210
			public const int abc_switch_padding = 2131165210;
			
			// aapt resource value: 2131165211
			public const int abc_action_bar_icon_vertical_padding_material = 2131165211;
			
			// aapt resource value: 2131165212
			public const int abc_action_bar_overflow_padding_end_material = 2131165212;
			
			// aapt resource value: 2131165213
			public const int abc_action_bar_overflow_padding_start_material = 2131165213;
			
			// aapt resource value: 2131165214
			public const int abc_action_bar_stacked_max_height = 2131165214;
			
			// aapt resource value: 2131165215
			public const int abc_action_bar_stacked_tab_max_width = 2131165215;
			
			// aapt resource value: 2131165216
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165216;
			
			// aapt resource value: 2131165217
			public const int abc_action_bar_subtitle_top_margin_material = 2131165217;
			
			// aapt resource value: 2131165218
			public const int abc_action_button_min_height_material = 2131165218;
			
			// aapt resource value: 2131165219
			public const int abc_action_button_min_width_material = 2131165219;
			
			// aapt resource value: 2131165220
			public const int abc_action_button_min_width_overflow_material = 2131165220;
			
			// aapt resource value: 2131165221
			public const int abc_button_inset_horizontal_material = 2131165221;
			
			// aapt resource value: 2131165222
			public const int abc_button_inset_vertical_material = 2131165222;
			
			// aapt resource value: 2131165223
			public const int abc_button_padding_horizontal_material = 2131165223;
			
			// aapt resource value: 2131165224
			public const int abc_button_padding_vertical_material = 2131165224;
			
			// aapt resource value: 2131165225
			public const int abc_control_corner_material = 2131165225;
			
			// aapt resource value: 2131165226
			public const int abc_control_inset_material = 2131165226;
			
			// aapt resource value: 2131165227
			public const int abc_control_padding_material = 2131165227;
			
			// aapt resource value: 2131165228
			public const int abc_dialog_list_padding_vertical_material = 2131165228;
			
			// aapt resource value: 2131165229
			public const int abc_dialog_padding_material = 2131165229;
			
			// aapt resource value: 2131165230
			public const int abc_dialog_padding_top_material = 2131165230;
			
			// aapt resource value: 2131165231
			public const int abc_disabled_alpha_material_dark = 2131165231;
			
			// aapt resource value: 2131165232
			public const int abc_disabled_alpha_material_light = 2131165232;
			
			// aapt resource value: 2131165233
			public const int abc_dropdownitem_icon_width = 2131165233;
			
			// aapt resource value: 2131165234
			public const int abc_dropdownitem_text_padding_left = 2131165234;
			
			// aapt resource value: 2131165235
			public const int abc_dropdownitem_text_padding_right = 2131165235;
			
			// aapt resource value: 2131165236
			public const int abc_edit_text_inset_bottom_material = 2131165236;
			
			// aapt resource value: 2131165237
			public const int abc_edit_text_inset_horizontal_material = 2131165237;
			
			// aapt resource value: 2131165238
			public const int abc_edit_text_inset_top_material = 2131165238;
			
			// aapt resource value: 2131165239
			public const int abc_floating_window_z = 2131165239;
			
			// aapt resource value: 2131165240
			public const int abc_list_item_padding_horizontal_material = 2131165240;
			
			// aapt resource value: 2131165241
			public const int abc_panel_menu_list_width = 2131165241;
			
			// aapt resource value: 2131165242
			public const int abc_search_view_preferred_width = 2131165242;
			
			// aapt resource value: 2131165243
			public const int abc_seekbar_track_background_height_material = 2131165243;
			
			// aapt resource value: 2131165244
			public const int abc_seekbar_track_progress_height_material = 2131165244;
			
			// aapt resource value: 2131165245
			public const int abc_select_dialog_padding_start_material = 2131165245;
			
			// aapt resource value: 2131165246
			public const int abc_text_size_body_1_material = 2131165246;
			
			// aapt resource value: 2131165247
			public const int abc_text_size_body_2_material = 2131165247;
			
			// aapt resource value: 2131165248
			public const int abc_text_size_button_material = 2131165248;
			
			// aapt resource value: 2131165249
			public const int abc_text_size_caption_material = 2131165249;
			
			// aapt resource value: 2131165250
			public const int abc_text_size_display_1_material = 2131165250;
			
			// aapt resource value: 2131165251
			public const int abc_text_size_display_2_material = 2131165251;
			
			// aapt resource value: 2131165252
			public const int abc_text_size_display_3_material = 2131165252;
			
			// aapt resource value: 2131165253
			public const int abc_text_size_display_4_material = 2131165253;
			
			// aapt resource value: 2131165254
			public const int abc_text_size_headline_material = 2131165254;
			
			// aapt resource value: 2131165255
			public const int abc_text_size_large_material = 2131165255;
			
			// aapt resource value: 2131165256
			public const int abc_text_size_medium_material = 2131165256;
			
			// aapt resource value: 2131165257
			public const int abc_text_size_menu_material = 2131165257;
			
			// aapt resource value: 2131165258
			public const int abc_text_size_small_material = 2131165258;
			
			// aapt resource value: 2131165259
			public const int abc_text_size_subhead_material = 2131165259;
			
			// aapt resource value: 2131165260
			public const int abc_text_size_title_material = 2131165260;
			
			// aapt resource value: 2131165261
			public const int disabled_alpha_material_dark = 2131165261;
			
			// aapt resource value: 2131165262
			public const int disabled_alpha_material_light = 2131165262;
			
			// aapt resource value: 2131165263
			public const int highlight_alpha_material_colored = 2131165263;
			
			// aapt resource value: 2131165264
			public const int highlight_alpha_material_dark = 2131165264;
			
			// aapt resource value: 2131165265
			public const int highlight_alpha_material_light = 2131165265;
			
			// aapt resource value: 2131165266
			public const int notification_large_icon_height = 2131165266;
			
			// aapt resource value: 2131165267
			public const int notification_large_icon_width = 2131165267;
			
			// aapt resource value: 2131165268
			public const int notification_subtext_size = 2131165268;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
