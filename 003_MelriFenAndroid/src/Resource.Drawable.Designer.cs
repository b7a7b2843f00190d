#pragma warning disable 1591

namespace MelriFen.Android {
	
	
	public partial class Resource {
		public partial class Drawable {
			
			// aapt resource value: 0x7f080071
			public const int abc_ab_share_pack_mtrl_alpha = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int abc_action_bar_item_background_material = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int abc_btn_borderless_material = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int abc_btn_check_material = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int abc_btn_check_material_anim = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int abc_btn_check_to_on_mtrl_000 = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int abc_btn_check_to_on_mtrl_015 = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int abc_btn_colored_material = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int abc_btn_default_mtrl_shape = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int abc_btn_radio_material = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int abc_btn_radio_material_anim = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int abc_cab_background_internal_bg = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int abc_cab_background_top_material = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int abc_cab_background_top_mtrl_alpha = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int abc_control_background_material = 2131230851;
			
			// aapt resource value: 0x7f080084
			public const int abc_dialog_material_background = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int abc_edit_text_material = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int abc_ic_ab_back_material = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230855;
			
			// aapt resource value: 0x7f080088
			public const int abc_ic_clear_material = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public const int abc_ic_go_search_api_material = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230859;
			
			// aapt resource value: 0x7f08008c
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int abc_ic_menu_overflow_material = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int abc_ic_menu_share_mtrl_alpha = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int abc_ic_search_api_material = 2131230865;
			
			// aapt resource value: 0x7f080092
			public const int abc_ic_voice_search_api_material = 2131230866;
			
			// aapt resource value: 0x7f080093
			public const int abc_item_background_holo_dark = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int abc_item_background_holo_light = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int abc_list_divider_material = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int abc_list_divider_mtrl_alpha = 2131230870;
			
			// aapt resource value: 0x7f080097
			public const int abc_list_focused_holo = 2131230871;
			
			// aapt resource value: 0x7f080098
			public const int abc_list_longpressed_holo = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int abc_list_pressed_holo_dark = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public const int abc_list_pressed_holo_light = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public const int abc_list_selector_background_transition_holo_dark = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int abc_list_selector_background_transition_holo_light = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public const int abc_list_selector_disabled_holo_dark = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public const int abc_list_selector_disabled_holo_light = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int abc_list_selector_holo_dark = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public const int abc_list_selector_holo_light = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int abc_popup_background_mtrl_mult = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int abc_ratingbar_indicator_material = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int abc_ratingbar_material = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int abc_ratingbar_small_material = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int abc_scrubber_primary_mtrl_alpha = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int abc_scrubber_track_mtrl_alpha = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int abc_seekbar_thumb_material = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int abc_seekbar_tick_mark_material = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int abc_seekbar_track_material = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int abc_spinner_mtrl_am_alpha = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int abc_spinner_textfield_background_material = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int abc_star_black_48dp = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int abc_star_half_black_48dp = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int abc_switch_thumb_material = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int abc_switch_track_mtrl_alpha = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int abc_tab_indicator_material = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int abc_tab_indicator_mtrl_alpha = 2131230901;
			
			// aapt resource value: 0x7f0800ba
			public const int abc_textfield_activated_mtrl_alpha = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int abc_textfield_default_mtrl_alpha = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int abc_textfield_search_default_mtrl_alpha = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int abc_textfield_search_material = 2131230910;
			
			// aapt resource value: 0x7f0800b6
			public const int abc_text_cursor_material = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int abc_text_select_handle_left_mtrl = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int abc_text_select_handle_middle_mtrl = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int abc_text_select_handle_right_mtrl = 2131230905;
			
			// aapt resource value: 0x7f0800bf
			public const int abc_vector_test = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int autofill_inline_suggestion_chip_background = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int avd_hide_password = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int avd_show_password = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int bg_btn_intercom = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int bg_btn_orange_lightest_sixteen_radius = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int bg_btn_round_main = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int bg_btn_round_main_large = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int bg_btn_round_main_large_disabled = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int bg_btn_round_main_large_outlined = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int bg_btn_round_main_large_white = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int bg_btn_round_main_medium = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int bg_btn_round_main_medium_pink = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int bg_btn_round_main_medium_white = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int bg_btn_round_outlined = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int bg_full_circle = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int bg_full_circle_gs_lightest = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int bg_lightest_rounded_sixteen_except_right_top = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int bg_parking_toat_purple = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int bg_parking_toat_red = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int bg_parking_toat_yellow = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int bg_rounded_corners = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int bg_zonetoast_purple = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int bg_zonetoast_red = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int bg_zonetoast_yellow = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int bottom_sheet_popup_rounded_bg = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int bottom_sheet_rounded_bg = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int bottom_sheet_rounded_bg_grayscale_lightest = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int bottom_sheet_rounded_bg_with_padding = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int bottom_sheet_rounded_top_bg_grayscale_lightest = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int btn_checkbox_checked_mtrl = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int btn_checkbox_unchecked_mtrl = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int btn_radio_off_mtrl = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int btn_radio_off_to_on_mtrl_animation = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int btn_radio_on_mtrl = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int btn_radio_on_to_off_mtrl_animation = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int calculator_button_bg = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int cameraview_focus_marker_fill = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int cameraview_focus_marker_outline = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int common_full_open_on_phone = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int common_google_signin_btn_icon_dark = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int common_google_signin_btn_icon_dark_focused = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int common_google_signin_btn_icon_dark_normal = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int common_google_signin_btn_icon_dark_normal_background = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int common_google_signin_btn_icon_disabled = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int common_google_signin_btn_icon_light = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int common_google_signin_btn_icon_light_focused = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int common_google_signin_btn_icon_light_normal = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int common_google_signin_btn_icon_light_normal_background = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int common_google_signin_btn_text_dark = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int common_google_signin_btn_text_dark_focused = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int common_google_signin_btn_text_dark_normal = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int common_google_signin_btn_text_dark_normal_background = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int common_google_signin_btn_text_disabled = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int common_google_signin_btn_text_light = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int common_google_signin_btn_text_light_focused = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int common_google_signin_btn_text_light_normal = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int common_google_signin_btn_text_light_normal_background = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int compat_splash_screen = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int compat_splash_screen_no_icon_background = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int ct_audio = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int ct_close = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int ct_ic_arrow_back_white_24dp = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int ct_ic_fullscreen_expand = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int ct_image = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int ct_read_circle = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int ct_selected_dot = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int ct_unselected_dot = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int ct_video_1 = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int ct_volume_off = 2131230982;
			
			// aapt resource value: 0x7f080107
			public const int ct_volume_on = 2131230983;
			
			// aapt resource value: 0x7f080109
			public const int deposit_offers_bg = 2131230985;
			
			// aapt resource value: 0x7f080108
			public const int deposit_offer_badge_bg = 2131230984;
			
			// aapt resource value: 0x7f08010a
			public const int design_fab_background = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int design_ic_visibility = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int design_ic_visibility_off = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int design_password_eye = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int design_snackbar_background = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int edit_text_bg_focused = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int edit_text_bg_selector = 2131230992;
			
