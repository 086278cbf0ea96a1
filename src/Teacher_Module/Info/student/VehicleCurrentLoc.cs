/*
 * Holds a vehicle position as two doubles, lat and longt.
 */
using Newtonsoft.Json;
using System;

namespace Teacher_Module.Info.student
{
    public class VehicleCurrentLoc
    {
        public Double lat { get; set; }
        public Double longt { get; set; }
    }
}
