#pragma warning disable 1591

// ReSharper disable RedundantNameQualifier
// ReSharper disable ConvertPropertyToExpressionBody
// ReSharper disable RedundantUsingDirective
namespace VALLAREN.UI.Droid
{
	public partial class Resource
	{
		public partial class Style
		{
			// aapt resource value: 0x7f0b01c1
			public const int ActionModeTitleTextStyle = 2131427777;

			// aapt resource value: 0x7f0b00cb
			public const int AlertDialog_AppCompat = 2131427531;

			// aapt resource value: 0x7f0b00cc
			public const int AlertDialog_AppCompat_Light = 2131427532;

			// aapt resource value: 0x7f0b01f4
			public const int Animation = 2131427828;

			// aapt resource value: 0x7f0b00cd
			public const int Animation_AppCompat_Dialog = 2131427533;

			// aapt resource value: 0x7f0b00ce
			public const int Animation_AppCompat_DropDownUp = 2131427534;

			// aapt resource value: 0x7f0b018d
			public const int Animation_Design_BottomSheetDialog = 2131427725;

			// aapt resource value: 0x7f0b01bb
			public const int BB_BottomBarBadge_Text = 2131427771;

			// aapt resource value: 0x7f0b01b4
			public const int BB_BottomBarItem = 2131427764;

			// aapt resource value: 0x7f0b01b5
			public const int BB_BottomBarItem_Fixed = 2131427765;

			// aapt resource value: 0x7f0b01b7
			public const int BB_BottomBarItem_Fixed_TitleAppearance = 2131427767;

			// aapt resource value: 0x7f0b01b8
			public const int BB_BottomBarItem_Shifting = 2131427768;

			// aapt resource value: 0x7f0b01b9
			public const int BB_BottomBarItem_Shifting_TitleAppearance = 2131427769;

			// aapt resource value: 0x7f0b01ba
			public const int BB_BottomBarItem_Tablet = 2131427770;

			// aapt resource value: 0x7f0b01b6
			public const int BB_BottomBarItem_TitleStyle = 2131427766;

			// aapt resource value: 0x7f0b00cf
			public const int Base_AlertDialog_AppCompat = 2131427535;

			// aapt resource value: 0x7f0b00d0
			public const int Base_AlertDialog_AppCompat_Light = 2131427536;

			// aapt resource value: 0x7f0b00d1
			public const int Base_Animation_AppCompat_Dialog = 2131427537;

			// aapt resource value: 0x7f0b00d2
			public const int Base_Animation_AppCompat_DropDownUp = 2131427538;

			// aapt resource value: 0x7f0b0029
			public const int Base_CardView = 2131427369;

			// aapt resource value: 0x7f0b00d3
			public const int Base_DialogWindowTitle_AppCompat = 2131427539;

			// aapt resource value: 0x7f0b00d4
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131427540;

			// aapt resource value: 0x7f0b006b
			public const int Base_TextAppearance_AppCompat = 2131427435;

			// aapt resource value: 0x7f0b006c
			public const int Base_TextAppearance_AppCompat_Body1 = 2131427436;

			// aapt resource value: 0x7f0b006d
			public const int Base_TextAppearance_AppCompat_Body2 = 2131427437;

			// aapt resource value: 0x7f0b0053
			public const int Base_TextAppearance_AppCompat_Button = 2131427411;

			// aapt resource value: 0x7f0b006e
			public const int Base_TextAppearance_AppCompat_Caption = 2131427438;

			// aapt resource value: 0x7f0b006f
			public const int Base_TextAppearance_AppCompat_Display1 = 2131427439;

			// aapt resource value: 0x7f0b0070
			public const int Base_TextAppearance_AppCompat_Display2 = 2131427440;

			// aapt resource value: 0x7f0b0071
			public const int Base_TextAppearance_AppCompat_Display3 = 2131427441;

			// aapt resource value: 0x7f0b0072
			public const int Base_TextAppearance_AppCompat_Display4 = 2131427442;

			// aapt resource value: 0x7f0b0073
			public const int Base_TextAppearance_AppCompat_Headline = 2131427443;

			// aapt resource value: 0x7f0b0037
			public const int Base_TextAppearance_AppCompat_Inverse = 2131427383;

			// aapt resource value: 0x7f0b0074
			public const int Base_TextAppearance_AppCompat_Large = 2131427444;

			// aapt resource value: 0x7f0b0038
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131427384;

			// aapt resource value: 0x7f0b0075
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131427445;

			// aapt resource value: 0x7f0b0076
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131427446;

			// aapt resource value: 0x7f0b0077
			public const int Base_TextAppearance_AppCompat_Medium = 2131427447;

			// aapt resource value: 0x7f0b0039
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131427385;

			// aapt resource value: 0x7f0b0078
			public const int Base_TextAppearance_AppCompat_Menu = 2131427448;

			// aapt resource value: 0x7f0b00d5
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131427541;

			// aapt resource value: 0x7f0b0079
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131427449;

			// aapt resource value: 0x7f0b007a
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131427450;

			// aapt resource value: 0x7f0b007b
			public const int Base_TextAppearance_AppCompat_Small = 2131427451;

			// aapt resource value: 0x7f0b003a
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131427386;

			// aapt resource value: 0x7f0b007c
			public const int Base_TextAppearance_AppCompat_Subhead = 2131427452;

			// aapt resource value: 0x7f0b003b
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131427387;

			// aapt resource value: 0x7f0b007d
			public const int Base_TextAppearance_AppCompat_Title = 2131427453;

			// aapt resource value: 0x7f0b003c
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131427388;

			// aapt resource value: 0x7f0b00c0
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131427520;

			// aapt resource value: 0x7f0b007e
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131427454;

			// aapt resource value: 0x7f0b007f
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131427455;

			// aapt resource value: 0x7f0b0080
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131427456;

			// aapt resource value: 0x7f0b0081
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131427457;

			// aapt resource value: 0x7f0b0082
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131427458;

			// aapt resource value: 0x7f0b0083
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131427459;

			// aapt resource value: 0x7f0b0084
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131427460;

			// aapt resource value: 0x7f0b00c7
			public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131427527;

			// aapt resource value: 0x7f0b00c8
			public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131427528;

			// aapt resource value: 0x7f0b00c1
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131427521;

			// aapt resource value: 0x7f0b00d6
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131427542;