			// aapt resource value: 0x7f080111
			public const int edit_text_bg_unfocused = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int edit_text_underline = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int facetec_active_torch = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int facetec_animated_activity_indicator_vector_drawable = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int facetec_animated_double_down_chevron = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int facetec_animated_result_background = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int facetec_animated_success_foreground = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int facetec_animated_unsuccess_foreground = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int facetec_background_border = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int facetec_branding_logo_id_check = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int facetec_button_background = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int facetec_button_text_state = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int facetec_camera = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int facetec_cancel = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int facetec_confirm_button_background = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int facetec_confirm_button_text_state = 2131231008;
			
			// aapt resource value: 0x7f080121
			public const int facetec_document = 2131231009;
			
			// aapt resource value: 0x7f080122
			public const int facetec_double_down_chevron_vector_drawable = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int facetec_gradient = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int facetec_ideal_pose_image = 2131231012;
			
			// aapt resource value: 0x7f080125
			public const int facetec_idscan_capture_instructions_background = 2131231013;
			
			// aapt resource value: 0x7f080126
			public const int facetec_idscan_review_instructions_background = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int facetec_inactive_torch = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int facetec_internal_facetec_watermark = 2131231016;
			
			// aapt resource value: 0x7f080129
			public const int facetec_internal_id_scan_watermark = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int facetec_internal_nfc = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int facetec_internal_open_window = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int facetec_internal_warning = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int facetec_internal_zoom_watermark = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public const int facetec_ocr_input_background = 2131231022;
			
			// aapt resource value: 0x7f08012f
			public const int facetec_oval_ideal = 2131231023;
			
			// aapt resource value: 0x7f080130
			public const int facetec_progress_bar = 2131231024;
			
			// aapt resource value: 0x7f080131
			public const int facetec_ready_header_background = 2131231025;
			
			// aapt resource value: 0x7f080132
			public const int facetec_ready_subtext_background = 2131231026;
			
			// aapt resource value: 0x7f080133
			public const int facetec_result_background_vector_drawable = 2131231027;
			
			// aapt resource value: 0x7f080134
			public const int facetec_review = 2131231028;
			
			// aapt resource value: 0x7f080136
			public const int facetec_scrollbar_vertical_thumb = 2131231030;
			
			// aapt resource value: 0x7f080137
			public const int facetec_scrollbar_vertical_track = 2131231031;
			
			// aapt resource value: 0x7f080135
			public const int facetec_scroll_down_indicator = 2131231029;
			
			// aapt resource value: 0x7f080138
			public const int facetec_securing_camera_background_drawable = 2131231032;
			
			// aapt resource value: 0x7f080139
			public const int facetec_securing_camera_foreground_drawable = 2131231033;
			
			// aapt resource value: 0x7f08013a
			public const int facetec_static_result_background_vector_drawable = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public const int facetec_static_success_foreground_vector_drawable = 2131231035;
			
			// aapt resource value: 0x7f08013c
			public const int facetec_static_unsuccess_foreground_vector_drawable = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public const int facetec_success_foreground_vector_drawable = 2131231037;
			
			// aapt resource value: 0x7f08013e
			public const int facetec_unsuccess_foreground_vector_drawable = 2131231038;
			
			// aapt resource value: 0x7f08013f
			public const int facetec_your_app_logo = 2131231039;
			
			// aapt resource value: 0x7f080140
			public const int fingerprint_dialog_error = 2131231040;
			
			// aapt resource value: 0x7f080141
			public const int fingerprint_dialog_fp_icon = 2131231041;
			
			// aapt resource value: 0x7f080142
			public const int googleg_disabled_color_18 = 2131231042;
			
			// aapt resource value: 0x7f080143
			public const int googleg_standard_color_18 = 2131231043;
			
			// aapt resource value: 0x7f080165
			public const int icon_background = 2131231077;
			
			// aapt resource value: 0x7f08015a
			public const int ico_chevron_down = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public const int ico_close_small_dark = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public const int ico_copy = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public const int ico_info_attention = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public const int ico_network_connected = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public const int ico_network_lost = 2131231071;
			
			// aapt resource value: 0x7f080160
			public const int ico_price_estimation_destination_pin = 2131231072;
			
			// aapt resource value: 0x7f080161
			public const int ico_toast_forgot_belongings = 2131231073;
			
			// aapt resource value: 0x7f080162
			public const int ico_verify_type_document = 2131231074;
			
			// aapt resource value: 0x7f080163
			public const int ico_verify_type_mobile_id = 2131231075;
			
			// aapt resource value: 0x7f080164
			public const int ico_verify_type_smart_id = 2131231076;
			
			// aapt resource value: 0x7f080144
			public const int ic_app_transparent = 2131231044;
			
			// aapt resource value: 0x7f080145
			public const int ic_arrow_back_black_24 = 2131231045;
			
			// aapt resource value: 0x7f080146
			public const int ic_arrow_down_24dp = 2131231046;
			
			// aapt resource value: 0x7f080147
			public const int ic_call_answer = 2131231047;
			
			// aapt resource value: 0x7f080148
			public const int ic_call_answer_low = 2131231048;
			
			// aapt resource value: 0x7f080149
			public const int ic_call_answer_video = 2131231049;
			
			// aapt resource value: 0x7f08014a
			public const int ic_call_answer_video_low = 2131231050;
			
			// aapt resource value: 0x7f08014b
			public const int ic_call_decline = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public const int ic_call_decline_low = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public const int ic_clear_black_24 = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public const int ic_clock_black_24dp = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public const int ic_errorstatus = 2131231055;
			
			// aapt resource value: 0x7f080150
			public const int ic_keyboard_black_24dp = 2131231056;
			
			// aapt resource value: 0x7f080151
			public const int ic_m3_chip_check = 2131231057;
			
			// aapt resource value: 0x7f080152
			public const int ic_m3_chip_checked_circle = 2131231058;
			
			// aapt resource value: 0x7f080153
			public const int ic_m3_chip_close = 2131231059;
			
			// aapt resource value: 0x7f080154
			public const int ic_mtrl_checked_circle = 2131231060;
			
			// aapt resource value: 0x7f080155
			public const int ic_mtrl_chip_checked_black = 2131231061;
			
			// aapt resource value: 0x7f080156
			public const int ic_mtrl_chip_checked_circle = 2131231062;
			
			// aapt resource value: 0x7f080157
			public const int ic_mtrl_chip_close_circle = 2131231063;
			
			// aapt resource value: 0x7f080158
			public const int ic_search_black_24 = 2131231064;
			
			// aapt resource value: 0x7f080159
			public const int ic_successstatus = 2131231065;
			
			// aapt resource value: 0x7f080166
			public const int img_age_restriction_info = 2131231078;
			
			// aapt resource value: 0x7f080167
			public const int img_b2bpayments = 2131231079;
			
			// aapt resource value: 0x7f080168
			public const int img_finish_trip_belongings = 2131231080;
			
			// aapt resource value: 0x7f080169
			public const int img_finish_trip_car_keys = 2131231081;
			
