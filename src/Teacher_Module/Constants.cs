/*
 * Holds the server base address and the endpoint names for the login, teacher and student calls as
 * public string fields. The base address comes from the SCHOOL_SERVER_URL environment variable,
 * falls back to a local address, and always ends in exactly one slash. No endpoint name starts
 * with a slash, so url followed by a name has a single separator. These are instance fields, not
 * constants, so a caller needs a Constants object to read them and can reassign them.
 */
using System;

namespace Teacher_Module
{
    class Constants
    {
        public string url = (Environment.GetEnvironmentVariable("SCHOOL_SERVER_URL") ?? "http://localhost:5080/").TrimEnd('/') + "/";

        //Login
        public string login = "login";

        //Teacher Module
        public string viewProfile = "viewProfile";
        public string teacherUpdateProfile = "teacherUpdateProfile";
        public string teacherChangePassword = "teacherChangePassword";
        public string classListTeacher = "classListTeacher";
        public string teacherSubHomework = "teacherSubHomework";
        public string teacherSubSchoolwork = "teacherSubSchoolwork";
        public string classStudentList = "classStudentList";
        public string teacherSubAttend = "teacherSubAttend";
        public string viewAttendance = "viewAttendance";
        public string teacherGetNews = "teacherGetNews";
        public string teacherLeaveRq = "teacherLeaveRq";
        public string teacherAcceptLeave = "teacherAcceptLeave";
        public string teacherRejectLeave = "teacherRejectLeave";
        public string teacherMsg = "teacherMsg";
        public string teacherSubMsgReply = "teacherSubMsgReply";
        public string teacherEvent = "teacherEvent?uid=";
        public string teacherGreetings = "teacherGreetings?uid=";

        //Student Module
        public string stProfileDownload = "stProfileDownload";
        public string stSchoolProfile = "stSchoolProfile";
        public string stteaherProfileList = "stteaherProfileList";
        public string stTeacherProfile = "stTeacherProfile";
        public string stProfile = "stProfile";
        public string stEditProfile = "stEditProfile";
        public string stChangePass = "stChangePass";
        public string stGatePass = "stGatePass";
        public string stVehicleList = "stVehicleList";
        public string stVehicleCurrentLoc = "stVehicleCurrentLoc";
        public string stExamList = "stExamList";
        public string stReportCard = "stReportCard";
        public string stFeeDetails = "stFeeDetails";
        public string stLeaveRequest = "stLeaveRequest";
        public string stLeaveSubmit = "stLeaveSubmit";
        public string stGetNews = "stGetNews";
        public string stHomeWork = "stHomeWork";
        public string stClassWork = "stClassWork";
        public string stAttendance = "stAttendance";
        public string stChatReply = "stChatReply";
        public string stSubChatMsg = "stSubChatMsg";
        /// <summary>
        /// Like teacherEvent, this ends in ?uid=, so the value must be appended with no separator.
        /// </summary>
        public string stWebEvent = "stWebEvent?uid=";
        public string stWebGreetings = "stWebGreetings?uid=";
    }
}
