#pragma warning disable 1591

namespace MelriFen.Android {

public partial class Resource {
    
    public partial class Mipmap {
        
        // aapt resource value: 0x7f0f0000
        public const int alytus = 2131689472;

        // aapt resource value: 0x7f0f0001
        public const int amount_off = 2131689473;

        // aapt resource value: 0x7f0f0002
        public const int amount_on = 2131689474;

        // aapt resource value: 0x7f0f0003
        public const int asset_android_auto = 2131689475;

        // aapt resource value: 0x7f0f0004
        public const int asset_automatic = 2131689476;

        // aapt resource value: 0x7f0f0005
        public const int asset_carplay = 2131689477;

        // aapt resource value: 0x7f0f0006
        public const int asset_child_seat = 2131689478;

        // aapt resource value: 0x7f0f0007
        public const int asset_discount = 2131689479;

        // aapt resource value: 0x7f0f0008
        public const int asset_duration = 2131689480;

        // aapt resource value: 0x7f0f0009
        public const int asset_electric = 2131689481;

        // aapt resource value: 0x7f0f000a
        public const int asset_electric_red = 2131689482;

        // aapt resource value: 0x7f0f000b
        public const int asset_fuel = 2131689483;

        // aapt resource value: 0x7f0f000c
        public const int asset_fuel_red = 2131689484;

        // aapt resource value: 0x7f0f000d
        public const int asset_item_right = 2131689485;

        // aapt resource value: 0x7f0f000e
        public const int asset_location_pin = 2131689486;

        // aapt resource value: 0x7f0f000f
        public const int asset_location_pin_empty = 2131689487;

        // aapt resource value: 0x7f0f0010
        public const int asset_manual = 2131689488;

        // aapt resource value: 0x7f0f0011
        public const int asset_pet_friendly = 2131689489;

        // aapt resource value: 0x7f0f0012
        public const int asset_pricing = 2131689490;

        // aapt resource value: 0x7f0f0013
        public const int atob = 2131689491;

        // aapt resource value: 0x7f0f0014
        public const int attention = 2131689492;

        // aapt resource value: 0x7f0f0015
        public const int auto_off = 2131689493;

        // aapt resource value: 0x7f0f0016
        public const int auto_on = 2131689494;

        // aapt resource value: 0x7f0f0017
        public const int back_black = 2131689495;

        // aapt resource value: 0x7f0f0018
        public const int badge_active = 2131689496;

        // aapt resource value: 0x7f0f0019
        public const int badge_discount = 2131689497;

        // aapt resource value: 0x7f0f001a
        public const int badge_discount_fuel = 2131689498;

        // aapt resource value: 0x7f0f001b
        public const int badge_discount_pickup = 2131689499;

        // aapt resource value: 0x7f0f001c
        public const int badge_discount_transfer = 2131689500;

        // aapt resource value: 0x7f0f001d
        public const int badge_icon = 2131689501;

        // aapt resource value: 0x7f0f001e
        public const int bell = 2131689502;

        // aapt resource value: 0x7f0f001f
        public const int bg_counter_badge = 2131689503;

        // aapt resource value: 0x7f0f0020
        public const int btn_cta_icon = 2131689504;

        // aapt resource value: 0x7f0f0021
        public const int btn_cta_icon_black = 2131689505;

        // aapt resource value: 0x7f0f0022
        public const int btn_filter = 2131689506;

        // aapt resource value: 0x7f0f0023
        public const int btn_filter_active = 2131689507;

        // aapt resource value: 0x7f0f0024
        public const int business_card = 2131689508;

        // aapt resource value: 0x7f0f0025
        public const int call = 2131689509;

        // aapt resource value: 0x7f0f0026
        public const int card_add_business = 2131689510;

        // aapt resource value: 0x7f0f0027
        public const int card_add_personal = 2131689511;

        // aapt resource value: 0x7f0f0028
        public const int card_amex = 2131689512;

        // aapt resource value: 0x7f0f0029
        public const int card_generic = 2131689513;

        // aapt resource value: 0x7f0f002a
        public const int card_mastercard = 2131689514;

        // aapt resource value: 0x7f0f002b
        public const int card_visa = 2131689515;

        // aapt resource value: 0x7f0f002c
        public const int carpool_chat_fromto = 2131689516;

        // aapt resource value: 0x7f0f002f
        public const int carpool_fromto = 2131689519;

        // aapt resource value: 0x7f0f002d
        public const int carpool_from_to_disabled = 2131689517;

        // aapt resource value: 0x7f0f002e
        public const int carpool_from_to_enabled = 2131689518;

        // aapt resource value: 0x7f0f0030
        public const int checkmarkblack = 2131689520;

        // aapt resource value: 0x7f0f0031
        public const int checkmarkround = 2131689521;

        // aapt resource value: 0x7f0f0032
        public const int chevron_down = 2131689522;

        // aapt resource value: 0x7f0f0033
        public const int clear = 2131689523;

        // aapt resource value: 0x7f0f0034
        public const int close_dw_button = 2131689524;

        // aapt resource value: 0x7f0f0035
        public const int close_round = 2131689525;

        // aapt resource value: 0x7f0f0036
        public const int close_white = 2131689526;

        // aapt resource value: 0x7f0f0037
        public const int crash = 2131689527;

        // aapt resource value: 0x7f0f0038
        public const int ctrl_checkbox_off = 2131689528;

        // aapt resource value: 0x7f0f0039
        public const int ctrl_checkbox_on = 2131689529;

        // aapt resource value: 0x7f0f003a
        public const int delivery_map_icon = 2131689530;

        // aapt resource value: 0x7f0f003b
        public const int discount_ico_candy_cane = 2131689531;

        // aapt resource value: 0x7f0f003c
        public const int discount_ico_gift = 2131689532;

        // aapt resource value: 0x7f0f003d
        public const int discount_ico_thumbs_up = 2131689533;

        // aapt resource value: 0x7f0f003e
        public const int discount_ico_ticket = 2131689534;

        // aapt resource value: 0x7f0f003f
        public const int down_white = 2131689535;

        // aapt resource value: 0x7f0f0040
        public const int driverslicense_add = 2131689536;

        // aapt resource value: 0x7f0f0041
        public const int driverslicense_confirmed = 2131689537;

        // aapt resource value: 0x7f0f0042
        public const int driverslicense_pending = 2131689538;

        // aapt resource value: 0x7f0f0043
        public const int dropdown = 2131689539;

        // aapt resource value: 0x7f0f0044
        public const int electric_parking = 2131689540;

        // aapt resource value: 0x7f0f0045
        public const int ellipse = 2131689541;

        // aapt resource value: 0x7f0f0046
        public const int ellipse_big = 2131689542;

        // aapt resource value: 0x7f0f0047
        public const int envelop = 2131689543;

        // aapt resource value: 0x7f0f0048
        public const int ev_help = 2131689544;

        // aapt resource value: 0x7f0f0049
        public const int faq_icon = 2131689545;

        // aapt resource value: 0x7f0f004a
        public const int fee_info_message = 2131689546;

        // aapt resource value: 0x7f0f004b
        public const int filter_icon_car = 2131689547;

        // aapt resource value: 0x7f0f004c
        public const int filter_icon_cargo = 2131689548;

        // aapt resource value: 0x7f0f004d
        public const int filter_icon_global = 2131689549;

        // aapt resource value: 0x7f0f004e
        public const int filter_map_icon_active = 2131689550;

        // aapt resource value: 0x7f0f004f
        public const int filter_map_icon_inactive = 2131689551;

        // aapt resource value: 0x7f0f0050
        public const int flag_ad = 2131689552;

        // aapt resource value: 0x7f0f0051
        public const int flag_ae = 2131689553;

        // aapt resource value: 0x7f0f0052
        public const int flag_af = 2131689554;

        // aapt resource value: 0x7f0f0053
        public const int flag_ag = 2131689555;

        // aapt resource value: 0x7f0f0054
        public const int flag_ai = 2131689556;

