/*
 * Wraps a read-only CoordinateEdit as the "from" side of a georeferencing point pair, next to the
 * inherited toPoint, statusProvider and groupBox1. The constructor builds and configures the edit
 * and connects its events to inherited handlers. The overriding properties then send coordinate,
 * click window and locked coordinate system through that one edit, and the fromPoint override
 * gives base-class code the same control.
 */
using System;

using Brimeto.Vce.Geometry;

using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.UI;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;

using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.ScanningCommands
{
  public class GeoreferencingPointPairAuto : GeoreferencingPointPair
  {
    readonly CoordinateEdit fromPointEdit;

    readonly UInt32 pointID;

    internal CoordinateEdit FromPoint
    {
      get
      {
        return fromPointEdit;
      }
    }

    #region public methods

    /// <summary>
    /// A get reads only the from edit, but a set writes both edits, so the pair shares one
    /// coordinate system.
    /// </summary>
    public override ICoordinateSystemDefinition LockedCoordinateSystem
    {
      get
      {
        return FromPoint.LockedCoordinateSystem;
      }
      set
      {
        FromPoint.LockedCoordinateSystem = value;
        toPoint.LockedCoordinateSystem = value;
      }
    }

    public GeoreferencingPointPairAuto(
      Brimeto.Vce.Core.Components.Project project)
      : base(project)
    {
      fromPointEdit = new CoordinateEdit();
      // Resources are read from the base type's resource set under the "fromPoint" key, not from
      // this class's own resources.
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(
          typeof(GeoreferencingPointPair));
      resources.ApplyResources(FromPoint, "fromPoint");
      // Copies toPoint's height; the base constructor has already run by this point, so toPoint is
      // read after base setup.
      FromPoint.Height = toPoint.Height;
      FromPoint.AngleCursorStyle = AngleStyle.Arc;
      FromPoint.AutoTab = false;
      FromPoint.AutoTabInGrid = true;
      FromPoint.BackColor = System.Drawing.Color.Transparent;
      FromPoint.ClientAreaText = "";
      FromPoint.CoordinateType = new CoordinateType[0];
      FromPoint.DisplayPointID = false;
      ((AngularDesignerProperties)FromPoint.FormatProperty).SingleRevolutionMode = 1;
      FromPoint.Name = "fromPoint";
      FromPoint.RubberBoxCursorAngle = 90;
      FromPoint.ShowElevationIf3D = false;
      FromPoint.StatusProvider = statusProvider;
      FromPoint.TabsNeeded = 1;
      FromPoint.UseVisualSnaps = false;
      // These handlers are inherited, so value changes, entry and leave on this edit reach the
      // shared pair logic.
      FromPoint.ValueChanged += new ValueChangedEventHandler(fromPoint_ValueChanged);
      FromPoint.Enter += new EventHandler(point_Enter);
      FromPoint.Leave += new EventHandler(fromToPoint_Leave);
      FromPoint.ReadOnly = true;
      FromPoint.AllowEnterAsInputKey = false;
      // Subscribes through the fromPoint override, which returns this same edit cast to its base
      // type.
      fromPoint.TextChanged += new EventHandler(fromText_Changed);
    }

    protected override AnchoredMouseInputContainerDefault fromPoint
    {
      get
      {
        return (AnchoredMouseInputContainerDefault)FromPoint;
      }
    }

    public override Brimeto.Vce.Geometry.Point3D FromCoordinate
    {
      get
      {
        return FromPoint.Coordinate;
      }
    }
    
    public override IViewSupportsCursor ClickWindow
    {
      get
      {
        return FromPoint.ClickWindow;
      }
    }

    public override UInt32 FromPointSerial
    {
      get
      {
        return pointID;
      }
    }

    public override void Clear()
    {
      this.FromPoint.Clear();
      base.Clear();
    }

    /// <summary>
    /// Not used by this pair.
    /// </summary>
    /// <param name="entity"></param>
    public override void SetFromEntity(Brimeto.Vce.Interfaces.SnapIn.ISnapIn entity)
    {
    }
    #endregion

    /// <summary>
    /// Lets code in this assembly set the caption of the inherited group box around the pair.
    /// </summary>
    internal void SetPairHeader(String text)
    {
      groupBox1.Text = text;
    }
  }
}