			// aapt resource value: 0x7f0b0085
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131427461;

			// aapt resource value: 0x7f0b0086
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131427462;

			// aapt resource value: 0x7f0b0087
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131427463;

			// aapt resource value: 0x7f0b0088
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131427464;

			// aapt resource value: 0x7f0b0089
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131427465;

			// aapt resource value: 0x7f0b00d7
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131427543;

			// aapt resource value: 0x7f0b008a
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131427466;

			// aapt resource value: 0x7f0b008b
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131427467;

			// aapt resource value: 0x7f0b008c
			public const int Base_Theme_AppCompat = 2131427468;

			// aapt resource value: 0x7f0b00d8
			public const int Base_Theme_AppCompat_CompactMenu = 2131427544;

			// aapt resource value: 0x7f0b003d
			public const int Base_Theme_AppCompat_Dialog = 2131427389;

			// aapt resource value: 0x7f0b003e
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131427390;

			// aapt resource value: 0x7f0b00d9
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131427545;

			// aapt resource value: 0x7f0b003f
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131427391;

			// aapt resource value: 0x7f0b002d
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131427373;

			// aapt resource value: 0x7f0b008d
			public const int Base_Theme_AppCompat_Light = 2131427469;

			// aapt resource value: 0x7f0b00da
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131427546;

			// aapt resource value: 0x7f0b0040
			public const int Base_Theme_AppCompat_Light_Dialog = 2131427392;

			// aapt resource value: 0x7f0b0041
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131427393;

			// aapt resource value: 0x7f0b00db
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131427547;

			// aapt resource value: 0x7f0b0042
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131427394;

			// aapt resource value: 0x7f0b002e
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131427374;

			// aapt resource value: 0x7f0b00dc
			public const int Base_ThemeOverlay_AppCompat = 2131427548;

			// aapt resource value: 0x7f0b00dd
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131427549;

			// aapt resource value: 0x7f0b00de
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131427550;

			// aapt resource value: 0x7f0b00df
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131427551;

			// aapt resource value: 0x7f0b0043
			public const int Base_ThemeOverlay_AppCompat_Dialog = 2131427395;

			// aapt resource value: 0x7f0b0044
			public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131427396;

			// aapt resource value: 0x7f0b00e0
			public const int Base_ThemeOverlay_AppCompat_Light = 2131427552;

			// aapt resource value: 0x7f0b0045
			public const int Base_V11_Theme_AppCompat_Dialog = 2131427397;

			// aapt resource value: 0x7f0b0046
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131427398;

			// aapt resource value: 0x7f0b0047
			public const int Base_V11_ThemeOverlay_AppCompat_Dialog = 2131427399;

			// aapt resource value: 0x7f0b004f
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131427407;

			// aapt resource value: 0x7f0b0050
			public const int Base_V12_Widget_AppCompat_EditText = 2131427408;

			// aapt resource value: 0x7f0b008e
			public const int Base_V21_Theme_AppCompat = 2131427470;

			// aapt resource value: 0x7f0b008f
			public const int Base_V21_Theme_AppCompat_Dialog = 2131427471;

			// aapt resource value: 0x7f0b0090
			public const int Base_V21_Theme_AppCompat_Light = 2131427472;

			// aapt resource value: 0x7f0b0091
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131427473;

			// aapt resource value: 0x7f0b0092
			public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131427474;

			// aapt resource value: 0x7f0b00be
			public const int Base_V22_Theme_AppCompat = 2131427518;

			// aapt resource value: 0x7f0b00bf
			public const int Base_V22_Theme_AppCompat_Light = 2131427519;

			// aapt resource value: 0x7f0b00c2
			public const int Base_V23_Theme_AppCompat = 2131427522;

			// aapt resource value: 0x7f0b00c3
			public const int Base_V23_Theme_AppCompat_Light = 2131427523;

			// aapt resource value: 0x7f0b00e1
			public const int Base_V7_Theme_AppCompat = 2131427553;

			// aapt resource value: 0x7f0b00e2
			public const int Base_V7_Theme_AppCompat_Dialog = 2131427554;

			// aapt resource value: 0x7f0b00e3
			public const int Base_V7_Theme_AppCompat_Light = 2131427555;

			// aapt resource value: 0x7f0b00e4
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131427556;

			// aapt resource value: 0x7f0b00e5
			public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131427557;

			// aapt resource value: 0x7f0b00e6
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131427558;

			// aapt resource value: 0x7f0b00e7
			public const int Base_V7_Widget_AppCompat_EditText = 2131427559;

			// aapt resource value: 0x7f0b00e8
			public const int Base_Widget_AppCompat_ActionBar = 2131427560;

			// aapt resource value: 0x7f0b00e9
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131427561;

			// aapt resource value: 0x7f0b00ea
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131427562;

			// aapt resource value: 0x7f0b0093
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131427475;

			// aapt resource value: 0x7f0b0094
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131427476;

			// aapt resource value: 0x7f0b0095
			public const int Base_Widget_AppCompat_ActionButton = 2131427477;

			// aapt resource value: 0x7f0b0096
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131427478;

			// aapt resource value: 0x7f0b0097
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131427479;

			// aapt resource value: 0x7f0b00eb
			public const int Base_Widget_AppCompat_ActionMode = 2131427563;

			// aapt resource value: 0x7f0b00ec
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131427564;

			// aapt resource value: 0x7f0b0051
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131427409;

			// aapt resource value: 0x7f0b0098
			public const int Base_Widget_AppCompat_Button = 2131427480;

			// aapt resource value: 0x7f0b0099
			public const int Base_Widget_AppCompat_Button_Borderless = 2131427481;

			// aapt resource value: 0x7f0b009a
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131427482;

			// aapt resource value: 0x7f0b00ed
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131427565;

			// aapt resource value: 0x7f0b00c4
			public const int Base_Widget_AppCompat_Button_Colored = 2131427524;

			// aapt resource value: 0x7f0b009b
			public const int Base_Widget_AppCompat_Button_Small = 2131427483;

			// aapt resource value: 0x7f0b009c
			public const int Base_Widget_AppCompat_ButtonBar = 2131427484;

			// aapt resource value: 0x7f0b00ee
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131427566;

			// aapt resource value: 0x7f0b009d
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131427485;

			// aapt resource value: 0x7f0b009e
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131427486;

			// aapt resource value: 0x7f0b00ef
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131427567;

