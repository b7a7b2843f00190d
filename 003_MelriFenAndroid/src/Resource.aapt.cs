// Made by make-resource-designer from Resources/ with aapt: do not edit by hand.

namespace MelriFen.Android
{
	public partial class Resource
	{

		public partial class Animation
		{
			public const int abc_fade_in = 2132148225;
			public const int abc_fade_out = 2132148226;
			public const int abc_grow_fade_in_from_bottom = 2132148227;
			public const int abc_popup_enter_trans = 2132148228;
			public const int abc_popup_exit_trans = 2132148229;
			public const int abc_shrink_fade_out_from_bottom = 2132148230;
			public const int abc_slide_in_bottom = 2132148231;
			public const int abc_slide_in_left = 2132148232;
			public const int abc_slide_in_right = 2132148233;
			public const int abc_slide_in_top = 2132148234;
			public const int abc_slide_out_bottom = 2132148235;
			public const int abc_slide_out_left = 2132148236;
			public const int abc_slide_out_right = 2132148237;
			public const int abc_slide_out_top = 2132148238;
			public const int anim_enter = 2132148239;
			public const int anim_enter_from_left_side = 2132148240;
			public const int anim_exit = 2132148241;
			public const int anim_exit_to_right_side = 2132148242;
			public const int anim_in_from_left = 2132148243;
			public const int anim_in_from_right = 2132148244;
			public const int anim_out_from_left = 2132148245;
			public const int anim_out_from_right = 2132148246;
			public const int center_to_left_exit_animation = 2132148247;
			public const int center_to_right_exit_animation = 2132148248;
			public const int coreNoAnimation = 2132148249;
			public const int coreSlideInFromRight = 2132148250;
			public const int coreSlideOutToRight = 2132148251;
			public const int design_bottom_in = 2132148252;
			public const int design_bottom_out = 2132148253;
			public const int enter = 2132148254;
			public const int enter_from_bottom = 2132148255;
			public const int enter_from_left = 2132148256;
			public const int enter_from_right = 2132148257;
			public const int enter_from_right_animation = 2132148258;
			public const int enter_from_top = 2132148259;
			public const int exit = 2132148260;
			public const int exit_to_bottom = 2132148261;
			public const int exit_to_left = 2132148262;
			public const int exit_to_left_animation = 2132148263;
			public const int exit_to_right = 2132148264;
			public const int exit_to_top = 2132148265;
			public const int fade_in = 2132148266;
			public const int fade_out = 2132148267;
			public const int fragment_close_enter = 2132148268;
			public const int fragment_close_exit = 2132148269;
			public const int fragment_enter = 2132148270;
			public const int fragment_exit = 2132148271;
			public const int fragment_open_enter = 2132148272;
			public const int fragment_open_exit = 2132148273;
			public const int fragment_pop_enter = 2132148274;
			public const int fragment_pop_exit = 2132148275;
			public const int fragment_slide_in_left = 2132148276;
			public const int fragment_slide_in_right = 2132148277;
			public const int fragment_slide_out_left = 2132148278;
			public const int fragment_slide_out_right = 2132148279;
			public const int left_out = 2132148280;
			public const int left_to_center_enter_animation = 2132148281;
			public const int mvx_fragment_close_enter = 2132148282;
			public const int mvx_fragment_close_exit = 2132148283;
			public const int mvx_fragment_open_enter = 2132148284;
			public const int mvx_fragment_open_exit = 2132148285;
			public const int nav_default_exit_anim = 2132148286;
			public const int nav_default_pop_enter_anim = 2132148287;
			public const int nav_overlay_in = 2132148288;
			public const int nav_overlay_in_pop = 2132148289;
			public const int nav_overlay_out = 2132148290;
			public const int nav_overlay_out_pop = 2132148291;
			public const int pop_enter = 2132148292;
			public const int pop_enter_to_left_animation = 2132148293;
			public const int pop_exit = 2132148294;
			public const int pop_exit_to_right_animation = 2132148295;
			public const int Pricing_Fragment_Enter = 2132148296;
			public const int Pricing_Fragment_Exit = 2132148297;
			public const int Pricing_Fragment_PopEnter = 2132148298;
			public const int Pricing_Fragment_PopExit = 2132148299;
			public const int push_left_in = 2132148300;
			public const int push_left_out = 2132148301;
			public const int push_right_in = 2132148302;
			public const int push_right_out = 2132148303;
			public const int right_in = 2132148304;
			public const int right_to_center_enter_animation = 2132148305;
			public const int slide_from_bottom = 2132148306;
			public const int slide_from_bottom_back = 2132148307;
			public const int slide_from_left = 2132148308;
			public const int slide_from_right = 2132148309;
			public const int slide_from_top = 2132148310;
			public const int slide_from_top_back = 2132148311;
			public const int slide_in = 2132148312;
			public const int slide_in_bottom = 2132148313;
			public const int slide_in_from_left = 2132148314;
			public const int slide_in_from_right = 2132148315;
			public const int slide_in_left = 2132148316;
			public const int slide_in_right = 2132148317;
			public const int slide_in_top = 2132148318;
			public const int slide_left_in = 2132148319;
			public const int slide_left_out = 2132148320;
			public const int slide_out = 2132148321;
			public const int slide_out_bottom = 2132148322;
			public const int slide_out_left = 2132148323;
			public const int slide_out_right = 2132148324;
			public const int slide_out_to_left = 2132148325;
			public const int slide_out_to_right = 2132148326;
			public const int slide_out_top = 2132148327;
			public const int slide_right_in = 2132148328;
			public const int slide_right_out = 2132148329;
			public const int slide_to_bottom = 2132148330;
			public const int slide_to_left = 2132148331;
			public const int slide_to_right = 2132148332;
			public const int SlideInFragmentAnimation = 2132148333;
			public const int SlideInPopFragmentAnimation = 2132148334;
			public const int SlideOutFragmentAnimation = 2132148335;
			public const int SlideOutPopFragmentAnimation = 2132148336;
			public const int view_stay = 2132148337;
		}

