#pragma warning disable 1591

namespace Welbeza.Mobile.ORD.UI.MonoDroid {
	public partial class Resource {
		public partial class Drawable {
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_control_background_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_dialog_material_background_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_edit_text_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_16dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_black_36dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_full_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_track_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_switch_thumb_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_tab_indicator_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_text_cursor_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_search_material = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int ButtonBackground = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int ButtonBackgroundPressed = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int ButtonSelector = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int ButtonTextSelector = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int clock = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int common_full_open_on_phone = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int common_google_signin_btn_icon_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int common_google_signin_btn_icon_dark_disabled = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int common_google_signin_btn_icon_dark_focused = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int common_google_signin_btn_icon_dark_normal = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int common_google_signin_btn_icon_dark_pressed = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int common_google_signin_btn_icon_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int common_google_signin_btn_icon_light_disabled = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int common_google_signin_btn_icon_light_focused = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int common_google_signin_btn_icon_light_normal = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int common_google_signin_btn_icon_light_pressed = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int common_google_signin_btn_text_dark = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int common_google_signin_btn_text_dark_disabled = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int common_google_signin_btn_text_dark_focused = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int common_google_signin_btn_text_dark_normal = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int common_google_signin_btn_text_dark_pressed = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int common_google_signin_btn_text_light = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int common_google_signin_btn_text_light_disabled = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int common_google_signin_btn_text_light_focused = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int common_google_signin_btn_text_light_normal = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int common_google_signin_btn_text_light_pressed = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int common_ic_googleplayservices = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int common_plus_signin_btn_icon_dark = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int common_plus_signin_btn_icon_dark_focused = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int common_plus_signin_btn_icon_dark_normal = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int common_plus_signin_btn_icon_light = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int common_plus_signin_btn_icon_light_disabled = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int common_plus_signin_btn_icon_light_focused = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_plus_signin_btn_icon_light_normal = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_plus_signin_btn_icon_light_pressed = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_plus_signin_btn_text_dark = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_plus_signin_btn_text_dark_disabled = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_plus_signin_btn_text_dark_focused = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_plus_signin_btn_text_dark_normal = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_plus_signin_btn_text_dark_pressed = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_plus_signin_btn_text_light = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_plus_signin_btn_text_light_disabled = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_plus_signin_btn_text_light_focused = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_plus_signin_btn_text_light_normal = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_plus_signin_btn_text_light_pressed = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int decouple_icon = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int hockeyapp_btn_background = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ic_arrow_back_grey_48dp = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int ic_arrow_back_white_48dp = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int ic_cached_blue_48dp = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int ic_cached_white_48dp = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int ic_comment_grey_48dp = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int ic_logout_grey_48dp = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int ic_menu_close_clear_cancel = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int ic_menu_info_details = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int ic_menu_preferences = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int ic_parcel_grey_48dp = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int ic_person_grey_24dp = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ic_place_grey_48dp = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ic_refresh_blue_48dp = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int ic_refresh_white_48dp = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ic_settings_grey_48dp = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ic_weight_green_48dp = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ic_weight_grey_48dp = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ic_weight_orange_48dp = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int map = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int messages_tab = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int obraro_splash = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int pause_icon = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int phone = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int phone_grey = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int places_ic_clear = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int places_ic_search = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int powered_by_google_dark = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int powered_by_google_light = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int psts_background_tab = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int top_obraro_logo = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int trips_tab = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int notification_template_icon_bg = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int bar_blend = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int cancel_32px = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int icon_pause_a = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int info_32px = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int logout_32px = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int offline_yellow_24 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int offline_yellow_48 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int online_green_24 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int online_green_48 = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int settings_32px = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int tab_messages = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int tab_selector = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int tab_trips = 2130837672;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			// aapt resource value: 0x7f0c005d
			public const int About = 2131492957;
			
			// aapt resource value: 0x7f0c00bf
			public const int ActionKind = 2131493055;
			
			// aapt resource value: 0x7f0c00a5
			public const int AddValueKm = 2131493029;
			
			// aapt resource value: 0x7f0c00aa
			public const int AddValueMaintenance = 2131493034;
			
			// aapt resource value: 0x7f0c00af
			public const int AddValueRefuel = 2131493039;
			
			// aapt resource value: 0x7f0c00a1
			public const int CommentsText = 2131493025;
			
