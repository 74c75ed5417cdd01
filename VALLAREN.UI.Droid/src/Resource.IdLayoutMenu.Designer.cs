#pragma warning disable 1591

namespace VALLAREN.UI.Droid {
	
	
	public partial class Resource {
		
		public class Id {
			
			// aapt resource value: 0x7f0c0161
			public const int ItemImageMenu = 2131493217;
			
			// aapt resource value: 0x7f0c0162
			public const int ItemMenuName = 2131493218;
			
			// aapt resource value: 0x7f0c0010
			public const int MvvmCrossTagId = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int MvxBindingTagUnique = 2131492881;
			
			// aapt resource value: 0x7f0c00ed
			public const int LinearLayout01 = 2131493101;
			
			// aapt resource value: 0x7f0c0173
			public const int action0 = 2131493235;
			
			// aapt resource value: 0x7f0c00a7
			public const int action_bar = 2131493031;
			
			// aapt resource value: 0x7f0c0002
			public const int action_bar_activity_content = 2131492866;
			
			// aapt resource value: 0x7f0c00a6
			public const int action_bar_container = 2131493030;
			
			// aapt resource value: 0x7f0c00a2
			public const int action_bar_root = 2131493026;
			
			// aapt resource value: 0x7f0c0003
			public const int action_bar_spinner = 2131492867;
			
			// aapt resource value: 0x7f0c0085
			public const int action_bar_subtitle = 2131492997;
			
			// aapt resource value: 0x7f0c0084
			public const int action_bar_title = 2131492996;
			
			// aapt resource value: 0x7f0c0170
			public const int action_container = 2131493232;
			
			// aapt resource value: 0x7f0c00a8
			public const int action_context_bar = 2131493032;
			
			// aapt resource value: 0x7f0c0177
			public const int action_divider = 2131493239;
			
			// aapt resource value: 0x7f0c0171
			public const int action_image = 2131493233;
			
			// aapt resource value: 0x7f0c0004
			public const int action_menu_divider = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int action_menu_presenter = 2131492869;
			
			// aapt resource value: 0x7f0c00a4
			public const int action_mode_bar = 2131493028;
			
			// aapt resource value: 0x7f0c00a3
			public const int action_mode_bar_stub = 2131493027;
			
			// aapt resource value: 0x7f0c0086
			public const int action_mode_close_button = 2131492998;
			
			// aapt resource value: 0x7f0c0172
			public const int action_text = 2131493234;
			
			// aapt resource value: 0x7f0c0180
			public const int actions = 2131493248;
			
			// aapt resource value: 0x7f0c0087
			public const int activity_chooser_view_content = 2131492999;
			
			// aapt resource value: 0x7f0c00b9
			public const int adContainer = 2131493049;
			
			// aapt resource value: 0x7f0c00d2
			public const int adViewContainer = 2131493074;
			
			// aapt resource value: 0x7f0c0169
			public const int ad_unit = 2131493225;
			
			// aapt resource value: 0x7f0c005b
			public const int @add = 2131492955;
			
			// aapt resource value: 0x7f0c0021
			public const int adjust_height = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int adjust_width = 2131492898;
			
			// aapt resource value: 0x7f0c00c9
			public const int advert_alert_outer_container = 2131493065;
			
			// aapt resource value: 0x7f0c00f3
			public const int advert_container = 2131493107;
			
			// aapt resource value: 0x7f0c018c
			public const int advert_frame_container = 2131493260;
			
			// aapt resource value: 0x7f0c018d
			public const int advert_frame_webView = 2131493261;
			
			// aapt resource value: 0x7f0c00db
			public const int advert_list_item_company = 2131493083;
			
			// aapt resource value: 0x7f0c00e0
			public const int advert_list_item_completed_container = 2131493088;
			
			// aapt resource value: 0x7f0c0138
			public const int advert_list_item_description = 2131493176;
			
			// aapt resource value: 0x7f0c00da
			public const int advert_list_item_element_outer_container = 2131493082;
			
			// aapt resource value: 0x7f0c00dd
			public const int advert_list_item_location = 2131493085;
			
			// aapt resource value: 0x7f0c0137
			public const int advert_list_item_location_city_icon = 2131493175;
			
			// aapt resource value: 0x7f0c013c
			public const int advert_list_item_location_icon = 2131493180;
			
			// aapt resource value: 0x7f0c00dc
			public const int advert_list_item_title = 2131493084;
			
			// aapt resource value: 0x7f0c009b
			public const int alertTitle = 2131493019;
			
			// aapt resource value: 0x7f0c00cc
			public const int alert_description = 2131493068;
			
			// aapt resource value: 0x7f0c00ce
			public const int alert_icon = 2131493070;
			
			// aapt resource value: 0x7f0c00cb
			public const int alert_title = 2131493067;
			
			// aapt resource value: 0x7f0c0079
			public const int all = 2131492985;
			
			// aapt resource value: 0x7f0c0065
			public const int always = 2131492965;
			
			// aapt resource value: 0x7f0c01bf
			public const int appBarLayout = 2131493311;
			
			// aapt resource value: 0x7f0c01de
			public const int appbar = 2131493342;
			
			// aapt resource value: 0x7f0c01e0
			public const int appbar_serp = 2131493344;
			
			// aapt resource value: 0x7f0c00be
			public const int appinstall_app_icon = 2131493054;
			
			// aapt resource value: 0x7f0c00c2
			public const int appinstall_body = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int appinstall_call_to_action = 2131493059;
			
			// aapt resource value: 0x7f0c00c1
			public const int appinstall_headline = 2131493057;
			
			// aapt resource value: 0x7f0c00c6
			public const int appinstall_price = 2131493062;
			
			// aapt resource value: 0x7f0c00c7
			public const int appinstall_stars = 2131493063;
			
			// aapt resource value: 0x7f0c0027
			public const int auto = 2131492903;
			
			// aapt resource value: 0x7f0c004d
			public const int automatic = 2131492941;
			
			// aapt resource value: 0x7f0c01b4
			public const int babyContainer = 2131493300;
			
			// aapt resource value: 0x7f0c0106
			public const int back_button_id = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int backgroundImageView = 2131493127;
			
			// aapt resource value: 0x7f0c00bc
			public const int badge = 2131493052;
			
			// aapt resource value: 0x7f0c0139
			public const int badge_image = 2131493177;
			
			// aapt resource value: 0x7f0c018e
			public const int base_container = 2131493262;
			
			// aapt resource value: 0x7f0c01cf
			public const int basesign_layout = 2131493327;
			
			// aapt resource value: 0x7f0c00fe
			public const int bb_bottom_bar_background_overlay = 2131493118;
			
			// aapt resource value: 0x7f0c00fd
			public const int bb_bottom_bar_background_view = 2131493117;
			
			// aapt resource value: 0x7f0c0101
			public const int bb_bottom_bar_icon = 2131493121;
			
			// aapt resource value: 0x7f0c00ff
			public const int bb_bottom_bar_item_container = 2131493119;
			
			// aapt resource value: 0x7f0c00fb
			public const int bb_bottom_bar_outer_container = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int bb_bottom_bar_shadow = 2131493116;
			
			// aapt resource value: 0x7f0c0102
			public const int bb_bottom_bar_title = 2131493122;
			
			// aapt resource value: 0x7f0c0100
			public const int bb_tablet_right_border = 2131493120;
			
			// aapt resource value: 0x7f0c00fa
			public const int bb_user_content_container = 2131493114;
			
			// aapt resource value: 0x7f0c0062
			public const int beginning = 2131492962;
			
			// aapt resource value: 0x7f0c0047
			public const int bottom = 2131492935;
			
			// aapt resource value: 0x7f0c01d5
			public const int bottom_container = 2131493333;
			
			// aapt resource value: 0x7f0c0045
			public const int box_count = 2131492933;
			
			// aapt resource value: 0x7f0c00d0
			public const int btnLL = 2131493072;
			
			// aapt resource value: 0x7f0c0046
			public const int button = 2131492934;
			
			// aapt resource value: 0x7f0c018a
			public const int buttonContainer = 2131493258;
			
			// aapt resource value: 0x7f0c008e
			public const int buttonPanel = 2131493006;
			
			// aapt resource value: 0x7f0c0123
			public const int buttonShowDropDown = 2131493155;
			
			// aapt resource value: 0x7f0c0128
			public const int cancel = 2131493160;
			
			// aapt resource value: 0x7f0c0174
			public const int cancel_action = 2131493236;
			
			// aapt resource value: 0x7f0c0110
			public const int cancel_button = 2131493136;
			
			// aapt resource value: 0x7f0c01b0
			public const int cardview = 2131493296;
			
			// aapt resource value: 0x7f0c004a
			public const int center = 2131492938;
			