		public partial class Animator
		{
			public const int slide_in_left = 2132213761;
			public const int slide_in_right = 2132213762;
			public const int slide_out_left = 2132213763;
			public const int slide_out_right = 2132213764;
		}

		public partial class Attribute
		{
			public const int MvxBind = 2132279297;
			public const int MvxItemTemplate = 2132279298;
			public const int MvxTemplateSelector = 2132279299;
			public const int state_pressed = 2132279300;
			public const int supportingText = 2132279301;
		}

		public partial class Color
		{
			public const int ColorBorderActive = 2132344835;
			public const int ColorNetral60 = 2132344836;
			public const int RedColor = 2132344837;
			public const int backgroundColor = 2132344838;
			public const int base_40 = 2132344839;
			public const int base_gray = 2132344840;
			public const int black = 2132344841;
			public const int blue = 2132344842;
			public const int brand_900 = 2132344843;
			public const int brown = 2132344844;
			public const int carnation = 2132344845;
			public const int carnationPink = 2132344846;
			public const int cb_blue = 2132344847;
			public const int cb_rich_black = 2132344848;
			public const int cb_white = 2132344849;
			public const int charcoal_white_color = 2132344850;
			public const int colorDanger = 2132344851;
			public const int colorGrayscaleDarkest = 2132344852;
			public const int colorPrimary = 2132344853;
			public const int colorRedDark = 2132344854;
			public const int colorSuccess = 2132344855;
			public const int color_background_orange_pale = 2132344856;
			public const int color_background_white = 2132344857;
			public const int color_dark_grey_text = 2132344858;
			public const int color_text = 2132344859;
			public const int darkGray = 2132344860;
			public const int darkPrimary = 2132344861;
			public const int deepLlilac = 2132344862;
			public const int fuel_low_color = 2132344863;
			public const int fuel_normal_color = 2132344864;
			public const int gray_6 = 2132344865;
			public const int grayscale_base = 2132344866;
			public const int grayscale_darker = 2132344867;
			public const int grayscale_darkest = 2132344868;
			public const int grayscale_light = 2132344869;
			public const int grayscale_lighter = 2132344870;
			public const int grayscale_lightest = 2132344871;
			public const int grayscale_white = 2132344872;
			public const int gs_base = 2132344873;
			public const int gs_darkest = 2132344874;
			public const int gs_darkest_list = 2132344875;
			public const int gs_light = 2132344876;
			public const int mainAccent = 2132344877;
			public const int main_alert_red_color = 2132344878;
			public const int main_black = 2132344879;
			public const int main_white = 2132344880;
			public const int medium = 2132344881;
			public const int melrifenInk = 2132344834;
			public const int melrifenOrange = 2132344833;
			public const int melrifen_dark_blue = 2132344882;
			public const int melrifen_light_gray2 = 2132344883;
			public const int melrifen_light_gray3 = 2132344884;
			public const int orange_dark = 2132344885;
			public const int orange_lightest = 2132344886;
			public const int primaryEnabled = 2132344887;
			public const int primaryPressed = 2132344888;
			public const int primaryTextColorDarker = 2132344889;
			public const int purple = 2132344890;
			public const int red = 2132344891;
			public const int redPrimary200 = 2132344892;
			public const int redPrimary500 = 2132344893;
			public const int refresh_colors_origo = 2132344894;
			public const int reserved_trust_me = 2132344895;
			public const int secondary = 2132344896;
			public const int secondaryBackgroundColor = 2132344897;
			public const int textBlack = 2132344898;
			public const int textRed = 2132344899;
			public const int white = 2132344900;
		}

