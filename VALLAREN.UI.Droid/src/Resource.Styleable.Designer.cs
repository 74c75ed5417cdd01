#pragma warning disable 1591

namespace VALLAREN.UI.Droid
{
	public partial class Resource {

		public partial class Styleable {

			public static int[] ActionBar;

			// aapt resource value: 10
			public const int ActionBar_background = 10;

			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;

			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;

			// aapt resource value: 21
			public const int ActionBar_contentInsetEnd = 21;

			// aapt resource value: 25
			public const int ActionBar_contentInsetEndWithActions = 25;

			// aapt resource value: 22
			public const int ActionBar_contentInsetLeft = 22;

			// aapt resource value: 23
			public const int ActionBar_contentInsetRight = 23;

			// aapt resource value: 20
			public const int ActionBar_contentInsetStart = 20;

			// aapt resource value: 24
			public const int ActionBar_contentInsetStartWithNavigation = 24;

			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;

			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;

			// aapt resource value: 9
			public const int ActionBar_divider = 9;

			// aapt resource value: 26
			public const int ActionBar_elevation = 26;

			// aapt resource value: 0
			public const int ActionBar_height = 0;

			// aapt resource value: 19
			public const int ActionBar_hideOnContentScroll = 19;

			// aapt resource value: 28
			public const int ActionBar_homeAsUpIndicator = 28;

			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;

			// aapt resource value: 7
			public const int ActionBar_icon = 7;

			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;

			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;

			// aapt resource value: 8
			public const int ActionBar_logo = 8;

			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;

			// aapt resource value: 27
			public const int ActionBar_popupTheme = 27;

			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;

			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;

			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;

			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;

			// aapt resource value: 1
			public const int ActionBar_title = 1;

			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;

			public static int[] ActionBarLayout;

			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;

			public static int[] ActionMenuItemView;

			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;

			public static int[] ActionMenuView;

			public static int[] ActionMode;

			// aapt resource value: 3
			public const int ActionMode_background = 3;

			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;

			// aapt resource value: 5
			public const int ActionMode_closeItemLayout = 5;

			// aapt resource value: 0
			public const int ActionMode_height = 0;

			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;

			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;

			public static int[] ActivityChooserView;

			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;

			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;

			public static int[] AdsAttrs;

			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;

			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;

			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;

			public static int[] AlertDialog;

			// aapt resource value: 0
			public const int AlertDialog_android_layout = 0;

			// aapt resource value: 1
			public const int AlertDialog_buttonPanelSideLayout = 1;

			// aapt resource value: 5
			public const int AlertDialog_listItemLayout = 5;

			// aapt resource value: 2
			public const int AlertDialog_listLayout = 2;

			// aapt resource value: 3
			public const int AlertDialog_multiChoiceItemLayout = 3;

			// aapt resource value: 6
			public const int AlertDialog_showTitle = 6;

			// aapt resource value: 4
			public const int AlertDialog_singleChoiceItemLayout = 4;

			public static int[] AppBarLayout;

			// aapt resource value: 0
			public const int AppBarLayout_android_background = 0;

			// aapt resource value: 1
			public const int AppBarLayout_elevation = 1;

			// aapt resource value: 2
			public const int AppBarLayout_expanded = 2;

			public static int[] AppBarLayoutStates;

			// aapt resource value: 0
			public const int AppBarLayoutStates_state_collapsed = 0;

			// aapt resource value: 1
			public const int AppBarLayoutStates_state_collapsible = 1;

			public static int[] AppBarLayout_Layout;

			// aapt resource value: 0
			public const int AppBarLayout_Layout_layout_scrollFlags = 0;

			// aapt resource value: 1
			public const int AppBarLayout_Layout_layout_scrollInterpolator = 1;

			public static int[] AppCompatImageView;

			// aapt resource value: 0
			public const int AppCompatImageView_android_src = 0;

			// aapt resource value: 1
			public const int AppCompatImageView_srcCompat = 1;

			public static int[] AppCompatSeekBar;

			// aapt resource value: 0
			public const int AppCompatSeekBar_android_thumb = 0;

			// aapt resource value: 1
			public const int AppCompatSeekBar_tickMark = 1;

			// aapt resource value: 2
			public const int AppCompatSeekBar_tickMarkTint = 2;

			// aapt resource value: 3
			public const int AppCompatSeekBar_tickMarkTintMode = 3;

			public static int[] AppCompatTextHelper;

			// aapt resource value: 2
			public const int AppCompatTextHelper_android_drawableBottom = 2;

			// aapt resource value: 6
			public const int AppCompatTextHelper_android_drawableEnd = 6;

			// aapt resource value: 3
			public const int AppCompatTextHelper_android_drawableLeft = 3;

			// aapt resource value: 4
			public const int AppCompatTextHelper_android_drawableRight = 4;

			// aapt resource value: 5
			public const int AppCompatTextHelper_android_drawableStart = 5;

			// aapt resource value: 1
			public const int AppCompatTextHelper_android_drawableTop = 1;

			// aapt resource value: 0
			public const int AppCompatTextHelper_android_textAppearance = 0;

			public static int[] AppCompatTextView;

			// aapt resource value: 0
			public const int AppCompatTextView_android_textAppearance = 0;

			// aapt resource value: 1
			public const int AppCompatTextView_textAllCaps = 1;

			public static int[] AppCompatTheme;

			// aapt resource value: 23
			public const int AppCompatTheme_actionBarDivider = 23;

			// aapt resource value: 24
			public const int AppCompatTheme_actionBarItemBackground = 24;

			// aapt resource value: 17
			public const int AppCompatTheme_actionBarPopupTheme = 17;

			// aapt resource value: 22
			public const int AppCompatTheme_actionBarSize = 22;

			// aapt resource value: 19
			public const int AppCompatTheme_actionBarSplitStyle = 19;

			// aapt resource value: 18
			public const int AppCompatTheme_actionBarStyle = 18;

			// aapt resource value: 13
			public const int AppCompatTheme_actionBarTabBarStyle = 13;

			// aapt resource value: 12
			public const int AppCompatTheme_actionBarTabStyle = 12;

			// aapt resource value: 14
			public const int AppCompatTheme_actionBarTabTextStyle = 14;

			// aapt resource value: 20
			public const int AppCompatTheme_actionBarTheme = 20;

			// aapt resource value: 21
			public const int AppCompatTheme_actionBarWidgetTheme = 21;

			// aapt resource value: 50
			public const int AppCompatTheme_actionButtonStyle = 50;

			// aapt resource value: 46
			public const int AppCompatTheme_actionDropDownStyle = 46;

			// aapt resource value: 25
			public const int AppCompatTheme_actionMenuTextAppearance = 25;

			// aapt resource value: 26
			public const int AppCompatTheme_actionMenuTextColor = 26;

			// aapt resource value: 29
			public const int AppCompatTheme_actionModeBackground = 29;

			// aapt resource value: 28
			public const int AppCompatTheme_actionModeCloseButtonStyle = 28;

			// aapt resource value: 31
			public const int AppCompatTheme_actionModeCloseDrawable = 31;

			// aapt resource value: 33
			public const int AppCompatTheme_actionModeCopyDrawable = 33;

			// aapt resource value: 32
			public const int AppCompatTheme_actionModeCutDrawable = 32;

			// aapt resource value: 37
			public const int AppCompatTheme_actionModeFindDrawable = 37;

			// aapt resource value: 34
			public const int AppCompatTheme_actionModePasteDrawable = 34;

			// aapt resource value: 39
			public const int AppCompatTheme_actionModePopupWindowStyle = 39;

			// aapt resource value: 35
			public const int AppCompatTheme_actionModeSelectAllDrawable = 35;

			// aapt resource value: 36
			public const int AppCompatTheme_actionModeShareDrawable = 36;

			// aapt resource value: 30
			public const int AppCompatTheme_actionModeSplitBackground = 30;

