#pragma warning disable 1591

namespace MelriFen.Android {
    public partial class Resource {
        
        public partial class Layout {
            
            public const int abc_action_bar_title_item = 2131558400;
            
            public const int abc_action_bar_up_container = 2131558401;
            
            public const int abc_action_menu_item_layout = 2131558402;
            
            public const int abc_action_menu_layout = 2131558403;
            
            public const int abc_action_mode_bar = 2131558404;
            
            public const int abc_action_mode_close_item_material = 2131558405;
            
            public const int abc_activity_chooser_view = 2131558406;
            
            public const int abc_activity_chooser_view_list_item = 2131558407;
            
            public const int abc_alert_dialog_button_bar_material = 2131558408;
            
            public const int abc_alert_dialog_material = 2131558409;
            
            public const int abc_alert_dialog_title_material = 2131558410;
            
            public const int abc_cascading_menu_item_layout = 2131558411;
            
            public const int abc_dialog_title_material = 2131558412;
            
            public const int abc_expanded_menu_layout = 2131558413;
            
            public const int abc_list_menu_item_checkbox = 2131558414;
            
            public const int abc_list_menu_item_icon = 2131558415;
            
            public const int abc_list_menu_item_layout = 2131558416;
            
            public const int abc_list_menu_item_radio = 2131558417;
            
            public const int abc_popup_menu_header_item_layout = 2131558418;
            
            public const int abc_popup_menu_item_layout = 2131558419;
            
            public const int abc_screen_content_include = 2131558420;
            
            public const int abc_screen_simple = 2131558421;
            
            public const int abc_screen_simple_overlay_action_mode = 2131558422;
            
            public const int abc_screen_toolbar = 2131558423;
            
            public const int abc_search_dropdown_item_icons_2line = 2131558424;
            
            public const int abc_search_view = 2131558425;
            
            public const int abc_select_dialog_material = 2131558426;
            
            public const int abc_tooltip = 2131558427;
            
            public const int AboutUsActionItemView = 2131558428;
            
            public const int AboutUsView = 2131558429;
            
            public const int AccountStatusMessageWidget = 2131558430;
            
            public const int ActiveAccountInfoView = 2131558431;
            
            public const int ActiveSubscriptionView = 2131558432;
            
            public const int activity_launcher = 2131558433;
            
            public const int AddAddressView = 2131558434;
            
            public const int AddDiscountView = 2131558435;
            
            public const int AgeRestrictionInfoView = 2131558436;
            
            public const int AgreementsView = 2131558437;
            
            public const int AppliedDiscountsItemView = 2131558438;
            
            public const int ApplyFiltersButtonView = 2131558439;
            
            public const int ArticleItemView = 2131558440;
            
            public const int ArticleListView = 2131558441;
            
            public const int AssetDiscountsItemView = 2131558442;
            
            public const int AssetDiscountsView = 2131558443;
            
            public const int AssetDrawerFeaturesItemView = 2131558444;
            
            public const int AssetDrawerView = 2131558445;
            
            public const int autofill_inline_suggestion = 2131558446;
            
            public const int AutoReservationView = 2131558447;
            
            public const int browser_actions_context_menu_page = 2131558448;
            
            public const int browser_actions_context_menu_row = 2131558449;
            
            public const int cameraview_gl_view = 2131558450;
            
            public const int cameraview_layout_focus_marker = 2131558451;
            
            public const int cameraview_surface_view = 2131558452;
            
            public const int cameraview_texture_view = 2131558453;
            
            public const int CarpoolAcceptedRequestView = 2131558454;
            
            public const int CarpoolChatEventItem = 2131558455;
            
            public const int CarpoolChatListItemView = 2131558456;
            
            public const int CarpoolChatListView = 2131558457;
            
            public const int CarpoolChatView = 2131558458;
            
            public const int CarpoolCreateListingItemView = 2131558459;
            
            public const int CarpoolDetailsItemView = 2131558460;
            
            public const int CarpoolDetailsView = 2131558461;
            
            public const int CarpoolFindListingView = 2131558462;
            
            public const int CarpoolListingDriverItemView = 2131558463;
            
            public const int CarpoolListingPassengerItemView = 2131558464;
            
