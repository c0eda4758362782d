/*
 * Turns gyro readings into an orientation and writes it into each IMU message. The constructor
 * copies the alignment's earth rate, bias and rotation. It also precomputes the earth rate mapped
 * through the inverse rotation. WriteMessage uses that precomputed value, corrects the gyro
 * reading, and outputs roll, pitch, heading and the earth-rate fields. It then recomputes the
 * mapped earth rate from the current rotation for the next message.
 */
using Brimeto.Rw.Core.IMU.Models;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.IMU.AlignmentExternal
{
    public class ImuIntegrator2
    {
        private readonly PseudoQuaternion _rotation;
        public PseudoQuaternion Rotation => _rotation;
        
        private Vector3D _angVeloErrorForRotation;
        private readonly Vector3D _earthRate;
        private readonly bool _earthRatePlausible;
        private readonly Vector3D _biasWithEarthRemoved;
        private readonly Vector3D _biasWithNavRemoved;
        public ImuIntegrator2(AlignmentEx alignment)
        {
            _earthRate = alignment.EarthRate;
            _earthRatePlausible = alignment.EarthRatePlausible;
            _biasWithEarthRemoved = alignment.EarthRate + alignment.Bias;
            // For a one-sided alignment, no bias is subtracted from the gyro readings.
            _biasWithNavRemoved = alignment.OneSided ? Vector3D.Zero : alignment.Bias;
            
            _rotation = new PseudoQuaternion(alignment.Rotation.GetRotationMatrix());
            
            // For a rotation matrix, the transpose is its inverse.
            var invRotationMatrix = Rotation.GetRotationMatrix().Transpose();
            _angVeloErrorForRotation = invRotationMatrix * _earthRate;
        }

       

        public bool EarthRatePlausible => _earthRatePlausible;
        public void WriteMessage(ImuDataMessage message)
        {
            // Both corrections are rates multiplied by GyroIntegralTime before being subtracted
            // from the raw gyro vector.
            var angularVelocity = new Vector3D(message.GyroX, message.GyroY, message.GyroZ) 
                                  - _angVeloErrorForRotation * message.GyroIntegralTime - _biasWithNavRemoved * message.GyroIntegralTime;
            var antiSingTemp = Rotation;
            antiSingTemp.AddDifferentialRotation(angularVelocity);
            var angles = Rotation.TaitBryanAngles();

            message.Roll = -angles.Roll;
            message.Pitch = -angles.Pitch;
            double heading = angles.Yaw;
            // Heading is pi minus yaw, wrapped to be non-negative; for example, a yaw of 4 gives
            // -0.858, which becomes 5.425 after adding 2 pi.
            if ((heading = System.Math.PI - heading) < 0)
            {
                heading += 2 * System.Math.PI;
            }
            message.Yaw = heading;


            // These fields receive the earth rate plus the bias, not the earth rate alone.
            message.EarthRateE = _biasWithEarthRemoved.X;
            message.EarthRateN = _biasWithEarthRemoved.Y;
            message.EarthRateD = _biasWithEarthRemoved.Z;
            var invRotationMatrix = Rotation.GetRotationMatrix().Transpose();
            _angVeloErrorForRotation = invRotationMatrix * _earthRate;
        }
    }
}
