/*
 * Names the keys of system information entries as string constants, grouped by dotted prefixes
 * such as System, Software, License, Core, Camera_N and MXDB. ListOfSystemInformation is written
 * out by hand, so a new constant is not included until it is also added to that list.
 */
using System.Collections.Generic;

namespace BRAVIBEX.Database.MxDB.Tables.Fields
{
    public static class SystemInformationKeys
    {
        public const string SystemProductName = "System.ProductName";
        public const string SystemSerialNumber = "System.SerialNumber";
        public const string SystemManufacturer = "System.Manufacturer";
        public const string SystemHardwareVersion = "System.Hardware.Version";
        public const string SystemAssetTag = "System.AssetTag";
        public const string SoftwareVersion = "Software.Version";
        public const string SoftwareName = "Software.Name";
        public const string Pos1Version = "POS_1.Version";
        public const string LicenseSystemLicenseExpireDate = "License.SystemLicenseExpireDate";
        public const string LicenseMaintenanceExpirationDate = "License.MaintenanceExpirationDate";
        public const string CoreVersion = "Core.Version";
        public const string Camera4Version = "Camera_4.Version";
        public const string Camera3Version = "Camera_3.Version";
        public const string Camera2Version = "Camera_2.Version";
        public const string Camera1Version = "Camera_1.Version";

        public const string MXDB_Version = "MXDB.Version";


        public static List<string> ListOfSystemInformation
        {
            get {
                // Each get builds a new list, so a caller can change it without affecting others;
                // all sixteen constants appear, with MXDB_Version placed after SoftwareName.
                return new List<string>
                {
                    SystemProductName, SystemSerialNumber, SystemManufacturer,
                     SystemHardwareVersion, SystemAssetTag,
                     SoftwareVersion, SoftwareName,MXDB_Version, Pos1Version, LicenseSystemLicenseExpireDate,
                     LicenseMaintenanceExpirationDate, CoreVersion, Camera4Version,
                     Camera3Version, Camera2Version,  Camera1Version
                };
            }
        }
    }
}
