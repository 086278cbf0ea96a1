#pragma warning disable 1591

namespace Teacher_Module {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f01001b
			public const int ambientEnabled = 2130771995;
			
			// aapt resource value: 0x7f010025
			public const int buttonSize = 2130772005;
			
			// aapt resource value: 0x7f01000c
			public const int cameraBearing = 2130771980;
			
			// aapt resource value: 0x7f01001d
			public const int cameraMaxZoomPreference = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public const int cameraMinZoomPreference = 2130771996;
			
			// aapt resource value: 0x7f01000d
			public const int cameraTargetLat = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int cameraTargetLng = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int cameraTilt = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int cameraZoom = 2130771984;
			
			// aapt resource value: 0x7f010000
			public const int cardBackgroundColor = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int cardCornerRadius = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cardElevation = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cardMaxElevation = 2130771971;
			
			// aapt resource value: 0x7f010005
			public const int cardPreventCornerOverlap = 2130771973;
			
			// aapt resource value: 0x7f010004
			public const int cardUseCompatPadding = 2130771972;
			
			// aapt resource value: 0x7f010024
			public const int circleCrop = 2130772004;
			
			// aapt resource value: 0x7f010026
			public const int colorScheme = 2130772006;
			
			// aapt resource value: 0x7f010006
			public const int contentPadding = 2130771974;
			
			// aapt resource value: 0x7f01000a
			public const int contentPaddingBottom = 2130771978;
			
			// aapt resource value: 0x7f010007
			public const int contentPaddingLeft = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int contentPaddingRight = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int contentPaddingTop = 2130771977;
			
			// aapt resource value: 0x7f010023
			public const int imageAspectRatio = 2130772003;
			
			// aapt resource value: 0x7f010022
			public const int imageAspectRatioAdjust = 2130772002;
			
			// aapt resource value: 0x7f010020
			public const int latLngBoundsNorthEastLatitude = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int latLngBoundsNorthEastLongitude = 2130772001;
			
			// aapt resource value: 0x7f01001e
			public const int latLngBoundsSouthWestLatitude = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int latLngBoundsSouthWestLongitude = 2130771999;
			
			// aapt resource value: 0x7f010011
			public const int liteMode = 2130771985;
			
			// aapt resource value: 0x7f01000b
			public const int mapType = 2130771979;
			
			// aapt resource value: 0x7f010027
			public const int scopeUris = 2130772007;
			
			// aapt resource value: 0x7f010012
			public const int uiCompass = 2130771986;
			
			// aapt resource value: 0x7f01001a
			public const int uiMapToolbar = 2130771994;
			
			// aapt resource value: 0x7f010013
			public const int uiRotateGestures = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int uiScrollGestures = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int uiTiltGestures = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int uiZoomControls = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int uiZoomGestures = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int useViewLifecycle = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int zOrderOnTop = 2130771993;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f050000
			public const int cardview_dark_background = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int cardview_light_background = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int cardview_shadow_end_color = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int cardview_shadow_start_color = 2131034115;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_signin_btn_text_dark = 2131034124;
			
			// aapt resource value: 0x7f050004
			public const int common_google_signin_btn_text_dark_default = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int common_google_signin_btn_text_dark_disabled = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int common_google_signin_btn_text_dark_focused = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int common_google_signin_btn_text_dark_pressed = 2131034119;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_signin_btn_text_light = 2131034125;
			
			// aapt resource value: 0x7f050008
			public const int common_google_signin_btn_text_light_default = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int common_google_signin_btn_text_light_disabled = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_signin_btn_text_light_focused = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_signin_btn_text_light_pressed = 2131034123;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f060000
			public const int cardview_compat_inset_shadow = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int cardview_default_elevation = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int cardview_default_radius = 2131099650;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int attendance = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int bg = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int changePassword = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int chat = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int classwork = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int common_full_open_on_phone = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int common_google_signin_btn_icon_dark = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_google_signin_btn_icon_dark_disabled = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_dark_focused = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_dark_normal = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_icon_dark_pressed = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_icon_light = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_icon_light_disabled = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_icon_light_focused = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_icon_light_normal = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_icon_light_pressed = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_text_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_dark_disabled = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_dark_focused = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_text_dark_normal = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_text_dark_pressed = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_text_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_google_signin_btn_text_light_disabled = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int common_google_signin_btn_text_light_focused = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int common_google_signin_btn_text_light_normal = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int common_google_signin_btn_text_light_pressed = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int dashera = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int default_profile = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int editprofile = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int eventCollage = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int Exam = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int Gallery = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int gmarker = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int greetings = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int homework = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int Icon = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int leaveRequest = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int library = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int @lock = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int logout = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int mainSchoolsBanner = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int myprofile = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int news = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int profile_icon = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int repeat_bg = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int school_kids = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int StAttendance = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int StBusTrack = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int StClasswork = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int steditp = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int StEvent = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int StFee = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int StGatePass = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int StGreetings = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int StHomeWork = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int StLeave = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int Stlibrary = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int StLogout = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int StMyProfile = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int StNews = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int StPass = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int StResults = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int StSchoolProfile = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int StTeacherProfile = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int user = 2130837568;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f090005
			public const int adjust_height = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int adjust_width = 2131296262;
			
