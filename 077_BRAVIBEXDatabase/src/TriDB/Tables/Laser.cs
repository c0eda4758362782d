/*
 * Row type for a laser, keyed by Laser_GUID, that matches the table ImportLaserXml creates;
 * CreationDate decides whether an imported row replaces a stored one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class Laser : DBTableObjectNoId
    {
       [Key]
       public string Laser_GUID { get; set; }
       public string Brand { get; set; }
       public string Model { get; set; }
       public int CompType { get; set; }
       public string Description { get; set; }
       public double MirrorRefAngle { get; set; }
       public double MirrorRotationDir { get; set; }
       public float ScannerRefAngle { get; set; }
       public double ScannerRotationDir { get; set; }
       public double ScanAngleOrderAsc { get; set; }
       public DateTime CreationDate { get; set; }
    }
}