			// aapt resource value: 27
			public const int AppCompatTheme_actionModeStyle = 27;

			// aapt resource value: 38
			public const int AppCompatTheme_actionModeWebSearchDrawable = 38;

			// aapt resource value: 15
			public const int AppCompatTheme_actionOverflowButtonStyle = 15;

			// aapt resource value: 16
			public const int AppCompatTheme_actionOverflowMenuStyle = 16;

			// aapt resource value: 58
			public const int AppCompatTheme_activityChooserViewStyle = 58;

			// aapt resource value: 94
			public const int AppCompatTheme_alertDialogButtonGroupStyle = 94;

			// aapt resource value: 95
			public const int AppCompatTheme_alertDialogCenterButtons = 95;

			// aapt resource value: 93
			public const int AppCompatTheme_alertDialogStyle = 93;

			// aapt resource value: 96
			public const int AppCompatTheme_alertDialogTheme = 96;

			// aapt resource value: 1
			public const int AppCompatTheme_android_windowAnimationStyle = 1;

			// aapt resource value: 0
			public const int AppCompatTheme_android_windowIsFloating = 0;

			// aapt resource value: 101
			public const int AppCompatTheme_autoCompleteTextViewStyle = 101;

			// aapt resource value: 55
			public const int AppCompatTheme_borderlessButtonStyle = 55;

			// aapt resource value: 52
			public const int AppCompatTheme_buttonBarButtonStyle = 52;

			// aapt resource value: 99
			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 99;

			// aapt resource value: 100
			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 100;

			// aapt resource value: 98
			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 98;

			// aapt resource value: 51
			public const int AppCompatTheme_buttonBarStyle = 51;

			// aapt resource value: 102
			public const int AppCompatTheme_buttonStyle = 102;

			// aapt resource value: 103
			public const int AppCompatTheme_buttonStyleSmall = 103;

			// aapt resource value: 104
			public const int AppCompatTheme_checkboxStyle = 104;

			// aapt resource value: 105
			public const int AppCompatTheme_checkedTextViewStyle = 105;

			// aapt resource value: 85
			public const int AppCompatTheme_colorAccent = 85;

			// aapt resource value: 92
			public const int AppCompatTheme_colorBackgroundFloating = 92;

			// aapt resource value: 89
			public const int AppCompatTheme_colorButtonNormal = 89;

			// aapt resource value: 87
			public const int AppCompatTheme_colorControlActivated = 87;

			// aapt resource value: 88
			public const int AppCompatTheme_colorControlHighlight = 88;

			// aapt resource value: 86
			public const int AppCompatTheme_colorControlNormal = 86;

			// aapt resource value: 83
			public const int AppCompatTheme_colorPrimary = 83;

			// aapt resource value: 84
			public const int AppCompatTheme_colorPrimaryDark = 84;

			// aapt resource value: 90
			public const int AppCompatTheme_colorSwitchThumbNormal = 90;

			// aapt resource value: 91
			public const int AppCompatTheme_controlBackground = 91;

			// aapt resource value: 44
			public const int AppCompatTheme_dialogPreferredPadding = 44;

			// aapt resource value: 43
			public const int AppCompatTheme_dialogTheme = 43;

			// aapt resource value: 57
			public const int AppCompatTheme_dividerHorizontal = 57;

			// aapt resource value: 56
			public const int AppCompatTheme_dividerVertical = 56;

			// aapt resource value: 75
			public const int AppCompatTheme_dropDownListViewStyle = 75;

			// aapt resource value: 47
			public const int AppCompatTheme_dropdownListPreferredItemHeight = 47;

			// aapt resource value: 64
			public const int AppCompatTheme_editTextBackground = 64;

			// aapt resource value: 63
			public const int AppCompatTheme_editTextColor = 63;

			// aapt resource value: 106
			public const int AppCompatTheme_editTextStyle = 106;

			// aapt resource value: 49
			public const int AppCompatTheme_homeAsUpIndicator = 49;

			// aapt resource value: 65
			public const int AppCompatTheme_imageButtonStyle = 65;

			// aapt resource value: 82
			public const int AppCompatTheme_listChoiceBackgroundIndicator = 82;

			// aapt resource value: 45
			public const int AppCompatTheme_listDividerAlertDialog = 45;

			// aapt resource value: 114
			public const int AppCompatTheme_listMenuViewStyle = 114;

			// aapt resource value: 76
			public const int AppCompatTheme_listPopupWindowStyle = 76;

			// aapt resource value: 70
			public const int AppCompatTheme_listPreferredItemHeight = 70;

			// aapt resource value: 72
			public const int AppCompatTheme_listPreferredItemHeightLarge = 72;

			// aapt resource value: 71
			public const int AppCompatTheme_listPreferredItemHeightSmall = 71;

			// aapt resource value: 73
			public const int AppCompatTheme_listPreferredItemPaddingLeft = 73;

			// aapt resource value: 74
			public const int AppCompatTheme_listPreferredItemPaddingRight = 74;

			// aapt resource value: 79
			public const int AppCompatTheme_panelBackground = 79;

			// aapt resource value: 81
			public const int AppCompatTheme_panelMenuListTheme = 81;

			// aapt resource value: 80
			public const int AppCompatTheme_panelMenuListWidth = 80;

			// aapt resource value: 61
			public const int AppCompatTheme_popupMenuStyle = 61;

			// aapt resource value: 62
			public const int AppCompatTheme_popupWindowStyle = 62;

			// aapt resource value: 107
			public const int AppCompatTheme_radioButtonStyle = 107;

			// aapt resource value: 108
			public const int AppCompatTheme_ratingBarStyle = 108;

			// aapt resource value: 109
			public const int AppCompatTheme_ratingBarStyleIndicator = 109;

			// aapt resource value: 110
			public const int AppCompatTheme_ratingBarStyleSmall = 110;

			// aapt resource value: 69
			public const int AppCompatTheme_searchViewStyle = 69;

			// aapt resource value: 111
			public const int AppCompatTheme_seekBarStyle = 111;

			// aapt resource value: 53
			public const int AppCompatTheme_selectableItemBackground = 53;

			// aapt resource value: 54
			public const int AppCompatTheme_selectableItemBackgroundBorderless = 54;

			// aapt resource value: 48
			public const int AppCompatTheme_spinnerDropDownItemStyle = 48;

			// aapt resource value: 112
			public const int AppCompatTheme_spinnerStyle = 112;

			// aapt resource value: 113
			public const int AppCompatTheme_switchStyle = 113;

			// aapt resource value: 40
			public const int AppCompatTheme_textAppearanceLargePopupMenu = 40;

			// aapt resource value: 77
			public const int AppCompatTheme_textAppearanceListItem = 77;

			// aapt resource value: 78
			public const int AppCompatTheme_textAppearanceListItemSmall = 78;

			// aapt resource value: 42
			public const int AppCompatTheme_textAppearancePopupMenuHeader = 42;

			// aapt resource value: 67
			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 67;

			// aapt resource value: 66
			public const int AppCompatTheme_textAppearanceSearchResultTitle = 66;

			// aapt resource value: 41
			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 41;

			// aapt resource value: 97
			public const int AppCompatTheme_textColorAlertDialogListItem = 97;

			// aapt resource value: 68
			public const int AppCompatTheme_textColorSearchUrl = 68;

			// aapt resource value: 60
			public const int AppCompatTheme_toolbarNavigationButtonStyle = 60;

			// aapt resource value: 59
			public const int AppCompatTheme_toolbarStyle = 59;

			// aapt resource value: 2
			public const int AppCompatTheme_windowActionBar = 2;

			// aapt resource value: 4
			public const int AppCompatTheme_windowActionBarOverlay = 4;

			// aapt resource value: 5
			public const int AppCompatTheme_windowActionModeOverlay = 5;

			// aapt resource value: 9
			public const int AppCompatTheme_windowFixedHeightMajor = 9;

