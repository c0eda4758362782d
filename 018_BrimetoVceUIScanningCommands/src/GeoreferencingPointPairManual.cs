/*
 * Provides the "from" side of a georeferencing point pair as a SelectEntity set up to pick a point
 * on a scan. Only entity types listed in the inherited TypeFilterForConstraints are accepted. The
 * constructor configures the selector, adds each allowed type as a filter and connects its events
 * to inherited handlers, and the fromPoint override exposes the selector to base-class code.
 * FromPointSerial and SetFromEntity move between the selector and point entities by serial number.
 */
using System;
using System.Linq;

using Brimeto.Vce.Geometry;

using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UI;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;

using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;


namespace Brimeto.Vce.UI.ScanningCommands
{
  public class GeoreferencingPointPairManual : GeoreferencingPointPair
  {
    private SelectEntity fromPoint_ = new SelectEntity();

    protected override AnchoredMouseInputContainerDefault fromPoint
    {
      get
      {
        return (AnchoredMouseInputContainerDefault)fromPoint_;
      }
    }

    public GeoreferencingPointPairManual(
      Brimeto.Vce.Core.Components.Project project) : base(project)
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(
          typeof(GeoreferencingPointPair));
      resources.ApplyResources(fromPoint_, "fromPoint");
      fromPoint_.Height = toPoint.Height;
      fromPoint_.AutoSelect = true;
      fromPoint_.AutoTab = false;
      fromPoint_.AutoTabInGrid = true;
      fromPoint_.BackColor = System.Drawing.Color.Transparent;
      fromPoint_.BackColorTextBox = System.Drawing.SystemColors.Window;
      fromPoint_.ClientAreaText = "";
      fromPoint_.CursorStyle = Brimeto.Sdk.UI.CursorStyle.SelectPointOnScan;
      fromPoint_.IncludeTypeDescription = false;
      fromPoint_.Name = "fromPoint";
      fromPoint_.ReadOnly = false;
      fromPoint_.StatusProvider = statusProvider;
      fromPoint_.TabsNeeded = 1;
      fromPoint_.UseVisualSnaps = false;
      fromPoint_.ValueChanged += new ValueChangedEventHandler(fromPoint_ValueChanged);
      fromPoint_.Enter += new EventHandler(point_Enter);
      fromPoint_.Leave += new EventHandler(fromToPoint_Leave);

      // Each type in TypeFilterForConstraints becomes a selector filter; SetFromEntity checks the
      // same list, so picking and setting accept the same types.
      foreach (Type type in this.TypeFilterForConstraints)
      {
        fromPoint_.AddTypeFilter(type);
      }

      // Set back to read-only after the filters are added, replacing the false set above.
      fromPoint_.ReadOnly = true;
      fromPoint_.AllowEnterAsInputKey = false;
      fromPoint.TextChanged += new System.EventHandler(this.fromText_Changed);
    }

    #region public method

    /// <summary>
    /// A get reads the selector; a set pushes the system to both the selector and toPoint.
    /// </summary>
    public override ICoordinateSystemDefinition LockedCoordinateSystem
    {
      get
      {
        return fromPoint_.LockedCoordinateSystem;
      }
      set
      {
        fromPoint_.LockedCoordinateSystem = value;
        toPoint.LockedCoordinateSystem = value;
      }
    }

    public override IViewSupportsCursor ClickWindow
    {
      get
      {
        return fromPoint_.ClickWindow;
      }
    }

    /// <summary>
    /// Resolves a serial in this order: the selected entity's serial if above 1, then the point
    /// FromFindPoint finds from the text, then 1. For example, an entity with serial 1 is skipped
    /// and the text is looked up; if that finds nothing, 1 is returned.
    /// </summary>
    public override UInt32 FromPointSerial
    {
      get
      {
        if (fromPoint != null)
        {
          if (fromPoint_.Entity != null && fromPoint_.Entity.SerialNumber > 1)
            return fromPoint_.Entity.SerialNumber;

          Brimeto.Vce.Interfaces.SnapIn.ISnapIn point = FromFindPoint(fromPoint.Text);
          if (point != null)
          {
            return point.SerialNumber;
          }
        }

        return 1;
      }
    }

    /// <summary>
    /// Contains compares exact runtime types, so a subclass of an allowed type is ignored; a null
    /// entity throws on GetType. An accepted entity is set by serial number against the office's
    /// current project, not the project given to the constructor.
    /// </summary>
    public override void SetFromEntity(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity)
    {
      // Ignore if it doesn't match allowed filter
      if (!TypeFilterForConstraints.Contains(entity.GetType()))
        return;
      fromPoint_.SetEntity(entity.SerialNumber, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
    }

    public override void Clear()
    {
      this.fromPoint_.Clear();
      base.Clear();
    }
    #endregion
  }
}