			// aapt resource value: 0x7f0b002c
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131427372;

			// aapt resource value: 0x7f0b00f0
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131427568;

			// aapt resource value: 0x7f0b009f
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131427487;

			// aapt resource value: 0x7f0b0052
			public const int Base_Widget_AppCompat_EditText = 2131427410;

			// aapt resource value: 0x7f0b00a0
			public const int Base_Widget_AppCompat_ImageButton = 2131427488;

			// aapt resource value: 0x7f0b00f1
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131427569;

			// aapt resource value: 0x7f0b00f2
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131427570;

			// aapt resource value: 0x7f0b00f3
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131427571;

			// aapt resource value: 0x7f0b00a1
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131427489;

			// aapt resource value: 0x7f0b00a2
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131427490;

			// aapt resource value: 0x7f0b00a3
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131427491;

			// aapt resource value: 0x7f0b00a4
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131427492;

			// aapt resource value: 0x7f0b00a5
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131427493;

			// aapt resource value: 0x7f0b00f4
			public const int Base_Widget_AppCompat_ListMenuView = 2131427572;

			// aapt resource value: 0x7f0b00a6
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131427494;

			// aapt resource value: 0x7f0b00a7
			public const int Base_Widget_AppCompat_ListView = 2131427495;

			// aapt resource value: 0x7f0b00a8
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131427496;

			// aapt resource value: 0x7f0b00a9
			public const int Base_Widget_AppCompat_ListView_Menu = 2131427497;

			// aapt resource value: 0x7f0b00aa
			public const int Base_Widget_AppCompat_PopupMenu = 2131427498;

			// aapt resource value: 0x7f0b00ab
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131427499;

			// aapt resource value: 0x7f0b00f5
			public const int Base_Widget_AppCompat_PopupWindow = 2131427573;

			// aapt resource value: 0x7f0b0048
			public const int Base_Widget_AppCompat_ProgressBar = 2131427400;

			// aapt resource value: 0x7f0b0049
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131427401;

			// aapt resource value: 0x7f0b00ac
			public const int Base_Widget_AppCompat_RatingBar = 2131427500;

			// aapt resource value: 0x7f0b00c5
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131427525;

			// aapt resource value: 0x7f0b00c6
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131427526;

			// aapt resource value: 0x7f0b00f6
			public const int Base_Widget_AppCompat_SearchView = 2131427574;

			// aapt resource value: 0x7f0b00f7
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131427575;

			// aapt resource value: 0x7f0b00ad
			public const int Base_Widget_AppCompat_SeekBar = 2131427501;

			// aapt resource value: 0x7f0b00f8
			public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131427576;

			// aapt resource value: 0x7f0b00ae
			public const int Base_Widget_AppCompat_Spinner = 2131427502;

			// aapt resource value: 0x7f0b002f
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131427375;

			// aapt resource value: 0x7f0b00af
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131427503;

			// aapt resource value: 0x7f0b00f9
			public const int Base_Widget_AppCompat_Toolbar = 2131427577;

			// aapt resource value: 0x7f0b00b0
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131427504;

			// aapt resource value: 0x7f0b018e
			public const int Base_Widget_Design_AppBarLayout = 2131427726;

			// aapt resource value: 0x7f0b018f
			public const int Base_Widget_Design_TabLayout = 2131427727;

			// aapt resource value: 0x7f0b0028
			public const int CardView = 2131427368;

			// aapt resource value: 0x7f0b002a
			public const int CardView_Dark = 2131427370;

			// aapt resource value: 0x7f0b002b
			public const int CardView_Light = 2131427371;

			// aapt resource value: 0x7f0b01be
			public const int CustomActionBarStyle = 2131427774;

			// aapt resource value: 0x7f0b01fa
			public const int CustomActionBarTabBarStyle = 2131427834;

			// aapt resource value: 0x7f0b01f9
			public const int CustomActionBarTabStyle = 2131427833;

			// aapt resource value: 0x7f0b01fd
			public const int CustomEditTextStyle = 2131427837;

			// aapt resource value: 0x7f0b01fb
			public const int CustomTextAppearance = 2131427835;

			// aapt resource value: 0x7f0b01f8
			public const int CustomTitleTextAppearance = 2131427832;

			// aapt resource value: 0x7f0b01fc
			public const int ErrorAppearance = 2131427836;

			// aapt resource value: 0x7f0b01a6
			public const int ExoMediaButton = 2131427750;

			// aapt resource value: 0x7f0b01a7
			public const int ExoMediaButton_FastForward = 2131427751;

			// aapt resource value: 0x7f0b01a8
			public const int ExoMediaButton_Next = 2131427752;

			// aapt resource value: 0x7f0b01a9
			public const int ExoMediaButton_Pause = 2131427753;

			// aapt resource value: 0x7f0b01aa
			public const int ExoMediaButton_Play = 2131427754;

			// aapt resource value: 0x7f0b01ab
			public const int ExoMediaButton_Previous = 2131427755;

			// aapt resource value: 0x7f0b01ac
			public const int ExoMediaButton_Rewind = 2131427756;

			// aapt resource value: 0x7f0b01bd
			public const int Landerex = 2131427773;

			// aapt resource value: 0x7f0b01bf
			public const int Landerex_ActionBar = 2131427775;

			// aapt resource value: 0x7f0b01ce
			public const int Landerex_Font = 2131427790;

			// aapt resource value: 0x7f0b01d0
			public const int Landerex_Font_Big = 2131427792;

			// aapt resource value: 0x7f0b01d4
			public const int Landerex_Font_Country_Button_Title = 2131427796;

			// aapt resource value: 0x7f0b01d3
			public const int Landerex_Font_Country_List_Items = 2131427795;

			// aapt resource value: 0x7f0b01d2
			public const int Landerex_Font_Country_Title = 2131427794;

			// aapt resource value: 0x7f0b01e6
			public const int Landerex_Font_ForgottenOrVerify_Button_Text = 2131427814;

			// aapt resource value: 0x7f0b01e4
			public const int Landerex_Font_ForgottenOrVerify_Description = 2131427812;

			// aapt resource value: 0x7f0b01e3
			public const int Landerex_Font_ForgottenOrVerify_Header_Title = 2131427811;

			// aapt resource value: 0x7f0b01e5
			public const int Landerex_Font_ForgottenOrVerify_Hint_TextEdit = 2131427813;