			// aapt resource value: 0x7f08016a
			public const int img_finish_trip_step_outside = 2131231082;
			
			// aapt resource value: 0x7f08016b
			public const int img_fuel_circlek = 2131231083;
			
			// aapt resource value: 0x7f08016c
			public const int img_fuel_circlek_diesel = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public const int img_fuel_circlek_petrol = 2131231085;
			
			// aapt resource value: 0x7f08016e
			public const int intercom_article_book_icon = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public const int intercom_article_webview_loading_state = 2131231087;
			
			// aapt resource value: 0x7f080170
			public const int intercom_attribute_date = 2131231088;
			
			// aapt resource value: 0x7f080171
			public const int intercom_attribute_spinner = 2131231089;
			
			// aapt resource value: 0x7f080172
			public const int intercom_attribute_spinner_rotate = 2131231090;
			
			// aapt resource value: 0x7f080173
			public const int intercom_attribute_submit_arrow = 2131231091;
			
			// aapt resource value: 0x7f080174
			public const int intercom_attribute_submit_button_background = 2131231092;
			
			// aapt resource value: 0x7f080175
			public const int intercom_attribute_submit_button_background_ripple = 2131231093;
			
			// aapt resource value: 0x7f080176
			public const int intercom_attribute_verified_tick = 2131231094;
			
			// aapt resource value: 0x7f080177
			public const int intercom_back = 2131231095;
			
			// aapt resource value: 0x7f080178
			public const int intercom_boolean_attribute_left = 2131231096;
			
			// aapt resource value: 0x7f080179
			public const int intercom_boolean_attribute_left_background_ripple = 2131231097;
			
			// aapt resource value: 0x7f08017a
			public const int intercom_boolean_attribute_right = 2131231098;
			
			// aapt resource value: 0x7f08017b
			public const int intercom_boolean_attribute_right_background_ripple = 2131231099;
			
			// aapt resource value: 0x7f08017c
			public const int intercom_border = 2131231100;
			
			// aapt resource value: 0x7f08017d
			public const int intercom_bubble_background = 2131231101;
			
			// aapt resource value: 0x7f08017e
			public const int intercom_bubble_background_admin_bottom = 2131231102;
			
			// aapt resource value: 0x7f08017f
			public const int intercom_bubble_background_admin_middle = 2131231103;
			
			// aapt resource value: 0x7f080180
			public const int intercom_bubble_background_admin_top = 2131231104;
			
			// aapt resource value: 0x7f080181
			public const int intercom_bubble_background_user_bottom = 2131231105;
			
			// aapt resource value: 0x7f080182
			public const int intercom_bubble_background_user_middle = 2131231106;
			
			// aapt resource value: 0x7f080183
			public const int intercom_bubble_background_user_top = 2131231107;
			
			// aapt resource value: 0x7f080184
			public const int intercom_carousel_action_button_background = 2131231108;
			
			// aapt resource value: 0x7f080185
			public const int intercom_carousel_action_button_background_ripple = 2131231109;
			
			// aapt resource value: 0x7f080186
			public const int intercom_check = 2131231110;
			
			// aapt resource value: 0x7f080187
			public const int intercom_chevron = 2131231111;
			
			// aapt resource value: 0x7f080188
			public const int intercom_circular_shadow = 2131231112;
			
			// aapt resource value: 0x7f080189
			public const int intercom_clock = 2131231113;
			
			// aapt resource value: 0x7f08018a
			public const int intercom_close = 2131231114;
			
			// aapt resource value: 0x7f08018b
			public const int intercom_close_round = 2131231115;
			
			// aapt resource value: 0x7f08018c
			public const int intercom_composer_circular_ripple = 2131231116;
			
			// aapt resource value: 0x7f08018d
			public const int intercom_composer_close_icon = 2131231117;
			
			// aapt resource value: 0x7f08018e
			public const int intercom_composer_dark_circle = 2131231118;
			
			// aapt resource value: 0x7f08018f
			public const int intercom_composer_gallery_expand = 2131231119;
			
			// aapt resource value: 0x7f080190
			public const int intercom_composer_ic_send = 2131231120;
			
			// aapt resource value: 0x7f080191
			public const int intercom_composer_progress_wheel = 2131231121;
			
			// aapt resource value: 0x7f080192
			public const int intercom_composer_send_background = 2131231122;
			
			// aapt resource value: 0x7f080193
			public const int intercom_composer_send_icon = 2131231123;
			
			// aapt resource value: 0x7f080194
			public const int intercom_composer_undo_icon = 2131231124;
			
			// aapt resource value: 0x7f080195
			public const int intercom_composer_white_circle = 2131231125;
			
			// aapt resource value: 0x7f080196
			public const int intercom_content_loading = 2131231126;
			
			// aapt resource value: 0x7f080197
			public const int intercom_conversation_card = 2131231127;
			
			// aapt resource value: 0x7f080198
			public const int intercom_conversation_card_background = 2131231128;
			
			// aapt resource value: 0x7f080199
			public const int intercom_conversation_card_question = 2131231129;
			
			// aapt resource value: 0x7f08019a
			public const int intercom_default_avatar_icon = 2131231130;
			
			// aapt resource value: 0x7f08019b
			public const int intercom_dot_selected_dark = 2131231131;
			
			// aapt resource value: 0x7f08019c
			public const int intercom_dot_selected_light = 2131231132;
			
			// aapt resource value: 0x7f08019d
			public const int intercom_dot_unselected_dark = 2131231133;
			
			// aapt resource value: 0x7f08019e
			public const int intercom_dot_unselected_light = 2131231134;
			
			// aapt resource value: 0x7f08019f
			public const int intercom_empty_state_fade = 2131231135;
			
			// aapt resource value: 0x7f0801a0
			public const int intercom_empty_tall_divider = 2131231136;
			
			// aapt resource value: 0x7f0801a1
			public const int intercom_expand_arrow = 2131231137;
			
			// aapt resource value: 0x7f0801a2
			public const int intercom_gif_search_icon = 2131231138;
			
			// aapt resource value: 0x7f0801a3
			public const int intercom_help_center_loading_state = 2131231139;
			
			// aapt resource value: 0x7f0801a4
			public const int intercom_help_centre_icon = 2131231140;
			
			// aapt resource value: 0x7f0801b2
			public const int intercom_icn_attachment = 2131231154;
			
			// aapt resource value: 0x7f0801b3
			public const int intercom_icn_fb = 2131231155;
			
			// aapt resource value: 0x7f0801b4
			public const int intercom_icn_twitter = 2131231156;
			
			// aapt resource value: 0x7f0801a5
			public const int intercom_ic_alert_circle = 2131231141;
			
			// aapt resource value: 0x7f0801a6
			public const int intercom_ic_attachment = 2131231142;
			
			// aapt resource value: 0x7f0801a7
			public const int intercom_ic_delete = 2131231143;
			
			// aapt resource value: 0x7f0801a8
			public const int intercom_ic_document = 2131231144;
			
			// aapt resource value: 0x7f0801a9
			public const int intercom_ic_gif_input = 2131231145;
			