		public partial class Drawable
		{
			public const int active_button_text_color = 2132410369;
			public const int app_icon = 2132410370;
			public const int background_snackbar_corner_8dp = 2132410371;
			public const int backspace_icon = 2132410372;
			public const int bg_carpool_listing_disabled = 2132410373;
			public const int bg_primary_button = 2132410374;
			public const int bg_primary_button_disabled = 2132410375;
			public const int block_white_02_12_16_ds = 2132410376;
			public const int block_white_02_12_border_ds = 2132410377;
			public const int block_white_02_12_border_ds_03 = 2132410378;
			public const int button_round_top_orange_radius_4_no_bottom = 2132410379;
			public const int Car = 2132410380;
			public const int CarCargo = 2132410381;
			public const int CarElectric = 2132410382;
			public const int CarElectricCargo = 2132410383;
			public const int CarSmallIcon = 2132410384;
			public const int chat_text_bg = 2132410385;
			public const int chat_text_bg_your = 2132410386;
			public const int conversation_bubble = 2132410387;
			public const int disabled_ripple_button_white_corners = 2132410388;
			public const int divider = 2132410389;
			public const int ic_arrow_back_generic = 2132410390;
			public const int ic_arrow_back_primary = 2132410391;
			public const int ic_arrow_right = 2132410392;
			public const int ic_close_yellow = 2132410393;
			public const int ic_device = 2132410394;
			public const int ic_external_link_orange = 2132410395;
			public const int ic_fingerprint = 2132410396;
			public const int ic_marker_trip_finish = 2132410397;
			public const int ic_marker_trip_start = 2132410398;
			public const int ic_notifications_test = 2132410399;
			public const int ic_review = 2132410400;
			public const int icon_driver_license = 2132410401;
			public const int icon_location = 2132410402;
			public const int icon_location_activity = 2132410403;
			public const int icon_marker_parking_blue = 2132410404;
			public const int icon_marker_parking_fee = 2132410405;
			public const int icon_marker_parking_private = 2132410406;
			public const int img_fuel_card_benzinas = 2132410407;
			public const int img_fuel_card_dyzelinas = 2132410408;
			public const int img_fuel_card_nezinoma_rusis = 2132410409;
			public const int img_radar = 2132410410;
			public const int line_divider = 2132410411;
			public const int main_list_divider = 2132410412;
			public const int map_drawer_pay_as_you_go_item_background = 2132410413;
			public const int map_drawer_pay_as_you_go_item_selected_background = 2132410414;
			public const int on_background_light_gray_shape = 2132410415;
			public const int on_background_shape_with_border = 2132410416;
			public const int opponent_bubble = 2132410417;
			public const int origo_both_card = 2132410418;
			public const int origo_disel_card = 2132410419;
			public const int origo_petrol_card = 2132410420;
			public const int parking = 2132410421;
			public const int ParkingAdditionalFee2 = 2132410422;
			public const int ParkingNo2 = 2132410423;
			public const int pricing_item_border = 2132410424;
			public const int pricing_item_border_select_glow = 2132410425;
			public const int pricing_package_promotion_border = 2132410426;
			public const int rectangle_headeritem_bg = 2132410427;
			public const int recycler_view_divider_17dp_padding = 2132410428;
			public const int relocation_promotion_banner = 2132410429;
			public const int reservation_drawer_negative_parking_info_background = 2132410430;
			public const int reservation_drawer_neutral_parking_info_background = 2132410431;
			public const int reservation_drawer_positive_parking_info_background = 2132410432;
			public const int ripple_button_white_corners = 2132410433;
			public const int round_button_white_dark = 2132410434;
			public const int round_button_yellow_dark = 2132410435;
			public const int ScooterSmallIcon = 2132410436;
			public const int selectable_chipview_background = 2132410437;
			public const int selectable_chipview_background_normal = 2132410438;
			public const int service_filter_category_item_recycler_view_item_wrapper_selected_background = 2132410439;
			public const int service_filter_category_item_recycler_view_item_wrapper_unselected_background = 2132410440;
			public const int service_filter_chip_selected = 2132410441;
			public const int service_filter_chip_unselected = 2132410442;
			public const int shadow_view = 2132410443;
			public const int shape_destination = 2132410444;
			public const int shape_toast_horizontal_divider = 2132410445;
			public const int story_progress_shape = 2132410446;
			public const int touchid_icon_filled = 2132410447;
			public const int transparent = 2132410448;
			public const int white_rounded_corners = 2132410449;
		}