			// aapt resource value: 0x7f0c0089
			public const int DemoButton = 2131493001;
			
			// aapt resource value: 0x7f0c008e
			public const int DescriptionText = 2131493006;
			
			// aapt resource value: 0x7f0c00ef
			public const int Divider1 = 2131493103;
			
			// aapt resource value: 0x7f0c005e
			public const int FirstDivider = 2131492958;
			
			// aapt resource value: 0x7f0c009c
			public const int FirstLayout = 2131493020;
			
			// aapt resource value: 0x7f0c00c5
			public const int FirstPhone = 2131493061;
			
			// aapt resource value: 0x7f0c00e6
			public const int FirstRow = 2131493094;
			
			// aapt resource value: 0x7f0c00b9
			public const int FourthDivider = 2131493049;
			
			// aapt resource value: 0x7f0c00f1
			public const int FourthRow = 2131493105;
			
			// aapt resource value: 0x7f0c00df
			public const int FullAddressText = 2131493087;
			
			// aapt resource value: 0x7f0c00a2
			public const int KmText = 2131493026;
			
			// aapt resource value: 0x7f0c00f6
			public const int List = 2131493110;
			
			// aapt resource value: 0x7f0c0082
			public const int LoginActivity = 2131492994;
			
			// aapt resource value: 0x7f0c0088
			public const int LoginButton = 2131493000;
			
			// aapt resource value: 0x7f0c0086
			public const int LoginDriverNameText = 2131492998;
			
			// aapt resource value: 0x7f0c0085
			public const int LoginNumberText = 2131492997;
			
			// aapt resource value: 0x7f0c0087
			public const int LoginTruckText = 2131492999;
			
			// aapt resource value: 0x7f0c008b
			public const int MainPagerContent = 2131493003;
			
			// aapt resource value: 0x7f0c008a
			public const int MainTabs = 2131493002;
			
			// aapt resource value: 0x7f0c00a7
			public const int MaintenanceRow = 2131493031;
			
			// aapt resource value: 0x7f0c00a6
			public const int MaintenanceText = 2131493030;
			
			// aapt resource value: 0x7f0c00dd
			public const int MapLinkImage = 2131493085;
			
			// aapt resource value: 0x7f0c008c
			public const int MessagesContainer = 2131493004;
			
			// aapt resource value: 0x7f0c00a0
			public const int MinutesPicker = 2131493024;
			
			// aapt resource value: 0x7f0c009f
			public const int MinutesText = 2131493023;
			
			// aapt resource value: 0x7f0c00b5
			public const int OrderAmount = 2131493045;
			
			// aapt resource value: 0x7f0c00b4
			public const int OrderAmountImg = 2131493044;
			
			// aapt resource value: 0x7f0c00bb
			public const int OrderComment = 2131493051;
			
			// aapt resource value: 0x7f0c00b0
			public const int OrderNumber = 2131493040;
			
			// aapt resource value: 0x7f0c00b2
			public const int OrderProduct = 2131493042;
			
			// aapt resource value: 0x7f0c00b1
			public const int OrderProductImg = 2131493041;
			
			// aapt resource value: 0x7f0c00bd
			public const int PauseImage = 2131493053;
			
			// aapt resource value: 0x7f0c00be
			public const int PauseInterval = 2131493054;
			
			// aapt resource value: 0x7f0c00bc
			public const int PauseItem = 2131493052;
			
			// aapt resource value: 0x7f0c009e
			public const int PeoplePicker = 2131493022;
			
			// aapt resource value: 0x7f0c009d
			public const int PeopleText = 2131493021;
			
			// aapt resource value: 0x7f0c00de
			public const int PhoneLinkImage = 2131493086;
			
			// aapt resource value: 0x7f0c00e0
			public const int PhonePic = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int PhoneText = 2131493089;
			
			// aapt resource value: 0x7f0c00c1
			public const int PhotoAdress = 2131493057;
			
			// aapt resource value: 0x7f0c00ba
			public const int PhotoComment = 2131493050;
			
			// aapt resource value: 0x7f0c00b7
			public const int PhotoStartTime = 2131493047;
			
			// aapt resource value: 0x7f0c00e4
			public const int PlannedText = 2131493092;
			
			// aapt resource value: 0x7f0c005f
			public const int PrivacyPolicy = 2131492959;
			
