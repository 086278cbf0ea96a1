#pragma warning disable 1591

namespace Teacher_Module {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int bus24x24 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int icon = 2130837505;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f050000
			public const int Attendance = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int ChangePassword = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int EditProfile = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int Gallery = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int Greetings = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int Homework = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int LeaveRequest = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int Library = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int MyProfile = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int News = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int SchoolWork = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int StAttendance = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int StChangePass = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int StEditProfile = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int StEvent = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int StExamList = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int StFeeDetail = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int StFees = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int StGatePass = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int StGreeting = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int StHomeWork = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int StLeaveRequest = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int StLibrary = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int StLogout = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int StNews = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int StProfile = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int StResults = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int StSchoolProfile = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int StSchoolWork = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int StTeacherProfile = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int StTracking = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int StudentEvents = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int StudentGreeting = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int address = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int btnCancelPass = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int btnChangePass = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int btnLogin = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int btnMsgSub = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int btnOk = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int busMap = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int cancel = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int cancelHomeWork = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int cb_StudAttn = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int classListHomework = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int contactNumber = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int currentMonth = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int details = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int editPassword = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int editUsername = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int email = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int etConfirmPass = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int etCurPass = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int etNewPass = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int et_StudAdmno = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int et_StudName = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int et_StudRollno = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int et_studentstatus = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int eventWebView = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int fatherName = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int greetingsWebView = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int homeWorkClassListView = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int homeworkSubmit = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int imageViewAttStud = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int imgstClasswork = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int imgstpassicon = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int leaveAcceptTeacher = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int leaveListTeacher = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int leaveRejectTeacher = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int leaveRequestTeacherResponse = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int listView = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int logout = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int lsChatMsg = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int lvActions = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int lvClassList = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int mEdName = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int mEdaddress = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int mEdconNumber = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int mEdemail = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int mEdfatherName = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int mEditcancel = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int mEditsave = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int mEdmobile = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int mobile = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int msgToTeacher = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int name = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int query = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int reply = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int schoolProfilePic = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int schoolworkCancel = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int schoolworkET = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int schoolworkSub = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int st1 = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int st10 = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int st11 = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int st12 = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int st13 = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int st14 = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int st15 = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int st16 = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int st17 = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int st18 = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int st19 = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int st2 = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int st20 = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int st21 = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int st22 = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int st23 = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int st24 = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int st25 = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int st26 = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int st27 = 2131034222;
			
			// aapt resource value: 0x7f05006f
			public const int st28 = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int st29 = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int st3 = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int st30 = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int st31 = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int st4 = 2131034228;
			
			// aapt resource value: 0x7f050075
			public const int st5 = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int st6 = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int st7 = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int st8 = 2131034232;
			
			// aapt resource value: 0x7f050079
			public const int st9 = 2131034233;
			
			// aapt resource value: 0x7f05007a
			public const int stAddress = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int stAdhar = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int stAdmissionNo = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int stChatReply = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int stCity = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int stClass = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int stClassworkList = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int stConfirmPassEd = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int stContact = 2131034242;
			
			// aapt resource value: 0x7f050083
			public const int stDob = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int stEProfileSub = 2131034244;
			
			// aapt resource value: 0x7f050085
			public const int stEmail = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int stExam = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int stFather = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int stFatherName = 2131034248;
			
			// aapt resource value: 0x7f050089
			public const int stFee = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int stLeave = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int stLeaveBtn = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int stMobile = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int stMother = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int stName = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int stNewPassEd = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int stNewReq = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int stNews = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int stOldPassEd = 2131034258;
			
			// aapt resource value: 0x7f050093
			public const int stPass = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int stPinCode = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int stProfile = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int stRoll = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int stSchoolProfile = 2131034263;
			
			// aapt resource value: 0x7f050098
			public const int stState = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int stTeacherChat = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int stTeacherProfile = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int stVehicleList = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int stWork = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int stchangepass = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int stprofileimage = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int stschoolProfilepic = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int studentAttendanceView = 2131034272;
			
			// aapt resource value: 0x7f0500a1
			public const int studentMarkAttendance = 2131034273;
			
			// aapt resource value: 0x7f0500a2
			public const int studentdetailsTeacherLeaveResponse = 2131034274;
			
			// aapt resource value: 0x7f0500a3
			public const int submit = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int submitHomeWork = 2131034276;
			
			// aapt resource value: 0x7f0500a5
			public const int submitRecordAttend = 2131034277;
			
			// aapt resource value: 0x7f0500a6
			public const int teacherCommentLeaveResponse = 2131034278;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AttendanceView = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BusTracking = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ChangePassword = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Chat = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ClassList = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int EventWebActivity = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Events = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Greetings = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int GreetingsWeb = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int Main = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int MarkAttendance_Listview = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int SchoolProfile = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int SchoolWork = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int SchoolWorkSub = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int StAttendance = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int StChangePass = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int StClassWork = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int StExamList = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int StFeeDetails = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int StGatePass = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int StGetNews = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int StHomeWork = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int StLeaveRequest = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int StProfile = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int StuentMenu = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int ViewAttendance_Listview = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int homework = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int leaveRequest = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int leaveRq = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int mEditProfile = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int main_menu = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int markAttendance = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int messagereply = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int myprofile = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int news = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int stchatbox = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int stprofiledes = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int stteacherprofile = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int stvehicle_home = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int subhomework = 2130903079;
			
			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
