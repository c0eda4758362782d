/*
 * Holds the string keys and default thresholds for PCI distress severities: PciSeverities covers
 * depth, height and diameter measures in three levels each, and PciCrackSeverities covers three
 * crack types with a single value each. Level keys are built by appending a suffix to a base key,
 * and each default table is a new dictionary keyed that way.
 */
using System.Collections.Generic;
using System;
using Brimeto.Vce.Util.VceMath;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    public class PciSeverities
    {
        /// <summary>
        /// Base keys; the level helpers below append a suffix to them.
        /// </summary>
        public static string DepressionDepthKey { get { return "DepressionDeptheMasks"; } }
        public static string RuttingDepthKey { get { return "RuttingDepthMasks"; } }
        public static string PotholeDepthKey { get { return "PotholeDepthMasks"; } }
        public static string PotholeDiameterKey { get { return "PotholeDiameterMasks"; } }
        public static string CorrugationDepthKey { get { return "CorrugationDepthMasks"; } }
        public static string BumpHeightKey { get { return "BumpHeightMasks"; } }

        /// <summary>
        /// For example, GetSeverityLowKey(RuttingDepthKey) gives "RuttingDepthMasks_Low".
        /// </summary>
        public static string GetSeverityLowKey(string key) => key + "_Low";
        public static string GetSeverityMediumKey(string key) => key + "_Medium";
        public static string GetSeverityHighKey(string key) => key + "_High";

        //In feet
        public static double MaxPotholeDiameter { get { return 1.5; } }


        /// <summary>
        /// A new dictionary is built on each read, so a caller that edits the returned values does
        /// not change what other callers get.
        /// </summary>
        public static Dictionary<string, double> DefaultSeverityValues { get {
              // Depth values are inches divided by 12; for example 1.0 / 2.0 / 12.0 is half an
              // inch, about 0.0417 ft. Pothole diameter levels are fractions of
              // MaxPotholeDiameter: 1.5 / 3 = 0.5 ft for low, 1.0 ft for medium and 1.5 ft for
              // high.
              return new Dictionary<string, double>()
                {
                //Convert all inches to feet
                { GetSeverityLowKey(DepressionDepthKey), 1.0 / 2.0 / 12.0 },
                { GetSeverityMediumKey(DepressionDepthKey), 2.0 / 12.0 },
                { GetSeverityHighKey(DepressionDepthKey), 4.0 / 2.0 / 12.0 },

                { GetSeverityLowKey(RuttingDepthKey), 1.0 / 4.0 / 12.0 },
                { GetSeverityMediumKey(RuttingDepthKey), 1.0 / 2.0 / 12.0 },
                { GetSeverityHighKey(RuttingDepthKey), 2.0 / 12.0 },

                { GetSeverityLowKey(PotholeDepthKey), 1.0 / 2.0 / 12.0 },
                { GetSeverityMediumKey(PotholeDepthKey), 2.0 / 12.0 },
                { GetSeverityHighKey(PotholeDepthKey), 4.0 / 2.0 / 12.0 },

                { GetSeverityLowKey(PotholeDiameterKey), (MaxPotholeDiameter) / 3.0 },
                { GetSeverityMediumKey(PotholeDiameterKey), 2 * (MaxPotholeDiameter / 3.0) },
                { GetSeverityHighKey(PotholeDiameterKey), MaxPotholeDiameter },

                { GetSeverityLowKey(CorrugationDepthKey), 1.0 / 2.0 / 12.0 },
                { GetSeverityMediumKey(CorrugationDepthKey), 2.0 / 12.0 },
                { GetSeverityHighKey(CorrugationDepthKey), 4.0 / 2.0 / 12.0 },

                { GetSeverityLowKey(BumpHeightKey), 1.0 / 2.0 / 12.0 },
                { GetSeverityMediumKey(BumpHeightKey), 2.0 / 12.0 },
                { GetSeverityHighKey(BumpHeightKey), 4.0 / 2.0 / 12.0 },
            };
        }}

    }

    /// <summary>
    /// These keys have no low, medium or high suffix; each crack type has one default value.
    /// </summary>
    public class PciCrackSeverities
    {
        public static string AlligatorCrackingKey { get { return "AlligatorCrackingMasks"; } }
        public static string TransvLongCrackingKey { get { return "TransvLongCrackingMasks"; } }
        public static string OtherCrackingKey { get { return "OtherCrackingMasks"; } }

        public static Dictionary<string, double> DefaultSeverityValues
        {
            get
            {
                // A new dictionary is built on each read, and each of the three crack keys
                // defaults to 100.
                return new Dictionary<string, double>()
                {
                    { AlligatorCrackingKey, 100 },
                    { TransvLongCrackingKey, 100 },
                    { OtherCrackingKey, 100 }
                };
            }
        }
    }
}