			// aapt resource value: 0x7f0c006f
			public const int center_horizontal = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int center_vertical = 2131492976;
			
			// aapt resource value: 0x7f0c01d7
			public const int changeCountryButton = 2131493335;
			
			// aapt resource value: 0x7f0c009e
			public const int checkbox = 2131493022;
			
			// aapt resource value: 0x7f0c00bd
			public const int choice = 2131493053;
			
			// aapt resource value: 0x7f0c01c8
			public const int chooseEmail = 2131493320;
			
			// aapt resource value: 0x7f0c01c7
			public const int choosePasswordDescr = 2131493319;
			
			// aapt resource value: 0x7f0c0103
			public const int choose_layout = 2131493123;
			
			// aapt resource value: 0x7f0c010b
			public const int choosebutton = 2131493131;
			
			// aapt resource value: 0x7f0c017c
			public const int chronometer = 2131493244;
			
			// aapt resource value: 0x7f0c0075
			public const int clip_horizontal = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int clip_vertical = 2131492982;
			
			// aapt resource value: 0x7f0c00ca
			public const int close = 2131493066;
			
			// aapt resource value: 0x7f0c00d7
			public const int close_button = 2131493079;
			
			// aapt resource value: 0x7f0c00d8
			public const int close_welcome = 2131493080;
			
			// aapt resource value: 0x7f0c0066
			public const int collapseActionView = 2131492966;
			
			// aapt resource value: 0x7f0c01c0
			public const int collapsing_toolbar = 2131493312;
			
			// aapt resource value: 0x7f0c0114
			public const int com_facebook_body_frame = 2131493140;
			
			// aapt resource value: 0x7f0c0116
			public const int com_facebook_button_xout = 2131493142;
			
			// aapt resource value: 0x7f0c010f
			public const int com_facebook_device_auth_instructions = 2131493135;
			
			// aapt resource value: 0x7f0c010c
			public const int com_facebook_fragment_container = 2131493132;
			
			// aapt resource value: 0x7f0c0111
			public const int com_facebook_login_activity_progress_bar = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int com_facebook_smart_instructions_0 = 2131493138;
			
			// aapt resource value: 0x7f0c0113
			public const int com_facebook_smart_instructions_or = 2131493139;
			
			// aapt resource value: 0x7f0c0118
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131493144;
			
			// aapt resource value: 0x7f0c0117
			public const int com_facebook_tooltip_bubble_view_text_body = 2131493143;
			
			// aapt resource value: 0x7f0c0115
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131493141;
			
			// aapt resource value: 0x7f0c0136
			public const int company_container = 2131493174;
			
			// aapt resource value: 0x7f0c010d
			public const int confirmation_code = 2131493133;
			
			// aapt resource value: 0x7f0c015d
			public const int cont = 2131493213;
			
			// aapt resource value: 0x7f0c0034
			public const int contact = 2131492916;
			
			// aapt resource value: 0x7f0c00bf
			public const int container = 2131493055;
			
			// aapt resource value: 0x7f0c0190
			public const int container1 = 2131493264;
			
			// aapt resource value: 0x7f0c0193
			public const int container2 = 2131493267;
			
			// aapt resource value: 0x7f0c0196
			public const int container3 = 2131493270;
			
			// aapt resource value: 0x7f0c0199
			public const int container4 = 2131493273;
			
			// aapt resource value: 0x7f0c013a
			public const int container_bottom = 2131493178;
			
			// aapt resource value: 0x7f0c013b
			public const int container_company = 2131493179;
			
			// aapt resource value: 0x7f0c01bd
			public const int container_list = 2131493309;
			
			// aapt resource value: 0x7f0c0091
			public const int contentPanel = 2131493009;
			
			// aapt resource value: 0x7f0c00c8
			public const int content_frame = 2131493064;
			
			// aapt resource value: 0x7f0c01ed
			public const int country = 2131493357;
			
			// aapt resource value: 0x7f0c0125
			public const int countryName = 2131493157;
			
			// aapt resource value: 0x7f0c01d6
			public const int country_button = 2131493334;
			
			// aapt resource value: 0x7f0c0127
			public const int country_button_id = 2131493159;
			
			// aapt resource value: 0x7f0c00d6
			public const int course_description = 2131493078;
			
			// aapt resource value: 0x7f0c00d4
			public const int course_offered = 2131493076;
			
			// aapt resource value: 0x7f0c00d3
			public const int course_outer_container = 2131493075;
			
			// aapt resource value: 0x7f0c00d5
			public const int course_title = 2131493077;
			
			// aapt resource value: 0x7f0c0000
			public const int crash_reporting_present = 2131492864;
			
			// aapt resource value: 0x7f0c0185
			public const int cta1 = 2131493253;
			
			// aapt resource value: 0x7f0c0098
			public const int custom = 2131493016;
			
			// aapt resource value: 0x7f0c0097
			public const int customPanel = 2131493015;
			
			// aapt resource value: 0x7f0c0028
			public const int dark = 2131492904;
			
			// aapt resource value: 0x7f0c0037
			public const int date = 2131492919;
			
			// aapt resource value: 0x7f0c00a5
			public const int decor_content_parent = 2131493029;
			
			// aapt resource value: 0x7f0c008a
			public const int default_activity_button = 2131493002;
			
			// aapt resource value: 0x7f0c013d
			public const int delete_button = 2131493181;
			
			// aapt resource value: 0x7f0c003c
			public const int demote_common_words = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int demote_rfc822_hostnames = 2131492925;
			
			// aapt resource value: 0x7f0c00e7
			public const int descr = 2131493095;
			
			// aapt resource value: 0x7f0c00cf
			public const int descr_container = 2131493071;
			
			// aapt resource value: 0x7f0c0157
			public const int description = 2131493207;
			
			// aapt resource value: 0x7f0c012d
			public const int design_bottom_sheet = 2131493165;
			
			// aapt resource value: 0x7f0c0134
			public const int design_menu_item_action_area = 2131493172;
			
			// aapt resource value: 0x7f0c0133
			public const int design_menu_item_action_area_stub = 2131493171;
			
			// aapt resource value: 0x7f0c0132
			public const int design_menu_item_text = 2131493170;
			
			// aapt resource value: 0x7f0c0131
			public const int design_navigation_view = 2131493169;
			
			// aapt resource value: 0x7f0c0055
			public const int disableHome = 2131492949;
			
			// aapt resource value: 0x7f0c004e
			public const int display_always = 2131492942;
			
			// aapt resource value: 0x7f0c01d0
			public const int down_arrow = 2131493328;
			
			// aapt resource value: 0x7f0c00e5
			public const int down_arrow_left = 2131493093;
			
			// aapt resource value: 0x7f0c00e6
			public const int down_arrow_right = 2131493094;
			
			// aapt resource value: 0x7f0c00a9
			public const int edit_query = 2131493033;
			
			// aapt resource value: 0x7f0c0035
			public const int email = 2131492917;
			
			// aapt resource value: 0x7f0c0158
			public const int email_signup = 2131493208;
			
			// aapt resource value: 0x7f0c0144
			public const int emptyMessage = 2131493188;
			
			// aapt resource value: 0x7f0c0143
			public const int emptyTitle = 2131493187;
			
			// aapt resource value: 0x7f0c0063
			public const int end = 2131492963;
			
			// aapt resource value: 0x7f0c0184
			public const int end_padder = 2131493252;
			
			// aapt resource value: 0x7f0c006a
			public const int enterAlways = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int enterAlwaysCollapsed = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int exitUntilCollapsed = 2131492972;
			
			// aapt resource value: 0x7f0c01e5
			public const int exit_button = 2131493349;
			
			// aapt resource value: 0x7f0c01c6
			public const int exit_button_id = 2131493318;
			
			// aapt resource value: 0x7f0c01c5
			public const int exit_button_layout = 2131493317;
			
			// aapt resource value: 0x7f0c0012
			public const int exo_artwork = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int exo_content_frame = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int exo_controller_placeholder = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int exo_duration = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int exo_ffwd = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int exo_next = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int exo_overlay = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int exo_pause = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int exo_play = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int exo_position = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int exo_prev = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int exo_progress = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int exo_rew = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int exo_shutter = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int exo_subtitles = 2131492896;
			
			// aapt resource value: 0x7f0c0088
			public const int expand_activities_button = 2131493000;
			
			// aapt resource value: 0x7f0c009d
			public const int expanded_menu = 2131493021;
			
			// aapt resource value: 0x7f0c00ee
			public const int facebook_icon = 2131493102;
			
			// aapt resource value: 0x7f0c01e8
			public const int favourite = 2131493352;
			
			// aapt resource value: 0x7f0c0145
			public const int favourite_advert_container = 2131493189;
			
			// aapt resource value: 0x7f0c01ef
			public const int favourite_button = 2131493359;
			