			// aapt resource value: 7
			public const int AppCompatTheme_windowFixedHeightMinor = 7;

			// aapt resource value: 6
			public const int AppCompatTheme_windowFixedWidthMajor = 6;

			// aapt resource value: 8
			public const int AppCompatTheme_windowFixedWidthMinor = 8;

			// aapt resource value: 10
			public const int AppCompatTheme_windowMinWidthMajor = 10;

			// aapt resource value: 11
			public const int AppCompatTheme_windowMinWidthMinor = 11;

			// aapt resource value: 3
			public const int AppCompatTheme_windowNoTitle = 3;

			public static int[] AppDataSearch;

			public static int[] AspectRatioFrameLayout;

			// aapt resource value: 0
			public const int AspectRatioFrameLayout_resize_mode = 0;

			public static int[] BackgroundStyle;

			// aapt resource value: 0
			public const int BackgroundStyle_android_selectableItemBackground = 0;

			// aapt resource value: 1
			public const int BackgroundStyle_selectableItemBackground = 1;

			public static int[] BottomNavigationView;

			// aapt resource value: 0
			public const int BottomNavigationView_elevation = 0;

			// aapt resource value: 4
			public const int BottomNavigationView_itemBackground = 4;

			// aapt resource value: 2
			public const int BottomNavigationView_itemIconTint = 2;

			// aapt resource value: 3
			public const int BottomNavigationView_itemTextColor = 3;

			// aapt resource value: 1
			public const int BottomNavigationView_menu = 1;

			public static int[] BottomSheetBehavior_Layout;

			// aapt resource value: 1
			public const int BottomSheetBehavior_Layout_behavior_hideable = 1;

			// aapt resource value: 0
			public const int BottomSheetBehavior_Layout_behavior_peekHeight = 0;

			// aapt resource value: 2
			public const int BottomSheetBehavior_Layout_behavior_skipCollapsed = 2;

			public static int[] ButtonBarLayout;

			// aapt resource value: 0
			public const int ButtonBarLayout_allowStacking = 0;

			public static int[] CardView;

			// aapt resource value: 1
			public const int CardView_android_minHeight = 1;

			// aapt resource value: 0
			public const int CardView_android_minWidth = 0;

			// aapt resource value: 2
			public const int CardView_cardBackgroundColor = 2;

			// aapt resource value: 3
			public const int CardView_cardCornerRadius = 3;

			// aapt resource value: 4
			public const int CardView_cardElevation = 4;

			// aapt resource value: 5
			public const int CardView_cardMaxElevation = 5;

			// aapt resource value: 7
			public const int CardView_cardPreventCornerOverlap = 7;

			// aapt resource value: 6
			public const int CardView_cardUseCompatPadding = 6;

			// aapt resource value: 8
			public const int CardView_contentPadding = 8;

			// aapt resource value: 12
			public const int CardView_contentPaddingBottom = 12;

			// aapt resource value: 9
			public const int CardView_contentPaddingLeft = 9;

			// aapt resource value: 10
			public const int CardView_contentPaddingRight = 10;

			// aapt resource value: 11
			public const int CardView_contentPaddingTop = 11;

			public static int[] CheckBoxPreference;

			// aapt resource value: 2
			public const int CheckBoxPreference_android_disableDependentsState = 2;

			// aapt resource value: 1
			public const int CheckBoxPreference_android_summaryOff = 1;

			// aapt resource value: 0
			public const int CheckBoxPreference_android_summaryOn = 0;

			// aapt resource value: 5
			public const int CheckBoxPreference_disableDependentsState = 5;

			// aapt resource value: 4
			public const int CheckBoxPreference_summaryOff = 4;

			// aapt resource value: 3
			public const int CheckBoxPreference_summaryOn = 3;

			public static int[] CirclePageIndicator;

			// aapt resource value: 1
			public const int CirclePageIndicator_android_background = 1;

			// aapt resource value: 0
			public const int CirclePageIndicator_android_orientation = 0;

			// aapt resource value: 2
			public const int CirclePageIndicator_centered = 2;

			// aapt resource value: 4
			public const int CirclePageIndicator_fillColor = 4;

			// aapt resource value: 5
			public const int CirclePageIndicator_pageColor = 5;

			// aapt resource value: 6
			public const int CirclePageIndicator_radius = 6;

			// aapt resource value: 7
			public const int CirclePageIndicator_snap = 7;

			// aapt resource value: 8
			public const int CirclePageIndicator_strokeColor = 8;

			// aapt resource value: 3
			public const int CirclePageIndicator_strokeWidth = 3;

			public static int[] ClearableEditText;

			// aapt resource value: 2
			public const int ClearableEditText_changeViewWhenError = 2;

			// aapt resource value: 1
			public const int ClearableEditText_emailVerify = 1;

			// aapt resource value: 3
			public const int ClearableEditText_paddingLeftCustom = 3;

			// aapt resource value: 0
			public const int ClearableEditText_xColor = 0;
			public const int ClearableEditText_undercolor = 4;
			public const int ClearableEditText_leftPadding = 5;
			public const int ClearableEditText_changeBackgroundWhenError = 6;
			public const int ClearableEditText_verifyEmail = 7;

			public static int[] CollapsingToolbarLayout;

			// aapt resource value: 13
			public const int CollapsingToolbarLayout_collapsedTitleGravity = 13;

			// aapt resource value: 7
			public const int CollapsingToolbarLayout_collapsedTitleTextAppearance = 7;

			// aapt resource value: 8
			public const int CollapsingToolbarLayout_contentScrim = 8;

			// aapt resource value: 14
			public const int CollapsingToolbarLayout_expandedTitleGravity = 14;

			// aapt resource value: 1
			public const int CollapsingToolbarLayout_expandedTitleMargin = 1;

			// aapt resource value: 5
			public const int CollapsingToolbarLayout_expandedTitleMarginBottom = 5;

			// aapt resource value: 4
			public const int CollapsingToolbarLayout_expandedTitleMarginEnd = 4;

			// aapt resource value: 2
			public const int CollapsingToolbarLayout_expandedTitleMarginStart = 2;

			// aapt resource value: 3
			public const int CollapsingToolbarLayout_expandedTitleMarginTop = 3;

			// aapt resource value: 6
			public const int CollapsingToolbarLayout_expandedTitleTextAppearance = 6;

			// aapt resource value: 12
			public const int CollapsingToolbarLayout_scrimAnimationDuration = 12;

			// aapt resource value: 11
			public const int CollapsingToolbarLayout_scrimVisibleHeightTrigger = 11;

			// aapt resource value: 9
			public const int CollapsingToolbarLayout_statusBarScrim = 9;

			// aapt resource value: 0
			public const int CollapsingToolbarLayout_title = 0;

			// aapt resource value: 15
			public const int CollapsingToolbarLayout_titleEnabled = 15;

			// aapt resource value: 10
			public const int CollapsingToolbarLayout_toolbarId = 10;

			public static int[] CollapsingToolbarLayout_Layout;

			// aapt resource value: 0
			public const int CollapsingToolbarLayout_Layout_layout_collapseMode = 0;

			// aapt resource value: 1
			public const int CollapsingToolbarLayout_Layout_layout_collapseParallaxMultiplier = 1;

			public static int[] ColorStateListItem;

			// aapt resource value: 2
			public const int ColorStateListItem_alpha = 2;

			// aapt resource value: 1
			public const int ColorStateListItem_android_alpha = 1;

			// aapt resource value: 0
			public const int ColorStateListItem_android_color = 0;

			public static int[] CompoundButton;

			// aapt resource value: 0
			public const int CompoundButton_android_button = 0;

			// aapt resource value: 1
			public const int CompoundButton_buttonTint = 1;

			// aapt resource value: 2
			public const int CompoundButton_buttonTintMode = 2;

			public static int[] CoordinatorLayout;

			// aapt resource value: 0
			public const int CoordinatorLayout_keylines = 0;

