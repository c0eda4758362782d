/*
 * Plain data classes with no behavior: a root holds one system, the system lists its sensors, and
 * each sensor lists its calibrations.
 */
using System;
using System.Collections.Generic;

namespace BRAVIBEX.Database.MxDBModelImplementation.SystemInfo
{
    public class Calibration
    {
        public string Description { get; set; }
        public DateTime TimeStamp { get; set; }
        public string InstallationMatrix { get; set; }
        public string RefinementMatrix { get; set; }
    }
    public class Sensor
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public string SOCS2REF { get; set; }
        public List<Calibration> Calibrations { get; set; }
    }
    /// <summary>
    /// Inside this namespace the simple name System refers to this class, which is why the property
    /// below has type System. Any reference to the System namespace here must use global::.
    /// </summary>
    public class System
    {
        public string Version { get; set; }
        public string Model { get; set; }
        public string Serial { get; set; }
        public List<Sensor> Sensors { get; set; }
    }
    public class SystemCalibrationInfo
    {
        public System System { get; set; }
    }
}