			// aapt resource value: 0x7f0c013e
			public const int favourite_layout = 2131493182;
			
			// aapt resource value: 0x7f0c0077
			public const int fill = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int fill_horizontal = 2131492984;
			
			// aapt resource value: 0x7f0c0071
			public const int fill_vertical = 2131492977;
			
			// aapt resource value: 0x7f0c0146
			public const int filterContainer = 2131493190;
			
			// aapt resource value: 0x7f0c0155
			public const int filter_button = 2131493205;
			
			// aapt resource value: 0x7f0c007d
			public const int fit = 2131492989;
			
			// aapt resource value: 0x7f0c007b
			public const int @fixed = 2131492987;
			
			// aapt resource value: 0x7f0c007e
			public const int fixed_height = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int fixed_width = 2131492991;
			
			// aapt resource value: 0x7f0c0124
			public const int flag = 2131493156;
			
			// aapt resource value: 0x7f0c0120
			public const int flagContainer = 2131493152;
			
			// aapt resource value: 0x7f0c0121
			public const int flagImage = 2131493153;
			
			// aapt resource value: 0x7f0c0122
			public const int flagLabel = 2131493154;
			
			// aapt resource value: 0x7f0c0156
			public const int forgotten_layout = 2131493206;
			
			// aapt resource value: 0x7f0c00f1
			public const int frame_container = 2131493105;
			
			// aapt resource value: 0x7f0c00ef
			public const int google_icon = 2131493103;
			
			// aapt resource value: 0x7f0c015b
			public const int headerFavourite = 2131493211;
			
			// aapt resource value: 0x7f0c015a
			public const int header_image = 2131493210;
			
			// aapt resource value: 0x7f0c01be
			public const int header_text = 2131493310;
			
			// aapt resource value: 0x7f0c00de
			public const int heart = 2131493086;
			
			// aapt resource value: 0x7f0c0006
			public const int home = 2131492870;
			
			// aapt resource value: 0x7f0c0056
			public const int homeAsUp = 2131492950;
			
			// aapt resource value: 0x7f0c0160
			public const int homeCoordinatorLayout = 2131493216;
			
			// aapt resource value: 0x7f0c0038
			public const int html = 2131492920;
			
			// aapt resource value: 0x7f0c008c
			public const int icon = 2131493004;
			
			// aapt resource value: 0x7f0c019c
			public const int icon_frame = 2131493276;
			
			// aapt resource value: 0x7f0c0181
			public const int icon_group = 2131493249;
			
			// aapt resource value: 0x7f0c0024
			public const int icon_only = 2131492900;
			
			// aapt resource value: 0x7f0c002a
			public const int icon_uri = 2131492906;
			
			// aapt resource value: 0x7f0c0067
			public const int ifRoom = 2131492967;
			
			// aapt resource value: 0x7f0c0089
			public const int image = 2131493001;
			
			// aapt resource value: 0x7f0c00e1
			public const int img = 2131493089;
			
			// aapt resource value: 0x7f0c0191
			public const int img_check1 = 2131493265;
			
			// aapt resource value: 0x7f0c0194
			public const int img_check2 = 2131493268;
			
			// aapt resource value: 0x7f0c0197
			public const int img_check3 = 2131493271;
			
			// aapt resource value: 0x7f0c019a
			public const int img_check4 = 2131493274;
			
			// aapt resource value: 0x7f0c00bb
			public const int imgs_top = 2131493051;
			
			// aapt resource value: 0x7f0c003e
			public const int index_entity_types = 2131492926;
			
			// aapt resource value: 0x7f0c017d
			public const int info = 2131493245;
			
			// aapt resource value: 0x7f0c0048
			public const int inline = 2131492936;
			
			// aapt resource value: 0x7f0c01cc
			public const int input_password = 2131493324;
			
			// aapt resource value: 0x7f0c01cb
			public const int input_signin = 2131493323;
			
			// aapt resource value: 0x7f0c01d9
			public const int input_signup = 2131493337;
			
			// aapt resource value: 0x7f0c0036
			public const int instant_message = 2131492918;
			
			// aapt resource value: 0x7f0c002b
			public const int intent_action = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int intent_activity = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int intent_data = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int intent_data_id = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int intent_extra_data = 2131492911;
			
			// aapt resource value: 0x7f0c00df
			public const int invisible_checkbox = 2131493087;
			
			// aapt resource value: 0x7f0c01ba
			public const int item_button = 2131493306;
			
			// aapt resource value: 0x7f0c0001
			public const int item_touch_helper_previous_elevation = 2131492865;
			
			// aapt resource value: 0x7f0c0153
			public const int km = 2131493203;
			
			// aapt resource value: 0x7f0c0050
			public const int large = 2131492944;
			
			// aapt resource value: 0x7f0c012b
			public const int largeLabel = 2131493163;
			
			// aapt resource value: 0x7f0c0030
			public const int large_icon_uri = 2131492912;
			
			// aapt resource value: 0x7f0c004b
			public const int left = 2131492939;
			
			// aapt resource value: 0x7f0c00eb
			public const int left_line = 2131493099;
			
			// aapt resource value: 0x7f0c0029
			public const int light = 2131492905;
			
			// aapt resource value: 0x7f0c0150
			public const int line = 2131493200;
			
			// aapt resource value: 0x7f0c0182
			public const int line1 = 2131493250;
			
			// aapt resource value: 0x7f0c0183
			public const int line3 = 2131493251;
			
			// aapt resource value: 0x7f0c01d1
			public const int linkedin_icon = 2131493329;
			
			// aapt resource value: 0x7f0c019e
			public const int list = 2131493278;
			
			// aapt resource value: 0x7f0c0053
			public const int listMode = 2131492947;
			
			// aapt resource value: 0x7f0c00f2
			public const int list_container = 2131493106;
			
			// aapt resource value: 0x7f0c008b
			public const int list_item = 2131493003;
			
			// aapt resource value: 0x7f0c0165
			public const int loadingImage = 2131493221;
			
			// aapt resource value: 0x7f0c0163
			public const int loadingProgressBar = 2131493219;
			
			// aapt resource value: 0x7f0c0166
			public const int loadingProgressWheel = 2131493222;
			
			// aapt resource value: 0x7f0c00f6
			public const int location_searches_view = 2131493110;
			
			// aapt resource value: 0x7f0c01a4
			public const int logged = 2131493284;
			
			// aapt resource value: 0x7f0c00d1
			public const int login = 2131493073;
			
			// aapt resource value: 0x7f0c00b6
			public const int logo = 2131493046;
			
			// aapt resource value: 0x7f0c011d
			public const int logo_result = 2131493149;
			
			// aapt resource value: 0x7f0c01db
			public const int logo_terms = 2131493339;
			
			// aapt resource value: 0x7f0c01e4
			public const int masked = 2131493348;
			
			// aapt resource value: 0x7f0c003f
			public const int match_global_nicknames = 2131492927;
			
			// aapt resource value: 0x7f0c0176
			public const int media_actions = 2131493238;
			
			// aapt resource value: 0x7f0c01ac
			public const int menu_container = 2131493292;
			
			// aapt resource value: 0x7f0c01eb
			public const int menu_delete = 2131493355;
			
			// aapt resource value: 0x7f0c0167
			public const int messenger_send_button = 2131493223;
			
			// aapt resource value: 0x7f0c0064
			public const int middle = 2131492964;
			
			// aapt resource value: 0x7f0c007a
			public const int mini = 2131492986;
			
			// aapt resource value: 0x7f0c00e4
			public const int modifyFilterButton = 2131493092;
			
			// aapt resource value: 0x7f0c005c
			public const int multiply = 2131492956;
			
			// aapt resource value: 0x7f0c015c
			public const int myCoordinator = 2131493212;
			
			// aapt resource value: 0x7f0c0149
			public const int myradiogroup = 2131493193;
			
			// aapt resource value: 0x7f0c00ba
			public const int nativeContentAd = 2131493050;
			
			// aapt resource value: 0x7f0c00c4
			public const int nativeInstallAd = 2131493060;
			
			// aapt resource value: 0x7f0c016c
			public const int native_ad_body = 2131493228;
			
			// aapt resource value: 0x7f0c016f
			public const int native_ad_call_to_action = 2131493231;
			
			// aapt resource value: 0x7f0c0168
			public const int native_ad_container = 2131493224;
			
			// aapt resource value: 0x7f0c016a
			public const int native_ad_icon = 2131493226;
			
			// aapt resource value: 0x7f0c016d
			public const int native_ad_media = 2131493229;
			
			// aapt resource value: 0x7f0c016e
			public const int native_ad_social_context = 2131493230;
			
			// aapt resource value: 0x7f0c016b
			public const int native_ad_title = 2131493227;
			
			// aapt resource value: 0x7f0c0130
			public const int navigation_header_container = 2131493168;
			