        // aapt resource value: 0x7f0f0055
        public const int flag_al = 2131689557;

        // aapt resource value: 0x7f0f0056
        public const int flag_am = 2131689558;

        // aapt resource value: 0x7f0f0057
        public const int flag_an = 2131689559;

        // aapt resource value: 0x7f0f0058
        public const int flag_ao = 2131689560;

        // aapt resource value: 0x7f0f0059
        public const int flag_aq = 2131689561;

        // aapt resource value: 0x7f0f005a
        public const int flag_ar = 2131689562;

        // aapt resource value: 0x7f0f005b
        public const int flag_as = 2131689563;

        // aapt resource value: 0x7f0f005c
        public const int flag_at = 2131689564;

        // aapt resource value: 0x7f0f005d
        public const int flag_au = 2131689565;

        // aapt resource value: 0x7f0f005e
        public const int flag_aw = 2131689566;

        // aapt resource value: 0x7f0f005f
        public const int flag_ax = 2131689567;

        // aapt resource value: 0x7f0f0060
        public const int flag_az = 2131689568;

        // aapt resource value: 0x7f0f0061
        public const int flag_ba = 2131689569;

        // aapt resource value: 0x7f0f0062
        public const int flag_bb = 2131689570;

        // aapt resource value: 0x7f0f0063
        public const int flag_bd = 2131689571;

        // aapt resource value: 0x7f0f0064
        public const int flag_be = 2131689572;

        // aapt resource value: 0x7f0f0065
        public const int flag_bf = 2131689573;

        // aapt resource value: 0x7f0f0066
        public const int flag_bg = 2131689574;

        // aapt resource value: 0x7f0f0067
        public const int flag_bh = 2131689575;

        // aapt resource value: 0x7f0f0068
        public const int flag_bi = 2131689576;

        // aapt resource value: 0x7f0f0069
        public const int flag_bj = 2131689577;

        // aapt resource value: 0x7f0f006a
        public const int flag_bl = 2131689578;

        // aapt resource value: 0x7f0f006b
        public const int flag_bm = 2131689579;

        // aapt resource value: 0x7f0f006c
        public const int flag_bn = 2131689580;

        // aapt resource value: 0x7f0f006d
        public const int flag_bo = 2131689581;

        // aapt resource value: 0x7f0f006e
        public const int flag_bq = 2131689582;

        // aapt resource value: 0x7f0f006f
        public const int flag_br = 2131689583;

        // aapt resource value: 0x7f0f0070
        public const int flag_bs = 2131689584;

        // aapt resource value: 0x7f0f0071
        public const int flag_bt = 2131689585;

        // aapt resource value: 0x7f0f0072
        public const int flag_bv = 2131689586;

        // aapt resource value: 0x7f0f0073
        public const int flag_bw = 2131689587;

        // aapt resource value: 0x7f0f0074
        public const int flag_by = 2131689588;

        // aapt resource value: 0x7f0f0075
        public const int flag_bz = 2131689589;

        // aapt resource value: 0x7f0f0076
        public const int flag_ca = 2131689590;

        // aapt resource value: 0x7f0f0077
        public const int flag_cc = 2131689591;

        // aapt resource value: 0x7f0f0078
        public const int flag_cd = 2131689592;

        // aapt resource value: 0x7f0f0079
        public const int flag_cf = 2131689593;

        // aapt resource value: 0x7f0f007a
        public const int flag_cg = 2131689594;

        // aapt resource value: 0x7f0f007b
        public const int flag_ch = 2131689595;

        // aapt resource value: 0x7f0f007c
        public const int flag_ci = 2131689596;

        // aapt resource value: 0x7f0f007d
        public const int flag_ck = 2131689597;

        // aapt resource value: 0x7f0f007e
        public const int flag_cl = 2131689598;

        // aapt resource value: 0x7f0f007f
        public const int flag_cm = 2131689599;

        // aapt resource value: 0x7f0f0080
        public const int flag_cn = 2131689600;

        // aapt resource value: 0x7f0f0081
        public const int flag_co = 2131689601;

        // aapt resource value: 0x7f0f0082
        public const int flag_cr = 2131689602;

        // aapt resource value: 0x7f0f0083
        public const int flag_cu = 2131689603;

        // aapt resource value: 0x7f0f0084
        public const int flag_cv = 2131689604;

        // aapt resource value: 0x7f0f0085
        public const int flag_cw = 2131689605;

        // aapt resource value: 0x7f0f0086
        public const int flag_cx = 2131689606;

        // aapt resource value: 0x7f0f0087
        public const int flag_cy = 2131689607;

        // aapt resource value: 0x7f0f0088
        public const int flag_cz = 2131689608;

        // aapt resource value: 0x7f0f0089
        public const int flag_de = 2131689609;

        // aapt resource value: 0x7f0f008a
        public const int flag_dj = 2131689610;

        // aapt resource value: 0x7f0f008b
        public const int flag_dk = 2131689611;

        // aapt resource value: 0x7f0f008c
        public const int flag_dm = 2131689612;

        // aapt resource value: 0x7f0f008d
        public const int flag_do = 2131689613;

        // aapt resource value: 0x7f0f008e
        public const int flag_dz = 2131689614;

        // aapt resource value: 0x7f0f008f
        public const int flag_ec = 2131689615;

        // aapt resource value: 0x7f0f0090
        public const int flag_ee = 2131689616;

        // aapt resource value: 0x7f0f0091
        public const int flag_eg = 2131689617;

        // aapt resource value: 0x7f0f0092
        public const int flag_eh = 2131689618;

        // aapt resource value: 0x7f0f0093
        public const int flag_er = 2131689619;

        // aapt resource value: 0x7f0f0094
        public const int flag_es = 2131689620;

        // aapt resource value: 0x7f0f0095
        public const int flag_et = 2131689621;

        // aapt resource value: 0x7f0f0096
        public const int flag_fi = 2131689622;

        // aapt resource value: 0x7f0f0097
        public const int flag_fj = 2131689623;

        // aapt resource value: 0x7f0f0098
        public const int flag_fk = 2131689624;

        // aapt resource value: 0x7f0f0099
        public const int flag_fm = 2131689625;

        // aapt resource value: 0x7f0f009a
        public const int flag_fo = 2131689626;

        // aapt resource value: 0x7f0f009b
        public const int flag_fr = 2131689627;

        // aapt resource value: 0x7f0f009c
        public const int flag_ga = 2131689628;

        // aapt resource value: 0x7f0f009d
        public const int flag_gb = 2131689629;

        // aapt resource value: 0x7f0f009e
        public const int flag_gd = 2131689630;

        // aapt resource value: 0x7f0f009f
        public const int flag_ge = 2131689631;

        // aapt resource value: 0x7f0f00a0
        public const int flag_gf = 2131689632;

        // aapt resource value: 0x7f0f00a1
        public const int flag_gg = 2131689633;

        // aapt resource value: 0x7f0f00a2
        public const int flag_gh = 2131689634;

        // aapt resource value: 0x7f0f00a3
        public const int flag_gi = 2131689635;

        // aapt resource value: 0x7f0f00a4
        public const int flag_gl = 2131689636;

        // aapt resource value: 0x7f0f00a5
        public const int flag_gm = 2131689637;

        // aapt resource value: 0x7f0f00a6
        public const int flag_gn = 2131689638;

        // aapt resource value: 0x7f0f00a7
        public const int flag_gp = 2131689639;

        // aapt resource value: 0x7f0f00a8
        public const int flag_gq = 2131689640;

        // aapt resource value: 0x7f0f00a9
        public const int flag_gr = 2131689641;

        // aapt resource value: 0x7f0f00aa
        public const int flag_gs = 2131689642;

        // aapt resource value: 0x7f0f00ab
        public const int flag_gt = 2131689643;

        // aapt resource value: 0x7f0f00ac
        public const int flag_gu = 2131689644;

