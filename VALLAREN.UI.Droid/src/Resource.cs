#pragma warning disable 1591

namespace VALLAREN.UI.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class String
		{
			
			// aapt resource value: 0x7f070060
			public const int ApplicationName = 2131296352;
			
			// aapt resource value: 0x7f07005f
			public const int Hello = 2131296351;
			
			// aapt resource value: 0x7f070035
			public const int abc_action_bar_home_description = 2131296309;
			
			// aapt resource value: 0x7f070036
			public const int abc_action_bar_home_description_format = 2131296310;
			
			// aapt resource value: 0x7f070037
			public const int abc_action_bar_home_subtitle_description_format = 2131296311;
			
			// aapt resource value: 0x7f070038
			public const int abc_action_bar_up_description = 2131296312;
			
			// aapt resource value: 0x7f070039
			public const int abc_action_menu_overflow_description = 2131296313;
			
			// aapt resource value: 0x7f07003a
			public const int abc_action_mode_done = 2131296314;
			
			// aapt resource value: 0x7f07003b
			public const int abc_activity_chooser_view_see_all = 2131296315;
			
			// aapt resource value: 0x7f07003c
			public const int abc_activitychooserview_choose_application = 2131296316;
			
			// aapt resource value: 0x7f07003d
			public const int abc_capital_off = 2131296317;
			
			// aapt resource value: 0x7f07003e
			public const int abc_capital_on = 2131296318;
			
			// aapt resource value: 0x7f07004a
			public const int abc_font_family_body_1_material = 2131296330;
			
			// aapt resource value: 0x7f07004b
			public const int abc_font_family_body_2_material = 2131296331;
			
			// aapt resource value: 0x7f07004c
			public const int abc_font_family_button_material = 2131296332;
			
			// aapt resource value: 0x7f07004d
			public const int abc_font_family_caption_material = 2131296333;
			
			// aapt resource value: 0x7f07004e
			public const int abc_font_family_display_1_material = 2131296334;
			
			// aapt resource value: 0x7f07004f
			public const int abc_font_family_display_2_material = 2131296335;
			
			// aapt resource value: 0x7f070050
			public const int abc_font_family_display_3_material = 2131296336;
			
			// aapt resource value: 0x7f070051
			public const int abc_font_family_display_4_material = 2131296337;
			
			// aapt resource value: 0x7f070052
			public const int abc_font_family_headline_material = 2131296338;
			
			// aapt resource value: 0x7f070053
			public const int abc_font_family_menu_material = 2131296339;
			
			// aapt resource value: 0x7f070054
			public const int abc_font_family_subhead_material = 2131296340;
			
			// aapt resource value: 0x7f070055
			public const int abc_font_family_title_material = 2131296341;
			
			// aapt resource value: 0x7f07003f
			public const int abc_search_hint = 2131296319;
			
			// aapt resource value: 0x7f070040
			public const int abc_searchview_description_clear = 2131296320;
			
			// aapt resource value: 0x7f070041
			public const int abc_searchview_description_query = 2131296321;
			
			// aapt resource value: 0x7f070042
			public const int abc_searchview_description_search = 2131296322;
			
			// aapt resource value: 0x7f070043
			public const int abc_searchview_description_submit = 2131296323;
			
			// aapt resource value: 0x7f070044
			public const int abc_searchview_description_voice = 2131296324;
			
			// aapt resource value: 0x7f070045
			public const int abc_shareactionprovider_share_with = 2131296325;
			
			// aapt resource value: 0x7f070046
			public const int abc_shareactionprovider_share_with_application = 2131296326;
			
			// aapt resource value: 0x7f070047
			public const int abc_toolbar_collapse_description = 2131296327;
			
			// aapt resource value: 0x7f070011
			public const int accept = 2131296273;
			
			// aapt resource value: 0x7f070076
			public const int advertisement = 2131296374;
			
			// aapt resource value: 0x7f070073
			public const int advertlist_title = 2131296371;
			
			// aapt resource value: 0x7f07006c
			public const int app_name = 2131296364;
			
			// aapt resource value: 0x7f070056
			public const int appbar_scrolling_view_behavior = 2131296342;
			
			// aapt resource value: 0x7f070077
			public const int appinstall_imagedescription = 2131296375;
			
			// aapt resource value: 0x7f070057
			public const int bottom_sheet_behavior = 2131296343;
			
			// aapt resource value: 0x7f070058
			public const int character_counter_pattern = 2131296344;
			
			// aapt resource value: 0x7f07001b
			public const int com_facebook_device_auth_instructions = 2131296283;
			
			// aapt resource value: 0x7f07001c
			public const int com_facebook_image_download_unknown_error = 2131296284;
			
			// aapt resource value: 0x7f07001d
			public const int com_facebook_internet_permission_error_message = 2131296285;
			
			// aapt resource value: 0x7f07001e
			public const int com_facebook_internet_permission_error_title = 2131296286;
			
			// aapt resource value: 0x7f07001f
			public const int com_facebook_like_button_liked = 2131296287;
			
			// aapt resource value: 0x7f070020
			public const int com_facebook_like_button_not_liked = 2131296288;
			
			// aapt resource value: 0x7f070021
			public const int com_facebook_loading = 2131296289;
			
			// aapt resource value: 0x7f070022
			public const int com_facebook_loginview_cancel_action = 2131296290;
			
			// aapt resource value: 0x7f070023
			public const int com_facebook_loginview_log_in_button = 2131296291;
			
			// aapt resource value: 0x7f070024
			public const int com_facebook_loginview_log_in_button_continue = 2131296292;
			
			// aapt resource value: 0x7f070025
			public const int com_facebook_loginview_log_in_button_long = 2131296293;
			
			// aapt resource value: 0x7f070026
			public const int com_facebook_loginview_log_out_action = 2131296294;
			
			// aapt resource value: 0x7f070027
			public const int com_facebook_loginview_log_out_button = 2131296295;
			
			// aapt resource value: 0x7f070028
			public const int com_facebook_loginview_logged_in_as = 2131296296;
			
			// aapt resource value: 0x7f070029
			public const int com_facebook_loginview_logged_in_using_facebook = 2131296297;
			
			// aapt resource value: 0x7f07002a
			public const int com_facebook_send_button_text = 2131296298;
			
			// aapt resource value: 0x7f07002b
			public const int com_facebook_share_button_text = 2131296299;
			
			// aapt resource value: 0x7f07002c
			public const int com_facebook_smart_device_instructions = 2131296300;
			
			// aapt resource value: 0x7f07002d
			public const int com_facebook_smart_device_instructions_or = 2131296301;
			
			// aapt resource value: 0x7f07002e
			public const int com_facebook_smart_login_confirmation_cancel = 2131296302;
			
			// aapt resource value: 0x7f070032
			public const int com_facebook_smart_login_confirmation_continue_as = 2131296306;
			
			// aapt resource value: 0x7f07002f
			public const int com_facebook_smart_login_confirmation_title = 2131296303;
			
			// aapt resource value: 0x7f070030
			public const int com_facebook_tooltip_default = 2131296304;
			
			// aapt resource value: 0x7f070001
			public const int common_google_play_services_enable_button = 2131296257;
			
			// aapt resource value: 0x7f070002
			public const int common_google_play_services_enable_text = 2131296258;
			
			// aapt resource value: 0x7f070003
			public const int common_google_play_services_enable_title = 2131296259;
			
			// aapt resource value: 0x7f070004
			public const int common_google_play_services_install_button = 2131296260;
			
			// aapt resource value: 0x7f070005
			public const int common_google_play_services_install_text = 2131296261;
			
			// aapt resource value: 0x7f070006
			public const int common_google_play_services_install_title = 2131296262;
			
			// aapt resource value: 0x7f070007
			public const int common_google_play_services_notification_ticker = 2131296263;
			
			// aapt resource value: 0x7f070000
			public const int common_google_play_services_unknown_issue = 2131296256;
			
			// aapt resource value: 0x7f070008
			public const int common_google_play_services_unsupported_text = 2131296264;
			
			// aapt resource value: 0x7f070009
			public const int common_google_play_services_update_button = 2131296265;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_play_services_update_text = 2131296266;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_play_services_update_title = 2131296267;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_play_services_updating_text = 2131296268;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_play_services_wear_update_text = 2131296269;
			
			// aapt resource value: 0x7f07000e
			public const int common_open_on_phone = 2131296270;
			
			// aapt resource value: 0x7f07000f
			public const int common_signin_button_text = 2131296271;
			
			// aapt resource value: 0x7f070010
			public const int common_signin_button_text_long = 2131296272;
			
			// aapt resource value: 0x7f070074
			public const int country_select = 2131296372;
			
			// aapt resource value: 0x7f070012
			public const int create_calendar_message = 2131296274;
			
			// aapt resource value: 0x7f070013
			public const int create_calendar_title = 2131296275;
			
			// aapt resource value: 0x7f070014
			public const int debug_menu_ad_information = 2131296276;
			
			// aapt resource value: 0x7f070015
			public const int debug_menu_creative_preview = 2131296277;
			
			// aapt resource value: 0x7f070016
			public const int debug_menu_title = 2131296278;
			
			// aapt resource value: 0x7f070017
			public const int debug_menu_troubleshooting = 2131296279;
			
			// aapt resource value: 0x7f070018
			public const int decline = 2131296280;
			
			// aapt resource value: 0x7f070072
			public const int drawer_close = 2131296370;
			
			// aapt resource value: 0x7f070071
			public const int drawer_open = 2131296369;
			
			// aapt resource value: 0x7f070065
			public const int exo_controls_fastforward_description = 2131296357;
			
			// aapt resource value: 0x7f070066
			public const int exo_controls_next_description = 2131296358;
			
			// aapt resource value: 0x7f070067
			public const int exo_controls_pause_description = 2131296359;
			
			// aapt resource value: 0x7f070068
			public const int exo_controls_play_description = 2131296360;
			
			// aapt resource value: 0x7f070069
			public const int exo_controls_previous_description = 2131296361;
			
			// aapt resource value: 0x7f07006a
			public const int exo_controls_rewind_description = 2131296362;
			
			// aapt resource value: 0x7f07006b
			public const int exo_controls_stop_description = 2131296363;
			
			// aapt resource value: 0x7f07006d
			public const int facebookAppLinkUrl = 2131296365;
			
			// aapt resource value: 0x7f07006e
			public const int facebookPreviewImageUrl = 2131296366;
			
			// aapt resource value: 0x7f07006f
			public const int facebook_app_id = 2131296367;
			
			// aapt resource value: 0x7f070070
			public const int facebook_app_id_debug = 2131296368;
			
			// aapt resource value: 0x7f070079
			public const int google_api_key = 2131296377;
			
			// aapt resource value: 0x7f070078
			public const int google_app_id = 2131296376;
			
			// aapt resource value: 0x7f07005e
			public const int library_name = 2131296350;
			
			// aapt resource value: 0x7f070031
			public const int messenger_send_button_text = 2131296305;
			
			// aapt resource value: 0x7f070059
			public const int password_toggle_content_description = 2131296345;
			
			// aapt resource value: 0x7f07005a
			public const int path_password_eye = 2131296346;
			
			// aapt resource value: 0x7f07005b
			public const int path_password_eye_mask_strike_through = 2131296347;
			
			// aapt resource value: 0x7f07005c
			public const int path_password_eye_mask_visible = 2131296348;
			
			// aapt resource value: 0x7f07005d
			public const int path_password_strike_through = 2131296349;
			
			// aapt resource value: 0x7f070075
			public const int recyclerview_multiitem_templateselector = 2131296373;
			
			// aapt resource value: 0x7f070048
			public const int search_menu_title = 2131296328;
			
			// aapt resource value: 0x7f070049
			public const int status_bar_notification_info_overflow = 2131296329;
			
			// aapt resource value: 0x7f070019
			public const int store_picture_message = 2131296281;
			
			// aapt resource value: 0x7f07001a
			public const int store_picture_title = 2131296282;
			
			// aapt resource value: 0x7f070061
			public const int update_linkedin_app_cancel = 2131296353;
			
			// aapt resource value: 0x7f070062
			public const int update_linkedin_app_download = 2131296354;
			
			// aapt resource value: 0x7f070063
			public const int update_linkedin_app_message = 2131296355;
			
			// aapt resource value: 0x7f070064
			public const int update_linkedin_app_title = 2131296356;
			
			// aapt resource value: 0x7f070033
			public const int v7_preference_off = 2131296307;
			
			// aapt resource value: 0x7f070034
			public const int v7_preference_on = 2131296308;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
