/*
 * Row type for an installation parameter set, keyed by IP_GUID, which points to other rows through
 * the Parent_GUID, Device_GUID and Sensor_GUID strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class InstallParams : DBTableObjectNoId
    {
        /// <summary>
        /// ImportInstallParamsXml finds stored rows by this GUID and compares every column by
        /// position, so a difference in any of the values below counts as an update.
        /// </summary>
        [Key]
        public string IP_GUID { get; set; }
        public int IP_ID { get; set; }
        public string UserRefName { get; set; }
        public string UserDesc { get; set; }
        public int Version { get; set; }
        public DateTime CreationDate { get; set; }
        public double ORI2SUP_DX { get; set; }
        public double ORI2SUP_DY { get; set; }
        public double ORI2SUP_DZ { get; set; }
        public double SUP2SENS_DX { get; set; }
        public double SUP2SENS_DY { get; set; }
        public double SUP2SENS_DZ { get; set; }
        public double Heading { get; set; }
        public double Roll { get; set; }
        public double Pitch { get; set; }
        public double OriginHeight { get; set; }
        public int GPSLag { get; set; }
        public int InstallModel { get; set; }
        public int IMURollContent { get; set; }
        public int IMUPitchContent { get; set; }
        public int SensorRotation { get; set; }
        public string ModifType { get; set; }
        public int History { get; set; }
        public string Parent_GUID { get; set; }
        public string Device_GUID { get; set; }
        public string Sensor_GUID { get; set; }
    }
}