        // aapt resource value: 0x7f0f00ad
        public const int flag_gw = 2131689645;

        // aapt resource value: 0x7f0f00ae
        public const int flag_gy = 2131689646;

        // aapt resource value: 0x7f0f00af
        public const int flag_hk = 2131689647;

        // aapt resource value: 0x7f0f00b0
        public const int flag_hm = 2131689648;

        // aapt resource value: 0x7f0f00b1
        public const int flag_hn = 2131689649;

        // aapt resource value: 0x7f0f00b2
        public const int flag_hr = 2131689650;

        // aapt resource value: 0x7f0f00b3
        public const int flag_ht = 2131689651;

        // aapt resource value: 0x7f0f00b4
        public const int flag_hu = 2131689652;

        // aapt resource value: 0x7f0f00b5
        public const int flag_id = 2131689653;

        // aapt resource value: 0x7f0f00b6
        public const int flag_ie = 2131689654;

        // aapt resource value: 0x7f0f00b7
        public const int flag_il = 2131689655;

        // aapt resource value: 0x7f0f00b8
        public const int flag_im = 2131689656;

        // aapt resource value: 0x7f0f00b9
        public const int flag_in = 2131689657;

        // aapt resource value: 0x7f0f00ba
        public const int flag_io = 2131689658;

        // aapt resource value: 0x7f0f00bb
        public const int flag_iq = 2131689659;

        // aapt resource value: 0x7f0f00bc
        public const int flag_ir = 2131689660;

        // aapt resource value: 0x7f0f00bd
        public const int flag_is = 2131689661;

        // aapt resource value: 0x7f0f00be
        public const int flag_it = 2131689662;

        // aapt resource value: 0x7f0f00bf
        public const int flag_je = 2131689663;

        // aapt resource value: 0x7f0f00c0
        public const int flag_jm = 2131689664;

        // aapt resource value: 0x7f0f00c1
        public const int flag_jo = 2131689665;

        // aapt resource value: 0x7f0f00c2
        public const int flag_jp = 2131689666;

        // aapt resource value: 0x7f0f00c3
        public const int flag_ke = 2131689667;

        // aapt resource value: 0x7f0f00c4
        public const int flag_kg = 2131689668;

        // aapt resource value: 0x7f0f00c5
        public const int flag_kh = 2131689669;

        // aapt resource value: 0x7f0f00c6
        public const int flag_ki = 2131689670;

        // aapt resource value: 0x7f0f00c7
        public const int flag_km = 2131689671;

        // aapt resource value: 0x7f0f00c8
        public const int flag_kn = 2131689672;

        // aapt resource value: 0x7f0f00c9
        public const int flag_kp = 2131689673;

        // aapt resource value: 0x7f0f00ca
        public const int flag_kr = 2131689674;

        // aapt resource value: 0x7f0f00cb
        public const int flag_kw = 2131689675;

        // aapt resource value: 0x7f0f00cc
        public const int flag_ky = 2131689676;

        // aapt resource value: 0x7f0f00cd
        public const int flag_kz = 2131689677;

        // aapt resource value: 0x7f0f00ce
        public const int flag_la = 2131689678;

        // aapt resource value: 0x7f0f00cf
        public const int flag_lb = 2131689679;

        // aapt resource value: 0x7f0f00d0
        public const int flag_lc = 2131689680;

        // aapt resource value: 0x7f0f00d1
        public const int flag_li = 2131689681;

        // aapt resource value: 0x7f0f00d2
        public const int flag_lk = 2131689682;

        // aapt resource value: 0x7f0f00d3
        public const int flag_lr = 2131689683;

        // aapt resource value: 0x7f0f00d4
        public const int flag_ls = 2131689684;

        // aapt resource value: 0x7f0f00d5
        public const int flag_lt = 2131689685;

        // aapt resource value: 0x7f0f00d6
        public const int flag_lu = 2131689686;

        // aapt resource value: 0x7f0f00d7
        public const int flag_lv = 2131689687;

        // aapt resource value: 0x7f0f00d8
        public const int flag_ly = 2131689688;

        // aapt resource value: 0x7f0f00d9
        public const int flag_ma = 2131689689;

        // aapt resource value: 0x7f0f00da
        public const int flag_mc = 2131689690;

        // aapt resource value: 0x7f0f00db
        public const int flag_md = 2131689691;

        // aapt resource value: 0x7f0f00dc
        public const int flag_me = 2131689692;

        // aapt resource value: 0x7f0f00dd
        public const int flag_mf = 2131689693;

        // aapt resource value: 0x7f0f00de
        public const int flag_mg = 2131689694;

        // aapt resource value: 0x7f0f00df
        public const int flag_mh = 2131689695;

        // aapt resource value: 0x7f0f00e0
        public const int flag_mk = 2131689696;

        // aapt resource value: 0x7f0f00e1
        public const int flag_ml = 2131689697;

        // aapt resource value: 0x7f0f00e2
        public const int flag_mm = 2131689698;

        // aapt resource value: 0x7f0f00e3
        public const int flag_mn = 2131689699;

        // aapt resource value: 0x7f0f00e4
        public const int flag_mo = 2131689700;

        // aapt resource value: 0x7f0f00e5
        public const int flag_mp = 2131689701;

        // aapt resource value: 0x7f0f00e6
        public const int flag_mq = 2131689702;

        // aapt resource value: 0x7f0f00e7
        public const int flag_mr = 2131689703;

        // aapt resource value: 0x7f0f00e8
        public const int flag_ms = 2131689704;

        // aapt resource value: 0x7f0f00e9
        public const int flag_mt = 2131689705;

        // aapt resource value: 0x7f0f00ea
        public const int flag_mu = 2131689706;

        // aapt resource value: 0x7f0f00eb
        public const int flag_mv = 2131689707;

        // aapt resource value: 0x7f0f00ec
        public const int flag_mw = 2131689708;

        // aapt resource value: 0x7f0f00ed
        public const int flag_mx = 2131689709;

        // aapt resource value: 0x7f0f00ee
        public const int flag_my = 2131689710;

        // aapt resource value: 0x7f0f00ef
        public const int flag_mz = 2131689711;

        // aapt resource value: 0x7f0f00f0
        public const int flag_na = 2131689712;

        // aapt resource value: 0x7f0f00f1
        public const int flag_nc = 2131689713;

        // aapt resource value: 0x7f0f00f2
        public const int flag_ne = 2131689714;

        // aapt resource value: 0x7f0f00f3
        public const int flag_nf = 2131689715;

        // aapt resource value: 0x7f0f00f4
        public const int flag_ng = 2131689716;

        // aapt resource value: 0x7f0f00f5
        public const int flag_ni = 2131689717;

        // aapt resource value: 0x7f0f00f6
        public const int flag_nl = 2131689718;

        // aapt resource value: 0x7f0f00f7
        public const int flag_no = 2131689719;

        // aapt resource value: 0x7f0f00f8
        public const int flag_np = 2131689720;

        // aapt resource value: 0x7f0f00f9
        public const int flag_nr = 2131689721;

        // aapt resource value: 0x7f0f00fa
        public const int flag_nu = 2131689722;

        // aapt resource value: 0x7f0f00fb
        public const int flag_nz = 2131689723;

        // aapt resource value: 0x7f0f00fc
        public const int flag_om = 2131689724;

        // aapt resource value: 0x7f0f00fd
        public const int flag_pa = 2131689725;

        // aapt resource value: 0x7f0f00fe
        public const int flag_pe = 2131689726;

        // aapt resource value: 0x7f0f00ff
        public const int flag_pf = 2131689727;

        // aapt resource value: 0x7f0f0100
        public const int flag_pg = 2131689728;

        // aapt resource value: 0x7f0f0101
        public const int flag_ph = 2131689729;

        // aapt resource value: 0x7f0f0102
        public const int flag_pk = 2131689730;

        // aapt resource value: 0x7f0f0103
        public const int flag_pl = 2131689731;