			// aapt resource value: 1
			public const int CoordinatorLayout_statusBarBackground = 1;

			public static int[] CoordinatorLayout_Layout;

			// aapt resource value: 0
			public const int CoordinatorLayout_Layout_android_layout_gravity = 0;

			// aapt resource value: 2
			public const int CoordinatorLayout_Layout_layout_anchor = 2;

			// aapt resource value: 4
			public const int CoordinatorLayout_Layout_layout_anchorGravity = 4;

			// aapt resource value: 1
			public const int CoordinatorLayout_Layout_layout_behavior = 1;

			// aapt resource value: 6
			public const int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 6;

			// aapt resource value: 5
			public const int CoordinatorLayout_Layout_layout_insetEdge = 5;

			// aapt resource value: 3
			public const int CoordinatorLayout_Layout_layout_keyline = 3;

			public static int[] Corpus;

			// aapt resource value: 2
			public const int Corpus_contentProviderUri = 2;

			// aapt resource value: 0
			public const int Corpus_corpusId = 0;

			// aapt resource value: 1
			public const int Corpus_corpusVersion = 1;

			// aapt resource value: 6
			public const int Corpus_documentMaxAgeSecs = 6;

			// aapt resource value: 7
			public const int Corpus_perAccountTemplate = 7;

			// aapt resource value: 4
			public const int Corpus_schemaOrgType = 4;

			// aapt resource value: 5
			public const int Corpus_semanticallySearchable = 5;

			// aapt resource value: 3
			public const int Corpus_trimmable = 3;

			public static int[] CustomFonts;

			// aapt resource value: 0
			public const int CustomFonts_customFont = 0;

			// aapt resource value: 1
			public const int CustomFonts_resizeText = 1;
			public const int CustomFonts_underlineColor = 2;

			public static int[] DesignTheme;

			// aapt resource value: 0
			public const int DesignTheme_bottomSheetDialogTheme = 0;

			// aapt resource value: 1
			public const int DesignTheme_bottomSheetStyle = 1;

			// aapt resource value: 2
			public const int DesignTheme_textColorError = 2;

			public static int[] DialogPreference;

			// aapt resource value: 2
			public const int DialogPreference_android_dialogIcon = 2;

			// aapt resource value: 5
			public const int DialogPreference_android_dialogLayout = 5;

			// aapt resource value: 1
			public const int DialogPreference_android_dialogMessage = 1;

			// aapt resource value: 0
			public const int DialogPreference_android_dialogTitle = 0;

			// aapt resource value: 4
			public const int DialogPreference_android_negativeButtonText = 4;

			// aapt resource value: 3
			public const int DialogPreference_android_positiveButtonText = 3;

			// aapt resource value: 8
			public const int DialogPreference_dialogIcon = 8;

			// aapt resource value: 11
			public const int DialogPreference_dialogLayout = 11;

			// aapt resource value: 7
			public const int DialogPreference_dialogMessage = 7;

			// aapt resource value: 6
			public const int DialogPreference_dialogTitle = 6;

			// aapt resource value: 10
			public const int DialogPreference_negativeButtonText = 10;

			// aapt resource value: 9
			public const int DialogPreference_positiveButtonText = 9;

			public static int[] DiscreteSeekBar;

			// aapt resource value: 4
			public const int DiscreteSeekBar_dsb_allowTrackClickToDrag = 4;

			// aapt resource value: 8
			public const int DiscreteSeekBar_dsb_indicatorColor = 8;

			// aapt resource value: 9
			public const int DiscreteSeekBar_dsb_indicatorElevation = 9;

			// aapt resource value: 10
			public const int DiscreteSeekBar_dsb_indicatorFormatter = 10;

			// aapt resource value: 12
			public const int DiscreteSeekBar_dsb_indicatorPopupEnabled = 12;

			// aapt resource value: 7
			public const int DiscreteSeekBar_dsb_indicatorTextAppearance = 7;

			// aapt resource value: 1
			public const int DiscreteSeekBar_dsb_max = 1;

			// aapt resource value: 0
			public const int DiscreteSeekBar_dsb_min = 0;

			// aapt resource value: 3
			public const int DiscreteSeekBar_dsb_mirrorForRtl = 3;

			// aapt resource value: 5
			public const int DiscreteSeekBar_dsb_progressColor = 5;

			// aapt resource value: 11
			public const int DiscreteSeekBar_dsb_rippleColor = 11;

			// aapt resource value: 6
			public const int DiscreteSeekBar_dsb_trackColor = 6;

			// aapt resource value: 2
			public const int DiscreteSeekBar_dsb_value = 2;

			public static int[] DrawerArrowToggle;

			// aapt resource value: 4
			public const int DrawerArrowToggle_arrowHeadLength = 4;

			// aapt resource value: 5
			public const int DrawerArrowToggle_arrowShaftLength = 5;

			// aapt resource value: 6
			public const int DrawerArrowToggle_barLength = 6;

			// aapt resource value: 0
			public const int DrawerArrowToggle_color = 0;

			// aapt resource value: 2
			public const int DrawerArrowToggle_drawableSize = 2;

			// aapt resource value: 3
			public const int DrawerArrowToggle_gapBetweenBars = 3;

			// aapt resource value: 1
			public const int DrawerArrowToggle_spinBars = 1;

			// aapt resource value: 7
			public const int DrawerArrowToggle_thickness = 7;

			public static int[] FeatureParam;

			// aapt resource value: 0
			public const int FeatureParam_paramName = 0;

			// aapt resource value: 1
			public const int FeatureParam_paramValue = 1;

			public static int[] FloatingActionButton;

			// aapt resource value: 1
			public const int FloatingActionButton_backgroundTint = 1;

			// aapt resource value: 2
			public const int FloatingActionButton_backgroundTintMode = 2;

			// aapt resource value: 6
			public const int FloatingActionButton_borderWidth = 6;

			// aapt resource value: 0
			public const int FloatingActionButton_elevation = 0;

			// aapt resource value: 4
			public const int FloatingActionButton_fabSize = 4;

			// aapt resource value: 5
			public const int FloatingActionButton_pressedTranslationZ = 5;

			// aapt resource value: 3
			public const int FloatingActionButton_rippleColor = 3;

			// aapt resource value: 7
			public const int FloatingActionButton_useCompatPadding = 7;

			public static int[] FloatingActionButton_Behavior_Layout;

			// aapt resource value: 0
			public const int FloatingActionButton_Behavior_Layout_behavior_autoHide = 0;

			public static int[] ForegroundLinearLayout;

			// aapt resource value: 0
			public const int ForegroundLinearLayout_android_foreground = 0;

			// aapt resource value: 1
			public const int ForegroundLinearLayout_android_foregroundGravity = 1;

			// aapt resource value: 2
			public const int ForegroundLinearLayout_foregroundInsidePadding = 2;

			public static int[] GlobalSearch;

			// aapt resource value: 3
			public const int GlobalSearch_defaultIntentAction = 3;

			// aapt resource value: 5
			public const int GlobalSearch_defaultIntentActivity = 5;

			// aapt resource value: 4
			public const int GlobalSearch_defaultIntentData = 4;

			// aapt resource value: 0
			public const int GlobalSearch_searchEnabled = 0;

			// aapt resource value: 1
			public const int GlobalSearch_searchLabel = 1;

			// aapt resource value: 2
			public const int GlobalSearch_settingsDescription = 2;

			public static int[] GlobalSearchCorpus;

			// aapt resource value: 0
			public const int GlobalSearchCorpus_allowShortcuts = 0;

			public static int[] GlobalSearchSection;

			// aapt resource value: 1
			public const int GlobalSearchSection_sectionContent = 1;

			// aapt resource value: 0
			public const int GlobalSearchSection_sectionType = 0;

			public static int[] IMECorpus;

			// aapt resource value: 0
			public const int IMECorpus_inputEnabled = 0;

			// aapt resource value: 1
			public const int IMECorpus_sourceClass = 1;

