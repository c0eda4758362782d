/*
 * Names the keys of project information entries as string constants and tags the project
 * information ones with a Description attribute carrying PROJECTINFORMATIONKEY.
 * ListOfProjectInformation finds the tagged constants by reflection, so adding a public constant
 * with that attribute is enough to have it listed. PROJECTINFORMATIONKEY and TimeOffsetSuffix
 * carry no attribute and so are never listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BRAVIBEX.Database.MxDB.Tables.Fields
{
    public static class ProjectInformationKeys
    {
        public const string PROJECTINFORMATIONKEY = "ProjectInformationKey";
        public const string TimeOffsetSuffix = ".TimeOffset";

        [Description(PROJECTINFORMATIONKEY)]
        public const string MissionName = "MissionName";
        [Description(PROJECTINFORMATIONKEY)]
        public const string MissionStartPC = "MissionStartPC";
        [Description(PROJECTINFORMATIONKEY)]
        public const string MissionStartUTC = "MissionStartUTC";

        [Description(PROJECTINFORMATIONKEY)]
        public const string POSRawDataPath = "POS.RawDataPath";
        [Description(PROJECTINFORMATIONKEY)]
        public const string POSTimeTag = "POS.TimeTag1";
        [Description(PROJECTINFORMATIONKEY)]
        public const string POSTimeTag2 = "POS.TimeTag2";
        [Description(PROJECTINFORMATIONKEY)]
        public const string POSDistanceType = "POS.DistanceType";

        [Description(PROJECTINFORMATIONKEY)]
        public const string PCToGPSTimeGap = "PCToGPSTimeGap";
        [Description(PROJECTINFORMATIONKEY)]
        public const string POSLeapSeconds = "POS.LeapSeconds";

        [Description(PROJECTINFORMATIONKEY)]
        public const string MissionStopPC = "MissionStopPC";
        [Description(PROJECTINFORMATIONKEY)]
        public const string MissionStopUTC = "MissionStopUTC";


        /// <summary>
        /// Uses yield, so the reflection runs again on each enumeration; values come in the order
        /// GetFields returns them, which .NET does not guarantee.
        /// </summary>
        public static IEnumerable<String> ListOfProjectInformation
        {
            get
            {
                foreach (FieldInfo fi in typeof(ProjectInformationKeys).GetFields(
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy))
                {
                    // The comparison ignores case, so a Description of projectinformationkey would
                    // also match; fields without the attribute are skipped.
                    if (fi.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() is DescriptionAttribute attribute
           && attribute.Description.ToUpper() == PROJECTINFORMATIONKEY.ToUpper())
                    {
                        yield return (string)fi.GetValue(null);
                    }
                }
            }
        }
    }
}