        // aapt resource value: 0x7f0f0104
        public const int flag_pm = 2131689732;

        // aapt resource value: 0x7f0f0105
        public const int flag_pn = 2131689733;

        // aapt resource value: 0x7f0f0106
        public const int flag_pr = 2131689734;

        // aapt resource value: 0x7f0f0107
        public const int flag_ps = 2131689735;

        // aapt resource value: 0x7f0f0108
        public const int flag_pt = 2131689736;

        // aapt resource value: 0x7f0f0109
        public const int flag_pw = 2131689737;

        // aapt resource value: 0x7f0f010a
        public const int flag_py = 2131689738;

        // aapt resource value: 0x7f0f010b
        public const int flag_qa = 2131689739;

        // aapt resource value: 0x7f0f010c
        public const int flag_re = 2131689740;

        // aapt resource value: 0x7f0f010d
        public const int flag_ro = 2131689741;

        // aapt resource value: 0x7f0f010e
        public const int flag_round_ee = 2131689742;

        // aapt resource value: 0x7f0f010f
        public const int flag_round_lt = 2131689743;

        // aapt resource value: 0x7f0f0110
        public const int flag_round_lv = 2131689744;

        // aapt resource value: 0x7f0f0111
        public const int flag_rs = 2131689745;

        // aapt resource value: 0x7f0f0112
        public const int flag_ru = 2131689746;

        // aapt resource value: 0x7f0f0113
        public const int flag_rw = 2131689747;

        // aapt resource value: 0x7f0f0114
        public const int flag_sa = 2131689748;

        // aapt resource value: 0x7f0f0115
        public const int flag_sb = 2131689749;

        // aapt resource value: 0x7f0f0116
        public const int flag_sc = 2131689750;

        // aapt resource value: 0x7f0f0117
        public const int flag_sd = 2131689751;

        // aapt resource value: 0x7f0f0118
        public const int flag_se = 2131689752;

        // aapt resource value: 0x7f0f0119
        public const int flag_sg = 2131689753;

        // aapt resource value: 0x7f0f011a
        public const int flag_sh = 2131689754;

        // aapt resource value: 0x7f0f011b
        public const int flag_si = 2131689755;

        // aapt resource value: 0x7f0f011c
        public const int flag_sj = 2131689756;

        // aapt resource value: 0x7f0f011d
        public const int flag_sk = 2131689757;

        // aapt resource value: 0x7f0f011e
        public const int flag_sl = 2131689758;

        // aapt resource value: 0x7f0f011f
        public const int flag_sm = 2131689759;

        // aapt resource value: 0x7f0f0120
        public const int flag_sn = 2131689760;

        // aapt resource value: 0x7f0f0121
        public const int flag_so = 2131689761;

        // aapt resource value: 0x7f0f0122
        public const int flag_sr = 2131689762;

        // aapt resource value: 0x7f0f0123
        public const int flag_ss = 2131689763;

        // aapt resource value: 0x7f0f0124
        public const int flag_st = 2131689764;

        // aapt resource value: 0x7f0f0125
        public const int flag_sv = 2131689765;

        // aapt resource value: 0x7f0f0126
        public const int flag_sx = 2131689766;

        // aapt resource value: 0x7f0f0127
        public const int flag_sy = 2131689767;

        // aapt resource value: 0x7f0f0128
        public const int flag_sz = 2131689768;

        // aapt resource value: 0x7f0f0129
        public const int flag_tc = 2131689769;

        // aapt resource value: 0x7f0f012a
        public const int flag_td = 2131689770;

        // aapt resource value: 0x7f0f012b
        public const int flag_tf = 2131689771;

        // aapt resource value: 0x7f0f012c
        public const int flag_tg = 2131689772;

        // aapt resource value: 0x7f0f012d
        public const int flag_th = 2131689773;

        // aapt resource value: 0x7f0f012e
        public const int flag_tj = 2131689774;

        // aapt resource value: 0x7f0f012f
        public const int flag_tk = 2131689775;

        // aapt resource value: 0x7f0f0130
        public const int flag_tl = 2131689776;

        // aapt resource value: 0x7f0f0131
        public const int flag_tm = 2131689777;

        // aapt resource value: 0x7f0f0132
        public const int flag_tn = 2131689778;

        // aapt resource value: 0x7f0f0133
        public const int flag_to = 2131689779;

        // aapt resource value: 0x7f0f0134
        public const int flag_tr = 2131689780;

        // aapt resource value: 0x7f0f0135
        public const int flag_tt = 2131689781;

        // aapt resource value: 0x7f0f0136
        public const int flag_tv = 2131689782;

        // aapt resource value: 0x7f0f0137
        public const int flag_tw = 2131689783;

        // aapt resource value: 0x7f0f0138
        public const int flag_tz = 2131689784;

        // aapt resource value: 0x7f0f0139
        public const int flag_ua = 2131689785;

        // aapt resource value: 0x7f0f013a
        public const int flag_ug = 2131689786;

        // aapt resource value: 0x7f0f013b
        public const int flag_um = 2131689787;

        // aapt resource value: 0x7f0f013c
        public const int flag_us = 2131689788;

        // aapt resource value: 0x7f0f013d
        public const int flag_uy = 2131689789;

        // aapt resource value: 0x7f0f013e
        public const int flag_uz = 2131689790;

        // aapt resource value: 0x7f0f013f
        public const int flag_va = 2131689791;

        // aapt resource value: 0x7f0f0140
        public const int flag_vc = 2131689792;

        // aapt resource value: 0x7f0f0141
        public const int flag_ve = 2131689793;

        // aapt resource value: 0x7f0f0142
        public const int flag_vg = 2131689794;

        // aapt resource value: 0x7f0f0143
        public const int flag_vi = 2131689795;

        // aapt resource value: 0x7f0f0144
        public const int flag_vn = 2131689796;

        // aapt resource value: 0x7f0f0145
        public const int flag_vu = 2131689797;

        // aapt resource value: 0x7f0f0146
        public const int flag_wf = 2131689798;

        // aapt resource value: 0x7f0f0147
        public const int flag_ws = 2131689799;

        // aapt resource value: 0x7f0f0148
        public const int flag_xk = 2131689800;

        // aapt resource value: 0x7f0f0149
        public const int flag_ye = 2131689801;

        // aapt resource value: 0x7f0f014a
        public const int flag_yt = 2131689802;

        // aapt resource value: 0x7f0f014b
        public const int flag_za = 2131689803;

        // aapt resource value: 0x7f0f014c
        public const int flag_zm = 2131689804;

        // aapt resource value: 0x7f0f014d
        public const int flag_zw = 2131689805;

        // aapt resource value: 0x7f0f014e
        public const int free_rides = 2131689806;

        // aapt resource value: 0x7f0f014f
        public const int gift_item_duration = 2131689807;

        // aapt resource value: 0x7f0f0150
        public const int gradient = 2131689808;

        // aapt resource value: 0x7f0f0151
        public const int gradient_fade = 2131689809;

        // aapt resource value: 0x7f0f0152
        public const int gradient_new = 2131689810;

        // aapt resource value: 0x7f0f0153
        public const int help = 2131689811;

        // aapt resource value: 0x7f0f0156
        public const int helpcenter_faq = 2131689814;

        // aapt resource value: 0x7f0f0154
        public const int help_off = 2131689812;

        // aapt resource value: 0x7f0f0155
        public const int help_on = 2131689813;

        // aapt resource value: 0x7f0f01d9
        public const int icon_123 = 2131689945;

        // aapt resource value: 0x7f0f01da
        public const int icon_add = 2131689946;

        // aapt resource value: 0x7f0f01db
        public const int icon_arrow_framed = 2131689947;

        // aapt resource value: 0x7f0f01dc
        public const int icon_atob = 2131689948;

        // aapt resource value: 0x7f0f01dd
        public const int icon_back = 2131689949;

        // aapt resource value: 0x7f0f01de
        public const int icon_calc = 2131689950;