			// aapt resource value: 0x7f0b01d1
			public const int Landerex_Font_Large = 2131427793;

			// aapt resource value: 0x7f0b01d7
			public const int Landerex_Font_Overview_Button = 2131427799;

			// aapt resource value: 0x7f0b01d5
			public const int Landerex_Font_Overview_Title_Big = 2131427797;

			// aapt resource value: 0x7f0b01d6
			public const int Landerex_Font_Overview_Title_Medium = 2131427798;

			// aapt resource value: 0x7f0b01ec
			public const int Landerex_Font_Recent_Searches_Description = 2131427820;

			// aapt resource value: 0x7f0b01ed
			public const int Landerex_Font_Recent_Searches_Description_Complete = 2131427821;

			// aapt resource value: 0x7f0b01eb
			public const int Landerex_Font_Recent_Searches_Title = 2131427819;

			// aapt resource value: 0x7f0b01e7
			public const int Landerex_Font_Result_Item_Description = 2131427815;

			// aapt resource value: 0x7f0b01e8
			public const int Landerex_Font_Result_Item_Details = 2131427816;

			// aapt resource value: 0x7f0b01e9
			public const int Landerex_Font_Result_Item_Sponsored = 2131427817;

			// aapt resource value: 0x7f0b01ea
			public const int Landerex_Font_Result_Item_Title = 2131427818;

			// aapt resource value: 0x7f0b01e1
			public const int Landerex_Font_SignInOrSignUp_Button_Text = 2131427809;

			// aapt resource value: 0x7f0b01e0
			public const int Landerex_Font_SignInOrSignUp_Define_Password = 2131427808;

			// aapt resource value: 0x7f0b01e2
			public const int Landerex_Font_SignInOrSignUp_Disclaimer_Title = 2131427810;

			// aapt resource value: 0x7f0b01df
			public const int Landerex_Font_SignInOrSignUp_Forgot_Password = 2131427807;

			// aapt resource value: 0x7f0b01dd
			public const int Landerex_Font_SignInOrSignUp_Header_Title = 2131427805;

			// aapt resource value: 0x7f0b01de
			public const int Landerex_Font_SignInOrSignUp_Hint_TextEdit = 2131427806;

			// aapt resource value: 0x7f0b01d9
			public const int Landerex_Font_SignInSignUp_Button_Title = 2131427801;

			// aapt resource value: 0x7f0b01dc
			public const int Landerex_Font_SignInSignUp_Country_Change_Title = 2131427804;

			// aapt resource value: 0x7f0b01db
			public const int Landerex_Font_SignInSignUp_Country_Title = 2131427803;

			// aapt resource value: 0x7f0b01da
			public const int Landerex_Font_SignInSignUp_Disclaimer_Title = 2131427802;

			// aapt resource value: 0x7f0b01d8
			public const int Landerex_Font_SignInSignUp_Header_Title = 2131427800;

			// aapt resource value: 0x7f0b01cf
			public const int Landerex_Font_Small = 2131427791;

			// aapt resource value: 0x7f0b01ef
			public const int Landerex_Font_SurveyQuestion = 2131427823;

			// aapt resource value: 0x7f0b01ee
			public const int Landerex_Font_TermsAndConditions = 2131427822;

			// aapt resource value: 0x7f0b01cc
			public const int Landerex_Home_Logo = 2131427788;

			// aapt resource value: 0x7f0b01c8
			public const int Landerex_PrivacyPolicy = 2131427784;

			// aapt resource value: 0x7f0b01c9
			public const int Landerex_Recent_Searches = 2131427785;

			// aapt resource value: 0x7f0b01c7
			public const int Landerex_Result = 2131427783;

			// aapt resource value: 0x7f0b01ca
			public const int Landerex_Result_Item = 2131427786;

			// aapt resource value: 0x7f0b01cd
			public const int Landerex_Result_Logo = 2131427789;

			// aapt resource value: 0x7f0b01c6
			public const int Landerex_Search = 2131427782;

			// aapt resource value: 0x7f0b01f3
			public const int Landerex_Search_Apply = 2131427827;

			// aapt resource value: 0x7f0b01f1
			public const int Landerex_Search_Button = 2131427825;

			// aapt resource value: 0x7f0b01f2
			public const int Landerex_Search_Button_Candidate = 2131427826;

			// aapt resource value: 0x7f0b01cb
			public const int Landerex_TabStyle = 2131427787;

			// aapt resource value: 0x7f0b01f0
			public const int Landerex_TermsBackgroundRounded = 2131427824;

			// aapt resource value: 0x7f0b0003
			public const int MessengerButton = 2131427331;

			// aapt resource value: 0x7f0b0004
			public const int MessengerButton_Blue = 2131427332;

			// aapt resource value: 0x7f0b0005
			public const int MessengerButton_Blue_Large = 2131427333;

			// aapt resource value: 0x7f0b0006
			public const int MessengerButton_Blue_Small = 2131427334;

			// aapt resource value: 0x7f0b0007
			public const int MessengerButton_White = 2131427335;

			// aapt resource value: 0x7f0b0008
			public const int MessengerButton_White_Large = 2131427336;

			// aapt resource value: 0x7f0b0009
			public const int MessengerButton_White_Small = 2131427337;

			// aapt resource value: 0x7f0b000a
			public const int MessengerButtonText = 2131427338;

			// aapt resource value: 0x7f0b000b
			public const int MessengerButtonText_Blue = 2131427339;

			// aapt resource value: 0x7f0b000c
			public const int MessengerButtonText_Blue_Large = 2131427340;

			// aapt resource value: 0x7f0b000d
			public const int MessengerButtonText_Blue_Small = 2131427341;

			// aapt resource value: 0x7f0b000e
			public const int MessengerButtonText_White = 2131427342;

			// aapt resource value: 0x7f0b000f
			public const int MessengerButtonText_White_Large = 2131427343;

			// aapt resource value: 0x7f0b0010
			public const int MessengerButtonText_White_Small = 2131427344;

			// aapt resource value: 0x7f0b01f5
			public const int MyRadioButton = 2131427829;

			// aapt resource value: 0x7f0b01f6
			public const int MySwitch = 2131427830;

			// aapt resource value: 0x7f0b01f7
			public const int MySwitch_control = 2131427831;

			// aapt resource value: 0x7f0b01c3
			public const int MyTextInputLayout = 2131427779;