			// aapt resource value: 0x7f0c0068
			public const int never = 2131492968;
			
			// aapt resource value: 0x7f0c004f
			public const int never_display = 2131492943;
			
			// aapt resource value: 0x7f0c0140
			public const int noconnection_icon = 2131493184;
			
			// aapt resource value: 0x7f0c013f
			public const int noconnection_layout = 2131493183;
			
			// aapt resource value: 0x7f0c0141
			public const int noconnection_message = 2131493185;
			
			// aapt resource value: 0x7f0c0023
			public const int none = 2131492899;
			
			// aapt resource value: 0x7f0c0051
			public const int normal = 2131492945;
			
			// aapt resource value: 0x7f0c01a8
			public const int notVerify = 2131493288;
			
			// aapt resource value: 0x7f0c017f
			public const int notification_background = 2131493247;
			
			// aapt resource value: 0x7f0c0179
			public const int notification_main_column = 2131493241;
			
			// aapt resource value: 0x7f0c0178
			public const int notification_main_column_container = 2131493240;
			
			// aapt resource value: 0x7f0c01a6
			public const int notlogged = 2131493286;
			
			// aapt resource value: 0x7f0c0129
			public const int ok = 2131493161;
			
			// aapt resource value: 0x7f0c0040
			public const int omnibox_title_section = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int omnibox_url_section = 2131492929;
			
			// aapt resource value: 0x7f0c0105
			public const int onboardinImage = 2131493125;
			
			// aapt resource value: 0x7f0c011b
			public const int onboardingImage = 2131493147;
			
			// aapt resource value: 0x7f0c01a1
			public const int onboardingTitle = 2131493281;
			
			// aapt resource value: 0x7f0c00f4
			public const int opacity_container = 2131493108;
			
			// aapt resource value: 0x7f0c00d9
			public const int openEmail = 2131493081;
			
			// aapt resource value: 0x7f0c0042
			public const int open_graph = 2131492930;
			
			// aapt resource value: 0x7f0c00ea
			public const int @or = 2131493098;
			
			// aapt resource value: 0x7f0c00e9
			public const int or_container = 2131493097;
			
			// aapt resource value: 0x7f0c0043
			public const int page = 2131492931;
			
			// aapt resource value: 0x7f0c015e
			public const int pager = 2131493214;
			
			// aapt resource value: 0x7f0c0073
			public const int parallax = 2131492979;
			
			// aapt resource value: 0x7f0c0090
			public const int parentPanel = 2131493008;
			
			// aapt resource value: 0x7f0c011e
			public const int pass_text_input = 2131493150;
			
			// aapt resource value: 0x7f0c01cd
			public const int password = 2131493325;
			
			// aapt resource value: 0x7f0c01c9
			public const int password_container = 2131493321;
			
			// aapt resource value: 0x7f0c01ce
			public const int password_lost_signin = 2131493326;
			
			// aapt resource value: 0x7f0c010a
			public const int password_signup = 2131493130;
			
			// aapt resource value: 0x7f0c0109
			public const int password_text_input = 2131493129;
			
			// aapt resource value: 0x7f0c011f
			public const int password_welcome = 2131493151;
			
			// aapt resource value: 0x7f0c0074
			public const int pin = 2131492980;
			
			// aapt resource value: 0x7f0c01a3
			public const int placeholder = 2131493283;
			
			// aapt resource value: 0x7f0c0039
			public const int plain = 2131492921;
			
			// aapt resource value: 0x7f0c01e9
			public const int profile = 2131493353;
			
			// aapt resource value: 0x7f0c01a9
			public const int profile_hot = 2131493289;
			
			// aapt resource value: 0x7f0c01a2
			public const int profile_layout = 2131493282;
			
			// aapt resource value: 0x7f0c01ad
			public const int progressBar = 2131493293;
			
			// aapt resource value: 0x7f0c010e
			public const int progress_bar = 2131493134;
			
			// aapt resource value: 0x7f0c0007
			public const int progress_circular = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int progress_horizontal = 2131492872;
			
			// aapt resource value: 0x7f0c00a0
			public const int radio = 2131493024;
			
			// aapt resource value: 0x7f0c0148
			public const int radioTitle = 2131493192;
			
			// aapt resource value: 0x7f0c0147
			public const int radio_container = 2131493191;
			
			// aapt resource value: 0x7f0c014b
			public const int radio_date = 2131493195;
			
			// aapt resource value: 0x7f0c014a
			public const int radio_relevance = 2131493194;
			
			// aapt resource value: 0x7f0c0152
			public const int radiusTitle = 2131493202;
			
			// aapt resource value: 0x7f0c00c5
			public const int rating_container = 2131493061;
			
			// aapt resource value: 0x7f0c01b3
			public const int recent_layout = 2131493299;
			
			// aapt resource value: 0x7f0c01e7
			public const int recent_search = 2131493351;
			
			// aapt resource value: 0x7f0c01b5
			public const int recent_searches_container = 2131493301;
			
			// aapt resource value: 0x7f0c01c3
			public const int recent_searches_include = 2131493315;
			
			// aapt resource value: 0x7f0c01ae
			public const int recent_searches_main_container_home = 2131493294;
			
			// aapt resource value: 0x7f0c00f5
			public const int recent_searches_view = 2131493109;
			
			// aapt resource value: 0x7f0c0159
			public const int relativeLayout1 = 2131493209;
			
			// aapt resource value: 0x7f0c01b6
			public const int remote_container = 2131493302;
			
			// aapt resource value: 0x7f0c01b7
			public const int remote_item_company = 2131493303;
			
			// aapt resource value: 0x7f0c01b9
			public const int remote_item_location = 2131493305;
			
			// aapt resource value: 0x7f0c01b8
			public const int remote_item_title = 2131493304;
			
			// aapt resource value: 0x7f0c00e3
			public const int removeFilterButton = 2131493091;
			
			// aapt resource value: 0x7f0c01ab
			public const int resendEmail = 2131493291;
			
			// aapt resource value: 0x7f0c003a
			public const int rfc822 = 2131492922;
			
			// aapt resource value: 0x7f0c004c
			public const int right = 2131492940;
			
			// aapt resource value: 0x7f0c017e
			public const int right_icon = 2131493246;
			
			// aapt resource value: 0x7f0c00ec
			public const int right_line = 2131493100;
			
			// aapt resource value: 0x7f0c017a
			public const int right_side = 2131493242;
			
			// aapt resource value: 0x7f0c005d
			public const int screen = 2131492957;
			
			// aapt resource value: 0x7f0c006d
			public const int scroll = 2131492973;
			
			// aapt resource value: 0x7f0c0096
			public const int scrollIndicatorDown = 2131493014;
			
			// aapt resource value: 0x7f0c0092
			public const int scrollIndicatorUp = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int scrollView = 2131493011;
			
			// aapt resource value: 0x7f0c0119
			public const int scrollView1 = 2131493145;
			
			// aapt resource value: 0x7f0c007c
			public const int scrollable = 2131492988;
			
			// aapt resource value: 0x7f0c01e6
			public const int search = 2131493350;
			
			// aapt resource value: 0x7f0c015f
			public const int search_ad = 2131493215;
			
			// aapt resource value: 0x7f0c00ab
			public const int search_badge = 2131493035;
			
			// aapt resource value: 0x7f0c00aa
			public const int search_bar = 2131493034;
			
			// aapt resource value: 0x7f0c00ac
			public const int search_button = 2131493036;
			
			// aapt resource value: 0x7f0c00b1
			public const int search_close_btn = 2131493041;
			
			// aapt resource value: 0x7f0c00ad
			public const int search_edit_frame = 2131493037;
			
			// aapt resource value: 0x7f0c00b3
			public const int search_go_btn = 2131493043;
			
			// aapt resource value: 0x7f0c00ae
			public const int search_mag_icon = 2131493038;
			
			// aapt resource value: 0x7f0c01ec
			public const int search_menu = 2131493356;
			
			// aapt resource value: 0x7f0c00af
			public const int search_plate = 2131493039;
			
			// aapt resource value: 0x7f0c00b0
			public const int search_src_text = 2131493040;
			
			// aapt resource value: 0x7f0c00b4
			public const int search_voice_btn = 2131493044;
			
			// aapt resource value: 0x7f0c0151
			public const int seek_container = 2131493201;
			
			// aapt resource value: 0x7f0c0154
			public const int seekbar = 2131493204;
			
			// aapt resource value: 0x7f0c019f
			public const int seekbar_value = 2131493279;
			
			// aapt resource value: 0x7f0c00b5
			public const int select_dialog_listview = 2131493045;
			
			// aapt resource value: 0x7f0c01b2
			public const int selectedImage = 2131493298;
			
			// aapt resource value: 0x7f0c01b1
			public const int separator = 2131493297;
			
