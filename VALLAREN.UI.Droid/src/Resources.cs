/*
 * Maps resource names to fixed 32-bit Android resource ids, with one nested class per resource
 * kind: animations, animators, arrays, attributes and bool resources. C# code can then write a
 * name such as Resource.Animation.fade_in wherever an Android API expects an int id. Every value
 * packs 0x7F in the top byte, the resource type in the next byte (0x01, 0x04, 0x05, 0x0E or 0x0F
 * here) and the entry index in the low 16 bits. Because 0x7F is below 0x80, the sign bit stays
 * clear and every id is a positive int. The nested classes share no state and need no call order:
 * each holds constants, a static constructor that asks the runtime to update ids, and a private
 * constructor.
 */
namespace VALLAREN.UI.Droid
{
	public partial class Resource
	{
		
		public partial class Animation
		{
			
			/// <summary>
			/// 2130968576 is 0x7F040000: package 0x7F, type 0x04, entry 0. Every Animation id below
			/// shares the 0x7F04 prefix and counts up by one in name order.
			/// </summary>
			public const int abc_fade_in = 2130968576;
			
			/// <summary>
			/// abc_fade_out is 2130968577, which is 0x7F040001. Only the low 16 bits change between
			/// neighbouring entries, so adding 1 to abc_fade_in gives this id.
			/// </summary>
			public const int abc_fade_out = 2130968577;
			
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			public const int abc_popup_enter = 2130968579;
			
			public const int abc_popup_exit = 2130968580;
			
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			/// <summary>
			/// abc_slide_in_bottom is entry 6 (0x7F040006), while slide_in_bottom further down is
			/// entry 0x21 (33). Names that differ only by the abc_ prefix are separate resources
			/// with separate ids.
			/// </summary>
			public const int abc_slide_in_bottom = 2130968582;
			
			public const int abc_slide_in_top = 2130968583;
			
			public const int abc_slide_out_bottom = 2130968584;
			
			public const int abc_slide_out_top = 2130968585;
			
			/// <summary>
			/// anticipate_overshoot is entry 10 (0x7F04000A) and anticipate_overshoot_interpolator
			/// is entry 11 (0x7F04000B). A shared prefix never makes two names share an id within
			/// this class.
			/// </summary>
			public const int anticipate_overshoot = 2130968586;
			
			public const int anticipate_overshoot_interpolator = 2130968587;
			
			public const int bounce_interpolator = 2130968588;
			
			public const int button_elevation = 2130968589;
			
			/// <summary>
			/// The design_ entries run from 0x7F04000E (entry 14, design_bottom_sheet_slide_in) to
			/// 0x7F040013 (entry 19, design_snackbar_out), in the same order as their names.
			/// </summary>
			public const int design_bottom_sheet_slide_in = 2130968590;
			
			public const int design_bottom_sheet_slide_out = 2130968591;
			
			public const int design_fab_in = 2130968592;
			
			public const int design_fab_out = 2130968593;
			
			public const int design_snackbar_in = 2130968594;
			
			public const int design_snackbar_out = 2130968595;
			
			/// <summary>
			/// fade_in is 2130968596, which is entry 20 (0x7F040014), not abc_fade_in's entry 0.
			/// Swapping the two would load a different animation without any compile error, because
			/// both are plain ints.
			/// </summary>
			public const int fade_in = 2130968596;
			
			public const int fade_out = 2130968597;
			
			public const int fly_in = 2130968598;
			
			public const int from_bottom_to_top = 2130968599;
			
			public const int from_top_to_bottom = 2130968600;
			
			public const int hold = 2130968601;
			
			public const int popup_hide = 2130968602;
			
			public const int popup_show = 2130968603;
			
			/// <summary>
			/// pull_in_left is 2130968604, entry 28 (0x7F04001C). pull_in_right follows at 29, and
			/// push_out_left and push_out_right follow at 30 and 31.
			/// </summary>
			public const int pull_in_left = 2130968604;
			
			public const int pull_in_right = 2130968605;
			
			public const int push_out_left = 2130968606;
			
			public const int push_out_right = 2130968607;
			
			/// <summary>
			/// set_animation_to_top is entry 32 (2130968608 minus 2130968576). It shows how to get
			/// any entry here: subtract abc_fade_in's value.
			/// </summary>
			public const int set_animation_to_top = 2130968608;
			
			public const int slide_in_bottom = 2130968609;
			
			public const int slide_in_left = 2130968610;
			
			public const int slide_in_right = 2130968611;
			
			public const int slide_in_top = 2130968612;
			
			public const int slide_out_bottom = 2130968613;
			
			public const int slide_out_left = 2130968614;
			
			public const int slide_out_right = 2130968615;
			
			public const int slide_out_top = 2130968616;
			
			/// <summary>
			/// tabs_animation is entry 0x29 (41), the last id whose place in the sequence matches
			/// its place in name order. The next lines continue the count from here.
			/// </summary>
			public const int tabs_animation = 2130968617;
			/// <summary>
			/// These eight constants follow straight on from tabs_animation with ids 0x7F04002A to
			/// 0x7F040031. By name they would sort among the a and t entries, so name order does
			/// not predict their values.
			/// </summary>
			public const int anim_fade_in_photo = 2130968618;
			public const int anim_fade_out_photo = 2130968619;
			public const int anim_slide_from_bottom = 2130968620;
			public const int anim_slide_from_right = 2130968621;
			public const int anim_slide_to_right = 2130968622;
			public const int anim_slide_to_top = 2130968623;
			public const int tab_slide_in_user = 2130968624;
			/// <summary>
			/// tab_slide_out_user is 2130968625, which is 0x7F040031, entry 49. That is the highest
			/// Animation id, and it makes 50 Animation constants in all, covering entries 0 to 49
			/// with no gaps.
			/// </summary>
			public const int tab_slide_out_user = 2130968625;
			
			/// <summary>
			/// Reading a const field never runs this static constructor, because C# copies const
			/// values into the calling code when it compiles. The id update therefore runs only
			/// when some non-const member of this class is touched.
			/// </summary>
			static Animation()
			{
				// This delegates to the Xamarin.Android runtime's id update. It cannot change the
				// const fields above, since their values are fixed when the code is compiled.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor stops anyone creating an instance. The class only holds ids.
			/// </summary>
			private Animation()
			{
			}
		}
		