			// aapt resource value: 0x7f0c00ac
			public const int RefuelRow = 2131493036;
			
			// aapt resource value: 0x7f0c00ab
			public const int RefuelText = 2131493035;
			
			// aapt resource value: 0x7f0c00b3
			public const int SecondDivider = 2131493043;
			
			// aapt resource value: 0x7f0c00c6
			public const int SecondPhone = 2131493062;
			
			// aapt resource value: 0x7f0c00c0
			public const int SecondRow = 2131493056;
			
			// aapt resource value: 0x7f0c008f
			public const int SendButton = 2131493007;
			
			// aapt resource value: 0x7f0c00d0
			public const int SettingsActivity = 2131493072;
			
			// aapt resource value: 0x7f0c00d3
			public const int SettingsEnvironmentText = 2131493075;
			
			// aapt resource value: 0x7f0c00d2
			public const int SettingsEnvoirmentText = 2131493074;
			
			// aapt resource value: 0x7f0c00d5
			public const int SettingsPasswordText = 2131493077;
			
			// aapt resource value: 0x7f0c00d6
			public const int SettingsSaveButton = 2131493078;
			
			// aapt resource value: 0x7f0c00d1
			public const int SettingsServerText = 2131493073;
			
			// aapt resource value: 0x7f0c00d4
			public const int SettingsSubcontractorText = 2131493076;
			
			// aapt resource value: 0x7f0c00d7
			public const int Splash = 2131493079;
			
			// aapt resource value: 0x7f0c00c4
			public const int StatusButton = 2131493060;
			
			// aapt resource value: 0x7f0c00da
			public const int StopDetailsContainer = 2131493082;
			
			// aapt resource value: 0x7f0c00db
			public const int StopDetailsList = 2131493083;
			
			// aapt resource value: 0x7f0c00e5
			public const int StopItemContainer = 2131493093;
			
			// aapt resource value: 0x7f0c00e8
			public const int StopListContainer = 2131493096;
			
			// aapt resource value: 0x7f0c00c2
			public const int StopLocation = 2131493058;
			
			// aapt resource value: 0x7f0c00dc
			public const int StopName = 2131493084;
			
			// aapt resource value: 0x7f0c00e7
			public const int StopStartTime = 2131493095;
			
			// aapt resource value: 0x7f0c00e9
			public const int StopsList = 2131493097;
			
			// aapt resource value: 0x7f0c00a3
			public const int SubtractValueKm = 2131493027;
			
			// aapt resource value: 0x7f0c00a8
			public const int SubtractValueMaintenance = 2131493032;
			
			// aapt resource value: 0x7f0c00ad
			public const int SubtractValueRefuel = 2131493037;
			
			// aapt resource value: 0x7f0c00b8
			public const int TacticalTime = 2131493048;
			
			// aapt resource value: 0x7f0c00b6
			public const int ThirdDivider = 2131493046;
			
			// aapt resource value: 0x7f0c00c3
			public const int ThirdRow = 2131493059;
			
			// aapt resource value: 0x7f0c00e2
			public const int Time = 2131493090;
			
			// aapt resource value: 0x7f0c008d
			public const int TitleText = 2131493005;
			
			// aapt resource value: 0x7f0c00eb
			public const int Toolbar = 2131493099;
			
			// aapt resource value: 0x7f0c00f0
			public const int TripAdress = 2131493104;
			
			// aapt resource value: 0x7f0c00e3
			public const int TripComment = 2131493091;
			
			// aapt resource value: 0x7f0c00ec
			public const int TripItemContainer = 2131493100;
			
			// aapt resource value: 0x7f0c00f5
			public const int TripListContainer = 2131493109;
			
			// aapt resource value: 0x7f0c00ed
			public const int TripName = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int TripStartTime = 2131493102;
			
			// aapt resource value: 0x7f0c00a4
			public const int ValueTextKm = 2131493028;
			
			// aapt resource value: 0x7f0c00a9
			public const int ValueTextMaintenance = 2131493033;
			
			// aapt resource value: 0x7f0c00ae
			public const int ValueTextRefuel = 2131493038;
			
			// aapt resource value: 0x7f0c0090
			public const int action0 = 2131493008;
			
			// aapt resource value: 0x7f0c004e
			public const int action_bar = 2131492942;
			
