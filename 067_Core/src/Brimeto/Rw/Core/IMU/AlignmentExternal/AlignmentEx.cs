using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.IMU.AlignmentExternal
{
    /// <summary>
    /// The result of aligning the IMU at rest: its attitude, the earth rotation rate it sensed, the
    /// gyro bias, and whether the alignment was made from one side only.
    /// </summary>
    public sealed class AlignmentEx
    {
        public AlignmentEx(PseudoQuaternion rotation, Vector3D earthRate, bool earthRatePlausible, Vector3D bias, bool oneSided)
        {
            Rotation = rotation;
            EarthRate = earthRate;
            EarthRatePlausible = earthRatePlausible;
            Bias = bias;
            OneSided = oneSided;
        }

        public PseudoQuaternion Rotation { get; }

        public Vector3D EarthRate { get; }

        public bool EarthRatePlausible { get; }

        public Vector3D Bias { get; }

        public bool OneSided { get; }
    }
}