			// aapt resource value: 5
			public const int IMECorpus_toAddressesSection = 5;

			// aapt resource value: 3
			public const int IMECorpus_userInputSection = 3;

			// aapt resource value: 2
			public const int IMECorpus_userInputTag = 2;

			// aapt resource value: 4
			public const int IMECorpus_userInputValue = 4;

			public static int[] LinePageIndicator;

			// aapt resource value: 0
			public const int LinePageIndicator_android_background = 0;

			// aapt resource value: 1
			public const int LinePageIndicator_centered = 1;

			// aapt resource value: 6
			public const int LinePageIndicator_gapWidth = 6;

			// aapt resource value: 5
			public const int LinePageIndicator_lineWidth = 5;

			// aapt resource value: 2
			public const int LinePageIndicator_selectedColor = 2;

			// aapt resource value: 3
			public const int LinePageIndicator_strokeWidth = 3;

			// aapt resource value: 4
			public const int LinePageIndicator_unselectedColor = 4;

			public static int[] LinearLayoutCompat;

			// aapt resource value: 2
			public const int LinearLayoutCompat_android_baselineAligned = 2;

			// aapt resource value: 3
			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;

			// aapt resource value: 0
			public const int LinearLayoutCompat_android_gravity = 0;

			// aapt resource value: 1
			public const int LinearLayoutCompat_android_orientation = 1;

			// aapt resource value: 4
			public const int LinearLayoutCompat_android_weightSum = 4;

			// aapt resource value: 5
			public const int LinearLayoutCompat_divider = 5;

			// aapt resource value: 8
			public const int LinearLayoutCompat_dividerPadding = 8;

			// aapt resource value: 6
			public const int LinearLayoutCompat_measureWithLargestChild = 6;

			// aapt resource value: 7
			public const int LinearLayoutCompat_showDividers = 7;

			public static int[] LinearLayoutCompat_Layout;

			// aapt resource value: 0
			public const int LinearLayoutCompat_Layout_android_layout_gravity = 0;

			// aapt resource value: 2
			public const int LinearLayoutCompat_Layout_android_layout_height = 2;

			// aapt resource value: 3
			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;

			// aapt resource value: 1
			public const int LinearLayoutCompat_Layout_android_layout_width = 1;

			public static int[] ListPopupWindow;

			// aapt resource value: 0
			public const int ListPopupWindow_android_dropDownHorizontalOffset = 0;

			// aapt resource value: 1
			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;

			public static int[] ListPreference;

			// aapt resource value: 0
			public const int ListPreference_android_entries = 0;

			// aapt resource value: 1
			public const int ListPreference_android_entryValues = 1;

			// aapt resource value: 2
			public const int ListPreference_entries = 2;

			// aapt resource value: 3
			public const int ListPreference_entryValues = 3;

			public static int[] LoadingImageView;

			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;

			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;

			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;

			public static int[] MenuGroup;

			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;

			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;

			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;

			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;

			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;

			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;

			public static int[] MenuItem;

			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;

			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;

			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;

			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;

			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;

			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;

			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;

			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;

			// aapt resource value: 2
			public const int MenuItem_android_id = 2;

			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;

			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;

			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;

			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;

			// aapt resource value: 7
			public const int MenuItem_android_title = 7;

			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;

			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;

			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;

			public static int[] MenuView;

			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;

			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;

			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;

			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;

			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;

			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;

			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;

			// aapt resource value: 7
			public const int MenuView_preserveIconSpacing = 7;

			// aapt resource value: 8
			public const int MenuView_subMenuArrow = 8;

			public static int[] MultiSelectListPreference;

			// aapt resource value: 0
			public const int MultiSelectListPreference_android_entries = 0;

			// aapt resource value: 1
			public const int MultiSelectListPreference_android_entryValues = 1;

			// aapt resource value: 2
			public const int MultiSelectListPreference_entries = 2;

			// aapt resource value: 3
			public const int MultiSelectListPreference_entryValues = 3;

			public static int[] MvxBinding;

			// aapt resource value: 0
			public const int MvxBinding_MvxBind = 0;

			// aapt resource value: 1
			public const int MvxBinding_MvxLang = 1;

			public static int[] MvxControl;

			// aapt resource value: 0
			public const int MvxControl_MvxTemplate = 0;

			public static int[] MvxExpandableListView;

			// aapt resource value: 0
			public const int MvxExpandableListView_MvxGroupItemTemplate = 0;

			public static int[] MvxImageView;

			// aapt resource value: 0
			public const int MvxImageView_MvxSource = 0;

			public static int[] MvxListView;

			// aapt resource value: 1
			public const int MvxListView_MvxDropDownItemTemplate = 1;

			// aapt resource value: 0
			public const int MvxListView_MvxItemTemplate = 0;

			public static int[] MvxRecyclerView;

			// aapt resource value: 1
			public const int MvxRecyclerView_MvxItemTemplateSelector = 1;

			// aapt resource value: 0
			public const int MvxRecyclerView_MvxTemplateSelector = 0;

			public static int[] NavigationView;

			// aapt resource value: 0
			public const int NavigationView_android_background = 0;

			// aapt resource value: 1
			public const int NavigationView_android_fitsSystemWindows = 1;

			// aapt resource value: 2
			public const int NavigationView_android_maxWidth = 2;

			// aapt resource value: 3
			public const int NavigationView_elevation = 3;

			// aapt resource value: 9
			public const int NavigationView_headerLayout = 9;

			// aapt resource value: 7
			public const int NavigationView_itemBackground = 7;

			// aapt resource value: 5
			public const int NavigationView_itemIconTint = 5;

			// aapt resource value: 8
			public const int NavigationView_itemTextAppearance = 8;

			// aapt resource value: 6
			public const int NavigationView_itemTextColor = 6;

			// aapt resource value: 4
			public const int NavigationView_menu = 4;

			public static int[] PlaybackControlView;

			// aapt resource value: 0
			public const int PlaybackControlView_controller_layout_id = 0;

			// aapt resource value: 1
			public const int PlaybackControlView_fastforward_increment = 1;

			// aapt resource value: 2
			public const int PlaybackControlView_rewind_increment = 2;

			// aapt resource value: 3
			public const int PlaybackControlView_show_timeout = 3;

			public static int[] PopupWindow;

			// aapt resource value: 1
			public const int PopupWindow_android_popupAnimationStyle = 1;

			// aapt resource value: 0
			public const int PopupWindow_android_popupBackground = 0;

			// aapt resource value: 2
			public const int PopupWindow_overlapAnchor = 2;

			public static int[] PopupWindowBackgroundState;

			// aapt resource value: 0
			public const int PopupWindowBackgroundState_state_above_anchor = 0;

			public static int[] Preference;

			// aapt resource value: 11
			public const int Preference_android_defaultValue = 11;

			// aapt resource value: 10
			public const int Preference_android_dependency = 10;

			// aapt resource value: 2
			public const int Preference_android_enabled = 2;

			// aapt resource value: 13
			public const int Preference_android_fragment = 13;

			// aapt resource value: 0
			public const int Preference_android_icon = 0;

			// aapt resource value: 6
			public const int Preference_android_key = 6;

			// aapt resource value: 3
			public const int Preference_android_layout = 3;

			// aapt resource value: 8
			public const int Preference_android_order = 8;

			// aapt resource value: 1
			public const int Preference_android_persistent = 1;

			// aapt resource value: 5
			public const int Preference_android_selectable = 5;

			// aapt resource value: 12
			public const int Preference_android_shouldDisableView = 12;

			// aapt resource value: 7
			public const int Preference_android_summary = 7;

			// aapt resource value: 4
			public const int Preference_android_title = 4;

			// aapt resource value: 9
			public const int Preference_android_widgetLayout = 9;

			// aapt resource value: 23
			public const int Preference_defaultValue = 23;

			// aapt resource value: 21
			public const int Preference_dependency = 21;