			// aapt resource value: 0x7f0c0000
			public const int action_bar_activity_content = 2131492864;
			
			// aapt resource value: 0x7f0c004d
			public const int action_bar_container = 2131492941;
			
			// aapt resource value: 0x7f0c0049
			public const int action_bar_root = 2131492937;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_spinner = 2131492865;
			
			// aapt resource value: 0x7f0c002f
			public const int action_bar_subtitle = 2131492911;
			
			// aapt resource value: 0x7f0c002e
			public const int action_bar_title = 2131492910;
			
			// aapt resource value: 0x7f0c004f
			public const int action_context_bar = 2131492943;
			
			// aapt resource value: 0x7f0c0094
			public const int action_divider = 2131493012;
			
			// aapt resource value: 0x7f0c0002
			public const int action_menu_divider = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_presenter = 2131492867;
			
			// aapt resource value: 0x7f0c004b
			public const int action_mode_bar = 2131492939;
			
			// aapt resource value: 0x7f0c004a
			public const int action_mode_bar_stub = 2131492938;
			
			// aapt resource value: 0x7f0c0030
			public const int action_mode_close_button = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int activity_chooser_view_content = 2131492913;
			
			// aapt resource value: 0x7f0c000e
			public const int adjust_height = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int adjust_width = 2131492879;
			
			// aapt resource value: 0x7f0c003d
			public const int alertTitle = 2131492925;
			
			// aapt resource value: 0x7f0c0027
			public const int always = 2131492903;
			
			// aapt resource value: 0x7f0c0060
			public const int appHeader = 2131492960;
			
			// aapt resource value: 0x7f0c0063
			public const int appHeaderTitle = 2131492963;
			
			// aapt resource value: 0x7f0c00d8
			public const int appVersionText = 2131493080;
			
			// aapt resource value: 0x7f0c0013
			public const int auto = 2131492883;
			
			// aapt resource value: 0x7f0c0024
			public const int beginning = 2131492900;
			
			// aapt resource value: 0x7f0c002c
			public const int bold = 2131492908;
			
			// aapt resource value: 0x7f0c0038
			public const int buttonPanel = 2131492920;
			
			// aapt resource value: 0x7f0c0072
			public const int button_add_response = 2131492978;
			
			// aapt resource value: 0x7f0c006d
			public const int button_attachment = 2131492973;
			
			// aapt resource value: 0x7f0c0077
			public const int button_login = 2131492983;
			
			// aapt resource value: 0x7f0c0073
			public const int button_refresh = 2131492979;
			
			// aapt resource value: 0x7f0c006e
			public const int button_send = 2131492974;
			
			// aapt resource value: 0x7f0c007b
			public const int button_update = 2131492987;
			
			// aapt resource value: 0x7f0c0091
			public const int cancel_action = 2131493009;
			
			// aapt resource value: 0x7f0c0046
			public const int checkbox = 2131492934;
			
			// aapt resource value: 0x7f0c0097
			public const int chronometer = 2131493015;
			
			// aapt resource value: 0x7f0c0028
			public const int collapseActionView = 2131492904;
			
			// aapt resource value: 0x7f0c0084
			public const int container = 2131492996;
			
			// aapt resource value: 0x7f0c003e
			public const int contentPanel = 2131492926;
			
			// aapt resource value: 0x7f0c0044
			public const int custom = 2131492932;
			
			// aapt resource value: 0x7f0c0043
			public const int customPanel = 2131492931;
			
			// aapt resource value: 0x7f0c0014
			public const int dark = 2131492884;
			
			// aapt resource value: 0x7f0c00f4
			public const int date = 2131493108;
			
			// aapt resource value: 0x7f0c00f3
			public const int dayname = 2131493107;
			
			// aapt resource value: 0x7f0c004c
			public const int decor_content_parent = 2131492940;
			
			// aapt resource value: 0x7f0c0034
			public const int default_activity_button = 2131492916;
			
			// aapt resource value: 0x7f0c0018
			public const int disableHome = 2131492888;
			
			// aapt resource value: 0x7f0c0050
			public const int edit_query = 2131492944;
			
			// aapt resource value: 0x7f0c0025
			public const int end = 2131492901;
			
			// aapt resource value: 0x7f0c009b
			public const int end_padder = 2131493019;
			
