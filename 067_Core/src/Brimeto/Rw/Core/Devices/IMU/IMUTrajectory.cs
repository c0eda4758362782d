namespace Brimeto.Rw.Core.Devices.IMU
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using Brimeto.Rw.Core.VectorMath;

   /// <summary>
   /// Builds the trolley's trajectory from its IMU samples: the odometer path moved to the fixed side,
   /// positions integrated along the forward vectors, reverse-drive regions cut out and the samples at
   /// given times or odometer values looked up.
   /// </summary>
   public static class IMUTrajectory
   {
      /// <summary>
      /// Integrates the positions: the first sample lies at <paramref name="offset"/> (the origin when none
      /// is given), each next one a step of the modified odometer difference along the mean forward vector
      /// of the two samples; a falling odometer steps backwards.
      /// </summary>
      public static void LinearForwardTrajectory(this List<TrolleyIMUDataPoint> trajectory, Vector3D offset = default(Vector3D))
      {
         if (trajectory.Count == 0)
         {
            return;
         }

         Point3D position = (Point3D)offset;
         trajectory[0].Position = position;
         for (int i = 1; i < trajectory.Count; i++)
         {
            TrolleyIMUDataPoint previous = trajectory[i - 1];
            TrolleyIMUDataPoint current = trajectory[i];
            Vector3D direction = (previous.Forward + current.Forward).Normalize();
            position = position + direction * (current.ModifiedOdometer - previous.ModifiedOdometer);
            current.Position = position;
         }
      }

      /// <summary>
      /// The odometer runs on the right rail; moves it to the fixed (left) rail. The slack is added to each
      /// sample's gauge, and the modified odometer becomes the path length of a point the gauge to the left
      /// of the odometer wheel: each step is shortened by gauge times the left-turn angle between the two
      /// samples' horizontal forward vectors (lengthened in a right turn).
      /// </summary>
      public static void TransformOdometerToFixedSide(this List<TrolleyIMUDataPoint> trajectory, double gaugeSlack)
      {
         if (trajectory.Count == 0)
         {
            return;
         }

         foreach (TrolleyIMUDataPoint point in trajectory)
         {
            point.Gauge += gaugeSlack;
         }

         double fixedSideOdometer = trajectory[0].ModifiedOdometer;
         double previousOdometer = trajectory[0].ModifiedOdometer;
         for (int i = 1; i < trajectory.Count; i++)
         {
            TrolleyIMUDataPoint previous = trajectory[i - 1];
            TrolleyIMUDataPoint current = trajectory[i];
            double step = current.ModifiedOdometer - previousOdometer;
            previousOdometer = current.ModifiedOdometer;
            Vector3D f0 = previous.Forward;
            Vector3D f1 = current.Forward;
            double leftTurn = Math.Atan2(f0.X * f1.Y - f0.Y * f1.X, f0.X * f1.X + f0.Y * f1.Y);
            double lever = 0.5 * (previous.Gauge + current.Gauge);
            // The lever turns with the direction of travel: driving backwards walks the same arc back.
            fixedSideOdometer += step - Math.Sign(step) * lever * leftTurn;
            current.ModifiedOdometer = fixedSideOdometer;
         }
      }

      /// <summary>
      /// Removes the samples taken while the trolley drove back, and while it drove forward again over
      /// track it had already measured: a sample stays only if its unmodified odometer goes beyond every
      /// earlier one in the measurement's direction (last against first sample).
      /// </summary>
      public static void RemoveReverseDriveRegions(this List<TrolleyIMUDataPoint> trajectory)
      {
         if (trajectory.Count < 2)
         {
            return;
         }

         double direction = Math.Sign(trajectory[trajectory.Count - 1].UnmodifiedOdometer - trajectory[0].UnmodifiedOdometer);
         if (direction == 0)
         {
            direction = 1;
         }

         double reached = trajectory[0].UnmodifiedOdometer;
         var kept = new List<TrolleyIMUDataPoint> { trajectory[0] };
         for (int i = 1; i < trajectory.Count; i++)
         {
            double odometer = trajectory[i].UnmodifiedOdometer;
            if ((odometer - reached) * direction > 0)
            {
               kept.Add(trajectory[i]);
               reached = odometer;
            }
         }

         trajectory.Clear();
         trajectory.AddRange(kept);
      }

      /// <summary>
      /// For each time (seconds), the sample whose time stamp is nearest.
      /// </summary>
      public static IEnumerable<TrolleyIMUDataPoint> GetPointsOfInterestByTime(this List<TrolleyIMUDataPoint> trajectory, double[] times)
      {
         return times.Select(time => Nearest(trajectory, p => p.TimeStamp, time));
      }

      /// <summary>
      /// For each unmodified odometer value, the sample whose unmodified odometer is nearest.
      /// </summary>
      public static IEnumerable<TrolleyIMUDataPoint> GetPointsOfInterestByOdometer(this List<TrolleyIMUDataPoint> trajectory, double[] odometers)
      {
         return odometers.Select(odometer => Nearest(trajectory, p => p.UnmodifiedOdometer, odometer));
      }

      private static TrolleyIMUDataPoint Nearest(List<TrolleyIMUDataPoint> trajectory, Func<TrolleyIMUDataPoint, double> key, double value)
      {
         if (trajectory.Count == 0)
         {
            throw new InvalidOperationException("The trajectory holds no samples.");
         }

         TrolleyIMUDataPoint best = trajectory[0];
         double bestDistance = Math.Abs(key(best) - value);
         foreach (TrolleyIMUDataPoint point in trajectory)
         {
            double distance = Math.Abs(key(point) - value);
            if (distance < bestDistance)
            {
               best = point;
               bestDistance = distance;
            }
         }

         return best;
      }
   }
}