			// aapt resource value: 0x7f090109
			public const int attendance = 2131296521;
			
			// aapt resource value: 0x7f09000a
			public const int auto = 2131296266;
			
			// aapt resource value: 0x7f090107
			public const int btnAttendanceSub = 2131296519;
			
			// aapt resource value: 0x7f090100
			public const int btnHomeworkCancel = 2131296512;
			
			// aapt resource value: 0x7f0900ff
			public const int btnHomeworkSub = 2131296511;
			
			// aapt resource value: 0x7f090105
			public const int btnLeaveReject = 2131296517;
			
			// aapt resource value: 0x7f090011
			public const int btnLogin = 2131296273;
			
			// aapt resource value: 0x7f090118
			public const int btnMsgReplyCancel = 2131296536;
			
			// aapt resource value: 0x7f090117
			public const int btnMsgReplySub = 2131296535;
			
			// aapt resource value: 0x7f09011e
			public const int btnSchoolworkCancel = 2131296542;
			
			// aapt resource value: 0x7f09011d
			public const int btnSchoolworkSub = 2131296541;
			
			// aapt resource value: 0x7f09008b
			public const int btnStChangePass = 2131296395;
			
			// aapt resource value: 0x7f09009d
			public const int btnStChat = 2131296413;
			
			// aapt resource value: 0x7f090096
			public const int btnStEProfile = 2131296406;
			
			// aapt resource value: 0x7f090085
			public const int btnStLeaveReq = 2131296389;
			
			// aapt resource value: 0x7f090104
			public const int btnleaveReplySub = 2131296516;
			
			// aapt resource value: 0x7f0900f1
			public const int btnpassCancel = 2131296497;
			
			// aapt resource value: 0x7f0900f0
			public const int btnpassUpdate = 2131296496;
			
			// aapt resource value: 0x7f0900fa
			public const int btnprofileCancel = 2131296506;
			
			// aapt resource value: 0x7f0900f9
			public const int btnprofileUpdate = 2131296505;
			
			// aapt resource value: 0x7f09011a
			public const int btnteachermyprofileOk = 2131296538;
			
			// aapt resource value: 0x7f090111
			public const int changePassword = 2131296529;
			
			// aapt resource value: 0x7f090018
			public const int chkAbsent = 2131296280;
			
			// aapt resource value: 0x7f09000b
			public const int dark = 2131296267;
			
			// aapt resource value: 0x7f090010
			public const int editPassword = 2131296272;
			
			// aapt resource value: 0x7f090112
			public const int editProfile = 2131296530;
			
			// aapt resource value: 0x7f09000f
			public const int editUsername = 2131296271;
			
			// aapt resource value: 0x7f090092
			public const int etStAddress = 2131296402;
			
			// aapt resource value: 0x7f090091
			public const int etStAdhar = 2131296401;
			
			// aapt resource value: 0x7f090093
			public const int etStCity = 2131296403;
			
			// aapt resource value: 0x7f09008a
			public const int etStConfirmPass = 2131296394;
			
			// aapt resource value: 0x7f090095
			public const int etStContact = 2131296405;
			
			// aapt resource value: 0x7f09008f
			public const int etStFatherName = 2131296399;
			
			// aapt resource value: 0x7f090084
			public const int etStLeaveRequest = 2131296388;
			
			// aapt resource value: 0x7f090090
			public const int etStMother = 2131296400;
			
			// aapt resource value: 0x7f09008e
			public const int etStName = 2131296398;
			
			// aapt resource value: 0x7f090089
			public const int etStNewPass = 2131296393;
			
			// aapt resource value: 0x7f090088
			public const int etStOldPass = 2131296392;
			
			// aapt resource value: 0x7f090094
			public const int etStPinCode = 2131296404;
			
			// aapt resource value: 0x7f09009c
			public const int etStTeacherChat = 2131296412;
			
			// aapt resource value: 0x7f090115
			public const int ettQuery = 2131296533;
			
