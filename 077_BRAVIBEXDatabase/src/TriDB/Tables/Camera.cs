/*
 * Row type for a camera, keyed by Camera_GUID; its properties match, column for column, the Camera
 * table that ImportCameraXml creates when the table is missing.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class Camera :  DBTableObjectNoId
    {
        [Key]
        public string Camera_GUID { get; set; }
        public string SerialNumber { get; set; }
        public string Model { get; set; }
        public double Focale { get; set; }
        public double CCDWidth { get; set; }
        public double CCDHeight { get; set; }
        public double K1 { get; set; }
        public double K2 { get; set; }
        public double K3 { get; set; }
        public double P1 { get; set; }
        public double P2 { get; set; }
        public double P3 { get; set; }
        public double Xpp { get; set; }
        public double Ypp { get; set; }
        public double Psx { get; set; }
        public double Psy { get; set; }
        public double Alpha { get; set; }
        public string Brand { get; set; }
        public string SWSN { get; set; }
        public string Lens { get; set; }
        public string Description { get; set; }
        public double? A1 { get; set; }
        public double? A2 { get; set; }
        public bool Demo { get; set; }
        /// <summary>
        /// ImportCameraXml replaces a stored camera only when the imported CalibrationDate is later
        /// than the stored one; equal dates keep the stored row.
        /// </summary>
        public DateTime CalibrationDate { get; set; }
        public int ClientId { get; set; }
    }
}