        // aapt resource value: 0x7f0f01df
        public const int icon_car_type_electric = 2131689951;

        // aapt resource value: 0x7f0f01e0
        public const int icon_chechmark = 2131689952;

        // aapt resource value: 0x7f0f01e1
        public const int icon_close_black = 2131689953;

        // aapt resource value: 0x7f0f01e2
        public const int icon_close_white = 2131689954;

        // aapt resource value: 0x7f0f01e3
        public const int icon_copy = 2131689955;

        // aapt resource value: 0x7f0f01e4
        public const int icon_down = 2131689956;

        // aapt resource value: 0x7f0f01e5
        public const int icon_down_new = 2131689957;

        // aapt resource value: 0x7f0f01e6
        public const int icon_drivers_licence = 2131689958;

        // aapt resource value: 0x7f0f01e7
        public const int icon_edit = 2131689959;

        // aapt resource value: 0x7f0f01e8
        public const int icon_electric = 2131689960;

        // aapt resource value: 0x7f0f01e9
        public const int icon_electric_orange = 2131689961;

        // aapt resource value: 0x7f0f01ea
        public const int icon_envelope = 2131689962;

        // aapt resource value: 0x7f0f01eb
        public const int icon_envelope_gray = 2131689963;

        // aapt resource value: 0x7f0f01ec
        public const int icon_filter = 2131689964;

        // aapt resource value: 0x7f0f01ed
        public const int icon_filter_orange = 2131689965;

        // aapt resource value: 0x7f0f01ee
        public const int icon_fingerprint = 2131689966;

        // aapt resource value: 0x7f0f01ef
        public const int icon_flashlight = 2131689967;

        // aapt resource value: 0x7f0f01f0
        public const int icon_flashlight_on = 2131689968;

        // aapt resource value: 0x7f0f01f1
        public const int icon_gas = 2131689969;

        // aapt resource value: 0x7f0f01f2
        public const int icon_gas_orange = 2131689970;

        // aapt resource value: 0x7f0f01f3
        public const int icon_gift = 2131689971;

        // aapt resource value: 0x7f0f01f4
        public const int icon_info = 2131689972;

        // aapt resource value: 0x7f0f01f5
        public const int icon_lock_white = 2131689973;

        // aapt resource value: 0x7f0f01f6
        public const int icon_logout = 2131689974;

        // aapt resource value: 0x7f0f01f7
        public const int icon_map_a = 2131689975;

        // aapt resource value: 0x7f0f01f8
        public const int icon_map_b = 2131689976;

        // aapt resource value: 0x7f0f01f9
        public const int icon_message_bubble = 2131689977;

        // aapt resource value: 0x7f0f01fa
        public const int icon_parking_orange = 2131689978;

        // aapt resource value: 0x7f0f01fb
        public const int icon_person = 2131689979;

        // aapt resource value: 0x7f0f01fc
        public const int icon_present = 2131689980;

        // aapt resource value: 0x7f0f01fd
        public const int icon_present_filled = 2131689981;

        // aapt resource value: 0x7f0f01fe
        public const int icon_qr = 2131689982;

        // aapt resource value: 0x7f0f01ff
        public const int icon_qrcode_orange = 2131689983;

        // aapt resource value: 0x7f0f0200
        public const int icon_radar = 2131689984;

        // aapt resource value: 0x7f0f0201
        public const int icon_rateus = 2131689985;

        // aapt resource value: 0x7f0f0202
        public const int icon_retry_unlock = 2131689986;

        // aapt resource value: 0x7f0f0203
        public const int icon_search = 2131689987;

        // aapt resource value: 0x7f0f0204
        public const int icon_smartphone = 2131689988;

        // aapt resource value: 0x7f0f0205
        public const int icon_trash = 2131689989;

        // aapt resource value: 0x7f0f0206
        public const int icon_trips = 2131689990;

        // aapt resource value: 0x7f0f0207
        public const int icon_unclock_white = 2131689991;

        // aapt resource value: 0x7f0f0208
        public const int icon_unlock_gray = 2131689992;

        // aapt resource value: 0x7f0f0209
        public const int icon_unlock_white = 2131689993;

        // aapt resource value: 0x7f0f020a
        public const int icon_wallet = 2131689994;

        // aapt resource value: 0x7f0f015b
        public const int ico_accountactivation = 2131689819;

        // aapt resource value: 0x7f0f015c
        public const int ico_add = 2131689820;

        // aapt resource value: 0x7f0f015f
        public const int ico_addaddress = 2131689823;

        // aapt resource value: 0x7f0f0160
        public const int ico_adddrivinglicense = 2131689824;

        // aapt resource value: 0x7f0f0161
        public const int ico_addpaymentmethod = 2131689825;

        // aapt resource value: 0x7f0f015d
        public const int ico_add_card_asset_drawer = 2131689821;

        // aapt resource value: 0x7f0f015e
        public const int ico_add_orange = 2131689822;

        // aapt resource value: 0x7f0f0162
        public const int ico_arrow_back = 2131689826;

        // aapt resource value: 0x7f0f0163
        public const int ico_arrow_backspace = 2131689827;

        // aapt resource value: 0x7f0f0164
        public const int ico_arrow_forward = 2131689828;

        // aapt resource value: 0x7f0f0165
        public const int ico_arrow_forward_white = 2131689829;

        // aapt resource value: 0x7f0f0166
        public const int ico_arrow_short_down_gray = 2131689830;

        // aapt resource value: 0x7f0f0167
        public const int ico_arrow_short_forward_orange = 2131689831;

        // aapt resource value: 0x7f0f0168
        public const int ico_asset_discount = 2131689832;

        // aapt resource value: 0x7f0f0169
        public const int ico_attention = 2131689833;

        // aapt resource value: 0x7f0f016a
        public const int ico_belongings = 2131689834;

        // aapt resource value: 0x7f0f016b
        public const int ico_business_payment_method = 2131689835;

        // aapt resource value: 0x7f0f016c
        public const int ico_business_payment_method_gray = 2131689836;

        // aapt resource value: 0x7f0f016d
        public const int ico_camera = 2131689837;

        // aapt resource value: 0x7f0f0175
        public const int ico_cardoor = 2131689845;

        // aapt resource value: 0x7f0f0170
        public const int ico_card_gray = 2131689840;

        // aapt resource value: 0x7f0f0171
        public const int ico_card_mastercard_business = 2131689841;

        // aapt resource value: 0x7f0f0172
        public const int ico_card_mastercard_personal = 2131689842;

        // aapt resource value: 0x7f0f0173
        public const int ico_card_visa_business = 2131689843;

        // aapt resource value: 0x7f0f0174
        public const int ico_card_visa_personal = 2131689844;

        // aapt resource value: 0x7f0f016e
        public const int ico_car_damage = 2131689838;

        // aapt resource value: 0x7f0f016f
        public const int ico_car_exterior = 2131689839;

        // aapt resource value: 0x7f0f0176
        public const int ico_cashback = 2131689846;

        // aapt resource value: 0x7f0f0177
        public const int ico_cashback_violet = 2131689847;

        // aapt resource value: 0x7f0f0178
        public const int ico_charging_faq = 2131689848;

        // aapt resource value: 0x7f0f0179
        public const int ico_chat = 2131689849;

        // aapt resource value: 0x7f0f017b
        public const int ico_chats = 2131689851;

        // aapt resource value: 0x7f0f017a
        public const int ico_chat_orange = 2131689850;

        // aapt resource value: 0x7f0f017c
        public const int ico_check_small = 2131689852;

        // aapt resource value: 0x7f0f017d
        public const int ico_check_small_green = 2131689853;

        // aapt resource value: 0x7f0f017e
        public const int ico_chevron_down_black = 2131689854;

        // aapt resource value: 0x7f0f017f
        public const int ico_chevron_down_small = 2131689855;

        // aapt resource value: 0x7f0f0180
        public const int ico_chevron_right_small = 2131689856;

