/*
 * Login reply: success flag, user records and a message; activities read userid, email and role
 * from the first record.
 */
using System.Collections.Generic;
using Teacher_Module.Info;

namespace Teacher_Module.JsonServ
{
    class UserLogin
    {
        public string success { get; set; }
        public List<UserLoginInfo> info { get; set; }
        public string msg { get; set; }
    }
}