		public partial class Id
		{
			public const int account_status_message = 2132475942;
			public const int actionButton = 2132475995;
			public const int actionButtonImage = 2132475996;
			public const int additional_services_container = 2132475943;
			public const int arrowForward = 2132475976;
			public const int assetsLoading = 2132475940;
			public const int btnClose = 2132475963;
			public const int btnMain = 2132475968;
			public const int btnSecondary = 2132475969;
			public const int category_name = 2132475924;
			public const int clContainer = 2132475960;
			public const int clear_all_indicator = 2132475925;
			public const int clear_button = 2132475936;
			public const int closeButton = 2132475946;
			public const int constraintLayout1 = 2132475970;
			public const int customSeparator = 2132475955;
			public const int digitsWrapper = 2132475978;
			public const int divider = 2132475929;
			public const int edit_text_container = 2132475933;
			public const int error_message = 2132475941;
			public const int finishCheck = 2132475977;
			public const int flMainDiscount = 2132475906;
			public const int flPaybackDiscount = 2132475907;
			public const int flTripDiscount = 2132475908;
			public const int forgotPasscode = 2132475997;
			public const int hint_text_view = 2132475934;
			public const int icon_image = 2132475918;
			public const int imageButtonProfile = 2132476012;
			public const int imageViewChevron = 2132476011;
			public const int imageViewProfile = 2132476008;
			public const int image_banner = 2132476016;
			public const int ivDiscountIcon = 2132475909;
			public const int ivDistanceIcon = 2132475910;
			public const int ivFuel = 2132475911;
			public const int ivIcon = 2132475966;
			public const int ivImage = 2132475971;
			public const int ivNewArrivalIcons = 2132475912;
			public const int ivWalkingIcon = 2132475913;
			public const int label = 2132475932;
			public const int listView = 2132476014;
			public const int liveTrafficInfoContainer = 2132475950;
			public const int map = 2132475938;
			public const int map_radar_focus = 2132475939;
			public const int native_textview = 2132475919;
			public const int navigation = 2132475951;
			public const int notificationsUnreadBall = 2132476013;
			public const int onboarding_pagination_indicator_dots = 2132475975;
			public const int passcode_bullet_0 = 2132475979;
			public const int passcode_bullet_1 = 2132475980;
			public const int passcode_bullet_2 = 2132475981;
			public const int passcode_bullet_3 = 2132475982;
			public const int passcode_button_0 = 2132475985;
			public const int passcode_button_1 = 2132475986;
			public const int passcode_button_2 = 2132475987;
			public const int passcode_button_3 = 2132475988;
			public const int passcode_button_4 = 2132475989;
			public const int passcode_button_5 = 2132475990;
			public const int passcode_button_6 = 2132475991;
			public const int passcode_button_7 = 2132475992;
			public const int passcode_button_8 = 2132475993;
			public const int passcode_button_9 = 2132475994;
			public const int passcode_is_running = 2132475984;
			public const int phone_code_layout = 2132475920;
			public const int pricePerMinute = 2132475959;
			public const int profileNameTextView = 2132476009;
			public const int profileTypeTextView = 2132476010;
			public const int rate = 2132475905;
			public const int searchAddressButton = 2132475948;
			public const int searchAddressTooltip = 2132475949;
			public const int select_checkmark = 2132475921;
			public const int select_or_clear_all_categories = 2132475926;
			public const int separator = 2132475964;
			public const int serviceIcon = 2132475956;
			public const int serviceName = 2132475958;
			public const int service_is_new = 2132475957;
			public const int services_recycler_view = 2132475927;
			public const int snackbarContainer = 2132475953;
			public const int supporting_text_view = 2132475937;
			public const int sv_fragment_main_visit_visit_info = 2132475965;
			public const int textViewVersionNumber = 2132476015;
			public const int title_layout_frame = 2132475922;
			public const int title_textview = 2132475923;
			public const int too_many_attempts = 2132475983;
			public const int tvDescription = 2132475967;
			public const int tvDistance = 2132475914;
			public const int tvName = 2132475972;
			public const int tvPrice = 2132475915;
			public const int tvStatus = 2132475973;
			public const int tvToolbarTitle = 2132475962;
			public const int tvTripDistance = 2132475916;
			public const int tvWalkingDistance = 2132475917;
			public const int tv_onboarding_details = 2132476018;
			public const int tv_onboarding_large_text = 2132476017;
			public const int unreadBadge = 2132475952;
			public const int userSwitchCell = 2132476007;
			public const int value_edit_text = 2132475935;
			public const int viewPager = 2132475974;
			public const int view_action_button_card_view = 2132476004;
			public const int view_action_button_subtitle_text_view = 2132476006;
			public const int view_action_button_title_text_view = 2132476005;
			public const int view_card_holder_type_icon_image_view = 2132475999;
			public const int view_card_number_label = 2132476001;
			public const int view_card_type_icon_image_view = 2132476000;
			public const int view_card_wrapper_card_view = 2132475998;
			public const int view_chevron_down_icon_image_view = 2132476002;
			public const int view_separator = 2132476003;
		}

