using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Mouse input anchored at an alignment: a click in a view is taken to the nearest point of the station provider (else of the
  /// base line), whose station and offset are handed to the control. It shows the cross hair, pick aperture and station cursors.
  /// </summary>
  public class AnchoredAtAlignmentMouseInputComponent : IAllowAnchoredAtAlignmentMouseInput
  {
    private readonly IFocusable focusable;
    private readonly IAllowMouseInput mouseInputDevice;
    private readonly IAllowCoordinateMouseInput coordinateMouseInput;
    private readonly ISupportAnchoredAtAlignmentInput alignmentInputSupport;
    private readonly ISupportCoordinateMouseInput coordinateInputSupport;
    private readonly IUseVisualSnaps visualSnapsUser;
    private readonly IClientSupport clientSupport;
    private readonly object objReference;

    private CrossHairCursor m_CrossHairCursor;
    private PickApertureCursor m_PickCursor;
    private StationCursor m_StationCursor;

    public AnchoredAtAlignmentMouseInputComponent(IFocusable focusable,
                                                  ICustomControl customControl,
                                                  IAllowMouseInput mouseInput,
                                                  IMouseInputProperties mouseInputProperties,
                                                  IAllowCoordinateMouseInput coordinateMouseInput,
                                                  ISupportAnchoredAtAlignmentInput alignmentInputSupport,
                                                  ISupportCoordinateMouseInput coordinateInputSupport,
                                                  IUseVisualSnaps visualSnaps,
                                                  IHandleLoadedAndUnloaded loadedAndUnloaded,
                                                  IClientSupport clientSupport,
                                                  object control)
    {
      this.focusable = focusable;
      mouseInputDevice = mouseInput;
      this.coordinateMouseInput = coordinateMouseInput;
      this.alignmentInputSupport = alignmentInputSupport;
      this.coordinateInputSupport = coordinateInputSupport;
      visualSnapsUser = visualSnaps;
      this.clientSupport = clientSupport;
      objReference = control;

      m_CrossHairCursor = new CrossHairCursor(clientSupport.InputSettings, null);
      m_PickCursor = new PickApertureCursor(clientSupport.InputSettings, null);
      m_StationCursor = new StationCursor(clientSupport.InputSettings, null);

      mouseInputDevice.ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(OnShowCursor);

      loadedAndUnloaded.LoadedAction = (Action)Delegate.Combine(loadedAndUnloaded.LoadedAction, new Action(OnLoadControl));
      loadedAndUnloaded.UnloadedAction = (Action)Delegate.Combine(loadedAndUnloaded.UnloadedAction, new Action(OnUnloadControl));
    }

    /// <summary>
    /// Distance by which the base line is extended at both ends when it is searched.
    /// </summary>
    public double PolysegExtend { get; set; }

    public ISimpleCursor CrossHarCursor => m_CrossHairCursor;

    public ISimpleCursor PickCursor => m_PickCursor;

    public IStationCursor StationCursor => m_StationCursor;

    public bool PickApertureEnabled => (coordinateMouseInput.CursorStyle & CursorStyle.PickAperture) != 0;

    public bool ShowCrossHairCursor => (coordinateMouseInput.CursorStyle & CursorStyle.CrossHair) != 0;

    public event EventHandler StationProviderChanged;

    public void FireStationProviderChanged()
    {
      DefineCursor();
      StationProviderChanged?.Invoke(objReference ?? this, EventArgs.Empty);
    }

    /// <summary>
    /// The cursor follows the station provider: cross hair and pick aperture while there is one to anchor at, none otherwise.
    /// </summary>
    public void DefineCursor()
    {
      coordinateMouseInput.CursorStyle = alignmentInputSupport.StationProvider != null
        ? CursorStyle.CrossHair | CursorStyle.PickAperture
        : CursorStyle.None;
    }

    /// <summary>
    /// The nearest point of the station provider, else of the base line, with its station and offset; undefined where neither has one.
    /// </summary>
    public Point3D FindAnchorPoint(Point3D refPoint, out double station, out double offset)
    {
      Point3D found = FindAnchorPointOnStationProvider(refPoint, out station, out offset);
      if (!found.IsUndefined)
        return found;
      return FindAnchorPointOnBaseLine(refPoint, out station, out offset);
    }

    public Point3D FindAnchorPointOnStationProvider(Point3D refPoint, out double station, out double offset)
    {
      station = double.NaN;
      offset = double.NaN;
      IStationComputation provider = alignmentInputSupport.StationProvider;
      if (provider == null || refPoint.IsUndefined)
        return Point3D.Undefined;
      return provider.FindClosestPoint(refPoint, out station, out offset);
    }

    public Point3D FindAnchorPointOnBaseLine(Point3D refPoint, out double station, out double offset)
    {
      station = double.NaN;
      offset = double.NaN;
      IPolyseg baseLine = alignmentInputSupport.BaseLine2;
      if (baseLine == null || refPoint.IsUndefined)
        return Point3D.Undefined;
      PolySeg line = ((IHorizontalPolyseg)baseLine).ComputePolySeg();
      if (line == null || line.Count < 2)
        return Point3D.Undefined;

      // Extend the line at both ends by PolysegExtend along its end segments; stations stay measured from its own start.
      Point3D[] points = line.ToPoint3DArray();
      if (PolysegExtend > 0)
      {
        points[0] = Extend(points[1], points[0], PolysegExtend);
        points[points.Length - 1] = Extend(points[points.Length - 2], points[points.Length - 1], PolysegExtend);
      }
      var searched = new PolySeg(points);
      if (!searched.FindPointFromPoint(refPoint, null, null, out Point3D onLine, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _,
                                       out double _, out station, out offset))
        return Point3D.Undefined;
      if (PolysegExtend > 0)
        station -= PolysegExtend;
      return onLine;
    }

    private static Point3D Extend(Point3D from, Point3D end, double distance)
    {
      Vector3D direction = new Vector3D(end.X - from.X, end.Y - from.Y, 0);
      double length = direction.Length2D;
      if (length == 0)
        return end;
      return new Point3D(end.X + direction.X / length * distance, end.Y + direction.Y / length * distance, end.Z);
    }

    /// <summary>
    /// A left click in a view the control takes input from is anchored at the alignment: its station and offset go to the control.
    /// </summary>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (e.Button != eMouseButtons.Left || !(sendingView is IRenderedModel))
        return;
      if (mouseInputDevice.AllowMouseInputFuncs.Any(allow => !allow(sendingView)))
        return;

      Point3D clicked = Point3D.Undefined;
      if (sendingView is I2DProjection)
        clicked = ((I2DProjection)sendingView).ConvertPageToProject(new Point3D(e.X, e.Y));
      if (clicked.IsUndefined)
        return;

      Point3D anchor = FindAnchorPoint(clicked, out double station, out double offset);
      if (anchor.IsUndefined)
        return;

      if (!focusable.Focused)
        focusable.Focus();
      visualSnapsUser.SnappedPoint = anchor;
      alignmentInputSupport.OnFoundPoint(anchor, station, offset);
      coordinateInputSupport.UpdateDisplay();
      mouseInputDevice.DoAutomaticTab();
    }

    private void OnShowCursor(ICollection interestedParties, IViewSupportsCursor view, Point p, ShowCursorArgs e)
    {
      if (e.Handled)
        return;
      if (ShowCrossHairCursor)
        clientSupport.GestureDispatcher.PushVisibleCursor(m_CrossHairCursor.Show(interestedParties, view, p));
      if (PickApertureEnabled)
        clientSupport.GestureDispatcher.PushVisibleCursor(m_PickCursor.Show(interestedParties, view, p));
      mouseInputDevice.OnShowGdiCursor(interestedParties, view, p);
    }

    private void OnLoadControl()
    {
      if (m_CrossHairCursor == null)
        m_CrossHairCursor = new CrossHairCursor(clientSupport.InputSettings, null);
      if (m_PickCursor == null)
        m_PickCursor = new PickApertureCursor(clientSupport.InputSettings, null);
      if (m_StationCursor == null)
        m_StationCursor = new StationCursor(clientSupport.InputSettings, null);
      DefineCursor();
    }

    private void OnUnloadControl()
    {
      m_CrossHairCursor?.Dispose();
      m_PickCursor?.Dispose();
      m_StationCursor?.Dispose();
      m_CrossHairCursor = null;
      m_PickCursor = null;
      m_StationCursor = null;
    }
  }
}
