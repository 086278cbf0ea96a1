// Stand-in for the school's web service: an ASP.NET Core minimal API on loopback (default
// http://localhost:5080, --urls to change). It loads school.json into memory at start and every write
// changes that memory. Each answer is computed from that data and the request, in the shape of the
// app's own JsonServ classes; it also serves the pages and the images it names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace SchoolServer
{
    public static class Program
    {
        public static void Main(string[] args) => Create(args).Run();

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            if (builder.Configuration["urls"] == null)
            {
                builder.WebHost.UseUrls("http://localhost:5080");
            }
            var app = builder.Build();
            new Service(app, School.Load(Path.Combine(AppContext.BaseDirectory, "school.json")));
            return app;
        }
    }

    // A posted form and the address this server is reached at.
    sealed class Call
    {
        readonly IFormCollection form;

        public Call(IFormCollection form, string server)
        {
            this.form = form;
            Server = server;
        }

        public string Server { get; }
        public string this[string key] => form[key].ToString();
    }

    // The app's answer classes: success ("true"/"false" or 1/0, as each declares), msg, info and extra fields.
    sealed class Answer
    {
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        readonly bool ok;

        Answer(bool ok, string msg, IEnumerable<object> info)
        {
            this.ok = ok;
            fields["msg"] = msg;
            fields["info"] = (info ?? new object[0]).ToList();
        }

        public static Answer Ok(string msg, IEnumerable<object> info = null) => new Answer(true, msg, info);

        public static Answer Fail(string msg) => new Answer(false, msg, null);

        public Answer With(string key, object value)
        {
            fields[key] = value;
            return this;
        }

        public IResult Json(bool textSuccess)
        {
            fields["success"] = textSuccess ? (ok ? "true" : "false") : ok ? 1 : 0;
            return Results.Text(JsonSerializer.Serialize(fields), "application/json");
        }
    }

    sealed class Service
    {
        readonly School school;

        public Service(WebApplication app, School school)
        {
            this.school = school;

            app.MapPost("/login", async (HttpRequest request) =>
            {
                var call = await CallOf(request);
                lock (school)
                {
                    var user = school.Teachers.Concat<Person>(school.Students).FirstOrDefault(p => p.Email == call["username"] && p.Password == call["password"]);
                    return (user == null
                        ? Answer.Fail("Invalid email or password.")
                        : Answer.Ok("Login successful.", new[] { new { userid = user.Id, email = user.Email, role = user is Teacher ? "teacher" : "student" } })).Json(true);
                }
            });

            // Teacher side
            Teacher(app, "viewProfile", true, (c, t) => Answer.Ok("Profile", new[] { Profile(t) }));
            Teacher(app, "teacherUpdateProfile", true, (c, t) =>
            {
                var name = c["name"].Trim().Split(' ', 2);
                t.FirstName = name[0];
                t.LastName = name.Length > 1 ? name[1] : "";
                t.FatherName = c["fatherName"];
                t.Address = c["address"];
                t.Contact = c["contact"];
                t.Mobile = c["mobile"];
                return Answer.Ok("Profile updated.", new[] { Profile(t) });
            });
            Teacher(app, "teacherChangePassword", true, ChangePassword);
            Teacher(app, "classListTeacher", true, (c, t) => Answer.Ok("Classes",
                from k in school.Classes
                from s in k.Subjects
                where s.Teacher == t.Id
                select new { subject = s.Name, classId = k.Id, teacherClass = k.Name, section = k.Section, year = k.Year }));
            Teacher(app, "teacherSubHomework", true, (c, t) => SubmitWork(c, t, school.Homework, "Home work submitted."));
            Teacher(app, "teacherSubSchoolwork", true, (c, t) => SubmitWork(c, t, school.Classwork, "School work submitted."));
            Teacher(app, "classStudentList", true, (c, t) => !Teaches(t, c["classId"])
                ? Answer.Fail("You do not teach this class.")
                : Answer.Ok("Students", StudentsOf(c["classId"]).Select(s => new { studentId = s.Id, name = s.Name, admissionNo = s.AdmissionNo, rollNo = s.RollNo })));
            Teacher(app, "teacherSubAttend", true, (c, t) =>
            {
                var marks = JsonSerializer.Deserialize<List<Dictionary<string, string>>>(c["attendanceList"]);
                if (!marks.TrueForAll(m => school.Students.Exists(s => s.Id == m["studentId"] && Teaches(t, s.ClassId))))
                {
                    return Answer.Fail("The list names a student you do not teach.");
                }
                foreach (var m in marks)
                {
                    school.Attendance.RemoveAll(a => a.StudentId == m["studentId"] && a.Date == DateTime.Today);
                    school.Attendance.Add(new Mark { StudentId = m["studentId"], Date = DateTime.Today, Status = m["attendance"] == "true" ? 1 : 2 });
                }
                return Answer.Ok("Attendance submitted.");
            });
            Teacher(app, "viewAttendance", true, (c, t) => !Teaches(t, c["classId"])
                ? Answer.Fail("You do not teach this class.")
                : Answer.Ok("Attendance", StudentsOf(c["classId"]).Select(s => new
                {
                    name = s.Name,
                    admissionNo = s.AdmissionNo,
                    rollNo = s.RollNo,
                    status = school.Attendance.Find(a => a.StudentId == s.Id && a.Date == DateTime.Today)?.Status switch { 0 => "Leave", 1 => "Present", 2 => "Absent", _ => "Not marked" }
                })));
            Teacher(app, "teacherGetNews", true, (c, t) => Answer.Ok("News", News()));
            Teacher(app, "teacherLeaveRq", false, (c, t) => Answer.Ok("Leave requests",
                from l in school.Leaves
                let s = StudentOf(l.StudentId)
                where l.Status == "Pending" && ClassOf(s).ClassTeacher == t.Id
                select new { leaveid = l.Id, studentid = s.Id, request = l.Request, rollno = s.RollNo, name = s.Name, admission_no = s.AdmissionNo, leaveDate = l.LeaveDate }));
            Teacher(app, "teacherAcceptLeave", false, (c, t) => AnswerLeave(c, t, "Accepted"));
            Teacher(app, "teacherRejectLeave", false, (c, t) => AnswerLeave(c, t, "Rejected"));
            Teacher(app, "teacherMsg", false, (c, t) => Answer.Ok("Messages",
                from m in school.Messages
                let s = StudentOf(m.StudentId)
                where m.TeacherId == t.Id && m.Reply == ""
                select new { admission_no = s.AdmissionNo, rollno = s.RollNo, name = s.Name, msg_id = m.Id, msg = m.Msg, msg_date = m.Date }));
            Teacher(app, "teacherSubMsgReply", false, (c, t) =>
            {
                var message = school.Messages.Find(m => m.Id == c["msgid"] && m.TeacherId == t.Id);
                if (message == null)
                {
                    return Answer.Fail("Unknown message.");
                }
                message.Reply = c["msgreply"];
                message.RepliedBy = t.Id;
                return Answer.Ok("Reply sent.");
            });
            Page(app, "teacherEvent", school.Teachers, "Events", u => Events());
            Page(app, "teacherGreetings", school.Teachers, "Greetings", Greetings);

            // Student side
            Student(app, "stProfileDownload", (c, s) => Answer.Ok("School picture").With("schoolProfile", Image(c, school.SchoolInfo.school_pic)));
            Student(app, "stSchoolProfile", (c, s) =>
            {
                var i = school.SchoolInfo;
                return Answer.Ok("School", new[] { new { i.name, i.address, i.landmark, i.school_contact, i.emer_contact, i.email, school_pic = Image(c, i.school_pic), logo = Image(c, i.logo), i.description } });
            });
            Student(app, "stteaherProfileList", (c, s) => Answer.Ok("Teachers",
                from sub in ClassOf(s).Subjects
                let t = TeacherOf(sub.Teacher)
                select new { teacherUid = t.Id, teacherFname = t.FirstName, teacherLname = t.LastName, teacherSubject = sub.Name }));
            Student(app, "stTeacherProfile", (c, s) =>
            {
                var t = ClassOf(s).Subjects.Exists(sub => sub.Teacher == c["tid"]) ? TeacherOf(c["tid"]) : null;
                return t == null
                    ? Answer.Fail("Unknown teacher.")
                    : Answer.Ok("Teacher", new[] { new { name = t.Name, fatherName = t.FatherName, email = t.Email, mobile = t.Mobile, contact = t.Contact } });
            });
            Student(app, "stProfile", (c, s) => Answer.Ok("Profile", new[]
            {
                new
                {
                    name = s.Name, dob = s.Dob, fatherName = s.FatherName, motherName = s.MotherName, rollNo = s.RollNo, admissionNo = s.AdmissionNo,
                    className = ClassOf(s).Name + " " + ClassOf(s).Section, address = s.Address, city = s.City, state = s.State, pinCode = s.PinCode,
                    mobile = s.Mobile, contact = s.Contact, email = s.Email, adharNumber = s.AdharNumber, picLink = Image(c, s.Picture)
                }
            }));
            Student(app, "stEditProfile", (c, s) =>
            {
                s.Name = c["name"];
                s.FatherName = c["fatherName"];
                s.Address = c["address"];
                s.City = c["city"];
                s.PinCode = c["pinCode"];
                s.Contact = c["contact"];
                s.MotherName = c["mother_name"];
                s.AdharNumber = c["adhar_no"];
                return Answer.Ok("Profile updated.");
            });
            Student(app, "stChangePass", ChangePassword);
            Student(app, "stGatePass", (c, s) => Answer.Ok("Gate passes",
                school.GatePasses.Where(g => g.StudentId == s.Id).Select(g => new { id = g.Id, otp = g.Otp, date_generation = g.Date })));
            Student(app, "stVehicleList", (c, s) => Answer.Ok("Vehicles",
                school.Vehicles.Select(v => new { vehicleId = v.Id, name = v.Name, regNumber = v.RegNumber })));
            Student(app, "stVehicleCurrentLoc", (c, s) =>
            {
                // The bus moves on to the next point of its route every 40 seconds.
                var vehicle = school.Vehicles.Find(v => v.Id == c["vehicleId"]);
                var point = vehicle?.Route[(int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 40 % vehicle.Route.Count)];
                return vehicle == null ? Answer.Fail("Unknown vehicle.") : Answer.Ok("Location", new[] { new { lat = point[0], longt = point[1] } });
            });
            Student(app, "stExamList", (c, s) => Answer.Ok("Exams", school.Exams.Select(e => new { exam_id = e.Id, name = e.Name, date = e.Date })));
            Student(app, "stReportCard", (c, s) => Answer.Ok("Report card",
                from m in school.Marks
                where m.StudentId == s.Id && m.ExamId.ToString(CultureInfo.InvariantCulture) == c["examid"]
                select new { subject_name = m.Subject, mark_obtained = m.Obtained, max_mark = m.Max, comment = m.Comment }));
            Student(app, "stFeeDetails", (c, s) =>
            {
                var fees = school.Fees.FindAll(f => f.StudentId == s.Id);
                return Answer.Ok("Fees", fees.Select(f => new { studentName = s.Name, date = f.Date, title = f.Title, description = f.Description, amount = f.Amount, paid = f.Paid }))
                    .With("due", fees.Sum(f => f.Amount - f.Paid));
            });
            Student(app, "stLeaveRequest", (c, s) => Answer.Ok("Leave requests",
                school.Leaves.Where(l => l.StudentId == s.Id).Select(l => new { dated = l.Date, request = l.Request, status = l.Status, comment = l.Comment })));
            Student(app, "stLeaveSubmit", (c, s) =>
            {
                school.Leaves.Add(new Leave { Id = "l" + (school.Leaves.Count + 1), StudentId = s.Id, Date = Today, LeaveDate = c["leaveDate"], Request = c["req"], Status = "Pending", Comment = "" });
                return Answer.Ok("Leave request submitted.");
            });
            Student(app, "stGetNews", (c, s) => Answer.Ok("News", News()));
            Student(app, "stHomeWork", (c, s) => Answer.Ok("Home work",
                school.Homework.Where(w => w.ClassId == s.ClassId).Select(w => new { datehome = w.Date, title = w.Title, postedby = TeacherOf(w.PostedBy).Name, description = w.Description })));
            Student(app, "stClassWork", (c, s) => Answer.Ok("Class work",
                school.Classwork.Where(w => w.ClassId == s.ClassId).Select(w => new { dateClassWork = w.Date, title = w.Title, postedby = TeacherOf(w.PostedBy).Name, description = w.Description })));
            Student(app, "stAttendance", (c, s) =>
            {
                var today = DateTime.Today;
                return Answer.Ok("Attendance",
                    from a in school.Attendance
                    where a.StudentId == s.Id && a.Date.Year == today.Year && a.Date.Month == today.Month
                    select new { date = a.Date.ToString("yyyy-MM-dd"), status = a.Status, date_short = a.Date.Day, month_full = a.Date.ToString("MMMM", CultureInfo.InvariantCulture), year = a.Date.Year.ToString() })
                    .With("currentMonth", today.ToString("MMMM", CultureInfo.InvariantCulture))
                    .With("currentYear", today.Year.ToString());
            });
            Student(app, "stChatReply", (c, s) => Answer.Ok("Messages",
                school.Messages.Where(m => m.StudentId == s.Id).Select(m => new { repliedby = m.RepliedBy == "" ? "" : TeacherOf(m.RepliedBy).Name, msg_date = m.Date, query = m.Msg, reply = m.Reply })));
            Student(app, "stSubChatMsg", (c, s) =>
            {
                if (!ClassOf(s).Subjects.Exists(sub => sub.Teacher == c["teacherId"]))
                {
                    return Answer.Fail("Unknown teacher.");
                }
                school.Messages.Add(new Message { Id = "m" + (school.Messages.Count + 1), StudentId = s.Id, TeacherId = c["teacherId"], Date = Today, Msg = c["studentmsg"], Reply = "", RepliedBy = "" });
                return Answer.Ok("Message sent.");
            });
            Page(app, "stWebEvent", school.Students, "Events", u => Events());
            Page(app, "stWebGreetings", school.Students, "Greetings", Greetings);

            app.MapGet("/images/{name}", (string name) =>
            {
                string file = Path.Combine(AppContext.BaseDirectory, "images", Path.GetFileName(name));
                return File.Exists(file) ? Results.File(file, "image/png") : Results.NotFound();
            });
        }

        static string Today => DateTime.Today.ToString("yyyy-MM-dd");

        static async System.Threading.Tasks.Task<Call> CallOf(HttpRequest request) =>
            new Call(await request.ReadFormAsync(), request.Scheme + "://" + request.Host);

        // A form endpoint: the user is found by uid (or userid) and email; an unknown user gets the failure answer.
        void Form<T>(WebApplication app, string path, bool textSuccess, List<T> users, Func<Call, T, Answer> handler) where T : Person
        {
            app.MapPost("/" + path, async (HttpRequest request) =>
            {
                var call = await CallOf(request);
                string uid = call["uid"] != "" ? call["uid"] : call["userid"];
                lock (school)
                {
                    var user = users.Find(u => u.Id == uid && u.Email == call["email"]);
                    return (user == null ? Answer.Fail("Unknown user.") : handler(call, user)).Json(textSuccess);
                }
            });
        }

        void Teacher(WebApplication app, string path, bool textSuccess, Func<Call, Teacher, Answer> handler) => Form(app, path, textSuccess, school.Teachers, handler);

        void Student(WebApplication app, string path, Func<Call, Student, Answer> handler) => Form(app, path, false, school.Students, handler);

        // A web page for the user named by ?uid=.
        void Page<T>(WebApplication app, string path, List<T> users, string title, Func<T, IEnumerable<string>> items) where T : Person
        {
            app.MapGet("/" + path, (string uid) =>
            {
                lock (school)
                {
                    var user = users.Find(u => u.Id == uid);
                    var lines = user == null ? new[] { "Unknown user." } : items(user);
                    return Results.Content("<html><head><title>" + title + "</title></head><body><h1>" + title + "</h1><ul>"
                        + string.Concat(lines.Select(l => "<li>" + WebUtility.HtmlEncode(l) + "</li>")) + "</ul></body></html>", "text/html");
                }
            });
        }

        static string Image(Call call, string file) => call.Server + "/images/" + file;

        static Answer ChangePassword(Call c, Person p)
        {
            if (c["oldpassword"] != p.Password)
            {
                return Answer.Fail("The old password is wrong.");
            }
            p.Password = c["newpassword"];
            return Answer.Ok("Password changed.");
        }

        Answer SubmitWork(Call c, Teacher t, List<Work> works, string msg)
        {
            if (!Teaches(t, c["classId"]))
            {
                return Answer.Fail("You do not teach this class.");
            }
            works.Add(new Work { ClassId = c["classId"], Date = Today, Title = c["title"], Description = c["homework"], PostedBy = t.Id });
            return Answer.Ok(msg);
        }

        Answer AnswerLeave(Call c, Teacher t, string status)
        {
            var leave = school.Leaves.Find(l => l.Id == c["leaveid"] && l.StudentId == c["studentid"]);
            if (leave == null || ClassOf(StudentOf(leave.StudentId)).ClassTeacher != t.Id)
            {
                return Answer.Fail("Unknown leave request.");
            }
            leave.Status = status;
            leave.Comment = c["comment"];
            return Answer.Ok("Leave request " + status.ToLowerInvariant() + ".");
        }

        bool Teaches(Teacher t, string classId) => school.Classes.Exists(k => k.Id == classId && k.Subjects.Exists(s => s.Teacher == t.Id));

        IEnumerable<Student> StudentsOf(string classId) => school.Students.Where(s => s.ClassId == classId);

        Student StudentOf(string id) => school.Students.Find(s => s.Id == id);

        Teacher TeacherOf(string id) => school.Teachers.Find(t => t.Id == id);

        SchoolClass ClassOf(Student s) => school.Classes.Find(k => k.Id == s.ClassId);

        static object Profile(Teacher t) => new { name = t.Name, fathername = t.FatherName, address = t.Address, contactNumber = t.Contact, email = t.Email, mobile = t.Mobile };

        IEnumerable<object> News() => school.News.Select(n => new { newsDate = n.Date, title = n.Title, newsbody = n.Body });

        IEnumerable<string> Events() => school.Events.Select(e => e.Date + " " + e.Title + ": " + e.Description);

        IEnumerable<string> Greetings(Person user) => school.Greetings.Where(g => g.To == "all" || g.To == user.Id).Select(g => g.Text);
    }
}