			// aapt resource value: 19
			public const int Preference_enabled = 19;

			// aapt resource value: 17
			public const int Preference_fragment = 17;

			// aapt resource value: 26
			public const int Preference_icon = 26;

			// aapt resource value: 14
			public const int Preference_key = 14;

			// aapt resource value: 27
			public const int Preference_layout = 27;

			// aapt resource value: 16
			public const int Preference_order = 16;

			// aapt resource value: 22
			public const int Preference_persistent = 22;

			// aapt resource value: 20
			public const int Preference_selectable = 20;

			// aapt resource value: 24
			public const int Preference_shouldDisableView = 24;

			// aapt resource value: 15
			public const int Preference_summary = 15;

			// aapt resource value: 25
			public const int Preference_title = 25;

			// aapt resource value: 18
			public const int Preference_widgetLayout = 18;

			public static int[] PreferenceFragmentCompat;

			// aapt resource value: 1
			public const int PreferenceFragmentCompat_android_divider = 1;

			// aapt resource value: 2
			public const int PreferenceFragmentCompat_android_dividerHeight = 2;

			// aapt resource value: 0
			public const int PreferenceFragmentCompat_android_layout = 0;

			public static int[] PreferenceGroup;

			// aapt resource value: 0
			public const int PreferenceGroup_android_orderingFromXml = 0;

			// aapt resource value: 1
			public const int PreferenceGroup_orderingFromXml = 1;

			public static int[] PreferenceImageView;

			// aapt resource value: 1
			public const int PreferenceImageView_android_maxHeight = 1;

			// aapt resource value: 0
			public const int PreferenceImageView_android_maxWidth = 0;

			// aapt resource value: 3
			public const int PreferenceImageView_maxHeight = 3;

			// aapt resource value: 2
			public const int PreferenceImageView_maxWidth = 2;

			public static int[] PreferenceTheme;

			// aapt resource value: 8
			public const int PreferenceTheme_checkBoxPreferenceStyle = 8;

			// aapt resource value: 10
			public const int PreferenceTheme_dialogPreferenceStyle = 10;

			// aapt resource value: 13
			public const int PreferenceTheme_dropdownPreferenceStyle = 13;

			// aapt resource value: 11
			public const int PreferenceTheme_editTextPreferenceStyle = 11;

			// aapt resource value: 2
			public const int PreferenceTheme_preferenceActivityStyle = 2;

			// aapt resource value: 5
			public const int PreferenceTheme_preferenceCategoryStyle = 5;

			// aapt resource value: 4
			public const int PreferenceTheme_preferenceFragmentCompatStyle = 4;

			// aapt resource value: 18
			public const int PreferenceTheme_preferenceFragmentListStyle = 18;

			// aapt resource value: 19
			public const int PreferenceTheme_preferenceFragmentPaddingSide = 19;

			// aapt resource value: 3
			public const int PreferenceTheme_preferenceFragmentStyle = 3;

			// aapt resource value: 16
			public const int PreferenceTheme_preferenceHeaderPanelStyle = 16;

			// aapt resource value: 7
			public const int PreferenceTheme_preferenceInformationStyle = 7;

			// aapt resource value: 14
			public const int PreferenceTheme_preferenceLayoutChild = 14;

			// aapt resource value: 17
			public const int PreferenceTheme_preferenceListStyle = 17;

			// aapt resource value: 15
			public const int PreferenceTheme_preferencePanelStyle = 15;

			// aapt resource value: 1
			public const int PreferenceTheme_preferenceScreenStyle = 1;

			// aapt resource value: 6
			public const int PreferenceTheme_preferenceStyle = 6;

			// aapt resource value: 0
			public const int PreferenceTheme_preferenceTheme = 0;

			// aapt resource value: 12
			public const int PreferenceTheme_ringtonePreferenceStyle = 12;

			// aapt resource value: 22
			public const int PreferenceTheme_seekBarPreferenceStyle = 22;

			// aapt resource value: 21
			public const int PreferenceTheme_switchPreferenceCompatStyle = 21;

			// aapt resource value: 20
			public const int PreferenceTheme_switchPreferenceStyle = 20;

			// aapt resource value: 9
			public const int PreferenceTheme_yesNoPreferenceStyle = 9;

			public static int[] ProgressWheel;

			// aapt resource value: 3
			public const int ProgressWheel_ahBarColor = 3;

			// aapt resource value: 11
			public const int ProgressWheel_ahBarLength = 11;

			// aapt resource value: 10
			public const int ProgressWheel_ahBarWidth = 10;

			// aapt resource value: 8
			public const int ProgressWheel_ahCircleColor = 8;

			// aapt resource value: 7
			public const int ProgressWheel_ahDelayMillis = 7;

			// aapt resource value: 9
			public const int ProgressWheel_ahRadius = 9;

			// aapt resource value: 4
			public const int ProgressWheel_ahRimColor = 4;

			// aapt resource value: 5
			public const int ProgressWheel_ahRimWidth = 5;

			// aapt resource value: 6
			public const int ProgressWheel_ahSpinSpeed = 6;

			// aapt resource value: 0
			public const int ProgressWheel_ahText = 0;

			// aapt resource value: 1
			public const int ProgressWheel_ahTextColor = 1;

			// aapt resource value: 2
			public const int ProgressWheel_ahTextSize = 2;

			public static int[] RecycleListView;

			// aapt resource value: 0
			public const int RecycleListView_paddingBottomNoButtons = 0;

			// aapt resource value: 1
			public const int RecycleListView_paddingTopNoTitle = 1;

			public static int[] RecyclerView;

			// aapt resource value: 1
			public const int RecyclerView_android_descendantFocusability = 1;

			// aapt resource value: 0
			public const int RecyclerView_android_orientation = 0;

			// aapt resource value: 2
			public const int RecyclerView_layoutManager = 2;

			// aapt resource value: 4
			public const int RecyclerView_reverseLayout = 4;

			// aapt resource value: 3
			public const int RecyclerView_spanCount = 3;

			// aapt resource value: 5
			public const int RecyclerView_stackFromEnd = 5;

			public static int[] ScrimInsetsFrameLayout;

			// aapt resource value: 0
			public const int ScrimInsetsFrameLayout_insetForeground = 0;

			public static int[] ScrollingViewBehavior_Layout;

			// aapt resource value: 0
			public const int ScrollingViewBehavior_Layout_behavior_overlapTop = 0;

			public static int[] SearchView;

			// aapt resource value: 0
			public const int SearchView_android_focusable = 0;

			// aapt resource value: 3
			public const int SearchView_android_imeOptions = 3;

			// aapt resource value: 2
			public const int SearchView_android_inputType = 2;

			// aapt resource value: 1
			public const int SearchView_android_maxWidth = 1;

			// aapt resource value: 8
			public const int SearchView_closeIcon = 8;

			// aapt resource value: 13
			public const int SearchView_commitIcon = 13;

			// aapt resource value: 7
			public const int SearchView_defaultQueryHint = 7;

			// aapt resource value: 9
			public const int SearchView_goIcon = 9;

			// aapt resource value: 5
			public const int SearchView_iconifiedByDefault = 5;

			// aapt resource value: 4
			public const int SearchView_layout = 4;

			// aapt resource value: 15
			public const int SearchView_queryBackground = 15;

			// aapt resource value: 6
			public const int SearchView_queryHint = 6;

			// aapt resource value: 11
			public const int SearchView_searchHintIcon = 11;

			// aapt resource value: 10
			public const int SearchView_searchIcon = 10;

			// aapt resource value: 16
			public const int SearchView_submitBackground = 16;

			// aapt resource value: 14
			public const int SearchView_suggestionRowLayout = 14;

			// aapt resource value: 12
			public const int SearchView_voiceIcon = 12;

			public static int[] Section;

			// aapt resource value: 4
			public const int Section_indexPrefixes = 4;

			// aapt resource value: 2
			public const int Section_noIndex = 2;