			// aapt resource value: 0x7f090103
			public const int ettleavComment = 2131296515;
			
			// aapt resource value: 0x7f090101
			public const int ettleaveDetails = 2131296513;
			
			// aapt resource value: 0x7f090102
			public const int ettlvReq = 2131296514;
			
			// aapt resource value: 0x7f090114
			public const int ettmsgDetails = 2131296532;
			
			// aapt resource value: 0x7f090116
			public const int ettmsgRep = 2131296534;
			
			// aapt resource value: 0x7f09000e
			public const int footer = 2131296270;
			
			// aapt resource value: 0x7f09010f
			public const int gallery = 2131296527;
			
			// aapt resource value: 0x7f090110
			public const int greetings = 2131296528;
			
			// aapt resource value: 0x7f09000d
			public const int header = 2131296269;
			
			// aapt resource value: 0x7f09010b
			public const int homework = 2131296523;
			
			// aapt resource value: 0x7f090000
			public const int hybrid = 2131296256;
			
			// aapt resource value: 0x7f090007
			public const int icon_only = 2131296263;
			
			// aapt resource value: 0x7f090019
			public const int imageAttendanceView1 = 2131296281;
			
			// aapt resource value: 0x7f090075
			public const int imageCWorkView1 = 2131296373;
			
			// aapt resource value: 0x7f090078
			public const int imageExamListView1 = 2131296376;
			
			// aapt resource value: 0x7f09007a
			public const int imageFDetailView1 = 2131296378;
			
			// aapt resource value: 0x7f09007c
			public const int imageGPassView1 = 2131296380;
			
			// aapt resource value: 0x7f090081
			public const int imageHworkView1 = 2131296385;
			
			// aapt resource value: 0x7f090083
			public const int imageLeaveView1 = 2131296387;
			
			// aapt resource value: 0x7f090087
			public const int imagePChangeView1 = 2131296391;
			
			// aapt resource value: 0x7f09008c
			public const int imageProfileView1 = 2131296396;
			
			// aapt resource value: 0x7f090097
			public const int imageSProfileView = 2131296407;
			
			// aapt resource value: 0x7f09009f
			public const int imageTListView1 = 2131296415;
			
			// aapt resource value: 0x7f090099
			public const int imageTeacherchView1 = 2131296409;
			
			// aapt resource value: 0x7f0900a3
			public const int imageView1 = 2131296419;
			
			// aapt resource value: 0x7f0900bb
			public const int imageView10 = 2131296443;
			
			// aapt resource value: 0x7f0900be
			public const int imageView11 = 2131296446;
			
			// aapt resource value: 0x7f0900c1
			public const int imageView12 = 2131296449;
			
			// aapt resource value: 0x7f0900c5
			public const int imageView13 = 2131296453;
			
			// aapt resource value: 0x7f0900c8
			public const int imageView14 = 2131296456;
			
			// aapt resource value: 0x7f0900cb
			public const int imageView15 = 2131296459;
			
			// aapt resource value: 0x7f0900cf
			public const int imageView16 = 2131296463;
			
			// aapt resource value: 0x7f0900d2
			public const int imageView17 = 2131296466;
			
			// aapt resource value: 0x7f0900d5
			public const int imageView18 = 2131296469;
			
			// aapt resource value: 0x7f0900a5
			public const int imageView2 = 2131296421;
			
			// aapt resource value: 0x7f0900a7
			public const int imageView3 = 2131296423;
			
			// aapt resource value: 0x7f0900aa
			public const int imageView4 = 2131296426;
			
			// aapt resource value: 0x7f0900ac
			public const int imageView5 = 2131296428;
			
			// aapt resource value: 0x7f0900ae
			public const int imageView6 = 2131296430;
			
			// aapt resource value: 0x7f0900b1
			public const int imageView7 = 2131296433;
			
			// aapt resource value: 0x7f0900b4
			public const int imageView8 = 2131296436;
			
			// aapt resource value: 0x7f0900b7
			public const int imageView9 = 2131296439;
			
			// aapt resource value: 0x7f09007e
			public const int imageViewNews1 = 2131296382;
			
			// aapt resource value: 0x7f0900d9
			public const int imagestProfileView1 = 2131296473;
			
			// aapt resource value: 0x7f0900d7
			public const int imagevListView1 = 2131296471;
			
			// aapt resource value: 0x7f090076
			public const int lVStClassWork = 2131296374;
			
			// aapt resource value: 0x7f090079
			public const int lVStExamList = 2131296377;
			
			// aapt resource value: 0x7f09007b
			public const int lVStFeeDetails = 2131296379;
			
