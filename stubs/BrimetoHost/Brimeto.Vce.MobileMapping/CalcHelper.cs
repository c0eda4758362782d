// Stand-in for Brimeto.Vce.MobileMapping.CalcHelper of the host application's SDK: the angle and calibration sums of a
// panoramic camera rig. Angles are the stand-in's BiVector3D (rotations about X, Y and Z, radians): roll about X, pitch about
// Y, heading about Z, the rotation being Rz(heading)·Ry(pitch)·Rx(roll). The stand-in keeps one angle convention for a camera
// device with respect to its station, so switching between the two conventions the host knows gives the angles back. Each
// lens's exterior calibration within the rig is data the host reads with the rig; the stand-in holds it in memory
// (LadybugLensCalibrations, by lens index: the lens's rotation and offset in the rig's axes) and knows no rig of its own: a
// lens it holds nothing for is refused.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.MobileMapping
{
    public static class CalcHelper
    {
        /// <summary>Heading, pitch and roll (radians).</summary>
        public struct Euler
        {
            public double H;
            public double P;
            public double R;
        }

        /// <summary>The exterior calibration of each lens in the rig's axes, by lens index (none until a rig is read).</summary>
        public static Dictionary<int, (BiVector3D Rotation, Vector3D Offset)> LadybugLensCalibrations { get; } = new Dictionary<int, (BiVector3D Rotation, Vector3D Offset)>();

        public static BiVector3D EulerToBiVector3D(double heading, double pitch, double roll) => new BiVector3D(roll, pitch, heading);

        public static void BiVector3DToEuler(BiVector3D angles, out double heading, out double pitch, out double roll)
        {
            heading = angles.Z;
            pitch = angles.Y;
            roll = angles.X;
        }

        public static Euler CameraDeviceWrtStation_SwitchTridentAndCYRAREXAngles(Euler angles) => angles;

        /// <summary>The rig's calibration from that of its lens: R = Rv·L⁻¹, t = tv − R·l.</summary>
        public static void VirtualToLadybugExternalCalib(int cameraIndex, BiVector3D virtualAngles, Vector3D virtualOffset, out BiVector3D rigAngles, out Vector3D rigOffset)
        {
            var lens = Lens(cameraIndex);
            var rotation = Rotation(virtualAngles) * Matrix4D.Inverse(Rotation(lens.Rotation));
            rigAngles = Angles(rotation);
            var turned = Turn(rotation, lens.Offset);
            rigOffset = new Vector3D(virtualOffset.X - turned.X, virtualOffset.Y - turned.Y, virtualOffset.Z - turned.Z);
        }

        /// <summary>A lens's calibration from the rig's: Rv = R·L, tv = t + R·l.</summary>
        public static void LadybugToVirtualExternalCalib(int cameraIndex, BiVector3D rigAngles, Vector3D rigOffset, out BiVector3D virtualAngles, out Vector3D virtualOffset)
        {
            var lens = Lens(cameraIndex);
            var rotation = Rotation(rigAngles);
            virtualAngles = Angles(rotation * Rotation(lens.Rotation));
            var turned = Turn(rotation, lens.Offset);
            virtualOffset = new Vector3D(rigOffset.X + turned.X, rigOffset.Y + turned.Y, rigOffset.Z + turned.Z);
        }

        private static (BiVector3D Rotation, Vector3D Offset) Lens(int cameraIndex)
        {
            if (!LadybugLensCalibrations.TryGetValue(cameraIndex, out var lens))
                throw new InvalidOperationException("The panoramic rig's calibration of lens " + cameraIndex + " is not loaded.");
            return lens;
        }

        private static Matrix4D Rotation(BiVector3D angles)
        {
            double cr = Math.Cos(angles.X), sr = Math.Sin(angles.X);
            double cp = Math.Cos(angles.Y), sp = Math.Sin(angles.Y);
            double cy = Math.Cos(angles.Z), sy = Math.Sin(angles.Z);
            var m = new Matrix4D();
            m[0, 0] = cy * cp; m[0, 1] = cy * sp * sr - sy * cr; m[0, 2] = cy * sp * cr + sy * sr;
            m[1, 0] = sy * cp; m[1, 1] = sy * sp * sr + cy * cr; m[1, 2] = sy * sp * cr - cy * sr;
            m[2, 0] = -sp; m[2, 1] = cp * sr; m[2, 2] = cp * cr;
            return m;
        }

        private static Vector3D Turn(Matrix4D m, Vector3D v)
            => new Vector3D(m[0, 0] * v.X + m[0, 1] * v.Y + m[0, 2] * v.Z, m[1, 0] * v.X + m[1, 1] * v.Y + m[1, 2] * v.Z, m[2, 0] * v.X + m[2, 1] * v.Y + m[2, 2] * v.Z);

        private static BiVector3D Angles(Matrix4D m)
            => new BiVector3D(Math.Atan2(m[2, 1], m[2, 2]), Math.Asin(Math.Max(-1.0, Math.Min(1.0, -m[2, 0]))), Math.Atan2(m[1, 0], m[0, 0]));
    }
}
