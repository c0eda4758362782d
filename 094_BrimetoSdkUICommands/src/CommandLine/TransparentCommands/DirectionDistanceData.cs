/*
 * Holds a point given as a direction and distance from an anchor, and turns it into a point.
 * GetStartPoint sets the anchor, either from the configured control or by asking the platform for
 * a coordinate, then moves on to the next input step. Direction, Distance and Quadrant, set
 * afterwards, feed UCSCoordinate, which starts from StartPoint. WorldCoordinate then maps that
 * point through the anchor view's UCS-to-world matrix. Reset clears the values so the object can
 * be filled again.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.ClientSupport;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Properties;
using Brimeto.Vce.UI.View;
using System;
using System.Threading.Tasks;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
  public class DirectionDistanceData
  {
    private MousePosition _anchorPoint;
    private double _directionAngle;
    private int _usagePlane;
    private double _distance;
    private ResponseStatus _status;
    public DirectionDistanceData()
    {
    }
    public DirectionDistanceData(MousePosition anchorPoint) => this._anchorPoint = anchorPoint;
    /// <summary>
    /// Returns true without asking for more input when the coordinate prompt does not succeed;
    /// otherwise it returns the result of getNextInput.
    /// </summary>
    internal static async Task<bool> GetStartPoint(string enterStartPoint, DirectionDistanceData data, ICommandLineCommandPlatform platform,
      ICoordinateEditControl configuredControl, ShowGdiCursorHandler cursorHandler, Func<Task<bool>> getNextInput)
    {
      // A 2D coordinate keeps its dimension count, because the ModifyDimension flag is cleared
      // from the selection control.
      if (configuredControl.Coordinate.Dimensions == 2)
        configuredControl.SelectionControl &= ~CoordinateSelectionControl.ModifyDimension;

      if (configuredControl.AnchorPoint != null)
        data.AnchorPoint = configuredControl.AnchorPoint;
      else
      {
        IPlatformResponse<Point3D, ICoordinateEditControl> coordinate =
          await platform.GetCoordinate(enterStartPoint, (Action<ICoordinateEditControl>) (control =>
          {
            ((IAllowCoordinateMouseInput) control).ProjectionPlaneTransform_Input = false;
            CustomControlExtensions.LockUCSAndCoordinateSystem((ICustomControl) configuredControl, (ICustomControl) control);
            ((IAllowCoordinateMouseInput) control).ProjectionPlaneTransform_Output = false;
          }), (Func<ICoordinateEditControl, bool>) (control => control.Coordinate.Dimensions >= 3), cursorHandler);
        if (coordinate.Status == ResponseStatus.SUCCESS)
          data.AnchorPoint = new MousePosition(coordinate.Control.ClickWindow ??
            platform.ClientSupport.InputSettings.AssumedCursorSupportingView, coordinate.Control.Coordinate,
            coordinate.Control.ResultCoordinateSystem);
        else
          return true;
      }
      return await getNextInput();
    }
    public int Quadrant
    {
      get => this._usagePlane;
      set => this._usagePlane = value;
    }
    public Point3D StartPoint
    {
      get
      {
        // The anchor position is converted into the sending view's UCS when that view has a
        // world-to-UCS matrix; without a matrix the raw position is used, and with no anchor the
        // result is Point3D.Undefined.
        IViewSupportsCursor cursorSupportingView = this.AnchorPoint?.SendingView;
        return cursorSupportingView?.WorldToUCS != (Matrix4D) null
          ? cursorSupportingView.WorldToUCS.TransformPoint(this.AnchorPoint.Position)
          : this.AnchorPoint?.Position ?? Point3D.Undefined;
      }
    }
    public double Direction
    {
      get
      {
        // The setter stores the angle raw and the getter reads it through the quadrant, e.g. a
        // stored 0.5 rad gives pi/2 - 0.5 ≈ 1.071 in quadrant 0 and 3pi/2 + 0.5 in quadrant 3. Any
        // other quadrant, including the 1 set by Reset, returns the stored angle unchanged.
        if (this.Quadrant == 0)
          return Angle.pi_over_2 - this._directionAngle;
        if (this.Quadrant == 3)
          return 3.0 * Angle.pi_over_2 + this._directionAngle;
        if (this.Quadrant == 4)
          return 3.0 * Angle.pi_over_2 - this._directionAngle;
        return this.Quadrant == 5
          ? Angle.pi_over_2 + this._directionAngle
          : this._directionAngle;
      }
      set => this._directionAngle = value;
    }
    public double Distance
    {
      get => this._distance;
      set => this._distance = value;
    }
    public ResponseStatus Status
    {
      get => this._status;
      set => this._status = value;
    }
    public MousePosition AnchorPoint
    {
      get => this._anchorPoint;
      set => this._anchorPoint = value;
    }
    public Point3D UCSCoordinate
    {
      get
      {
        // A NaN direction or distance, as left by Reset, makes the point undefined instead of
        // passing it to Go.
        if (this.StartPoint.IsUndefined || double.IsNaN(this.Direction) || double.IsNaN(this.Distance))
          return Point3D.Undefined;
        return this.StartPoint.Go(this.Direction, this.Distance);
      }
    }
    public Point3D WorldCoordinate
    {
      get
      {
        // With no anchor view, or a view without a UCS-to-world matrix, the UCS point is returned
        // unchanged.
        switch (this.AnchorPoint?.SendingView)
        {
          case null:
          case IViewSupportsCursor sendingView1 when sendingView1.UCSToWorld == (Matrix4D) null:
            return this.UCSCoordinate;
          case IViewSupportsCursor sendingView2:
            return sendingView2.UCSToWorld.TransformPoint(this.UCSCoordinate);
          default:
            return Point3D.Undefined;
        }
      }
    }
    public void Reset()
    {
      // Quadrant 1 passes the direction through unchanged, and the NaN values keep UCSCoordinate
      // undefined until both direction and distance are set again.
      this.Quadrant = 1;
      this.Distance = double.NaN;
      this.Direction = double.NaN;
      this.AnchorPoint = (MousePosition) null;
    }
    /// <summary>
    /// The resulting point, in world coordinates.
    /// </summary>
    public Point3D Result => this.WorldCoordinate;
  }
}