			// aapt resource value: 0x7f0801aa
			public const int intercom_ic_image = 2131231146;
			
			// aapt resource value: 0x7f0801ab
			public const int intercom_ic_image_input = 2131231147;
			
			// aapt resource value: 0x7f0801ac
			public const int intercom_ic_pick_date = 2131231148;
			
			// aapt resource value: 0x7f0801ad
			public const int intercom_ic_pick_time = 2131231149;
			
			// aapt resource value: 0x7f0801ae
			public const int intercom_ic_reload = 2131231150;
			
			// aapt resource value: 0x7f0801af
			public const int intercom_ic_text_input = 2131231151;
			
			// aapt resource value: 0x7f0801b0
			public const int intercom_ic_video = 2131231152;
			
			// aapt resource value: 0x7f0801b1
			public const int intercom_ic_warning = 2131231153;
			
			// aapt resource value: 0x7f0801b5
			public const int intercom_image_load_failed = 2131231157;
			
			// aapt resource value: 0x7f0801b6
			public const int intercom_inbox_loading_state = 2131231158;
			
			// aapt resource value: 0x7f0801b7
			public const int intercom_input_gallery = 2131231159;
			
			// aapt resource value: 0x7f0801b8
			public const int intercom_input_gif = 2131231160;
			
			// aapt resource value: 0x7f0801b9
			public const int intercom_input_text = 2131231161;
			
			// aapt resource value: 0x7f0801ba
			public const int intercom_is_typing_grey_dot = 2131231162;
			
			// aapt resource value: 0x7f0801bb
			public const int intercom_launcher_icon = 2131231163;
			
			// aapt resource value: 0x7f0801bc
			public const int intercom_list_arrow_down = 2131231164;
			
			// aapt resource value: 0x7f0801bd
			public const int intercom_list_divider = 2131231165;
			
			// aapt resource value: 0x7f0801be
			public const int intercom_logo = 2131231166;
			
			// aapt resource value: 0x7f0801c0
			public const int intercom_messages_icon = 2131231168;
			
			// aapt resource value: 0x7f0801bf
			public const int intercom_message_error = 2131231167;
			
			// aapt resource value: 0x7f0801c1
			public const int intercom_new_conversation_send_button = 2131231169;
			
			// aapt resource value: 0x7f0801c2
			public const int intercom_note_background = 2131231170;
			
			// aapt resource value: 0x7f0801c3
			public const int intercom_open_help_center = 2131231171;
			
			// aapt resource value: 0x7f0801c4
			public const int intercom_part_fade_bottom = 2131231172;
			
			// aapt resource value: 0x7f0801c5
			public const int intercom_play_arrow = 2131231173;
			
			// aapt resource value: 0x7f0801c6
			public const int intercom_post_gradient = 2131231174;
			
			// aapt resource value: 0x7f0801c7
			public const int intercom_preview_pill = 2131231175;
			
			// aapt resource value: 0x7f0801c8
			public const int intercom_progress_wheel = 2131231176;
			
			// aapt resource value: 0x7f0801c9
			public const int intercom_push_icon = 2131231177;
			
			// aapt resource value: 0x7f0801ca
			public const int intercom_quick_reply_background = 2131231178;
			
			// aapt resource value: 0x7f0801cb
			public const int intercom_reaction_happy = 2131231179;
			
			// aapt resource value: 0x7f0801cc
			public const int intercom_reaction_neutral = 2131231180;
			
			// aapt resource value: 0x7f0801cd
			public const int intercom_reaction_sad = 2131231181;
			
			// aapt resource value: 0x7f0801ce
			public const int intercom_rounded_image_preview = 2131231182;
			
			// aapt resource value: 0x7f0801cf
			public const int intercom_rounded_toast = 2131231183;
			
			// aapt resource value: 0x7f0801d0
			public const int intercom_search_rect = 2131231184;
			
			// aapt resource value: 0x7f0801d1
			public const int intercom_send = 2131231185;
			
			// aapt resource value: 0x7f0801d2
			public const int intercom_send_message_icon = 2131231186;
			
			// aapt resource value: 0x7f0801d3
			public const int intercom_snooze = 2131231187;
			
			// aapt resource value: 0x7f0801d4
			public const int intercom_solid_circle = 2131231188;
			
			// aapt resource value: 0x7f0801d5
			public const int intercom_spinner = 2131231189;
			
			// aapt resource value: 0x7f0801d6
			public const int intercom_square_image_preview = 2131231190;
			
			// aapt resource value: 0x7f0801d7
			public const int intercom_submitted = 2131231191;
			
			// aapt resource value: 0x7f0801d8
			public const int intercom_survey_loading_state = 2131231192;
			
			// aapt resource value: 0x7f0801d9
			public const int intercom_tab_dot_selector_dark = 2131231193;
			
			// aapt resource value: 0x7f0801da
			public const int intercom_tab_dot_selector_light = 2131231194;
			
			// aapt resource value: 0x7f0801db
			public const int intercom_text_attribute_input_background = 2131231195;
			
			// aapt resource value: 0x7f0801dc
			public const int intercom_ticket_detail_icon = 2131231196;
			
			// aapt resource value: 0x7f0801dd
			public const int intercom_ticket_notification = 2131231197;
			
			// aapt resource value: 0x7f0801de
			public const int intercom_top_shadow = 2131231198;
			
			// aapt resource value: 0x7f0801df
			public const int intercom_transparent_dark_circle = 2131231199;
			
			// aapt resource value: 0x7f0801e0
			public const int intercom_transparent_light_circle = 2131231200;
			
			// aapt resource value: 0x7f0801e1
			public const int intercom_twitter = 2131231201;
			
			// aapt resource value: 0x7f0801e2
			public const int intercom_unread_dot = 2131231202;
			
			// aapt resource value: 0x7f0801e3
			public const int intercom_video_shadow = 2131231203;
			
			// aapt resource value: 0x7f0801e4
			public const int intercom_video_thumbnail_fallback = 2131231204;
			
			// aapt resource value: 0x7f0801e5
			public const int intercom_white_cursor = 2131231205;
			
			// aapt resource value: 0x7f0801e6
			public const int item_divider_transparent_eight = 2131231206;
			
			// aapt resource value: 0x7f0801e7
			public const int layout_bg_rounded_corners = 2131231207;
			
			// aapt resource value: 0x7f0801e9
			public const int listview_item_no_ripple = 2131231209;
			
			// aapt resource value: 0x7f0801e8
			public const int list_view_divider_insets = 2131231208;
			
			// aapt resource value: 0x7f0801ea
			public const int loyalty_placeholder_bg = 2131231210;
			
			// aapt resource value: 0x7f0801eb
			public const int loyalty_progress_bg_line = 2131231211;
			
			// aapt resource value: 0x7f0801ec
			public const int loyalty_progress_line = 2131231212;
			
			// aapt resource value: 0x7f0801ed
			public const int loyalty_progress_placeholder_bg_line = 2131231213;
			
			// aapt resource value: 0x7f0801ee
			public const int loyalty_summary_bg = 2131231214;
			
