using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.Prisms
{
  /// <summary>
  /// A reflector prism mounted on a pick-up point; its centre is the pick-up point itself.
  /// </summary>
  public class Prism : IPickUpee, IDevice
  {
    private PickUpPoint pickUpPoint;

    public PickUpPoint PickUpPoint
    {
      get => this.pickUpPoint;
      set
      {
        // Detaches from the old point before attaching the new one, as the other devices do.
        if (ReferenceEquals(this.pickUpPoint, value))
          return;
        PickUpPoint previous = this.pickUpPoint;
        this.pickUpPoint = null;
        if (previous != null)
          previous.PickUpee = null;
        this.pickUpPoint = value;
        if (this.pickUpPoint != null)
          this.pickUpPoint.PickUpee = this;
      }
    }

    /// <summary>
    /// The point given in the prism's frame, expressed in the origin frame of the mounting chain.
    /// </summary>
    public Point3D CalculateToOrigin(Point3D point) => this.PickUpPoint.CreateTransformationMatrixToOrigin() * point;
  }
}
