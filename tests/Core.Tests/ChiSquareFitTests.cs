using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Devices.IMU.Synchronization;
using Brimeto.Rw.Core.VectorMath;
using Xunit;

namespace Core.Tests
{
    public class ChiSquareFitTests
    {
        [Fact]
        public void StraightRunIsTurnedAndMovedOntoTheSurveyedPoints()
        {
            // The IMU ran 10 m along +Y from the origin; the surveyed rail edge runs 10 m along +X
            // from (100, 200, 0): a quarter turn clockwise and a shift. The fit stops when the squared
            // error changes by 1e-6 or less, so it is checked to 1e-5.
            var imu = Enumerable.Range(0, 11)
                .Select(t => new TrolleyIMUDataPoint(t, t, t, 1.435, Vector3D.XAxis, Vector3D.YAxis, Vector3D.ZAxis, new Point3D(0, t, 0)))
                .ToList();
            var references = new List<DistantReferencePoint>
            {
                new DistantReferencePoint("A", imu[0], 0, 0, 0, new Point3D(100, 200, 0)),
                new DistantReferencePoint("B", imu[5], 0, 0, 0, new Point3D(105, 200, 0)),
                new DistantReferencePoint("C", imu[10], 0, 0, 0, new Point3D(110, 200, 0)),
            };

            var fit = new ChiSquareFit(references, imu);
            fit.DoNormalFit();

            Assert.Equal(1.0, fit.Scale, 5);
            Assert.Equal(100.0, fit.Offset.X, 5);
            Assert.Equal(200.0, fit.Offset.Y, 5);
            Assert.Equal(0.0, fit.Offset.Z, 5);
            var turned = fit.Rotation * Vector3D.YAxis;
            Assert.Equal(1.0, turned.X, 5);
            Assert.Equal(0.0, turned.Y, 5);
            Assert.Equal(0.0, fit.GetResidual(references[2]).Length(), 5);
        }
    }
}
