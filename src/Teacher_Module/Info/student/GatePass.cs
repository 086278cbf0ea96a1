/*
 * Holds one gate pass: a 64-bit id, an otp string and its generation date.
 */
using Newtonsoft.Json;
using System;

namespace Teacher_Module.Info.student
{
    public class GatePass
    {
        public Int64 id { get; set; }
        public string otp { get; set; }
        public string date_generation { get; set; }
    }
}