		public partial class Layout
		{
			public const int fragment_map = 2132541446;
			public const int profile_action_list_item = 2132541449;
			public const int service_filter_category_item_recyclerview_item = 2132541450;
			public const int view_information = 2132541451;
			public const int view_item_profile_action = 2132541452;
			public const int view_onboarding = 2132541453;
			public const int view_passcode = 2132541454;
			public const int view_pricing_footer = 2132541455;
			public const int view_profile_list = 2132541456;
			public const int view_template_onboarding_item = 2132541457;
			public const int widgetInfoMessage = 2132541458;
		}

		public partial class Mipmap
		{
			public const int experts = 2132606977;
			public const int ic_delete_white_24dp = 2132606978;
			public const int ic_destination_flag = 2132606979;
			public const int promotion = 2132606980;
			public const int students = 2132606981;
		}

		public partial class Raw
		{
			public const int balance_graph = 2132672513;
			public const int error_animation = 2132672514;
			public const int small_loader_animation = 2132672515;
			public const int tick_animation = 2132672516;
		}

		public partial class String
		{
			public const int google_maps_key = 2132738049;
			public const int greenVariant3 = 2132738050;
			public const int gsBase = 2132738052;
			public const int gsDarkest = 2132738053;
			public const int gsLight = 2132738054;
			public const int pagination_dot_color = 2132738055;
			public const int pagination_dot_color_alpha = 2132738056;
			public const int redVariant5 = 2132738051;
		}

		public partial class Style
		{
			public const int BottomSheetDialogThemeFixed = 2132803585;
			public const int CollapsedToolbar = 2132803586;
			public const int Dialog = 2132803587;
			public const int ExpandedToolbar = 2132803588;
			public const int FullscreenDialogTheme = 2132803589;
			public const int MainButton = 2132803590;
			public const int MyProgressDialogTheme = 2132803591;
			public const int PasscodeOverlayViewAnimation = 2132803592;
			public const int Popover = 2132803593;
			public const int SecondaryButton = 2132803594;
			public const int Toolbar_Title_Collapsed_Font = 2132803595;
			public const int Toolbar_Title_Large_Bold_Font = 2132803596;
			public const int Toolbar_Title_Large_Font = 2132803597;
			public const int Toolbar_Title_Medium_Bold_Font = 2132803598;
			public const int Toolbar_Title_Small_Font = 2132803599;
			public const int WideBottomSheetDialogStyle = 2132803600;
			public const int WideDialogAnimationStyle = 2132803601;
		}

		public partial class Styleable
		{
			public const int FilledFloatingEditText_android_hint = 1;
			public const int FilledFloatingEditText_android_text = 0;
			public const int FilledFloatingEditText_supportingText = 2;
			public static int[] FilledFloatingEditText = new int[] { 16843087, 16843088, 2132279301 };
		}
	}
}