			// aapt resource value: 0x7f0801ef
			public const int m3_appbar_background = 2131231215;
			
			// aapt resource value: 0x7f0801f0
			public const int m3_avd_hide_password = 2131231216;
			
			// aapt resource value: 0x7f0801f1
			public const int m3_avd_show_password = 2131231217;
			
			// aapt resource value: 0x7f0801f2
			public const int m3_password_eye = 2131231218;
			
			// aapt resource value: 0x7f0801f3
			public const int m3_popupmenu_background_overlay = 2131231219;
			
			// aapt resource value: 0x7f0801f4
			public const int m3_radiobutton_ripple = 2131231220;
			
			// aapt resource value: 0x7f0801f5
			public const int m3_selection_control_ripple = 2131231221;
			
			// aapt resource value: 0x7f0801f6
			public const int m3_tabs_background = 2131231222;
			
			// aapt resource value: 0x7f0801f7
			public const int m3_tabs_line_indicator = 2131231223;
			
			// aapt resource value: 0x7f0801f8
			public const int m3_tabs_rounded_line_indicator = 2131231224;
			
			// aapt resource value: 0x7f0801f9
			public const int m3_tabs_transparent_background = 2131231225;
			
			// aapt resource value: 0x7f0801fa
			public const int map_marker_asset_discount_icon = 2131231226;
			
			// aapt resource value: 0x7f0801fb
			public const int map_marker_asset_icon_ghost = 2131231227;
			
			// aapt resource value: 0x7f0801fc
			public const int map_marker_asset_icon_small = 2131231228;
			
			// aapt resource value: 0x7f0801fd
			public const int map_marker_asset_icon_small_electric = 2131231229;
			
			// aapt resource value: 0x7f0801fe
			public const int map_marker_asset_large_shape_center = 2131231230;
			
			// aapt resource value: 0x7f0801ff
			public const int map_marker_asset_large_shape_center_dark = 2131231231;
			
			// aapt resource value: 0x7f080200
			public const int map_marker_asset_large_shape_left = 2131231232;
			
			// aapt resource value: 0x7f080201
			public const int map_marker_asset_large_shape_left_dark = 2131231233;
			
			// aapt resource value: 0x7f080202
			public const int map_marker_asset_large_shape_right = 2131231234;
			
			// aapt resource value: 0x7f080203
			public const int map_marker_asset_large_shape_right_dark = 2131231235;
			
			// aapt resource value: 0x7f080204
			public const int map_marker_asset_medium_shape = 2131231236;
			
			// aapt resource value: 0x7f080205
			public const int map_marker_asset_medium_shape_dark = 2131231237;
			
			// aapt resource value: 0x7f080206
			public const int material_cursor_drawable = 2131231238;
			
			// aapt resource value: 0x7f080207
			public const int material_ic_calendar_black_24dp = 2131231239;
			
			// aapt resource value: 0x7f080208
			public const int material_ic_clear_black_24dp = 2131231240;
			
			// aapt resource value: 0x7f080209
			public const int material_ic_edit_black_24dp = 2131231241;
			
			// aapt resource value: 0x7f08020a
			public const int material_ic_keyboard_arrow_left_black_24dp = 2131231242;
			
			// aapt resource value: 0x7f08020b
			public const int material_ic_keyboard_arrow_next_black_24dp = 2131231243;
			
			// aapt resource value: 0x7f08020c
			public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231244;
			
			// aapt resource value: 0x7f08020d
			public const int material_ic_keyboard_arrow_right_black_24dp = 2131231245;
			
			// aapt resource value: 0x7f08020e
			public const int material_ic_menu_arrow_down_black_24dp = 2131231246;
			
			// aapt resource value: 0x7f08020f
			public const int material_ic_menu_arrow_up_black_24dp = 2131231247;
			
			// aapt resource value: 0x7f080210
			public const int mtrl_bottomsheet_drag_handle = 2131231248;
			
			// aapt resource value: 0x7f080211
			public const int mtrl_checkbox_button = 2131231249;
			
			// aapt resource value: 0x7f080212
			public const int mtrl_checkbox_button_checked_unchecked = 2131231250;
			
			// aapt resource value: 0x7f080213
			public const int mtrl_checkbox_button_icon = 2131231251;
			
			// aapt resource value: 0x7f080214
			public const int mtrl_checkbox_button_icon_checked_indeterminate = 2131231252;
			
			// aapt resource value: 0x7f080215
			public const int mtrl_checkbox_button_icon_checked_unchecked = 2131231253;
			
			// aapt resource value: 0x7f080216
			public const int mtrl_checkbox_button_icon_indeterminate_checked = 2131231254;
			
			// aapt resource value: 0x7f080217
			public const int mtrl_checkbox_button_icon_indeterminate_unchecked = 2131231255;
			
			// aapt resource value: 0x7f080218
			public const int mtrl_checkbox_button_icon_unchecked_checked = 2131231256;
			
			// aapt resource value: 0x7f080219
			public const int mtrl_checkbox_button_icon_unchecked_indeterminate = 2131231257;
			
			// aapt resource value: 0x7f08021a
			public const int mtrl_checkbox_button_unchecked_checked = 2131231258;
			
			// aapt resource value: 0x7f08021b
			public const int mtrl_dialog_background = 2131231259;
			
			// aapt resource value: 0x7f08021c
			public const int mtrl_dropdown_arrow = 2131231260;
			
			// aapt resource value: 0x7f08021d
			public const int mtrl_ic_arrow_drop_down = 2131231261;
			
			// aapt resource value: 0x7f08021e
			public const int mtrl_ic_arrow_drop_up = 2131231262;
			
			// aapt resource value: 0x7f08021f
			public const int mtrl_ic_cancel = 2131231263;
			
			// aapt resource value: 0x7f080221
			public const int mtrl_ic_checkbox_checked = 2131231265;
			
			// aapt resource value: 0x7f080222
			public const int mtrl_ic_checkbox_unchecked = 2131231266;
			
			// aapt resource value: 0x7f080220
			public const int mtrl_ic_check_mark = 2131231264;
			
			// aapt resource value: 0x7f080223
			public const int mtrl_ic_error = 2131231267;
			
			// aapt resource value: 0x7f080224
			public const int mtrl_ic_indeterminate = 2131231268;
			
			// aapt resource value: 0x7f080225
			public const int mtrl_navigation_bar_item_background = 2131231269;
			
			// aapt resource value: 0x7f080226
			public const int mtrl_popupmenu_background = 2131231270;
			
			// aapt resource value: 0x7f080227
			public const int mtrl_popupmenu_background_overlay = 2131231271;
			
			// aapt resource value: 0x7f080228
			public const int mtrl_switch_thumb = 2131231272;
			
			// aapt resource value: 0x7f080229
			public const int mtrl_switch_thumb_checked = 2131231273;
			
			// aapt resource value: 0x7f08022a
			public const int mtrl_switch_thumb_checked_pressed = 2131231274;
			
			// aapt resource value: 0x7f08022b
			public const int mtrl_switch_thumb_checked_unchecked = 2131231275;
			