            public const int CarpoolOnboardingView = 2131558465;
            
            public const int CarpoolOnboardingViewItem = 2131558466;
            
            public const int CarpoolPendingRequestView = 2131558467;
            
            public const int CashbackCouponItemView = 2131558468;
            
            public const int ChangeEmailView = 2131558469;
            
            public const int ChangePhoneNumberView = 2131558470;
            
            public const int CompleteAccountStepItemView = 2131558471;
            
            public const int CompleteAccountView = 2131558472;
            
            public const int CookieDetailsItemView = 2131558473;
            
            public const int CookieDetailsView = 2131558474;
            
            public const int CookiesItemView = 2131558475;
            
            public const int CookiesOnboardingView = 2131558476;
            
            public const int CookiesView = 2131558477;
            
            public const int CouponItemView = 2131558478;
            
            public const int CreatePersonalUserAgreementsView = 2131558479;
            
            public const int CreatePersonalUserEmailView = 2131558480;
            
            public const int custom_dialog = 2131558481;
            
            public const int design_bottom_navigation_item = 2131558482;
            
            public const int design_bottom_sheet_dialog = 2131558483;
            
            public const int design_layout_snackbar = 2131558484;
            
            public const int design_layout_snackbar_include = 2131558485;
            
            public const int design_layout_tab_icon = 2131558486;
            
            public const int design_layout_tab_text = 2131558487;
            
            public const int design_menu_item_action_area = 2131558488;
            
            public const int design_navigation_item = 2131558489;
            
            public const int design_navigation_item_header = 2131558490;
            
            public const int design_navigation_item_separator = 2131558491;
            
            public const int design_navigation_item_subheader = 2131558492;
            
            public const int design_navigation_menu = 2131558493;
            
            public const int design_navigation_menu_item = 2131558494;
            
            public const int design_text_input_end_icon = 2131558495;
            
            public const int design_text_input_start_icon = 2131558496;
            
            public const int DiscountsView = 2131558497;
            
            public const int dp_example = 2131558498;
            
            public const int DriverLicenseVerifyTypeItemView = 2131558499;
            
            public const int DriverLicenseView = 2131558500;
            
            public const int EnterContactDetailsView = 2131558501;
            
            public const int ErrorMessageWidget = 2131558502;
            
            public const int expand_button = 2131558503;
            
            public const int ExtraDistanceRatePopover = 2131558504;
            
            public const int ExtraDurationRatePopover = 2131558505;
            
            public const int facetec_additional_review_fragment = 2131558506;
            
            public const int facetec_facescan_fragment = 2131558507;
            
            public const int facetec_guidance_center_content_fragment = 2131558508;
            
            public const int facetec_guidance_fragment = 2131558509;
            
            public const int facetec_idscan_fragment = 2131558510;
            
            public const int facetec_main_activity = 2131558511;
            
            public const int facetec_ocr_confirmation_fragment = 2131558512;
            
            public const int facetec_results_fragment = 2131558513;
            
            public const int facetec_retry_screen_center_content_fragment = 2131558514;
            
            public const int facetec_securing_camera_fragment = 2131558515;
            
            public const int FeatureToastView = 2131558516;
            
            public const int FeedbackCompletedView = 2131558517;
            
            public const int FeedbackPhotoItemView = 2131558518;
            
            public const int FeedbackView = 2131558519;
            
            public const int FilledFloatingEditText = 2131558520;
            
            public const int FinesAndDamagesItemView = 2131558521;
            
            public const int FinesAndDamagesView = 2131558522;
            
            public const int fingerprint_dialog_layout = 2131558523;
            
            public const int FinishTripPopover = 2131558524;
            
            public const int FranchisePopover = 2131558525;
            
            public const int FuelCardPopover = 2131558526;
            
            public const int GetHelpOptionItemView = 2131558527;
            
            public const int IdentityVerificationView = 2131558528;
            
            public const int image_frame = 2131558529;
            
            public const int ime_base_split_test_activity = 2131558530;
            
            public const int ime_secondary_split_test_activity = 2131558531;
            
            public const int inapp_activity = 2131558532;
            
            public const int inapp_cover = 2131558533;
            
