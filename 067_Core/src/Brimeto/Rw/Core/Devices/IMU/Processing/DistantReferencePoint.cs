using System.Globalization;
using Brimeto.Rw.Core.VectorMath;


namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
  /// <summary>
  /// Represents a 3D position of the rail head that is located at a predefined offset 
  /// at the rail from the 3D position of the INS that is linked to the observation data.
  /// </summary>
  public class DistantReferencePoint
  {

    #region private data

    /// <summary>
    /// The name of the reference point
    /// </summary>
    private readonly string id;

    /// <summary>
    /// The IMU data of the meter used in the observation.
    /// </summary>
    private readonly TrolleyIMUDataPoint imuData;

    /// <summary>
    /// The distance between the INS position and the rail point along the local x-axis.
    /// </summary>
    private double localOffsetRight;

    /// <summary>
    /// The distance between the INS position and the rail point along the local y-axis.
    /// </summary>
    private readonly double localOffsetForward;

    /// <summary>
    /// The distance between the INS position and the rail point along the local z-axis.
    /// </summary>
    private readonly double localOffsetUp;

    /// <summary>
    /// The 3D position of the reference point.
    /// </summary>
    private readonly Point3D referencePoint;

    /// <summary>
    /// The inclination, i.e, the cant in radians.
    /// </summary>
    private readonly double inclination;

    #endregion

    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DistantReferencePoint"/> class.
    /// </summary>
    /// <param name="id">The name.</param>
    /// <param name="imuData">The IMU data.</param>
    /// <param name="localOffsetRight">The local offset right.</param>
    /// <param name="localOffsetForward">The local offset forward.</param>
    /// <param name="localOffsetUp">The local offset up.</param>
    /// <param name="referencePoint">The reference point.</param>
    /// <param name="inclination">The cant.</param>
    public DistantReferencePoint(string id, TrolleyIMUDataPoint imuData, double localOffsetRight, double localOffsetForward, double localOffsetUp, Point3D referencePoint, double inclination)
    {
      // The id text is placed in the message even though it is null or empty at this point.
      if (string.IsNullOrEmpty(id))
      {
        throw new System.ArgumentException(LocalizedStrings.GetString(8705) + id + LocalizedStrings.GetString(8726));
      }

      if (imuData == null || imuData.Position.IsUndefined)
      {
        throw new System.ArgumentException(LocalizedStrings.GetString(8720));
      }

      if (referencePoint.IsUndefined)
      {
        throw new System.ArgumentException(LocalizedStrings.GetString(8820));
      }

      this.id = id;
      this.imuData = imuData;
      this.localOffsetRight = localOffsetRight;
      this.localOffsetForward = localOffsetForward;
      this.localOffsetUp = localOffsetUp;
      this.referencePoint = referencePoint;
      // The cant is stored with its sign reversed; Clone negates it again, so a clone receives the
      // original cant.
      this.inclination = -inclination;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DistantReferencePoint"/> class.
    /// </summary>
    /// <param name="id">The name.</param>
    /// <param name="imuData">The IMU data.</param>
    /// <param name="localOffsetRight">The local offset right.</param>
    /// <param name="localOffsetForward">The local offset forward.</param>
    /// <param name="localOffsetUp">The local offset up.</param>
    /// <param name="referencePoint">The reference point.</param>
    public DistantReferencePoint(string id, TrolleyIMUDataPoint imuData, double localOffsetRight, double localOffsetForward, double localOffsetUp, Point3D referencePoint)
			: this(id, imuData, localOffsetRight, localOffsetForward, localOffsetUp, referencePoint, double.NaN)
    {
    }

    #endregion

    #region public methods

    /// <summary>
    /// Clone this instance.
    /// </summary>
    /// <returns></returns>
    public DistantReferencePoint Clone()
    {
      return new DistantReferencePoint(
        this.Id,
        new TrolleyIMUDataPoint(this.IMUData, this.IMUData.Position),
        this.LocalOffsetRight,
        this.LocalOffsetForward,
        this.LocalOffsetUp,
        this.ReferencePoint,
        -this.Inclination);
    }

    #endregion

    #region public properties

    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Id
    {
      get
      {
        return this.id;
      }
    }

    /// <summary>
    /// Gets the inclination.
    /// </summary>
    public double Inclination
    {
      get
      {
        return this.inclination;
      }
    }

    /// <summary>
    /// Gets the IMU data.
    /// </summary>
    public TrolleyIMUDataPoint IMUData
    {
      get
      {
        return this.imuData;
      }
    }

    /// <summary>
    /// Gets the reference point.
    /// </summary>
    public Point3D ReferencePoint
    {
      get
      {
        return this.referencePoint;
      }
    }

    /// <summary>
    /// Gets the distance between the INS position and the rail point along the local x-axis.
    /// </summary>
    public double LocalOffsetRight
    {
      get
      {
        return this.localOffsetRight;
      }
    }

    /// <summary>
    /// Gets the distance between the INS position and the rail point along the local y-axis.
    /// </summary>
    public double LocalOffsetForward
    {
      get
      {
        return this.localOffsetForward;
      }
    }

    /// <summary>
    /// Gets the distance between the INS position and the rail point along the local z-axis.
    /// </summary>
    public double LocalOffsetUp
    {
      get
      {
        return this.localOffsetUp;
      }
    }

    /// <summary>
    /// Residuals the error.
    /// </summary>
    /// <returns></returns>
    public Vector3D ResidualError
    {
      get
      {
        var plan = GetIMULeftRailInnerEdge();
        var gleis = GetWorldLeftRailInnerEdge();
				// The residual is the measured minus the surveyed left edge, resolved in the local
				// right/forward/up axes of the IMU by solving against those three axes.
				Point3D diff = plan - gleis;
				double[] vect3 = diff.ToArray();
        var r = new SVD(this.IMUData.Right, this.IMUData.Forward, this.IMUData.Up);
        var result = r.Solve(vect3);
        return new Vector3D(result);
      }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Gets the position of the left rail inner edge at world coordinates.
    /// </summary>
    /// <returns></returns>
    public Point3D GetWorldLeftRailInnerEdge()
    {
      Vector3D d = GetReferenceOffset(true);
      return this.ReferencePoint - d;
    }

    /// <summary>
    /// Gets the position of the right rail inner edge at world coordinates.
    /// </summary>
    /// <returns></returns>
    public Point3D GetWorldRightRailInnerEdge()
    {
      Vector3D d = GetReferenceOffset(false);
      return this.ReferencePoint - d;
    }

    /// <summary>
    /// Gets the position of the left rail inner edge at INS coordinates.
    /// </summary>
    /// <returns></returns>
    public Point3D GetIMULeftRailInnerEdge()
    {
      // The IMU position is taken as the left rail inner edge itself, with no lever arm applied.
      Point3D result = IMUData.Position;
      return result;
    }

    /// <summary>
    /// Gets the position of the right rail inner edge at INS coordinates.
    /// </summary>
    /// <returns></returns>
    public Point3D GetIMURightRailInnerEdge()
    {
      // The right edge lies one gauge along the local right axis from the left edge.
      Point3D result = IMUData.Position + IMUData.Right * IMUData.Gauge;
      return result;
    }

    /// <summary>
    /// Gets the target offset.
    /// </summary>
    /// <returns></returns>
    public Vector3D GetTargetOffset()
    {
      return new Vector3D(GetIMULeftRailInnerEdge(), GetWorldLeftRailInnerEdge());
    }

    /// <summary>
    /// Returns a string that represents this instance.
    /// </summary>
    /// <returns>
    /// A string that represents this instance.
    /// </returns>
    public override string ToString()
    {
			// Scaled by 1000 for display, which is millimetres when the positions are in metres.
			Vector3D res = ResidualError * 1000d;
			return string.Format(CultureInfo.InvariantCulture, 
				LocalizedStrings.GetString(8792),
          new object[] { LocalizedStrings.GetString(8928) + this.Id + LocalizedStrings.GetString(8928), this.IMUData.UnmodifiedOdometer, this.LocalOffsetRight, this.LocalOffsetForward,
							this.LocalOffsetUp, res.X, res.Y, res.Z  });
    }

    /// <summary>
    /// Includes the gauge offset.
    /// </summary>
    /// <param name="unmodifiedGauge">The gauge without slack added.</param>
    public void IncludeGaugeOffset(double unmodifiedGauge)
    {
      // A larger unmodified gauge moves the reference offset to the left by the difference.
      double offset = unmodifiedGauge - IMUData.Gauge;
      this.localOffsetRight -= offset;
    }

    #endregion

    #region private methods

    /// <summary>
    /// Computes the reference offset vector from inner left/right rail to reference point at world coordinates.
    /// </summary>
    /// <param name="isLeftFace">if set to <c>true</c> [is left face].</param>
    /// <returns></returns>
    private Vector3D GetReferenceOffset(bool isLeftFace)
    {
      double xOffset = isLeftFace ? 0d : IMUData.Gauge;
      // NaN cant leaves the axes unrotated; otherwise right and up are rotated about forward by
      // the stored cant minus the measured roll, while forward is never rotated.
      Matrix3D trafo = double.IsNaN(Inclination) ? Matrix3D.Identity : Matrix3D.Rotate(IMUData.Forward, inclination - IMUData.Roll);
      
      return trafo * IMUData.Right * (this.LocalOffsetRight - xOffset)
        + IMUData.Forward * this.LocalOffsetForward
        + trafo * IMUData.Up * this.LocalOffsetUp;
    }

    #endregion

  }
}