			// aapt resource value: 0x7f08022c
			public const int mtrl_switch_thumb_pressed = 2131231276;
			
			// aapt resource value: 0x7f08022d
			public const int mtrl_switch_thumb_pressed_checked = 2131231277;
			
			// aapt resource value: 0x7f08022e
			public const int mtrl_switch_thumb_pressed_unchecked = 2131231278;
			
			// aapt resource value: 0x7f08022f
			public const int mtrl_switch_thumb_unchecked = 2131231279;
			
			// aapt resource value: 0x7f080230
			public const int mtrl_switch_thumb_unchecked_checked = 2131231280;
			
			// aapt resource value: 0x7f080231
			public const int mtrl_switch_thumb_unchecked_pressed = 2131231281;
			
			// aapt resource value: 0x7f080232
			public const int mtrl_switch_track = 2131231282;
			
			// aapt resource value: 0x7f080233
			public const int mtrl_switch_track_decoration = 2131231283;
			
			// aapt resource value: 0x7f080234
			public const int mtrl_tabs_default_indicator = 2131231284;
			
			// aapt resource value: 0x7f080235
			public const int navigation_empty_icon = 2131231285;
			
			// aapt resource value: 0x7f080236
			public const int notification_action_background = 2131231286;
			
			// aapt resource value: 0x7f080237
			public const int notification_bg = 2131231287;
			
			// aapt resource value: 0x7f080238
			public const int notification_bg_low = 2131231288;
			
			// aapt resource value: 0x7f080239
			public const int notification_bg_low_normal = 2131231289;
			
			// aapt resource value: 0x7f08023a
			public const int notification_bg_low_pressed = 2131231290;
			
			// aapt resource value: 0x7f08023b
			public const int notification_bg_normal = 2131231291;
			
			// aapt resource value: 0x7f08023c
			public const int notification_bg_normal_pressed = 2131231292;
			
			// aapt resource value: 0x7f08023d
			public const int notification_icon_background = 2131231293;
			
			// aapt resource value: 0x7f08023e
			public const int notification_oversize_large_icon_bg = 2131231294;
			
			// aapt resource value: 0x7f08023f
			public const int notification_template_icon_bg = 2131231295;
			
			// aapt resource value: 0x7f080240
			public const int notification_template_icon_low_bg = 2131231296;
			
			// aapt resource value: 0x7f080241
			public const int notification_tile_bg = 2131231297;
			
			// aapt resource value: 0x7f080242
			public const int notify_panel_notification_icon_bg = 2131231298;
			
			// aapt resource value: 0x7f080243
			public const int valdalor_bottom_sheet_arrow_down = 2131231299;
			
			// aapt resource value: 0x7f080244
			public const int valdalor_bottom_sheet_arrow_up = 2131231300;
			
			// aapt resource value: 0x7f080245
			public const int valdalor_button_disabled = 2131231301;
			
			// aapt resource value: 0x7f080246
			public const int valdalor_button_disabled_empty = 2131231302;
			
			// aapt resource value: 0x7f080247
			public const int valdalor_button_focus = 2131231303;
			
			// aapt resource value: 0x7f080248
			public const int valdalor_button_focus_empty = 2131231304;
			
			// aapt resource value: 0x7f080249
			public const int valdalor_button_focus_language = 2131231305;
			
			// aapt resource value: 0x7f08024a
			public const int valdalor_button_pressed = 2131231306;
			
			// aapt resource value: 0x7f08024b
			public const int valdalor_button_pressed_language = 2131231307;
			
			// aapt resource value: 0x7f08024c
			public const int valdalor_button_round_background = 2131231308;
			
			// aapt resource value: 0x7f08024d
			public const int valdalor_button_round_background_empty = 2131231309;
			
			// aapt resource value: 0x7f08024e
			public const int valdalor_button_round_background_right_side = 2131231310;
			
			// aapt resource value: 0x7f08024f
			public const int valdalor_button_round_transparent_background = 2131231311;
			
			// aapt resource value: 0x7f080250
			public const int valdalor_button_transparent_focused = 2131231312;
			
			// aapt resource value: 0x7f080251
			public const int valdalor_button_transparent_pressed = 2131231313;
			
			// aapt resource value: 0x7f080252
			public const int valdalor_button_transparent_unfocused = 2131231314;
			
			// aapt resource value: 0x7f080253
			public const int valdalor_button_unfocused = 2131231315;
			
			// aapt resource value: 0x7f080254
			public const int valdalor_button_unfocused_empty = 2131231316;
			
			// aapt resource value: 0x7f080255
			public const int valdalor_button_unfocused_language = 2131231317;
			
			// aapt resource value: 0x7f080256
			public const int valdalor_card_back_too_blurry = 2131231318;
			
			// aapt resource value: 0x7f080257
			public const int valdalor_card_back_too_dark = 2131231319;
			
			// aapt resource value: 0x7f080258
			public const int valdalor_card_back_too_small = 2131231320;
			
			// aapt resource value: 0x7f080259
			public const int valdalor_card_too_blurry = 2131231321;
			
			// aapt resource value: 0x7f08025a
			public const int valdalor_card_too_dark = 2131231322;
			
			// aapt resource value: 0x7f08025b
			public const int valdalor_card_too_small = 2131231323;
			
			// aapt resource value: 0x7f08025c
			public const int valdalor_close_icon = 2131231324;
			
			// aapt resource value: 0x7f08025d
			public const int valdalor_close_icon_color = 2131231325;
			
			// aapt resource value: 0x7f08025e
			public const int valdalor_close_white_icon = 2131231326;
			
			// aapt resource value: 0x7f08025f
			public const int valdalor_color_empty_button_text = 2131231327;
			
			// aapt resource value: 0x7f080260
			public const int valdalor_dashed_background = 2131231328;
			
			// aapt resource value: 0x7f080261
			public const int valdalor_default_passport_scan_pager_dot = 2131231329;
			
			// aapt resource value: 0x7f080262
			public const int valdalor_dialog_rounded_background = 2131231330;
			
			// aapt resource value: 0x7f080263
			public const int valdalor_dotted_bg = 2131231331;
			
			// aapt resource value: 0x7f080264
			public const int valdalor_driving_license_back = 2131231332;
			
			// aapt resource value: 0x7f080265
			public const int valdalor_driving_license_front = 2131231333;
			
			// aapt resource value: 0x7f080266
			public const int valdalor_driving_license_icon_back = 2131231334;
			
			// aapt resource value: 0x7f080267
			public const int valdalor_driving_license_icon_front = 2131231335;
			
			// aapt resource value: 0x7f080268
			public const int valdalor_driving_start_icon_line = 2131231336;
			
			// aapt resource value: 0x7f080269
			public const int valdalor_face_bad_lighting = 2131231337;
			
			// aapt resource value: 0x7f08026a
			public const int valdalor_face_not_neutral = 2131231338;
			
			// aapt resource value: 0x7f08026b
			public const int valdalor_face_too_blurry = 2131231339;
			
			// aapt resource value: 0x7f08026c
			public const int valdalor_hold_document = 2131231340;
			
