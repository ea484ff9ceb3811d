#pragma warning disable 1591

namespace NorreNex {
	
	
	/// <summary>
	///  Aapt Resource class
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::AndroidHUD.Resource.Attribute.ahBarColor = global::NorreNex.Resource.Attribute.ahBarColor;
			global::AndroidHUD.Resource.Attribute.ahBarLength = global::NorreNex.Resource.Attribute.ahBarLength;
			global::AndroidHUD.Resource.Attribute.ahBarWidth = global::NorreNex.Resource.Attribute.ahBarWidth;
			global::AndroidHUD.Resource.Attribute.ahCircleColor = global::NorreNex.Resource.Attribute.ahCircleColor;
			global::AndroidHUD.Resource.Attribute.ahDelayMillis = global::NorreNex.Resource.Attribute.ahDelayMillis;
			global::AndroidHUD.Resource.Attribute.ahRadius = global::NorreNex.Resource.Attribute.ahRadius;
			global::AndroidHUD.Resource.Attribute.ahRimColor = global::NorreNex.Resource.Attribute.ahRimColor;
			global::AndroidHUD.Resource.Attribute.ahRimWidth = global::NorreNex.Resource.Attribute.ahRimWidth;
			global::AndroidHUD.Resource.Attribute.ahSpinSpeed = global::NorreNex.Resource.Attribute.ahSpinSpeed;
			global::AndroidHUD.Resource.Attribute.ahText = global::NorreNex.Resource.Attribute.ahText;
			global::AndroidHUD.Resource.Attribute.ahTextColor = global::NorreNex.Resource.Attribute.ahTextColor;
			global::AndroidHUD.Resource.Attribute.ahTextSize = global::NorreNex.Resource.Attribute.ahTextSize;
			global::AndroidHUD.Resource.Drawable.ic_errorstatus = global::NorreNex.Resource.Drawable.ic_errorstatus;
			global::AndroidHUD.Resource.Drawable.ic_successstatus = global::NorreNex.Resource.Drawable.ic_successstatus;
			global::AndroidHUD.Resource.Drawable.roundedbg = global::NorreNex.Resource.Drawable.roundedbg;
			global::AndroidHUD.Resource.Drawable.roundedbgdark = global::NorreNex.Resource.Drawable.roundedbgdark;
			global::AndroidHUD.Resource.Id.loadingImage = global::NorreNex.Resource.Id.loadingImage;
			global::AndroidHUD.Resource.Id.loadingProgressBar = global::NorreNex.Resource.Id.loadingProgressBar;
			global::AndroidHUD.Resource.Id.loadingProgressWheel = global::NorreNex.Resource.Id.loadingProgressWheel;
			global::AndroidHUD.Resource.Id.textViewStatus = global::NorreNex.Resource.Id.textViewStatus;
			global::AndroidHUD.Resource.Layout.loading = global::NorreNex.Resource.Layout.loading;
			global::AndroidHUD.Resource.Layout.loadingimage = global::NorreNex.Resource.Layout.loadingimage;
			global::AndroidHUD.Resource.Layout.loadingprogress = global::NorreNex.Resource.Layout.loadingprogress;
			global::AndroidHUD.Resource.String.library_name = global::NorreNex.Resource.String.library_name;
			global::AndroidHUD.Resource.Styleable.ProgressWheel = global::NorreNex.Resource.Styleable.ProgressWheel;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarColor = global::NorreNex.Resource.Styleable.ProgressWheel_ahBarColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarLength = global::NorreNex.Resource.Styleable.ProgressWheel_ahBarLength;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarWidth = global::NorreNex.Resource.Styleable.ProgressWheel_ahBarWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahCircleColor = global::NorreNex.Resource.Styleable.ProgressWheel_ahCircleColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahDelayMillis = global::NorreNex.Resource.Styleable.ProgressWheel_ahDelayMillis;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRadius = global::NorreNex.Resource.Styleable.ProgressWheel_ahRadius;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimColor = global::NorreNex.Resource.Styleable.ProgressWheel_ahRimColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimWidth = global::NorreNex.Resource.Styleable.ProgressWheel_ahRimWidth;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahSpinSpeed = global::NorreNex.Resource.Styleable.ProgressWheel_ahSpinSpeed;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahText = global::NorreNex.Resource.Styleable.ProgressWheel_ahText;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextColor = global::NorreNex.Resource.Styleable.ProgressWheel_ahTextColor;
			global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextSize = global::NorreNex.Resource.Styleable.ProgressWheel_ahTextSize;
			global::FacebookMonoDroid.Resource.String.library_name = global::NorreNex.Resource.String.library_name;
			global::Gcm.Client.Resource.String.library_name = global::NorreNex.Resource.String.library_name;
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int enter = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int enter_Left = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int exit = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int exit_Left = 2130968579;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Animator {
			
			// aapt resource value: 0x7f0c0000
			public const int left_to_right_slide_in = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int right_slide_out = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int slide_left_to_right = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int slide_right_to_left = 2131492867;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010019
			public const int ahBarColor = 2130771993;
			
			// aapt resource value: 0x7f010021
			public const int ahBarLength = 2130772001;
			
			// aapt resource value: 0x7f010020
			public const int ahBarWidth = 2130772000;
			
			// aapt resource value: 0x7f01001e
			public const int ahCircleColor = 2130771998;
			
			// aapt resource value: 0x7f01001d
			public const int ahDelayMillis = 2130771997;
			
			// aapt resource value: 0x7f01001f
			public const int ahRadius = 2130771999;
			
			// aapt resource value: 0x7f01001a
			public const int ahRimColor = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int ahRimWidth = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int ahSpinSpeed = 2130771996;
			
			// aapt resource value: 0x7f010016
			public const int ahText = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int ahTextColor = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int ahTextSize = 2130771992;
			
			// aapt resource value: 0x7f01000c
			public const int confirm_logout = 2130771980;
			
			// aapt resource value: 0x7f010014
			public const int cropviewMaxScale = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int cropviewMinScale = 2130771989;
			
			// aapt resource value: 0x7f010013
			public const int cropviewViewportHeaderFooterColor = 2130771987;
			
			// aapt resource value: 0x7f010012
			public const int cropviewViewportHeightRatio = 2130771986;
			
			// aapt resource value: 0x7f010006
			public const int done_button_background = 2130771974;
			
			// aapt resource value: 0x7f010004
			public const int done_button_text = 2130771972;
			
			// aapt resource value: 0x7f010001
			public const int extra_fields = 2130771969;
			
			// aapt resource value: 0x7f01000d
			public const int fetch_user_info = 2130771981;
			
			// aapt resource value: 0x7f010011
			public const int is_cropped = 2130771985;
			
			// aapt resource value: 0x7f01000e
			public const int login_text = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int logout_text = 2130771983;
			
			// aapt resource value: 0x7f010007
			public const int multi_select = 2130771975;
			
			// aapt resource value: 0x7f010010
			public const int preset_size = 2130771984;
			
			// aapt resource value: 0x7f010008
			public const int radius_in_meters = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int results_limit = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int search_text = 2130771978;
			
			// aapt resource value: 0x7f010000
			public const int show_pictures = 2130771968;
			
			// aapt resource value: 0x7f01000b
			public const int show_search_box = 2130771979;
			
			// aapt resource value: 0x7f010002
			public const int show_title_bar = 2130771970;
			
			// aapt resource value: 0x7f010005
			public const int title_bar_background = 2130771973;
			
			// aapt resource value: 0x7f010003
			public const int title_text = 2130771971;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f060002
			public const int com_facebook_blue = 2131099650;
			
			// aapt resource value: 0x7f060006
			public const int com_facebook_loginview_text_color = 2131099654;
			
			// aapt resource value: 0x7f060000
			public const int com_facebook_picker_search_bar_background = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int com_facebook_picker_search_bar_text = 2131099649;
			
			// aapt resource value: 0x7f060004
			public const int com_facebook_usersettingsfragment_connected_shadow_color = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int com_facebook_usersettingsfragment_connected_text_color = 2131099651;
			
			// aapt resource value: 0x7f060005
			public const int com_facebook_usersettingsfragment_not_connected_text_color = 2131099653;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f050008
			public const int com_facebook_loginview_compound_drawable_padding = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int com_facebook_loginview_padding_bottom = 2131034119;
			
			// aapt resource value: 0x7f050004
			public const int com_facebook_loginview_padding_left = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int com_facebook_loginview_padding_right = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int com_facebook_loginview_padding_top = 2131034118;
			
			// aapt resource value: 0x7f050009
			public const int com_facebook_loginview_text_size = 2131034121;
			
			// aapt resource value: 0x7f050001
			public const int com_facebook_picker_divider_width = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int com_facebook_picker_place_image_size = 2131034112;
			
			// aapt resource value: 0x7f05000c
			public const int com_facebook_profilepictureview_preset_size_large = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int com_facebook_profilepictureview_preset_size_normal = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int com_facebook_profilepictureview_preset_size_small = 2131034122;
			
			// aapt resource value: 0x7f05000d
			public const int com_facebook_tooltip_horizontal_padding = 2131034125;
			
			// aapt resource value: 0x7f050003
			public const int com_facebook_usersettingsfragment_profile_picture_height = 2131034115;
			
			// aapt resource value: 0x7f050002
			public const int com_facebook_usersettingsfragment_profile_picture_width = 2131034114;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int ab_background_textured_velraliatheme = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int ab_bottom_solid_velraliatheme = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ab_solid_velraliatheme = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ab_stacked_solid_velraliatheme = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int ab_texture_tile_velraliatheme = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int ab_transparent_velraliatheme = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int action_edit = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int action_other = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int add = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int arrow_left = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int arrow_right = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int bg_menu_usercell = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int bgBtnCadastre = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int borderButton = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int btn_cab_done_default_velraliatheme = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int btn_cab_done_focused_velraliatheme = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int btn_cab_done_velraliatheme = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int btn_cab_done_pressed_velraliatheme = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int btn_delete_commit = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int btn_edit_commit = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int btn_itens_tab = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int btn_itens_tab_active = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int btn_login = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int btn_logout = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int btn_payments_tab = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int button_convidar = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int cab_background_bottom_velraliatheme = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int cab_background_top_velraliatheme = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int check_status_cell = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int com_facebook_button_blue = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int com_facebook_button_blue_focused = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int com_facebook_button_blue_normal = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int com_facebook_button_blue_pressed = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int com_facebook_button_check = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int com_facebook_button_check_off = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int com_facebook_button_check_on = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int com_facebook_button_grey_focused = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int com_facebook_button_grey_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int com_facebook_button_grey_pressed = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int com_facebook_close = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int com_facebook_inverse_icon = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int com_facebook_list_divider = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int com_facebook_list_section_header_background = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int com_facebook_loginbutton_silver = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int com_facebook_logo = 2130837548;
			
			// aapt resource value: 0x7f0200b4
			public const int com_facebook_picker_default_separator_color = 2130837684;
			
			// aapt resource value: 0x7f02002d
			public const int com_facebook_picker_item_background = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int com_facebook_picker_list_focused = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int com_facebook_picker_list_longpressed = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int com_facebook_picker_list_pressed = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int com_facebook_picker_list_selector = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int com_facebook_picker_list_selector_background_transition = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int com_facebook_picker_list_selector_disabled = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int com_facebook_picker_magnifier = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int com_facebook_picker_top_button = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int com_facebook_place_default_icon = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int com_facebook_profile_default_icon = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int com_facebook_profile_picture_blank_portrait = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int com_facebook_profile_picture_blank_square = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int com_facebook_tooltip_black_background = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int com_facebook_tooltip_black_bottomnub = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int com_facebook_tooltip_black_topnub = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int com_facebook_tooltip_black_xout = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int com_facebook_tooltip_blue_background = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int com_facebook_tooltip_blue_bottomnub = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int com_facebook_tooltip_blue_topnub = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int com_facebook_tooltip_blue_xout = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int com_facebook_top_background = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int com_facebook_top_button = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int com_facebook_usersettingsfragment_background_gradient = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int commitment_default = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int config_not_selected = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int config_selected = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int cross_status_cell = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int divider_line = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int drawer_shadow = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int drawer_shadow_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int drawer_shadow_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int elipse_active = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int elipse_inactive = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int group_not_selected = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int group_selected = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int group_selectedx = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int home_not_selected = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int home_selected = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int ic_content_add = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int ic_content_content_cut = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int ic_drawer = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int ic_drawer_dark = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ic_drawer_light = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ic_errorstatus = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ic_successstatus = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int icon = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int icon_120 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int icon_1204 = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int icon_16 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int icon_29 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int icon_57 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int icon_58 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int icon_80 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int icon_correct = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int icon_error = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int icon_invite = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int icon_new_notifications = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int icon_nomoney = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int icon_nomoney_active = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int icon_notifications = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int icon_notifications_active = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int icon_notifications_disabled = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int icon_with_money = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int icon_with_money_active = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int invite_friends = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int invite_not_selected = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int invite_selected = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int landing_background = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int landing_background_v3 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int list_focused_velraliatheme = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int list_pressed_velraliatheme = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int logo = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int meme01 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int meme01_thumb = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int meme02 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int meme02_thumb = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int meme03 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int meme03_thumb = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int meme04 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int meme04_thumb = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int meme05 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int meme05_thumb = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int meme06 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int meme06_thumb = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int meme07 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int meme07_thumb = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int menu_dropdown_panel_velraliatheme = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int menu_icon = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int menu_icon_old = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int my_memes_not_selected = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int my_memes_selected = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int notification_not_selected = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int notification_selected = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int notificationIcon = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int pick_commitment_picture = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int pick_picture = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int progress_bg_velraliatheme = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int progress_horizontal_velraliatheme = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int progress_primary_velraliatheme = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int progress_secondary_velraliatheme = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int rounded_border = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int roundedbg = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int roundedbgdark = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int selectable_background_velraliatheme = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int single_not_selected = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int single_selected = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int spinner_ab_default_velraliatheme = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int spinner_ab_disabled_velraliatheme = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int spinner_ab_focused_velraliatheme = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int spinner_ab_pressed_velraliatheme = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int spinner_background_ab_velraliatheme = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int splash = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int step_1 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int step_2 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int step_3 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int step_4 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int step_5 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int tab_indicator_ab_velraliatheme = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int tab_selected_focused_velraliatheme = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int tab_selected_velraliatheme = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int tab_selected_pressed_velraliatheme = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int tab_unselected_focused_velraliatheme = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int tab_unselected_velraliatheme = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int tab_unselected_pressed_velraliatheme = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int transfer_up_down = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int tutorial_1 = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int tutorial_1_eng = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int tutorial_2 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int tutorial_2_eng = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int tutorial_3 = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int tutorial_3_eng = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int tutorial_4 = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int tutorial_4_eng = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int waiting_status_cell = 2130837683;
			
			// aapt resource value: 0x7f0200b5
			public const int Velralia_new_icon_Gift = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int btn_expenses_button = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int btn_pay_button = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int commitmentimagedefault = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int commitmentselectfriendimage = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int defaultcompromisso = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int memery = 2130837691;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0a00d7
			public const int ConfigWebview = 2131362007;
			
			// aapt resource value: 0x7f0a00a2
			public const int DataItem = 2131361954;
			
			// aapt resource value: 0x7f0a0074
			public const int DeveText = 2131361908;
			
			// aapt resource value: 0x7f0a00a4
			public const int EditTextItemData = 2131361956;
			
			// aapt resource value: 0x7f0a00a3
			public const int EditTextItemName = 2131361955;
			
			// aapt resource value: 0x7f0a003d
			public const int ExpenseCommitmentList = 2131361853;
			
			// aapt resource value: 0x7f0a0066
			public const int FBwebview = 2131361894;
			
			// aapt resource value: 0x7f0a00fc
			public const int FillDataNext = 2131362044;
			
			// aapt resource value: 0x7f0a007a
			public const int GroupRateioHeaderUserName = 2131361914;
			
			// aapt resource value: 0x7f0a0078
			public const int GroupShareResultLblDebtorImage = 2131361912;
			
			// aapt resource value: 0x7f0a0073
			public const int GroupShareResultLblOwnerImage = 2131361907;
			
			// aapt resource value: 0x7f0a009f
			public const int ItemCommitmentCreateButton = 2131361951;
			
			// aapt resource value: 0x7f0a008c
			public const int ItemCommitmentDeleteButton = 2131361932;
			
			// aapt resource value: 0x7f0a008b
			public const int ItemCommitmentEditButton = 2131361931;
			
			// aapt resource value: 0x7f0a0093
			public const int ItemCommitmentEnviarMemeButton = 2131361939;
			
			// aapt resource value: 0x7f0a008a
			public const int ItemCommitmentHeader = 2131361930;
			
			// aapt resource value: 0x7f0a009a
			public const int ItemcommitmentBodyHeader = 2131361946;
			
			// aapt resource value: 0x7f0a0099
			public const int ItemcommitmentHeader = 2131361945;
			
			// aapt resource value: 0x7f0a0038
			public const int LinearExpensesTitle = 2131361848;
			
			// aapt resource value: 0x7f0a0005
			public const int LinearLayoutDoChoose = 2131361797;
			
			// aapt resource value: 0x7f0a00ae
			public const int MemeRelativeLayoutContainer = 2131361966;
			
			// aapt resource value: 0x7f0a003f
			public const int NoPaymentsMessage = 2131361855;
			
			// aapt resource value: 0x7f0a00a1
			public const int NomeItem = 2131361953;
			
			// aapt resource value: 0x7f0a0090
			public const int PagantesBalanceListView = 2131361936;
			
			// aapt resource value: 0x7f0a009c
			public const int PagantesListView = 2131361948;
			
			// aapt resource value: 0x7f0a0076
			public const int ParaText = 2131361910;
			
			// aapt resource value: 0x7f0a00cb
			public const int PaymentConfirm = 2131361995;
			
			// aapt resource value: 0x7f0a00ca
			public const int PaymentDebtorImage = 2131361994;
			
			// aapt resource value: 0x7f0a00c7
			public const int PaymentOwnerImage = 2131361991;
			
			// aapt resource value: 0x7f0a00c9
			public const int PaymentText = 2131361993;
			
			// aapt resource value: 0x7f0a003e
			public const int PaymentsCommitmentList = 2131361854;
			
			// aapt resource value: 0x7f0a0091
			public const int RecebedoresBalanceListView = 2131361937;
			
			// aapt resource value: 0x7f0a009e
			public const int RecebedoresListView = 2131361950;
			
			// aapt resource value: 0x7f0a00c8
			public const int TitleText = 2131361992;
			
			// aapt resource value: 0x7f0a0042
			public const int UserHeaderCellImgBackground = 2131361858;
			
			// aapt resource value: 0x7f0a00f6
			public const int UserHeaderCellImgPicture = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int UserHeaderCellLblName = 2131362039;
			
			// aapt resource value: 0x7f0a0075
			public const int ValueText = 2131361909;
			
			// aapt resource value: 0x7f0a0105
			public const int action_createCommitment = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int action_editCommitment = 2131362054;
			
			// aapt resource value: 0x7f0a005e
			public const int addFriends = 2131361886;
			
			// aapt resource value: 0x7f0a0085
			public const int apagarTitle = 2131361925;
			
			// aapt resource value: 0x7f0a0081
			public const int areceberTitle = 2131361921;
			
			// aapt resource value: 0x7f0a0050
			public const int autoCompleteTextView1 = 2131361872;
			
			// aapt resource value: 0x7f0a0037
			public const int btnItens = 2131361847;
			
			// aapt resource value: 0x7f0a00b2
			public const int btnMemesEnviados = 2131361970;
			
			// aapt resource value: 0x7f0a00b1
			public const int btnMemesRecebidos = 2131361969;
			
			// aapt resource value: 0x7f0a008d
			public const int btnPagantes = 2131361933;
			
			// aapt resource value: 0x7f0a0036
			public const int btnPayments = 2131361846;
			
			// aapt resource value: 0x7f0a008e
			public const int btnRecebedores = 2131361934;
			
			// aapt resource value: 0x7f0a000f
			public const int buttonDeviceGalleryMeme = 2131361807;
			
			// aapt resource value: 0x7f0a00d4
			public const int buttonEnglish = 2131362004;
			
			// aapt resource value: 0x7f0a00d2
			public const int buttonInviteInConfig = 2131362002;
			
			// aapt resource value: 0x7f0a00e5
			public const int buttonLeftTutorial = 2131362021;
			
			// aapt resource value: 0x7f0a00d5
			public const int buttonPortugues = 2131362005;
			
			// aapt resource value: 0x7f0a00d3
			public const int buttonPrivacy = 2131362003;
			
			// aapt resource value: 0x7f0a00e7
			public const int buttonRightTutorial = 2131362023;
			
			// aapt resource value: 0x7f0a0055
			public const int buttonSubmit = 2131361877;
			
			// aapt resource value: 0x7f0a000e
			public const int buttonSugestedMemes = 2131361806;
			
			// aapt resource value: 0x7f0a00e6
			public const int centerb = 2131362022;
			
			// aapt resource value: 0x7f0a0022
			public const int com_facebook_body_frame = 2131361826;
			
			// aapt resource value: 0x7f0a0024
			public const int com_facebook_button_xout = 2131361828;
			
			// aapt resource value: 0x7f0a0012
			public const int com_facebook_login_activity_progress_bar = 2131361810;
			
			// aapt resource value: 0x7f0a0011
			public const int com_facebook_picker_activity_circle = 2131361809;
			
			// aapt resource value: 0x7f0a0014
			public const int com_facebook_picker_checkbox = 2131361812;
			
			// aapt resource value: 0x7f0a0018
			public const int com_facebook_picker_checkbox_stub = 2131361816;
			
			// aapt resource value: 0x7f0a001c
			public const int com_facebook_picker_divider = 2131361820;
			
			// aapt resource value: 0x7f0a001b
			public const int com_facebook_picker_done_button = 2131361819;
			
			// aapt resource value: 0x7f0a0015
			public const int com_facebook_picker_image = 2131361813;
			
			// aapt resource value: 0x7f0a0019
			public const int com_facebook_picker_list_section_header = 2131361817;
			
			// aapt resource value: 0x7f0a0010
			public const int com_facebook_picker_list_view = 2131361808;
			
			// aapt resource value: 0x7f0a0016
			public const int com_facebook_picker_profile_pic_stub = 2131361814;
			
			// aapt resource value: 0x7f0a0013
			public const int com_facebook_picker_row_activity_circle = 2131361811;
			
			// aapt resource value: 0x7f0a0021
			public const int com_facebook_picker_search_text = 2131361825;
			
			// aapt resource value: 0x7f0a0017
			public const int com_facebook_picker_title = 2131361815;
			
			// aapt resource value: 0x7f0a001e
			public const int com_facebook_picker_title_bar = 2131361822;
			
			// aapt resource value: 0x7f0a001d
			public const int com_facebook_picker_title_bar_stub = 2131361821;
			
			// aapt resource value: 0x7f0a001a
			public const int com_facebook_picker_top_bar = 2131361818;
			
			// aapt resource value: 0x7f0a0020
			public const int com_facebook_search_bar_view = 2131361824;
			
			// aapt resource value: 0x7f0a0026
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131361830;
			
			// aapt resource value: 0x7f0a0025
			public const int com_facebook_tooltip_bubble_view_text_body = 2131361829;
			
			// aapt resource value: 0x7f0a0023
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131361827;
			
			// aapt resource value: 0x7f0a0029
			public const int com_facebook_usersettingsfragment_login_button = 2131361833;
			
			// aapt resource value: 0x7f0a0027
			public const int com_facebook_usersettingsfragment_logo_image = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int com_facebook_usersettingsfragment_profile_name = 2131361832;
			
			// aapt resource value: 0x7f0a002d
			public const int commitmentByUserCellCommitments = 2131361837;
			
			// aapt resource value: 0x7f0a002b
			public const int commitmentByUserCellImage = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int commitmentByUserCellName = 2131361836;
			
			// aapt resource value: 0x7f0a002e
			public const int commitmentByUserCellValue = 2131361838;
			
			// aapt resource value: 0x7f0a0035
			public const int commitmentHeader = 2131361845;
			
			// aapt resource value: 0x7f0a004e
			public const int commitmentImage = 2131361870;
			
			// aapt resource value: 0x7f0a00a0
			public const int commitmentItemImage = 2131361952;
			
			// aapt resource value: 0x7f0a002f
			public const int commitmentListCellImage = 2131361839;
			
			// aapt resource value: 0x7f0a0031
			public const int commitmentListHeaderCellDesc = 2131361841;
			
			// aapt resource value: 0x7f0a0032
			public const int commitmentListHeaderCellStatus = 2131361842;
			
			// aapt resource value: 0x7f0a0030
			public const int commitmentListHeaderCellTitle = 2131361840;
			
			// aapt resource value: 0x7f0a0033
			public const int commitmentListHeaderUserList = 2131361843;
			
			// aapt resource value: 0x7f0a004a
			public const int commitmentUserCellName = 2131361866;
			
			// aapt resource value: 0x7f0a0049
			public const int commitmentUserCellPicture = 2131361865;
			
			// aapt resource value: 0x7f0a004b
			public const int commitmentUserCellTotalValue = 2131361867;
			
			// aapt resource value: 0x7f0a0044
			public const int commitmentViewClose = 2131361860;
			
			// aapt resource value: 0x7f0a0043
			public const int commitmentViewDelete = 2131361859;
			
			// aapt resource value: 0x7f0a0048
			public const int commitmentViewHeaderCellData = 2131361864;
			
			// aapt resource value: 0x7f0a0046
			public const int commitmentViewHeaderCellDate = 2131361862;
			
			// aapt resource value: 0x7f0a0045
			public const int commitmentViewHeaderCellImage = 2131361861;
			
			// aapt resource value: 0x7f0a0047
			public const int commitmentViewHeaderCellTitle = 2131361863;
			
			// aapt resource value: 0x7f0a0067
			public const int configLogoutWebview = 2131361895;
			
			// aapt resource value: 0x7f0a0040
			public const int containerDeleteItemCommitment = 2131361856;
			
			// aapt resource value: 0x7f0a0092
			public const int containerEnviarMemeItemCommitment = 2131361938;
			
			// aapt resource value: 0x7f0a0072
			public const int containerIsAdmin = 2131361906;
			
			// aapt resource value: 0x7f0a006b
			public const int containerLists = 2131361899;
			
			// aapt resource value: 0x7f0a003c
			public const int containerListsCommit = 2131361852;
			
			// aapt resource value: 0x7f0a008f
			public const int containerListsItem = 2131361935;
			
			// aapt resource value: 0x7f0a00b3
			public const int containerListsMemes = 2131361971;
			
			// aapt resource value: 0x7f0a00b6
			public const int containerMemeGenerator = 2131361974;
			
			// aapt resource value: 0x7f0a00be
			public const int containerShareActions = 2131361982;
			
			// aapt resource value: 0x7f0a0051
			public const int containerSplit = 2131361873;
			
			// aapt resource value: 0x7f0a004d
			public const int containerTop = 2131361869;
			
			// aapt resource value: 0x7f0a00e4
			public const int containerTutorialBot = 2131362020;
			
			// aapt resource value: 0x7f0a0004
			public const int contentScreenDataAbout = 2131361796;
			
			// aapt resource value: 0x7f0a00cd
			public const int contentScreenDataPrivacy = 2131361997;
			
			// aapt resource value: 0x7f0a00e1
			public const int contentScreenDataTerms = 2131362017;
			
			// aapt resource value: 0x7f0a00ac
			public const int content_frame = 2131361964;
			
			// aapt resource value: 0x7f0a00e0
			public const int content_text = 2131362016;
			
			// aapt resource value: 0x7f0a0059
			public const int createCommitmentNextButton = 2131361881;
			
			// aapt resource value: 0x7f0a0058
			public const int createCommitmentUserSelectList = 2131361880;
			
			// aapt resource value: 0x7f0a005b
			public const int createCommitmentUserSelectListShare = 2131361883;
			
			// aapt resource value: 0x7f0a0056
			public const int createCommitmentUserSelectedList = 2131361878;
			
			// aapt resource value: 0x7f0a00bb
			public const int createMemeSendButton = 2131361979;
			
			// aapt resource value: 0x7f0a00b8
			public const int crop_view = 2131361976;
			
			// aapt resource value: 0x7f0a00c0
			public const int deleteMemeButtonShare = 2131361984;
			
			// aapt resource value: 0x7f0a0034
			public const int dividerLine = 2131361844;
			
			// aapt resource value: 0x7f0a00ab
			public const int drawer_layout = 2131361963;
			
			// aapt resource value: 0x7f0a00d0
			public const int editText1 = 2131362000;
			
			// aapt resource value: 0x7f0a0062
			public const int errorScreenLblErrorCode = 2131361890;
			
			// aapt resource value: 0x7f0a0061
			public const int errorScreenLblMessage = 2131361889;
			
			// aapt resource value: 0x7f0a0060
			public const int errorScreenLblTitle = 2131361888;
			
			// aapt resource value: 0x7f0a0064
			public const int expenseCellName = 2131361892;
			
			// aapt resource value: 0x7f0a0063
			public const int expenseCellRemoveButton = 2131361891;
			
			// aapt resource value: 0x7f0a0065
			public const int expenseCellValue = 2131361893;
			
			// aapt resource value: 0x7f0a00eb
			public const int expenseHeadertext = 2131362027;
			
			// aapt resource value: 0x7f0a006f
			public const int friendName = 2131361903;
			
			// aapt resource value: 0x7f0a00b4
			public const int gridViewReceivedMemes = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int gridViewSendedMemes = 2131361973;
			
			// aapt resource value: 0x7f0a00c1
			public const int gridViewSuggestedMemes = 2131361985;
			
			// aapt resource value: 0x7f0a0068
			public const int groupCommitmentsList = 2131361896;
			
			// aapt resource value: 0x7f0a0070
			public const int groupExpenseHeaderCellItemName = 2131361904;
			
			// aapt resource value: 0x7f0a0071
			public const int groupExpenseHeaderCellValue = 2131361905;
			
			// aapt resource value: 0x7f0a006e
			public const int groupExpenseResultLblOwnerImage = 2131361902;
			
			// aapt resource value: 0x7f0a006c
			public const int groupItemCommitmentsList = 2131361900;
			
			// aapt resource value: 0x7f0a007d
			public const int homeUserList = 2131361917;
			
			// aapt resource value: 0x7f0a0009
			public const int iconWithValue = 2131361801;
			
			// aapt resource value: 0x7f0a000c
			public const int iconWithouValue = 2131361804;
			
			// aapt resource value: 0x7f0a0082
			public const int imageView1 = 2131361922;
			
			// aapt resource value: 0x7f0a0086
			public const int imageView2 = 2131361926;
			
			// aapt resource value: 0x7f0a00e3
			public const int imageViewTutorial = 2131362019;
			
			// aapt resource value: 0x7f0a0087
			public const int individualCommitmentPayList = 2131361927;
			
			// aapt resource value: 0x7f0a0083
			public const int individualCommitmentReceiveList = 2131361923;
			
			// aapt resource value: 0x7f0a0089
			public const int inviteLandingButton = 2131361929;
			
			// aapt resource value: 0x7f0a00f8
			public const int inviteUserBtConvidar = 2131362040;
			
			// aapt resource value: 0x7f0a0006
			public const int inviteUserMessage = 2131361798;
			
			// aapt resource value: 0x7f0a006d
			public const int itemExpense = 2131361901;
			
			// aapt resource value: 0x7f0a005d
			public const int labelAddFriends = 2131361885;
			
			// aapt resource value: 0x7f0a0000
			public const int large = 2131361792;
			
			// aapt resource value: 0x7f0a005f
			public const int layoutHolder = 2131361887;
			
			// aapt resource value: 0x7f0a00ad
			public const int left_drawer = 2131361965;
			
			// aapt resource value: 0x7f0a00df
			public const int left_pane = 2131362015;
			
			// aapt resource value: 0x7f0a0080
			public const int linearLayout1 = 2131361920;
			
			// aapt resource value: 0x7f0a007e
			public const int linearLayout2 = 2131361918;
			
			// aapt resource value: 0x7f0a00d1
			public const int linearLayoutContainer = 2131362001;
			
			// aapt resource value: 0x7f0a0007
			public const int linearLayoutWithPayment = 2131361799;
			
			// aapt resource value: 0x7f0a000a
			public const int linearLayoutWithoutPayment = 2131361802;
			
			// aapt resource value: 0x7f0a006a
			public const int listCommitment = 2131361898;
			
			// aapt resource value: 0x7f0a00a9
			public const int loadingImage = 2131361961;
			
			// aapt resource value: 0x7f0a00a7
			public const int loadingProgressBar = 2131361959;
			
			// aapt resource value: 0x7f0a00aa
			public const int loadingProgressWheel = 2131361962;
			
			// aapt resource value: 0x7f0a00a6
			public const int loginButton = 2131361958;
			
			// aapt resource value: 0x7f0a00a5
			public const int logoLanding = 2131361957;
			
			// aapt resource value: 0x7f0a00d6
			public const int logoutButton = 2131362006;
			
			// aapt resource value: 0x7f0a00ba
			public const int memeBottomText = 2131361978;
			
			// aapt resource value: 0x7f0a0041
			public const int memeCreationButton = 2131361857;
			
			// aapt resource value: 0x7f0a00b0
			public const int memeGalleryImage = 2131361968;
			
			// aapt resource value: 0x7f0a00bd
			public const int memeImageShareView = 2131361981;
			
			// aapt resource value: 0x7f0a00b7
			public const int memeImageView = 2131361975;
			
			// aapt resource value: 0x7f0a00b9
			public const int memeTopText = 2131361977;
			
			// aapt resource value: 0x7f0a0098
			public const int my_view = 2131361944;
			
			// aapt resource value: 0x7f0a0001
			public const int normal = 2131361793;
			
			// aapt resource value: 0x7f0a00c5
			public const int notificationDelete = 2131361989;
			
			// aapt resource value: 0x7f0a00c2
			public const int notificationItem = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int notificationItemCellIcon = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int notificationTextItemCell = 2131361988;
			
			// aapt resource value: 0x7f0a00c6
			public const int notificationsListView = 2131361990;
			
			// aapt resource value: 0x7f0a001f
			public const int picker_subtitle = 2131361823;
			
			// aapt resource value: 0x7f0a00fe
			public const int progressBar1 = 2131362046;
			
			// aapt resource value: 0x7f0a00af
			public const int progressBarMemeGallery = 2131361967;
			
			// aapt resource value: 0x7f0a0094
			public const int progressBarSelected = 2131361940;
			
			// aapt resource value: 0x7f0a00db
			public const int progressBarUser = 2131362011;
			
			// aapt resource value: 0x7f0a002a
			public const int progressBarUserCell = 2131361834;
			
			// aapt resource value: 0x7f0a0077
			public const int progressBarUserCell2 = 2131361911;
			
			// aapt resource value: 0x7f0a0053
			public const int radio_pay_alone = 2131361875;
			
			// aapt resource value: 0x7f0a0054
			public const int radio_pay_my_itens = 2131361876;
			
			// aapt resource value: 0x7f0a0052
			public const int radio_split = 2131361874;
			
			// aapt resource value: 0x7f0a004c
			public const int relativeLayout1 = 2131361868;
			
			// aapt resource value: 0x7f0a0084
			public const int relativeLayout2 = 2131361924;
			
			// aapt resource value: 0x7f0a0088
			public const int relativeLayoutInviteFriends = 2131361928;
			
			// aapt resource value: 0x7f0a00ce
			public const int reminderMemeButton = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int reminderSMSButton = 2131361999;
			
			// aapt resource value: 0x7f0a0003
			public const int scrollView1 = 2131361795;
			
			// aapt resource value: 0x7f0a00bc
			public const int sendMemeButton = 2131361980;
			
			// aapt resource value: 0x7f0a00bf
			public const int sendMemeButtonShare = 2131361983;
			
			// aapt resource value: 0x7f0a005c
			public const int shareMemeWithFriendsButton = 2131361884;
			
			// aapt resource value: 0x7f0a00d9
			public const int sidemenuItemCellIcon = 2131362009;
			
			// aapt resource value: 0x7f0a00d8
			public const int sidemenuItemCellLayout = 2131362008;
			
			// aapt resource value: 0x7f0a00da
			public const int sidemenuItemCellTitle = 2131362010;
			
			// aapt resource value: 0x7f0a00dd
			public const int sidemenuUserName = 2131362013;
			
			// aapt resource value: 0x7f0a00dc
			public const int sidemenuUserPicture = 2131362012;
			
			// aapt resource value: 0x7f0a00de
			public const int sliding_pane_layout = 2131362014;
			
			// aapt resource value: 0x7f0a0002
			public const int small = 2131361794;
			
			// aapt resource value: 0x7f0a0097
			public const int switchImageButton = 2131361943;
			
			// aapt resource value: 0x7f0a0069
			public const int textDontOwnCommitments = 2131361897;
			
			// aapt resource value: 0x7f0a000d
			public const int textGalleryTypeSelectionMeme = 2131361805;
			
			// aapt resource value: 0x7f0a003a
			public const int textItensCommitView = 2131361850;
			
			// aapt resource value: 0x7f0a0039
			public const int textMembersCommitView = 2131361849;
			
			// aapt resource value: 0x7f0a0079
			public const int textStatus = 2131361913;
			
			// aapt resource value: 0x7f0a003b
			public const int textValueCommitView = 2131361851;
			
			// aapt resource value: 0x7f0a007b
			public const int textView1 = 2131361915;
			
			// aapt resource value: 0x7f0a007c
			public const int textView2 = 2131361916;
			
			// aapt resource value: 0x7f0a00ee
			public const int textViewDate = 2131362030;
			
			// aapt resource value: 0x7f0a00ec
			public const int textViewName = 2131362028;
			
			// aapt resource value: 0x7f0a004f
			public const int textViewNameDataInput = 2131361871;
			
			// aapt resource value: 0x7f0a009b
			public const int textViewPagantes = 2131361947;
			
			// aapt resource value: 0x7f0a009d
			public const int textViewRecebedores = 2131361949;
			
			// aapt resource value: 0x7f0a0057
			public const int textViewSelectAtLEastCreateCommit = 2131361879;
			
			// aapt resource value: 0x7f0a005a
			public const int textViewSelectAtLeastOne = 2131361882;
			
			// aapt resource value: 0x7f0a00a8
			public const int textViewStatus = 2131361960;
			
			// aapt resource value: 0x7f0a00e2
			public const int tutorialContainer = 2131362018;
			
			// aapt resource value: 0x7f0a00e8
			public const int userCommitmentListItemImage = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int userCommitmentListItemName = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int userCommitmentListItemValue = 2131362026;
			
			// aapt resource value: 0x7f0a00f4
			public const int userExpenseAddButton = 2131362036;
			
			// aapt resource value: 0x7f0a00f1
			public const int userExpenseCellButtonCancel = 2131362033;
			
			// aapt resource value: 0x7f0a00f0
			public const int userExpenseCellButtonConfirm = 2131362032;
			
			// aapt resource value: 0x7f0a00ed
			public const int userExpenseCellName = 2131362029;
			
			// aapt resource value: 0x7f0a00ef
			public const int userExpenseCellValue = 2131362031;
			
			// aapt resource value: 0x7f0a00f5
			public const int userExpenseList = 2131362037;
			
			// aapt resource value: 0x7f0a00f3
			public const int userExpensesName = 2131362035;
			
			// aapt resource value: 0x7f0a00f2
			public const int userExpensesPicture = 2131362034;
			
			// aapt resource value: 0x7f0a0095
			public const int userListCellPicture = 2131361941;
			
			// aapt resource value: 0x7f0a0096
			public const int userNewListCommitmentCellName = 2131361942;
			
			// aapt resource value: 0x7f0a00f9
			public const int userProfileCommitmentListView = 2131362041;
			
			// aapt resource value: 0x7f0a007f
			public const int userProfileHeaderCell = 2131361919;
			
			// aapt resource value: 0x7f0a0100
			public const int userSelectCellName = 2131362048;
			
			// aapt resource value: 0x7f0a00ff
			public const int userSelectCellPicture = 2131362047;
			
			// aapt resource value: 0x7f0a00fb
			public const int userSelectedCellName = 2131362043;
			
			// aapt resource value: 0x7f0a00fa
			public const int userSelectedCellPicture = 2131362042;
			
			// aapt resource value: 0x7f0a00fd
			public const int userSelectedCellValue = 2131362045;
			
			// aapt resource value: 0x7f0a00cc
			public const int waitingForAdminText = 2131361996;
			
			// aapt resource value: 0x7f0a0102
			public const int warningBodyText = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int warningButtonCancel = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int warningButtonOk = 2131362052;
			
			// aapt resource value: 0x7f0a0101
			public const int warningTitle = 2131362049;
			
			// aapt resource value: 0x7f0a0008
			public const int withValueCommit = 2131361800;
			
			// aapt resource value: 0x7f0a000b
			public const int withoutValueCommit = 2131361803;
			
			// aapt resource value: 0x7f0a0107
			public const int COM_NAME = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int COM_description = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int COM_image = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int COM_name = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int COM_status = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int COM_users = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int DebtState = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int FriendFirstUserPictureProfile = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int FriendPictureDebtList = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int FriendSecondUserPictureProfile = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int GrupoAbertoRadioButton = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int GrupoFechadoRadioButton = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int IndividualsRadioButton = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int MemeShareExplainText = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int MemeShareFriendList = 2131362069;
			
			// aapt resource value: 0x7f0a0116
			public const int NameCommitmentProfile = 2131362070;
			
			// aapt resource value: 0x7f0a0117
			public const int NameFriendProfile = 2131362071;
			
			// aapt resource value: 0x7f0a0118
			public const int ProgressBarDonutProfile = 2131362072;
			
			// aapt resource value: 0x7f0a0119
			public const int ProgressBarImageItem = 2131362073;
			
			// aapt resource value: 0x7f0a011a
			public const int SubmitPaymentConfirmation = 2131362074;
			
			// aapt resource value: 0x7f0a011b
			public const int TitleInputEdit = 2131362075;
			
			// aapt resource value: 0x7f0a011c
			public const int WaitingText = 2131362076;
			
			// aapt resource value: 0x7f0a011d
			public const int action_edit_event = 2131362077;
			
			// aapt resource value: 0x7f0a011e
			public const int action_new_event = 2131362078;
			
			// aapt resource value: 0x7f0a011f
			public const int bgProfile = 2131362079;
			
			// aapt resource value: 0x7f0a0120
			public const int btItemCommitment = 2131362080;
			
			// aapt resource value: 0x7f0a0121
			public const int btPaymentCommitment = 2131362081;
			
			// aapt resource value: 0x7f0a0122
			public const int btnCreateMeme = 2131362082;
			
			// aapt resource value: 0x7f0a0123
			public const int btnDelete = 2131362083;
			
			// aapt resource value: 0x7f0a0124
			public const int btnEdit = 2131362084;
			
			// aapt resource value: 0x7f0a0125
			public const int btnLogin = 2131362085;
			
			// aapt resource value: 0x7f0a0126
			public const int btnPayers = 2131362086;
			
			// aapt resource value: 0x7f0a0127
			public const int btnReceived = 2131362087;
			
			// aapt resource value: 0x7f0a0128
			public const int btnReceivers = 2131362088;
			
			// aapt resource value: 0x7f0a0129
			public const int btnSendMeme = 2131362089;
			
			// aapt resource value: 0x7f0a012a
			public const int btnSended = 2131362090;
			
			// aapt resource value: 0x7f0a012b
			public const int btn_excluir_usuario_despesa = 2131362091;
			
			// aapt resource value: 0x7f0a012c
			public const int btn_expenses_title = 2131362092;
			
			// aapt resource value: 0x7f0a012d
			public const int btn_itens = 2131362093;
			
			// aapt resource value: 0x7f0a012e
			public const int btn_payments = 2131362094;
			
			// aapt resource value: 0x7f0a012f
			public const int btninviteid = 2131362095;
			
			// aapt resource value: 0x7f0a0130
			public const int buttonNextMemeRequest = 2131362096;
			
			// aapt resource value: 0x7f0a0131
			public const int button_languageEnglish = 2131362097;
			
			// aapt resource value: 0x7f0a0132
			public const int button_languagePortugues = 2131362098;
			
			// aapt resource value: 0x7f0a0133
			public const int button_settings_logout = 2131362099;
			
			// aapt resource value: 0x7f0a0134
			public const int cancel_expense = 2131362100;
			
			// aapt resource value: 0x7f0a0135
			public const int comitmentFriendCommitments = 2131362101;
			
			// aapt resource value: 0x7f0a0136
			public const int comitmentFriendName = 2131362102;
			
			// aapt resource value: 0x7f0a0137
			public const int comitmentFriendPicture = 2131362103;
			
			// aapt resource value: 0x7f0a0138
			public const int commitmentImageViewChoice = 2131362104;
			
			// aapt resource value: 0x7f0a0139
			public const int commitmentValue = 2131362105;
			
			// aapt resource value: 0x7f0a013a
			public const int commitment_balance_title = 2131362106;
			
			// aapt resource value: 0x7f0a013b
			public const int commitment_balance_value = 2131362107;
			
			// aapt resource value: 0x7f0a013c
			public const int commitment_create_meme_button = 2131362108;
			
			// aapt resource value: 0x7f0a013d
			public const int commitment_delete_button = 2131362109;
			
			// aapt resource value: 0x7f0a013e
			public const int commitment_expensi_list = 2131362110;
			
			// aapt resource value: 0x7f0a013f
			public const int commitment_finish_button = 2131362111;
			
			// aapt resource value: 0x7f0a0140
			public const int commitment_header = 2131362112;
			
			// aapt resource value: 0x7f0a0141
			public const int commitment_image_progress_bar = 2131362113;
			
			// aapt resource value: 0x7f0a0142
			public const int commitment_no_payment_message = 2131362114;
			
			// aapt resource value: 0x7f0a0143
			public const int commitment_payments = 2131362115;
			
			// aapt resource value: 0x7f0a0144
			public const int commitment_small_image = 2131362116;
			
			// aapt resource value: 0x7f0a0145
			public const int commitmentsToPayList = 2131362117;
			
			// aapt resource value: 0x7f0a0146
			public const int commitmentsToReceiveList = 2131362118;
			
			// aapt resource value: 0x7f0a0147
			public const int confirm_expense = 2131362119;
			
			// aapt resource value: 0x7f0a0148
			public const int connect_with_friends = 2131362120;
			
			// aapt resource value: 0x7f0a0149
			public const int container_bot_text = 2131362121;
			
			// aapt resource value: 0x7f0a014a
			public const int container_image = 2131362122;
			
			// aapt resource value: 0x7f0a014b
			public const int container_image_meme = 2131362123;
			
			// aapt resource value: 0x7f0a014c
			public const int container_top_text = 2131362124;
			
			// aapt resource value: 0x7f0a014d
			public const int cover_photo = 2131362125;
			
			// aapt resource value: 0x7f0a014e
			public const int cropImage = 2131362126;
			
			// aapt resource value: 0x7f0a014f
			public const int customExpenseListBtn = 2131362127;
			
			// aapt resource value: 0x7f0a0150
			public const int debtvalue = 2131362128;
			
			// aapt resource value: 0x7f0a0151
			public const int edit_button = 2131362129;
			
			// aapt resource value: 0x7f0a0152
			public const int edittext_data_compromisso = 2131362130;
			
			// aapt resource value: 0x7f0a0153
			public const int edittext_nome_compromisso = 2131362131;
			
			// aapt resource value: 0x7f0a0154
			public const int edtEventName = 2131362132;
			
			// aapt resource value: 0x7f0a0155
			public const int equilibrarcontaindividualList = 2131362133;
			
			// aapt resource value: 0x7f0a0156
			public const int eventMembers = 2131362134;
			
			// aapt resource value: 0x7f0a0157
			public const int expense_event_title = 2131362135;
			
			// aapt resource value: 0x7f0a0158
			public const int expense_image = 2131362136;
			
			// aapt resource value: 0x7f0a0159
			public const int expense_input_title = 2131362137;
			
			// aapt resource value: 0x7f0a015a
			public const int expense_name = 2131362138;
			
			// aapt resource value: 0x7f0a015b
			public const int expense_name_title = 2131362139;
			
			// aapt resource value: 0x7f0a015c
			public const int expense_value = 2131362140;
			
			// aapt resource value: 0x7f0a015d
			public const int expense_value_title = 2131362141;
			
			// aapt resource value: 0x7f0a015e
			public const int expensesList = 2131362142;
			
			// aapt resource value: 0x7f0a015f
			public const int first_string_text = 2131362143;
			
			// aapt resource value: 0x7f0a0160
			public const int friendCommiList = 2131362144;
			
			// aapt resource value: 0x7f0a0161
			public const int friendCommiNoValList = 2131362145;
			
			// aapt resource value: 0x7f0a0162
			public const int friendImageUri = 2131362146;
			
			// aapt resource value: 0x7f0a0163
			public const int friends_commitment_name = 2131362147;
			
			// aapt resource value: 0x7f0a0164
			public const int gift = 2131362148;
			
			// aapt resource value: 0x7f0a0165
			public const int imAccountSpinner = 2131362149;
			
			// aapt resource value: 0x7f0a0166
			public const int imageview_commitment_image = 2131362150;
			
			// aapt resource value: 0x7f0a0167
			public const int imgFriendProfile = 2131362151;
			
			// aapt resource value: 0x7f0a0168
			public const int individualCommitmentsList = 2131362152;
			
			// aapt resource value: 0x7f0a0169
			public const int itemImage = 2131362153;
			
			// aapt resource value: 0x7f0a016a
			public const int item_progress = 2131362154;
			
			// aapt resource value: 0x7f0a016b
			public const int item_view_add_friends_friend_name = 2131362155;
			
			// aapt resource value: 0x7f0a016c
			public const int item_view_add_friends_image_id = 2131362156;
			
			// aapt resource value: 0x7f0a016d
			public const int item_view_commitment_background_image_id = 2131362157;
			
			// aapt resource value: 0x7f0a016e
			public const int item_view_commitment_date_debtors_text_id = 2131362158;
			
			// aapt resource value: 0x7f0a016f
			public const int item_view_commitment_status_date_text_id = 2131362159;
			
			// aapt resource value: 0x7f0a0170
			public const int item_view_commitment_status_text_id = 2131362160;
			
			// aapt resource value: 0x7f0a0171
			public const int item_view_commitment_title_text_id = 2131362161;
			
			// aapt resource value: 0x7f0a0172
			public const int ivProfilePicture = 2131362162;
			
			// aapt resource value: 0x7f0a0173
			public const int list_commitment_image_background = 2131362163;
			
			// aapt resource value: 0x7f0a0174
			public const int listview_left = 2131362164;
			
			// aapt resource value: 0x7f0a0175
			public const int listview_right = 2131362165;
			
			// aapt resource value: 0x7f0a0176
			public const int meme_generator_container = 2131362166;
			
			// aapt resource value: 0x7f0a0177
			public const int name = 2131362167;
			
			// aapt resource value: 0x7f0a0178
			public const int nameFriendProfile = 2131362168;
			
			// aapt resource value: 0x7f0a0179
			public const int nameuser = 2131362169;
			
			// aapt resource value: 0x7f0a017a
			public const int nextStep_Editcommitment = 2131362170;
			
			// aapt resource value: 0x7f0a017b
			public const int nome_usuario_convidado = 2131362171;
			
			// aapt resource value: 0x7f0a017c
			public const int notificationList = 2131362172;
			
			// aapt resource value: 0x7f0a017d
			public const int notification_delete = 2131362173;
			
			// aapt resource value: 0x7f0a017e
			public const int notification_desc = 2131362174;
			
			// aapt resource value: 0x7f0a017f
			public const int notification_img = 2131362175;
			
			// aapt resource value: 0x7f0a0180
			public const int novalue_list = 2131362176;
			
			// aapt resource value: 0x7f0a0181
			public const int participantes = 2131362177;
			
			// aapt resource value: 0x7f0a0182
			public const int payersList = 2131362178;
			
			// aapt resource value: 0x7f0a0183
			public const int picture_usuario = 2131362179;
			
			// aapt resource value: 0x7f0a0184
			public const int picture_usuario_convidado = 2131362180;
			
			// aapt resource value: 0x7f0a0185
			public const int progressBar = 2131362181;
			
			// aapt resource value: 0x7f0a0186
			public const int progressBarHome1 = 2131362182;
			
			// aapt resource value: 0x7f0a0187
			public const int progressBarToolbar = 2131362183;
			
			// aapt resource value: 0x7f0a0188
			public const int quantidade_usuario_convidado = 2131362184;
			
			// aapt resource value: 0x7f0a0189
			public const int receivedMemesGrid = 2131362185;
			
			// aapt resource value: 0x7f0a018a
			public const int receiversList = 2131362186;
			
			// aapt resource value: 0x7f0a018b
			public const int remove_friend_buttom = 2131362187;
			
			// aapt resource value: 0x7f0a018c
			public const int rlResumeCommit = 2131362188;
			
			// aapt resource value: 0x7f0a018d
			public const int second_string_text = 2131362189;
			
			// aapt resource value: 0x7f0a018e
			public const int sendMeme = 2131362190;
			
			// aapt resource value: 0x7f0a018f
			public const int sendedMemesGrid = 2131362191;
			
			// aapt resource value: 0x7f0a0190
			public const int settings_invite_button = 2131362192;
			
			// aapt resource value: 0x7f0a0191
			public const int settings_privacy_button = 2131362193;
			
			// aapt resource value: 0x7f0a0192
			public const int side_ItemTextView = 2131362194;
			
			// aapt resource value: 0x7f0a0193
			public const int side_header_textView = 2131362195;
			
			// aapt resource value: 0x7f0a0194
			public const int spinner = 2131362196;
			
			// aapt resource value: 0x7f0a0195
			public const int textItens = 2131362197;
			
			// aapt resource value: 0x7f0a0196
			public const int textMembers = 2131362198;
			
			// aapt resource value: 0x7f0a0197
			public const int textValue = 2131362199;
			
			// aapt resource value: 0x7f0a0198
			public const int text_nome_despesa = 2131362200;
			
			// aapt resource value: 0x7f0a0199
			public const int text_valor_despesa = 2131362201;
			
			// aapt resource value: 0x7f0a019a
			public const int text_view_cabec_compromisso = 2131362202;
			
			// aapt resource value: 0x7f0a019b
			public const int text_view_data = 2131362203;
			
			// aapt resource value: 0x7f0a019c
			public const int text_view_direita = 2131362204;
			
			// aapt resource value: 0x7f0a019d
			public const int text_view_esquerda = 2131362205;
			
			// aapt resource value: 0x7f0a019e
			public const int text_view_nome = 2131362206;
			
			// aapt resource value: 0x7f0a019f
			public const int tvDate = 2131362207;
			
			// aapt resource value: 0x7f0a01a0
			public const int tvTextNameUser = 2131362208;
			
			// aapt resource value: 0x7f0a01a1
			public const int txt = 2131362209;
			
			// aapt resource value: 0x7f0a01a2
			public const int userList = 2131362210;
			
			// aapt resource value: 0x7f0a01a3
			public const int userPhotoLoadingSpinner = 2131362211;
			
			// aapt resource value: 0x7f0a01a4
			public const int user_photo = 2131362212;
			
			// aapt resource value: 0x7f0a01a5
			public const int usercommitmentlist = 2131362213;
			
			// aapt resource value: 0x7f0a01a6
			public const int valueCommitment = 2131362214;
			
			// aapt resource value: 0x7f0a01a7
			public const int webView_settings = 2131362215;
			
			// aapt resource value: 0x7f0a01a8
			public const int webview = 2131362216;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AboutUsScreen = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ChooseItemOrPayment = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ChooseMemeGalleryType = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int com_facebook_friendpickerfragment = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int com_facebook_login_activity_layout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int com_facebook_picker_activity_circle_row = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int com_facebook_picker_checkbox = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int com_facebook_picker_image = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int com_facebook_picker_list_row = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int com_facebook_picker_list_section_header = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int com_facebook_picker_search_box = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int com_facebook_picker_title_bar = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int com_facebook_picker_title_bar_stub = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int com_facebook_placepickerfragment = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int com_facebook_placepickerfragment_list_row = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int com_facebook_search_bar_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int com_facebook_tooltip_bubble = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int com_facebook_usersettingsfragment = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int CommitmentByUserCell = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int CommitmentListHeaderCell = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int CommitmentView = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int CommitmentViewHeaderCell = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int CommitmentViewUserCell = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int CreateCommitmentDataInput = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int CreateCommitmentSelectUsers = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int CreateCommitmentSelectUsersShare = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int DrawerListItem = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int EditCommitmentDataInput = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int ErrorScreen = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int ExpenseListItemCell = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int FacebookLogin = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int FacebookLogout = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int GroupCommitmentListsContainer = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int GroupCommitments = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int GroupCommitmentsOpened = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int GroupExpenseCell = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int GroupRateioHeaderCell = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int GroupShareResultCell = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int HomePage = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int IndividualCommitments = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int InviteFriends = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int ItemCommitmentBalanceView = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int ItemCommitmentPeopleCell = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int ItemCommitmentView = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int ItemCommitmentViewBodyCell = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int ItemCommitmentViewHeaderCell = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int LandingPage = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int loading = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int loadingimage = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int loadingprogress = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int Main = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int MemeCell = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int MemeGalleryContainer = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int MemeGenerator = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int MemeImageDisplay = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int MemeShareImageDisplay = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int MemeSuggestionCell = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int MemeSuggestionGallery = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int NotificationCellItem = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int NotificationScreenFragment = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int PaymentDetailScreen = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int PrivacyScreen = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int ReminderSelection = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int SearchBar = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int SettingsScreen = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int SidemenuItemCell = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int SidemenuProfileCell = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int SlidingPaneLayout = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int TermsScreen = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int Tutorial = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int UserCommitmentListItemCell = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int UserExpenseCell = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int UserExpenseList = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int UserFriendProfileScreen = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int UserHeaderCell = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int UserInviteScreen = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int UserProfileScreen = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int UserSelectedCell = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int UserSelectionCell = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int WarningScreen = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int balance_fragment = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int cellNotification = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int ClosedCommitmentBalance = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int ClosedCommitmentList = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int CommitmentHomeItem = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int CommitmentListFriendItem = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int commitmentListItem = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int CreateCommitmentExpenseListFragment = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int CreateNewCommitmentNewExpenseInput = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int criar_compromisso_dados = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int DebtListPerUserItem = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int EditCommitment_DataInput = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int FacebookLogoutLayout = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int fragmentChoosePaymentType = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int fragmentFriendProfile = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int fragmentNotifications = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int groupcommit = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int HomeCommitment = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int ImageMemeFragment = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int IndividualCommitmentlist = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int IndividualCommitmentlistitem = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int inviteuser = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int item_view_add_friends = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int item_view_commitment = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int landing_page = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int MacFacesItem = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int MachoFacesLayout = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int MemeGeneratorFragment = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int memeShareFriendSelection = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int PaymentCheckView = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int PaymentListCommitmentItem = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int row_expense = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int row_friends = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int row_itemcommitment = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int self_profile = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int settings_fragment = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int ShowWeb = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int side_menu_header = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int side_menu_item = 2130903158;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f090000
			public const int main = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int OptionsMenu = 2131296257;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f07001b
			public const int ApplicationName = 2131165211;
			
			// aapt resource value: 0x7f07001d
			public const int DrawerClose = 2131165213;
			
			// aapt resource value: 0x7f07001c
			public const int DrawerOpen = 2131165212;
			
			// aapt resource value: 0x7f07001f
			public const int action_createCommitment = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int action_editCommitment = 2131165216;
			
			// aapt resource value: 0x7f07001e
			public const int action_notification = 2131165214;
			
			// aapt resource value: 0x7f07000f
			public const int com_facebook_choose_friends = 2131165199;
			
			// aapt resource value: 0x7f070000
			public const int com_facebook_dialogloginactivity_ok_button = 2131165184;
			
			// aapt resource value: 0x7f070013
			public const int com_facebook_internet_permission_error_message = 2131165203;
			
			// aapt resource value: 0x7f070012
			public const int com_facebook_internet_permission_error_title = 2131165202;
			
			// aapt resource value: 0x7f070011
			public const int com_facebook_loading = 2131165201;
			
			// aapt resource value: 0x7f070006
			public const int com_facebook_loginview_cancel_action = 2131165190;
			
			// aapt resource value: 0x7f070002
			public const int com_facebook_loginview_log_in_button = 2131165186;
			
			// aapt resource value: 0x7f070005
			public const int com_facebook_loginview_log_out_action = 2131165189;
			
			// aapt resource value: 0x7f070001
			public const int com_facebook_loginview_log_out_button = 2131165185;
			
			// aapt resource value: 0x7f070003
			public const int com_facebook_loginview_logged_in_as = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int com_facebook_loginview_logged_in_using_facebook = 2131165188;
			
			// aapt resource value: 0x7f070007
			public const int com_facebook_logo_content_description = 2131165191;
			
			// aapt resource value: 0x7f070010
			public const int com_facebook_nearby = 2131165200;
			
			// aapt resource value: 0x7f07000e
			public const int com_facebook_picker_done_button_text = 2131165198;
			
			// aapt resource value: 0x7f07000c
			public const int com_facebook_placepicker_subtitle_catetory_only_format = 2131165196;
			
			// aapt resource value: 0x7f07000b
			public const int com_facebook_placepicker_subtitle_format = 2131165195;
			
			// aapt resource value: 0x7f07000d
			public const int com_facebook_placepicker_subtitle_were_here_only_format = 2131165197;
			
			// aapt resource value: 0x7f070016
			public const int com_facebook_requesterror_password_changed = 2131165206;
			
			// aapt resource value: 0x7f070018
			public const int com_facebook_requesterror_permissions = 2131165208;
			
			// aapt resource value: 0x7f070017
			public const int com_facebook_requesterror_reconnect = 2131165207;
			
			// aapt resource value: 0x7f070015
			public const int com_facebook_requesterror_relogin = 2131165205;
			
			// aapt resource value: 0x7f070014
			public const int com_facebook_requesterror_web_login = 2131165204;
			
			// aapt resource value: 0x7f070019
			public const int com_facebook_tooltip_default = 2131165209;
			
			// aapt resource value: 0x7f070008
			public const int com_facebook_usersettingsfragment_log_in_button = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int com_facebook_usersettingsfragment_logged_in = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int com_facebook_usersettingsfragment_not_logged_in = 2131165194;
			
			// aapt resource value: 0x7f07001a
			public const int library_name = 2131165210;
			
			// aapt resource value: 0x7f070021
			public const int sliding_pane_layout_summary = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int drawer_close = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int drawer_open = 2131165219;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f080005
			public const int ActionBar_Solid_Velraliatheme = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int ActionBar_Transparent_Velraliatheme = 2131230726;
			
			// aapt resource value: 0x7f080009
			public const int ActionBarTabStyle_Velraliatheme = 2131230729;
			
			// aapt resource value: 0x7f08000c
			public const int ActionButton_CloseMode_Velraliatheme = 2131230732;
			
			// aapt resource value: 0x7f080008
			public const int DropDownListView_Velraliatheme = 2131230728;
			
			// aapt resource value: 0x7f08000a
			public const int DropDownNav_Velraliatheme = 2131230730;
			
			// aapt resource value: 0x7f080007
			public const int PopupMenu_Velraliatheme = 2131230727;
			
			// aapt resource value: 0x7f08000b
			public const int ProgressBar_Velraliatheme = 2131230731;
			
			// aapt resource value: 0x7f080004
			public const int Theme_Velraliatheme = 2131230724;
			
			// aapt resource value: 0x7f08000d
			public const int Theme_Velraliatheme_Widget = 2131230733;
			
			// aapt resource value: 0x7f080003
			public const int button_text = 2131230723;
			
			// aapt resource value: 0x7f080000
			public const int com_facebook_loginview_default_style = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int com_facebook_loginview_silver_style = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int tooltip_bubble_text = 2131230722;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Tag {
			
			// aapt resource value: 0x7f0b0000
			public const int notificationTextItemCell = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int sidemenuItemCellTitle = 2131427329;
			
			static Tag() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Tag() {
			}
		}
		
		public partial class Styleable {
			
			public static int[] CropView = new int[] {
					2130771986,
					2130771987,
					2130771988,
					2130771989};
			
			// aapt resource value: 2
			public const int CropView_cropviewMaxScale = 2;
			
			// aapt resource value: 3
			public const int CropView_cropviewMinScale = 3;
			
			// aapt resource value: 1
			public const int CropView_cropviewViewportHeaderFooterColor = 1;
			
			// aapt resource value: 0
			public const int CropView_cropviewViewportHeightRatio = 0;
			
			public static int[] ProgressWheel = new int[] {
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001};
			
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
			
			public static int[] com_facebook_friend_picker_fragment = new int[] {
					2130771975};
			
			// aapt resource value: 0
			public const int com_facebook_friend_picker_fragment_multi_select = 0;
			
			public static int[] com_facebook_login_view = new int[] {
					2130771980,
					2130771981,
					2130771982,
					2130771983};
			
			// aapt resource value: 0
			public const int com_facebook_login_view_confirm_logout = 0;
			
			// aapt resource value: 1
			public const int com_facebook_login_view_fetch_user_info = 1;
			
			// aapt resource value: 2
			public const int com_facebook_login_view_login_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_login_view_logout_text = 3;
			
			public static int[] com_facebook_picker_fragment = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974};
			
			// aapt resource value: 6
			public const int com_facebook_picker_fragment_done_button_background = 6;
			
			// aapt resource value: 4
			public const int com_facebook_picker_fragment_done_button_text = 4;
			
			// aapt resource value: 1
			public const int com_facebook_picker_fragment_extra_fields = 1;
			
			// aapt resource value: 0
			public const int com_facebook_picker_fragment_show_pictures = 0;
			
			// aapt resource value: 2
			public const int com_facebook_picker_fragment_show_title_bar = 2;
			
			// aapt resource value: 5
			public const int com_facebook_picker_fragment_title_bar_background = 5;
			
			// aapt resource value: 3
			public const int com_facebook_picker_fragment_title_text = 3;
			
			public static int[] com_facebook_place_picker_fragment = new int[] {
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			// aapt resource value: 0
			public const int com_facebook_place_picker_fragment_radius_in_meters = 0;
			
			// aapt resource value: 1
			public const int com_facebook_place_picker_fragment_results_limit = 1;
			
			// aapt resource value: 2
			public const int com_facebook_place_picker_fragment_search_text = 2;
			
			// aapt resource value: 3
			public const int com_facebook_place_picker_fragment_show_search_box = 3;
			
			public static int[] com_facebook_profile_picture_view = new int[] {
					2130771984,
					2130771985};
			
			// aapt resource value: 1
			public const int com_facebook_profile_picture_view_is_cropped = 1;
			
			// aapt resource value: 0
			public const int com_facebook_profile_picture_view_preset_size = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