        // aapt resource value: 0x7f0f0181
        public const int ico_chevron_right_small_gs_light = 2131689857;

        // aapt resource value: 0x7f0f0182
        public const int ico_chevron_right_small_gs_lighter = 2131689858;

        // aapt resource value: 0x7f0f0183
        public const int ico_chevron_right_small_orange = 2131689859;

        // aapt resource value: 0x7f0f0184
        public const int ico_chevron_right_small_purple = 2131689860;

        // aapt resource value: 0x7f0f0185
        public const int ico_chevron_right_small_white = 2131689861;

        // aapt resource value: 0x7f0f0186
        public const int ico_chevron_right_small_yellow_darker = 2131689862;

        // aapt resource value: 0x7f0f0187
        public const int ico_circle_close = 2131689863;

        // aapt resource value: 0x7f0f0188
        public const int ico_clear_input = 2131689864;

        // aapt resource value: 0x7f0f0189
        public const int ico_close = 2131689865;

        // aapt resource value: 0x7f0f018a
        public const int ico_close_small_base = 2131689866;

        // aapt resource value: 0x7f0f018b
        public const int ico_close_small_darkest = 2131689867;

        // aapt resource value: 0x7f0f018c
        public const int ico_close_small_orange = 2131689868;

        // aapt resource value: 0x7f0f018d
        public const int ico_close_thin_orange = 2131689869;

        // aapt resource value: 0x7f0f018e
        public const int ico_company_account = 2131689870;

        // aapt resource value: 0x7f0f018f
        public const int ico_company_account_gray = 2131689871;

        // aapt resource value: 0x7f0f0190
        public const int ico_completed = 2131689872;

        // aapt resource value: 0x7f0f0191
        public const int ico_custom_package = 2131689873;

        // aapt resource value: 0x7f0f0192
        public const int ico_delete = 2131689874;

        // aapt resource value: 0x7f0f0193
        public const int ico_delete_item = 2131689875;

        // aapt resource value: 0x7f0f0194
        public const int ico_discount = 2131689876;

        // aapt resource value: 0x7f0f0195
        public const int ico_discount_general = 2131689877;

        // aapt resource value: 0x7f0f0196
        public const int ico_discount_idlecar = 2131689878;

        // aapt resource value: 0x7f0f0197
        public const int ico_discount_parking = 2131689879;

        // aapt resource value: 0x7f0f0198
        public const int ico_discount_refferal = 2131689880;

        // aapt resource value: 0x7f0f0199
        public const int ico_discount_refuel = 2131689881;

        // aapt resource value: 0x7f0f019a
        public const int ico_distance = 2131689882;

        // aapt resource value: 0x7f0f019b
        public const int ico_dropoff_zone = 2131689883;

        // aapt resource value: 0x7f0f019c
        public const int ico_engine = 2131689884;

        // aapt resource value: 0x7f0f019d
        public const int ico_error = 2131689885;

        // aapt resource value: 0x7f0f019e
        public const int ico_feedback_attention = 2131689886;

        // aapt resource value: 0x7f0f019f
        public const int ico_feedback_car = 2131689887;

        // aapt resource value: 0x7f0f01a0
        public const int ico_feedback_lock = 2131689888;

        // aapt resource value: 0x7f0f01a1
        public const int ico_feedback_other = 2131689889;

        // aapt resource value: 0x7f0f01a2
        public const int ico_feedback_wheel = 2131689890;

        // aapt resource value: 0x7f0f01a3
        public const int ico_feedback_windshield = 2131689891;

        // aapt resource value: 0x7f0f01a4
        public const int ico_finish_trip_flag = 2131689892;

        // aapt resource value: 0x7f0f01a5
        public const int ico_finish_trip_lock = 2131689893;

        // aapt resource value: 0x7f0f01a8
        public const int ico_fuelcard = 2131689896;

        // aapt resource value: 0x7f0f01a9
        public const int ico_fueling_faq = 2131689897;

        // aapt resource value: 0x7f0f01aa
        public const int ico_fueling_violet = 2131689898;

        // aapt resource value: 0x7f0f01a6
        public const int ico_fuel_reservation = 2131689894;

        // aapt resource value: 0x7f0f01a7
        public const int ico_fuel_small = 2131689895;

        // aapt resource value: 0x7f0f01ab
        public const int ico_gas_gray = 2131689899;

        // aapt resource value: 0x7f0f01ac
        public const int ico_help = 2131689900;

        // aapt resource value: 0x7f0f01ad
        public const int ico_help_round = 2131689901;

        // aapt resource value: 0x7f0f01ae
        public const int ico_idle_inverted = 2131689902;

        // aapt resource value: 0x7f0f01af
        public const int ico_info = 2131689903;

        // aapt resource value: 0x7f0f01b0
        public const int ico_info_orange = 2131689904;

        // aapt resource value: 0x7f0f01b1
        public const int ico_label_new = 2131689905;

        // aapt resource value: 0x7f0f01b2
        public const int ico_location = 2131689906;

        // aapt resource value: 0x7f0f01b3
        public const int ico_location_search = 2131689907;

        // aapt resource value: 0x7f0f01b4
        public const int ico_lock = 2131689908;

        // aapt resource value: 0x7f0f01b5
        public const int ico_lock_key = 2131689909;

        // aapt resource value: 0x7f0f01b6
        public const int ico_loyalty_info = 2131689910;

        // aapt resource value: 0x7f0f01b7
        public const int ico_money = 2131689911;

        // aapt resource value: 0x7f0f01b8
        public const int ico_more = 2131689912;

        // aapt resource value: 0x7f0f01b9
        public const int ico_no_nearby_assets = 2131689913;

        // aapt resource value: 0x7f0f01ba
        public const int ico_package = 2131689914;

        // aapt resource value: 0x7f0f01bb
        public const int ico_parking_violet = 2131689915;

        // aapt resource value: 0x7f0f01bc
        public const int ico_payment_info = 2131689916;

        // aapt resource value: 0x7f0f01bd
        public const int ico_personal_account = 2131689917;

        // aapt resource value: 0x7f0f01be
        public const int ico_personal_account_gray = 2131689918;

        // aapt resource value: 0x7f0f01bf
        public const int ico_personal_gray = 2131689919;

        // aapt resource value: 0x7f0f01c0
        public const int ico_phone = 2131689920;

        // aapt resource value: 0x7f0f01c1
        public const int ico_pin_destination = 2131689921;

        // aapt resource value: 0x7f0f01c2
        public const int ico_pin_large_car = 2131689922;

        // aapt resource value: 0x7f0f01c4
        public const int ico_pin_large_cargo = 2131689924;

        // aapt resource value: 0x7f0f01c5
        public const int ico_pin_large_cargo_ev = 2131689925;

        // aapt resource value: 0x7f0f01c3
        public const int ico_pin_large_car_ev = 2131689923;

        // aapt resource value: 0x7f0f01c6
        public const int ico_placeholder = 2131689926;

        // aapt resource value: 0x7f0f01c7
        public const int ico_promo_package = 2131689927;

        // aapt resource value: 0x7f0f01c8
        public const int ico_receipt = 2131689928;

        // aapt resource value: 0x7f0f01c9
        public const int ico_relocation = 2131689929;

        // aapt resource value: 0x7f0f01ca
        public const int ico_reservation = 2131689930;

        // aapt resource value: 0x7f0f01cb
        public const int ico_search = 2131689931;

        // aapt resource value: 0x7f0f01cc
        public const int ico_search_orange = 2131689932;

        // aapt resource value: 0x7f0f01cd
        public const int ico_secure = 2131689933;

        // aapt resource value: 0x7f0f01ce
        public const int ico_subscription_plans = 2131689934;

        // aapt resource value: 0x7f0f01cf
        public const int ico_trash = 2131689935;

        // aapt resource value: 0x7f0f01d0
        public const int ico_tripfinish = 2131689936;