			// aapt resource value: 0x7f09007d
			public const int lVStGatePass = 2131296381;
			
			// aapt resource value: 0x7f090082
			public const int lVStHomework = 2131296386;
			
			// aapt resource value: 0x7f090086
			public const int lVStLeaveReq = 2131296390;
			
			// aapt resource value: 0x7f09007f
			public const int lVStNews = 2131296383;
			
			// aapt resource value: 0x7f09009e
			public const int lVStPrevMsg = 2131296414;
			
			// aapt resource value: 0x7f090098
			public const int lVStSchoolProfile = 2131296408;
			
			// aapt resource value: 0x7f09009b
			public const int lVStTeacherChat = 2131296411;
			
			// aapt resource value: 0x7f0900a0
			public const int lVStTeacherProfile = 2131296416;
			
			// aapt resource value: 0x7f0900d8
			public const int lVStVehicleList = 2131296472;
			
			// aapt resource value: 0x7f0900ea
			public const int lVleaveList = 2131296490;
			
			// aapt resource value: 0x7f09010d
			public const int leaveRequest = 2131296525;
			
			// aapt resource value: 0x7f09010e
			public const int library = 2131296526;
			
			// aapt resource value: 0x7f09000c
			public const int light = 2131296268;
			
			// aapt resource value: 0x7f0900a1
			public const int linLayout1stRow = 2131296417;
			
			// aapt resource value: 0x7f0900a8
			public const int linLayout2ndRow = 2131296424;
			
			// aapt resource value: 0x7f0900af
			public const int linLayout3rdRow = 2131296431;
			
			// aapt resource value: 0x7f0900b9
			public const int linLayout4thRow = 2131296441;
			
			// aapt resource value: 0x7f0900c3
			public const int linLayout5thRow = 2131296451;
			
			// aapt resource value: 0x7f0900cd
			public const int linLayout6thRow = 2131296461;
			
			// aapt resource value: 0x7f090013
			public const int linearLayout1 = 2131296275;
			
			// aapt resource value: 0x7f090027
			public const int linearLayout10 = 2131296295;
			
			// aapt resource value: 0x7f090029
			public const int linearLayout11 = 2131296297;
			
			// aapt resource value: 0x7f09002b
			public const int linearLayout12 = 2131296299;
			
			// aapt resource value: 0x7f09002d
			public const int linearLayout13 = 2131296301;
			
			// aapt resource value: 0x7f09002f
			public const int linearLayout14 = 2131296303;
			
			// aapt resource value: 0x7f090031
			public const int linearLayout15 = 2131296305;
			
			// aapt resource value: 0x7f090033
			public const int linearLayout16 = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int linearLayout17 = 2131296308;
			
			// aapt resource value: 0x7f090036
			public const int linearLayout18 = 2131296310;
			
			// aapt resource value: 0x7f090038
			public const int linearLayout19 = 2131296312;
			
			// aapt resource value: 0x7f090014
			public const int linearLayout2 = 2131296276;
			
			// aapt resource value: 0x7f09003a
			public const int linearLayout20 = 2131296314;
			
			// aapt resource value: 0x7f09003c
			public const int linearLayout21 = 2131296316;
			
			// aapt resource value: 0x7f09003e
			public const int linearLayout22 = 2131296318;
			
			// aapt resource value: 0x7f090040
			public const int linearLayout23 = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int linearLayout24 = 2131296321;
			
			// aapt resource value: 0x7f090043
			public const int linearLayout25 = 2131296323;
			
			// aapt resource value: 0x7f090045
			public const int linearLayout26 = 2131296325;
			
			// aapt resource value: 0x7f090047
			public const int linearLayout27 = 2131296327;
			
			// aapt resource value: 0x7f090049
			public const int linearLayout28 = 2131296329;
			
			// aapt resource value: 0x7f09004b
			public const int linearLayout29 = 2131296331;
			
			// aapt resource value: 0x7f090016
			public const int linearLayout3 = 2131296278;
			
			// aapt resource value: 0x7f09004d
			public const int linearLayout30 = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int linearLayout31 = 2131296334;
			
			// aapt resource value: 0x7f090050
			public const int linearLayout32 = 2131296336;
			
			// aapt resource value: 0x7f090052
			public const int linearLayout33 = 2131296338;
			
			// aapt resource value: 0x7f090054
			public const int linearLayout34 = 2131296340;
			
			// aapt resource value: 0x7f090056
			public const int linearLayout35 = 2131296342;
			
			// aapt resource value: 0x7f090058
			public const int linearLayout36 = 2131296344;
			
