using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices
{
  /// <summary>
  /// A mounting point on a device (its PickUper) that carries another device (its PickUpee).
  /// CreateTransformationMatrixToPickUpPoint maps coordinates of the pick-up point's frame into
  /// the owner's frame; the origin is the frame of the first device of the chain (the trolley).
  /// </summary>
  public abstract class PickUpPoint
  {
    private IPickUpee pickUpee;

    protected PickUpPoint(IPickUper owner)
    {
      this.PickUper = owner;
    }

    public IPickUper PickUper { get; }

    /// <summary>
    /// The device mounted here; setting it also sets the device's PickUpPoint, so the link stays
    /// two-way.
    /// </summary>
    public IPickUpee PickUpee
    {
      get => this.pickUpee;
      set
      {
        if (ReferenceEquals(this.pickUpee, value))
          return;
        IPickUpee previous = this.pickUpee;
        this.pickUpee = null;
        if (previous != null && ReferenceEquals(previous.PickUpPoint, this))
          previous.PickUpPoint = null;
        this.pickUpee = value;
        if (value != null)
          value.PickUpPoint = this;
      }
    }

    public abstract AffineTransform3D CreateTransformationMatrixToPickUpPoint();

    public abstract AffineTransform3D CreateTransformationMatrixFromPickUpPoint();

    /// <summary>
    /// Maps the pick-up point's frame into the origin frame, through the pick-up points the owner
    /// itself is mounted on.
    /// </summary>
    public AffineTransform3D CreateTransformationMatrixToOrigin()
    {
      PickUpPoint ownerMount = (this.PickUper as IPickUpee)?.PickUpPoint;
      return ownerMount == null
        ? this.CreateTransformationMatrixToPickUpPoint()
        : ownerMount.CreateTransformationMatrixToOrigin() * this.CreateTransformationMatrixToPickUpPoint();
    }

    /// <summary>
    /// The inverse of CreateTransformationMatrixToOrigin: maps the origin frame into this pick-up
    /// point's frame.
    /// </summary>
    public AffineTransform3D CreateTransformationMatrixFromOrigin()
    {
      PickUpPoint ownerMount = (this.PickUper as IPickUpee)?.PickUpPoint;
      return ownerMount == null
        ? this.CreateTransformationMatrixFromPickUpPoint()
        : this.CreateTransformationMatrixFromPickUpPoint() * ownerMount.CreateTransformationMatrixFromOrigin();
    }

    /// <summary>
    /// The point given in the origin frame, expressed in this pick-up point's frame.
    /// </summary>
    public Point3D CalculateFromOrigin(Point3D point) => this.CreateTransformationMatrixFromOrigin() * point;

    /// <summary>
    /// A pick-up point raised Dh straight above its owner's frame.
    /// </summary>
    public class CommonPickUpPoint : PickUpPoint
    {
      public CommonPickUpPoint(IPickUper owner)
        : base(owner)
      {
      }

      public double Dh { get; set; }

      public override AffineTransform3D CreateTransformationMatrixToPickUpPoint() => new AffineTransform3D(new Vector3D(0.0, 0.0, this.Dh));

      public override AffineTransform3D CreateTransformationMatrixFromPickUpPoint() => new AffineTransform3D(new Vector3D(0.0, 0.0, -this.Dh));
    }
  }
}