        // aapt resource value: 0x7f0f01d1
        public const int ico_tripstart = 2131689937;

        // aapt resource value: 0x7f0f01d2
        public const int ico_unlock_black = 2131689938;

        // aapt resource value: 0x7f0f01d3
        public const int ico_verifyemail = 2131689939;

        // aapt resource value: 0x7f0f01d4
        public const int ico_verifyidentity = 2131689940;

        // aapt resource value: 0x7f0f01d5
        public const int ico_waiting = 2131689941;

        // aapt resource value: 0x7f0f01d6
        public const int ico_walk = 2131689942;

        // aapt resource value: 0x7f0f01d7
        public const int ico_walk_white = 2131689943;

        // aapt resource value: 0x7f0f01d8
        public const int ico_walletpayment = 2131689944;

        // aapt resource value: 0x7f0f0157
        public const int ic_app = 2131689815;

        // aapt resource value: 0x7f0f0158
        public const int ic_app_dev = 2131689816;

        // aapt resource value: 0x7f0f0159
        public const int ic_app_staging = 2131689817;

        // aapt resource value: 0x7f0f015a
        public const int ic_app_transparent = 2131689818;

        // aapt resource value: 0x7f0f020b
        public const int img_adddrivinglicense = 2131689995;

        // aapt resource value: 0x7f0f020c
        public const int img_adddrivinglicense_finished = 2131689996;

        // aapt resource value: 0x7f0f020d
        public const int img_adddrivinglicense_rejected = 2131689997;

        // aapt resource value: 0x7f0f020e
        public const int img_adddrivinglicense_verifying = 2131689998;

        // aapt resource value: 0x7f0f020f
        public const int img_auto_reservation = 2131689999;

        // aapt resource value: 0x7f0f0210
        public const int img_b2bpayments = 2131690000;

        // aapt resource value: 0x7f0f0211
        public const int img_biometry_finger = 2131690001;

        // aapt resource value: 0x7f0f0212
        public const int img_info_blocked = 2131690002;

        // aapt resource value: 0x7f0f0213
        public const int img_info_forgot_belongings = 2131690003;

        // aapt resource value: 0x7f0f0214
        public const int img_info_generic = 2131690004;

        // aapt resource value: 0x7f0f0215
        public const int img_info_pay = 2131690005;

        // aapt resource value: 0x7f0f0216
        public const int img_info_report_accident = 2131690006;

        // aapt resource value: 0x7f0f0217
        public const int img_location_permission = 2131690007;

        // aapt resource value: 0x7f0f0218
        public const int img_loyalty_background_bottom = 2131690008;

        // aapt resource value: 0x7f0f0219
        public const int img_loyalty_background_right = 2131690009;

        // aapt resource value: 0x7f0f021a
        public const int img_loyalty_background_top = 2131690010;

        // aapt resource value: 0x7f0f021b
        public const int img_loyalty_logo = 2131690011;

        // aapt resource value: 0x7f0f021c
        public const int img_loyalty_summary_background_left = 2131690012;

        // aapt resource value: 0x7f0f021d
        public const int img_loyalty_summary_background_right = 2131690013;

        // aapt resource value: 0x7f0f021e
        public const int img_map_loading = 2131690014;

        // aapt resource value: 0x7f0f0223
        public const int img_noreservation = 2131690019;

        // aapt resource value: 0x7f0f021f
        public const int img_no_chats = 2131690015;

        // aapt resource value: 0x7f0f0220
        public const int img_no_discounts = 2131690016;

        // aapt resource value: 0x7f0f0221
        public const int img_no_notifications = 2131690017;

        // aapt resource value: 0x7f0f0222
        public const int img_no_trips = 2131690018;

        // aapt resource value: 0x7f0f0224
        public const int img_push_notifications_permission = 2131690020;

        // aapt resource value: 0x7f0f0225
        public const int img_report_damage = 2131690021;

        // aapt resource value: 0x7f0f0226
        public const int img_round_business = 2131690022;

        // aapt resource value: 0x7f0f0227
        public const int img_round_freerides = 2131690023;

        // aapt resource value: 0x7f0f0228
        public const int img_round_licence_add = 2131690024;

        // aapt resource value: 0x7f0f022a
        public const int img_round_licence_confirmed = 2131690026;

        // aapt resource value: 0x7f0f0229
        public const int img_round_licence_confirm_success = 2131690025;

        // aapt resource value: 0x7f0f022b
        public const int img_round_licence_pending = 2131690027;

        // aapt resource value: 0x7f0f022c
        public const int img_round_verify_email = 2131690028;

        // aapt resource value: 0x7f0f022d
        public const int img_security = 2131690029;

        // aapt resource value: 0x7f0f022e
        public const int img_success = 2131690030;

        // aapt resource value: 0x7f0f022f
        public const int img_welcome = 2131690031;

        // aapt resource value: 0x7f0f0230
        public const int img_zones = 2131690032;

        // aapt resource value: 0x7f0f0231
        public const int information_view_forced_upgrade = 2131690033;

        // aapt resource value: 0x7f0f0232
        public const int information_view_server_error = 2131690034;

        // aapt resource value: 0x7f0f0233
        public const int information_view_timeout = 2131690035;

        // aapt resource value: 0x7f0f0234
        public const int intercom_messenger = 2131690036;

        // aapt resource value: 0x7f0f0235
        public const int jelgava = 2131690037;

        // aapt resource value: 0x7f0f0236
        public const int kaunas = 2131690038;

        // aapt resource value: 0x7f0f0237
        public const int klaipeda = 2131690039;

        // aapt resource value: 0x7f0f0238
        public const int kuressaare = 2131690040;

        // aapt resource value: 0x7f0f0239
        public const int language = 2131690041;

        // aapt resource value: 0x7f0f023a
        public const int leading_icon = 2131690042;

        // aapt resource value: 0x7f0f023b
        public const int leading_icon_orange = 2131690043;

        // aapt resource value: 0x7f0f023c
        public const int left_button = 2131690044;

        // aapt resource value: 0x7f0f023d
        public const int liepaja = 2131690045;

        // aapt resource value: 0x7f0f023e
        public const int location_access = 2131690046;

        // aapt resource value: 0x7f0f023f
        public const int logo = 2131690047;

        // aapt resource value: 0x7f0f0240
        public const int logout = 2131690048;

        // aapt resource value: 0x7f0f0241
        public const int loyalty_cashback = 2131690049;

        // aapt resource value: 0x7f0f0242
        public const int loyalty_cashback_checkmark = 2131690050;

        // aapt resource value: 0x7f0f0243
        public const int map_location_button = 2131690051;

        // aapt resource value: 0x7f0f0244
        public const int map_off = 2131690052;

        // aapt resource value: 0x7f0f0245
        public const int map_on = 2131690053;

        // aapt resource value: 0x7f0f0246
        public const int message = 2131690054;

        // aapt resource value: 0x7f0f0247
        public const int messenger = 2131690055;

        // aapt resource value: 0x7f0f0248
        public const int mobility_orange = 2131690056;

        // aapt resource value: 0x7f0f0249
        public const int mybee_map_icon = 2131690057;

        // aapt resource value: 0x7f0f024a
        public const int nearby_discount_icon = 2131690058;

        // aapt resource value: 0x7f0f024b
        public const int nearby_electric_low_icon = 2131690059;

        // aapt resource value: 0x7f0f024c
        public const int nearby_electric_normal_icon = 2131690060;

        // aapt resource value: 0x7f0f024d
        public const int nearby_filter_button = 2131690061;

        // aapt resource value: 0x7f0f024e
        public const int nearby_filter_on_button = 2131690062;

        // aapt resource value: 0x7f0f024f
        public const int nearby_fuel_low_icon = 2131690063;

        // aapt resource value: 0x7f0f0250
        public const int nearby_fuel_normal_icon = 2131690064;

        // aapt resource value: 0x7f0f0251
        public const int nearby_location_access = 2131690065;