            public const int inapp_cover_image = 2131558534;
            
            public const int inapp_footer = 2131558535;
            
            public const int inapp_half_interstitial = 2131558536;
            
            public const int inapp_half_interstitial_image = 2131558537;
            
            public const int inapp_header = 2131558538;
            
            public const int inapp_html_footer = 2131558539;
            
            public const int inapp_html_full = 2131558540;
            
            public const int inapp_html_header = 2131558541;
            
            public const int inapp_interstitial = 2131558542;
            
            public const int inapp_interstitial_image = 2131558543;
            
            public const int inbox_activity = 2131558544;
            
            public const int inbox_carousel_image_layout = 2131558545;
            
            public const int inbox_carousel_layout = 2131558546;
            
            public const int inbox_carousel_text_layout = 2131558547;
            
            public const int inbox_icon_message_layout = 2131558548;
            
            public const int inbox_list_view = 2131558549;
            
            public const int inbox_simple_message_layout = 2131558550;
            
            public const int InfoMessageWidget = 2131558551;
            
            public const int InfoPopover = 2131558552;
            
            public const int InformationView = 2131558553;
            
            public const int IntercomArticleItemView = 2131558641;
            
            public const int IntercomCollectionstItemView = 2131558642;
            
            public const int IntercomCollectionsView = 2131558643;
            
            public const int intercom_activity_article_search = 2131558554;
            
            public const int intercom_activity_carousel = 2131558555;
            
            public const int intercom_activity_help_center_article = 2131558556;
            
            public const int intercom_activity_lightbox = 2131558557;
            
            public const int intercom_activity_note = 2131558558;
            
            public const int intercom_activity_post = 2131558559;
            
            public const int intercom_activity_sheet = 2131558560;
            
            public const int intercom_activity_video = 2131558561;
            
            public const int intercom_admin_is_typing = 2131558562;
            
            public const int intercom_attribute_error = 2131558563;
            
            public const int intercom_attribute_name = 2131558564;
            
            public const int intercom_blocks_admin_layout = 2131558565;
            
            public const int intercom_blocks_article_layout = 2131558566;
            
            public const int intercom_blocks_carousel_layout = 2131558567;
            
            public const int intercom_blocks_container_card_layout = 2131558568;
            
            public const int intercom_blocks_container_layout = 2131558569;
            
            public const int intercom_blocks_note_layout = 2131558570;
            
            public const int intercom_blocks_user_layout = 2131558571;
            
            public const int intercom_card_list_block = 2131558572;
            
            public const int intercom_carousel_action_button = 2131558573;
            
            public const int intercom_carousel_action_button_tick = 2131558574;
            
            public const int intercom_composer_activity_gallery_lightbox = 2131558575;
            
            public const int intercom_composer_activity_input_full_screen = 2131558576;
            
            public const int intercom_composer_edit_text = 2131558577;
            
            public const int intercom_composer_empty_view = 2131558578;
            
            public const int intercom_composer_empty_view_layout = 2131558579;
            
            public const int intercom_composer_expanded_image_list_item = 2131558580;
            
            public const int intercom_composer_fragment_composer_gallery = 2131558581;
            
            public const int intercom_composer_fragment_composer_gallery_expanded = 2131558582;
            
            public const int intercom_composer_fragment_empty = 2131558583;
            
            public const int intercom_composer_gallery_lightbox_fragment = 2131558584;
            
            public const int intercom_composer_holder = 2131558585;
            
            public const int intercom_composer_image_list_item = 2131558586;
            
            public const int intercom_composer_input_icon_view_layout = 2131558587;
            
            public const int intercom_composer_layout = 2131558588;
            
            public const int intercom_composer_loading_view = 2131558589;
            
            public const int intercom_composer_media_item_layout = 2131558590;
            
            public const int intercom_composer_view_layout = 2131558591;
            
            public const int intercom_container_layout = 2131558592;
            
            public const int intercom_conversation_coordinator = 2131558593;
            
            public const int intercom_conversation_rating_block = 2131558594;
            
            public const int intercom_conversation_view = 2131558595;
            
            public const int intercom_default_launcher = 2131558596;
            
            public const int intercom_error_conversation = 2131558597;
            