			// aapt resource value: 0x7f0c01c4
			public const int setpassword_layout = 2131493316;
			
			// aapt resource value: 0x7f0c0187
			public const int shadow = 2131493255;
			
			// aapt resource value: 0x7f0c01ee
			public const int share_button = 2131493358;
			
			// aapt resource value: 0x7f0c009f
			public const int shortcut = 2131493023;
			
			// aapt resource value: 0x7f0c0057
			public const int showCustom = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int showHome = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int showTitle = 2131492953;
			
			// aapt resource value: 0x7f0c018b
			public const int signin_button = 2131493259;
			
			// aapt resource value: 0x7f0c01ca
			public const int signin_container = 2131493322;
			
			// aapt resource value: 0x7f0c00e8
			public const int signup = 2131493096;
			
			// aapt resource value: 0x7f0c01d4
			public const int signupAlready = 2131493332;
			
			// aapt resource value: 0x7f0c01a7
			public const int signup_button = 2131493287;
			
			// aapt resource value: 0x7f0c01d8
			public const int signup_container = 2131493336;
			
			// aapt resource value: 0x7f0c0189
			public const int skip = 2131493257;
			
			// aapt resource value: 0x7f0c0188
			public const int skipContainer = 2131493256;
			
			// aapt resource value: 0x7f0c01ea
			public const int skip_menu = 2131493354;
			
			// aapt resource value: 0x7f0c0052
			public const int small = 2131492946;
			
			// aapt resource value: 0x7f0c012a
			public const int smallLabel = 2131493162;
			
			// aapt resource value: 0x7f0c012f
			public const int snackbar_action = 2131493167;
			
			// aapt resource value: 0x7f0c012e
			public const int snackbar_text = 2131493166;
			
			// aapt resource value: 0x7f0c006e
			public const int snap = 2131492974;
			
			// aapt resource value: 0x7f0c008f
			public const int spacer = 2131493007;
			
			// aapt resource value: 0x7f0c019d
			public const int spinner = 2131493277;
			
			// aapt resource value: 0x7f0c0009
			public const int split_action_bar = 2131492873;
			
			// aapt resource value: 0x7f0c005e
			public const int src_atop = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int src_in = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int src_over = 2131492960;
			
			// aapt resource value: 0x7f0c0025
			public const int standard = 2131492901;
			
			// aapt resource value: 0x7f0c0142
			public const int starContainer = 2131493186;
			
			// aapt resource value: 0x7f0c0072
			public const int start = 2131492978;
			
			// aapt resource value: 0x7f0c01bc
			public const int statement_location = 2131493308;
			
			// aapt resource value: 0x7f0c01af
			public const int statement_title = 2131493295;
			
			// aapt resource value: 0x7f0c01bb
			public const int statement_where = 2131493307;
			
			// aapt resource value: 0x7f0c0175
			public const int status_bar_latest_event_content = 2131493237;
			
			// aapt resource value: 0x7f0c00a1
			public const int submenuarrow = 2131493025;
			
			// aapt resource value: 0x7f0c00b2
			public const int submit_area = 2131493042;
			
			// aapt resource value: 0x7f0c0080
			public const int surface_view = 2131492992;
			
			// aapt resource value: 0x7f0c014e
			public const int switchLabel = 2131493198;
			
			// aapt resource value: 0x7f0c014d
			public const int switchTitle = 2131493197;
			
			// aapt resource value: 0x7f0c01a0
			public const int switchWidget = 2131493280;
			
			// aapt resource value: 0x7f0c014f
			public const int switch_compat = 2131493199;
			
			// aapt resource value: 0x7f0c014c
			public const int switch_container = 2131493196;
			
			// aapt resource value: 0x7f0c0054
			public const int tabMode = 2131492948;
			
			// aapt resource value: 0x7f0c01d2
			public const int tabs = 2131493330;
			
			// aapt resource value: 0x7f0c0186
			public const int takeiteasy = 2131493254;
			
			// aapt resource value: 0x7f0c01da
			public const int terms_layout = 2131493338;
			
			// aapt resource value: 0x7f0c01dd
			public const int terms_text = 2131493341;
			
			// aapt resource value: 0x7f0c00e2
			public const int text = 2131493090;
			
			// aapt resource value: 0x7f0c0031
			public const int text1 = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int text2 = 2131492914;
			
			// aapt resource value: 0x7f0c0095
			public const int textSpacerNoButtons = 2131493013;
			
			// aapt resource value: 0x7f0c0094
			public const int textSpacerNoTitle = 2131493012;
			
			// aapt resource value: 0x7f0c0164
			public const int textViewStatus = 2131493220;
			
			// aapt resource value: 0x7f0c0192
			public const int text_1 = 2131493266;
			
			// aapt resource value: 0x7f0c0195
			public const int text_2 = 2131493269;
			
			// aapt resource value: 0x7f0c0198
			public const int text_3 = 2131493272;
			
			// aapt resource value: 0x7f0c019b
			public const int text_4 = 2131493275;
			
			// aapt resource value: 0x7f0c0135
			public const int text_input_password_toggle = 2131493173;
			
			// aapt resource value: 0x7f0c000d
			public const int textinput_counter = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int textinput_error = 2131492878;
			
			// aapt resource value: 0x7f0c0081
			public const int texture_view = 2131492993;
			
			// aapt resource value: 0x7f0c0033
			public const int thing_proto = 2131492915;
			
			// aapt resource value: 0x7f0c017b
			public const int time = 2131493243;
			
			// aapt resource value: 0x7f0c008d
			public const int title = 2131493005;
			
			// aapt resource value: 0x7f0c009c
			public const int titleDividerNoCustom = 2131493020;
			
			// aapt resource value: 0x7f0c00cd
			public const int title_container = 2131493069;
			
			// aapt resource value: 0x7f0c009a
			public const int title_template = 2131493018;
			
			// aapt resource value: 0x7f0c01df
			public const int toolbar = 2131493343;
			
			// aapt resource value: 0x7f0c01e1
			public const int toolbar_container = 2131493345;
			
			// aapt resource value: 0x7f0c01c1
			public const int toolbar_parallax = 2131493313;
			
			// aapt resource value: 0x7f0c01e2
			public const int toolbar_serp = 2131493346;
			
			// aapt resource value: 0x7f0c0049
			public const int top = 2131492937;
			
			// aapt resource value: 0x7f0c018f
			public const int topContainer = 2131493263;
			
			// aapt resource value: 0x7f0c0104
			public const int topLayout = 2131493124;
			
			// aapt resource value: 0x7f0c0099
			public const int topPanel = 2131493017;
			
			// aapt resource value: 0x7f0c012c
			public const int touch_outside = 2131493164;
			
			// aapt resource value: 0x7f0c000b
			public const int transition_current_scene = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int transition_scene_layoutid_cache = 2131492876;
			
			// aapt resource value: 0x7f0c0082
			public const int triangle = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int underline = 2131492995;
			
			// aapt resource value: 0x7f0c0044
			public const int unknown = 2131492932;
			
			// aapt resource value: 0x7f0c000a
			public const int up = 2131492874;
			
			// aapt resource value: 0x7f0c003b
			public const int url = 2131492923;
			
			// aapt resource value: 0x7f0c005a
			public const int useLogo = 2131492954;
			
			// aapt resource value: 0x7f0c01a5
			public const int username = 2131493285;
			
			// aapt resource value: 0x7f0c01aa
			public const int verifyAccount = 2131493290;
			
			// aapt resource value: 0x7f0c01dc
			public const int versionText = 2131493340;
			
			// aapt resource value: 0x7f0c011c
			public const int viewBottom = 2131493148;
			
			// aapt resource value: 0x7f0c0108
			public const int viewCenter = 2131493128;
			
			// aapt resource value: 0x7f0c011a
			public const int viewTop = 2131493146;
			
			// aapt resource value: 0x7f0c000f
			public const int view_offset_helper = 2131492879;
			
			// aapt resource value: 0x7f0c01d3
			public const int viewpager = 2131493331;
			
			// aapt resource value: 0x7f0c01e3
			public const int visible = 2131493347;
			
			// aapt resource value: 0x7f0c00c0
			public const int website = 2131493056;
			
			// aapt resource value: 0x7f0c00f9
			public const int welcome_description = 2131493113;
			
			// aapt resource value: 0x7f0c00f7
			public const int welcome_icon = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int welcome_title = 2131493112;
			
			// aapt resource value: 0x7f0c01c2
			public const int what_input_search = 2131493314;
			
			// aapt resource value: 0x7f0c00b8
			public const int what_search = 2131493048;
			
			// aapt resource value: 0x7f0c00b7
			public const int what_where_search = 2131493047;
			
			// aapt resource value: 0x7f0c00f0
			public const int where_search = 2131493104;
			
