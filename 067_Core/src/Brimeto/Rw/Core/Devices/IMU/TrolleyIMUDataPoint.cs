/*
 * Holds one trolley IMU sample: its time stamp, the unmodified and modified odometer readings, the
 * gauge, a frame of forward, right and up vectors, and a position that may be undefined. The frame
 * is either built from yaw, pitch and roll or taken as given vectors. Roll, Pitch and Yaw are
 * always recomputed from the frame, while the Unmodified angles are set only by the constructors.
 * RotateCoordinates and ApplyLevelingRotation change the frame and clear the position, so a
 * position must be assigned again before GetTrackDataPoint, which throws without one.
 */
namespace Brimeto.Rw.Core.Devices.IMU
{
   using System;
   using System.Globalization;

   using Brimeto.Rw.Core.Track.Factory;
   using Brimeto.Rw.Core.VectorMath;

   public class TrolleyIMUDataPoint
   {
      #region Private Fields

      private readonly double time;

      private double modifiedOdometer;

      private double gauge;

      private Vector3D forward;

      private Vector3D right;

      private Vector3D up;

      private Point3D position;

      #endregion

      /// <summary>
      /// The sample starts with an undefined position.
      /// </summary>
      public TrolleyIMUDataPoint(
         double time,
         double unmodifiedOdo,
         double modifiedOdo,
         double gauge,
         double roll,
         double pitch,
         double yaw)
         : this(time, unmodifiedOdo, modifiedOdo, gauge, roll, pitch, yaw, Point3D.Undefined)
      {
      }

      /// <summary>
      /// Stores the given angles as the unmodified values and builds the frame from them, without
      /// an orthogonality check.
      /// </summary>
      public TrolleyIMUDataPoint(
         double time,
         double unmodifiedOdo,
         double modifiedOdo,
         double gauge,
         double roll,
         double pitch,
         double yaw,
         Point3D position)
      {
         this.time = time;
         this.UnmodifiedOdometer = unmodifiedOdo;
         this.modifiedOdometer = modifiedOdo;
         this.UnmodifiedRoll = roll;
         this.UnmodifiedPitch = pitch;
         this.UnmodifiedYaw = yaw;
         this.gauge = gauge;
         ComputeCoordinateSystem(
            yaw,
            pitch,
            roll,
            out this.forward,
            out this.right,
            out this.up);

         this.Position = position;
      }

      /// <summary>
      /// Goes through the vector constructor, so the frame is checked for orthogonality. The copy's
      /// Unmodified angles are the source's current Roll, Pitch and Yaw, not the source's
      /// Unmodified values.
      /// </summary>
      public TrolleyIMUDataPoint(TrolleyIMUDataPoint clone, Point3D newPosition)
         : this(
            clone.TimeStamp,
            clone.UnmodifiedOdometer,
            clone.ModifiedOdometer,
            clone.Gauge,
            clone.Forward,
            clone.Right,
            clone.Up,
            newPosition)
      {
      }

      /// <summary>
      /// Throws ArgumentException when any two frame vectors have a dot product above 1e-6 in
      /// magnitude; unit length is not checked. The unmodified angles are then derived from the
      /// accepted frame.
      /// </summary>
      public TrolleyIMUDataPoint(
         double time,
         double unmodifiedOdo,
         double modifiedOdo,
         double gauge,
         Vector3D forward,
         Vector3D right,
         Vector3D up,
         Point3D position)
      {
         this.time = time;
         this.UnmodifiedOdometer = unmodifiedOdo;
         this.modifiedOdometer = modifiedOdo;
         this.gauge = gauge;
         this.Forward = forward;
         this.Right = right;
         this.Up = up;
         this.Position = position;

         this.CheckOrthogonaliy();

         this.UnmodifiedRoll = this.Roll;
         this.UnmodifiedPitch = this.Pitch;
         this.UnmodifiedYaw = this.Yaw;
      }

      #region Properties

      public double TimeStamp => this.time;

      public double UnmodifiedOdometer { get; internal set; }

      public double ModifiedOdometer
      {
         get { return this.modifiedOdometer; }
         internal set { this.modifiedOdometer = value; }
      }

      public double Gauge
      {
         get { return this.gauge; }
         internal set { this.gauge = value; }
      }

      /// <summary>
      /// The roll angle in radians without rail- and cant compensation
      /// </summary>
      public double UnmodifiedRoll { get; private set; }

      /// <summary>
      /// The pitch angle in radians without rail- and cant compensation
      /// </summary>
      public double UnmodifiedPitch { get; private set; }

      /// <summary>
      /// The yaw angle in radians without rail- and cant compensation
      /// </summary>
      public double UnmodifiedYaw { get; private set; }

      public double Roll => GetRoll(this.right, this.up);

      public double Pitch => GetPitch(this.forward);

      public double Yaw => GetYaw(this.forward);

      public Vector3D Right
      {
         get { return this.right; }
         internal set { this.right = value; }
      }

      public Vector3D Forward
      {
         get { return this.forward; }
         internal set { this.forward = value; }
      }

      public Vector3D Up
      {
         get { return this.up; }
         internal set { this.up = value; }
      }