			// aapt resource value: 0x7f0b004a
			public const int Platform_AppCompat = 2131427402;

			// aapt resource value: 0x7f0b004b
			public const int Platform_AppCompat_Light = 2131427403;

			// aapt resource value: 0x7f0b00b1
			public const int Platform_ThemeOverlay_AppCompat = 2131427505;

			// aapt resource value: 0x7f0b00b2
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131427506;

			// aapt resource value: 0x7f0b00b3
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131427507;

			// aapt resource value: 0x7f0b004c
			public const int Platform_V11_AppCompat = 2131427404;

			// aapt resource value: 0x7f0b004d
			public const int Platform_V11_AppCompat_Light = 2131427405;

			// aapt resource value: 0x7f0b0054
			public const int Platform_V14_AppCompat = 2131427412;

			// aapt resource value: 0x7f0b0055
			public const int Platform_V14_AppCompat_Light = 2131427413;

			// aapt resource value: 0x7f0b00b4
			public const int Platform_V21_AppCompat = 2131427508;

			// aapt resource value: 0x7f0b00b5
			public const int Platform_V21_AppCompat_Light = 2131427509;

			// aapt resource value: 0x7f0b00c9
			public const int Platform_V25_AppCompat = 2131427529;

			// aapt resource value: 0x7f0b00ca
			public const int Platform_V25_AppCompat_Light = 2131427530;

			// aapt resource value: 0x7f0b004e
			public const int Platform_Widget_AppCompat_Spinner = 2131427406;

			// aapt resource value: 0x7f0b001d
			public const int Preference = 2131427357;

			// aapt resource value: 0x7f0b001e
			public const int Preference_Category = 2131427358;

			// aapt resource value: 0x7f0b001f
			public const int Preference_CheckBoxPreference = 2131427359;

			// aapt resource value: 0x7f0b0020
			public const int Preference_DialogPreference = 2131427360;

			// aapt resource value: 0x7f0b0021
			public const int Preference_DialogPreference_EditTextPreference = 2131427361;

			// aapt resource value: 0x7f0b0022
			public const int Preference_DropDown = 2131427362;

			// aapt resource value: 0x7f0b0023
			public const int Preference_Information = 2131427363;

			// aapt resource value: 0x7f0b0024
			public const int Preference_PreferenceScreen = 2131427364;

			// aapt resource value: 0x7f0b0025
			public const int Preference_SeekBarPreference = 2131427365;

			// aapt resource value: 0x7f0b0026
			public const int Preference_SwitchPreferenceCompat = 2131427366;

			// aapt resource value: 0x7f0b001b
			public const int PreferenceFragment = 2131427355;

			// aapt resource value: 0x7f0b001c
			public const int PreferenceFragmentList = 2131427356;

			// aapt resource value: 0x7f0b0027
			public const int PreferenceThemeOverlay = 2131427367;

			// aapt resource value: 0x7f0b01c2
			public const int RatingBarTheme = 2131427778;

			// aapt resource value: 0x7f0b005d
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131427421;

			// aapt resource value: 0x7f0b005e
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131427422;

			// aapt resource value: 0x7f0b005f
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131427423;

			// aapt resource value: 0x7f0b0060
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131427424;

			// aapt resource value: 0x7f0b0061
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131427425;

			// aapt resource value: 0x7f0b0062
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131427426;

			// aapt resource value: 0x7f0b0063
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131427427;

			// aapt resource value: 0x7f0b0064
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131427428;

			// aapt resource value: 0x7f0b0065
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131427429;

			// aapt resource value: 0x7f0b0066
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131427430;

			// aapt resource value: 0x7f0b0067
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131427431;

			// aapt resource value: 0x7f0b0068
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131427432;

			// aapt resource value: 0x7f0b0069
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131427433;

			// aapt resource value: 0x7f0b006a
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131427434;

			// aapt resource value: 0x7f0b01bc
			public const int Splash = 2131427772;

			// aapt resource value: 0x7f0b00fa
			public const int TextAppearance_AppCompat = 2131427578;

			// aapt resource value: 0x7f0b00fb
			public const int TextAppearance_AppCompat_Body1 = 2131427579;

			// aapt resource value: 0x7f0b00fc
			public const int TextAppearance_AppCompat_Body2 = 2131427580;

			// aapt resource value: 0x7f0b00fd
			public const int TextAppearance_AppCompat_Button = 2131427581;

			// aapt resource value: 0x7f0b00fe
			public const int TextAppearance_AppCompat_Caption = 2131427582;

			// aapt resource value: 0x7f0b00ff
			public const int TextAppearance_AppCompat_Display1 = 2131427583;

			// aapt resource value: 0x7f0b0100
			public const int TextAppearance_AppCompat_Display2 = 2131427584;

			// aapt resource value: 0x7f0b0101
			public const int TextAppearance_AppCompat_Display3 = 2131427585;

			// aapt resource value: 0x7f0b0102
			public const int TextAppearance_AppCompat_Display4 = 2131427586;

			// aapt resource value: 0x7f0b0103
			public const int TextAppearance_AppCompat_Headline = 2131427587;

			// aapt resource value: 0x7f0b0104
			public const int TextAppearance_AppCompat_Inverse = 2131427588;

			// aapt resource value: 0x7f0b0105
			public const int TextAppearance_AppCompat_Large = 2131427589;

			// aapt resource value: 0x7f0b0106
			public const int TextAppearance_AppCompat_Large_Inverse = 2131427590;

			// aapt resource value: 0x7f0b0107
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131427591;

			// aapt resource value: 0x7f0b0108
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131427592;

			// aapt resource value: 0x7f0b0109
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131427593;

			// aapt resource value: 0x7f0b010a
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131427594;

			// aapt resource value: 0x7f0b010b
			public const int TextAppearance_AppCompat_Medium = 2131427595;

			// aapt resource value: 0x7f0b010c
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131427596;

			// aapt resource value: 0x7f0b010d
			public const int TextAppearance_AppCompat_Menu = 2131427597;

			// aapt resource value: 0x7f0b0056
			public const int TextAppearance_AppCompat_Notification = 2131427414;

			// aapt resource value: 0x7f0b00b6
			public const int TextAppearance_AppCompat_Notification_Info = 2131427510;

			// aapt resource value: 0x7f0b00b7
			public const int TextAppearance_AppCompat_Notification_Info_Media = 2131427511;