			// aapt resource value: 0x7f08026d
			public const int valdalor_ic_arrow_right = 2131231341;
			
			// aapt resource value: 0x7f08026e
			public const int valdalor_ic_choose_document = 2131231342;
			
			// aapt resource value: 0x7f08026f
			public const int valdalor_ic_choose_driving_license = 2131231343;
			
			// aapt resource value: 0x7f080270
			public const int valdalor_ic_choose_id = 2131231344;
			
			// aapt resource value: 0x7f080271
			public const int valdalor_ic_choose_passport = 2131231345;
			
			// aapt resource value: 0x7f080272
			public const int valdalor_ic_document_mistake = 2131231346;
			
			// aapt resource value: 0x7f080273
			public const int valdalor_ic_driver_licence = 2131231347;
			
			// aapt resource value: 0x7f080274
			public const int valdalor_ic_error = 2131231348;
			
			// aapt resource value: 0x7f080275
			public const int valdalor_ic_error_man = 2131231349;
			
			// aapt resource value: 0x7f080276
			public const int valdalor_ic_help = 2131231350;
			
			// aapt resource value: 0x7f080277
			public const int valdalor_ic_help_half_rounded = 2131231351;
			
			// aapt resource value: 0x7f080279
			public const int valdalor_ic_identification_success = 2131231353;
			
			// aapt resource value: 0x7f080278
			public const int valdalor_ic_id_card = 2131231352;
			
			// aapt resource value: 0x7f08027a
			public const int valdalor_ic_interrupted = 2131231354;
			
			// aapt resource value: 0x7f08027b
			public const int valdalor_ic_left = 2131231355;
			
			// aapt resource value: 0x7f08027c
			public const int valdalor_ic_logs = 2131231356;
			
			// aapt resource value: 0x7f08027d
			public const int valdalor_ic_nfc_identification_success = 2131231357;
			
			// aapt resource value: 0x7f08027e
			public const int valdalor_ic_nfc_step = 2131231358;
			
			// aapt resource value: 0x7f08027f
			public const int valdalor_ic_onboarding_selfie = 2131231359;
			
			// aapt resource value: 0x7f080280
			public const int valdalor_ic_passport = 2131231360;
			
			// aapt resource value: 0x7f080281
			public const int valdalor_ic_passport_blurry = 2131231361;
			
			// aapt resource value: 0x7f080282
			public const int valdalor_ic_passport_too_dark = 2131231362;
			
			// aapt resource value: 0x7f080283
			public const int valdalor_ic_passport_too_small = 2131231363;
			
			// aapt resource value: 0x7f080284
			public const int valdalor_ic_right = 2131231364;
			
			// aapt resource value: 0x7f080285
			public const int valdalor_ic_success = 2131231365;
			
			// aapt resource value: 0x7f08028c
			public const int valdalor_identity_card_mrz = 2131231372;
			
			// aapt resource value: 0x7f080286
			public const int valdalor_id_back = 2131231366;
			
			// aapt resource value: 0x7f080287
			public const int valdalor_id_front = 2131231367;
			
			// aapt resource value: 0x7f080288
			public const int valdalor_id_front_frame = 2131231368;
			
			// aapt resource value: 0x7f080289
			public const int valdalor_id_icon_back = 2131231369;
			
			// aapt resource value: 0x7f08028a
			public const int valdalor_id_icon_front = 2131231370;
			
			// aapt resource value: 0x7f08028b
			public const int valdalor_id_mrz_frame = 2131231371;
			
			// aapt resource value: 0x7f08028d
			public const int valdalor_liveness_hint_background = 2131231373;
			
			// aapt resource value: 0x7f08028e
			public const int valdalor_logo2 = 2131231374;
			
			// aapt resource value: 0x7f08028f
			public const int valdalor_nfc_instructions_id_card = 2131231375;
			
			// aapt resource value: 0x7f080290
			public const int valdalor_nfc_instructions_passport = 2131231376;
			
			// aapt resource value: 0x7f080291
			public const int valdalor_normal_bg = 2131231377;
			
			// aapt resource value: 0x7f080292
			public const int valdalor_onboarding_finished = 2131231378;
			
			// aapt resource value: 0x7f080293
			public const int valdalor_onboarding_photo_document = 2131231379;
			
			// aapt resource value: 0x7f080294
			public const int valdalor_other_frame = 2131231380;
			
			// aapt resource value: 0x7f080295
			public const int valdalor_passport_frame = 2131231381;
			
			// aapt resource value: 0x7f080296
			public const int valdalor_passport_front = 2131231382;
			
			// aapt resource value: 0x7f080297
			public const int valdalor_passport_front_frame = 2131231383;
			
			// aapt resource value: 0x7f080298
			public const int valdalor_passport_icon = 2131231384;
			
			// aapt resource value: 0x7f080299
			public const int valdalor_passport_mrz = 2131231385;
			
			// aapt resource value: 0x7f08029a
			public const int valdalor_passport_scan_help_pager_selector = 2131231386;
			
			// aapt resource value: 0x7f08029b
			public const int valdalor_passport_too_blurry = 2131231387;
			
			// aapt resource value: 0x7f08029c
			public const int valdalor_passport_too_dark = 2131231388;
			
			// aapt resource value: 0x7f08029d
			public const int valdalor_passport_too_small = 2131231389;
			
			// aapt resource value: 0x7f08029e
			public const int valdalor_poa = 2131231390;
			
			// aapt resource value: 0x7f08029f
			public const int valdalor_poa_blurry = 2131231391;
			
			// aapt resource value: 0x7f0802a0
			public const int valdalor_poa_dark = 2131231392;
			
			// aapt resource value: 0x7f0802a1
			public const int valdalor_poa_document = 2131231393;
			
			// aapt resource value: 0x7f0802a2
			public const int valdalor_poa_document_icon = 2131231394;
			
			// aapt resource value: 0x7f0802a3
			public const int valdalor_poa_small = 2131231395;
			
			// aapt resource value: 0x7f0802a4
			public const int valdalor_rounded_corner_bg_black = 2131231396;
			
			// aapt resource value: 0x7f0802a5
			public const int valdalor_rounded_corner_bg_green = 2131231397;
			
			// aapt resource value: 0x7f0802a6
			public const int valdalor_scan_help_pager_selector = 2131231398;
			
			// aapt resource value: 0x7f0802a7
			public const int valdalor_selected_passport_scan_pager_dot = 2131231399;
			
			// aapt resource value: 0x7f0802a8
			public const int valdalor_selfie_v2 = 2131231400;
			
			// aapt resource value: 0x7f0802a9
			public const int valdalor_selfie_with_document = 2131231401;
			
			// aapt resource value: 0x7f0802aa
			public const int valdalor_selfie_with_document_icon = 2131231402;
			
			// aapt resource value: 0x7f0802ab
			public const int valdalor_text_input_selector = 2131231403;
			
			// aapt resource value: 0x7f0802ac
			public const int valdalor_trash_icon_disabled = 2131231404;
			
			// aapt resource value: 0x7f0802ad
			public const int valdalor_trash_icon_enabled = 2131231405;
			
