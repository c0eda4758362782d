// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientationExtensions of the host application's SDK:
// the camera sides there are, and a side's name as shown (the stand-in shows the first name the enum gives the side).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public static class ObliqueCameraOrientationExtensions
    {
        public static IEnumerable<ObliqueCameraOrientation> Values
            => Enum.GetValues(typeof(ObliqueCameraOrientation)).Cast<ObliqueCameraOrientation>().Distinct();

        public static string ToStringLocalized(this ObliqueCameraOrientation orientation)
            => typeof(ObliqueCameraOrientation).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(f => Equals(f.GetValue(null), orientation)).Select(f => f.Name).FirstOrDefault() ?? orientation.ToString();
    }
}
