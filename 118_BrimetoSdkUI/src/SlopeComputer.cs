/*
 * Supplies a label and the formatted slope of the surface triangle under the cursor. The active
 * surface is read from the shared property dictionary under an atom registered when the computer
 * is built. PropertyChanged says whether that entry is a surface this computer can handle.
 * ComputeLabeledValues picks the surface at the cursor, builds a plane from the hit triangle's
 * three vertices and formats its slope in the project's vertical-angle units. Every path that
 * gives no slope returns a pair of empty strings.
 */
using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core.Client;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.PlanView;
using static Brimeto.Vce.Core.Components.WorldView;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.UI
{
  public class SlopeComputer : IComputation
  {
    private static readonly string ItemLabel = String.Intern(ControllerStrings.SlopeComputer_ItemText);
    private readonly int atom = ComputationManager.AddAtom("ComputationManager.ActiveSurface");

    public string ItemText
    {
      get { return ItemLabel; }
    }

    /// <summary>
    /// The atom argument is ignored; only this computer's own entry is checked, and it must be a
    /// Model3D or a ReferenceFileSurface.
    /// </summary>
    public bool PropertyChanged(IDictionary properties, int atom)
    {
      var item = (properties[this.atom] as Brimeto.Vce.Gem.Model3D);

      if (item != null)
        return true;

      if (properties[this.atom] is Brimeto.Vce.Gem.ReferenceFileSurface)
        return true;

      return false;
    }

    public int RelativeOrder
    {
      // This is 30, against 10 for the station/offset computer and 20 for the surface-name
      // computer.
      get { return 30; }
    }

    public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
    {
      // The slope is only computed for views with a 2D projection and a CoordinateDefinition;
      // otherwise two blanks keep the result at two entries.
      if (!(sendingView is IViewBase) || !((sendingView as IViewBase).Supports2DProjection))
        return new[] { "", "" };

      if (!(coordinateSystemDefinition is CoordinateDefinition))
        return new[] { "", "" };

      try
      {
        var surface = properties[this.atom] as IModel3D;

        if (surface == null || !surface.IsConstructed)
          return new[] { "", "" };

        // This starting value is replaced by PickSurface's out value.
        var hitPoint = new Point3D(viewContainerPosition.X, viewContainerPosition.Y);
        surface.ConstructSurface();
        Primitive primitive;
        int index;
        byte vertex;

        if (surface.PickSurface(viewContainerPosition, out primitive, out index, out vertex, out hitPoint))
        {
          // The pick keeps the surface point but resets X and Y to the exact cursor position.
          hitPoint.X = viewContainerPosition.X;
          hitPoint.Y = viewContainerPosition.Y;
        }
        else
          return new[] { "", "" };

        // Only triangle hits give a slope; other primitives fall through to the empty pair.
        if (primitive == Primitive.Triangle)
        {
          if (!surface.IsTriangleMaterialPresent(index))
            return new[] { "", "" };

          Point3D v1, v2, v3;
          int vertexIndex;

          surface.GetTriangleVertex(index, 0, out vertexIndex, out v1);
          surface.GetTriangleVertex(index, 1, out vertexIndex, out v2);
          surface.GetTriangleVertex(index, 2, out vertexIndex, out v3);

          var plane = new Plane3D(ref v1, ref v2, ref v3);
          double tan;
          string slope;

          tan = plane.Slope;

          // The plane's slope is passed to the project's vertical-angle unit as a tangent and
          // formatted as a flat unit.
          slope = ((VerticalAngle)(((ISnapIn)surface).GetProject() as Project).Units.VerticalAngle).Format(Brimeto.Vce.Interfaces.Units.VerticalAngleType.FlatUnit, tan);

          return new[] {ItemText, slope};
        }
      }
      catch
      {
        // A failure clears the active surface property, then execution falls through to the empty
        // pair.
        ComputationManager.UnsetSetActiveSurfaceProperty();
      }
      return new[] { "", "" };
    }

    public void MouseLeft()
    {
    }
  }
}