        // aapt resource value: 0x7f0f0252
        public const int nearby_location_icon = 2131690066;

        // aapt resource value: 0x7f0f0253
        public const int nearby_my_location_icon = 2131690067;

        // aapt resource value: 0x7f0f0254
        public const int nearby_off = 2131690068;

        // aapt resource value: 0x7f0f0255
        public const int nearby_on = 2131690069;

        // aapt resource value: 0x7f0f0256
        public const int nearby_parking_icon = 2131690070;

        // aapt resource value: 0x7f0f0257
        public const int nearby_radar_access = 2131690071;

        // aapt resource value: 0x7f0f0258
        public const int nearby_radar_button = 2131690072;

        // aapt resource value: 0x7f0f0259
        public const int nearby_radar_on_button = 2131690073;

        // aapt resource value: 0x7f0f025a
        public const int nearby_walk_icon = 2131690074;

        // aapt resource value: 0x7f0f025b
        public const int next = 2131690075;

        // aapt resource value: 0x7f0f025c
        public const int next_inactive = 2131690076;

        // aapt resource value: 0x7f0f025e
        public const int nophoto = 2131690078;

        // aapt resource value: 0x7f0f025d
        public const int no_card = 2131690077;

        // aapt resource value: 0x7f0f025f
        public const int ogre = 2131690079;

        // aapt resource value: 0x7f0f0260
        public const int onboarding_carpool_1 = 2131690080;

        // aapt resource value: 0x7f0f0261
        public const int onboarding_carpool_2 = 2131690081;

        // aapt resource value: 0x7f0f0262
        public const int onboarding_carpool_3 = 2131690082;

        // aapt resource value: 0x7f0f0263
        public const int onboarding_carpool_4 = 2131690083;

        // aapt resource value: 0x7f0f0264
        public const int parno = 2131690084;

        // aapt resource value: 0x7f0f0265
        public const int payment_cards_confirm = 2131690085;

        // aapt resource value: 0x7f0f0266
        public const int payment_cards_edit = 2131690086;

        // aapt resource value: 0x7f0f0267
        public const int personal_card = 2131690087;

        // aapt resource value: 0x7f0f0268
        public const int pin_parking = 2131690088;

        // aapt resource value: 0x7f0f0269
        public const int pin_parking_fee = 2131690089;

        // aapt resource value: 0x7f0f026a
        public const int pin_parking_private = 2131690090;

        // aapt resource value: 0x7f0f026b
        public const int placeholder = 2131690091;

        // aapt resource value: 0x7f0f026c
        public const int premium_ikona = 2131690092;

        // aapt resource value: 0x7f0f026d
        public const int premium_ikona_nobg = 2131690093;

        // aapt resource value: 0x7f0f026e
        public const int pricing_distance = 2131690094;

        // aapt resource value: 0x7f0f026f
        public const int pricing_duration = 2131690095;

        // aapt resource value: 0x7f0f0270
        public const int radio = 2131690096;

        // aapt resource value: 0x7f0f0271
        public const int report_accident = 2131690097;

        // aapt resource value: 0x7f0f0272
        public const int report_problem = 2131690098;

        // aapt resource value: 0x7f0f0273
        public const int riga = 2131690099;

        // aapt resource value: 0x7f0f0275
        public const int searchbar = 2131690101;

        // aapt resource value: 0x7f0f0274
        public const int search_map_icon = 2131690100;

        // aapt resource value: 0x7f0f0276
        public const int sigulda = 2131690102;

        // aapt resource value: 0x7f0f0277
        public const int tallinn = 2131690103;

        // aapt resource value: 0x7f0f0278
        public const int tartu = 2131690104;

        // aapt resource value: 0x7f0f0279
        public const int terms = 2131690105;

        // aapt resource value: 0x7f0f027a
        public const int toast_blocked = 2131690106;

        // aapt resource value: 0x7f0f027b
        public const int toast_debt = 2131690107;

        // aapt resource value: 0x7f0f027c
        public const int toast_error = 2131690108;

        // aapt resource value: 0x7f0f027d
        public const int toast_gift = 2131690109;

        // aapt resource value: 0x7f0f027e
        public const int toast_info = 2131690110;

        // aapt resource value: 0x7f0f027f
        public const int toast_info_new = 2131690111;

        // aapt resource value: 0x7f0f0280
        public const int toast_info_orange = 2131690112;

        // aapt resource value: 0x7f0f0281
        public const int toast_news = 2131690113;

        // aapt resource value: 0x7f0f0283
        public const int toast_nocarsnearby = 2131690115;

        // aapt resource value: 0x7f0f0282
        public const int toast_no_nearby = 2131690114;

        // aapt resource value: 0x7f0f0284
        public const int toast_success = 2131690116;

        // aapt resource value: 0x7f0f0285
        public const int toast_truck = 2131690117;

        // aapt resource value: 0x7f0f0286
        public const int toast_warning = 2131690118;

        // aapt resource value: 0x7f0f0287
        public const int trip_feedback_1 = 2131690119;

        // aapt resource value: 0x7f0f0288
        public const int trip_feedback_2 = 2131690120;

        // aapt resource value: 0x7f0f0289
        public const int trip_feedback_3 = 2131690121;

        // aapt resource value: 0x7f0f028a
        public const int trip_feedback_4 = 2131690122;

        // aapt resource value: 0x7f0f028b
        public const int trip_feedback_5 = 2131690123;

        // aapt resource value: 0x7f0f028c
        public const int trip_success = 2131690124;

        // aapt resource value: 0x7f0f028d
        public const int user = 2131690125;

        // aapt resource value: 0x7f0f028e
        public const int user_off = 2131690126;

        // aapt resource value: 0x7f0f028f
        public const int user_on = 2131690127;

        // aapt resource value: 0x7f0f0290
        public const int ventspils = 2131690128;

        // aapt resource value: 0x7f0f0291
        public const int vignette = 2131690129;

        // aapt resource value: 0x7f0f0292
        public const int vilnius = 2131690130;
        
        static Mipmap() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        private Mipmap() {
        }
    }
    
    public partial class Raw {
        
        // aapt resource value: 0x7f110000
        public const int error = 2131820544;

        // aapt resource value: 0x7f110001
        public const int firebase_common_keep = 2131820545;

        // aapt resource value: 0x7f110002
        public const int handle = 2131820546;

        // aapt resource value: 0x7f110003
        public const int id_sliding_animation = 2131820547;

        // aapt resource value: 0x7f110004
        public const int intercom_area_codes = 2131820548;

        // aapt resource value: 0x7f110005
        public const int intercom_failed = 2131820549;

        // aapt resource value: 0x7f110006
        public const int intercom_operator = 2131820550;

        // aapt resource value: 0x7f110007
        public const int intercom_received = 2131820551;

        // aapt resource value: 0x7f110008
        public const int intercom_sent = 2131820552;

        // aapt resource value: 0x7f110009
        public const int loader = 2131820553;

        // aapt resource value: 0x7f11000a
        public const int loader_small = 2131820554;

        // aapt resource value: 0x7f11000b
        public const int passport_scanning_back_animation = 2131820555;

        // aapt resource value: 0x7f11000c
        public const int passport_scanning_cover_animation = 2131820556;

        // aapt resource value: 0x7f11000d
        public const int passport_scanning_front_page_animation = 2131820557;

        // aapt resource value: 0x7f11000e
        public const int passport_sliding_animation = 2131820558;

        // aapt resource value: 0x7f11000f
        public const int subscriptionProgressGraph = 2131820559;

        // aapt resource value: 0x7f110010
        public const int success = 2131820560;

        // aapt resource value: 0x7f110011
        public const int waiting_page_animation = 2131820561;
        
        static Raw() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        private Raw() {
        }
    }
    
    public partial class Plurals {
        
        // aapt resource value: 0x7f100000
        public const int mtrl_badge_content_description = 2131755008;
        
        static Plurals() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        private Plurals() {
        }
    }
}
}
#pragma warning restore 1591