			// aapt resource value: 0x7f09005a
			public const int linearLayout37 = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int linearLayout38 = 2131296347;
			
			// aapt resource value: 0x7f09005d
			public const int linearLayout39 = 2131296349;
			
			// aapt resource value: 0x7f09001c
			public const int linearLayout4 = 2131296284;
			
			// aapt resource value: 0x7f09005f
			public const int linearLayout40 = 2131296351;
			
			// aapt resource value: 0x7f090061
			public const int linearLayout41 = 2131296353;
			
			// aapt resource value: 0x7f090063
			public const int linearLayout42 = 2131296355;
			
			// aapt resource value: 0x7f090065
			public const int linearLayout43 = 2131296357;
			
			// aapt resource value: 0x7f090067
			public const int linearLayout44 = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int linearLayout45 = 2131296360;
			
			// aapt resource value: 0x7f09006a
			public const int linearLayout46 = 2131296362;
			
			// aapt resource value: 0x7f09006b
			public const int linearLayout47 = 2131296363;
			
			// aapt resource value: 0x7f09006c
			public const int linearLayout48 = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int linearLayout49 = 2131296365;
			
			// aapt resource value: 0x7f09001e
			public const int linearLayout5 = 2131296286;
			
			// aapt resource value: 0x7f09006e
			public const int linearLayout50 = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int linearLayout51 = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int linearLayout52 = 2131296368;
			
			// aapt resource value: 0x7f090071
			public const int linearLayout53 = 2131296369;
			
			// aapt resource value: 0x7f090072
			public const int linearLayout54 = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int linearLayout55 = 2131296371;
			
			// aapt resource value: 0x7f090020
			public const int linearLayout6 = 2131296288;
			
			// aapt resource value: 0x7f090022
			public const int linearLayout7 = 2131296290;
			
			// aapt resource value: 0x7f090024
			public const int linearLayout8 = 2131296292;
			
			// aapt resource value: 0x7f090026
			public const int linearLayout9 = 2131296294;
			
			// aapt resource value: 0x7f0900a4
			public const int linearLayoutStAtten = 2131296420;
			
			// aapt resource value: 0x7f0900a6
			public const int linearLayoutStClWork = 2131296422;
			
			// aapt resource value: 0x7f0900ba
			public const int linearLayoutStEvent = 2131296442;
			
			// aapt resource value: 0x7f0900b0
			public const int linearLayoutStFee = 2131296432;
			
			// aapt resource value: 0x7f0900c4
			public const int linearLayoutStGPass = 2131296452;
			
			// aapt resource value: 0x7f0900bd
			public const int linearLayoutStGreeting = 2131296445;
			
			// aapt resource value: 0x7f0900ad
			public const int linearLayoutStLeave = 2131296429;
			
			// aapt resource value: 0x7f0900b3
			public const int linearLayoutStLib = 2131296435;
			
			// aapt resource value: 0x7f0900d4
			public const int linearLayoutStLogOut = 2131296468;
			
			// aapt resource value: 0x7f0900ab
			public const int linearLayoutStNews = 2131296427;
			
			// aapt resource value: 0x7f0900c7
			public const int linearLayoutStPass = 2131296455;
			
			// aapt resource value: 0x7f0900a2
			public const int linearLayoutStProfile = 2131296418;
			
			// aapt resource value: 0x7f0900b6
			public const int linearLayoutStResult = 2131296438;
			
			// aapt resource value: 0x7f0900ce
			public const int linearLayoutStSProfile = 2131296462;
			
			// aapt resource value: 0x7f0900d1
			public const int linearLayoutStTProfile = 2131296465;
			
			// aapt resource value: 0x7f0900c0
			public const int linearLayoutStTrack = 2131296448;
			
			// aapt resource value: 0x7f0900ca
			public const int linearLayoutSteProfile = 2131296458;
			
			// aapt resource value: 0x7f0900a9
			public const int linearLayoutSthwork = 2131296425;
			
			// aapt resource value: 0x7f09011f
			public const int listViewAttendance = 2131296543;
			
			// aapt resource value: 0x7f0900eb
			public const int listViewAttendancfun = 2131296491;
			
			// aapt resource value: 0x7f0900f2
			public const int listViewChat = 2131296498;
			
			// aapt resource value: 0x7f0900ec
			public const int listViewClassList = 2131296492;
			
			// aapt resource value: 0x7f090113
			public const int logout = 2131296531;
			
			// aapt resource value: 0x7f090074
			public const int map = 2131296372;
			
			// aapt resource value: 0x7f090106
			public const int markAttendanceListView = 2131296518;
			