			// aapt resource value: 0x7f0c0026
			public const int wide = 2131492902;
			
			// aapt resource value: 0x7f0c0069
			public const int withText = 2131492969;
			
			// aapt resource value: 0x7f0c0126
			public const int world = 2131493158;
			
			// aapt resource value: 0x7f0c0061
			public const int wrap_content = 2131492961;
			public const int Email = 2131493360;
			public const int ImageProfile = 2131493361;
			public const int NewResumeResumeCountryPopUpItemContainer = 2131493362;
			public const int NewResumeResumeCountryPopUpItemCountryName = 2131493363;
			public const int NewResumeResumeCountryPopUpItemFlag = 2131493364;
			public const int NotificationItemSearchName = 2131493365;
			public const int ProfileEmailEdit = 2131493366;
			public const int RecyclerAdvertObjectCompanyImage = 2131493367;
			public const int RecyclerAdvertObjectExpiredMarker = 2131493368;
			public const int RecyclerAdvertObjectExpiredMarkerImage = 2131493369;
			public const int RecyclerKeywordSearchObjectCompanyHolder = 2131493370;
			public const int RecyclerKeywordSearchObjectDeleteImage = 2131493371;
			public const int RecyclerKeywordSearchObjectLocationHolder = 2131493372;
			public const int RecyclerKeywordSearchObjectSelectedImage = 2131493373;
			public const int RecyclerViewBalanceHeaderText = 2131493374;
			public const int ResendEmailConfirmationText = 2131493375;
			public const int SendEmailConfirmationText = 2131493376;
			public const int SignInBtn = 2131493377;
			public const int SignUpBtn = 2131493378;
			public const int UserLoggedContainer = 2131493379;
			public const int UserNotLoggedContainer = 2131493380;
			public const int UserNotVerifyContainer = 2131493381;
			public const int Username = 2131493382;
			public const int _no_connection_text = 2131493383;
			public const int _title = 2131493384;
			public const int _title_recent_searches = 2131493385;
			public const int action_bar_edittext = 2131493386;
			public const int action_favourite = 2131493387;
			public const int action_next_job_button = 2131493388;
			public const int action_share = 2131493389;
			public const int adView = 2131493390;
			public const int ad_choices = 2131493391;
			public const int ad_frame = 2131493392;
			public const int ad_stars = 2131493393;
			public const int adapter_advert_date = 2131493394;
			public const int adapter_advert_location = 2131493395;
			public const int adapter_advert_org = 2131493396;
			public const int adapter_advert_save = 2131493397;
			public const int adapter_advert_save_chbox = 2131493398;
			public const int adapter_advert_title = 2131493399;
			public const int advert_expiry_action = 2131493400;
			public const int advert_expiry_message = 2131493401;
			public const int agreeConditions_lblText = 2131493402;
			public const int appbar_layout = 2131493403;
			public const int back = 2131493404;
			public const int banner_ad_view_container = 2131493405;
			public const int baseSignFragment_signUp_leftRow = 2131493406;
			public const int baseSignFragment_signUp_or = 2131493407;
			public const int baseSignFragment_signUp_rightRow = 2131493408;
			public const int base_homeView_countryBackButton = 2131493409;
			public const int base_homeView_facebookButton = 2131493410;
			public const int base_homeView_googleButton = 2131493411;
			public const int btnCancel = 2131493412;
			public const int btnOk = 2131493413;
			public const int btn_cvitae_save = 2131493414;
			public const int btn_open_email = 2131493415;
			public const int btn_sign_facebook = 2131493416;
			public const int btn_sign_google = 2131493417;
			public const int checkButton = 2131493418;
			public const int close_alert_serp = 2131493419;
			public const int close_alert_serp_open_email = 2131493420;
			public const int company_text_view = 2131493421;
			public const int conditions_content_txtView2 = 2131493422;
			public const int conditions_content_txtView4 = 2131493423;
			public const int confirmEmail_close = 2131493424;
			public const int confirmEmail_openMail = 2131493425;
			public const int confirmEmail_txtDescr = 2131493426;
			public const int confirmEmail_txtTitle = 2131493427;
			public const int container_frame = 2131493428;
			public const int content_ad_body = 2131493429;
			public const int content_ad_call_to_action = 2131493430;
			public const int content_ad_headline = 2131493431;
			public const int content_ad_image = 2131493432;
			public const int content_ad_website = 2131493433;
			public const int content_base_homeview = 2131493434;
			public const int coordinate_layout = 2131493435;
			public const int coordinator_layout = 2131493436;
			public const int course_company = 2131493437;
			public const int course_info = 2131493438;
			public const int customBtn_lblName = 2131493439;
			public const int delete_favourite = 2131493440;
			public const int editview_what = 2131493441;
			public const int emailText = 2131493442;
			public const int empty_description = 2131493443;
			public const int empty_list_description = 2131493444;
			public const int empty_list_title = 2131493445;
			public const int empty_title = 2131493446;
			public const int et_email = 2131493447;
			public const int flag_id = 2131493448;
			public const int fragment_container = 2131493449;
			public const int gotoSearch = 2131493450;
			public const int imageviewHomeCountryAndFlags = 2131493451;
			public const int imgIcon = 2131493452;
			public const int install_price = 2131493453;
			public const int item_progressbar = 2131493454;
			public const int jobSearch_frame = 2131493455;
			public const int job_alert_tv_body = 2131493456;
			public const int job_alert_tv_or = 2131493457;
			public const int job_alert_tv_title = 2131493458;
			public const int layoutToChange = 2131493459;
			public const int layout_baseHomeView_rootView = 2131493460;
			public const int layout_baseSignView_close = 2131493461;
			public const int layout_baseSignView_downArrow = 2131493462;
			public const int layout_container = 2131493463;
			public const int location_text_view = 2131493464;
			public const int lstJobs = 2131493465;
			public const int main_layout = 2131493466;
			public const int modify_filter_btn = 2131493467;
			public const int module_user_profile_notifications_me_img = 2131493468;
			public const int module_user_profile_notifications_me_text = 2131493469;
			public const int native_ad_content_view = 2131493470;
			public const int next_job_text_view = 2131493471;
			public const int noConnectionContainer = 2131493472;
			public const int noConnectionText = 2131493473;
			public const int no_connection_container = 2131493474;
			public const int outerRelLayout = 2131493475;
			public const int recentSearches_listView = 2131493476;
			public const int recent_searches_list = 2131493477;
			public const int remove_filter_btn = 2131493478;
			public const int rvAutoCompleteLocations = 2131493479;
			public const int rvRecentSearches = 2131493480;
			public const int search_description = 2131493481;
			public const int search_main_header = 2131493482;
			public const int searches_list = 2131493483;
			public const int serp_alert_email = 2131493484;
			public const int signIn_btnDescrIn = 2131493485;
			public const int signIn_lostPassword = 2131493486;
			public const int signIn_txtInputLayoutEmail = 2131493487;
			public const int signIn_txtInputLayoutPassword = 2131493488;
			public const int signUp_btnDescrIn = 2131493489;
			public const int signUp_txtInputLayoutEmail = 2131493490;
			public const int socialButton_baseHomeView_linkedin = 2131493491;
			public const int star_container = 2131493492;
			public const int stepFourContainer = 2131493493;
			public const int stepOneContainer = 2131493494;
			public const int stepThreeContainer = 2131493495;
			public const int stepTwoContainer = 2131493496;
			public const int submit = 2131493497;
			public const int tabs_baseHomeView = 2131493498;
			public const int template_install_ad = 2131493499;
			public const int textView_baseHomeView_disclaimer = 2131493500;
			public const int tittle_text_view = 2131493501;
			public const int tv_location = 2131493502;
			public const int tv_search_what = 2131493503;
			public const int tv_search_where = 2131493504;
			public const int tv_title = 2131493505;
			public const int txtMessage = 2131493506;
			public const int viewPager_baseHomeView = 2131493507;
			public const int webView = 2131493508;
			public const int what_Search = 2131493509;
			public const int where_Search = 2131493510;
			public const int onboarding_signin = 2131493511;
			public const int onboarding_signup = 2131493512;
			public const int onboarding_skip = 2131493513;
			public const int onboarding_text = 2131493514;
			public const int onboarding_title = 2131493515;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_activityDefaultDur = 2131230721;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_config_activityShortDur = 2131230722;
			
			// aapt resource value: 0x7f0b0006
			public const int app_bar_elevation_anim_duration = 2131230726;
			
			// aapt resource value: 0x7f0b0007
			public const int bottom_sheet_slide_duration = 2131230727;
			
			// aapt resource value: 0x7f0b0003
			public const int cancel_button_image_alpha = 2131230723;
			
			// aapt resource value: 0x7f0b000a
			public const int default_circle_indicator_orientation = 2131230730;
			
