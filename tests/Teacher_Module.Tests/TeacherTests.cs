/*
 * Drives the teacher side of the app through a Phone logged in as the seeded teacher: profile view
 * and edit, password change, marking and viewing attendance, work submission, news, leave replies,
 * message replies and web pages. A saved change is checked by reopening the screen that shows it.
 * A refusal is checked by asserting that the form screen stays on top with one toast. The
 * ChangePassword helper fills the three password fields and taps the change button.
 */
using System.Linq;
using Android.Webkit;
using Android.Widget;
using Teacher_Module.TeacherModule;
using Xunit;

namespace Teacher_Module.Tests
{
    public class TeacherTests
    {
        [Fact]
        public void MyProfileShowsTheTeachersDataAndOkGoesBack()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.MyProfile);
            phone.Screen<MyProfile>();
            // Texts and ids are paired by position. Here the fields hold bare values with no
            // "label : " prefix, unlike the student profile.
            Assert.Equal(new[] { "Anita Rao", "Mohan Rao", "22 Park Street, Pelvonia", "0522-4002201", Phone.Anita, "9811000001" },
                new[] { Resource.Id.name, Resource.Id.fatherName, Resource.Id.address, Resource.Id.contactNumber, Resource.Id.email, Resource.Id.mobile }.Select(phone.Text));
            phone.Tap(Resource.Id.btnOk);
            phone.Screen<Menu>();
        }

        [Fact]
        public void EditProfileSavesTheNewAddressThatMyProfileThenShows()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.EditProfile);
            // The address box opens with the saved address filled in.
            Assert.Equal("22 Park Street, Pelvonia", phone.Text(Resource.Id.mEdaddress));
            phone.Type(Resource.Id.mEdaddress, "9 New Road, Pelvonia");
            phone.Tap(Resource.Id.mEditsave);
            phone.Screen<Menu>();
            Assert.Equal(new[] { "Profile updated." }, phone.Toasts());
            phone.Tap(Resource.Id.MyProfile);
            Assert.Equal("9 New Road, Pelvonia", phone.Text(Resource.Id.address));
        }

        [Fact]
        public void EditProfileWithAnEmptyFieldIsToastedAndNotSaved()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.EditProfile);
            // An address of one space counts as empty.
            phone.Type(Resource.Id.mEdaddress, " ");
            phone.Tap(Resource.Id.mEditsave);
            phone.Screen<EditProfile>();
            Assert.Equal(new[] { "Fill up the address first." }, phone.Toasts());
            // Back leaves the edit without saving, and MyProfile must still show the old address.
            phone.Back();
            phone.Tap(Resource.Id.MyProfile);
            Assert.Equal("22 Park Street, Pelvonia", phone.Text(Resource.Id.address));
        }

        [Fact]
        public void ChangePasswordMakesTheNewPasswordTheOneThatLogsIn()
        {
            using var phone = new Phone().Login(Phone.Anita);
            // The new password ends in a space and the confirmation does not, yet the change
            // succeeds. The later login with the unspaced password works, so the trailing space is
            // expected to be dropped.
            ChangePassword(phone, "anita123", "chalk456 ", "chalk456");
            phone.Screen<Menu>();
            Assert.Equal(new[] { "Password changed." }, phone.Toasts());
            // Logout and restart are done by hand because both following logins pass explicit
            // passwords.
            phone.Tap(Resource.Id.logout);
            phone.Restart();
            phone.Login(Phone.Anita, "anita123");
            Assert.Equal(new[] { "Invalid email or password." }, phone.Toasts());
            phone.Login(Phone.Anita, "chalk456");
            phone.Screen<Menu>();
        }

        [Fact]
        public void ChangePasswordWithAWrongOldPasswordShowsTheServersMessage()
        {
            using var phone = new Phone().Login(Phone.Anita);
            ChangePassword(phone, "anita124", "chalk456", "chalk456");
            phone.Screen<ChangePassword>();
            Assert.Equal(new[] { "The old password is wrong." }, phone.Toasts());
        }

        [Fact]
        public void ChangePasswordWithAnotherConfirmationIsToastedAndClearsTheFields()
        {
            using var phone = new Phone().Login(Phone.Anita);
            ChangePassword(phone, "anita123", "chalk456", "chalk457");
            Assert.Equal(new[] { "Password re-entered doesn't match with new password." }, phone.Toasts());
            // After the mismatch all three password fields are expected to be empty.
            Assert.All(new[] { Resource.Id.etCurPass, Resource.Id.etNewPass, Resource.Id.etConfirmPass }, id => Assert.Equal("", phone.Text(id)));
        }

        [Fact]
        public void MarkedAttendanceShowsInViewAttendance()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.Attendance);
            Assert.Equal(new[] { "Class : VI A\nSubject : Mathematics", "Class : VII B\nSubject : Mathematics" }, phone.Rows(Resource.Id.lvClassList));
            // The first pick on lvClassList chooses the class and refills the same list. Its row 0
            // then opens the marking screen, and its row 1 opens the attendance view.
            phone.Item(Resource.Id.lvClassList, 0);
            phone.Item(Resource.Id.lvClassList, 0);
            phone.Screen<MarkAttendance>();
            var list = phone.View<ListView>(Resource.Id.studentMarkAttendance);
            // The chosen class has two students.
            Assert.Equal(2, list.ChildCount);
            list.GetChildAt(1).FindViewById<CheckBox>(Resource.Id.cb_StudAttn).Toggle();
            // The adapter redraws row 1 reusing its view, and the check must survive, so the
            // checked state has to be held outside the recycled view.
            var redrawn = list.Adapter.GetView(1, list.GetChildAt(1), list);
            Assert.True(redrawn.FindViewById<CheckBox>(Resource.Id.cb_StudAttn).Checked);
            phone.Tap(Resource.Id.submitRecordAttend);
            phone.Screen<Menu>();
            Assert.Equal(new[] { "Attendance submitted." }, phone.Toasts());

            phone.Tap(Resource.Id.Attendance);
            phone.Item(Resource.Id.lvClassList, 0);
            phone.Item(Resource.Id.lvClassList, 1);
            // Each row joins its text views with " | ". The toggled second student is Absent and
            // the untouched first student is Present.
            Assert.Equal(new[]
            {
                "Name : Riya Sharma | Admission No : A1001 | Roll No : 1 | Status : Present",
                "Name : Arjun Mehta | Admission No : A1002 | Roll No : 2 | Status : Absent"
            }, phone.Rows(Resource.Id.studentAttendanceView));
        }

        /// <summary>
        /// Each row gives the tile, the class list, the text box, the submit button and the success
        /// toast. Both forms refuse empty text with the same toast.
        /// </summary>
        [Theory]
        [InlineData(Resource.Id.SchoolWork, Resource.Id.homeWorkClassListView, Resource.Id.schoolworkET, Resource.Id.schoolworkSub, "School work submitted.")]
        [InlineData(Resource.Id.Homework, Resource.Id.classListHomework, Resource.Id.homeworkSubmit, Resource.Id.submitHomeWork, "Home work submitted.")]
        public void WorkForAClassIsSubmittedUnlessItIsEmpty(int tile, int classes, int text, int submit, string submitted)
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(tile);
            phone.Item(classes, 1);
            // Submitting before any text is typed is refused.
            phone.Tap(submit);
            Assert.Equal(new[] { "Enter the homework first" }, phone.Toasts());
            phone.Type(text, "Read chapter 6 and list the new words.");
            phone.Tap(submit);
            Assert.Equal(new[] { submitted }, phone.Toasts());
            // The class list is still on top with both rows after submitting, so the form does not
            // close.
            Assert.Equal(2, phone.Rows(classes).Count);
        }

        [Fact]
        public void NewsListsTheSchoolsNews()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.News);
            var news = phone.Rows(Resource.Id.listView);
            Assert.Equal(3, news.Count);
            Assert.Equal("Title : Winter uniform\nDate : 2026-12-01\nNews : Winter uniform is compulsory from 1 December.", news[0]);
        }

        [Fact]
        public void AnAcceptedLeaveRequestIsNoLongerPending()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.LeaveRequest);
            // The teacher starts with two pending leave requests.
            Assert.Equal(2, phone.Rows(Resource.Id.leaveListTeacher).Count);
            phone.Item(Resource.Id.leaveListTeacher, 0);
            Assert.Equal("Reason : Dentist appointment in the morning.", phone.Text(Resource.Id.leaveRequestTeacherResponse));
            // Accepting needs no comment.
            phone.Tap(Resource.Id.leaveAcceptTeacher);
            phone.Screen<Menu>();
            Assert.Contains("Leave request accepted.", phone.Toasts());
            phone.Tap(Resource.Id.LeaveRequest);
            // Exactly one row remains, the other student's request.
            Assert.Single(phone.Rows(Resource.Id.leaveListTeacher), row => row.Contains("Name : Arjun Mehta"));
        }

        [Fact]
        public void ALeaveRequestIsRejectedOnlyWithACommentOfTenCharacters()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.LeaveRequest);
            phone.Item(Resource.Id.leaveListTeacher, 1);
            phone.Toasts();
            // "Too short" has nine characters, one under the ten that rejection needs.
            phone.Type(Resource.Id.teacherCommentLeaveResponse, "Too short");
            phone.Tap(Resource.Id.leaveRejectTeacher);
            phone.Screen<LeaveRply>();
            Assert.Equal(new[] { "Specify the reason for rejection." }, phone.Toasts());
            phone.Type(Resource.Id.teacherCommentLeaveResponse, "Bring a medical certificate.");
            phone.Tap(Resource.Id.leaveRejectTeacher);
            phone.Screen<Menu>();
            Assert.Equal(new[] { "Leave request rejected." }, phone.Toasts());
        }

        [Fact]
        public void AMessageOnceRepliedToIsNoLongerListed()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.Library);
            // The teacher starts with two unanswered messages.
            Assert.Equal(2, phone.Rows(Resource.Id.lsChatMsg).Count);
            phone.Item(Resource.Id.lsChatMsg, 0);
            phone.Toasts();
            // "Yes, Monday" has eleven characters, which passes the ten-character rule that the
            // next test checks.
            phone.Type(Resource.Id.reply, "Yes, Monday");
            phone.Tap(Resource.Id.submit);
            phone.Screen<Menu>();
            Assert.Equal(new[] { "Reply sent." }, phone.Toasts());
            phone.Tap(Resource.Id.Library);
            // The message that is left is the one not replied to.
            Assert.Single(phone.Rows(Resource.Id.lsChatMsg), row => row.Contains("I missed the class on fractions."));
        }

        [Fact]
        public void AReplyShorterThanTenCharactersIsToasted()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.Library);
            phone.Item(Resource.Id.lsChatMsg, 0);
            phone.Toasts();
            // "Yes." has four characters, under ten.
            phone.Type(Resource.Id.reply, "Yes.");
            phone.Tap(Resource.Id.submit);
            phone.Screen<MsgReply>();
            Assert.Equal(new[] { "Please Reply Correctly" }, phone.Toasts());
        }

        /// <summary>
        /// The web view's URL must end with the teacher's page and uid, and Page must contain the
        /// expected text.
        /// </summary>
        [Theory]
        [InlineData(Resource.Id.Gallery, Resource.Id.eventWebView, "teacherEvent?uid=t1", "2026-12-23 Annual Day")]
        [InlineData(Resource.Id.Greetings, Resource.Id.greetingsWebView, "teacherGreetings?uid=t1", "Happy birthday, Anita Rao!")]
        public void WebPagesAreTheServersPagesForThisTeacher(int tile, int webView, string path, string text)
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(tile);
            var web = phone.View<WebView>(webView);
            Assert.EndsWith("/" + path, web.Url);
            Assert.Contains(text, web.Page);
        }

        /// <summary>
        /// Unlike the student helper, this one does not clear toasts before tapping, so callers
        /// also see any toast still in the buffer from earlier steps.
        /// </summary>
        static void ChangePassword(Phone phone, string old, string password, string confirm)
        {
            phone.Tap(Resource.Id.ChangePassword);
            phone.Type(Resource.Id.etCurPass, old);
            phone.Type(Resource.Id.etNewPass, password);
            phone.Type(Resource.Id.etConfirmPass, confirm);
            phone.Tap(Resource.Id.btnChangePass);
        }
    }
}