            public const int intercom_error_inbox = 2131558598;
            
            public const int intercom_error_sheet = 2131558599;
            
            public const int intercom_expander_button = 2131558600;
            
            public const int intercom_fake_composer = 2131558601;
            
            public const int intercom_fragment_carousel_screen = 2131558602;
            
            public const int intercom_fragment_conversation = 2131558603;
            
            public const int intercom_fragment_help_center_article = 2131558604;
            
            public const int intercom_fragment_inbox = 2131558605;
            
            public const int intercom_gallery_input_toolbar = 2131558606;
            
            public const int intercom_gif_input_search = 2131558607;
            
            public const int intercom_gif_input_toolbar = 2131558608;
            
            public const int intercom_home_toolbar = 2131558609;
            
            public const int intercom_image_text_block = 2131558610;
            
            public const int intercom_link_block = 2131558611;
            
            public const int intercom_messenger_card_block = 2131558612;
            
            public const int intercom_notification_pill = 2131558613;
            
            public const int intercom_onboarding_layout = 2131558614;
            
            public const int intercom_preview_chat_full_overlay = 2131558615;
            
            public const int intercom_preview_chat_snippet_overlay = 2131558616;
            
            public const int intercom_preview_notification = 2131558617;
            
            public const int intercom_progress_bar = 2131558618;
            
            public const int intercom_quick_reply_button = 2131558619;
            
            public const int intercom_quick_reply_layout = 2131558620;
            
            public const int intercom_row_attribute_collector_part = 2131558621;
            
            public const int intercom_row_composer_suggestions_part = 2131558623;
            
            public const int intercom_row_compose_view = 2131558622;
            
            public const int intercom_row_conversation_rating = 2131558624;
            
            public const int intercom_row_event = 2131558625;
            
            public const int intercom_row_inbox = 2131558626;
            
            public const int intercom_row_link = 2131558627;
            
            public const int intercom_row_link_list = 2131558628;
            
            public const int intercom_row_link_reply = 2131558629;
            
            public const int intercom_row_loading = 2131558630;
            
            public const int intercom_row_note = 2131558631;
            
            public const int intercom_row_post = 2131558632;
            
            public const int intercom_row_quick_reply_part = 2131558633;
            
            public const int intercom_row_user_part = 2131558634;
            
            public const int intercom_toolbar = 2131558635;
            
            public const int intercom_view_boolean_attribute = 2131558636;
            
            public const int intercom_view_help_center_reaction = 2131558637;
            
            public const int intercom_view_list_attribute = 2131558638;
            
            public const int intercom_view_text_attribute = 2131558639;
            
            public const int intercom_webview_card_input = 2131558640;
            
            public const int ItemSelectCountryItemView = 2131558644;
            
            public const int ItemSelectPhoneCodeItemView = 2131558645;
            
            public const int ItemSelectView = 2131558646;
            
            public const int layout_meta_data = 2131558647;
            
            public const int ListContentPopover = 2131558648;
            
            public const int ListRoundedMultilineItemView = 2131558649;
            
            public const int LiveTrafficInfoView = 2131558650;
            
            public const int loading = 2131558651;
            
            public const int loadingimage = 2131558652;
            
            public const int loadingprogress = 2131558653;
            
            public const int LoyaltyDetailsView = 2131558654;
            
            public const int LoyaltyGiftListView = 2131558655;
            
            public const int LoyaltySummaryView = 2131558656;
            
            public const int LoyaltyTierActiveItemView = 2131558657;
            
            public const int LoyaltyTierDefaultItemView = 2131558658;
            
            public const int m3_alert_dialog = 2131558659;
            
            public const int m3_alert_dialog_actions = 2131558660;
            
            public const int m3_alert_dialog_title = 2131558661;
            
            public const int m3_auto_complete_simple_item = 2131558662;
            
            public const int m3_side_sheet_dialog = 2131558663;
            
            public const int MainView = 2131558664;
            
            public const int MapMarkerAssetLargeSelectedView = 2131558665;
            
            public const int MapMarkerAssetLargeView = 2131558666;
            
            public const int MapMarkerAssetMediumSelectedView = 2131558667;
            