			// aapt resource value: 0x7f0b010e
			public const int TextAppearance_AppCompat_Notification_Line2 = 2131427598;

			// aapt resource value: 0x7f0b010f
			public const int TextAppearance_AppCompat_Notification_Line2_Media = 2131427599;

			// aapt resource value: 0x7f0b00b8
			public const int TextAppearance_AppCompat_Notification_Media = 2131427512;

			// aapt resource value: 0x7f0b00b9
			public const int TextAppearance_AppCompat_Notification_Time = 2131427513;

			// aapt resource value: 0x7f0b00ba
			public const int TextAppearance_AppCompat_Notification_Time_Media = 2131427514;

			// aapt resource value: 0x7f0b0057
			public const int TextAppearance_AppCompat_Notification_Title = 2131427415;

			// aapt resource value: 0x7f0b00bb
			public const int TextAppearance_AppCompat_Notification_Title_Media = 2131427515;

			// aapt resource value: 0x7f0b0110
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131427600;

			// aapt resource value: 0x7f0b0111
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131427601;

			// aapt resource value: 0x7f0b0112
			public const int TextAppearance_AppCompat_Small = 2131427602;

			// aapt resource value: 0x7f0b0113
			public const int TextAppearance_AppCompat_Small_Inverse = 2131427603;

			// aapt resource value: 0x7f0b0114
			public const int TextAppearance_AppCompat_Subhead = 2131427604;

			// aapt resource value: 0x7f0b0115
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131427605;

			// aapt resource value: 0x7f0b0116
			public const int TextAppearance_AppCompat_Title = 2131427606;

			// aapt resource value: 0x7f0b0117
			public const int TextAppearance_AppCompat_Title_Inverse = 2131427607;

			// aapt resource value: 0x7f0b0118
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131427608;

			// aapt resource value: 0x7f0b0119
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131427609;

			// aapt resource value: 0x7f0b011a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131427610;

			// aapt resource value: 0x7f0b011b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131427611;

			// aapt resource value: 0x7f0b011c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131427612;

			// aapt resource value: 0x7f0b011d
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131427613;

			// aapt resource value: 0x7f0b011e
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131427614;

			// aapt resource value: 0x7f0b011f
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131427615;

			// aapt resource value: 0x7f0b0120
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131427616;

			// aapt resource value: 0x7f0b0121
			public const int TextAppearance_AppCompat_Widget_Button = 2131427617;

			// aapt resource value: 0x7f0b0122
			public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131427618;

			// aapt resource value: 0x7f0b0123
			public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131427619;

			// aapt resource value: 0x7f0b0124
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131427620;

			// aapt resource value: 0x7f0b0125
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131427621;

			// aapt resource value: 0x7f0b0126
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131427622;

			// aapt resource value: 0x7f0b0127
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131427623;

			// aapt resource value: 0x7f0b0128
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131427624;

			// aapt resource value: 0x7f0b0129
			public const int TextAppearance_AppCompat_Widget_Switch = 2131427625;

			// aapt resource value: 0x7f0b012a
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131427626;

			// aapt resource value: 0x7f0b0190
			public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131427728;

			// aapt resource value: 0x7f0b0191
			public const int TextAppearance_Design_Counter = 2131427729;

			// aapt resource value: 0x7f0b0192
			public const int TextAppearance_Design_Counter_Overflow = 2131427730;

			// aapt resource value: 0x7f0b0193
			public const int TextAppearance_Design_Error = 2131427731;

			// aapt resource value: 0x7f0b0194
			public const int TextAppearance_Design_Hint = 2131427732;

			// aapt resource value: 0x7f0b0195
			public const int TextAppearance_Design_Snackbar_Message = 2131427733;

			// aapt resource value: 0x7f0b0196
			public const int TextAppearance_Design_Tab = 2131427734;

			// aapt resource value: 0x7f0b0058
			public const int TextAppearance_StatusBar_EventContent = 2131427416;

			// aapt resource value: 0x7f0b0059
			public const int TextAppearance_StatusBar_EventContent_Info = 2131427417;

			// aapt resource value: 0x7f0b005a
			public const int TextAppearance_StatusBar_EventContent_Line2 = 2131427418;

			// aapt resource value: 0x7f0b005b
			public const int TextAppearance_StatusBar_EventContent_Time = 2131427419;

			// aapt resource value: 0x7f0b005c
			public const int TextAppearance_StatusBar_EventContent_Title = 2131427420;

			// aapt resource value: 0x7f0b01b0
			public const int TextAppearance_TabPageIndicator = 2131427760;

			// aapt resource value: 0x7f0b012b
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131427627;

			// aapt resource value: 0x7f0b012c
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131427628;

			// aapt resource value: 0x7f0b012d
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131427629;

			// aapt resource value: 0x7f0b012e
			public const int Theme_AppCompat = 2131427630;

			// aapt resource value: 0x7f0b012f
			public const int Theme_AppCompat_CompactMenu = 2131427631;

			// aapt resource value: 0x7f0b0030
			public const int Theme_AppCompat_DayNight = 2131427376;

			// aapt resource value: 0x7f0b0031
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131427377;

			// aapt resource value: 0x7f0b0032
			public const int Theme_AppCompat_DayNight_Dialog = 2131427378;

			// aapt resource value: 0x7f0b0033
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131427379;

			// aapt resource value: 0x7f0b0034
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131427380;

			// aapt resource value: 0x7f0b0035
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131427381;

			// aapt resource value: 0x7f0b0036
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131427382;

			// aapt resource value: 0x7f0b0130
			public const int Theme_AppCompat_Dialog = 2131427632;

			// aapt resource value: 0x7f0b0131
			public const int Theme_AppCompat_Dialog_Alert = 2131427633;

			// aapt resource value: 0x7f0b0132
			public const int Theme_AppCompat_Dialog_MinWidth = 2131427634;

			// aapt resource value: 0x7f0b0133
			public const int Theme_AppCompat_DialogWhenLarge = 2131427635;

			// aapt resource value: 0x7f0b0134
			public const int Theme_AppCompat_Light = 2131427636;

			// aapt resource value: 0x7f0b0135
			public const int Theme_AppCompat_Light_DarkActionBar = 2131427637;

			// aapt resource value: 0x7f0b0136
			public const int Theme_AppCompat_Light_Dialog = 2131427638;

			// aapt resource value: 0x7f0b0137
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131427639;

