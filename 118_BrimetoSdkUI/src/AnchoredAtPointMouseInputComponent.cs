using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.ModelView;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Provides an implementation of <see cref="IAllowAnchorPointInput"/>.
  /// Is used as "composition" support for mouse input controls.
  /// </summary>
  public class AnchoredAtPointMouseInputComponent : IAllowAnchorPointInput
  {
    /// <summary>
    /// Displayed when <see cref="AdjustByAnchorPoint"/> is <see langword="true"/>, and
    /// the adjusted cursor point has a "pick effect" along one axis only, i.e. it's
    /// along either an X- or Y-Ortho direction, with respect to the <see cref="AnchorPoint"/>.
    /// </summary>
    private OrthoCursor m_OrthoCursor;

    /// <summary>
    /// Displayed when <see cref="AdjustByAnchorPoint"/> is <see langword="true"/>, and
    /// the adjusted cursor point has a "pick effect" along both axes, i.e. it's "tracking"
    /// to the <see cref="AnchorPoint"/>.
    /// </summary>
    private TrackingCursor m_TrackingCursor;

    /// <summary>
    /// Passed to the client support to display the station cursor.
    /// </summary>
    protected StationCursor m_StationCursor;

    /// <summary>
    /// Needed when the input handles visual snaps.
    /// </summary>
    private readonly IUseVisualSnaps visualSnapsUser;

    /// <summary>
    /// Needed by this class and its implementation, to add <see cref="IViewBase.ShowCursor"/> support.
    /// </summary>
    private readonly IAllowMouseInput mouseInputDevice;

    /// <summary>
    /// Provides the locked coordinate system and the allowed coordinate system types.
    /// </summary>
    private readonly IMouseInputProperties mouseInputProperties;

    /// <summary>
    /// Needed by this class and its implementation, to allow pick support for the running snaps
    /// of the view/control.
    /// </summary>
    private readonly IAllowCoordinateMouseInput coordinateMouseInput;

    /// <summary>
    /// Needed by this class and its implementation, to allow cursor display operations.
    /// </summary>
    private readonly ISupportAnchorPointInput anchorPointInputSupport;

    /// <summary>
    /// True when the control that uses this component is created to edit coordinates.
    /// </summary>
    private readonly bool isCoordinateEdit;

    /// <summary>
    /// Callback to provide extra validation for <see cref="AnchorPoint"/> (e.g. validate
    /// "anchor lock" coordinate system). If assigned, this function will be called in place
    /// of the standard validation code.
    /// </summary>
    private readonly Func<MousePosition, bool> allowAnchorPointChangeOverride;

    /// <summary>
    /// Removes the snaps and snap points of the last view the mouse moved in.
    /// </summary>
    private Action m_OnDisposedTLD;

    /// <summary>
    /// See <see cref="SnappingFilterFunc"/>.
    /// </summary>
    private SnappingFilterFuncDelegate m_SnappingFilterFunc;

    /// <summary>
    /// See <see cref="PreviousAnchorPoint"/>.
    /// </summary>
    private Point3D m_PrevAnchorPoint;

    /// <summary>
    /// See <see cref="AnchorPoint"/>.
    /// </summary>
    private MousePosition m_AnchorPoint;

    /// <summary>
    /// See <see cref="AdjustByAnchorPoint"/>.
    /// </summary>
    private bool m_AdjustByAnchorPoint;

    /// <summary>
    /// Provides the array of cursor-providing objects that will display "this" cursor.
    /// </summary>
    private ISimpleCursor[] mCursorComponents;

    /// <summary>
    /// See <see cref="CursorStyle"/>.
    /// </summary>
    private CursorStyle mCursorStyle;

    /// <summary>
    /// Retrieved thru the constructor. Needed to address the composition.
    /// </summary>
    private ISupportCoordinateMouseInput internalComposition;

    private readonly object objReference;

    private readonly IClientSupport clientSupport;

    private IInputSettings inputSettings;

    private IGestureDispatcher gestureDispatcher;

    private EventHandler amE;

    public AnchoredAtPointMouseInputComponent(ISupportAnchorPointInput anchorPointInputSupport,
                                              ISupportCoordinateMouseInput coordinateInputSupport,
                                              IAllowMouseInput mouseInput,
                                              IMouseInputProperties mouseInputProperties,
                                              IAllowCoordinateMouseInput coordinateMouseInput,
                                              IUseVisualSnaps visualSnaps,
                                              ITextBoxAdapter textbox,
                                              object control,
                                              IHandleLoadedAndUnloaded loadedAndUnloaded, 
                                              IClientSupport clientSupport,
                                              Func<MousePosition, bool> allowAnchorPointChangeOverride = null, 
                                              bool thisIsACoordinateEdit = false)
    {

      internalComposition = coordinateInputSupport;
      isCoordinateEdit = thisIsACoordinateEdit;

      mouseInputDevice = mouseInput;

      this.mouseInputProperties = mouseInputProperties;

      mouseInputDevice.AllowMouseInputFuncs.Add(AllowMouseInput);
      mouseInputDevice.MouseMoveInViewAction = (Action<IViewSupportsCursor, IMouseEventArgsAdapter>)Delegate.Combine(mouseInputDevice.MouseMoveInViewAction, new Action<IViewSupportsCursor, IMouseEventArgsAdapter>(OnMouseMoveInView));

      // Reset the context menu checks
      mouseInputDevice.AllowContextMenuFuncs.Clear();

      mouseInputDevice.AllowContextMenuFuncs.Insert(0, AllowContextMenu);
      mouseInputDevice.ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(OnShowCursor);

      this.coordinateMouseInput = coordinateMouseInput;

      visualSnapsUser = visualSnaps;

      objReference = control;

      this.clientSupport = clientSupport;

      this.gestureDispatcher = clientSupport.GestureDispatcher;
      this.inputSettings = clientSupport.InputSettings;

      this.allowAnchorPointChangeOverride = allowAnchorPointChangeOverride;

      this.anchorPointInputSupport = anchorPointInputSupport;

      m_PrevAnchorPoint = Point3D.Undefined;

      anchorPointInputSupport.OnlyAllowCursorInAnchorPointView = true;

      mCursorComponents = Array.Empty<ISimpleCursor>();

      visualSnapsUser.UseVisualSnaps = true;

      AdjustByAnchorPoint = false;

      textbox.OnEnterAction = (Action)Delegate.Combine(textbox.OnEnterAction, new Action(delegate
      {
        UpdateScrollAnchor();
      }));
      textbox.OnLeaveAction = (Action)Delegate.Combine(textbox.OnLeaveAction, new Action(delegate
      {
        ClearScrollAnchor();

        inputSettings.RunningOrthoSnapMode = inputSettings.OrthoSnapMode;
      }));

      anchorPointInputSupport.CursorComponentsObservable.Subscribe(componentArray => SetCursorComponents(componentArray));

      m_OrthoCursor = new OrthoCursor(this.inputSettings, null);
      m_TrackingCursor = new TrackingCursor(this.inputSettings, null);

      m_StationCursor = new StationCursor(this.inputSettings, null);

      loadedAndUnloaded.LoadedAction = (Action)Delegate.Combine(loadedAndUnloaded.LoadedAction, new Action(OnLoadControl));
      loadedAndUnloaded.UnloadedAction = (Action)Delegate.Combine(loadedAndUnloaded.UnloadedAction, new Action(OnUnloadControl));
    }

    private void OnMouseMoveInView(IViewSupportsCursor view, IMouseEventArgsAdapter args)
    {
      if (CanAdjustByAnchorPoint())
      {
        Point p = new Point(args.X, args.Y);

        // Adjust if possible, and if the result would be to move the reference point.
        if (clientSupport.AdjustCursorPointByAnchorPosition(view, PreviousAnchorPoint, AnchorPoint.Position, ref p, out _))
        {
          MouseEventArgsAdapter mouseEvent = new MouseEventArgsAdapter(args.Button, args.Clicks, p.X, p.Y, args.Delta);
          mouseInputDevice.OnMouseMoveInViewEvent(view, mouseEvent);
        }
        else
          mouseInputDevice.OnMouseMoveInViewEvent(view, args);
      }
      else
        mouseInputDevice.OnMouseMoveInViewEvent(view, args);

      Boolean useVisualSnaps = visualSnapsUser.UseVisualSnaps;

      if (view.SupportsVisualSnaps())
      {
        // Remove grips
        view.RemoveCadGrips();

        if (useVisualSnaps)
        {
          // Update snaps to provide accuracy for point computation
          if (AnchorPoint != null)
          {
            visualSnapsUser.SnappedPoint = AnchorPoint.Position;
            view.SetSnapFromPoint(AnchorPoint.Position);
          }
          else
            view.SetSnapFromPoint(Point3D.Undefined);

          if (coordinateMouseInput.RunningSnapsOverride.Length > 0)
            view.GetObjectSnapUnderCursor(new Point(args.X, args.Y), coordinateMouseInput.RunningSnapsOverride, SnappingFilterFunc);
          else
            view.GetObjectSnapUnderCursor(new Point(args.X, args.Y), inputSettings.RunningSnaps, SnappingFilterFunc);

          m_OnDisposedTLD = view.RemoveSnapsAndSnapPoints;
        }
      }
    }

    private void OnShowCursor(ICollection interestedParties, IViewSupportsCursor view, Point p, ShowCursorArgs e)
    {
      if (e.Handled)
        return;

      if (CursorComponents.Length > 0)
        view.HostCursor = ViewCursorType.Invisible;
      else
        view.HostCursor = ViewCursorType.DisplayedByGDI;

      Point adjustedPoint = new Point();
      AdjustedPointMode adjustMode = new AdjustedPointMode();

      bool adjustmentCheck = false;

      if (CanAdjustByAnchorPoint())
      {
        adjustedPoint = new Point(p.X, p.Y);

        // Adjust if possible, and if the result would be move the current point during cursor display.
        adjustmentCheck = clientSupport.AdjustCursorPointByAnchorPosition(view, PreviousAnchorPoint, AnchorPoint.Position, ref adjustedPoint, out adjustMode);
      }

      // Draw all cursor components
      for (int index = 0; index < CursorComponents.Length; ++index)
      {
        // The rubber line cursor follows the adjusted point
        if (adjustmentCheck && (CursorComponents[index] is RubberLineCursor))
        {
          gestureDispatcher.PushVisibleCursor(CursorComponents[index].Show(interestedParties, view, adjustedPoint));
          continue;
        }
        
        gestureDispatcher.PushVisibleCursor(CursorComponents[index].Show(interestedParties, view, p));
      }

      if (adjustmentCheck)
      {
        // Draw the effect cursors
        if (adjustMode == AdjustedPointMode.Ortho)
          gestureDispatcher.PushVisibleCursor(m_OrthoCursor.Show(interestedParties, view, adjustedPoint));
        else if (adjustMode == AdjustedPointMode.Tracking)
          gestureDispatcher.PushVisibleCursor(m_TrackingCursor.Show(interestedParties, view, adjustedPoint));
      }

      clientSupport.DoStationCursor(m_StationCursor, null, interestedParties, view, p);

      mouseInputDevice.OnShowGdiCursor(interestedParties, view, p);

      e.Handled = true;
    }

    /// <summary>
    /// <para>
    /// Checks the locked UCS against the UCS of the input view to determine if they are wrong
    /// (i.e., different).
    /// </para>
    /// <para>
    /// This function is public only for testing purposes.
    /// </para>
    /// </summary>
    /// <param name="view"></param>
    public bool CheckWrongUCS(IViewSupportsCursor view)
    {
      if (coordinateMouseInput.LockedUCS == null)
        // Not wrong in the sense that limiting test should not be performed, at all
        return false;
      else if (view.UCSToWorld == null)
      {
        // View UCS is unknown: only an identity locked UCS is accepted
        if (coordinateMouseInput.LockedUCS.IsIdentity)
          return false;
        else
          return true;
      }

      return UCSHelper.GetUcsTiltToEachOther(coordinateMouseInput.LockedUCS.Row(2), view.UCSToWorld) != 0;
    }

    /// <summary>
    /// This method adjust a point on ortho direction with the anchorPosition reference,
    /// choosing the nearest direction
    /// </summary>
    /// <param name="view"></param>
    /// <param name="anchorPosition"></param>
    /// <param name="position"></param>
    /// <returns>True if position was adjusted</returns>
    public static bool AdjustToOrthoPosition(IViewBase view, Point3D anchorPosition, ref Point3D position)
    {
      //Distance is return from 0.0 to infinite
      double tDX = System.Math.Abs(position.X - anchorPosition.X);
      double tDY = System.Math.Abs(position.Y - anchorPosition.Y);

      // X ? : If X distance < Y distance then X is fixed.
      if (tDX < tDY)
        position.X = anchorPosition.X;
      else // X is not fixed, so fix Y
        position.Y = anchorPosition.Y;

      return true;
    }

    /// <summary>
    /// This method adjust a point on tracking direction with the anchorPosition reference
    /// </summary>
    /// <param name="view"></param>
    /// <param name="anchorPosition">Origin position (current)</param>
    /// <param name="position">Position that will be adjusted</param>
    /// <returns>True if position will be adjusted</returns>
    public static bool AdjustToTrackingPosition(IViewBase view, Point3D prevAnchorPosition, Point3D anchorPosition, double toleranceX, double toleranceY, ref Point3D position, out bool orthoToLastLine)
    {
      double tDX;                 // Hold the (Cursor-Origin) X distance
      double tDY;                 // Hold the (Cursor-Origin) Y distance
      double deltaX, deltaY;
      Point3D projection;
      Point3D prevPoint;

      orthoToLastLine = false;

      tDX = System.Math.Abs(position.X - anchorPosition.X);
      tDY = System.Math.Abs(position.Y - anchorPosition.Y);

      // X ? : If X distance <= Y distance then X is fixed.
      if (tDX <= tDY)
      {
        if ((tDX <= toleranceX) && (tDY > toleranceY))
        {
          // Project the position on the vertical axis in the same way as projection
          position.X = anchorPosition.X;
          return true;
        }
      }
      else if ((tDY <= toleranceY) && (tDX > toleranceX))
      {
        position.Y = anchorPosition.Y;
        return true;
      }

      if (prevAnchorPosition.IsUndefined)
        return false;

      Line2D.IsThruPoint(ref prevAnchorPosition, ref anchorPosition, ref position, out _, out projection, out _, toleranceX);
      if (projection.IsUndefined)
        return false;

      Vector3D diff = position - projection;
      // is close to the line connecting new and previously selected points
      if ((System.Math.Abs(diff.X) <= toleranceX) && (System.Math.Abs(diff.Y) <= toleranceY))
      {
        //Set the position on Line2
        position.X = projection.X;
        position.Y = projection.Y;
        orthoToLastLine = true;
        return true;
      }

      // perpendicular into the line connecting new and previously selected points
      deltaX = anchorPosition.X - prevAnchorPosition.X;
      deltaY = anchorPosition.Y - prevAnchorPosition.Y;

      // Points on the lines are:
      // (anchorPosition.X, anchorPosition.Y)-(anchorPosition.X - deltaY, anchorPosition.Y + deltaX)
      prevPoint = anchorPosition + new Point3D(-deltaY, deltaX);
      Line2D.IsThruPoint(ref anchorPosition, ref prevPoint, ref position, out _, out projection, out _, toleranceX);

      // Not parallel lines
      if (!projection.IsUndefined
        &&
         // can project from prev point onto the anchorPosition to point line
         (System.Math.Abs((diff = position - projection).X) <= toleranceX)
        && (System.Math.Abs(diff.Y) <= toleranceY))
      {
        //Set the position on Line2
        position.X = projection.X;
        position.Y = projection.Y;
        orthoToLastLine = true;
        return true;
      }

      return false;
    }

    #region Implementation of IAllowAnchorPointInput

    /// <summary>
    /// Returns <see langword="true"/> when the cursor point can be adjusted relative
    /// to the <see cref="AnchorPoint"/>.
    /// </summary>
    /// <returns></returns>
    protected bool CanAdjustByAnchorPoint()
    {
      if (!AdjustByAnchorPoint)
        return false;

      if (AnchorPoint == null)
        return false;

      if (isCoordinateEdit)
        return true;

      return false;
    }

    /// <summary>
    /// Sets <see cref="AnchorPoint"/> to <see langword="null"/>.
    /// </summary>
    public void ClearAnchorPoint()
    {
      AnchorPoint = null;

      internalComposition.DefineCursor();
      UpdateScrollAnchor();
    }

    /// <summary>
    /// Represents the surrogate property.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MousePosition AnchorPoint
    {
      get { return m_AnchorPoint; }
      set
      {
        if (AllowAnchorPointChange(value))
        {
          if (value == null)
          {
            visualSnapsUser.SnappedPoint = Point3D.Undefined;
            inputSettings.ClearVisualSnaps = true;
          }

          m_AnchorPoint = value;

          internalComposition.DefineCursor();

          UpdateScrollAnchor();

          // For further processing.
          FireAnchorPointChangedEvent();
        }
      }
    }

    /// <summary>
    /// The anchor point that preceded <see cref="AnchorPoint"/>; used when adjusting the cursor point.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Point3D PreviousAnchorPoint
    {
      get { return m_PrevAnchorPoint; }
      set
      {
        m_PrevAnchorPoint = value;

        internalComposition.DefineCursor();

        UpdateScrollAnchor();
      }
    }

    /// <summary>
    /// Represents the surrogate property. Is set to <see langword="false"/> in
    /// the constructor.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool AdjustByAnchorPoint
    {
      get { return m_AdjustByAnchorPoint; }
      set { m_AdjustByAnchorPoint = value; }
    }

    /// <summary>
    /// <para>
    /// To be called after successfully assigning <see cref="AnchorPoint"/>.
    /// </para>
    /// <para>
    /// This function is public only for testing purposes.
    /// </para>
    /// </summary>
    public void FireAnchorPointChangedEvent()
    {
      if (amE != null)
        amE(objReference, EventArgs.Empty);
    }

    /// <summary>
    /// <para>
    /// The intended method to be called when <see cref="IAllowAnchorPointInput.AnchorPoint"/>
    /// is about to be changed.
    /// </para>
    /// <para>
    /// This function is public only for testing purposes.
    /// </para>
    /// </summary>
    /// <param name="ap"></param>
    /// <returns></returns>
    public bool AllowAnchorPointChange(MousePosition ap)
    {
      // Bypass all standard validation
      if (allowAnchorPointChangeOverride != null)
        // Will return a definitive result
        return allowAnchorPointChangeOverride(ap);
      else
      {
        if (mouseInputProperties.LockedCoordinateSystem != null && ap != null && mouseInputProperties.LockedCoordinateSystem.ContainerSerial != ap.CoordinateSystem.ContainerSerial)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Represents the surrogate property.
    /// </summary>
    [Category("Appearance"), Description("Indicates the type of GDI cursor to use when this control has the focus."), TypeConverter(typeof(CursorStyleConverter)), DefaultValue(CursorStyle.PickAperture | CursorStyle.CrossHair)]
    public CursorStyle CursorStyle
    {
      get { return mCursorStyle; }
      set { mCursorStyle = value; }
    }

    /// <summary>
    /// Returns a collection of the cursors to be used for a given style of input
    /// (e.g.: plane, line, etc.).
    /// </summary>
    /// <param name="mi"></param>
    /// <returns></returns>
    public ISimpleCursor[] GetDefaultCursorParts(IAllowCoordinateMouseInput mi, IAllowAnchorPointInput api)
    {
      List<ISimpleCursor> cursorList = new List<ISimpleCursor>();

      if ((CursorStyle.RubberBox & mi.CursorStyle) == CursorStyle.RubberBox)
      {
        cursorList.Add(new RubberBoxCursor(api.AnchorPoint, inputSettings, 0.0, null));
      }

      if ((CursorStyle.RubberCircle & mi.CursorStyle) == CursorStyle.RubberCircle)
      {
        cursorList.Add(new RubberCircleCursor(api.AnchorPoint, inputSettings, null));
      }

      if ((CursorStyle.RubberLine & mi.CursorStyle) == CursorStyle.RubberLine)
      {
        cursorList.Add(new RubberLineCursor(api.AnchorPoint, inputSettings, null));
      }

      if ((CursorStyle.CrossHair & mi.CursorStyle) == CursorStyle.CrossHair)
      {
        // Show the cross-hair only if any of the snaps are Plane or Element snaps.
        SnapMode[] testSnapModes = mi.ReducedRunningSnaps;
        bool containsPlaneOrElementSnaps = testSnapModes.Any(t => t == SnapMode.PlaneOrElementSnapPickMask);

        if (containsPlaneOrElementSnaps)
        {
          cursorList.Add(new CrossHairCursor(inputSettings, null));
        }
      }
      
      if ((CursorStyle.PickAperture & mi.CursorStyle) == CursorStyle.PickAperture)
      {
        SnapMode[] mo = mi.RunningSnapsOverride;
        bool picki = (mo.Length > 0) ? inputSettings.SnapsUsePicking(mo) : inputSettings.RunningSnapsUsePicking;
        if (picki)
        {
          cursorList.Add(new PickApertureCursor(inputSettings, null));
        }
      }

      return cursorList.ToArray();
    }

    public ISimpleCursor[] CursorComponents
    {
      get { return mCursorComponents; }
      set
      {
        DisposeCursor();

        if (value == null)
        {
          throw new ArgumentNullException("value");
        }

        mCursorComponents = value;

        gestureDispatcher.RedisplayCursor();
      }
    }

    protected void DisposeCursor()
    {
      ISimpleCursor[] current = mCursorComponents;

      // Dispose of current cursor components
      for (int index = 0; index < current.Length; ++index)
      {
        current[index].Dispose();
      }

      mCursorComponents = Array.Empty<ISimpleCursor>();
    }

    /// <summary>
    /// <para>
    /// To be called after assigning <see cref="AnchorPoint"/>.
    /// </para>
    /// <para>
    /// This function is public only for testing purposes.
    /// </para>
    /// </summary>
    public void UpdateScrollAnchor()
    {
      if (AnchorPoint != null)
        ComputationManager.SetAnchorProperty(AnchorPoint);
      else
        ComputationManager.UnsetAnchorProperty();
    }

    protected virtual void ClearScrollAnchor()
    {
      ComputationManager.UnsetAnchorProperty();
    }

    public SnappingFilterFuncDelegate SnappingFilterFunc
    {
      get { return m_SnappingFilterFunc; }
      set { m_SnappingFilterFunc = value; }
    }

    public event EventHandler AnchorPointChanged
    {
      add
      {
        EventHandler prev = amE;

        EventHandler current;

        do
        {
          current = prev;

          EventHandler comb = (EventHandler)Delegate.Combine(current, value);

          prev = Interlocked.CompareExchange(ref amE, comb, current);

        } while (prev != current);
      }

      remove
      {
        EventHandler prev = amE;

        EventHandler current;

        do
        {
          current = prev;

          EventHandler rem = (EventHandler)Delegate.Remove(current, value);

          prev = Interlocked.CompareExchange(ref amE, rem, current);

        } while (prev != current);
      }
    }

    private bool AllowMouseInput(IViewSupportsCursor view)
    {
      if (CheckWrongUCS(view))
        return false;

      ISpacialContainer sc = ((IRenderedModel)view).ViewContainer as ISpacialContainer;
      if (sc == null)
        return false;

      var vcsd = sc.CoordinateSystemDefinition;

      if (anchorPointInputSupport.OnlyAllowCursorInAnchorPointView)
      {
        if (AnchorPoint != null && (AnchorPoint.CoordinateSystem.ContainerSerial != vcsd.ContainerSerial))
          return false;
      }

      // Refine the test if the anchor is locked
      if (mouseInputProperties.LockedCoordinateSystem != null && mouseInputProperties.LockedCoordinateSystem.ContainerSerial != vcsd.ContainerSerial)
        return false;

      if (mouseInputProperties.AllowedCStypes.Count > 0)
      {
        if (!mouseInputProperties.AllowedCStypes.Contains(vcsd.CSType))
          return false;
      }

      return true;
    }

    private bool AllowContextMenu(IViewSupportsCursor view)
    {
      if (view == null)
        return false;

      if (coordinateMouseInput.RunningSnapsOverride.Length > 0)
      {
        // A leading element snap override disallows the context menu
        SnapMode testSnap = coordinateMouseInput.RunningSnapsOverride[0];
        if (testSnap == SnapMode.PlaneOrElementSnapPickMask)
          return false;
      }

      // Two element snap overrides disallow the context menu as well
      if (coordinateMouseInput.RunningSnapsOverride.Length == 2)
      {
        if (coordinateMouseInput.RunningSnapsOverride[0] == SnapMode.PlaneOrElementSnapPickMask &&
            coordinateMouseInput.RunningSnapsOverride[1] == SnapMode.PlaneOrElementSnapPickMask)
          return false;
      }

      var viewContainer = ((IRenderedModel)view).ViewContainer as ISpacialContainer;
      if (viewContainer == null)
        return false;

      var vcsd = viewContainer.CoordinateSystemDefinition;

      if (anchorPointInputSupport.OnlyAllowCursorInAnchorPointView)
      {
        if (AnchorPoint != null && (AnchorPoint.CoordinateSystem.ContainerSerial != vcsd.ContainerSerial))
          return false;
      }

      return true;
    }

    private void SetCursorComponents(ISimpleCursor[] componentArray)
    {
      DisposeCursor();
      CursorComponents = componentArray;
    }

    private void OnLoadControl()
    {
      // Create on-demand, for ortho, tracking and station cursors
      m_OrthoCursor = m_OrthoCursor ?? 
                     new OrthoCursor(clientSupport.InputSettings, null);
      m_TrackingCursor = m_TrackingCursor ??
                        new TrackingCursor(clientSupport.InputSettings, null);
      m_StationCursor = m_StationCursor ??
                        new StationCursor(clientSupport.InputSettings, null);

      internalComposition.DefineCursor();
    }

    private void OnUnloadControl()
    {
      m_OnDisposedTLD?.Invoke();
      m_OnDisposedTLD = null;

      m_OrthoCursor?.Dispose();
      m_TrackingCursor?.Dispose();
      m_StationCursor?.Dispose();

      DisposeCursor();
    }
    #endregion
  }
}
