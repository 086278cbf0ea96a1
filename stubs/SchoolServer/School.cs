// Stand-in for the school's web service: its data, loaded from school.json into memory at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace SchoolServer
{
    public class School
    {
        public SchoolInfo SchoolInfo { get; set; }
        public List<Teacher> Teachers { get; set; }
        public List<SchoolClass> Classes { get; set; }
        public List<Student> Students { get; set; }
        public List<NewsItem> News { get; set; }
        public List<Work> Homework { get; set; }
        public List<Work> Classwork { get; set; }
        public List<Mark> Attendance { get; set; }
        public List<Leave> Leaves { get; set; }
        public List<Message> Messages { get; set; }
        public List<Vehicle> Vehicles { get; set; }
        public List<Exam> Exams { get; set; }
        public List<Score> Marks { get; set; }
        public List<Fee> Fees { get; set; }
        public List<GatePass> GatePasses { get; set; }
        public List<NewsItem> Events { get; set; }
        public List<Greeting> Greetings { get; set; }

        // Attendance in the file names days of the current month.
        public static School Load(string file)
        {
            var school = JsonSerializer.Deserialize<School>(File.ReadAllText(file), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            var today = DateTime.Today;
            foreach (var mark in school.Attendance)
            {
                mark.Date = new DateTime(today.Year, today.Month, Math.Min(mark.Day, DateTime.DaysInMonth(today.Year, today.Month)));
            }
            return school;
        }
    }

    public class SchoolInfo
    {
        public string name { get; set; }
        public string address { get; set; }
        public string landmark { get; set; }
        public string school_contact { get; set; }
        public string emer_contact { get; set; }
        public string email { get; set; }
        public string school_pic { get; set; }
        public string logo { get; set; }
        public string description { get; set; }
    }

    public class Person
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FatherName { get; set; }
        public string Address { get; set; }
        public string Contact { get; set; }
        public string Mobile { get; set; }
    }

    public class Teacher : Person
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Name => (FirstName + " " + LastName).Trim();
    }

    public class Student : Person
    {
        public string ClassId { get; set; }
        public string Name { get; set; }
        public string Dob { get; set; }
        public string MotherName { get; set; }
        public string RollNo { get; set; }
        public string AdmissionNo { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PinCode { get; set; }
        public string AdharNumber { get; set; }
        public string Picture { get; set; }
    }

    public class SchoolClass
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Section { get; set; }
        public string Year { get; set; }
        public string ClassTeacher { get; set; }
        public List<Subject> Subjects { get; set; }
    }

    public class Subject
    {
        public string Teacher { get; set; }
        public string Name { get; set; }
    }

    public class NewsItem
    {
        public string Date { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public string Description { get; set; }
    }

    public class Work
    {
        public string ClassId { get; set; }
        public string Date { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string PostedBy { get; set; }
    }

    public class Mark
    {
        public string StudentId { get; set; }
        public int Day { get; set; }
        public int Status { get; set; }
        public DateTime Date { get; set; }
    }

    public class Leave
    {
        public string Id { get; set; }
        public string StudentId { get; set; }
        public string Date { get; set; }
        public string LeaveDate { get; set; }
        public string Request { get; set; }
        public string Status { get; set; }
        public string Comment { get; set; }
    }

    public class Message
    {
        public string Id { get; set; }
        public string StudentId { get; set; }
        public string TeacherId { get; set; }
        public string Date { get; set; }
        public string Msg { get; set; }
        public string Reply { get; set; }
        public string RepliedBy { get; set; }
    }

    public class Vehicle
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string RegNumber { get; set; }
        public List<double[]> Route { get; set; }
    }

    public class Exam
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Date { get; set; }
    }

    public class Score
    {
        public long ExamId { get; set; }
        public string StudentId { get; set; }
        public string Subject { get; set; }
        public string Max { get; set; }
        public string Obtained { get; set; }
        public string Comment { get; set; }
    }

    public class Fee
    {
        public string StudentId { get; set; }
        public string Date { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int Amount { get; set; }
        public int Paid { get; set; }
    }

    public class GatePass
    {
        public long Id { get; set; }
        public string StudentId { get; set; }
        public string Otp { get; set; }
        public string Date { get; set; }
    }

    public class Greeting
    {
        public string To { get; set; }
        public string Text { get; set; }
    }
}