			// aapt resource value: 0x7f0c0032
			public const int expand_activities_button = 2131492914;
			
			// aapt resource value: 0x7f0c0045
			public const int expanded_menu = 2131492933;
			
			// aapt resource value: 0x7f0c0061
			public const int headerBack = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int headerLogo = 2131492962;
			
			// aapt resource value: 0x7f0c0083
			public const int headerOrangeLine = 2131492995;
			
			// aapt resource value: 0x7f0c0064
			public const int headerRefresh = 2131492964;
			
			// aapt resource value: 0x7f0c0004
			public const int home = 2131492868;
			
			// aapt resource value: 0x7f0c0019
			public const int homeAsUp = 2131492889;
			
			// aapt resource value: 0x7f0c0009
			public const int hybrid = 2131492873;
			
			// aapt resource value: 0x7f0c0036
			public const int icon = 2131492918;
			
			// aapt resource value: 0x7f0c0010
			public const int icon_only = 2131492880;
			
			// aapt resource value: 0x7f0c0029
			public const int ifRoom = 2131492905;
			
			// aapt resource value: 0x7f0c0033
			public const int image = 2131492915;
			
			// aapt resource value: 0x7f0c009a
			public const int info = 2131493018;
			
			// aapt resource value: 0x7f0c0069
			public const int input_email = 2131492969;
			
			// aapt resource value: 0x7f0c006b
			public const int input_message = 2131492971;
			
			// aapt resource value: 0x7f0c0068
			public const int input_name = 2131492968;
			
			// aapt resource value: 0x7f0c0076
			public const int input_password = 2131492982;
			
			// aapt resource value: 0x7f0c006a
			public const int input_subject = 2131492970;
			
			// aapt resource value: 0x7f0c002d
			public const int italic = 2131492909;
			
			// aapt resource value: 0x7f0c007d
			public const int label_author = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int label_date = 2131492990;
			
			// aapt resource value: 0x7f0c0070
			public const int label_last_updated = 2131492976;
			
			// aapt resource value: 0x7f0c0065
			public const int label_message = 2131492965;
			
			// aapt resource value: 0x7f0c007f
			public const int label_text = 2131492991;
			
			// aapt resource value: 0x7f0c0079
			public const int label_title = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int label_version = 2131492986;
			
			// aapt resource value: 0x7f0c0015
			public const int light = 2131492885;
			
			// aapt resource value: 0x7f0c0095
			public const int line1 = 2131493013;
			
			// aapt resource value: 0x7f0c0099
			public const int line3 = 2131493017;
			
			// aapt resource value: 0x7f0c0016
			public const int listMode = 2131492886;
			
			// aapt resource value: 0x7f0c0080
			public const int list_attachments = 2131492992;
			
			// aapt resource value: 0x7f0c0074
			public const int list_feedback_messages = 2131492980;
			
			// aapt resource value: 0x7f0c0035
			public const int list_item = 2131492917;
			
			// aapt resource value: 0x7f0c0093
			public const int media_actions = 2131493011;
			
			// aapt resource value: 0x7f0c0026
			public const int middle = 2131492902;
			
			// aapt resource value: 0x7f0c001f
			public const int multiply = 2131492895;
			
			// aapt resource value: 0x7f0c002a
			public const int never = 2131492906;
			
			// aapt resource value: 0x7f0c000a
			public const int none = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int normal = 2131492875;
			
			// aapt resource value: 0x7f0c003a
			public const int parentPanel = 2131492922;
			
			// aapt resource value: 0x7f0c00c9
			public const int place_autocomplete_clear_button = 2131493065;
			
			// aapt resource value: 0x7f0c00cb
			public const int place_autocomplete_powered_by_google = 2131493067;
			
			// aapt resource value: 0x7f0c00cd
			public const int place_autocomplete_prediction_primary_text = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public const int place_autocomplete_prediction_secondary_text = 2131493070;
			
			// aapt resource value: 0x7f0c00cc
			public const int place_autocomplete_progress = 2131493068;
			
			// aapt resource value: 0x7f0c00c7
			public const int place_autocomplete_search_button = 2131493063;
			
			// aapt resource value: 0x7f0c00c8
			public const int place_autocomplete_search_input = 2131493064;
			
			// aapt resource value: 0x7f0c00ca
			public const int place_autocomplete_separator = 2131493066;
			