		public partial class Animator
		{
			
			/// <summary>
			/// 2131034112 is 0x7F050000. Animator ids use type byte 0x05, which keeps them apart
			/// from Animation (0x04) even though names like "frag_show" could sit in either.
			/// </summary>
			public const int accordion_left_in = 2131034112;
			
			/// <summary>
			/// accordion_left_out is 0x7F050001, one above accordion_left_in. The four accordion_
			/// entries take indexes 0 to 3 in name order.
			/// </summary>
			public const int accordion_left_out = 2131034113;
			
			public const int accordion_right_in = 2131034114;
			
			public const int accordion_right_out = 2131034115;
			
			/// <summary>
			/// design_appbar_state_list_animator is 2131034116, which is 0x7F050004, entry 4.
			/// </summary>
			public const int design_appbar_state_list_animator = 2131034116;
			
			public const int frag_hide = 2131034117;
			
			/// <summary>
			/// frag_show is 2131034118, which is 0x7F050006. That makes seven Animator ids, entries
			/// 0 to 6, with frag_hide directly below at entry 5.
			/// </summary>
			public const int frag_show = 2131034118;
			
			/// <summary>
			/// The same rule as in Animation applies: const reads are inlined, so this runs only
			/// when a non-const member is touched.
			/// </summary>
			static Animator()
			{
				// C# runs a type's static constructor at most once per application domain.
				// Touching non-const members of both Animation and Animator therefore makes this
				// call twice, once per class, not once in total.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// This private constructor is the only one, so new Animator() does not compile outside
			/// the class. The constants stay reachable as Resource.Animator.frag_show and so on.
			/// </summary>
			private Animator()
			{
			}
		}
		
		public partial class Array
		{
			
			/// <summary>
			/// Entries here are listed by name, not by value. email_domain_array is 0x7F0F0001 and
			/// flagsIcons, listed after it, is 0x7F0F0000. Do not assume that the order of the
			/// lines matches the order of the ids.
			/// </summary>
			public const int email_domain_array = 2131689473;
			
			/// <summary>
			/// 2131689472 is 0x7F0F0000: array type 0x0F, entry 0.
			/// </summary>
			public const int flagsIcons = 2131689472;
			