            public const int MapMarkerAssetMediumView = 2131558668;
            
            public const int MapView = 2131558669;
            
            public const int MarketingPreferenceItemView = 2131558670;
            
            public const int MarketingPreferencesView = 2131558671;
            
            public const int material_chip_input_combo = 2131558672;
            
            public const int material_clockface_textview = 2131558677;
            
            public const int material_clockface_view = 2131558678;
            
            public const int material_clock_display = 2131558673;
            
            public const int material_clock_display_divider = 2131558674;
            
            public const int material_clock_period_toggle = 2131558675;
            
            public const int material_clock_period_toggle_land = 2131558676;
            
            public const int material_radial_view_group = 2131558679;
            
            public const int material_textinput_timepicker = 2131558680;
            
            public const int material_timepicker = 2131558683;
            
            public const int material_timepicker_dialog = 2131558684;
            
            public const int material_timepicker_textinput_display = 2131558685;
            
            public const int material_time_chip = 2131558681;
            
            public const int material_time_input = 2131558682;
            
            public const int mtrl_alert_dialog = 2131558686;
            
            public const int mtrl_alert_dialog_actions = 2131558687;
            
            public const int mtrl_alert_dialog_title = 2131558688;
            
            public const int mtrl_alert_select_dialog_item = 2131558689;
            
            public const int mtrl_alert_select_dialog_multichoice = 2131558690;
            
            public const int mtrl_alert_select_dialog_singlechoice = 2131558691;
            
            public const int mtrl_auto_complete_simple_item = 2131558692;
            
            public const int mtrl_calendar_day = 2131558693;
            
            public const int mtrl_calendar_days_of_week = 2131558695;
            
            public const int mtrl_calendar_day_of_week = 2131558694;
            
            public const int mtrl_calendar_horizontal = 2131558696;
            
            public const int mtrl_calendar_month = 2131558697;
            
            public const int mtrl_calendar_months = 2131558700;
            
            public const int mtrl_calendar_month_labeled = 2131558698;
            
            public const int mtrl_calendar_month_navigation = 2131558699;
            
            public const int mtrl_calendar_vertical = 2131558701;
            
            public const int mtrl_calendar_year = 2131558702;
            
            public const int mtrl_layout_snackbar = 2131558703;
            
            public const int mtrl_layout_snackbar_include = 2131558704;
            
            public const int mtrl_navigation_rail_item = 2131558705;
            
            public const int mtrl_picker_actions = 2131558706;
            
            public const int mtrl_picker_dialog = 2131558707;
            
            public const int mtrl_picker_fullscreen = 2131558708;
            
            public const int mtrl_picker_header_dialog = 2131558709;
            
            public const int mtrl_picker_header_fullscreen = 2131558710;
            
            public const int mtrl_picker_header_selection_text = 2131558711;
            
            public const int mtrl_picker_header_title_text = 2131558712;
            
            public const int mtrl_picker_header_toggle = 2131558713;
            
            public const int mtrl_picker_text_input_date = 2131558714;
            
            public const int mtrl_picker_text_input_date_range = 2131558715;
            
            public const int mtrl_search_bar = 2131558716;
            
            public const int mtrl_search_view = 2131558717;
            
            public const int MyCarpoolListingView = 2131558718;
            
            public const int MyProfileListItemView = 2131558719;
            
            public const int MyProfileView = 2131558720;
            
            public const int NavTab = 2131558721;
            
            public const int NearbyAssetItemView = 2131558722;
            
            public const int NearbyBottomSheet = 2131558723;
            
            public const int NewsListItemVew = 2131558724;
            
            public const int NewsSummaryListView = 2131558725;
            
            public const int NewsView = 2131558726;
            
            public const int notification_action = 2131558727;
            
            public const int notification_action_tombstone = 2131558728;
            
            public const int notification_template_custom_big = 2131558729;
            
            public const int notification_template_icon_group = 2131558730;
            
            public const int notification_template_part_chronometer = 2131558731;
            
            public const int notification_template_part_time = 2131558732;
            
            public const int OnboardingViewItem = 2131558733;
            
            public const int valdalor_activity_main = 2131558734;
            
