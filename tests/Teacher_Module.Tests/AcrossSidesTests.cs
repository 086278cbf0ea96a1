/*
 * Each test logs one Phone in as a teacher or a student, acts, then calls SwitchTo, which taps a
 * logout tile, restarts the app and logs the other account in against the same server. What the
 * first account wrote is therefore still there for the second account to read. The checks read
 * list rows or a view's background to confirm that the action reached the other side.
 */
using Android.Widget;
using Xunit;

namespace Teacher_Module.Tests
{
    // What one side does shows on the other.
    public class AcrossSidesTests
    {
        /// <summary>
        /// The two rows share one body. Each row gives the teacher's tile, the class list, the text
        /// box, the submit button, the student's tile, the student's list and the label in the
        /// student's row. For homework, the student's tile and list share one id.
        /// </summary>
        [Theory]
        [InlineData(Resource.Id.Homework, Resource.Id.classListHomework, Resource.Id.homeworkSubmit, Resource.Id.submitHomeWork, Resource.Id.StHomeWork, Resource.Id.StHomeWork, "Home Work")]
        [InlineData(Resource.Id.SchoolWork, Resource.Id.homeWorkClassListView, Resource.Id.schoolworkET, Resource.Id.schoolworkSub, Resource.Id.StSchoolWork, Resource.Id.stClassworkList, "Class Work")]
        public void WorkATeacherSubmitsIsListedForTheStudents(int tile, int classes, int text, int submit, int studentTile, int studentList, string label)
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(tile);
            phone.Item(classes, 0);
            phone.Type(text, "Learn the 13 times table.");
            phone.Tap(submit);
            // Back leaves the work screen so that the menu, which holds the logout tile SwitchTo
            // taps, is on top again.
            phone.Back();
            phone.SwitchTo(Resource.Id.logout, Phone.Riya);
            phone.Tap(studentTile);
            // Row 2 is checked because the list already holds two seeded rows before the new one.
            // EndsWith allows for a date at the start of that row.
            Assert.EndsWith("Subject : Mathematics\n" + label + " : Learn the 13 times table.", phone.Rows(studentList)[2]);
        }

        [Fact]
        public void AttendanceATeacherMarksColoursTodayInTheStudentsCalendar()
        {
            using var phone = new Phone().Login(Phone.Anita);
            phone.Tap(Resource.Id.Attendance);
            phone.Item(Resource.Id.lvClassList, 0);
            // The same list id is tapped twice. The first pick chooses the class and the list
            // refills, and picking row 0 again opens the marking screen.
            phone.Item(Resource.Id.lvClassList, 0);
            // The checkbox on the first drawn row is toggled directly. TeacherTests shows that a
            // toggled student is recorded as Absent.
            phone.View<ListView>(Resource.Id.studentMarkAttendance).GetChildAt(0).FindViewById<CheckBox>(Resource.Id.cb_StudAttn).Toggle();
            phone.Tap(Resource.Id.submitRecordAttend);
            phone.SwitchTo(Resource.Id.logout, Phone.Riya);
            phone.Tap(Resource.Id.StAttendance);
            // Calendar cell ids are fields named st1, st2 and so on, so today's cell is found by
            // reflection. On the 7th, for example, it reads the field st7.
            int today = (int)typeof(Resource.Id).GetField("st" + System.DateTime.Today.Day).GetValue(null);
            // An unmarked day has no background and gives null, so the comparison fails cleanly
            // rather than throwing.
            Assert.Equal("Red", phone.View<TextView>(today).Background?.ToString());
        }

        [Fact]
        public void ALeaveAStudentAsksForIsAnsweredByTheClassTeacher()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLeaveRequest);
            phone.Type(Resource.Id.stNewReq, "Going to the eye doctor.");
            // AskForLeave taps the request button and confirms a date in the picker that opens.
            StudentTests.AskForLeave(phone);
            // Back returns to the student menu, whose StLogout tile SwitchTo needs.
            phone.Back();
            phone.SwitchTo(Resource.Id.StLogout, Phone.Anita);
            phone.Tap(Resource.Id.LeaveRequest);
            var requests = phone.Rows(Resource.Id.leaveListTeacher);
            // Index 2 follows the two pending requests already in the teacher's list.
            Assert.Contains("Leave Request : Going to the eye doctor.", requests[2]);
            // The comment typed after opening the row is over ten characters, which rejection
            // requires.
            phone.Item(Resource.Id.leaveListTeacher, 2);
            phone.Type(Resource.Id.teacherCommentLeaveResponse, "The eye test is after school.");
            phone.Tap(Resource.Id.leaveRejectTeacher);
            phone.SwitchTo(Resource.Id.logout, Phone.Riya);
            phone.Tap(Resource.Id.StLeaveRequest);
            // The student's request list has the same id as its menu tile. The new request comes
            // after two earlier rows.
            Assert.EndsWith("Going to the eye doctor.\nStatus : Rejected\nComment : The eye test is after school.", phone.Rows(Resource.Id.StLeaveRequest)[2]);
        }

        [Fact]
        public void AMessageAStudentSendsIsRepliedToByThatTeacher()
        {
            using var phone = new Phone().Login(Phone.Riya);
            phone.Tap(Resource.Id.StLibrary);
            // Position 1 in the chat list is the second teacher, whose account the test switches
            // to next.
            StudentTests.SendMessage(phone, 1, "Which pages should we read?");
            phone.SwitchTo(Resource.Id.StLogout, Phone.Vikram);
            phone.Tap(Resource.Id.Library);
            var messages = phone.Rows(Resource.Id.lsChatMsg);
            // The new message is taken as the last row, so the test does not depend on how many
            // unanswered messages were seeded.
            Assert.EndsWith("Message : Which pages should we read?", messages[messages.Count - 1]);
            phone.Item(Resource.Id.lsChatMsg, messages.Count - 1);
            phone.Type(Resource.Id.reply, "Pages 40 to 44.");
            phone.Tap(Resource.Id.submit);
            phone.SwitchTo(Resource.Id.logout, Phone.Riya);
            phone.Tap(Resource.Id.StLibrary);
            // The message date is today's, in yyyy-MM-dd, because the message is sent during the
            // test. Contains needs one whole row to match.
            Assert.Contains("Query :Which pages should we read?\nMsg Date :" + System.DateTime.Today.ToString("yyyy-MM-dd") + "\nReplied by : Vikram Sen\nReply : Pages 40 to 44.",
                phone.Rows(Resource.Id.stChatReply));
        }
    }
}