			/// <summary>
			/// The same rule as in Animation applies: const reads are inlined, so this runs only
			/// when a non-const member is touched.
			/// </summary>
			static Array()
			{
				// If this call throws, the runtime wraps the exception in a
				// TypeInitializationException and raises it again on each later non-const access
				// to Array. Const reads keep working, since they never run this code.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Because this class is named Array, the bare name Array inside Resource means this
			/// nested class and not System.Array. Code there that needs the framework type must
			/// write System.Array in full. The same holds for Boolean and System.Boolean, while the
			/// bool keyword is unaffected.
			/// </summary>
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			/// <summary>
			/// Attribute ids use type byte 0x01. For example, 2130772402 is 0x7F0101B2, entry 0x1B2
			/// (434). The MvxBind, MvxLang and related entries are the attribute ids that MvvmCross
			/// binding reads from layout XML. If one of these values is wrong, bindings in layouts
			/// would look up the wrong attribute.
			/// </summary>
			public const int MvxBind = 2130772402;
			
			/// <summary>
			/// MvxDropDownItemTemplate is entry 438 (0x1B6). Within the Mvx group the values do not
			/// follow the names: MvxTemplateSelector is lowest at 0x1B1 and MvxSource is highest at
			/// 0x1B8.
			/// </summary>
			public const int MvxDropDownItemTemplate = 2130772406;
			
			public const int MvxGroupItemTemplate = 2130772407;
			
			/// <summary>
			/// MvxItemTemplate is entry 437 (0x1B5), one below MvxDropDownItemTemplate, even though
			/// it is listed two lines later.
			/// </summary>
			public const int MvxItemTemplate = 2130772405;
			
			/// <summary>
			/// MvxItemTemplateSelector (0x7F010202) sits far from the other Mvx attributes
			/// (0x7F0101B1 to 0x7F0101B8). The ids are not grouped by library or by name prefix.
			/// </summary>
			public const int MvxItemTemplateSelector = 2130772482;
			
			/// <summary>
			/// MvxLang is 2130772403, entry 435 (0x1B3), directly after MvxBind at 0x1B2.
			/// </summary>
			public const int MvxLang = 2130772403;
			
			public const int MvxSource = 2130772408;
			
			public const int MvxTemplate = 2130772404;
			
			/// <summary>
			/// MvxTemplateSelector is 2130772401, which is 0x7F0101B1, entry 433. It is the lowest
			/// id of the Mvx group, although it is the last Mvx line by name.
			/// </summary>
			public const int MvxTemplateSelector = 2130772401;
			
			/// <summary>
			/// actionBarDivider is 2130772156, entry 188 (0xBC). Its neighbours by name are
			/// actionBarItemBackground at 189 and actionBarPopupTheme at 182, so values here jump
			/// around while the names stay alphabetical.
			/// </summary>
			public const int actionBarDivider = 2130772156;
			
			public const int actionBarItemBackground = 2130772157;
			
			public const int actionBarPopupTheme = 2130772150;
			
			public const int actionBarSize = 2130772155;
			
			public const int actionBarSplitStyle = 2130772152;
			
			public const int actionBarStyle = 2130772151;
			
			public const int actionBarTabBarStyle = 2130772146;
			
			public const int actionBarTabStyle = 2130772145;
			
			public const int actionBarTabTextStyle = 2130772147;
			
			public const int actionBarTheme = 2130772153;
			
			public const int actionBarWidgetTheme = 2130772154;
			
			public const int actionButtonStyle = 2130772183;
			
			public const int actionDropDownStyle = 2130772179;
			
			/// <summary>
			/// actionLayout (296), actionViewClass (297) and actionProviderClass (298) sit together
			/// in id order, but they are spread apart when listed by name.
			/// </summary>
			public const int actionLayout = 2130772264;
			
			public const int actionMenuTextAppearance = 2130772158;
			
			public const int actionMenuTextColor = 2130772159;
			
			public const int actionModeBackground = 2130772162;
			
			public const int actionModeCloseButtonStyle = 2130772161;
			
			public const int actionModeCloseDrawable = 2130772164;
			
			public const int actionModeCopyDrawable = 2130772166;
			
			public const int actionModeCutDrawable = 2130772165;
			
			public const int actionModeFindDrawable = 2130772170;
			
			public const int actionModePasteDrawable = 2130772167;
			
			public const int actionModePopupWindowStyle = 2130772172;
			
			public const int actionModeSelectAllDrawable = 2130772168;
			
			public const int actionModeShareDrawable = 2130772169;
			
			public const int actionModeSplitBackground = 2130772163;
			
			public const int actionModeStyle = 2130772160;
			
			public const int actionModeWebSearchDrawable = 2130772171;
			
			public const int actionOverflowButtonStyle = 2130772148;
			
			public const int actionOverflowMenuStyle = 2130772149;
			
			public const int actionProviderClass = 2130772266;
			
			public const int actionViewClass = 2130772265;
			
			public const int activityChooserViewStyle = 2130772191;
			
			/// <summary>
			/// The attribute entries start near 0x7F010000. For example, adSize 2130771974 is
			/// 0x7F010006. The lowest values here (imageAspectRatioAdjust at 0x7F010000) are not
			/// the first lines in name order.
			/// </summary>
			public const int adSize = 2130771974;
			
			/// <summary>
			/// adSizes is entry 7 and adSize is entry 6. The two are separate attributes despite
			/// differing by one letter, and a view reading one does not see a value set under the
			/// other.
			/// </summary>
			public const int adSizes = 2130771975;
			
			public const int adUnitId = 2130771976;
			
			public const int adjustable = 2130772076;
			
			/// <summary>
			/// ahBarColor is 2130772467, entry 499 (0x1F3). The twelve ah entries span 0x1F0
			/// (ahText) to 0x1FB (ahBarLength) with no other attribute between them.
			/// </summary>
			public const int ahBarColor = 2130772467;
			
			public const int ahBarLength = 2130772475;
			
			public const int ahBarWidth = 2130772474;
			
			public const int ahCircleColor = 2130772472;
			
			public const int ahDelayMillis = 2130772471;
			
			public const int ahRadius = 2130772473;
			
			public const int ahRimColor = 2130772468;
			
			public const int ahRimWidth = 2130772469;
			
			public const int ahSpinSpeed = 2130772470;
			
			public const int ahText = 2130772464;
			
			public const int ahTextColor = 2130772465;
			
			public const int ahTextSize = 2130772466;
			
			public const int alertDialogButtonGroupStyle = 2130772227;
			
			public const int alertDialogCenterButtons = 2130772228;
			
			public const int alertDialogStyle = 2130772226;
			
			public const int alertDialogTheme = 2130772229;
			
			public const int allowShortcuts = 2130771993;
			
			public const int allowStacking = 2130772248;
			
			/// <summary>
			/// alpha is the attribute id 2130772249 (entry 281). It is not a transparency value;
			/// the value comes from whatever layout or style sets this attribute.
			/// </summary>
			public const int alpha = 2130772249;
			
			public const int arrowHeadLength = 2130772256;
			
			public const int arrowShaftLength = 2130772257;
			
			public const int autoCompleteTextViewStyle = 2130772234;
			
			/// <summary>
			/// Several short, generic names such as background, color, icon, title and theme are
			/// declared once here and shared. Each name maps to exactly one id inside this class,
			/// so any two views reading the same name get the same number.
			/// </summary>
			public const int background = 2130772103;
			
			/// <summary>
			/// backgroundSplit is entry 137, one above backgroundStacked at 136, although it is
			/// listed first. Value order and line order disagree even inside one name prefix.
			/// </summary>
			public const int backgroundSplit = 2130772105;
			
			public const int backgroundStacked = 2130772104;
			
			/// <summary>
			/// backgroundTint is 2130772317, entry 349. That is far from background at 135, so
			/// related names are not grouped by value.
			/// </summary>
			public const int backgroundTint = 2130772317;
			
			public const int backgroundTintMode = 2130772318;
			
			public const int barLength = 2130772258;
			
			/// <summary>
			/// behavior_autoHide is entry 392. The other behavior_ ids are peekHeight 356, hideable
			/// 357, skipCollapsed 358 and overlapTop 401, spread over three separate places in the
			/// range.
			/// </summary>
			public const int behavior_autoHide = 2130772360;
			
			public const int behavior_hideable = 2130772325;
			
			public const int behavior_overlapTop = 2130772369;
			
			public const int behavior_peekHeight = 2130772324;
			
			public const int behavior_skipCollapsed = 2130772326;
			
			public const int borderWidth = 2130772358;
			
			public const int borderlessButtonStyle = 2130772188;
			
			public const int bottomSheetDialogTheme = 2130772352;
			
			public const int bottomSheetStyle = 2130772353;
			
			public const int buttonBarButtonStyle = 2130772185;
			
			public const int buttonBarNegativeButtonStyle = 2130772232;
			
			public const int buttonBarNeutralButtonStyle = 2130772233;
			
			public const int buttonBarPositiveButtonStyle = 2130772231;
			
			public const int buttonBarStyle = 2130772184;
			
			public const int buttonGravity = 2130772306;
			
			public const int buttonPanelSideLayout = 2130772124;
			
			/// <summary>
			/// buttonSize is 2130771971, entry 3. Together with imageAspectRatioAdjust (0),
			/// imageAspectRatio (1), circleCrop (2), colorScheme (4) and scopeUris (5) it fills the
			/// very start of the attribute range.
			/// </summary>
			public const int buttonSize = 2130771971;
			
			public const int buttonStyle = 2130772235;
			
			public const int buttonStyleSmall = 2130772236;
			
			public const int buttonTint = 2130772250;
			
			public const int buttonTintMode = 2130772251;
			
			/// <summary>
			/// cardBackgroundColor is 2130772080, entry 112. The six card entries run from 112 to
			/// 117, with cardUseCompatPadding at 116 and cardPreventCornerOverlap at 117, the
			/// reverse of their line order.
			/// </summary>
			public const int cardBackgroundColor = 2130772080;
			
			public const int cardCornerRadius = 2130772081;
			
			public const int cardElevation = 2130772082;
			
			public const int cardMaxElevation = 2130772083;
			
			public const int cardPreventCornerOverlap = 2130772085;
			
			public const int cardUseCompatPadding = 2130772084;
			
			/// <summary>
			/// centered is 2130772425, entry 457. It follows directly after the last vpi entry at
			/// 456.
			/// </summary>
			public const int centered = 2130772425;
			
			public const int changeViewWhenError = 2130772480;
			
			public const int checkBoxPreferenceStyle = 2130772059;
			
			public const int checkboxStyle = 2130772237;
			
			public const int checkedTextViewStyle = 2130772238;
			
			public const int circleCrop = 2130771970;
			
			public const int clipPadding = 2130772436;
			
			public const int closeIcon = 2130772277;
			
			public const int closeItemLayout = 2130772121;
			
			public const int collapseContentDescription = 2130772308;
			
			public const int collapseIcon = 2130772307;
			
			public const int collapsedTitleGravity = 2130772339;
			
			public const int collapsedTitleTextAppearance = 2130772333;
			
			/// <summary>
			/// color is entry 284 (2130772252). Any view that reads an attribute named color gets
			/// this same id, because this class declares the name only once.
			/// </summary>
			public const int color = 2130772252;
			
			public const int colorAccent = 2130772218;
			
			public const int colorBackgroundFloating = 2130772225;
			
			public const int colorButtonNormal = 2130772222;
			
			public const int colorControlActivated = 2130772220;
			
			public const int colorControlHighlight = 2130772221;
			
			public const int colorControlNormal = 2130772219;
			
			/// <summary>
			/// colorPrimary is 2130772216, entry 248 (0xF8). colorPrimaryDark is 249 and
			/// colorAccent is 250, so by value the order is primary, primaryDark, accent, not
			/// alphabetical.
			/// </summary>
			public const int colorPrimary = 2130772216;
			
			public const int colorPrimaryDark = 2130772217;
			
			public const int colorScheme = 2130771972;
			
			public const int colorSwitchThumbNormal = 2130772223;
			
			/// <summary>
			/// The twelve com_ prefixed entries fill 0x2A (foreground_color, 42) to 0x35
			/// (is_cropped, 53) with no gaps. Here auxiliary_view_position is 46.
			/// </summary>
			public const int com_facebook_auxiliary_view_position = 2130772014;
			
			public const int com_facebook_confirm_logout = 2130772016;
			
			public const int com_facebook_foreground_color = 2130772010;
			
			public const int com_facebook_horizontal_alignment = 2130772015;
			
			public const int com_facebook_is_cropped = 2130772021;
			
			public const int com_facebook_login_text = 2130772017;
			
			public const int com_facebook_logout_text = 2130772018;
			
			public const int com_facebook_object_id = 2130772011;
			
			public const int com_facebook_object_type = 2130772012;
			
			public const int com_facebook_preset_size = 2130772020;
			
			public const int com_facebook_style = 2130772013;
			
			public const int com_facebook_tooltip_mode = 2130772019;
			
			public const int commitIcon = 2130772282;
			
			/// <summary>
			/// contentInsetEnd is entry 146, while contentInsetStart, listed five lines later, is
			/// 145. contentInsetLeft is 147 and contentInsetRight is 148.
			/// </summary>
			public const int contentInsetEnd = 2130772114;
			
			public const int contentInsetEndWithActions = 2130772118;
			
			public const int contentInsetLeft = 2130772115;
			
			public const int contentInsetRight = 2130772116;
			
			public const int contentInsetStart = 2130772113;
			
			public const int contentInsetStartWithNavigation = 2130772117;
			
			/// <summary>
			/// contentPadding is 2130772086, entry 118. It is followed by Left 119, Right 120, Top
			/// 121 and Bottom 122, so the value order is left, right, top, bottom rather than the
			/// name order.
			/// </summary>
			public const int contentPadding = 2130772086;
			
			public const int contentPaddingBottom = 2130772090;
			
			public const int contentPaddingLeft = 2130772087;
			
			public const int contentPaddingRight = 2130772088;
			
			public const int contentPaddingTop = 2130772089;
			
			public const int contentProviderUri = 2130771979;
			
			public const int contentScrim = 2130772334;
			
			public const int controlBackground = 2130772224;
			
			/// <summary>
			/// controller_layout_id is 2130772409, entry 441. The snake_case names from here to
			/// use_controller (450) occupy one run of ten ids, 0x1B9 to 0x1C2, right after
			/// MvxSource.
			/// </summary>
			public const int controller_layout_id = 2130772409;
			
			public const int corpusId = 2130771977;
			
			public const int corpusVersion = 2130771978;
			
			/// <summary>
			/// counterEnabled is entry 423, counterMaxLength 424, counterTextAppearance 425 and
			/// counterOverflowTextAppearance 426. The last two swap places relative to their lines.
			/// </summary>
			public const int counterEnabled = 2130772391;
			
			public const int counterMaxLength = 2130772392;
			
			public const int counterOverflowTextAppearance = 2130772394;
			
			public const int counterTextAppearance = 2130772393;
			
			/// <summary>
			/// customFont, resizeText, emailVerify, xColor, changeViewWhenError and
			/// paddingLeftCustom sit at the top of the range (0x7F0101FC to 0x7F010201), next to
			/// the Mvx attributes. They are attribute ids only; the views that read them are not in
			/// this class.
			/// </summary>
			public const int customFont = 2130772476;
			
			/// <summary>
			/// customNavigationLayout is 2130772106, entry 138, right after backgroundSplit at 137.
			/// It sits nowhere near customFont at 0x1FC.
			/// </summary>
			public const int customNavigationLayout = 2130772106;
			
			public const int defaultIntentAction = 2130771990;
			
			public const int defaultIntentActivity = 2130771992;
			
			public const int defaultIntentData = 2130771991;
			
			public const int defaultQueryHint = 2130772276;
			
			public const int defaultValue = 2130772046;
			
			public const int default_artwork = 2130772417;
			
			public const int dependency = 2130772044;
			
			public const int dialogIcon = 2130772031;
			
			public const int dialogLayout = 2130772034;
			
			public const int dialogMessage = 2130772030;
			
			public const int dialogPreferenceStyle = 2130772061;
			
			public const int dialogPreferredPadding = 2130772177;
			
			public const int dialogTheme = 2130772176;
			
			public const int dialogTitle = 2130772029;
			
			public const int disableDependentsState = 2130772028;
			
			/// <summary>
			/// discreteSeekBarStyle is 2130772450, which is 0x1E2 (482). The thirteen dsb_ entries
			/// follow it from 0x1E3 (dsb_min) to 0x1EF (dsb_indicatorPopupEnabled).
			/// </summary>
			public const int discreteSeekBarStyle = 2130772450;
			
			public const int displayOptions = 2130772096;
			
			public const int divider = 2130772102;
			
			public const int dividerHorizontal = 2130772190;
			
			public const int dividerPadding = 2130772262;
			
			public const int dividerVertical = 2130772189;
			
			public const int documentMaxAgeSecs = 2130771983;
			
			public const int drawableSize = 2130772254;
			
			public const int drawerArrowStyle = 2130772091;
			
			public const int dropDownListViewStyle = 2130772208;
			
			public const int dropdownListPreferredItemHeight = 2130772180;
			
			public const int dropdownPreferenceStyle = 2130772064;
			
			public const int dsb_allowTrackClickToDrag = 2130772455;
			
			public const int dsb_indicatorColor = 2130772459;
			
			public const int dsb_indicatorElevation = 2130772460;
			
			public const int dsb_indicatorFormatter = 2130772461;
			
			public const int dsb_indicatorPopupEnabled = 2130772463;
			
			public const int dsb_indicatorTextAppearance = 2130772458;
			
			/// <summary>
			/// dsb_max (484) and dsb_min (483) identify the attribute names only. The numeric
			/// bounds themselves are set in layouts or styles, and changing these constants would
			/// not change any bound.
			/// </summary>
			public const int dsb_max = 2130772452;
			
			public const int dsb_min = 2130772451;
			
			public const int dsb_mirrorForRtl = 2130772454;
			
			public const int dsb_progressColor = 2130772456;
			
			public const int dsb_rippleColor = 2130772462;
			
			public const int dsb_trackColor = 2130772457;
			
			public const int dsb_value = 2130772453;
			
			public const int editTextBackground = 2130772197;
			
			public const int editTextColor = 2130772196;
			
			public const int editTextPreferenceStyle = 2130772062;
			
			public const int editTextStyle = 2130772239;
			
			/// <summary>
			/// elevation is 2130772119, entry 151, a single shared id for every view that reads an
			/// attribute of this name.
			/// </summary>
			public const int elevation = 2130772119;
			
			/// <summary>
			/// emailVerify is 0x7F0101FF, entry 511, between xColor at 510 and changeViewWhenError
			/// at 512.
			/// </summary>
			public const int emailVerify = 2130772479;
			
			public const int enabled = 2130772042;
			
			public const int entries = 2130772035;
			
			public const int entryValues = 2130772036;
			
			public const int errorEnabled = 2130772389;
			
			public const int errorTextAppearance = 2130772390;
			
			public const int expandActivityOverflowButtonDrawable = 2130772123;
			
			public const int expanded = 2130772319;
			
			public const int expandedTitleGravity = 2130772340;
			
			/// <summary>
			/// expandedTitleMargin is 2130772327, entry 359. It is followed by Start 360, Top 361,
			/// End 362 and Bottom 363, so Top comes before End by value.
			/// </summary>
			public const int expandedTitleMargin = 2130772327;
			
			public const int expandedTitleMarginBottom = 2130772331;
			
			public const int expandedTitleMarginEnd = 2130772330;
			
			public const int expandedTitleMarginStart = 2130772328;
			
			public const int expandedTitleMarginTop = 2130772329;
			
			public const int expandedTitleTextAppearance = 2130772332;
			
			/// <summary>
			/// fabSize is 2130772356, entry 388.
			/// </summary>
			public const int fabSize = 2130772356;
			
			public const int fadeDelay = 2130772448;
			
			public const int fadeLength = 2130772449;
			
			public const int fades = 2130772447;
			
			public const int fastforward_increment = 2130772410;
			
			public const int featureType = 2130772009;
			
			public const int fillColor = 2130772429;
			
			public const int footerColor = 2130772437;
			
			public const int footerIndicatorHeight = 2130772440;
			
			public const int footerIndicatorStyle = 2130772439;
			
			public const int footerIndicatorUnderlinePadding = 2130772441;
			
			public const int footerLineHeight = 2130772438;
			
			public const int footerPadding = 2130772442;
			
			public const int foregroundInsidePadding = 2130772361;
			
			public const int fragment = 2130772040;
			
			public const int gapBetweenBars = 2130772255;
			
			public const int gapWidth = 2130772435;
			
			public const int goIcon = 2130772278;
			
			public const int headerLayout = 2130772367;
			
			public const int height = 2130772092;
			
			public const int hideOnContentScroll = 2130772112;
			
			public const int hintAnimationEnabled = 2130772395;
			
			public const int hintEnabled = 2130772388;
			
			public const int hintTextAppearance = 2130772387;
			
			public const int homeAsUpIndicator = 2130772182;
			
			public const int homeLayout = 2130772107;
			
			public const int icon = 2130772100;
			
			public const int iconifiedByDefault = 2130772274;
			
			public const int imageAspectRatio = 2130771969;
			
			/// <summary>
			/// imageAspectRatioAdjust is the base of the range, so subtracting 2130771968 from any
			/// Attribute constant gives its entry index. For example, layout_behavior is 2130772346
			/// minus 2130771968, which is 378.
			/// </summary>
			public const int imageAspectRatioAdjust = 2130771968;
			
			public const int imageButtonStyle = 2130772198;
			
			public const int indeterminateProgressStyle = 2130772109;
			
			public const int indexPrefixes = 2130772006;
			
			public const int initialActivityCount = 2130772122;
			
			public const int inputEnabled = 2130771996;
			
			public const int insetForeground = 2130772368;
			
			public const int isLightTheme = 2130772093;
			
			public const int itemBackground = 2130772365;
			
			public const int itemIconTint = 2130772363;
			
			public const int itemPadding = 2130772111;
			
			public const int itemTextAppearance = 2130772366;
			
			public const int itemTextColor = 2130772364;
			
			/// <summary>
			/// key is 2130772037, entry 69. Like title and summary, it is a single short name
			/// shared by everything that reads it.
			/// </summary>
			public const int key = 2130772037;
			
			public const int keylines = 2130772344;
			
			public const int layout = 2130772273;
			
			public const int layoutManager = 2130772022;
			
			/// <summary>
			/// layout_anchor is entry 379. It sits between layout_behavior (378) and layout_keyline
			/// (380), followed by anchorGravity 381, insetEdge 382 and dodgeInsetEdges 383.
			/// </summary>
			public const int layout_anchor = 2130772347;
			
			public const int layout_anchorGravity = 2130772349;
			
			public const int layout_behavior = 2130772346;
			
			public const int layout_collapseMode = 2130772342;
			
			public const int layout_collapseParallaxMultiplier = 2130772343;
			
			public const int layout_dodgeInsetEdges = 2130772351;
			
			public const int layout_insetEdge = 2130772350;
			
			public const int layout_keyline = 2130772348;
			
			public const int layout_scrollFlags = 2130772322;
			
			public const int layout_scrollInterpolator = 2130772323;
			
			public const int linePosition = 2130772443;
			
			public const int lineWidth = 2130772434;
			
			public const int listChoiceBackgroundIndicator = 2130772215;
			
			public const int listDividerAlertDialog = 2130772178;
			
			public const int listItemLayout = 2130772128;
			
			public const int listLayout = 2130772125;
			
			public const int listMenuViewStyle = 2130772247;
			
			public const int listPopupWindowStyle = 2130772209;
			
			public const int listPreferredItemHeight = 2130772203;
			
			public const int listPreferredItemHeightLarge = 2130772205;
			
			public const int listPreferredItemHeightSmall = 2130772204;
			
			public const int listPreferredItemPaddingLeft = 2130772206;
			
			public const int listPreferredItemPaddingRight = 2130772207;
			
			public const int logo = 2130772101;
			
			public const int logoDescription = 2130772311;
			
			public const int maxActionInlineWidth = 2130772370;
			
			public const int maxButtonHeight = 2130772305;
			
			public const int maxHeight = 2130772050;
			
			public const int maxWidth = 2130772049;
			
			public const int measureWithLargestChild = 2130772260;
			
			public const int menu = 2130772362;
			
			/// <summary>
			/// min is 2130772074, entry 106. It is a different attribute from dsb_min (483), so a
			/// value set under one name is not read under the other.
			/// </summary>
			public const int min = 2130772074;
			
			public const int multiChoiceItemLayout = 2130772126;
			
			public const int navigationContentDescription = 2130772310;
			
			public const int navigationIcon = 2130772309;
			
			public const int navigationMode = 2130772095;
			
			public const int negativeButtonText = 2130772033;
			
			public const int noIndex = 2130772004;
			
			public const int order = 2130772039;
			
			public const int orderingFromXml = 2130772048;
			
			public const int overlapAnchor = 2130772269;
			
			public const int paddingBottomNoButtons = 2130772271;
			
			public const int paddingEnd = 2130772315;
			
			/// <summary>
			/// paddingLeftCustom is 0x7F010201, entry 513, the last of the top block before
			/// MvxItemTemplateSelector at 514.
			/// </summary>
			public const int paddingLeftCustom = 2130772481;
			
			/// <summary>
			/// paddingStart is entry 346 and paddingEnd is entry 347. They are unrelated by value
			/// to paddingLeftCustom at 513.
			/// </summary>
			public const int paddingStart = 2130772314;
			
			public const int paddingTopNoTitle = 2130772272;
			
			public const int pageColor = 2130772430;
			
			public const int panelBackground = 2130772212;
			
			public const int panelMenuListTheme = 2130772214;
			
			public const int panelMenuListWidth = 2130772213;
			
			public const int paramName = 2130771985;
			
			public const int paramValue = 2130771986;
			
			public const int passwordToggleContentDescription = 2130772398;
			
			public const int passwordToggleDrawable = 2130772397;
			
			public const int passwordToggleEnabled = 2130772396;
			
			public const int passwordToggleTint = 2130772399;
			
			public const int passwordToggleTintMode = 2130772400;
			
			public const int perAccountTemplate = 2130771984;
			
			public const int persistent = 2130772045;
			
			public const int player_layout_id = 2130772411;
			
			public const int popupMenuStyle = 2130772194;
			
			public const int popupTheme = 2130772120;
			
			public const int popupWindowStyle = 2130772195;
			
			public const int positiveButtonText = 2130772032;
			
			public const int preferenceActivityStyle = 2130772053;
			
			public const int preferenceCategoryStyle = 2130772056;
			
			public const int preferenceFragmentCompatStyle = 2130772055;
			
			public const int preferenceFragmentListStyle = 2130772069;
			
			public const int preferenceFragmentPaddingSide = 2130772070;
			
			public const int preferenceFragmentStyle = 2130772054;
			
			public const int preferenceHeaderPanelStyle = 2130772067;
			
			public const int preferenceInformationStyle = 2130772058;
			
			public const int preferenceLayoutChild = 2130772065;
			
			public const int preferenceListStyle = 2130772068;
			
			public const int preferencePanelStyle = 2130772066;
			
			/// <summary>
			/// preferenceScreenStyle is entry 84, one above preferenceTheme at 83 (0x53). It is
			/// followed by ActivityStyle 85, FragmentStyle 86, FragmentCompatStyle 87 and
			/// CategoryStyle 88.
			/// </summary>
			public const int preferenceScreenStyle = 2130772052;
			
			public const int preferenceStyle = 2130772057;
			
			public const int preferenceTheme = 2130772051;
			
			public const int preserveIconSpacing = 2130772267;
			
			public const int pressedTranslationZ = 2130772357;
			
			public const int progressBarPadding = 2130772110;
			
			public const int progressBarStyle = 2130772108;
			
			public const int queryBackground = 2130772284;
			
			public const int queryHint = 2130772275;
			
			public const int radioButtonStyle = 2130772240;
			
			public const int radius = 2130772431;
			
			public const int ratingBarStyle = 2130772241;
			
			public const int ratingBarStyleIndicator = 2130772242;
			
			public const int ratingBarStyleSmall = 2130772243;
			
			/// <summary>
			/// resizeText is 0x7F0101FD, entry 509, the second entry after customFont in the top
			/// block.
			/// </summary>
			public const int resizeText = 2130772477;
			
			public const int resize_mode = 2130772412;
			
			public const int reverseLayout = 2130772024;
			
			public const int rewind_increment = 2130772413;
			
			public const int ringtonePreferenceStyle = 2130772063;
			
			public const int rippleColor = 2130772355;
			
			public const int schemaOrgProperty = 2130772008;
			
			public const int schemaOrgType = 2130771981;
			
			public const int scopeUris = 2130771973;
			
			public const int scrimAnimationDuration = 2130772338;
			
			public const int scrimVisibleHeightTrigger = 2130772337;
			
			public const int searchEnabled = 2130771987;
			
			public const int searchHintIcon = 2130772280;
			
			public const int searchIcon = 2130772279;
			
			public const int searchLabel = 2130771988;
			
			public const int searchViewStyle = 2130772202;
			
			public const int sectionContent = 2130771995;
			
			public const int sectionFormat = 2130772003;
			
			public const int sectionId = 2130772002;
			
			public const int sectionType = 2130771994;
			
			public const int sectionWeight = 2130772005;
			
			public const int seekBarIncrement = 2130772075;
			
			public const int seekBarPreferenceStyle = 2130772073;
			
			public const int seekBarStyle = 2130772244;
			
			public const int selectable = 2130772043;
			
			public const int selectableItemBackground = 2130772186;
			
			public const int selectableItemBackgroundBorderless = 2130772187;
			
			public const int selectedBold = 2130772444;
			
			public const int selectedColor = 2130772426;
			
			public const int semanticallySearchable = 2130771982;
			
			public const int settingsDescription = 2130771989;
			
			public const int shouldDisableView = 2130772047;
			
			public const int showAsAction = 2130772263;
			
			public const int showDividers = 2130772261;
			
			public const int showSeekBarValue = 2130772077;
			
			public const int showText = 2130772296;
			
			public const int showTitle = 2130772129;
			
			public const int show_timeout = 2130772414;
			
			public const int singleChoiceItemLayout = 2130772127;
			
			public const int snap = 2130772432;
			
			public const int sourceClass = 2130771997;
			
			public const int spanCount = 2130772023;
			
			public const int spinBars = 2130772253;
			
			public const int spinnerDropDownItemStyle = 2130772181;
			
			public const int spinnerStyle = 2130772245;
			
			public const int splitTrack = 2130772295;
			
			public const int srcCompat = 2130772130;
			
			public const int stackFromEnd = 2130772025;
			
			public const int state_above_anchor = 2130772270;
			
			public const int state_collapsed = 2130772320;
			
			public const int state_collapsible = 2130772321;
			
			public const int statusBarBackground = 2130772345;
			
			public const int statusBarScrim = 2130772335;
			
			public const int strokeColor = 2130772433;
			
			public const int strokeWidth = 2130772427;
			
			public const int subMenuArrow = 2130772268;
			
			public const int submitBackground = 2130772285;
			
			public const int subsectionSeparator = 2130772007;
			
			public const int subtitle = 2130772097;
			
			public const int subtitleTextAppearance = 2130772298;
			
			public const int subtitleTextColor = 2130772313;
			
			public const int subtitleTextStyle = 2130772099;
			
			public const int suggestionRowLayout = 2130772283;
			
			public const int summary = 2130772038;
			
			public const int summaryOff = 2130772027;
			
			/// <summary>
			/// summaryOn is 2130772026, entry 58, one below summaryOff at 59, even though the lines
			/// list Off first.
			/// </summary>
			public const int summaryOn = 2130772026;
			
			public const int surface_type = 2130772415;
			
			public const int switchMinWidth = 2130772293;
			
			public const int switchPadding = 2130772294;
			
			public const int switchPreferenceCompatStyle = 2130772072;
			
			public const int switchPreferenceStyle = 2130772071;
			
			public const int switchStyle = 2130772246;
			
			public const int switchTextAppearance = 2130772292;
			
			public const int switchTextOff = 2130772079;
			
			public const int switchTextOn = 2130772078;
			
			public const int tabBackground = 2130772374;
			
			public const int tabContentStart = 2130772373;
			
			public const int tabGravity = 2130772376;
			
			public const int tabIndicatorColor = 2130772371;
			
			public const int tabIndicatorHeight = 2130772372;
			
			public const int tabMaxWidth = 2130772378;
			
			public const int tabMinWidth = 2130772377;
			
			public const int tabMode = 2130772375;
			
			public const int tabPadding = 2130772386;
			
			public const int tabPaddingBottom = 2130772385;
			
			public const int tabPaddingEnd = 2130772384;
			
			public const int tabPaddingStart = 2130772382;
			
			public const int tabPaddingTop = 2130772383;
			
			public const int tabSelectedTextColor = 2130772381;
			
			public const int tabTextAppearance = 2130772379;
			
			public const int tabTextColor = 2130772380;
			
			public const int textAllCaps = 2130772134;
			
			public const int textAppearanceLargePopupMenu = 2130772173;
			
			public const int textAppearanceListItem = 2130772210;
			
			public const int textAppearanceListItemSmall = 2130772211;
			
			public const int textAppearancePopupMenuHeader = 2130772175;
			
			public const int textAppearanceSearchResultSubtitle = 2130772200;
			
			public const int textAppearanceSearchResultTitle = 2130772199;
			
			public const int textAppearanceSmallPopupMenu = 2130772174;
			
			public const int textColorAlertDialogListItem = 2130772230;
			
			public const int textColorError = 2130772354;
			
			public const int textColorSearchUrl = 2130772201;
			
			/// <summary>
			/// theme is 2130772316, entry 348.
			/// </summary>
			public const int theme = 2130772316;
			
			public const int thickness = 2130772259;
			
			public const int thumbTextPadding = 2130772291;
			
			public const int thumbTint = 2130772286;
			
			public const int thumbTintMode = 2130772287;
			
			public const int tickMark = 2130772131;
			
			public const int tickMarkTint = 2130772132;
			
			public const int tickMarkTintMode = 2130772133;
			
			/// <summary>
			/// title is 2130772094, entry 126. subtitle is 129, titleTextStyle 130 and
			/// subtitleTextStyle 131, so title and subtitle ids are close although their lines are
			/// far apart.
			/// </summary>
			public const int title = 2130772094;
			
			public const int titleEnabled = 2130772341;
			
			public const int titleMargin = 2130772299;
			
			public const int titleMarginBottom = 2130772303;
			
			public const int titleMarginEnd = 2130772301;
			
			public const int titleMarginStart = 2130772300;
			
			public const int titleMarginTop = 2130772302;
			
			/// <summary>
			/// titleMargins is entry 336, directly after titleMarginBottom at 335. The titleMargin
			/// run goes 331, Start 332, End 333, Top 334, Bottom 335, Margins 336.
			/// </summary>
			public const int titleMargins = 2130772304;
			
			public const int titlePadding = 2130772445;
			
			public const int titleTextAppearance = 2130772297;
			
			public const int titleTextColor = 2130772312;
			
			public const int titleTextStyle = 2130772098;
			
			public const int toAddressesSection = 2130772001;
			
			public const int toolbarId = 2130772336;
			
			public const int toolbarNavigationButtonStyle = 2130772193;
			
			public const int toolbarStyle = 2130772192;
			
			public const int topPadding = 2130772446;
			
			public const int track = 2130772288;
			
			public const int trackTint = 2130772289;
			
			public const int trackTintMode = 2130772290;
			
			public const int trimmable = 2130771980;
			
			public const int unselectedColor = 2130772428;
			
			public const int useCompatPadding = 2130772359;
			
			public const int use_artwork = 2130772416;
			
			public const int use_controller = 2130772418;
			
			public const int userInputSection = 2130771999;
			
			public const int userInputTag = 2130771998;
			
			public const int userInputValue = 2130772000;
			
			public const int voiceIcon = 2130772281;
			
			/// <summary>
			/// vpiCirclePageIndicatorStyle is 2130772419, entry 451 (0x1C3). The six vpi entries
			/// span 451 to 456, with Title at 454 before Tab at 455.
			/// </summary>
			public const int vpiCirclePageIndicatorStyle = 2130772419;
			
			public const int vpiIconPageIndicatorStyle = 2130772420;
			
			public const int vpiLinePageIndicatorStyle = 2130772421;
			
			public const int vpiTabPageIndicatorStyle = 2130772423;
			
			public const int vpiTitlePageIndicatorStyle = 2130772422;
			
			public const int vpiUnderlinePageIndicatorStyle = 2130772424;
			
			public const int widgetLayout = 2130772041;
			
			public const int windowActionBar = 2130772135;
			
			public const int windowActionBarOverlay = 2130772137;
			
			public const int windowActionModeOverlay = 2130772138;
			
			public const int windowFixedHeightMajor = 2130772142;
			
			public const int windowFixedHeightMinor = 2130772140;
			
			public const int windowFixedWidthMajor = 2130772139;
			
			public const int windowFixedWidthMinor = 2130772141;
			
			public const int windowMinWidthMajor = 2130772143;
			
			public const int windowMinWidthMinor = 2130772144;
			
			public const int windowNoTitle = 2130772136;
			
			/// <summary>
			/// xColor is 0x7F0101FE, entry 510.
			/// </summary>
			public const int xColor = 2130772478;
			
			/// <summary>
			/// yesNoPreferenceStyle is 2130772060, entry 92. It is the last line by name, while the
			/// highest entry in this class, 514, sits much earlier in the list.
			/// </summary>
			public const int yesNoPreferenceStyle = 2130772060;
			
			/// <summary>
			/// The same rule as in Animation applies: const reads are inlined, so this runs only
			/// when a non-const member is touched.
			/// </summary>
			static Attribute()
			{
				// Every field listed in Attribute is const. Reading MvxBind, for example, compiles
				// straight to 2130772402 and does not run this call.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// This private constructor stops instances from being created. Attribute is used only
			/// through its constants, for example as Resource.Attribute.MvxBind.
			/// </summary>
			private Attribute()
			{
			}
		}
		
		public partial class Boolean
		{
			
			/// <summary>
			/// Boolean ids use type byte 0x0E. 2131623936 is 0x7F0E0000. These are ids of bool
			/// resources, not the bool values themselves. The actual true or false value has to be
			/// read from the app's resources using this id.
			/// </summary>
			public const int abc_action_bar_embed_tabs = 2131623936;
			
			/// <summary>
			/// abc_allow_stacked_button_bar is 0x7F0E0001, entry 1. The five abc_ entries take
			/// indexes 0 to 4 in name order.
			/// </summary>
			public const int abc_allow_stacked_button_bar = 2131623937;
			
			public const int abc_config_actionMenuItemAllCaps = 2131623938;
			
			public const int abc_config_closeDialogWhenTouchOutside = 2131623939;
			
			/// <summary>
			/// abc_config_showMenuShortcutsWhenKeyboardPresent is 2131623940, which is 0x7F0E0004,
			/// the last abc_ entry.
			/// </summary>
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131623940;
			
			/// <summary>
			/// bb_bottom_bar_is_tablet_mode is entry 0x0A (0x7F0E000A), the highest in this class,
			/// although by name it appears in the middle. Its id does not follow the order of the
			/// lines.
			/// </summary>
			public const int bb_bottom_bar_is_tablet_mode = 2131623946;
			
			/// <summary>
			/// default_circle_indicator_centered is 0x7F0E0005. The five default_ entries take
			/// indexes 5 to 9 in name order, and bb_bottom_bar_is_tablet_mode comes after them at
			/// 10.
			/// </summary>
			public const int default_circle_indicator_centered = 2131623941;
			
			public const int default_circle_indicator_snap = 2131623942;
			
			public const int default_line_indicator_centered = 2131623943;
			
			public const int default_title_indicator_selected_bold = 2131623944;
			
			/// <summary>
			/// default_underline_indicator_fades is 2131623945, which is 0x7F0E0009, the last
			/// default_ entry.
			/// </summary>
			public const int default_underline_indicator_fades = 2131623945;
			
			/// <summary>
			/// The same rule as in Animation applies: const reads are inlined, so this runs only
			/// when a non-const member is touched.
			/// </summary>
			static Boolean()
			{
				// The eleven Boolean ids, 0x7F0E0000 to 0x7F0E000A, are const, so this call cannot
				// alter them. Code compiled against these values keeps them until it is rebuilt.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor stops anyone creating an instance. The class only holds ids.
			/// </summary>
			private Boolean()
			{
			}
		}
	}
}