			// aapt resource value: 0x7f0c0005
			public const int progress_circular = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_horizontal = 2131492870;
			
			// aapt resource value: 0x7f0c00cf
			public const int psts_tab_title = 2131493071;
			
			// aapt resource value: 0x7f0c0048
			public const int radio = 2131492936;
			
			// aapt resource value: 0x7f0c000c
			public const int satellite = 2131492876;
			
			// aapt resource value: 0x7f0c0020
			public const int screen = 2131492896;
			
			// aapt resource value: 0x7f0c0042
			public const int scrollIndicatorDown = 2131492930;
			
			// aapt resource value: 0x7f0c003f
			public const int scrollIndicatorUp = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int scrollView = 2131492928;
			
			// aapt resource value: 0x7f0c0052
			public const int search_badge = 2131492946;
			
			// aapt resource value: 0x7f0c0051
			public const int search_bar = 2131492945;
			
			// aapt resource value: 0x7f0c0053
			public const int search_button = 2131492947;
			
			// aapt resource value: 0x7f0c0058
			public const int search_close_btn = 2131492952;
			
			// aapt resource value: 0x7f0c0054
			public const int search_edit_frame = 2131492948;
			
			// aapt resource value: 0x7f0c005a
			public const int search_go_btn = 2131492954;
			
			// aapt resource value: 0x7f0c0055
			public const int search_mag_icon = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int search_plate = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int search_src_text = 2131492951;
			
			// aapt resource value: 0x7f0c005b
			public const int search_voice_btn = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int select_dialog_listview = 2131492956;
			
			// aapt resource value: 0x7f0c0047
			public const int shortcut = 2131492935;
			
			// aapt resource value: 0x7f0c001a
			public const int showCustom = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int showHome = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int showTitle = 2131492892;
			
			// aapt resource value: 0x7f0c0039
			public const int spacer = 2131492921;
			
			// aapt resource value: 0x7f0c0007
			public const int split_action_bar = 2131492871;
			
			// aapt resource value: 0x7f0c0021
			public const int src_atop = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int src_in = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int src_over = 2131492899;
			
			// aapt resource value: 0x7f0c0011
			public const int standard = 2131492881;
			
			// aapt resource value: 0x7f0c0092
			public const int status_bar_latest_event_content = 2131493010;
			
			// aapt resource value: 0x7f0c0059
			public const int submit_area = 2131492953;
			
			// aapt resource value: 0x7f0c00ea
			public const int tabImage = 2131493098;
			
			// aapt resource value: 0x7f0c0017
			public const int tabMode = 2131492887;
			
			// aapt resource value: 0x7f0c000d
			public const int terrain = 2131492877;
			
			// aapt resource value: 0x7f0c0081
			public const int text = 2131492993;
			
			// aapt resource value: 0x7f0c0098
			public const int text2 = 2131493016;
			
			// aapt resource value: 0x7f0c0041
			public const int textSpacerNoButtons = 2131492929;
			
			// aapt resource value: 0x7f0c0075
			public const int text_headline = 2131492981;
			
			// aapt resource value: 0x7f0c00d9
			public const int textsplash = 2131493081;
			
			// aapt resource value: 0x7f0c0096
			public const int time = 2131493014;
			
			// aapt resource value: 0x7f0c0037
			public const int title = 2131492919;
			
			// aapt resource value: 0x7f0c003c
			public const int title_template = 2131492924;
			
			// aapt resource value: 0x7f0c003b
			public const int topPanel = 2131492923;
			
			// aapt resource value: 0x7f0c00f2
			public const int tripListDateItemContainer = 2131493106;
			
			// aapt resource value: 0x7f0c0008
			public const int up = 2131492872;
			
			// aapt resource value: 0x7f0c001d
			public const int useLogo = 2131492893;
			
			// aapt resource value: 0x7f0c0078
			public const int view_header = 2131492984;
			
			// aapt resource value: 0x7f0c007c
			public const int web_update_details = 2131492988;
			
			// aapt resource value: 0x7f0c0012
			public const int wide = 2131492882;
			
			// aapt resource value: 0x7f0c002b
			public const int withText = 2131492907;
			
			// aapt resource value: 0x7f0c001e
			public const int wrap_content = 2131492894;
			
			// aapt resource value: 0x7f0c006c
			public const int wrapper_attachments = 2131492972;
			