			// aapt resource value: 0x7f090108
			public const int myprofile = 2131296520;
			
			// aapt resource value: 0x7f09010c
			public const int news = 2131296524;
			
			// aapt resource value: 0x7f090001
			public const int none = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int normal = 2131296258;
			
			// aapt resource value: 0x7f09009a
			public const int relativeLayout1 = 2131296410;
			
			// aapt resource value: 0x7f090003
			public const int satellite = 2131296259;
			
			// aapt resource value: 0x7f09010a
			public const int schoolwork = 2131296522;
			
			// aapt resource value: 0x7f09008d
			public const int scrollView1 = 2131296397;
			
			// aapt resource value: 0x7f0900da
			public const int stProfileImg = 2131296474;
			
			// aapt resource value: 0x7f090008
			public const int standard = 2131296264;
			
			// aapt resource value: 0x7f09001b
			public const int tVAttend1 = 2131296283;
			
			// aapt resource value: 0x7f09002e
			public const int tVAttend10 = 2131296302;
			
			// aapt resource value: 0x7f090030
			public const int tVAttend11 = 2131296304;
			
			// aapt resource value: 0x7f090032
			public const int tVAttend12 = 2131296306;
			
			// aapt resource value: 0x7f090035
			public const int tVAttend13 = 2131296309;
			
			// aapt resource value: 0x7f090037
			public const int tVAttend14 = 2131296311;
			
			// aapt resource value: 0x7f090039
			public const int tVAttend15 = 2131296313;
			
			// aapt resource value: 0x7f09003b
			public const int tVAttend16 = 2131296315;
			
			// aapt resource value: 0x7f09003d
			public const int tVAttend17 = 2131296317;
			
			// aapt resource value: 0x7f09003f
			public const int tVAttend18 = 2131296319;
			
			// aapt resource value: 0x7f090042
			public const int tVAttend19 = 2131296322;
			
			// aapt resource value: 0x7f09001d
			public const int tVAttend2 = 2131296285;
			
			// aapt resource value: 0x7f090044
			public const int tVAttend20 = 2131296324;
			
			// aapt resource value: 0x7f090046
			public const int tVAttend21 = 2131296326;
			
			// aapt resource value: 0x7f090048
			public const int tVAttend22 = 2131296328;
			
			// aapt resource value: 0x7f09004a
			public const int tVAttend23 = 2131296330;
			
			// aapt resource value: 0x7f09004c
			public const int tVAttend24 = 2131296332;
			
			// aapt resource value: 0x7f09004f
			public const int tVAttend25 = 2131296335;
			
			// aapt resource value: 0x7f090051
			public const int tVAttend26 = 2131296337;
			
			// aapt resource value: 0x7f090053
			public const int tVAttend27 = 2131296339;
			
			// aapt resource value: 0x7f090055
			public const int tVAttend28 = 2131296341;
			
			// aapt resource value: 0x7f090057
			public const int tVAttend29 = 2131296343;
			
			// aapt resource value: 0x7f09001f
			public const int tVAttend3 = 2131296287;
			
			// aapt resource value: 0x7f090059
			public const int tVAttend30 = 2131296345;
			
			// aapt resource value: 0x7f09005c
			public const int tVAttend31 = 2131296348;
			
			// aapt resource value: 0x7f090021
			public const int tVAttend4 = 2131296289;
			
			// aapt resource value: 0x7f090023
			public const int tVAttend5 = 2131296291;
			
			// aapt resource value: 0x7f090025
			public const int tVAttend6 = 2131296293;
			
			// aapt resource value: 0x7f090028
			public const int tVAttend7 = 2131296296;
			
			// aapt resource value: 0x7f09002a
			public const int tVAttend8 = 2131296298;
			
			// aapt resource value: 0x7f09002c
			public const int tVAttend9 = 2131296300;
			
			// aapt resource value: 0x7f09001a
			public const int tVStAttendMonth = 2131296282;
			
			// aapt resource value: 0x7f0900fb
			public const int tchEventGallery = 2131296507;
			
			// aapt resource value: 0x7f0900fc
			public const int tchGreeting = 2131296508;
			
			// aapt resource value: 0x7f0900ef
			public const int teacherConfirmPassword = 2131296495;
			
			// aapt resource value: 0x7f0900fd
			public const int teacherHWorkListView = 2131296509;
			
			// aapt resource value: 0x7f0900ee
			public const int teacherNewPassword = 2131296494;
			
			// aapt resource value: 0x7f090119
			public const int teacherNewsListView = 2131296537;
			