			// aapt resource value: 0x7f0b000b
			public const int default_title_indicator_footer_indicator_style = 2131230731;
			
			// aapt resource value: 0x7f0b000c
			public const int default_title_indicator_line_position = 2131230732;
			
			// aapt resource value: 0x7f0b000d
			public const int default_underline_indicator_fade_delay = 2131230733;
			
			// aapt resource value: 0x7f0b000e
			public const int default_underline_indicator_fade_length = 2131230734;
			
			// aapt resource value: 0x7f0b0005
			public const int design_snackbar_text_max_lines = 2131230725;
			
			// aapt resource value: 0x7f0b0000
			public const int google_play_services_version = 2131230720;
			
			// aapt resource value: 0x7f0b0008
			public const int hide_password_duration = 2131230728;
			
			// aapt resource value: 0x7f0b0009
			public const int show_password_duration = 2131230729;
			
			// aapt resource value: 0x7f0b0004
			public const int status_bar_notification_info_maxnum = 2131230724;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130903043;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130903044;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130903045;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130903046;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130903047;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130903050;
			
			// aapt resource value: 0x7f04000b
			public const int abc_alert_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f04000c
			public const int abc_dialog_title_material = 2130903052;
			
			// aapt resource value: 0x7f04000d
			public const int abc_expanded_menu_layout = 2130903053;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_icon = 2130903055;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_layout = 2130903056;
			
			// aapt resource value: 0x7f040011
			public const int abc_list_menu_item_radio = 2130903057;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			// aapt resource value: 0x7f040013
			public const int abc_popup_menu_item_layout = 2130903059;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_content_include = 2130903060;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple = 2130903061;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			// aapt resource value: 0x7f040017
			public const int abc_screen_toolbar = 2130903063;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			// aapt resource value: 0x7f040019
			public const int abc_search_view = 2130903065;
			
			// aapt resource value: 0x7f04001a
			public const int abc_select_dialog_material = 2130903066;
			
			// aapt resource value: 0x7f04001b
			public const int actionbar_basesign_icon = 2130903067;
			
			// aapt resource value: 0x7f04001c
			public const int actionbar_onboarding_logo = 2130903068;
			
			// aapt resource value: 0x7f04001d
			public const int actionbar_serpsearch_layout = 2130903069;
			
			// aapt resource value: 0x7f04001e
			public const int ad_content = 2130903070;
			
			// aapt resource value: 0x7f04001f
			public const int ad_install = 2130903071;
			
			// aapt resource value: 0x7f040020
			public const int AdvertListActivityView = 2130903072;
			
			// aapt resource value: 0x7f040021
			public const int AdvertListAlertElement = 2130903073;
			
			// aapt resource value: 0x7f040022
			public const int AdvertListAlreadyRegisteredView = 2130903074;
			
			// aapt resource value: 0x7f040023
			public const int AdvertListBannerElement = 2130903075;
			
			// aapt resource value: 0x7f040024
			public const int AdvertListCourseElement = 2130903076;
			
			// aapt resource value: 0x7f040025
			public const int AdvertListEmailSerpView = 2130903077;
			
			// aapt resource value: 0x7f040026
			public const int AdvertListItemCardView = 2130903078;
			
			// aapt resource value: 0x7f040027
			public const int AdvertListItemCompleted = 2130903079;
			
			// aapt resource value: 0x7f040028
			public const int AdvertListNoResultFilterView = 2130903080;
			
			// aapt resource value: 0x7f040029
			public const int AdvertListPlaceholderTitleView = 2130903081;
			
			// aapt resource value: 0x7f04002a
			public const int AdvertListSignSerpView = 2130903082;
			
			// aapt resource value: 0x7f04002b
			public const int AdvertListSocialAndEmailSerpView = 2130903083;
			
			// aapt resource value: 0x7f04002c
			public const int AdvertListSocialSerpView = 2130903084;
			
			// aapt resource value: 0x7f04002d
			public const int AdvertListView = 2130903085;
			
			// aapt resource value: 0x7f04002e
			public const int AdvertListWelcomeSerpView = 2130903086;
			
			// aapt resource value: 0x7f04002f
			public const int bb_bottom_bar_item_container = 2130903087;
			
			// aapt resource value: 0x7f040030
			public const int bb_bottom_bar_item_container_tablet = 2130903088;
			
			// aapt resource value: 0x7f040031
			public const int bb_bottom_bar_item_fixed = 2130903089;
			
			// aapt resource value: 0x7f040032
			public const int bb_bottom_bar_item_fixed_tablet = 2130903090;
			
			// aapt resource value: 0x7f040033
			public const int bb_bottom_bar_item_shifting = 2130903091;
			
			// aapt resource value: 0x7f040034
			public const int ChoosePassword = 2130903092;
			
			// aapt resource value: 0x7f040035
			public const int com_facebook_activity_layout = 2130903093;
			
			// aapt resource value: 0x7f040036
			public const int com_facebook_device_auth_dialog_fragment = 2130903094;
			
			// aapt resource value: 0x7f040037
			public const int com_facebook_login_fragment = 2130903095;
			
			// aapt resource value: 0x7f040038
			public const int com_facebook_smart_device_dialog_fragment = 2130903096;
			
			// aapt resource value: 0x7f040039
			public const int com_facebook_tooltip_bubble = 2130903097;
			
			// aapt resource value: 0x7f04003a
			public const int ConfirmationView = 2130903098;
			
			// aapt resource value: 0x7f04003b
			public const int CountryList_Item = 2130903099;
			
			// aapt resource value: 0x7f04003c
			public const int CountryList_Item_DropDown = 2130903100;
			
			// aapt resource value: 0x7f04003d
			public const int CountryListView = 2130903101;
			
			// aapt resource value: 0x7f04003e
			public const int CustomAlertDialog = 2130903102;
			
			// aapt resource value: 0x7f04003f
			public const int design_bottom_navigation_item = 2130903103;
			
			// aapt resource value: 0x7f040040
			public const int design_bottom_sheet_dialog = 2130903104;
			
			// aapt resource value: 0x7f040041
			public const int design_layout_snackbar = 2130903105;
			
			// aapt resource value: 0x7f040042
			public const int design_layout_snackbar_include = 2130903106;
			
			// aapt resource value: 0x7f040043
			public const int design_layout_tab_icon = 2130903107;
			
			// aapt resource value: 0x7f040044
			public const int design_layout_tab_text = 2130903108;
			
			// aapt resource value: 0x7f040045
			public const int design_menu_item_action_area = 2130903109;
			
			// aapt resource value: 0x7f040046
			public const int design_navigation_item = 2130903110;
			
			// aapt resource value: 0x7f040047
			public const int design_navigation_item_header = 2130903111;
			
			// aapt resource value: 0x7f040048
			public const int design_navigation_item_separator = 2130903112;
			
			// aapt resource value: 0x7f040049
			public const int design_navigation_item_subheader = 2130903113;
			
			// aapt resource value: 0x7f04004a
			public const int design_navigation_menu = 2130903114;
			
			// aapt resource value: 0x7f04004b
			public const int design_navigation_menu_item = 2130903115;
			
			// aapt resource value: 0x7f04004c
			public const int design_text_input_password_icon = 2130903116;
			
			// aapt resource value: 0x7f04004d
			public const int exo_playback_control_view = 2130903117;
			
			// aapt resource value: 0x7f04004e
			public const int exo_simple_player_view = 2130903118;
			
			// aapt resource value: 0x7f04004f
			public const int FavouriteAdvertListItemElement = 2130903119;
			
			// aapt resource value: 0x7f040050
			public const int FavouriteView = 2130903120;
			
			// aapt resource value: 0x7f040051
			public const int FilterView = 2130903121;
			
			// aapt resource value: 0x7f040052
			public const int ForgotOrDefinePassword = 2130903122;
			
			// aapt resource value: 0x7f040053
			public const int HeaderView = 2130903123;
			
			// aapt resource value: 0x7f040054
			public const int HomeFragmentView = 2130903124;
			
			// aapt resource value: 0x7f040055
			public const int HomeView = 2130903125;
			
			// aapt resource value: 0x7f040056
			public const int item_menu = 2130903126;
			
			// aapt resource value: 0x7f040057
			public const int loading = 2130903127;
			
			// aapt resource value: 0x7f040058
			public const int loadingimage = 2130903128;
			
			// aapt resource value: 0x7f040059
			public const int loadingprogress = 2130903129;
			
			// aapt resource value: 0x7f04005a
			public const int messenger_button_send_blue_large = 2130903130;
			
			// aapt resource value: 0x7f04005b
			public const int messenger_button_send_blue_round = 2130903131;
			
			// aapt resource value: 0x7f04005c
			public const int messenger_button_send_blue_small = 2130903132;
			