			// aapt resource value: 0x7f0c0067
			public const int wrapper_feedback = 2131492967;
			
			// aapt resource value: 0x7f0c0066
			public const int wrapper_feedback_scroll = 2131492966;
			
			// aapt resource value: 0x7f0c006f
			public const int wrapper_messages = 2131492975;
			
			// aapt resource value: 0x7f0c0071
			public const int wrapper_messages_buttons = 2131492977;
			
			// aapt resource value: 0x7f0c00f7
			public const int amountTextView = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int backImageView = 2131493112;
			
			// aapt resource value: 0x7f0c00f9
			public const int btnFirstPhone = 2131493113;
			
			// aapt resource value: 0x7f0c00fa
			public const int btnSecondPhone = 2131493114;
			
			// aapt resource value: 0x7f0c00fb
			public const int btnSendMessage = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int buttonDemo = 2131493116;
			
			// aapt resource value: 0x7f0c00fd
			public const int buttonLogin = 2131493117;
			
			// aapt resource value: 0x7f0c00fe
			public const int CombustibleLabel = 2131493118;
			
			// aapt resource value: 0x7f0c00ff
			public const int CombustibleLayout = 2131493119;
			
			// aapt resource value: 0x7f0c0100
			public const int CommentsTextview = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int commentTextView = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int editDriverName = 2131493122;
			
			// aapt resource value: 0x7f0c0103
			public const int editDriverNumber = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int editTruckName = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int ImageViewArrowBack = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int ImageViewRefresh = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int LabelMinutesNumberPicker = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int LabelPeopleNumberPicker = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int liststop = 2131493129;
			
			// aapt resource value: 0x7f0c010a
			public const int listView1 = 2131493130;
			
			// aapt resource value: 0x7f0c010b
			public const int locationImageView = 2131493131;
			
			// aapt resource value: 0x7f0c010c
			public const int locationTextView = 2131493132;
			
			// aapt resource value: 0x7f0c010d
			public const int MantenimientoLabel = 2131493133;
			
			// aapt resource value: 0x7f0c010e
			public const int MantenimientoLayout = 2131493134;
			
			// aapt resource value: 0x7f0c010f
			public const int minus_km = 2131493135;
			
			// aapt resource value: 0x7f0c0110
			public const int minus_maintenance = 2131493136;
			
			// aapt resource value: 0x7f0c0111
			public const int minus_refuel = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int MinutesNumberPicker = 2131493138;
			
			// aapt resource value: 0x7f0c0113
			public const int nameTextView = 2131493139;
			
			// aapt resource value: 0x7f0c0114
			public const int orderAmountTextView = 2131493140;
			
			// aapt resource value: 0x7f0c0115
			public const int orderCommentTextView = 2131493141;
			
			// aapt resource value: 0x7f0c0116
			public const int orderNumberTextView = 2131493142;
			
			// aapt resource value: 0x7f0c0117
			public const int orderProductTextView = 2131493143;
			
			// aapt resource value: 0x7f0c0118
			public const int pager = 2131493144;
			
			// aapt resource value: 0x7f0c0119
			public const int pausieImage = 2131493145;
			
			// aapt resource value: 0x7f0c011a
			public const int PeopleNumberPicker = 2131493146;
			
			// aapt resource value: 0x7f0c011b
			public const int phoneTextView = 2131493147;
			
			// aapt resource value: 0x7f0c011c
			public const int plus_km = 2131493148;
			
			// aapt resource value: 0x7f0c011d
			public const int plus_maintenance = 2131493149;
			
			// aapt resource value: 0x7f0c011e
			public const int plus_refuel = 2131493150;
			
			// aapt resource value: 0x7f0c011f
			public const int secondContactNumberButton = 2131493151;
			
			// aapt resource value: 0x7f0c0120
			public const int statusButton = 2131493152;
			
			// aapt resource value: 0x7f0c0121
			public const int switchImageView = 2131493153;
			
			// aapt resource value: 0x7f0c0122
			public const int syncImageView = 2131493154;
			
			// aapt resource value: 0x7f0c0123
			public const int tabs = 2131493155;
			
			// aapt resource value: 0x7f0c0124
			public const int tacticalTimeTextView = 2131493156;
			
			// aapt resource value: 0x7f0c0125
			public const int telephoneImageView = 2131493157;
			