			// aapt resource value: 0x7f0b0138
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131427640;

			// aapt resource value: 0x7f0b0139
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131427641;

			// aapt resource value: 0x7f0b013a
			public const int Theme_AppCompat_Light_NoActionBar = 2131427642;

			// aapt resource value: 0x7f0b013b
			public const int Theme_AppCompat_NoActionBar = 2131427643;

			// aapt resource value: 0x7f0b0000
			public const int Theme_AppInvite_Preview = 2131427328;

			// aapt resource value: 0x7f0b0001
			public const int Theme_AppInvite_Preview_Base = 2131427329;

			// aapt resource value: 0x7f0b0197
			public const int Theme_Design = 2131427735;

			// aapt resource value: 0x7f0b0198
			public const int Theme_Design_BottomSheetDialog = 2131427736;

			// aapt resource value: 0x7f0b0199
			public const int Theme_Design_Light = 2131427737;

			// aapt resource value: 0x7f0b019a
			public const int Theme_Design_Light_BottomSheetDialog = 2131427738;

			// aapt resource value: 0x7f0b019b
			public const int Theme_Design_Light_NoActionBar = 2131427739;

			// aapt resource value: 0x7f0b019c
			public const int Theme_Design_NoActionBar = 2131427740;

			// aapt resource value: 0x7f0b0002
			public const int Theme_IAPTheme = 2131427330;

			// aapt resource value: 0x7f0b01ad
			public const int Theme_PageIndicatorDefaults = 2131427757;

			// aapt resource value: 0x7f0b013c
			public const int ThemeOverlay_AppCompat = 2131427644;

			// aapt resource value: 0x7f0b013d
			public const int ThemeOverlay_AppCompat_ActionBar = 2131427645;

			// aapt resource value: 0x7f0b013e
			public const int ThemeOverlay_AppCompat_Dark = 2131427646;

			// aapt resource value: 0x7f0b013f
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131427647;

			// aapt resource value: 0x7f0b0140
			public const int ThemeOverlay_AppCompat_Dialog = 2131427648;

			// aapt resource value: 0x7f0b0141
			public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131427649;

			// aapt resource value: 0x7f0b0142
			public const int ThemeOverlay_AppCompat_Light = 2131427650;

			// aapt resource value: 0x7f0b01c4
			public const int WelcomeInputLayout = 2131427780;

			// aapt resource value: 0x7f0b01ae
			public const int Widget = 2131427758;

			// aapt resource value: 0x7f0b01c0
			public const int Widget_ActionMode = 2131427776;

			// aapt resource value: 0x7f0b0143
			public const int Widget_AppCompat_ActionBar = 2131427651;

			// aapt resource value: 0x7f0b0144
			public const int Widget_AppCompat_ActionBar_Solid = 2131427652;

			// aapt resource value: 0x7f0b0145
			public const int Widget_AppCompat_ActionBar_TabBar = 2131427653;

			// aapt resource value: 0x7f0b0146
			public const int Widget_AppCompat_ActionBar_TabText = 2131427654;

			// aapt resource value: 0x7f0b0147
			public const int Widget_AppCompat_ActionBar_TabView = 2131427655;

			// aapt resource value: 0x7f0b0148
			public const int Widget_AppCompat_ActionButton = 2131427656;

			// aapt resource value: 0x7f0b0149
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131427657;

			// aapt resource value: 0x7f0b014a
			public const int Widget_AppCompat_ActionButton_Overflow = 2131427658;

			// aapt resource value: 0x7f0b014b
			public const int Widget_AppCompat_ActionMode = 2131427659;

			// aapt resource value: 0x7f0b014c
			public const int Widget_AppCompat_ActivityChooserView = 2131427660;

			// aapt resource value: 0x7f0b014d
			public const int Widget_AppCompat_AutoCompleteTextView = 2131427661;

			// aapt resource value: 0x7f0b014e
			public const int Widget_AppCompat_Button = 2131427662;

			// aapt resource value: 0x7f0b014f
			public const int Widget_AppCompat_Button_Borderless = 2131427663;

			// aapt resource value: 0x7f0b0150
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131427664;

			// aapt resource value: 0x7f0b0151
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131427665;

			// aapt resource value: 0x7f0b0152
			public const int Widget_AppCompat_Button_Colored = 2131427666;

			// aapt resource value: 0x7f0b0153
			public const int Widget_AppCompat_Button_Small = 2131427667;

			// aapt resource value: 0x7f0b0154
			public const int Widget_AppCompat_ButtonBar = 2131427668;

			// aapt resource value: 0x7f0b0155
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131427669;

			// aapt resource value: 0x7f0b0156
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131427670;

			// aapt resource value: 0x7f0b0157
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131427671;

			// aapt resource value: 0x7f0b0158
			public const int Widget_AppCompat_CompoundButton_Switch = 2131427672;

			// aapt resource value: 0x7f0b0159
			public const int Widget_AppCompat_DrawerArrowToggle = 2131427673;

			// aapt resource value: 0x7f0b015a
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131427674;

			// aapt resource value: 0x7f0b015b
			public const int Widget_AppCompat_EditText = 2131427675;

			// aapt resource value: 0x7f0b015c
			public const int Widget_AppCompat_ImageButton = 2131427676;

			// aapt resource value: 0x7f0b015d
			public const int Widget_AppCompat_Light_ActionBar = 2131427677;

			// aapt resource value: 0x7f0b015e
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131427678;

			// aapt resource value: 0x7f0b015f
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131427679;

			// aapt resource value: 0x7f0b0160
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131427680;

			// aapt resource value: 0x7f0b0161
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131427681;

			// aapt resource value: 0x7f0b0162
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131427682;

			// aapt resource value: 0x7f0b0163
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131427683;

			// aapt resource value: 0x7f0b0164
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131427684;

			// aapt resource value: 0x7f0b0165
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131427685;

			// aapt resource value: 0x7f0b0166
			public const int Widget_AppCompat_Light_ActionButton = 2131427686;

			// aapt resource value: 0x7f0b0167
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131427687;

			// aapt resource value: 0x7f0b0168
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131427688;

			// aapt resource value: 0x7f0b0169
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131427689;

			// aapt resource value: 0x7f0b016a
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131427690;

			// aapt resource value: 0x7f0b016b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131427691;

			// aapt resource value: 0x7f0b016c
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131427692;

