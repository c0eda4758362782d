/*
 * Reports the name of the active surface, under the same view and coordinate-definition checks as
 * the slope computer. It reads the surface from the shared properties under an atom named
 * "ComputationManager.ActiveSurface", the same name the slope computer registers. The name does
 * not depend on the cursor position; any constructed surface gives a label and its name. Other
 * cases return two empty strings.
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

namespace Brimeto.Sdk.UI
{
  public class SurfaceNameComputer : IComputation
  {
    private static readonly string ItemLabel = String.Intern(ControllerStrings.SurfaceNameComputer_ItemText);
    private readonly int atom = ComputationManager.AddAtom("ComputationManager.ActiveSurface");

    public string ItemText
    {
      get { return ItemLabel; }
    }

    public bool PropertyChanged(IDictionary properties, int atom)
    {
      // Any IModel3D passes, and the atom argument is not used.
      var item = (properties[this.atom] as IModel3D);

      if (item != null)
        return true;

      return false;
    }

    public int RelativeOrder
    {
      // This is 20, between the station/offset computer (10) and the slope computer (30).
      get { return 20; }
    }

    public string[] ComputeLabeledValues(IDictionary properties, IViewSupportsCursor sendingView, Point3D viewContainerPosition, ICoordinateSystemDefinition coordinateSystemDefinition)
    {
      if (!(sendingView is IViewBase) || !((sendingView as IViewBase).Supports2DProjection))
        return new[] { "", "" };

      if (!(coordinateSystemDefinition is CoordinateDefinition))
        return new[] { "", "" };

      try
      {
        var surface = properties[this.atom] as IModel3D;

        // A missing or unbuilt surface gives blanks instead of a name.
        if (surface == null || !surface.IsConstructed)
          return new[] { "", "" };       

        return new[] {ItemText, ((IModel3DBasic)surface).Name};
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