            public const int valdalor_dialog_passport_scan_help = 2131558735;
            
            public const int valdalor_fragment_capture_document_instructions = 2131558736;
            
            public const int valdalor_fragment_capture_poa_instructions = 2131558737;
            
            public const int valdalor_fragment_compare = 2131558738;
            
            public const int valdalor_fragment_identification_result = 2131558739;
            
            public const int valdalor_fragment_identification_waiting = 2131558740;
            
            public const int valdalor_fragment_liveness = 2131558741;
            
            public const int valdalor_fragment_liveness_passive = 2131558742;
            
            public const int valdalor_fragment_loading = 2131558743;
            
            public const int valdalor_fragment_mrz_scanner = 2131558745;
            
            public const int valdalor_fragment_mrz_scan_result = 2131558744;
            
            public const int valdalor_fragment_nfc_scan = 2131558746;
            
            public const int valdalor_fragment_nfc_scan_failure = 2131558747;
            
            public const int valdalor_fragment_nfc_scan_instructions = 2131558748;
            
            public const int valdalor_fragment_nfc_settings_instructions = 2131558749;
            
            public const int valdalor_fragment_photo = 2131558750;
            
            public const int valdalor_fragment_registration = 2131558751;
            
            public const int valdalor_fragment_select_document = 2131558752;
            
            public const int valdalor_fragment_select_poa_method = 2131558753;
            
            public const int valdalor_fragment_selfie_with_document_instructions = 2131558754;
            
            public const int valdalor_fragment_splash = 2131558755;
            
            public const int valdalor_fragment_start = 2131558756;
            
            public const int valdalor_fragment_success = 2131558757;
            
            public const int valdalor_fragment_terms = 2131558758;
            
            public const int valdalor_fragment_upload_poa = 2131558759;
            
            public const int valdalor_fragment_waiting = 2131558760;
            
            public const int valdalor_item_certificate = 2131558761;
            
            public const int valdalor_item_language = 2131558762;
            
            public const int valdalor_item_passport_scan_help = 2131558763;
            
            public const int valdalor_language_picker = 2131558764;
            
            public const int valdalor_layout_error = 2131558765;
            
            public const int valdalor_layout_start = 2131558766;
            
            public const int valdalor_logs_bottom_sheet = 2131558767;
            
            public const int PasscodeOverlayView = 2131558768;
            
            public const int PaymentCardItemView = 2131558769;
            
            public const int PaymentsView = 2131558770;
            
            public const int PhoneNumberVerificationView = 2131558771;
            
            public const int preference = 2131558772;
            
            public const int preference_category = 2131558773;
            
            public const int preference_category_material = 2131558774;
            
            public const int preference_dialog_edittext = 2131558775;
            
            public const int preference_dropdown = 2131558776;
            
            public const int preference_dropdown_material = 2131558777;
            
            public const int preference_information = 2131558778;
            
            public const int preference_information_material = 2131558779;
            
            public const int preference_list_fragment = 2131558780;
            
            public const int preference_material = 2131558781;
            
            public const int preference_recyclerview = 2131558782;
            
            public const int preference_widget_checkbox = 2131558783;
            
            public const int preference_widget_seekbar = 2131558784;
            
            public const int preference_widget_seekbar_material = 2131558785;
            
            public const int preference_widget_switch = 2131558786;
            
            public const int preference_widget_switch_compat = 2131558787;
            
            public const int PricingFooterView = 2131558788;
            
            public const int PricingPackageDetailsMultilineItemView = 2131558789;
            
            public const int PricingPackageDetailsSingleLineItemView = 2131558790;
            
            public const int PricingPackageDetailsView = 2131558791;
            
            public const int PricingPackageExtraInformationView = 2131558792;
            
            public const int PricingPackageInformationView = 2131558793;
            
            public const int PricingPackagesCustomView = 2131558794;
            
            public const int PricingPackagesMatrixCustomItemView = 2131558795;
            
            public const int PricingPackagesMatrixItemView = 2131558796;
            
            public const int PricingPackagesPromotionDriveOverItemView = 2131558797;
            
            public const int PricingPackagesPromotionItemView = 2131558798;
            
            public const int PricingPackageView = 2131558799;
            