			// aapt resource value: 6
			public const int Section_schemaOrgProperty = 6;

			// aapt resource value: 1
			public const int Section_sectionFormat = 1;

			// aapt resource value: 0
			public const int Section_sectionId = 0;

			// aapt resource value: 3
			public const int Section_sectionWeight = 3;

			// aapt resource value: 5
			public const int Section_subsectionSeparator = 5;

			public static int[] SectionFeature;

			// aapt resource value: 0
			public const int SectionFeature_featureType = 0;

			public static int[] SeekBarPreference;

			// aapt resource value: 4
			public const int SeekBarPreference_adjustable = 4;

			// aapt resource value: 0
			public const int SeekBarPreference_android_layout = 0;

			// aapt resource value: 1
			public const int SeekBarPreference_android_max = 1;

			// aapt resource value: 2
			public const int SeekBarPreference_min = 2;

			// aapt resource value: 3
			public const int SeekBarPreference_seekBarIncrement = 3;

			// aapt resource value: 5
			public const int SeekBarPreference_showSeekBarValue = 5;

			public static int[] SignInButton;

			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;

			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;

			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;

			public static int[] SimpleExoPlayerView;

			// aapt resource value: 0
			public const int SimpleExoPlayerView_controller_layout_id = 0;

			// aapt resource value: 8
			public const int SimpleExoPlayerView_default_artwork = 8;

			// aapt resource value: 1
			public const int SimpleExoPlayerView_fastforward_increment = 1;

			// aapt resource value: 2
			public const int SimpleExoPlayerView_player_layout_id = 2;

			// aapt resource value: 3
			public const int SimpleExoPlayerView_resize_mode = 3;

			// aapt resource value: 4
			public const int SimpleExoPlayerView_rewind_increment = 4;

			// aapt resource value: 5
			public const int SimpleExoPlayerView_show_timeout = 5;

			// aapt resource value: 6
			public const int SimpleExoPlayerView_surface_type = 6;

			// aapt resource value: 7
			public const int SimpleExoPlayerView_use_artwork = 7;

			// aapt resource value: 9
			public const int SimpleExoPlayerView_use_controller = 9;

			public static int[] SnackbarLayout;

			// aapt resource value: 0
			public const int SnackbarLayout_android_maxWidth = 0;

			// aapt resource value: 1
			public const int SnackbarLayout_elevation = 1;

			// aapt resource value: 2
			public const int SnackbarLayout_maxActionInlineWidth = 2;

			public static int[] Spinner;

			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;

			// aapt resource value: 0
			public const int Spinner_android_entries = 0;

			// aapt resource value: 1
			public const int Spinner_android_popupBackground = 1;

			// aapt resource value: 2
			public const int Spinner_android_prompt = 2;

			// aapt resource value: 4
			public const int Spinner_popupTheme = 4;

			public static int[] SwitchCompat;

			// aapt resource value: 1
			public const int SwitchCompat_android_textOff = 1;

			// aapt resource value: 0
			public const int SwitchCompat_android_textOn = 0;

			// aapt resource value: 2
			public const int SwitchCompat_android_thumb = 2;

			// aapt resource value: 13
			public const int SwitchCompat_showText = 13;

			// aapt resource value: 12
			public const int SwitchCompat_splitTrack = 12;

			// aapt resource value: 10
			public const int SwitchCompat_switchMinWidth = 10;

			// aapt resource value: 11
			public const int SwitchCompat_switchPadding = 11;

			// aapt resource value: 9
			public const int SwitchCompat_switchTextAppearance = 9;

			// aapt resource value: 8
			public const int SwitchCompat_thumbTextPadding = 8;

			// aapt resource value: 3
			public const int SwitchCompat_thumbTint = 3;

			// aapt resource value: 4
			public const int SwitchCompat_thumbTintMode = 4;

			// aapt resource value: 5
			public const int SwitchCompat_track = 5;

			// aapt resource value: 6
			public const int SwitchCompat_trackTint = 6;

			// aapt resource value: 7
			public const int SwitchCompat_trackTintMode = 7;

			public static int[] SwitchPreferenceCompat;

			// aapt resource value: 2
			public const int SwitchPreferenceCompat_android_disableDependentsState = 2;

			// aapt resource value: 1
			public const int SwitchPreferenceCompat_android_summaryOff = 1;

			// aapt resource value: 0
			public const int SwitchPreferenceCompat_android_summaryOn = 0;

			// aapt resource value: 4
			public const int SwitchPreferenceCompat_android_switchTextOff = 4;

			// aapt resource value: 3
			public const int SwitchPreferenceCompat_android_switchTextOn = 3;

			// aapt resource value: 7
			public const int SwitchPreferenceCompat_disableDependentsState = 7;

			// aapt resource value: 6
			public const int SwitchPreferenceCompat_summaryOff = 6;

			// aapt resource value: 5
			public const int SwitchPreferenceCompat_summaryOn = 5;

			// aapt resource value: 9
			public const int SwitchPreferenceCompat_switchTextOff = 9;

			// aapt resource value: 8
			public const int SwitchPreferenceCompat_switchTextOn = 8;

			public static int[] TabItem;

			// aapt resource value: 0
			public const int TabItem_android_icon = 0;

			// aapt resource value: 1
			public const int TabItem_android_layout = 1;

			// aapt resource value: 2
			public const int TabItem_android_text = 2;

			public static int[] TabLayout;

			// aapt resource value: 3
			public const int TabLayout_tabBackground = 3;

			// aapt resource value: 2
			public const int TabLayout_tabContentStart = 2;

			// aapt resource value: 5
			public const int TabLayout_tabGravity = 5;

			// aapt resource value: 0
			public const int TabLayout_tabIndicatorColor = 0;

			// aapt resource value: 1
			public const int TabLayout_tabIndicatorHeight = 1;

			// aapt resource value: 7
			public const int TabLayout_tabMaxWidth = 7;

			// aapt resource value: 6
			public const int TabLayout_tabMinWidth = 6;

			// aapt resource value: 4
			public const int TabLayout_tabMode = 4;

			// aapt resource value: 15
			public const int TabLayout_tabPadding = 15;

			// aapt resource value: 14
			public const int TabLayout_tabPaddingBottom = 14;

			// aapt resource value: 13
			public const int TabLayout_tabPaddingEnd = 13;

			// aapt resource value: 11
			public const int TabLayout_tabPaddingStart = 11;

			// aapt resource value: 12
			public const int TabLayout_tabPaddingTop = 12;

			// aapt resource value: 10
			public const int TabLayout_tabSelectedTextColor = 10;

			// aapt resource value: 8
			public const int TabLayout_tabTextAppearance = 8;

			// aapt resource value: 9
			public const int TabLayout_tabTextColor = 9;

			public static int[] TextAppearance;

			// aapt resource value: 5
			public const int TextAppearance_android_shadowColor = 5;

			// aapt resource value: 6
			public const int TextAppearance_android_shadowDx = 6;

			// aapt resource value: 7
			public const int TextAppearance_android_shadowDy = 7;

			// aapt resource value: 8
			public const int TextAppearance_android_shadowRadius = 8;

			// aapt resource value: 3
			public const int TextAppearance_android_textColor = 3;

			// aapt resource value: 4
			public const int TextAppearance_android_textColorHint = 4;

			// aapt resource value: 0
			public const int TextAppearance_android_textSize = 0;

			// aapt resource value: 2
			public const int TextAppearance_android_textStyle = 2;

			// aapt resource value: 1
			public const int TextAppearance_android_typeface = 1;

			// aapt resource value: 9
			public const int TextAppearance_textAllCaps = 9;

			public static int[] TextInputLayout;

			// aapt resource value: 1
			public const int TextInputLayout_android_hint = 1;

			// aapt resource value: 0
			public const int TextInputLayout_android_textColorHint = 0;

			// aapt resource value: 6
			public const int TextInputLayout_counterEnabled = 6;

