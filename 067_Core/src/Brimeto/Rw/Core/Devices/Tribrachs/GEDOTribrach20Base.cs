/*
 * Builds the rigid transform between a tribrach's mounting point and the point it carries. The
 * transform is made from two fixed heights, a tilt given by inclination and gradient, and a
 * rotation about Z derived from inclination by a cubic polynomial. Inclination and gradient can be
 * set explicitly. While they are undefined, they come from the first ITrolley that
 * DeviceExtensions.FindDevicesByType returns for the owner. The nested TribrachPickUpPoint holds
 * all the values, and the outer class forwards to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.Trolleys;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.Tribrachs
{
  public abstract class GEDOTribrach20Base : ITribrach, IPickUpee, IDevice, IPickUper
  {
    private readonly GEDOTribrach20Base.TribrachPickUpPoint extension;
    private PickUpPoint pickUpPoint;

    /// <summary>
    /// ihu is the lower height and iho the upper height. PolyA, PolyB and PolyC are the cubic,
    /// quadratic and linear coefficients of the correction angle.
    /// </summary>
    public GEDOTribrach20Base(double ihu, double iho, double PolyA, double PolyB, double PolyC) => extension = new GEDOTribrach20Base.TribrachPickUpPoint(this, ihu, iho, PolyA, PolyB, PolyC);

    public PickUpPoint PupExtension => (PickUpPoint) extension;

    public PickUpPoint PickUpPoint
    {
      get => pickUpPoint;
      set
      {
        if (pickUpPoint == value)
          return;
        PickUpPoint previous = pickUpPoint;
        // The field is cleared before the previous point is detached, so a re-entrant call during
        // detaching sees null.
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
    /// A fresh list is created on each read and holds only the extension point.
    /// </summary>
    public ICollection<PickUpPoint> Connectors => (ICollection<PickUpPoint>) new List<PickUpPoint>()
    {
      (PickUpPoint) extension
    };

    public double DhLower => extension.LowerHeight;

    public double DhUpper => extension.UpperHeight;

    /// <summary>
    /// Assigning Angle.Undefined brings back the fallback to the trolley's value.
    /// </summary>
    public Angle Inclination
    {
      get => extension.Inclination2;
      set => extension.Inclination2 = value;
    }

    public Angle Gradient
    {
      get => extension.Gradient2;
      set => extension.Gradient2 = value;
    }

    public double PolyA => extension.PolyACoefficient;

    public double PolyB => extension.PolyBCoefficient;

    public double PolyC => extension.PolyCCoefficient;

    private class TribrachPickUpPoint : PickUpPoint
    {
      private readonly double lowerHeight;
      private readonly double upperHeight;
      private readonly double polyA;
      private readonly double polyB;
      private readonly double polyC;
      /// <summary>
      /// Undefined means no explicit value is set, and the getters then query the trolley.
      /// </summary>
      private Angle inclination;
      private Angle gradient;

      internal TribrachPickUpPoint(IPickUper owner, double lowerHeight, double upperHeight, double polyA, double polyB, double polyC)
        : base(owner)
      {
        this.lowerHeight = lowerHeight;
        this.upperHeight = upperHeight;
        this.polyA = polyA;
        this.polyB = polyB;
        this.polyC = polyC;
        inclination = Angle.Undefined;
        gradient = Angle.Undefined;
      }

      private Angle GetTrolleyInclination()
      {
        // Returns Undefined when no trolley is found, which makes both transform methods throw.
        ITrolley itrolley = DeviceExtensions.FindDevicesByType<ITrolley>(this.PickUper).FirstOrDefault<ITrolley>();
        if (itrolley == null)
          return Angle.Undefined;
        return itrolley.InclinationValue;
      }

      private Angle GetTrolleyGradient()
      {
        ITrolley itrolley = DeviceExtensions.FindDevicesByType<ITrolley>(this.PickUper).FirstOrDefault<ITrolley>();
        if (itrolley == null)
          return Angle.Undefined;
        return itrolley.GradientValue;
      }

      public double LowerHeight => lowerHeight;

      public double UpperHeight => upperHeight;

      public Angle Inclination2
      {
        get
        {
          if (inclination.IsUndefined)
            return GetTrolleyInclination();
          return inclination;
        }
        set => inclination = value;
      }

      public Angle Gradient2
      {
        get
        {
          if (gradient.IsUndefined)
            return GetTrolleyGradient();
          return gradient;
        }
        set => gradient = value;
      }

      /// <summary>
      /// Works in gon as a·g³ + b·g² + c·g with no constant term, so zero inclination gives zero
      /// correction. Example: GEDOTribrach20 (c = 0.4756) at 10 gon gives 4.756 gon, and
      /// GeoAD12Tribrach (b = 0.0039) at 10 gon gives 0.39 gon.
      /// </summary>
      private Angle CalculateCorrectionAngle(Angle angle) => Angle.FromGon(Math.Pow(angle.Gon, 3.0) * polyA + Math.Pow(angle.Gon, 2.0) * polyB + Math.Pow(angle.Gon, 1.0) * polyC);

      /// <summary>
      /// Multiplies, in this order: a leading identity with no effect, a lift by the lower height,
      /// a tilt by inclination about Y and by minus gradient about X, a lift by the upper height,
      /// and a Z rotation by minus the correction angle. Both angles must resolve, explicitly or
      /// from a trolley, or an ArgumentException is thrown.
      /// </summary>
      public override AffineTransform3D CreateTransformationMatrixToPickUpPoint()
      {
        Angle inclination = Inclination2;
        if (inclination.IsUndefined)
          throw new ArgumentException(LocalizedStrings.GetString(2266));
        Angle gradient = Gradient2;
        if (gradient.IsUndefined)
          throw new ArgumentException(LocalizedStrings.GetString(14126));
        Angle angle = CalculateCorrectionAngle(Inclination2);
        return new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, 0.0)) * new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, LowerHeight)) * new AffineTransform3D(Matrix3D.Rotate(Vector3D.YAxis, inclination.Rad) * Matrix3D.Rotate(Vector3D.XAxis, -gradient.Rad), new Vector3D(0.0, 0.0, 0.0)) * new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, UpperHeight)) * new AffineTransform3D(Matrix3D.Rotate(Vector3D.ZAxis, -angle.Rad), new Vector3D(0.0, 0.0, 0.0));
      }

      /// <summary>
      /// Each factor of CreateTransformationMatrixToPickUpPoint is inverted (angles and heights
      /// negated, the tilt rotations swapped) and the order is reversed. For the same inclination
      /// and gradient, the product is therefore the inverse of that transform.
      /// </summary>
      public override AffineTransform3D CreateTransformationMatrixFromPickUpPoint()
      {
        Angle inclination = Inclination2;
        if (inclination.IsUndefined)
          throw new ArgumentException(LocalizedStrings.GetString(14119));
        Angle gradient = Gradient2;
        if (gradient.IsUndefined)
          throw new ArgumentException(LocalizedStrings.GetString(14139));
        Angle angle = CalculateCorrectionAngle(Inclination2);
        return new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, 0.0)) * new AffineTransform3D(Matrix3D.Rotate(Vector3D.ZAxis, angle.Rad), new Vector3D(0.0, 0.0, 0.0)) * new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, -UpperHeight)) * new AffineTransform3D(Matrix3D.Rotate(Vector3D.XAxis, gradient.Rad) * Matrix3D.Rotate(Vector3D.YAxis, -inclination.Rad), new Vector3D(0.0, 0.0, 0.0)) * new AffineTransform3D(Matrix3D.Identity, new Vector3D(0.0, 0.0, -LowerHeight));
      }

      /// <summary>
      /// These expose the coefficients to the outer class's PolyA, PolyB and PolyC properties.
      /// </summary>
      internal double PolyACoefficient => polyA;

      internal double PolyBCoefficient => polyB;

      internal double PolyCCoefficient => polyC;
    }
  }
}
