/*
 * Vehicle location reply that StVehicleList serializes and forwards to BusTracking whatever its
 * success value.
 */
using System.Collections.Generic;
using Teacher_Module.Info.student;

namespace Teacher_Module.JsonServ.student
{
    public class VehicleCurrentLoc
    {
        public int success { get; set; }
        public List<Info.student.VehicleCurrentLoc> info { get; set; }
        public string msg { get; set; }
    }
}