			// aapt resource value: 0x7f0802ae
			public const int valdalor_tutorial_illustration_card_back = 2131231406;
			
			// aapt resource value: 0x7f0802af
			public const int valdalor_tutorial_illustration_card_front = 2131231407;
			
			// aapt resource value: 0x7f0802b0
			public const int valdalor_tutorial_illustration_passport = 2131231408;
			
			// aapt resource value: 0x7f0802b1
			public const int valdalor_tutorial_illustration_passport_front = 2131231409;
			
			// aapt resource value: 0x7f0802b2
			public const int valdalor_tutorial_illustration_video = 2131231410;
			
			// aapt resource value: 0x7f0802b3
			public const int valdalor_upload_icon = 2131231411;
			
			// aapt resource value: 0x7f0802b4
			public const int preference_list_divider_material = 2131231412;
			
			// aapt resource value: 0x7f0802b5
			public const int pricing_bg_promotion = 2131231413;
			
			// aapt resource value: 0x7f0802d2
			public const int roundedbg = 2131231442;
			
			// aapt resource value: 0x7f0802d3
			public const int roundedbgdark = 2131231443;
			
			// aapt resource value: 0x7f0802b7
			public const int rounded_bg = 2131231415;
			
			// aapt resource value: 0x7f0802b8
			public const int rounded_border_sixteen_grayscale_lighter = 2131231416;
			
			// aapt resource value: 0x7f0802b9
			public const int rounded_border_sixteen_grayscale_lightest = 2131231417;
			
			// aapt resource value: 0x7f0802ba
			public const int rounded_carpool_chat_bg_me = 2131231418;
			
			// aapt resource value: 0x7f0802bb
			public const int rounded_carpool_chat_bg_other = 2131231419;
			
			// aapt resource value: 0x7f0802bc
			public const int rounded_carpool_event_bg_me = 2131231420;
			
			// aapt resource value: 0x7f0802bd
			public const int rounded_carpool_event_bg_other = 2131231421;
			
			// aapt resource value: 0x7f0802be
			public const int rounded_corners_bottom_sixteen_white = 2131231422;
			
			// aapt resource value: 0x7f0802bf
			public const int rounded_corners_bottom_twenty_four_white = 2131231423;
			
			// aapt resource value: 0x7f0802c0
			public const int rounded_corners_eight = 2131231424;
			
			// aapt resource value: 0x7f0802c1
			public const int rounded_corners_eight_white_bg = 2131231425;
			
			// aapt resource value: 0x7f0802c2
			public const int rounded_corners_gs_lighter_ripple = 2131231426;
			
			// aapt resource value: 0x7f0802c3
			public const int rounded_corners_gs_lightest_no_ripple_bg = 2131231427;
			
			// aapt resource value: 0x7f0802c4
			public const int rounded_corners_gs_lightest_ripple = 2131231428;
			
			// aapt resource value: 0x7f0802c5
			public const int rounded_corners_sixteen_grayscale_light = 2131231429;
			
			// aapt resource value: 0x7f0802c6
			public const int rounded_corners_sixteen_grayscale_lightest = 2131231430;
			
			// aapt resource value: 0x7f0802c7
			public const int rounded_corners_sixteen_orange_lightest = 2131231431;
			
			// aapt resource value: 0x7f0802c8
			public const int rounded_corners_sixteen_white = 2131231432;
			
			// aapt resource value: 0x7f0802c9
			public const int rounded_corners_sixteen_white_no_ripple = 2131231433;
			
			// aapt resource value: 0x7f0802ca
			public const int rounded_corners_top_sixteen_white = 2131231434;
			
			// aapt resource value: 0x7f0802cb
			public const int rounded_corners_top_ten_white = 2131231435;
			
			// aapt resource value: 0x7f0802cc
			public const int rounded_corners_top_twenty_four_white = 2131231436;
			
			// aapt resource value: 0x7f0802cd
			public const int rounded_corners_twenty_grayscale_lighter = 2131231437;
			
			// aapt resource value: 0x7f0802ce
			public const int rounded_dashed_stroke_sixteen = 2131231438;
			
			// aapt resource value: 0x7f0802cf
			public const int rounded_lightest_edittext = 2131231439;
			
			// aapt resource value: 0x7f0802d0
			public const int rounded_name_plate = 2131231440;
			
			// aapt resource value: 0x7f0802d1
			public const int rounded_with_border = 2131231441;
			
			// aapt resource value: 0x7f0802b6
			public const int round_button_click = 2131231414;
			
			// aapt resource value: 0x7f0802d4
			public const int search_round_frame = 2131231444;
			
			// aapt resource value: 0x7f0802d5
			public const int search_round_frame_focused = 2131231445;
			
			// aapt resource value: 0x7f0802d6
			public const int seekbar_thumb = 2131231446;
			
			// aapt resource value: 0x7f0802d7
			public const int selectable_item_background_rounded_corners_sixteen = 2131231447;
			
			// aapt resource value: 0x7f0802d8
			public const int splash_logo = 2131231448;
			
			// aapt resource value: 0x7f0802d9
			public const int splash_logo_winter = 2131231449;
			
			// aapt resource value: 0x7f0802da
			public const int strike_through_grayscale_base = 2131231450;
			
			// aapt resource value: 0x7f0802db
			public const int test_level_drawable = 2131231451;
			
			// aapt resource value: 0x7f0802dc
			public const int text_color_change_on_click = 2131231452;
			
			// aapt resource value: 0x7f0802dd
			public const int text_color_change_on_click_grayscale_darkest = 2131231453;
			
			// aapt resource value: 0x7f0802de
			public const int text_color_change_on_click_orange = 2131231454;
			
			// aapt resource value: 0x7f0802df
			public const int text_color_change_on_click_white = 2131231455;
			
			// aapt resource value: 0x7f0802e0
			public const int toast_alert = 2131231456;
			
			// aapt resource value: 0x7f0802e1
			public const int toast_bg = 2131231457;
			
			// aapt resource value: 0x7f0802e2
			public const int toast_discount = 2131231458;
			
			// aapt resource value: 0x7f0802e3
			public const int toast_fee = 2131231459;
			
			// aapt resource value: 0x7f0802e4
			public const int toast_flag_ee = 2131231460;
			
			// aapt resource value: 0x7f0802e5
			public const int toast_flag_lt = 2131231461;
			
			// aapt resource value: 0x7f0802e6
			public const int toast_flag_lv = 2131231462;
			
			// aapt resource value: 0x7f0802e7
			public const int toast_loyalty = 2131231463;
			
			// aapt resource value: 0x7f0802e8
			public const int toast_no_parking = 2131231464;
			
			// aapt resource value: 0x7f0802e9
			public const int tooltip_frame_dark = 2131231465;
			
			// aapt resource value: 0x7f0802ea
			public const int tooltip_frame_light = 2131231466;
			
			// aapt resource value: 0x7f0802eb
			public const int tooltip_left_shape = 2131231467;
			
			// aapt resource value: 0x7f0802ec
			public const int white_oval = 2131231468;
		}
	}
}
#pragma warning restore 1591