			// aapt resource value: 7
			public const int TextInputLayout_counterMaxLength = 7;

			// aapt resource value: 9
			public const int TextInputLayout_counterOverflowTextAppearance = 9;

			// aapt resource value: 8
			public const int TextInputLayout_counterTextAppearance = 8;

			// aapt resource value: 4
			public const int TextInputLayout_errorEnabled = 4;

			// aapt resource value: 5
			public const int TextInputLayout_errorTextAppearance = 5;

			// aapt resource value: 10
			public const int TextInputLayout_hintAnimationEnabled = 10;

			// aapt resource value: 3
			public const int TextInputLayout_hintEnabled = 3;

			// aapt resource value: 2
			public const int TextInputLayout_hintTextAppearance = 2;

			// aapt resource value: 13
			public const int TextInputLayout_passwordToggleContentDescription = 13;

			// aapt resource value: 12
			public const int TextInputLayout_passwordToggleDrawable = 12;

			// aapt resource value: 11
			public const int TextInputLayout_passwordToggleEnabled = 11;

			// aapt resource value: 14
			public const int TextInputLayout_passwordToggleTint = 14;

			// aapt resource value: 15
			public const int TextInputLayout_passwordToggleTintMode = 15;

			public static int[] Theme;

			// aapt resource value: 0
			public const int Theme_discreteSeekBarStyle = 0;

			public static int[] TitlePageIndicator;

			// aapt resource value: 2
			public const int TitlePageIndicator_android_background = 2;

			// aapt resource value: 1
			public const int TitlePageIndicator_android_textColor = 1;

			// aapt resource value: 0
			public const int TitlePageIndicator_android_textSize = 0;

			// aapt resource value: 4
			public const int TitlePageIndicator_clipPadding = 4;

			// aapt resource value: 5
			public const int TitlePageIndicator_footerColor = 5;

			// aapt resource value: 8
			public const int TitlePageIndicator_footerIndicatorHeight = 8;

			// aapt resource value: 7
			public const int TitlePageIndicator_footerIndicatorStyle = 7;

			// aapt resource value: 9
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;

			// aapt resource value: 6
			public const int TitlePageIndicator_footerLineHeight = 6;

			// aapt resource value: 10
			public const int TitlePageIndicator_footerPadding = 10;

			// aapt resource value: 11
			public const int TitlePageIndicator_linePosition = 11;

			// aapt resource value: 12
			public const int TitlePageIndicator_selectedBold = 12;

			// aapt resource value: 3
			public const int TitlePageIndicator_selectedColor = 3;

			// aapt resource value: 13
			public const int TitlePageIndicator_titlePadding = 13;

			// aapt resource value: 14
			public const int TitlePageIndicator_topPadding = 14;

			public static int[] Toolbar;

			// aapt resource value: 0
			public const int Toolbar_android_gravity = 0;

			// aapt resource value: 1
			public const int Toolbar_android_minHeight = 1;

			// aapt resource value: 21
			public const int Toolbar_buttonGravity = 21;

			// aapt resource value: 23
			public const int Toolbar_collapseContentDescription = 23;

			// aapt resource value: 22
			public const int Toolbar_collapseIcon = 22;

			// aapt resource value: 6
			public const int Toolbar_contentInsetEnd = 6;

			// aapt resource value: 10
			public const int Toolbar_contentInsetEndWithActions = 10;

			// aapt resource value: 7
			public const int Toolbar_contentInsetLeft = 7;

			// aapt resource value: 8
			public const int Toolbar_contentInsetRight = 8;

			// aapt resource value: 5
			public const int Toolbar_contentInsetStart = 5;

			// aapt resource value: 9
			public const int Toolbar_contentInsetStartWithNavigation = 9;

			// aapt resource value: 4
			public const int Toolbar_logo = 4;

			// aapt resource value: 26
			public const int Toolbar_logoDescription = 26;

			// aapt resource value: 20
			public const int Toolbar_maxButtonHeight = 20;

			// aapt resource value: 25
			public const int Toolbar_navigationContentDescription = 25;

			// aapt resource value: 24
			public const int Toolbar_navigationIcon = 24;

			// aapt resource value: 11
			public const int Toolbar_popupTheme = 11;

			// aapt resource value: 3
			public const int Toolbar_subtitle = 3;

			// aapt resource value: 13
			public const int Toolbar_subtitleTextAppearance = 13;

			// aapt resource value: 28
			public const int Toolbar_subtitleTextColor = 28;

			// aapt resource value: 2
			public const int Toolbar_title = 2;

			// aapt resource value: 14
			public const int Toolbar_titleMargin = 14;

			// aapt resource value: 18
			public const int Toolbar_titleMarginBottom = 18;

			// aapt resource value: 16
			public const int Toolbar_titleMarginEnd = 16;

			// aapt resource value: 15
			public const int Toolbar_titleMarginStart = 15;

			// aapt resource value: 17
			public const int Toolbar_titleMarginTop = 17;

			// aapt resource value: 19
			public const int Toolbar_titleMargins = 19;

			// aapt resource value: 12
			public const int Toolbar_titleTextAppearance = 12;

			// aapt resource value: 27
			public const int Toolbar_titleTextColor = 27;

			public static int[] UnderlinePageIndicator;

			// aapt resource value: 0
			public const int UnderlinePageIndicator_android_background = 0;

			// aapt resource value: 3
			public const int UnderlinePageIndicator_fadeDelay = 3;

			// aapt resource value: 4
			public const int UnderlinePageIndicator_fadeLength = 4;

			// aapt resource value: 2
			public const int UnderlinePageIndicator_fades = 2;

			// aapt resource value: 1
			public const int UnderlinePageIndicator_selectedColor = 1;

			public static int[] View;

			// aapt resource value: 1
			public const int View_android_focusable = 1;

			// aapt resource value: 0
			public const int View_android_theme = 0;

			// aapt resource value: 3
			public const int View_paddingEnd = 3;

			// aapt resource value: 2
			public const int View_paddingStart = 2;

			// aapt resource value: 4
			public const int View_theme = 4;

			public static int[] ViewBackgroundHelper;

			// aapt resource value: 0
			public const int ViewBackgroundHelper_android_background = 0;

			// aapt resource value: 1
			public const int ViewBackgroundHelper_backgroundTint = 1;

			// aapt resource value: 2
			public const int ViewBackgroundHelper_backgroundTintMode = 2;

			public static int[] ViewPagerIndicator;

			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;

			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;

			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;

			// aapt resource value: 4
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;

			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;

			// aapt resource value: 5
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;

			public static int[] ViewStubCompat;

			// aapt resource value: 0
			public const int ViewStubCompat_android_id = 0;

			// aapt resource value: 2
			public const int ViewStubCompat_android_inflatedId = 2;

			// aapt resource value: 1
			public const int ViewStubCompat_android_layout = 1;

			public static int[] com_facebook_like_view;
			public const int com_facebook_like_view_com_facebook_auxiliary_view_position = 4;
			public const int com_facebook_like_view_com_facebook_foreground_color = 0;
			public const int com_facebook_like_view_com_facebook_horizontal_alignment = 5;
			public const int com_facebook_like_view_com_facebook_object_id = 1;
			public const int com_facebook_like_view_com_facebook_object_type = 2;
			public const int com_facebook_like_view_com_facebook_style = 3;

			public static int[] com_facebook_login_view;
			public const int com_facebook_login_view_com_facebook_confirm_logout = 0;
			public const int com_facebook_login_view_com_facebook_login_text = 1;
			public const int com_facebook_login_view_com_facebook_logout_text = 2;
			public const int com_facebook_login_view_com_facebook_tooltip_mode = 3;

			public static int[] com_facebook_profile_picture_view;
			public const int com_facebook_profile_picture_view_com_facebook_is_cropped = 1;
			public const int com_facebook_profile_picture_view_com_facebook_preset_size = 0;
		}
	}
}