			// aapt resource value: 0x7f0b016d
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131427693;

			// aapt resource value: 0x7f0b016e
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131427694;

			// aapt resource value: 0x7f0b016f
			public const int Widget_AppCompat_Light_PopupMenu = 2131427695;

			// aapt resource value: 0x7f0b0170
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131427696;

			// aapt resource value: 0x7f0b0171
			public const int Widget_AppCompat_Light_SearchView = 2131427697;

			// aapt resource value: 0x7f0b0172
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131427698;

			// aapt resource value: 0x7f0b0173
			public const int Widget_AppCompat_ListMenuView = 2131427699;

			// aapt resource value: 0x7f0b0174
			public const int Widget_AppCompat_ListPopupWindow = 2131427700;

			// aapt resource value: 0x7f0b0175
			public const int Widget_AppCompat_ListView = 2131427701;

			// aapt resource value: 0x7f0b0176
			public const int Widget_AppCompat_ListView_DropDown = 2131427702;

			// aapt resource value: 0x7f0b0177
			public const int Widget_AppCompat_ListView_Menu = 2131427703;

			// aapt resource value: 0x7f0b00bc
			public const int Widget_AppCompat_NotificationActionContainer = 2131427516;

			// aapt resource value: 0x7f0b00bd
			public const int Widget_AppCompat_NotificationActionText = 2131427517;

			// aapt resource value: 0x7f0b0178
			public const int Widget_AppCompat_PopupMenu = 2131427704;

			// aapt resource value: 0x7f0b0179
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131427705;

			// aapt resource value: 0x7f0b017a
			public const int Widget_AppCompat_PopupWindow = 2131427706;

			// aapt resource value: 0x7f0b017b
			public const int Widget_AppCompat_ProgressBar = 2131427707;

			// aapt resource value: 0x7f0b017c
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131427708;

			// aapt resource value: 0x7f0b017d
			public const int Widget_AppCompat_RatingBar = 2131427709;

			// aapt resource value: 0x7f0b017e
			public const int Widget_AppCompat_RatingBar_Indicator = 2131427710;

			// aapt resource value: 0x7f0b017f
			public const int Widget_AppCompat_RatingBar_Small = 2131427711;

			// aapt resource value: 0x7f0b0180
			public const int Widget_AppCompat_SearchView = 2131427712;

			// aapt resource value: 0x7f0b0181
			public const int Widget_AppCompat_SearchView_ActionBar = 2131427713;

			// aapt resource value: 0x7f0b0182
			public const int Widget_AppCompat_SeekBar = 2131427714;

			// aapt resource value: 0x7f0b0183
			public const int Widget_AppCompat_SeekBar_Discrete = 2131427715;

			// aapt resource value: 0x7f0b0184
			public const int Widget_AppCompat_Spinner = 2131427716;

			// aapt resource value: 0x7f0b0185
			public const int Widget_AppCompat_Spinner_DropDown = 2131427717;

			// aapt resource value: 0x7f0b0186
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131427718;

			// aapt resource value: 0x7f0b0187
			public const int Widget_AppCompat_Spinner_Underlined = 2131427719;

			// aapt resource value: 0x7f0b0188
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131427720;

			// aapt resource value: 0x7f0b0189
			public const int Widget_AppCompat_Toolbar = 2131427721;

			// aapt resource value: 0x7f0b018a
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131427722;

			// aapt resource value: 0x7f0b018c
			public const int Widget_Design_AppBarLayout = 2131427724;

			// aapt resource value: 0x7f0b019d
			public const int Widget_Design_BottomNavigationView = 2131427741;

			// aapt resource value: 0x7f0b019e
			public const int Widget_Design_BottomSheet_Modal = 2131427742;

			// aapt resource value: 0x7f0b019f
			public const int Widget_Design_CollapsingToolbar = 2131427743;

			// aapt resource value: 0x7f0b01a0
			public const int Widget_Design_CoordinatorLayout = 2131427744;

			// aapt resource value: 0x7f0b01a1
			public const int Widget_Design_FloatingActionButton = 2131427745;

			// aapt resource value: 0x7f0b01a2
			public const int Widget_Design_NavigationView = 2131427746;

			// aapt resource value: 0x7f0b01a3
			public const int Widget_Design_ScrimInsetsFrameLayout = 2131427747;

			// aapt resource value: 0x7f0b01a4
			public const int Widget_Design_Snackbar = 2131427748;

			// aapt resource value: 0x7f0b018b
			public const int Widget_Design_TabLayout = 2131427723;

			// aapt resource value: 0x7f0b01a5
			public const int Widget_Design_TextInputLayout = 2131427749;

			// aapt resource value: 0x7f0b01b3
			public const int Widget_DiscreteIndicatorTextAppearance = 2131427763;

			// aapt resource value: 0x7f0b01b2
			public const int Widget_DiscreteSeekBar = 2131427762;

			// aapt resource value: 0x7f0b01b1
			public const int Widget_IconPageIndicator = 2131427761;

			// aapt resource value: 0x7f0b01af
			public const int Widget_TabPageIndicator = 2131427759;

			// aapt resource value: 0x7f0b0011
			public const int com_facebook_activity_theme = 2131427345;

			// aapt resource value: 0x7f0b0012
			public const int com_facebook_auth_dialog = 2131427346;

			// aapt resource value: 0x7f0b0013
			public const int com_facebook_auth_dialog_instructions_textview = 2131427347;

			// aapt resource value: 0x7f0b0014
			public const int com_facebook_button = 2131427348;

			// aapt resource value: 0x7f0b0015
			public const int com_facebook_button_like = 2131427349;

			// aapt resource value: 0x7f0b0016
			public const int com_facebook_button_send = 2131427350;

			// aapt resource value: 0x7f0b0017
			public const int com_facebook_button_share = 2131427351;

			// aapt resource value: 0x7f0b0018
			public const int com_facebook_loginview_default_style = 2131427352;

			// aapt resource value: 0x7f0b0019
			public const int com_facebook_loginview_silver_style = 2131427353;

			// aapt resource value: 0x7f0b001a
			public const int tooltip_bubble_text = 2131427354;

			// aapt resource value: 0x7f0b01c5
			public const int welcome_error = 2131427781;
			public const int BottomNavigationStyle = 2131427838;
			public const int PopupCountrySlideAnimation = 2131427839;
			public const int popUpWindowAnimation = 2131427840;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