			// aapt resource value: 0x7f0900ed
			public const int teacherOldPassword = 2131296493;
			
			// aapt resource value: 0x7f0900f3
			public const int teacherProfilename = 2131296499;
			
			// aapt resource value: 0x7f09011b
			public const int teacherSchoolWorkListView = 2131296539;
			
			// aapt resource value: 0x7f09011c
			public const int teacherSchoolworkDescription = 2131296540;
			
			// aapt resource value: 0x7f0900fe
			public const int teacherhomeworkDescription = 2131296510;
			
			// aapt resource value: 0x7f0900f5
			public const int teacherprofileAddress = 2131296501;
			
			// aapt resource value: 0x7f0900f4
			public const int teacherprofileFatherName = 2131296500;
			
			// aapt resource value: 0x7f0900f6
			public const int teacherprofilecontactnumber = 2131296502;
			
			// aapt resource value: 0x7f0900f7
			public const int teacherprofileemail = 2131296503;
			
			// aapt resource value: 0x7f0900f8
			public const int teacherprofilemobile = 2131296504;
			
			// aapt resource value: 0x7f090004
			public const int terrain = 2131296260;
			
			// aapt resource value: 0x7f0900e1
			public const int textStVProfileAdNo = 2131296481;
			
			// aapt resource value: 0x7f0900e3
			public const int textStVProfileAdd = 2131296483;
			
			// aapt resource value: 0x7f0900df
			public const int textStVProfileAdhar = 2131296479;
			
			// aapt resource value: 0x7f0900e4
			public const int textStVProfileCity = 2131296484;
			
			// aapt resource value: 0x7f0900e2
			public const int textStVProfileClass = 2131296482;
			
			// aapt resource value: 0x7f0900e8
			public const int textStVProfileContact = 2131296488;
			
			// aapt resource value: 0x7f0900dc
			public const int textStVProfileDob = 2131296476;
			
			// aapt resource value: 0x7f0900e9
			public const int textStVProfileEmail = 2131296489;
			
			// aapt resource value: 0x7f0900e7
			public const int textStVProfileMobile = 2131296487;
			
			// aapt resource value: 0x7f0900db
			public const int textStVProfileName = 2131296475;
			
			// aapt resource value: 0x7f0900e6
			public const int textStVProfilePin = 2131296486;
			
			// aapt resource value: 0x7f0900e0
			public const int textStVProfileRoll = 2131296480;
			
			// aapt resource value: 0x7f0900e5
			public const int textStVProfileState = 2131296485;
			
			// aapt resource value: 0x7f0900dd
			public const int textStVProfilefather = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int textStVProfilemother = 2131296478;
			
			// aapt resource value: 0x7f090069
			public const int textView1 = 2131296361;
			
			// aapt resource value: 0x7f0900bc
			public const int textView10 = 2131296444;
			
			// aapt resource value: 0x7f0900bf
			public const int textView11 = 2131296447;
			
			// aapt resource value: 0x7f0900c2
			public const int textView12 = 2131296450;
			
			// aapt resource value: 0x7f0900c6
			public const int textView13 = 2131296454;
			
			// aapt resource value: 0x7f0900c9
			public const int textView14 = 2131296457;
			
			// aapt resource value: 0x7f0900cc
			public const int textView15 = 2131296460;
			
			// aapt resource value: 0x7f0900d0
			public const int textView16 = 2131296464;
			
			// aapt resource value: 0x7f0900d3
			public const int textView17 = 2131296467;
			
			// aapt resource value: 0x7f0900d6
			public const int textView18 = 2131296470;
			
			// aapt resource value: 0x7f09005e
			public const int textView2 = 2131296350;
			
			// aapt resource value: 0x7f090060
			public const int textView3 = 2131296352;
			
			// aapt resource value: 0x7f090062
			public const int textView4 = 2131296354;
			
			// aapt resource value: 0x7f090064
			public const int textView5 = 2131296356;
			
			// aapt resource value: 0x7f090066
			public const int textView6 = 2131296358;
			
			// aapt resource value: 0x7f0900b2
			public const int textView7 = 2131296434;
			
			// aapt resource value: 0x7f0900b5
			public const int textView8 = 2131296437;
			
			// aapt resource value: 0x7f0900b8
			public const int textView9 = 2131296440;
			
			// aapt resource value: 0x7f090015
			public const int textViewAdmission = 2131296277;
			
			// aapt resource value: 0x7f090012
			public const int textViewName = 2131296274;
			
			// aapt resource value: 0x7f090017
			public const int textViewRoll = 2131296279;
			
