// Stand-in for the host SDK's calibration helper (CalibrationHelper): the boresight angles of a device's refinement, read in
// the device's installation frame, and their display in the project's units.
using System;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public static class CalibrationHelper
    {
        /// <summary>The pitch, roll and yaw (radians) of the refinement's rotation seen from the installation's axes:
        /// B = I⁻¹·R·I, then yaw about Z, pitch about Y, roll about X (B = Rz·Ry·Rx).</summary>
        public static void MxdbToTridbPlanarBoresight(Matrix4D installation, Matrix4D refinement, ref double pitch, ref double roll, ref double yaw)
        {
            var b = Matrix4D.Inverse(installation) * refinement * installation;
            pitch = Math.Asin(Math.Max(-1.0, Math.Min(1.0, -b[2, 0])));
            roll = Math.Atan2(b[2, 1], b[2, 2]);
            yaw = Math.Atan2(b[1, 0], b[0, 0]);
        }

        /// <summary>An angle (radians) as the project shows angles.</summary>
        public static string FormatAngularValue(double radians, Project project) => project.Units.Angular.Format(radians);

        /// <summary>The heading, pitch and roll (radians) of the refinement seen from the installation's axes (as MxdbToTridbPlanarBoresight).</summary>
        public static void LaserCalibrationToTridbRotation(Matrix4D installation, Matrix4D refinement, ref double heading, ref double pitch, ref double roll)
            => MxdbToTridbPlanarBoresight(installation, refinement, ref pitch, ref roll, ref heading);

        /// <summary>A length (meters) as the project shows lengths.</summary>
        public static string FormatLinearValue(double meters, Project project) => project.Units.Linear.Format(meters);
    }
}