            public const int ProfileActionListItemView = 2131558800;
            
            public const int ProfileFooterView = 2131558801;
            
            public const int ProfileView = 2131558802;
            
            public const int PromotionalToastView = 2131558803;
            
            public const int RadarDrawerStickyView = 2131558804;
            
            public const int RadarDrawerView = 2131558805;
            
            public const int ReferralView = 2131558806;
            
            public const int RegistrationBiometryPermissionView = 2131558807;
            
            public const int RegistrationEnterConfirmationCodeView = 2131558808;
            
            public const int RegistrationEnterPhoneNumberView = 2131558809;
            
            public const int ReportDamageExplanationView = 2131558810;
            
            public const int ReservationCompletedView = 2131558811;
            
            public const int ReservationDrawer = 2131558812;
            
            public const int ReservationReportProblemItemView = 2131558813;
            
            public const int ReservationView = 2131558814;
            
            public const int sdp_example = 2131558815;
            
            public const int SearchAddressCityItemView = 2131558816;
            
            public const int SearchAddressCurrentCitiesItemView = 2131558817;
            
            public const int SearchAddressSuggestionItemView = 2131558818;
            
            public const int SearchAddressView = 2131558819;
            
            public const int SebWebView = 2131558820;
            
            public const int SelectUserItemView = 2131558824;
            
            public const int SelectUserView = 2131558825;
            
            public const int select_dialog_item_material = 2131558821;
            
            public const int select_dialog_multichoice_material = 2131558822;
            
            public const int select_dialog_singlechoice_material = 2131558823;
            
            public const int ServiceFilterCategoryItemView = 2131558826;
            
            public const int ServiceFilterItemView = 2131558827;
            
            public const int ServiceFilterView = 2131558828;
            
            public const int SnackbarInfoView = 2131558829;
            
            public const int SnackbarNetworkView = 2131558830;
            
            public const int splash_screen_view = 2131558831;
            
            public const int StatefulPopoverAlertView = 2131558832;
            
            public const int StatefulPopoverErrorView = 2131558833;
            
            public const int StatefulPopoverProgressView = 2131558834;
            
            public const int StatefulPopoverSuccessView = 2131558835;
            
            public const int StoriesView = 2131558836;
            
            public const int StoryPageView = 2131558837;
            
            public const int SubscriptionsWebView = 2131558838;
            
            public const int support_simple_spinner_dropdown_item = 2131558839;
            
            public const int SwitchCountryConfirmationView = 2131558840;
            
            public const int SwitchUserPopoverItemView = 2131558841;
            
            public const int SwitchUserPopoverView = 2131558842;
            
            public const int SystemToastView = 2131558843;
            
            public const int tab_inapp_half_interstitial = 2131558844;
            
            public const int tab_inapp_half_interstitial_image = 2131558845;
            
            public const int tab_inapp_interstitial = 2131558846;
            
            public const int tab_inapp_interstitial_image = 2131558847;
            
            public const int TripHistoryDetailsView = 2131558848;
            
            public const int TripHistoryItemView = 2131558849;
            
            public const int TripHistoryLastSectionItemView = 2131558850;
            
            public const int TripHistoryPaymentsItemView = 2131558851;
            
            public const int TripHistoryPricingsItemView = 2131558852;
            
            public const int TripHistorySectionHeaderView = 2131558853;
            
            public const int TripHistoryView = 2131558854;
            
            public const int VerificationSentView = 2131558855;
            
            public const int VerifyDriverLicenseMobileIdView = 2131558856;
            
            public const int VerifyDriverLicenseNumberView = 2131558857;
            
            public const int VerifyDriverLicenseSmartIdView = 2131558858;
            
            public const int VerifyDriverLicenseVerificationCodeView = 2131558859;
            
            public const int WalletView = 2131558860;
            
            public const int WelcomeStoryItemView = 2131558861;
            
            public const int WelcomeView = 2131558862;
            
            public const int WorkProfileAddCompanyDetailsView = 2131558863;
            
            public const int WorkProfileCompanySuggestionsItemView = 2131558864;
            
            public const int WorkProfileOnboardingView = 2131558865;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
    }
}
#pragma warning restore 1591
