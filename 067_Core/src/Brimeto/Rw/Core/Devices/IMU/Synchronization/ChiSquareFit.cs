/*
 * Fits IMU samples to surveyed reference points by estimating a rotation, a scale, an offset and,
 * optionally, a drift rotation that grows linearly with time. GetChiSquare does the work. On fresh
 * copies of the IMU samples it pairs each reference point with a sample by time stamp and, if
 * asked, removes drift given as a three-component vector. It then repeats
 * ComputeLinearNPointCorrections and ApplyCorrection until the summed squared residual settles.
 * DoChiSquareFit lets the simplex minimizer search the drift vector, and DoNormalFit evaluates
 * once with zero drift. GetResidual, GetLineStatistics and CorrectDrift read whatever state the
 * most recent evaluation left.
 */
namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using Brimeto.Rw.Core.Devices.IMU.Processing;
   using Brimeto.Rw.Core.Optimization.SimplexMinimizer;
   using Brimeto.Rw.Core.VectorMath;

   public class ChiSquareFit
   {
      /// <summary>
      /// Each entry pairs a reference point with its matched IMU sample, and ApplyCorrection moves
      /// those samples' frames and positions in place.
      /// </summary>
      private List<DistantReferencePoint> coordinates;

      private readonly List<DistantReferencePoint> referencePoints;

      private readonly List<TrolleyIMUDataPoint> imuData;

      /// <summary>
      /// Drift rate per time-stamp unit; driftDir holds the axis as components along each sample's
      /// right, forward and up vectors.
      /// </summary>
      private double drift;

      private Vector3D driftDir;

      private Matrix3D rotation;

      private double scale;

      private Vector3D offset;

      public List<DistantReferencePoint> Coordinates
      {
         get
         {
            return this.coordinates;
         }

         private set
         {
            this.coordinates = value;
         }
      }

      public ChiSquareFit(List<DistantReferencePoint> referencePoints, List<TrolleyIMUDataPoint> imuData)
      {
         this.referencePoints = referencePoints;
         this.imuData = imuData;
      }

      public Matrix3D Rotation
      {
         get
         {
            return this.rotation;
         }

         private set
         {
            this.rotation = value;
         }
      }

      public double Scale
      {
         get
         {
            return this.scale;
         }

         private set
         {
            this.scale = value;
         }
      }

      public Vector3D Offset
      {
         get
         {
            return this.offset;
         }

         private set
         {
            this.offset = value;
         }
      }

      /// <summary>
      /// The simplex searches the three drift components from zero, using the given initial step, a
      /// 1e-15 tolerance and at most 100000 evaluations. Each evaluation reruns the whole fit, so
      /// the public results are whatever the last GetChiSquare call left.
      /// </summary>
      public void DoChiSquareFit()
      {
         Simplex.Minimize(
            new Vector(new double[] { 0, 0, 0 }),
            4.84813681109536e-07,
            this.GetChiSquare,
            1e-15,
            100000);
      }

      /// <summary>
      /// Runs the pairing and the iterative rotation, scale and offset fit once, without a
      /// CorrectDrift step.
      /// </summary>
      public void DoNormalFit()
      {
         this.GetChiSquare(new Vector(new double[] { 0, 0, 0 }));
      }

      /// <summary>
      /// Each sample turns about the drift axis, taken in its own right/forward/up frame, by drift
      /// times the time since the first paired sample. For example, drift 0.002 and a sample 50
      /// units later give a 0.1 turn. Coordinates must already be filled, and every position is
      /// cleared through RotateCoordinates.
      /// </summary>
      public void CorrectDrift(List<TrolleyIMUDataPoint> data)
      {
         if (this.drift < 1e-10)
         {
            return;
         }

         double time0 = this.Coordinates[0].IMUData.TimeStamp;
         foreach (var imu in data)
         {
            var offset = imu.TimeStamp - time0;
            var axis = (this.driftDir.X * imu.Right) + (this.driftDir.Y * imu.Forward)
                       + (this.driftDir.Z * imu.Up);
            var matrix = Matrix3D.Rotate(axis, this.drift * offset);
            imu.RotateCoordinates(matrix);
         }
      }

      /// <summary>
      /// Rotates a clone's frame by Rotation and places it at Offset plus the scaled, rotated
      /// vector from the first reference point's inner edge to this point's edge, then returns its
      /// residual. This is meaningful only after a fit has set Rotation, Scale and Offset.
      /// </summary>
      public Vector3D GetResidual(DistantReferencePoint refPoint)
      {
         var refPointAtImuTime = refPoint.Clone();
         var fStartPos = this.referencePoints[0].GetIMULeftRailInnerEdge();
         var distRef = new Vector3D(fStartPos, refPoint.GetIMULeftRailInnerEdge());

         refPointAtImuTime.IMUData.RotateCoordinates(this.Rotation);
         refPointAtImuTime.IMUData.Position = (Point3D)this.Offset + this.Scale * this.Rotation * distRef;

         return refPointAtImuTime.ResidualError;
      }

      #region Private Methods

      private double GetChiSquare(Vector a)
      {
         // The copies are fresh on every call, so drift rotations and corrections from earlier
         // simplex evaluations never pile up on the stored samples.
         var imuData = this.GetIMUAlternatives().ToList();

         // pair each reference point with the first IMU data point at or after its time stamp
         this.Coordinates = new List<DistantReferencePoint>();
         using (IEnumerator<DistantReferencePoint> refEnumerator = this.referencePoints.GetEnumerator())
         {
            refEnumerator.MoveNext();
            foreach (var dataPoint in imuData)
            {
               var refPoint = refEnumerator.Current;
               if ((refPoint != null) && (dataPoint.TimeStamp >= refPoint.IMUData.TimeStamp))
               {
                  this.Coordinates.Add(
                     new DistantReferencePoint(
                        refPoint.Id,
                        dataPoint,
                        refPoint.LocalOffsetRight,
                        refPoint.LocalOffsetForward,
                        refPoint.LocalOffsetUp,
                        refPoint.ReferencePoint,
                        -refPoint.Inclination));

                  // After a match, this skips every reference point not later than the same
                  // sample, so only the first of several points before one sample is paired. For
                  // example, references at 1.0 and 1.5 with samples at 0.9 and 2.0 give one pair:
                  // 2.0 with 1.0. The null checks end pairing once the references run out.
                  while (refEnumerator.MoveNext())
                  {
                     refPoint = refEnumerator.Current;
                     if ((refPoint == null) || (dataPoint.TimeStamp < refPoint.IMUData.TimeStamp))
                     {
                        break;
                     }
                  }
               }
            }
         }

         // loop until convergence
         double change = double.MaxValue, oldError = double.MaxValue;
         // The transform restarts from identity, unit scale and zero offset because the loop below
         // accumulates its corrections into these properties.
         this.Rotation = Matrix3D.Identity;
         this.Scale = 1.0;
         this.Offset = new Vector3D(0.0, 0.0, 0.0);
         int counter = 0;

         // we check whether any drift was found
         var driftVector = a.ToVector3D();
         // A drift below 1e-10 counts as none. Otherwise the copies are derotated and passed to
         // LinearForwardTrajectory, since RotateCoordinates has left each of their positions
         // undefined.
         if (driftVector.Length() > 1e-10)
         {
            this.driftDir = driftVector.Normalize();
            this.drift = driftVector.Length();

            // we compensate for the drift
            this.CorrectDrift(imuData);

            // the directions are correct, but they need to be in
            // the correct order - reverse direction is possible
            IMUTrajectory.LinearForwardTrajectory(imuData);
         }

         double sumOfSquaredError = double.MaxValue;
         // The loop stops once the error changes by at most 1e-6, or after 50 passes. Because
         // change and oldError both start at double.MaxValue, at least two passes always run.
         while ((change > 1e-6) && (counter < 50))
         {
            // compute the orientation transform
            Matrix3D correction;
            double scaleCorrection;
            Vector3D offsetCorrection;

            IMUDataSynchronization.ComputeLinearNPointCorrections(
               this.Coordinates.ToArray(),
               out correction,
               out scaleCorrection,
               out offsetCorrection);

            // store the orientation and scale
            this.Rotation = correction * this.Rotation;
            // Each correction is composed on the left of Rotation, and scale factors multiply. For
            // example, passes with 1.02 and 0.99 leave Scale at 1.0098.
            this.Scale *= scaleCorrection;
            this.Offset += offsetCorrection;

            // adjust IMU data
            this.ApplyCorrection(correction, scaleCorrection);

            // compute the error
            sumOfSquaredError = this.Coordinates.Sum(x => x.ResidualError.SquaredLength());

            // calculate the change in the error
            change = Math.Abs(sumOfSquaredError - oldError);

            // update the error
            oldError = sumOfSquaredError;

            // update the counter
            counter++;
         }

         return sumOfSquaredError;
      }

      private IEnumerable<TrolleyIMUDataPoint> GetIMUAlternatives()
      {
         foreach (var original in this.imuData)
         {
            yield return new TrolleyIMUDataPoint(original, original.Position);
         }
      }

      /// <summary>
      /// Directions are read from the samples before any of them is rotated. The first sample is
      /// then placed at Offset, and sample i at Offset plus scale times rotation times its
      /// direction. Only this pass's scale is applied, because the directions come from positions
      /// that already carry the earlier scaling. The position is set after the rotation because
      /// RotateCoordinates clears it.
      /// </summary>
      private void ApplyCorrection(Matrix3D rotationMatrix, double scale)
      {
         var directions = this.GetModelTrackDirections();

         // the first point is placed at the offset
         this.Coordinates[0].IMUData.RotateCoordinates(rotationMatrix);
         this.Coordinates[0].IMUData.Position = (Point3D)this.Offset;

         // apply the rotation and translation correction to the remaining points
         for (int i = 1; i < this.Coordinates.Count; i++)
         {
            // Warning: the sequence of these two code lines is very important: they need
            // to be executed in order and can not be swapped
            this.Coordinates[i].IMUData.RotateCoordinates(rotationMatrix);
            this.Coordinates[i].IMUData.Position = (Point3D)this.Offset + scale * rotationMatrix
                                                   * directions[i - 1];
         }
      }

      /// <summary>
      /// Builds one entry per reference point after the first, each pairing that point with the
      /// first one and using the fitted Rotation and Scale. For example, four reference points give
      /// three entries.
      /// </summary>
      internal List<IMULineStatistics> GetLineStatistics()
      {
         // in the event that we have only one reference point no c2 point could exist and we would not have any match
         if (this.Coordinates.Count == 1)
         {
            return null;
         }

         List<IMULineStatistics> statistics = new List<IMULineStatistics>();
         var point0 = this.referencePoints.First();
         foreach (var point1 in this.referencePoints.Skip(1))
         {
            statistics.Add(new IMULineStatistics(this.Rotation, this.Scale, new[] { point0, point1 }));
         }

         return statistics;
      }

      /// <summary>
      /// Entry i-1 is the vector from the first pair's inner edge to the inner edge of
      /// Coordinates[i].
      /// </summary>
      private List<Vector3D> GetModelTrackDirections()
      {
         return this.Coordinates.Skip(1).Select(x => this.GetInnerDirection(x)).ToList();
      }

      private Vector3D GetInnerDirection(DistantReferencePoint target)
      {
         var fStartPos = this.Coordinates[0].GetIMULeftRailInnerEdge();
         return new Vector3D(fStartPos, target.GetIMULeftRailInnerEdge());
      }

      #endregion
   }
}
