/*
 * Three settable strings for a user id, email and role, with no checks on any of them.
 */
namespace Teacher_Module.Info
{
    class UserLoginInfo
    {
        public string userid { get; set; }
        public string email { get; set; }
        public string role { get; set; }
    }
}
