/*
 * Holds one vehicle entry as strings: its id, name and registration number.
 */
using Newtonsoft.Json;

namespace Teacher_Module.Info.student
{
    public class VehicleList
    {
        public string vehicleId { get; set; }
        public string name { get; set; }
        public string regNumber { get; set; }
    }
}
