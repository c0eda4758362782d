/*
 * Models a tribrach with a fixed lower height of 0.054, no upper height and NaN correction
 * coefficients. Its single connector point is created with the tribrach as its owner. The
 * PickUpPoint setter keeps a two-way link between the tribrach and the point it is mounted on.
 */
using System.Collections.Generic;

namespace Brimeto.Rw.Core.Devices.Tribrachs
{
  public class FixedTribrach : ITribrach, IPickUpee, IDevice, IPickUper
  {
    private readonly PickUpPoint.CommonPickUpPoint extension;
    private PickUpPoint pickUpPoint;

    public FixedTribrach()
    {
      extension = new PickUpPoint.CommonPickUpPoint(this);
      extension.Dh = 0.054;
    }

    public double DhLower => extension.Dh;

    public double DhUpper => 0.0;

    public double PolyA => double.NaN;

    public double PolyB => double.NaN;

    public double PolyC => double.NaN;

    public PickUpPoint PupExtension => (PickUpPoint) extension;

    public PickUpPoint PickUpPoint
    {
      get => pickUpPoint;
      set
      {
        // Assigning the point that is already set does nothing, which stops endless mutual
        // assignment between the two sides.
        if (pickUpPoint == value)
          return;
        PickUpPoint previous = pickUpPoint;
        // The field is cleared before the old point is detached, so any re-entry into this setter
        // during detaching sees null instead of the old point.
        pickUpPoint = null;
        if (previous != null)
          previous.PickUpee = (IPickUpee) null;
        pickUpPoint = value;
        if (pickUpPoint == null)
          return;
        pickUpPoint.PickUpee = (IPickUpee) this;
      }
    }

    /// <summary>
    /// A new list is built on each read, so changing the returned collection does not change the
    /// device's connectors.
    /// </summary>
    public ICollection<PickUpPoint> Connectors => (ICollection<PickUpPoint>) new List<PickUpPoint>()
    {
      (PickUpPoint) extension
    };
  }
}
