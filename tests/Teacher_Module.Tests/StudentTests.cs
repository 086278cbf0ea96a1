/*
 * Drives the student side of the app through a Phone logged in as a seeded student: profile,
 * password, attendance calendar, lists, leave requests, teacher messages, results, web pages and
 * bus tracking. Many tests call Toasts once with no assertion just before the action they check,
 * which empties the buffer so earlier toasts stay out of the assertion. The helpers at the end
 * wrap multi-step interactions. AskForLeave and SendMessage are internal so that AcrossSidesTests
 * can reuse them, while Map and Bus read the map on the tracking screen.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Webkit;
using Android.Widget;
using Teacher_Module.StudentModule;
using Xunit;
using Host = Android.Host;

namespace Teacher_Module.Tests
{
    public class StudentTests
    {
        [Fact]
        public void ProfileShowsTheFifteenFieldsAndThePicture()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StProfile);
            phone.Screen<StViewProfile>();
            // Texts and ids are paired by position. Both arrays have fifteen entries, and
            // Select(phone.Text) reads each id in order.
            Assert.Equal(new[]
            {
                "Name : Riya Sharma", "D. O. B. : 2014-04-12", "Father Name : Rakesh Sharma", "Class Roll No : 1", "Admission NO : A1001",
                "Address : 8 Canal Road", "City : Pelvonia", "State : Uttar Pradesh", "Pin Code : 226001", "Mobile Number : 9822000001",
                "Contact : 0522-4003301", "Email : riya.sharma@pelvonia.school", "Mother Name : Sunita Sharma", "Adhar No. : 4321 8765 1001", "Class : VI A"
            }, new[]
            {
                Resource.Id.stName, Resource.Id.stDob, Resource.Id.stFather, Resource.Id.stRoll, Resource.Id.stAdmissionNo, Resource.Id.stAddress, Resource.Id.stCity,
                Resource.Id.stState, Resource.Id.stPinCode, Resource.Id.stMobile, Resource.Id.stContact, Resource.Id.stEmail, Resource.Id.stMother, Resource.Id.stAdhar, Resource.Id.stClass
            }.Select(phone.Text));
            Assert.EndsWith("/images/riya.png (70 bytes)", phone.View<ImageView>(Resource.Id.stprofileimage).Image);
        }

        [Fact]
        public void EditProfileSavesWhatIsTypedAndTheProfileThenShowsIt()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StEditProfile);
            // The edit form opens with the current values filled in.
            Assert.Equal("Pelvonia", phone.Text(Resource.Id.stCity));
            phone.Type(Resource.Id.stCity, "Lakeside");
            phone.Type(Resource.Id.stName, "Riya S Sharma");
            // On this form the father field is stFatherName, while the profile screen shows it
            // under stFather.
            phone.Type(Resource.Id.stFatherName, "Rakesh K Sharma");
            phone.Toasts();
            phone.Tap(Resource.Id.stEProfileSub);
            phone.Screen<StuentMenu>();
            Assert.Equal(new[] { "Profile updated." }, phone.Toasts());
            phone.Tap(Resource.Id.StProfile);
            Assert.Equal("City : Lakeside", phone.Text(Resource.Id.stCity));
            Assert.Equal("Name : Riya S Sharma", phone.Text(Resource.Id.stName));
            Assert.Equal("Father Name : Rakesh K Sharma", phone.Text(Resource.Id.stFather));
        }

        [Fact]
        public void EditProfileWithAnEmptyFieldIsToasted()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StEditProfile);
            phone.Type(Resource.Id.stPinCode, "");
            phone.Toasts();
            phone.Tap(Resource.Id.stEProfileSub);
            // When a field is empty, the edit screen, of type StProfile, stays on top instead of
            // returning to the menu.
            phone.Screen<StProfile>();
            Assert.Equal(new[] { "Enter Pin Code" }, phone.Toasts());
        }

        [Fact]
        public void AnAnswerThatIsNotJsonIsToastedAndTheMenuStillOpensItsScreens()
        {
            using var phone = new Phone().Login(Phone.Riya);
            // From here on, every request reaches a server that answers with HTML, so the next
            // JSON parse fails.
            phone.AnswerEveryRequestWith("<html>Down for maintenance</html>");
            phone.Toasts();
            // The login is still saved, so the restart goes straight to the menu, whose loading
            // requests now get HTML.
            phone.Restart();
            phone.Screen<StuentMenu>();
            // Exactly one toast is expected, carrying the exception's text. A null Host.Dialog
            // means no dialog is left showing after the failure.
            Assert.StartsWith("Newtonsoft.Json.JsonReaderException", Assert.Single(phone.Toasts()));
            Assert.Null(Host.Dialog);
            phone.Tap(Resource.Id.StChangePass);
            // A menu tile still opens its screen after the failed load.
            phone.Screen<StChangePass>();
        }

        [Fact]
        public void ChangePasswordMakesTheNewPasswordTheOneThatLogsIn()
        {
            using var phone = new Phone().Login(Phone.Riya);
            ChangePassword(phone, "riya123", "ink789", "ink789");
            phone.Screen<StuentMenu>();
            Assert.Equal(new[] { "Password changed." }, phone.Toasts());
            // SwitchTo logs in with the stored old password, which must now be refused.
            phone.SwitchTo(Resource.Id.StLogout, Phone.Riya);
            Assert.Equal(new[] { "Invalid email or password." }, phone.Toasts());
            phone.Login(Phone.Riya, "ink789");
            phone.Screen<StuentMenu>();
        }

        /// <summary>
        /// The three rows cover a wrong old password, a new password equal to the old one, and a
        /// confirmation that differs. In every case the change screen stays on top with one toast.
        /// </summary>
        [Theory]
        [InlineData("riya124", "ink789", "ink789", "The old password is wrong.")]
        [InlineData("riya123", "riya123", "riya123", "New Password can't be same as of Old Password")]
        [InlineData("riya123", "ink789", "ink788", "Password re entered doesn't match")]
        public void ChangePasswordRefusals(string old, string password, string confirm, string toast)
        {
            using var phone = new Phone().Login(Phone.Riya);
            ChangePassword(phone, old, password, confirm);
            phone.Screen<StChangePass>();
            Assert.Equal(new[] { toast }, phone.Toasts());
        }

        [Fact]
        public void AttendanceColoursEachMarkedDayOfTheMonth()
        {
            using var phone = new Phone().Login(Phone.Arjun);
            phone.Tap(Resource.Id.StAttendance);
            // The "MMMM, yyyy" format with the invariant culture gives the English month name, a
            // comma and the four-digit year, whatever the machine's culture.
            Assert.Equal(DateTime.Today.ToString("MMMM, yyyy", CultureInfo.InvariantCulture), phone.Text(Resource.Id.currentMonth));
            // The first three days of the month are expected in these three colours. The fourth is
            // unmarked, so its Background is null.
            Assert.Equal(new[] { "DarkGreen", "Red", "DarkOrange", null },
                new[] { Resource.Id.st1, Resource.Id.st2, Resource.Id.st3, Resource.Id.st4 }.Select(id => phone.View<TextView>(id).Background?.ToString()));
        }

        /// <summary>
        /// Each row gives the tile, the list to read, the exact first row and the row count. For
        /// homework, news and gate pass, the tile and the list share one id.
        /// </summary>
        [Theory]
        [InlineData(Resource.Id.StSchoolWork, Resource.Id.stClassworkList, "Date : 2026-12-02\nSubject : Mathematics\nClass Work : Fractions: adding unlike fractions.", 2)]
        [InlineData(Resource.Id.StHomeWork, Resource.Id.StHomeWork, "Date: 2026-12-02\nSubject : Mathematics\nHome Work : Exercise 5.1, questions 1 to 10.", 2)]
        [InlineData(Resource.Id.StNews, Resource.Id.StNews, "Time : 2026-12-01\nNews : Winter uniform is compulsory from 1 December.", 3)]
        [InlineData(Resource.Id.StFees, Resource.Id.StFeeDetail, "Due Amount : 3000", 3)]
        [InlineData(Resource.Id.StGatePass, Resource.Id.StGatePass, "Date : 2026-11-14\nOTP : 482913", 2)]
        public void ListsShowTheStudentsRecords(int tile, int list, string first, int count)
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(tile);
            var rows = phone.Rows(list);
            Assert.Equal(count, rows.Count);
            Assert.Equal(first, rows[0]);
        }

        [Fact]
        public void ALeaveRequestWithADateIsSubmittedAndListedNextTime()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLeaveRequest);
            // The first row is the seeded accepted request, with nothing after "Comment : ".
            Assert.Equal("DATE : 2026-11-20\nLeave Request : Family wedding out of town.\nStatus : Accepted\nComment : ", phone.Rows(Resource.Id.StLeaveRequest)[0]);
            phone.Type(Resource.Id.stNewReq, "Going to the eye doctor.");
            AskForLeave(phone);
            Assert.Contains("Leave request submitted.", phone.Toasts());
            phone.Back();
            phone.Tap(Resource.Id.StLeaveRequest);
            // The request just sent is listed as Pending.
            Assert.Contains(phone.Rows(Resource.Id.StLeaveRequest), row => row.Contains("Going to the eye doctor.\nStatus : Pending"));
            // Every later request now gets a JSON answer with success 0 and a message. After that
            // answer the typed text is expected to stay in the box.
            phone.AnswerEveryRequestWith("{\"success\":0,\"msg\":\"Leave requests are closed.\"}");
            phone.Type(Resource.Id.stNewReq, "Going to the dentist.");
            AskForLeave(phone);
            Assert.Equal("Going to the dentist.", phone.Text(Resource.Id.stNewReq));
        }

        [Fact]
        public void AnEmptyLeaveRequestIsToasted()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLeaveRequest);
            phone.Toasts();
            // AskForLeave asserts that a date picker is showing, so the picker opens even for an
            // empty request, and the refusal toast comes after the date is chosen.
            AskForLeave(phone);
            Assert.Equal(new[] { "Please enter your request." }, phone.Toasts());
        }

        [Fact]
        public void AMessageToATeacherIsSentAndTheRepliesAreListed()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLibrary);
            phone.Item(Resource.Id.stTeacherChat, 1);
            // The chat list keeps both teacher rows after one of them is picked.
            Assert.Equal(new[] { "Name : Anita Rao\nSubject : Mathematics", "Name : Vikram Sen\nSubject : Science" }, phone.Rows(Resource.Id.stTeacherChat));
            Assert.Equal("Query :Is chapter 4 in the unit test?\nMsg Date :2026-11-28\nReplied by : Anita Rao\nReply : Yes, chapters 3 and 4.", phone.Rows(Resource.Id.stChatReply)[0]);
            // Position 0 is the first teacher. After a sent message the app returns to the student
            // menu.
            SendMessage(phone, 0, "Which pages should we read?");
            phone.Screen<StuentMenu>();
            Assert.Contains("Message sent.", phone.Toasts());
        }

        [Fact]
        public void AnEmptyMessageIsToasted()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLibrary);
            phone.Toasts();
            // A message of one space is refused as empty, and the chat screen stays on top.
            SendMessage(phone, 0, " ");
            phone.Screen<TeacherChat>();
            Assert.Equal(new[] { "Type a msg to Send" }, phone.Toasts());
        }

        [Fact]
        public void AMessageWithNoTeacherChosenIsToasted()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLibrary);
            phone.Toasts();
            // No row of the teacher list is picked, so no teacher is chosen before sending.
            phone.Type(Resource.Id.msgToTeacher, "Which pages should we read?");
            phone.Tap(Resource.Id.btnMsgSub);
            phone.Screen<TeacherChat>();
            Assert.Equal(new[] { "Select a Teacher to Send" }, phone.Toasts());
        }

        [Fact]
        public void ResultsShowTheReportCardOfAnExamAndATapOnItChangesNothing()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StResults);
            // The exam names are the rows of StExamList. Picking one replaces that same list's
            // rows with the exam's report card.
            Assert.Equal(new[] { "Unit Test 1", "Half Yearly" }, phone.Rows(Resource.Id.StExamList));
            phone.Item(Resource.Id.StExamList, 1);
            var report = new[]
            {
                "Subject Name : Mathematics\nMaximum Marks : 100\nMarks Obtained : 88\nComment : Very good",
                "Subject Name : Science\nMaximum Marks : 100\nMarks Obtained : 76\nComment : Good"
            };
            Assert.Equal(report, phone.Rows(Resource.Id.StExamList));
            // TapRow is used because the report rows may not report a handled click, and
            // Phone.Item would assert that they do.
            TapRow(phone, Resource.Id.StExamList, 0);
            Assert.Equal(report, phone.Rows(Resource.Id.StExamList));
            // Back closes the screen, so the check in Phone.Dispose, that closed screens dismissed
            // their dialogs, covers this screen.
            phone.Back();
        }

        [Fact]
        public void TeacherProfileShowsTheChosenTeachersDetailsAndATapOnThemChangesNothing()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StTeacherProfile);
            phone.Item(Resource.Id.stTeacherProfile, 1);
            var profile = new[] { "Name : Vikram Sen\nFather Name : Ashok Sen\nEmail : vikram.sen@pelvonia.school\nMobile : 9811000002\nContact : 0522-4002202" };
            Assert.Equal(profile, phone.Rows(Resource.Id.stTeacherProfile));
            TapRow(phone, Resource.Id.stTeacherProfile, 0);
            Assert.Equal(profile, phone.Rows(Resource.Id.stTeacherProfile));
            phone.Back();
        }

        [Fact]
        public void SchoolProfileShowsTheSchoolAndItsPicture()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StSchoolProfile);
            var lines = phone.Rows(Resource.Id.stSchoolProfile);
            // The school profile has seven lines. Only the first and last are checked exactly.
            Assert.Equal(7, lines.Count);
            Assert.Equal("Name : O S K Pelvonia Public School", lines[0]);
            Assert.Equal("About : A co-educational school for classes I to XII, founded in 1987.", lines[6]);
            Assert.EndsWith("/images/school.png (70 bytes)", phone.View<ImageView>(Resource.Id.schoolProfilePic).Image);
        }

        [Theory]
        [InlineData(Resource.Id.StEvent, Resource.Id.StudentEvents, "stWebEvent?uid=s1", "2026-12-19 Science Fair")]
        [InlineData(Resource.Id.StGreeting, Resource.Id.StudentGreeting, "stWebGreetings?uid=s1", "Well done on the science quiz, Riya!")]
        public void WebPagesAreTheServersPagesForThisStudent(int tile, int webView, string path, string text)
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(tile);
            var web = phone.View<WebView>(webView);
            // The URL must end with the server page and this student's uid query, and Page must
            // hold the served text.
            Assert.EndsWith("/" + path, web.Url);
            Assert.Contains(text, web.Page);
        }

        [Fact]
        public void BusTrackingShowsTheBusAndFollowsItEveryFortySecondsUntilTheScreenIsClosed()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StTracking);
            Assert.Equal(new[] { "Bus 1 ( UP32 AB 1234 )", "Bus 2 ( UP32 CD 5678 )" }, phone.Rows(Resource.Id.stVehicleList));
            phone.Item(Resource.Id.stVehicleList, 0);
            // The first tracking screen's map and bus position are kept before that screen is
            // finished.
            var closed = Map();
            var where = Bus(closed);
            // Finish closes that screen. Picking the bus again creates a new screen with its own
            // map.
            phone.Screen<BusTracking>().Finish();
            phone.Item(Resource.Id.stVehicleList, 0);
            var map = Map();
            var first = Bus(map);
            Assert.Equal(15, map.Camera.Zoom);
            // Pump(45) is expected to pass one forty-second update. The bus moves on the open map,
            // while the closed map keeps its old position, which shows that its updates stopped.
            Host.Pump(45);
            Assert.NotEqual(first, Bus(map));
            Assert.Equal(where, Bus(closed));
            // The two Backs close the tracking screen and then the vehicle list screen.
            phone.Back();
            phone.Back();
        }

        /// <summary>
        /// Reads the map of the MapFragment with id busMap on the top screen.
        /// </summary>
        static GoogleMap Map() => ((MapFragment)Host.Top.FragmentManager.FindFragmentById(Resource.Id.busMap)).Map;

        // The one bus marker, where the camera is centred.
        static string Bus(GoogleMap map)
        {
            // Exactly one marker must exist, so each update has to move or replace the marker
            // rather than add another.
            var marker = Assert.Single(map.Markers);
            Assert.Equal(Resource.Drawable.bus24x24, marker.Icon.ResourceId);
            // Assert.Same requires the camera target and the marker position to be the same
            // object, not just equal values.
            Assert.Same(map.Camera.Target, marker.Position);
            // The position's text is returned so that positions from different moments can be
            // compared by value.
            return marker.Position.ToString();
        }

        // A tap on a row that the list may no longer answer.
        static void TapRow(Phone phone, int listId, int position)
        {
            var list = phone.View<ListView>(listId);
            // The click result is ignored, unlike in Phone.Item, which asserts that it is true.
            list.PerformItemClick(list.GetChildAt(position), position, position);
            Host.Pump();
        }

        internal static void AskForLeave(Phone phone)
        {
            phone.Tap(Resource.Id.stLeaveBtn);
            // The leave button must make a DatePickerDialog the host's current dialog.
            var picker = Assert.IsType<DatePickerDialog>(Host.Dialog);
            // Android's DatePickerDialog counts months from zero, so the month argument is one
            // less than the calendar month.
            picker.UpdateDate(2026, 11, 21);
            // The dialog is passed as its own listener for the positive button, which confirms the
            // date. Pump then runs the work this queues.
            picker.OnClick(picker, (int)DialogButtonType.Positive);
            Host.Pump();
        }

        internal static void SendMessage(Phone phone, int teacher, string text)
        {
            phone.Item(Resource.Id.stTeacherChat, teacher);
            phone.Type(Resource.Id.msgToTeacher, text);
            phone.Tap(Resource.Id.btnMsgSub);
        }

        static void ChangePassword(Phone phone, string old, string password, string confirm)
        {
            phone.Tap(Resource.Id.StChangePass);
            phone.Type(Resource.Id.stOldPassEd, old);
            phone.Type(Resource.Id.stNewPassEd, password);
            phone.Type(Resource.Id.stConfirmPassEd, confirm);
            // Toasts are cleared after the fields are filled, so the callers' assertions see only
            // the toasts from the change button.
            phone.Toasts();
            phone.Tap(Resource.Id.stchangepass);
        }
    }
}
