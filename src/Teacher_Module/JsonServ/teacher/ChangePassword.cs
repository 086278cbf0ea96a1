/*
 * Teacher password-change reply whose success flag is a string rather than an int.
 */
namespace Teacher_Module.JsonServ.teacher
{
    class ChangePassword
    {
        public string success { get; set; }
        public string msg { get; set; }
    }
}