			// aapt resource value: 0x7f0c0126
			public const int textview_tripname = 2131493158;
			
			// aapt resource value: 0x7f0c0127
			public const int TextViewAction = 2131493159;
			
			// aapt resource value: 0x7f0c0128
			public const int TextViewLocation = 2131493160;
			
			// aapt resource value: 0x7f0c0129
			public const int TextViewPauseInterval = 2131493161;
			
			// aapt resource value: 0x7f0c012a
			public const int TextViewStopName = 2131493162;
			
			// aapt resource value: 0x7f0c012b
			public const int TextViewTime = 2131493163;
			
			// aapt resource value: 0x7f0c012c
			public const int timeTextView = 2131493164;
			
			// aapt resource value: 0x7f0c012d
			public const int titleTextView = 2131493165;
			
			// aapt resource value: 0x7f0c012e
			public const int toolbar = 2131493166;
			
			// aapt resource value: 0x7f0c012f
			public const int toolbar_logo = 2131493167;
			
			// aapt resource value: 0x7f0c0130
			public const int toolbar_settings = 2131493168;
			
			// aapt resource value: 0x7f0c0131
			public const int toolbar_title = 2131493169;
			
			// aapt resource value: 0x7f0c0132
			public const int TourQualificationImageView = 2131493170;
			
			// aapt resource value: 0x7f0c0133
			public const int txtComment = 2131493171;
			
			// aapt resource value: 0x7f0c0134
			public const int txtMessage = 2131493172;
			
			// aapt resource value: 0x7f0c0135
			public const int txtTitle = 2131493173;
			
			// aapt resource value: 0x7f0c0136
			public const int valueKm = 2131493174;
			
			// aapt resource value: 0x7f0c0137
			public const int valueMaintenance = 2131493175;
			
			// aapt resource value: 0x7f0c0138
			public const int valueRefuel = 2131493176;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			// aapt resource value: 0x7f090002
			public const int abc_config_activityDefaultDur = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int abc_config_activityShortDur = 2131296259;
			
			// aapt resource value: 0x7f090001
			public const int abc_max_action_buttons = 2131296257;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090000
			public const int google_play_services_version = 2131296256;
			
			// aapt resource value: 0x7f090005
			public const int status_bar_notification_info_maxnum = 2131296261;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_expanded_menu_layout = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_icon = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_layout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_radio = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_popup_menu_item_layout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_screen_content_include = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_screen_simple = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_simple_overlay_action_mode = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_toolbar = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_search_dropdown_item_icons_2line = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_search_view = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_select_dialog_material = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int AboutDialog = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int AppHeader = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int hockeyapp_activity_expiry_info = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int hockeyapp_activity_feedback = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int hockeyapp_activity_login = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int hockeyapp_activity_update = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int hockeyapp_fragment_update = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int hockeyapp_view_feedback_message = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int imagewithtextlistitem = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int Login = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int Main = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int Messages = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int notification_media_action = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int notification_media_cancel_action = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int notification_template_big_media = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int notification_template_big_media_narrow = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int notification_template_lines = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int notification_template_media = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int notification_template_part_chronometer = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int notification_template_part_time = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int NumberPickerDialog = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int NumericValueDialog = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int OrderItem = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int PauseItemActive = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int PauseItemFinished = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int PhoneSelectionDialog = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int place_autocomplete_fragment = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int place_autocomplete_item_powered_by_google = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int place_autocomplete_item_prediction = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int place_autocomplete_progress = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int psts_tab = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int select_dialog_item_material = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int select_dialog_multichoice_material = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int select_dialog_singlechoice_material = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int Settings = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int simplelistitem = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int Splash = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int StopDetails = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int StopDetailsItem = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int StopItemActive = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int StopItemFinished = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int StopList = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int support_simple_spinner_dropdown_item = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int TabLayout = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int Toolbar = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int TripItem = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int TripListDateItem = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int TripsList = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int CustomTab = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int loginActivity = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int main = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int OrderListRow = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int PayPause_item = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int PayPause_item_ended = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int PhoneOptions = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int Stop_item = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int Stop_item_ended = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int StopDetailsLayout = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int StopListRow = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int StopsView = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int TripFinish = 2130968661;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Mipmap {
			// aapt resource value: 0x7f030000
			public const int Icon = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591