			// aapt resource value: 0x7f090120
			public const int textViewStatus = 2131296544;
			
			// aapt resource value: 0x7f090080
			public const int wVGreeting = 2131296384;
			
			// aapt resource value: 0x7f090077
			public const int webEvent = 2131296375;
			
			// aapt resource value: 0x7f090009
			public const int wide = 2131296265;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int footer_repeat = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int header_gradient = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int markAttendance_row = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int stAttendance = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int stBusTracking = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int stClassWork = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int StEvent = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int stExamList = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int stFeeDetails = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int stGatePass = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int stGetNews = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int stGreetings = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int stHomeWork = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int stLeaveRequest = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int stPassChange = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int stProfile = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int StSchoolProfile = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int stTeacherChat = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int StTecherList = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int Studentmenu = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int stVehicleList = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int stViewProfile = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int tacherLeaveRq = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int teacherAttendance = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int teacherChangePassword = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int teacherChat = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int teacherEditProfile = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int teacherEventGallery = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int teacherGreetings = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int teacherHomework = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int teacherHomeWorkSub = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int teacherLeaveRply = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int teacherMarkAttendance = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int teachermenu = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int teacherMsgReply = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int teacherNews = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int teacherprofile = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int teacherSchoolWork = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int teacherSchoolworkSub = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int teacherViewAtten = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int viewAttendance_row = 2130903081;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f070012
			public const int ApplicationName = 2131165202;
			
			// aapt resource value: 0x7f070011
			public const int Hello = 2131165201;
			
			// aapt resource value: 0x7f070013
			public const int app_name = 2131165203;
			
			// aapt resource value: 0x7f070000
			public const int common_google_play_services_enable_button = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int common_google_play_services_enable_text = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int common_google_play_services_enable_title = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_google_play_services_install_button = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int common_google_play_services_install_text = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int common_google_play_services_install_title = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_play_services_notification_ticker = 2131165190;
			
			// aapt resource value: 0x7f070010
			public const int common_google_play_services_unknown_issue = 2131165200;
			
			// aapt resource value: 0x7f070007
			public const int common_google_play_services_unsupported_text = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int common_google_play_services_update_button = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int common_google_play_services_update_text = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_play_services_update_title = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_play_services_updating_text = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_play_services_wear_update_text = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int common_open_on_phone = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int common_signin_button_text = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int common_signin_button_text_long = 2131165199;
			
			// aapt resource value: 0x7f070014
			public const int google_maps_key = 2131165204;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f040001
			public const int Base_CardView = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int CardView = 2130968576;
			
			// aapt resource value: 0x7f040002
			public const int CardView_Dark = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int CardView_Light = 2130968579;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] CardView = new int[] {
					16843071,
					16843072,
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978};
			
			public static int[] LoadingImageView = new int[] {
					2130772002,
					2130772003,
					2130772004};
			
			// aapt resource value: 1
			public const int CardView_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int CardView_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int CardView_cardBackgroundColor = 2;
			
			// aapt resource value: 3
			public const int CardView_cardCornerRadius = 3;
			
			// aapt resource value: 4
			public const int CardView_cardElevation = 4;
			
			// aapt resource value: 5
			public const int CardView_cardMaxElevation = 5;
			
			// aapt resource value: 7
			public const int CardView_cardPreventCornerOverlap = 7;
			
			// aapt resource value: 6
			public const int CardView_cardUseCompatPadding = 6;
			
			// aapt resource value: 8
			public const int CardView_contentPadding = 8;
			
			// aapt resource value: 12
			public const int CardView_contentPaddingBottom = 12;
			
			// aapt resource value: 9
			public const int CardView_contentPaddingLeft = 9;
			
			// aapt resource value: 10
			public const int CardView_contentPaddingRight = 10;
			
			// aapt resource value: 11
			public const int CardView_contentPaddingTop = 11;
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] MapAttrs = new int[] {
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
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
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 18
			public const int MapAttrs_cameraMaxZoomPreference = 18;
			
			// aapt resource value: 17
			public const int MapAttrs_cameraMinZoomPreference = 17;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 21
			public const int MapAttrs_latLngBoundsNorthEastLatitude = 21;
			
			// aapt resource value: 22
			public const int MapAttrs_latLngBoundsNorthEastLongitude = 22;
			
			// aapt resource value: 19
			public const int MapAttrs_latLngBoundsSouthWestLatitude = 19;
			
			// aapt resource value: 20
			public const int MapAttrs_latLngBoundsSouthWestLongitude = 20;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			public static int[] SignInButton = new int[] {
					2130772005,
					2130772006,
					2130772007};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