			// aapt resource value: 0x7f04005d
			public const int messenger_button_send_white_large = 2130903133;
			
			// aapt resource value: 0x7f04005e
			public const int messenger_button_send_white_round = 2130903134;
			
			// aapt resource value: 0x7f04005f
			public const int messenger_button_send_white_small = 2130903135;
			
			// aapt resource value: 0x7f040060
			public const int NativeAdLayout = 2130903136;
			
			// aapt resource value: 0x7f040061
			public const int NativeAdView = 2130903137;
			
			// aapt resource value: 0x7f040062
			public const int notification_action = 2130903138;
			
			// aapt resource value: 0x7f040063
			public const int notification_action_tombstone = 2130903139;
			
			// aapt resource value: 0x7f040064
			public const int notification_media_action = 2130903140;
			
			// aapt resource value: 0x7f040065
			public const int notification_media_cancel_action = 2130903141;
			
			// aapt resource value: 0x7f040066
			public const int notification_template_big_media = 2130903142;
			
			// aapt resource value: 0x7f040067
			public const int notification_template_big_media_custom = 2130903143;
			
			// aapt resource value: 0x7f040068
			public const int notification_template_big_media_narrow = 2130903144;
			
			// aapt resource value: 0x7f040069
			public const int notification_template_big_media_narrow_custom = 2130903145;
			
			// aapt resource value: 0x7f04006a
			public const int notification_template_custom_big = 2130903146;
			
			// aapt resource value: 0x7f04006b
			public const int notification_template_icon_group = 2130903147;
			
			// aapt resource value: 0x7f04006c
			public const int notification_template_lines_media = 2130903148;
			
			// aapt resource value: 0x7f04006d
			public const int notification_template_media = 2130903149;
			
			// aapt resource value: 0x7f04006e
			public const int notification_template_media_custom = 2130903150;
			
			// aapt resource value: 0x7f04006f
			public const int notification_template_part_chronometer = 2130903151;
			
			// aapt resource value: 0x7f040070
			public const int notification_template_part_time = 2130903152;
			
			// aapt resource value: 0x7f040071
			public const int OnBoardingView = 2130903153;
			
			// aapt resource value: 0x7f040072
			public const int OpenAdvertView = 2130903154;
			
			// aapt resource value: 0x7f040073
			public const int OpenEmailView = 2130903155;
			
			// aapt resource value: 0x7f040074
			public const int preference = 2130903156;
			
			// aapt resource value: 0x7f040075
			public const int preference_category = 2130903157;
			
			// aapt resource value: 0x7f040076
			public const int preference_dialog_edittext = 2130903158;
			
			// aapt resource value: 0x7f040077
			public const int preference_dropdown = 2130903159;
			
			// aapt resource value: 0x7f040078
			public const int preference_information = 2130903160;
			
			// aapt resource value: 0x7f040079
			public const int preference_list_fragment = 2130903161;
			
			// aapt resource value: 0x7f04007a
			public const int preference_recyclerview = 2130903162;
			
			// aapt resource value: 0x7f04007b
			public const int preference_widget_checkbox = 2130903163;
			
			// aapt resource value: 0x7f04007c
			public const int preference_widget_seekbar = 2130903164;
			
			// aapt resource value: 0x7f04007d
			public const int preference_widget_switch_compat = 2130903165;
			
			// aapt resource value: 0x7f04007e
			public const int ProfileListItemCardView = 2130903166;
			
			// aapt resource value: 0x7f04007f
			public const int ProfileView = 2130903167;
			
			// aapt resource value: 0x7f040080
			public const int ProgressBar = 2130903168;
			
			// aapt resource value: 0x7f040081
			public const int RecentSearchesListItem = 2130903169;
			
			// aapt resource value: 0x7f040082
			public const int RecentSearchesListItemCardView = 2130903170;
			
			// aapt resource value: 0x7f040083
			public const int RecentSearchesListItemComplete = 2130903171;
			
			// aapt resource value: 0x7f040084
			public const int RecentSearchesView = 2130903172;
			
			// aapt resource value: 0x7f040085
			public const int remoteview_chrome = 2130903173;
			
			// aapt resource value: 0x7f040086
			public const int SearchesListItemCardSearchView = 2130903174;
			
			// aapt resource value: 0x7f040087
			public const int SearchesListItemCardView = 2130903175;
			
			// aapt resource value: 0x7f040088
			public const int SearchesLocationListItemView = 2130903176;
			
			// aapt resource value: 0x7f040089
			public const int SearchRecentSearches = 2130903177;
			
			// aapt resource value: 0x7f04008a
			public const int SearchView = 2130903178;
			
			// aapt resource value: 0x7f04008b
			public const int select_dialog_item_material = 2130903179;
			
			// aapt resource value: 0x7f04008c
			public const int select_dialog_multichoice_material = 2130903180;
			
			// aapt resource value: 0x7f04008d
			public const int select_dialog_singlechoice_material = 2130903181;
			
			// aapt resource value: 0x7f04008e
			public const int SetPasswordView = 2130903182;
			
			// aapt resource value: 0x7f04008f
			public const int signin_fragment_view = 2130903183;
			
			// aapt resource value: 0x7f040090
			public const int SignInSignUpView = 2130903184;
			
			// aapt resource value: 0x7f040091
			public const int signup_fragment_view = 2130903185;
			
			// aapt resource value: 0x7f040092
			public const int snackbar_action_view = 2130903186;
			
			// aapt resource value: 0x7f040093
			public const int snackbar_country = 2130903187;
			
			// aapt resource value: 0x7f040094
			public const int snackbar_view = 2130903188;
			
			// aapt resource value: 0x7f040095
			public const int SplashScreen = 2130903189;
			
			// aapt resource value: 0x7f040096
			public const int support_simple_spinner_dropdown_item = 2130903190;
			
			// aapt resource value: 0x7f040097
			public const int TermsAndConditionView = 2130903191;
			
			// aapt resource value: 0x7f040098
			public const int toolbar = 2130903192;
			
			// aapt resource value: 0x7f040099
			public const int toolbar_serp = 2130903193;
			
			// aapt resource value: 0x7f04009a
			public const int toolbar_tabs = 2130903194;
			public const int ChoosePasswordView = 2130903195;
			public const int CustomDialog = 2130903196;
			public const int FavouriteListView = 2130903197;
			public const int ForgotOrVerifyPasswordView = 2130903198;
			public const int RecyclerViewFavouriteHeader = 2130903199;
			public const int RecyclerViewFavouriteLabels = 2130903200;
			public const int YourResumeFlagPopUpItem = 2130903201;
			public const int action_bar_title = 2130903202;
			public const int adapter_advert_row = 2130903203;
			public const int alert_serp_completed = 2130903204;
			public const int alert_serp_literegistered = 2130903205;
			public const int alert_serp_noresult_filter = 2130903206;
			public const int alert_serp_open_email = 2130903207;
			public const int alert_serp_placeholder = 2130903208;
			public const int alert_serp_sign = 2130903209;
			public const int alert_serp_social = 2130903210;
			public const int alert_serp_social_email = 2130903211;
			public const int alert_serp_welcome = 2130903212;
			public const int alert_serp_zero_results = 2130903213;
			public const int course_item = 2130903214;
			public const int fragment_advertlist = 2130903215;
			public const int fragment_base_signview = 2130903216;
			public const int fragment_open_email = 2130903217;
			public const int fragment_signin = 2130903218;
			public const int fragment_signup = 2130903219;
			public const int open_advert_view = 2130903220;
			public const int popup_country = 2130903221;
			public const int popup_signUpView_country = 2130903222;
			public const int progress_item = 2130903223;
			public const int remote_view_custom_tab = 2130903224;
			public const int tab_fragment_layout_nav = 2130903225;
			public const int template_content_ad = 2130903226;
			public const int template_display_ad = 2130903227;
			public const int template_install_ad = 2130903228;
			public const int view_recent_searches = 2130903229;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f130000
			public const int basesign_menu_item = 2131755008;
			
			// aapt resource value: 0x7f130001
			public const int bottom_tabs = 2131755009;
			
			// aapt resource value: 0x7f130002
			public const int onboarding_menu_item = 2131755010;
			
			// aapt resource value: 0x7f130003
			public const int recent_menu_item_delete = 2131755011;
			
			// aapt resource value: 0x7f130004
			public const int search_menu_item = 2131755012;
			
			// aapt resource value: 0x7f130005
			public const int serp_menu_item = 2131755013;
			
			// aapt resource value: 0x7f130006
			public const int toolbar_menu_item = 2131755014;
			public const int accent_menu = 2131755015;
			public const int favourite_action_context_menu = 2131755016;
			public const int open_advert_acction_items = 2131755017;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f070000
			public const int ad_badge = 2131165184;
			
			static Raw() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