      public Point3D Position
      {
         get { return this.position; }
         internal set { this.position = value; }
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Rebuilds only the frame; the position, the odometer readings and the unmodified angles
      /// keep their values.
      /// </summary>
      internal void RecomputeCoordinateSystem(double yawRad, double pitchRad, double rollRad)
      {
         ComputeCoordinateSystem(
            yawRad,
            pitchRad,
            rollRad,
            out this.forward,
            out this.right,
            out this.up);
      }

      /// <summary>
      /// Accepts any matrix whose determinant lies within 1e-6 of 1 and turns all three frame
      /// vectors by it. The position becomes undefined, so callers such as
      /// ChiSquareFit.ApplyCorrection set it after rotating.
      /// </summary>
      public void RotateCoordinates(Matrix3D rotation)
      {
         if (Math.Abs(rotation.Determinant() - 1) > 0.000001)
         {
            throw new ArgumentException("The matrix is not a rotation matrix");
         }

         this.forward = rotation * this.forward;
         this.right = rotation * this.right;
         this.up = rotation * this.up;
         this.Position = Point3D.Undefined;
      }

      /// <summary>
      /// Adds the deltas to the frame's current pitch and roll, keeps the current yaw and rebuilds
      /// the frame, which also clears the position.
      /// </summary>
      public void ApplyLevelingRotation(double deltaRollRad, double deltaPitchRad)
      {
         var roll = this.Roll;
         var pitch = this.Pitch;
         ComputeCoordinateSystem(
            this.Yaw,
            pitch + deltaPitchRad,
            roll + deltaRollRad,
            out this.forward,
            out this.right,
            out this.up);
         this.Position = Point3D.Undefined;
      }

      /// <summary>
      /// The position is moved along Right by half the gauge to give the track centre; for example,
      /// a gauge of 1.435 moves it 0.7175. The roll is negated unless reverse is set, and both
      /// sides are reported as unknown.
      /// </summary>
      public TrackDataPoint GetTrackDataPoint(bool reverse)
      {
         if (this.Position.IsUndefined)
         {
            throw new ArgumentException("No position");
         }

         var gauge = this.Gauge;
         var center = this.Position + this.Right.ScaleToLength(gauge / 2);
         var roll = reverse ? this.Roll : -this.Roll;
         return new TrackDataPoint(center.X, center.Y, center.Z, roll, gauge, Side.Unknown, Side.Unknown);
      }

      #endregion

      private void CheckOrthogonaliy()
      {
         var dFwRi = this.forward.DotProduct(this.right);
         var dFwUp = this.forward.DotProduct(this.up);
         var dRiUp = this.right.DotProduct(this.up);
         if ((Math.Abs(dFwRi) > 1e-6) || (Math.Abs(dFwUp) > 1e-6) || (Math.Abs(dRiUp) > 1e-6))
         {
            throw new ArgumentException("forward, right and up vectors are not orthogonal");
         }
      }

      /// <summary>
      /// The gauge is shown multiplied by 1000 and the angles in degrees; for example, a roll of
      /// 0.01 shows as 0.573.
      /// </summary>
      public override string ToString()
      {
         return string.Format(
            CultureInfo.InvariantCulture,
            "TimeStamp {0} Odo {1} Gauge {2:0.00} roll {3:0.000} pitch {4:0.000} yaw {5:0.000}",
            this.TimeStamp,
            this.ModifiedOdometer,
            this.Gauge * 1000,
            this.Roll * 180.0 / Math.PI,
            this.Pitch * 180.0 / Math.PI,
            this.Yaw * 180.0 / Math.PI);
      }

      /// <summary>
      /// Starts from right = X, forward = Y and up = Z. Right and forward turn by yaw about the
      /// global Z axis; up needs no yaw step because a turn about Z leaves Z unchanged. Next,
      /// forward and up turn by pitch about the new right, then right and up turn by roll about the
      /// new forward. Normalizing removes rounding error, and all-zero angles return the unchanged
      /// axes.
      /// </summary>
      public static void ComputeCoordinateSystem(
         double yaw,
         double pitch,
         double roll,
         out Vector3D fw,
         out Vector3D ri,
         out Vector3D up)
      {
         ri = Vector3D.XAxis;
         fw = Vector3D.YAxis;
         up = Vector3D.ZAxis;
         ri = ri.RotateAbout(Vector3D.ZAxis, yaw);
         fw = fw.RotateAbout(Vector3D.ZAxis, yaw);
         fw = fw.RotateAbout(ri, pitch);
         up = up.RotateAbout(ri, pitch);
         ri = ri.RotateAbout(fw, roll);
         up = up.RotateAbout(fw, roll);
         ri = ri.Normalize();
         fw = fw.Normalize();
         up = up.Normalize();
      }

      /// <summary>
      /// Intrinsic ZXY applies yaw about Z, pitch about X and roll about Y, the same order
      /// ComputeCoordinateSystem uses on its right (X) and forward (Y) axes.
      /// </summary>
      public static Matrix3D ComputeRotationMatrix(double yaw, double pitch, double roll)
      {
         return Matrix3D.RotateIntrinsic3D(RotationConvention.ZXY, yaw, pitch, roll);
      }

      public static double GetYaw(Vector3D forward)
      {
         return -forward.HorizontalAngle();
      }

      public static double GetPitch(Vector3D forward)
      {
         return forward.VerticalAngle();
      }

      /// <summary>
      /// Uses only the vertical components. With right (1,0,0) and up (0,0,1) it gives atan2(0,1) =
      /// 0, and right.Z = -sin t with up.Z = cos t gives t for t in (-π, π).
      /// </summary>
      public static double GetRoll(Vector3D right, Vector3D up)
      {
         return Math.Atan2(-right.Z, up.Z);
      }
   }
}
