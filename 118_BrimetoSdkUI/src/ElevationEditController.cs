namespace Brimeto.Sdk.UI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  #region Vce
  using Brimeto.Vce.Coordinates;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.Point;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;
  using Brimeto.Vce.Units;
  #endregion
  #region Sdk
  using Sdk.Interfaces.UI;
  using Sdk.Interfaces.UI.Cursor;
  using Sdk.Interfaces.UI.Display;
  using Sdk.Units;  
  using Brimeto.Geodetic.Math;
  using Brimeto.Sdk.UserInterfaces;
  #endregion
  using Point = System.Drawing.Point;
  using IProject = Brimeto.Vce.Interfaces.Client.IProject;
  using CoordinateSystemDefinition = Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

  /// <summary>
  /// Class to manage an input box for elevation input.
  /// </summary>
  public class ElevationEditController : IElevationEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties,
    IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IAllowMouseInput, ISupportCoordinateMouseInput, ISupportTextBoxInput,
    ISupportAnchorPointInput, ISupportMouseInput, IEmbeddableControl
  {
    readonly ICustomControl customControl;
    readonly IAllowCoordinateMouseInput allowCoordinateMouseInput;

    readonly IAllowMouseInput allowMouseInput;
    readonly IMouseInputProperties mouseInputProperties;
    readonly IAllowAnchorPointInput anchorPointInput;
    readonly ITextBoxAdapter textbox;
    readonly IShowHideMyIcon hideMyIcon;
    readonly IClientSupport clientSupport;
    readonly System.Reactive.Subjects.Subject<ISimpleCursor[]> cursorComponents = new System.Reactive.Subjects.Subject<ISimpleCursor[]>();


    /// <summary>
    /// Whether the enter key synchronizes the text box.
    /// </summary>
    protected bool m_ProcessEnterKey = false;

    /// <summary>
    /// The elevation edit data
    /// </summary>
    protected ElevationEditData m_ElevationEditData;

    CoordinateDesignerProperties format;
    CrossHairCursor crossHair;
    readonly bool isParser = true;
    bool showCursor = false;
    Vce.Geometry.Point3D snappedPoint;
    bool snapFeedbackImplemented = false;
    bool onlyAllowCursorInAnchorPointView = false;
    
    /// <summary>
    /// Create a ElevationEditController object.
    /// </summary>
    /// <param name="control">The control the ElevationEditController wraps.</param>
    /// <param name="loaderAndUnloader">load / unnload adapter</param>
    /// <param name="textbox">The TextBox the ElevationEditController wraps.</param>
    /// <param name="validate">Object used to validate user input.</param>
    /// <param name="displayStatus">.</param>
    /// <param name="nextControlAction">.</param>
    /// <param name="hideMyIcon">The object that allows the icon and tool tip to be replaced and restored</param>
    /// <param name="clientSupport"></param>
    /// <param name="processTabsInEmbeddableControlGridAction">
    /// Allows an application to provide a callback that is invoked when the Tab key is pressed to perform a 
    /// AutoTab operation. The action delegate is invoked when automatic tabbing is invoked.
    /// <para>If not specified AutoTab is performed locally if possible.</para>
    /// </param>
    public ElevationEditController(
      object control, IHandleLoadedAndUnloaded loaderAndUnloader, ITextBoxAdapter textbox, 
      IValidate validate, IDisplayStatus displayStatus, System.Action nextControlAction, 
      IShowHideMyIcon hideMyIcon, IClientSupport clientSupport, System.Action processTabsInEmbeddableControlGridAction = null)
    {
      this.hideMyIcon = hideMyIcon;
      this.clientSupport = clientSupport;
      this.hideMyIcon.SetImagePath(ControllerStrings.Vce_Icon_Name);
      this.textbox = textbox;
      this.UseVisualSnaps = true;
      this.OnlyAllowCursorInAnchorPointView = false;

      this.customControl = new CustomControlControllerImplementation(
        control == null ? (object)this : control, 
        ControllerStrings.Brimeto_Vce_UI_Controls_ElevationEdit_Name, 
        delegate { return 
            this.CoordinateType == CoordType.GridE ?
              ControllerStrings.Brimeto_Vce_UI_Controls_ElevationEdit_ToolTip :
              ControllerStrings.Brimeto_Vce_UI_Controls_HeightEdit_ToolTip; }, 
        textbox, displayStatus);

      this.textbox.OnEnterAction += HideCursor;
      
      // hook up load/unload process;
      Action dispose = null, unhandleAction = null;
      {
        MouseInputComponent mouseInput = new MouseInputComponent(
          control, clientSupport, nextControlAction, textbox, loaderAndUnloader, this, 
          processTabsInEmbeddableControlGridAction);
        this.allowMouseInput = mouseInput;
        this.mouseInputProperties = mouseInput;

        Action<IProject> install = delegate(IProject n)
        {
          Action unHook = unhandleAction;
          if (unHook != null)
          {
            unHook();
          }
          unhandleAction = null;

          if (n != null)
          {
            ((Vce.Units.Linear)n.Units.Linear).LinearUnitChangeEvent += LinearUnitChanged;
            unhandleAction = delegate { ((Vce.Units.Linear)n.Units.Linear).LinearUnitChangeEvent -= LinearUnitChanged; };
          }
        };

        // setup translation selection components
        this.FormatProperty = new CoordinateDesignerProperties();

        // setup elevation control
        this.allowCoordinateMouseInput =
            new CoordinateMouseInputComponent(
            mouseInput, mouseInput, this, textbox, validate, this, loaderAndUnloader, clientSupport, control);
        this.CursorStyle = CursorStyle.ShowAll;
        this.allowMouseInput.ShowCursorAction =
          new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(this.OnShowGdiCursor) + this.allowMouseInput.ShowCursorAction;

        // setup edit data
        this.m_ElevationEditData = new ElevationEditData(Double.NaN);
        this.DigitizerUpImplemented = true;
        this.anchorPointInput =
          new AnchoredAtPointMouseInputComponent(
          this, this, mouseInput, mouseInput, this.allowCoordinateMouseInput,
          this, textbox, control, loaderAndUnloader, clientSupport, null, false);

        this.AllowMouseInputFuncs.Add(AllowInSnapFeedbackView);
        // text changed
        textbox.OnTextChangedAction += TextBoxTextChanged;

        // synchornize textbox
        textbox.OnLeaveAction += this.TextBoxSynchronize;
        // enter key event
        textbox.OnEnterAction += this.TextBoxEnterKeyPressed;
        // keydown event
        textbox.OnKeyDownAction += this.TextBoxKeyDownProcessed;

        loaderAndUnloader.LoadedAction += delegate
        {
          this.crossHair = new CrossHairCursor(this.clientSupport.InputSettings, null);
          dispose += mouseInput.InputProjectObservable.Subscribe(install).Dispose;
        };
        loaderAndUnloader.UnloadedAction += delegate
        {
          this.crossHair.Dispose();

          Action unHook = dispose;
          if (unHook != null)
          {
            unHook();
          }
          dispose = null;
          unHook = unhandleAction;
          if (unHook != null)
          {
            unHook();
          }
          unhandleAction = null;
        };
      }
    }

    private void TextBoxSynchronize()
    {
    }

    private void HideCursor()
    {
      this.crossHair = new CrossHairCursor(this.clientSupport.InputSettings, null);
      this.CursorStyle = CursorStyle.ShowAll;
    }

    /// <summary>
    /// Gets or sets whether the enter key will invoke a call to SynchronizeTextBox().
    /// </summary>
    /// <description>
    /// If the enter key should invoke a value update.
    /// </description>
    /// <category>
    /// Display
    /// </category>
    [Description("If the enter key should invoke a value update.")]
    [Category("Display")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [DefaultValue(false)]
    public bool ProcessEnterKey
    {
      get { return m_ProcessEnterKey; }
      set { m_ProcessEnterKey = value; }
    }

    /// <summary>
    /// Gets or sets the properties format used to display levation.
    /// </summary>
    /// <description>
    /// The display format for elevation value.
    /// </description>
    /// <category>
    /// Display
    /// </category>
    [Description("The display format for elevation value.")]
    [Category("Display")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    public CoordinateDesignerProperties FormatProperty
    {
      get
      {
        return this.format;
      }

      set
      {
        this.format = value;
      }
    }

    private void ResetFormatProperty()
    {
      this.format = new CoordinateDesignerProperties();
    }

    private CoordinateFormatProperties FormatProp
    {
      get
      {
        // first time set the output property
        CoordinateFormatProperties retProp = 
          this.InputProject != null ? ((CoordinateFormatProperties)((IUnitBase)this.InputProject.Units.Coordinate).Properties).Copy() : 
          new CoordinateFormatProperties(); 
        format.MergeFormatProperty(retProp);
        return retProp;
      }
    }

    /// <summary>
    /// Executes when the mouse is up in a view container.
    /// </summary>
    /// <param name="sendingView">The view that the event originates from.</param>
    /// <param name="e">The arguments.</param>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (e.Button != 0 || sendingView.VceModifierKeys == VceModifierKeys.Alt)
      {
        return;
      }
      
      if(!(sendingView is IRenderedModel))
      {
        return;
      }

      IMemberManagement viewContainer = ((IRenderedModel)sendingView).ViewContainer;

      if(!AllowInSnapFeedbackView(sendingView))
      {
        return;
      }

      if (!ValidateMouseInput(viewContainer))
      {
        return;
      }

      Point p = new Point(e.X, e.Y);

      IViewBase viewBase = sendingView as IViewBase;
      Point3D location = Point3D.Undefined;
      if (viewBase != null)
      {
        location = viewBase.PickLocation(p);
      }

      if (location.IsUndefined && sendingView is I2DProjection)
      {
        location = ((I2DProjection)sendingView).ConvertPageToProject(new Point3D(e.X, e.Y));
      }

      ICoordinateSystemDefinition cs = ((ISpacialContainer)viewContainer).CoordinateSystemDefinition;
      if (cs.ContainerSerial == (uint)ElementSerialNumber.None)
      {
        SnapMode snapUsed;
        uint serialToSnap;
        if (this.FilteredPick(location, sendingView, p, out this.snappedPoint, out snapUsed, out serialToSnap))
        {
          this.OnSnappedPoint(viewContainer, this.SnappedPoint, InputMethod.Digitized, sendingView);
        }
        return;
      }

      if (this.m_ElevationEditData.CoordinateType != CoordType.GridE)
      {
        return;
      }

      if (!(sendingView is I2DProjection))
      {
        return;
      }

      ICollection pick = this.UserFilteredPick(sendingView, p);
      ISpacialMemberManagement spm = (ISpacialMemberManagement)viewContainer;
      SnapMode snapMode;
      uint snappedSerial;
      bool snapped;
      if (spm is ViewContainerBase)
      {
        snapped = ((ViewContainerBase)spm).RunningSnap(
          this.ReducedRunningSnaps, pick, this.ComputePickAperture(sendingView, p), location, Point3D.Undefined,
          (IGiveCameraContext)sendingView, out this.snappedPoint, out snapMode, out snappedSerial, true);
      }
      else
      {
        snapped = spm.RunningSnap(
          this.ReducedRunningSnaps, pick, this.ComputePickAperture(sendingView, p), location, Point3D.Undefined,
          (IGiveCameraContext)sendingView, out this.snappedPoint, out snapMode, out snappedSerial);
      }

      double elevation = double.NaN;
      if (snapped)
      {
        this.SnappedPoint = this.WindowToWorldSpaceTransform(this.SnappedPoint, false);
        if (cs.Z == Vce.Interfaces.Units.CoordinateType.Elevation)
        {
          elevation = this.SnappedPoint.Z;
        }
        else if (cs.Y == Vce.Interfaces.Units.CoordinateType.Elevation)
        {
          elevation = this.SnappedPoint.Y;
        }
      }

      if (double.IsNaN(elevation))
      {
        location = this.WindowToWorldSpaceTransform(location, false);
        elevation = location.Y;
      }

      if (!double.IsNaN(elevation))
      {
        this.m_ElevationEditData.Elevation = elevation;
        this.m_ElevationEditData.ResultUCS = sendingView.UCSToWorld;
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.Digitized));
        this.InputMethod = InputMethod.Digitized;
        this.m_ElevationEditData.ShowAlternativeText = false;
        this.UpdateDisplay();
        this.DoAutomaticTab();
      }
    }

    /// <summary>
    /// Handles raw streaming events from a digitizer.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">The raw digitizer data.</param>
    public void DigitizerRawStreaming(object sender, Brimeto.Sdk.UI.DigitizerRawEventArgs e)
    {
    }

    /// <summary>
    /// Handles up events from a digitizer.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">The mouse and key state of the digitizer, in a cross-platform format.</param>
    public void DigitizerRawUp(object sender, Brimeto.Sdk.UI.DigitizerRawEventArgs e)
    {
    }
    /// <summary>
    /// Handles streaming events from a digitizer.
    /// </summary>
    public void DigitizerStreaming(
      IViewSupportsCursor relatedview,
      DigitizerLocationEventArgs e)
    {
    }
    /// <summary>
    /// Handles down events from a digitizer.
    /// </summary>
    public void DigitizerDown(
      IViewSupportsCursor relatedview,
      DigitizerLocationEventArgs e)
    {

    }
    /// <summary>
    /// Invoked when a digitizer produces a button-up event.
    /// </summary>
    /// <param name="digitizerActiveView">Normally the viewport where the digitizer was active.</param>
    /// <param name="e">Digitizer parameters.</param>
    public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
    {
      // Declarations
      SnapMode[] spms;
      int ii;

      if (((int)e.Buttons & 1) == 0)
      {
        return;
      }

      if (digitizerActiveView == null)
      {
        bool elevationSnapRequested = false;
        spms = RunningSnapsOverride;
        ii = 0;
        for (; ii < spms.Length; ii++)
        {
          /* if elevation snap is requested */
          if (spms[ii] == SnapMode.Elevation)
          {
            elevationSnapRequested = true;
            break;
          }
        }
        spms = clientSupport.InputSettings.RunningSnaps;
        ii = 0;
        for (; ii < spms.Length; ii++)
        {
          /* if elevation snap is requested */
          if (spms[ii] == SnapMode.Elevation)
          {
            elevationSnapRequested = true;
            break;
          }
        }
        if (!elevationSnapRequested)
        {
          return;
        }
      }

      IMemberManagement viewContainer = e.ViewContainer;

      if (!this.ValidateMouseInput(viewContainer))
      {
        return;
      }
    }

    private bool ValidateMouseInput(IMemberManagement viewContainer)
    {
      if (this.ReadOnly)
      {
        return false;
      }

      SnapMode[] snap = this.RunningSnapsOverride;

      if (snap.Length > 0 && snap[0] == SnapMode.NoSnap)
      {
        return false;
      }

      if (!(viewContainer is ISpacialContainer))
      {
        return false;
      }

      if (!(viewContainer is ISpacialMemberManagement))
      {
        return false;
      }
      
      return true;
    }

    private bool FilteredPick(Point3D location, IViewSupportsCursor sendingView, Point p, out Point3D snappedPpoint, out SnapMode apick, out uint serialtosnap)
    {
      bool result = false;
      bool useVisualSnaps = this.UseVisualSnaps;
      if (this.m_ElevationEditData.CoordinateType != CoordType.GridE)
      {
        useVisualSnaps = false;
      }

      if (useVisualSnaps && sendingView.SupportsVisualSnaps() && sendingView.GetSnapPoint(out snappedPpoint, out apick, out serialtosnap))
      {
        if (snappedPpoint.Z == 0.0)
        {
          snappedPpoint.Z = double.NaN;
        }
        return true;
      }

      ISpacialMemberManagement spm = (ISpacialMemberManagement)((IRenderedModel)sendingView).ViewContainer;
      // Pick Selection
      ICollection pick = this.UserFilteredPick(sendingView, p);
      Point3D previousPoint = this.AnchorPoint != null ?
        double.IsNaN(this.AnchorPoint.Position.Y) ?
            Vce.Geometry.Point3D.Undefined :
            this.AnchorPoint.Position : Vce.Geometry.Point3D.Undefined;

      if (pick.Count > 1)
      {
        new LocalEntitySelection(sendingView, LocalPickMenuItem_Clicked, this.clientSupport.EntityWrapperFactory)
        {
          SnapModes = (Brimeto.Vce.Interfaces.SnapIn.SnapMode[])this.ReducedRunningSnaps.Clone(),
          Aperture = this.ComputePickAperture(sendingView, p),
          PointInViewContainer = location
        }.ListEntities((uint[])(pick), p);

        serialtosnap = 0;
        apick = SnapMode.NoSnap;
        result = false;
        snappedPpoint = default(Point3D);
        return result;
      }

      result = spm.RunningSnap(
        this.ReducedRunningSnaps, pick, this.ComputePickAperture(
        sendingView, p), location, previousPoint, (IGiveCameraContext)sendingView, out snappedPpoint, out apick, out serialtosnap);

      if (result)
      {
        this.ModifyComputedPoint2DIntoPoint3D(spm, ref snappedPpoint, serialtosnap);
      }

      if (!result || double.IsNaN(snappedPpoint.Z))
      {
        result = spm.RunningSnap(
          new SnapMode[] { SnapMode.Nearest }, pick, this.ComputePickAperture(
          sendingView, p), location, previousPoint, (IGiveCameraContext)sendingView, out snappedPpoint, out apick, out serialtosnap);
      }
      if (!result || double.IsNaN(snappedPpoint.Z))
      {
        result = spm.RunningSnap(
          new SnapMode[] { SnapMode.Centerline }, pick, this.ComputePickAperture(
          sendingView, p), location, previousPoint, (IGiveCameraContext)sendingView, out snappedPpoint, out apick, out serialtosnap);
        if (result)
        {
          this.ModifyComputedPoint2DIntoPoint3D(spm, ref snappedPpoint, serialtosnap);
        }
      }
      if (!result || double.IsNaN(snappedPpoint.Z))
      {
        result = spm.RunningSnap(
          new SnapMode[] { SnapMode.Pick }, pick, this.ComputePickAperture(
          sendingView, p), location, previousPoint, (IGiveCameraContext)sendingView, out snappedPpoint, out apick, out serialtosnap);
        if (result)
        {
          this.ModifyComputedPoint2DIntoPoint3D(spm, ref snappedPpoint, serialtosnap);
        }
      }
      return result;
    }

    private void LocalPickMenuItem_Clicked(object sender, EventArgs e)
    {
      var lp = (LocalEntitySelection.LocalPickMenuItem)sender;
      uint enity = lp.EntitySerial;
      Vce.Interfaces.SnapIn.ISnapIn a =
        ((IProjectInternals)(IProject)
        ((IProjectSite)((IRenderedModel)lp.View).ViewContainer).HostingProject).Concordance.Lookup(enity);

      if (a != null)
      {
        ISpacialMemberManagement spm = (ISpacialMemberManagement)
            ((IRenderedModel)lp.View).ViewContainer;
        SnapMode snapUsed;
        uint snappedToEntity;

        bool result = spm.RunningSnap(
          this.ReducedRunningSnaps, new uint[] { ((IUnique)a).SerialNumber }, lp.EntitySelection.Aperture,
          lp.EntitySelection.PointInViewContainer, default(Point3D), (IGiveCameraContext)lp.View, out this.snappedPoint, out snapUsed, out snappedToEntity);

        if (result)
        {
          this.ModifyComputedPoint2DIntoPoint3D(spm, ref this.snappedPoint, snappedToEntity);
        }

        if (!result || double.IsNaN(this.SnappedPoint.Z))
        {
          result = spm.RunningSnap(
            new SnapMode[] { SnapMode.Nearest }, new uint[] { ((IUnique)a).SerialNumber }, lp.EntitySelection.Aperture,
            lp.EntitySelection.PointInViewContainer, default(Point3D), (IGiveCameraContext)lp.View, out this.snappedPoint, out snapUsed, out snappedToEntity);
        }
        if (!result || double.IsNaN(this.SnappedPoint.Z))
        {
          result = spm.RunningSnap(
            new SnapMode[] { SnapMode.Centerline }, new uint[] { ((IUnique)a).SerialNumber }, lp.EntitySelection.Aperture,
            lp.EntitySelection.PointInViewContainer, default(Point3D), (IGiveCameraContext)lp.View, out this.snappedPoint, out snapUsed, out snappedToEntity);
          if (result)
          {
            this.ModifyComputedPoint2DIntoPoint3D(spm, ref this.snappedPoint, snappedToEntity);
          }
        }
        if (!result || double.IsNaN(this.SnappedPoint.Z))
        {
          result = spm.RunningSnap(
            new SnapMode[] { SnapMode.Pick }, new uint[] { ((IUnique)a).SerialNumber }, lp.EntitySelection.Aperture,
            lp.EntitySelection.PointInViewContainer, default(Point3D), (IGiveCameraContext)lp.View, out this.snappedPoint, out snapUsed, out snappedToEntity);
          if (result)
          {
            this.ModifyComputedPoint2DIntoPoint3D(spm, ref this.snappedPoint, snappedToEntity);
          }
        }

        if (result)
        {
          IMemberManagement viewContainer = ((IRenderedModel)lp.View).ViewContainer;
          this.OnSnappedPoint(viewContainer, this.SnappedPoint, InputMethod.Digitized, lp.View);
        }
      }
    }

    private void OnSnappedPoint(
     Vce.Interfaces.SnapIn.IMemberManagement viewContainer, Point3D point, InputMethod inputMethod, IViewSupportsCursor view)
    {
      this.m_ElevationEditData.ResultUCS = view.UCSToWorld;

      if (this.ProjectionPlaneTransform_Input)
      {
        if (this.ResultUCS != null)
        {
          point = this.WindowToWorldSpaceTransform(point, true, this.ResultUCS);
        }
      }

      this.m_ElevationEditData.Elevation = point.Z;
      this.InputMethod = inputMethod;
      this.m_ElevationEditData.StatusMessage = string.Empty;
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
      this.UpdateDisplay();
      this.m_ElevationEditData.InvalidText = string.Empty;
      this.m_ElevationEditData.ShowAlternativeText = false;
      this.DoAutomaticTab();
    }

    private void ModifyComputedPoint2DIntoPoint3D(Vce.Interfaces.SnapIn.ISpacialMemberManagement container, ref Point3D point, uint serial)
    {
      if (this.m_ElevationEditData.CoordinateType == CoordType.GridE)
      {
        return;
      }

      if (serial == 0)
      {
        return;
      }

      IProject project = (IProject)((IProjectSite)container).HostingProject;
      ISnapIn bb = ((IProjectInternals)project).Concordance.Lookup(serial);

      if (bb is Vce.Coordinates.Point)
      {
        Vce.Coordinates.ICoordinate pp = ((Vce.Coordinates.Point)bb).GetPosition(m_ElevationEditData.CoordinateType);

        if (pp != null)
        {
          if (pp.HasEllipsHeight)
          {
            point.Z = (double)pp.GetComponent(CoordComponentType.GRID_ELEVATION)[0];
            return;
          }
        }
      }

      if (!point.Is3D)
      {
        point.Z = double.NaN;
        return;
      }

      try
      {
        Vce.Coordinates.ICoordinate h = CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project).CSD.ITransformer.Transform(new NEECoordinate(point), this.m_ElevationEditData.CoordinateType);

        if (h != null)
        {
          if (h.HasEllipsHeight)
          {
            point.Z = (double)h.GetComponent(CoordComponentType.GRID_ELEVATION)[0];
            return;
          }
        }
      }
      catch (UnitsException)
      {
      }
      catch (CoordinateSystemDefinition.OutOfBoundsException)
      {
      }
      point.Z = double.NaN;
    }
    /// <summary>
    /// Gets or sets the type of coordinates contained by the Elevation.
    /// </summary>
    /// <description>
    /// Type of elevation to return.
    /// </description>
    /// <category>
    /// Data
    /// </category>
    [Description("Type of elevation to return.")]
    [Category("Data")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public CoordType CoordinateType
    {
      get
      {
        return this.m_ElevationEditData.CoordinateType;
      }
      set
      {
        if (value == CoordType.GridE || value == CoordType.HGlobal || value == CoordType.HLocal)
        {
          this.m_ElevationEditData.CoordinateType = value;
          this.UpdateDisplay();
        }
      }
    }

    /// <summary>
    ///  Logically request a linked control provide a list of context menu items.
    /// </summary>
    /// <param name="sendingView">The view that the event originates from.</param>
    /// <param name="clickPosition">Position of the menu click.</param>
    /// <param name="alternativeSelection">
    /// Used when a portion of the client is an alternative selection. Is null in all normal help cases.
    /// </param>
    /// <returns>
    /// ContextMenuItem collection.
    /// </returns>
    public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetContextMenuItems(
        IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternativeSelection)
    {
      ISpacialContainer sc;

      if (!(sendingView is ISnapCategorySupport))
      {
        return new MenuItemController[] { };
      }

      sc = (sendingView as IRenderedModel).ViewContainer as ISpacialContainer;
      
      object[] b;
      {
        b = new object[] { sc.CoordinateSystemDefinition, this.AnchorPoint, this.m_ElevationEditData.CoordinateType };
        return (sendingView as ISnapCategorySupport).ProvideSnapMenuItems(SnappingCategory.Elevation, MenuItem_Clicked, b);
      }
    }

    /// <summary>
    /// Handle predefined menu commands.
    /// </summary>
    /// <param name="sender">Originator of the command.</param>
    /// <param name="e">Parameterized information for command processing.</param>
    private void MenuItem_Clicked(object sender, EventArgs e)
    {
      ValueChangedBySnapFeedbackEventArgs a;
      ElevationSnapInfo sp = e as ElevationSnapInfo;
      ICmdUIBase m = sender as ICmdUIBase;

      if (m != null)
      {
        if (sp != null)
        {
          this.LockedUCS = null;
          if (m.ClickWindow != null)
          {
            if (m.ClickWindow.UCSToWorld != null)
            {
              this.LockedUCS = m.ClickWindow.UCSToWorld;
            }
          }
          if (sp.ElevationPoint.HasValue)
          {
            this.SetElevation(sp.ElevationPoint.Value, InputMethod.SnapFeedback, sp.Project, m.ClickWindow);
          }
          else if (sp.Elevation.HasValue)
          {
            this.SetElevation(sp.Elevation.Value, InputMethod.SnapFeedback, sp.Project, m.ClickWindow);
          }

          a = new ValueChangedBySnapFeedbackEventArgs(m_ElevationEditData);
          OnValueChangedBySnapFeedback(a);
        }
      }
      else
      {
        if (sp != null)
        {
          if (sp.Elevation.HasValue)
          {
            a = new ValueChangedBySnapFeedbackEventArgs(m_ElevationEditData);
            this.SetElevation(sp.Elevation.Value, InputMethod.SnapFeedback, sp.Project, null);
            OnValueChangedBySnapFeedback(a);
          }
        }
      }
    }


    private void LinearUnitChanged(object sender)
    {
      this.UpdateDisplay();
    }

    /// <summary>
    /// Clear the control.
    /// </summary>
    public void Clear()
    { 

      this.m_ElevationEditData.Elevation = double.NaN;
      this.OnValueChanged(new ValueChangedEventArgs(InputMethod.Programmatic));
      this.InputMethod = InputMethod.Programmatic;
      this.UpdateDisplay();
      this.ClickWindow = null;
      this.SnappedToEntity = 0;
      this.ClickLocation = Point3D.Undefined;
      this.TextNeedsParsing = false;
      this.textbox.Clear();
      this.m_ElevationEditData.IsValueSet = false;
      this.InputMethod = InputMethod.None;
      this.SnapUsed = SnapMode.NoSnap;

    }

    /// <summary>
    ///  Implements custom text box key event processing.
    /// </summary>
    /// <category>Custom Eventing</category>
    private void TextBoxTextChanged()
    {
      if (this.InputMethod == InputMethod.Keyboard)
      {
        StatusMessage = string.Empty;
        this.TextNeedsParsing = true;
        this.m_ElevationEditData.StatusMessage = string.Empty;
      }
    }

    /// <summary>
    ///  Implements custom text box key event processing.
    /// </summary>
    /// <category>Custom Eventing</category>
    private void TextBoxKeyDownProcessed()
    {
      // change mode to keyboard for any key
      this.InputMethod = InputMethod.Keyboard;
    }

    /// <summary>
    ///  Implements custom text box enter key default event processing.
    /// </summary>
    /// <category>Custom Eventing</category>
    private void TextBoxEnterKeyPressed()
    {
      if (this.m_ProcessEnterKey)
      {
        this.SynchronizeTextBox();
      }
    }

    #region StreamControlBase implementation
    /// <summary>
    /// See ICustomControl.Focus. Places the focus on the client area.
    /// </summary>
    /// <returns>
    /// Otherwise false, if the grid did not receive the focus.
    /// </returns>
    public bool Focus()
    {
      return this.customControl.Focus();
    }

    /// <summary>
    /// Fires Value Changed event.
    /// </summary>
    /// <param name="e">Arguments for event.</param>
    public void OnValueChanged(ValueChangedEventArgs e)
    {
      this.customControl.OnValueChanged(e);
    }

    /// <summary>
    /// Gets parameterized text for the view or print grid.
    /// </summary>
    /// <returns>
    /// String initialized by this call.
    /// </returns>
    public string GetFormattedValue()
    {
      return m_ElevationEditData.Format(this.InputProject, m_ElevationEditData.CoordinateType, FormatProp);
    }

    /// <summary>
    /// Gets or sets the input method.
    /// </summary>
    /// <value>
    /// Indicates how data became available.
    /// </value>
    public InputMethod InputMethod
    {
      get
      {
        return this.customControl.InputMethod;
      }

      set
      {
        this.customControl.InputMethod = value;
      }
    }

    /// <summary>
    /// Gets or sets the StatusMessage property value.
    /// </summary>
    public string StatusMessage
    {
      get
      {
        return this.customControl.StatusMessage;
      }
      set
      {
        this.customControl.StatusMessage = value;
      }
    }

    /// <summary>
    /// Gets or sets the StatusWarningMessage property value.
    /// </summary>
    public string StatusWarningMessage
    {
      get
      {
        return this.customControl.StatusWarningMessage;
      }
      set
      {
        this.customControl.StatusWarningMessage = value;
      }
    }

    /// <summary>
    /// Gets whether or not the current value of this control is valid.
    /// </summary>
    public bool IsValid
    {
      get
      {
        return this.customControl.IsValid;
      }
    }

    /// <summary>
    /// Notification of a value change due to user interaction.
    /// </summary>
    public event ValueChangedEventHandler ValueChanged
    {
      add
      {
        this.customControl.ValueChanged += value;
      }

      remove
      {
        this.customControl.ValueChanged -= value;
      }
    }

    /// <summary>
    /// Notification of an error message issued by as control.
    /// </summary>
    public event ErrorMessageEventHandler ErrorMessageEvent
    {
      add
      {
        this.customControl.ErrorMessageEvent += value;
      }

      remove
      {
        this.customControl.ErrorMessageEvent -= value;
      }
    }

    /// <summary>
    /// The tool tip for the icon, hides the instrutctions
    /// </summary>
    public string IconToolTip
    {
      get
      {
        return this.AnchorPoint != null && !double.IsNaN(this.AnchorPoint.Position.Z) ?
          ControllerStrings.Brimeto_Vce_UI_Controls_ElevationEdit_ToolTip + "\n" + ControllerStrings.Brimeto_Vce_UI_Controls_ElevationEdit_ToolTipWithAnchor :
          ControllerStrings.Brimeto_Vce_UI_Controls_ElevationEdit_ToolTip;
      }
    }

    #region IEmbeddableControl implementation
    /// <summary>
    /// Gets or sets the edit value that the control edits.
    /// </summary>
    /// <description>
    /// the double in elevaton edit data.
    /// </description>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public double Elevation
    {
      get
      {
        // make sure we have updated the m_elevationEditData object with the latest data
        this.SynchronizeTextBox();
        return m_ElevationEditData.Elevation;
      }
    }

    /// <summary>
    /// Gets the height plane result as a 3D point.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Point3D Elevation3D
    {
      get
      {
        double elev = this.m_ElevationEditData.Elevation;
        if (double.IsNaN(elev))
        {
          elev = 0.0;
        }
        Point3D xx = new Point3D(0, 0, elev);
        if (this.ProjectionPlaneTransform_Output)
        {
          if (this.ResultUCS != null || this.LockedUCS != null)
          {
            xx = this.WindowToWorldSpaceTransform(xx, false);
            Matrix4D m = this.ResultUCS == null ? this.LockedUCS : this.ResultUCS;
            if (m != null)
            {
              xx.X -= m.TranslateX;
              xx.Y -= m.TranslateY;
              xx.Z -= m.TranslateZ;
            }
          }
        }
        this.SynchronizeTextBox();
        return xx;
      }
    }

    /// <summary>
    /// Gets the transform to world cooridnates (if any).
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Matrix4D ResultUCS
    {
      get
      {
        return this.m_ElevationEditData.ResultUCS;
      }
    }

    /// <summary>
    /// Query whether a control has valid data.
    /// </summary>
    public bool Valid()
    {
      // make sure we have updated the m_elevationEditData object with the latest data
      this.SynchronizeTextBox();
      return this.m_ElevationEditData.StatusMessage.Length != 0 ? false : true;
    }

    /// <summary>
    /// Sets the elevation edit data values.
    /// </summary>
    /// <param name="elevation">New value.</param>
    /// <param name="inputProject">The CurrentProject</param>
    public void SetElevation(double elevation, IProject inputProject)
    {
      this.SetElevation(elevation, InputMethod.Programmatic, inputProject, null);
    }

    /// <summary>
    /// Sets the elevation edit data values.
    /// </summary>
    /// <param name="elevation">New value.</param>
    /// <param name="inputMethod">Input method used</param>
    /// <param name="inputProject">The CurrentProject</param>
    /// <param name="view">The view where the value was provided.</param>
    public void SetElevation(double elevation, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
    {
      this.m_ElevationEditData.Elevation = elevation;
      this.InputMethod = inputMethod;
      this.m_ElevationEditData.ShowAlternativeText = false;
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
      this.UpdateDisplay();
      this.SnapUsed = SnapMode.NoSnap;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = view;
    }

    /// <summary>
    /// Sets the elevation edit data values.
    /// </summary>
    /// <param name="elevation">New value.</param>
    /// <param name="inputMethod">Input method used</param>
    /// <param name="inputProject">The CurrentProject</param>
    /// <param name="view">The view where the value was provided.</param>
    public void SetElevation(Point3D elevation, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
    {
      if (this.ProjectionPlaneTransform_Input)
      {
        if (this.LockedUCS != null)
        {
          Point3D pt = this.WindowToWorldSpaceTransform(elevation, true);
          this.m_ElevationEditData.Elevation = pt.Z;
        }
        else
        {
          this.m_ElevationEditData.Elevation = elevation.Z;
        }
      }
      else
      {
        this.m_ElevationEditData.Elevation = elevation.Z;
      }
      this.m_ElevationEditData.ShowAlternativeText = false;
      this.InputMethod = inputMethod;
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
      this.UpdateDisplay();
      this.SnapUsed = SnapMode.NoSnap;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = view;
    }
    #endregion


    /// <summary>
    /// Gets or sets the text of the control.
    /// </summary>
    /// <description>
    /// The text contained in the control.
    /// </description>
    /// <category>
    /// Appearance
    /// </category>
    [Description("The text contained in the control.")]
    [Category("Appearance")]
    [Browsable(true)]
    [DefaultValue("?")]
    public string Text
    {
      get
      {
        return this.allowCoordinateMouseInput.ClientAreaText;
      }
      set
      {
        this.allowCoordinateMouseInput.ClientAreaText = value;
      }
    }

    /// <summary>
    /// Gets or sets the minimum acceptable value.
    /// </summary>
    /// <value>
    /// Minimum allowed elevation. Can be "-Infinity".
    /// </value>
    /// <description>
    /// Minimum allowed value. "-Infinity" indicates that the minimum is not defined.
    /// </description>
    /// <category>
    /// Data
    /// </category>
    [Description("Minimum allowed value. \"-Infinity\" indicates that the minimum is not defined.")]
    [DefaultValue(double.NegativeInfinity)]
    [Category("Data")]
    public double MinElevation
    {
      get
      {
        return this.m_ElevationEditData.MinElevation;
      }
      set
      {
        this.m_ElevationEditData.MinElevation = value;
      }
    }

    /// <summary>
    /// Gets or sets the maximum acceptable value.
    /// </summary>
    /// <value>Maximum allowed elevation. Can be "Infinity".</value>
    /// <description>
    /// Maximum allowed value. "Infinity" indicates that the maximum is not defined.
    /// </description>
    /// <category>
    /// Data
    /// </category>
    [Description("Maximum allowed value. \"Infinity\" indicates that the maximum is not defined.")]
    [DefaultValue(double.PositiveInfinity)]
    [Category("Data")]
    public double MaxElevation
    {
      get
      {
        return this.m_ElevationEditData.MaxElevation;
      }
      set
      {
        this.m_ElevationEditData.MaxElevation = value;
      }
    }
    /// <summary>
    /// Gets the EditData, an object of the class IEmbeddableControlEditData or
    /// derivative of that class, appropriate for the wrapped control.
    /// </summary>
    /// <value>
    /// Normally this will be a ElevationEditData object.
    /// </value>
    /// <description>
    /// Editing state of the ElevationEditController.
    /// </description>
    /// <category>
    /// Data
    /// </category>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEmbeddableControlEditData EditData
    {
      get
      {
        return this.m_ElevationEditData;
      }
    }

    /// <summary>
    /// Gets or sets the EditData, an object of the class IEmbeddableControlEditData or
    /// derivative of that class, appropriate for the wrapped control.
    /// </summary>
    /// <value>
    /// Normally this will be a ElevationEditData object.
    /// </value>
    /// <description>
    /// Editing state of the ElevationEditController.
    /// </description>
    /// <category>
    /// Data
    /// </category>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual IEmbeddableControlEditData Data
    {
      get
      {
        // make sure we have updated the m_elevationEditData object with the latest data
        this.SynchronizeTextBox();
        return (IEmbeddableControlEditData)m_ElevationEditData.Clone();
      }

      set
      {
        this.ClickLocation = Point3D.Undefined;
        this.ReadOnly = this.m_ElevationEditData.IsReadOnly;
        this.InputMethod = InputMethod.Programmatic;
        this.UpdateDisplay();
        this.SnapUsed = SnapMode.NoSnap;
        this.ClickWindow = null;
        this.m_ElevationEditData = (ElevationEditData)((ElevationEditData)value).Clone();
      }
    }

    /// <summary>
    /// Gets a the image presented with the control by default.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual IRasterBitmap Image
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Specifies the alignment of the EmbeddedControl (if any)?
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual ImageHAlign ImageHAlign
    {
      get
      {
        return ImageHAlign.Left;
      }
    }
    #endregion

    /// <summary>
    /// Transfers the value from or for display in a control to its data source.
    /// </summary>
    public void UpdateDisplay()
    {
      if (this.m_ElevationEditData.ProcessError(this.textbox))
      {
        return;
      }

      string v = this.textbox.Text;
      if (this.InputMethod != InputMethod.None)
      {
        try
        {
          if (this.InputProject != null)
          {
            v = this.GetFormattedValue();
          }

          if (this.textbox.Text != v)
          {
            this.m_ElevationEditData.StatusMessage = string.Empty;
            this.StatusMessage = string.Empty;
            this.textbox.Text = v;
          }

          this.TextNeedsParsing = false;
        }
        catch (UnitsException ex)
        {
          this.ReportError(ex.Message);
        }
      }
      else
      {
        // Just report the error we already have formatted
        this.ReportError(this.StatusMessage);
      }
    }

    /// <summary>
    /// Gets whether the control parses its text input.
    /// </summary>
    public bool IsParser
    {
      get
      {
        return isParser;
      }
    }

    /// <summary>
    /// Parses the text entered into the control.
    /// </summary>
    public void ParseText()
    {
      // don't do it if we have an alternate representation being used
      if (this.m_ElevationEditData.ShowAlternativeText && (this.textbox.Text == string.Empty ||
        this.textbox.Text == m_ElevationEditData.AlternativeText))
      {
        this.TextNeedsParsing = false;
        return;
      }
      this.TextNeedsParsing = false;

      // Do the parsing
      try
      {
        Point3D anchor = Point3D.Undefined;
        if (this.AnchorPoint != null)
        {
          anchor = this.AnchorPoint.Position;
        }
        if (this.ProjectionPlaneTransform_Input)
        {
          if (this.ResultUCS != null)
          {
            Matrix4D matrix = this.ResultUCS;
            this.m_ElevationEditData.Parse(this.textbox.Text, this.m_ElevationEditData.CoordinateType, anchor, this.InputProject, matrix);
          }

          else
          {
            this.m_ElevationEditData.Parse(this.textbox.Text, this.m_ElevationEditData.CoordinateType, anchor, this.InputProject);
          }
        }
        else
        {
          this.m_ElevationEditData.Parse(this.textbox.Text, this.m_ElevationEditData.CoordinateType, anchor, this.InputProject);
        }
        this.InputMethod = InputMethod.Keyboard;

        this.UpdateDisplay();
        this.SnapUsed = SnapMode.NoSnap;
        this.SnappedToEntity = 0;
        this.ClickLocation = Point3D.Undefined;
        this.m_ElevationEditData.StatusMessage = string.Empty;
        this.ClickWindow = null;
        this.StatusMessage = string.Empty;
      }
      catch (UnitsException ex)
      {
        this.ReportError(ex.Message);
        return;
      }
      catch (FormatException ex)
      {
        this.ReportError(ex.Message);
        return;
      }
      finally
      {
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.Keyboard));
      }
    }

    /// <summary>
    /// Gets or sets the way the Cursor appears within the drawing view over the
    /// coordinate field.
    /// </summary>
    public CursorStyle CursorStyle
    {
      get
      {
        return this.allowCoordinateMouseInput.CursorStyle;
      }
      set
      {
        this.allowCoordinateMouseInput.CursorStyle = value;
      }
    }

    #region [ICoordinateMouseInput implementation]
    /// <summary>
    /// Gets or sets the click coordinate.
    /// </summary>
    /// <remarks>
    /// The coordinate where the user last clicked to place the default value.
    /// </remarks>
    public Point3D ClickCoordinate
    {
      get
      {
        return this.allowCoordinateMouseInput.ClickCoordinate;
      }
      set
      {
        this.allowCoordinateMouseInput.ClickCoordinate = value;
      }
    }

    /// <summary>
    /// Gets or sets the window where the user clicked or last clicked.
    /// </summary>
    public IViewSupportsCursor ClickWindow
    {
      get
      {
        return this.allowCoordinateMouseInput.ClickWindow;
      }
      set
      {
        this.allowCoordinateMouseInput.ClickWindow = value;
      }
    }

    /// <summary>
    /// Gets or sets the snap mode actually used to select the point.
    /// </summary>
    public SnapMode SnapUsed
    {
      get
      {
        return this.allowCoordinateMouseInput.SnapUsed;
      }
      set
      {
        this.allowCoordinateMouseInput.SnapUsed = value;
      }
    }

    /// <summary>
    /// Gets or sets the serial number of the entity that the point was snapped to and used for point.
    /// </summary>
    public uint SnappedToEntity
    {
      get
      {
        return this.allowCoordinateMouseInput.SnappedToEntity;
      }
      set
      {
        this.allowCoordinateMouseInput.SnappedToEntity = value;
      }
    }

    /// <summary>
    /// Gets or sets the TextNeedsParsing flag.
    /// </summary>
    public bool TextNeedsParsing
    {
      get
      {
        return this.allowCoordinateMouseInput.TextNeedsParsing;
      }
      set
      {
        this.allowCoordinateMouseInput.TextNeedsParsing = value;
      }
    }

    /// <summary>
    /// Gets or sets the LockedUCS property value.
    /// </summary>
    public Matrix4D LockedUCS
    {
      get
      {
        return allowCoordinateMouseInput.LockedUCS;
      }
      set
      {
        allowCoordinateMouseInput.LockedUCS = value;
      }
    }

    /// <summary>
    /// Gets or sets whether plane projection to apply on data output.
    /// </summary>
    public bool ProjectionPlaneTransform_Output
    {
      get
      {
        return this.allowCoordinateMouseInput.ProjectionPlaneTransform_Output;
      }

      set
      {
        this.allowCoordinateMouseInput.ProjectionPlaneTransform_Output = value;
      }
    }

    /// <summary>
    /// Gets or sets whether plane projection to apply on data input.
    /// </summary>
    public bool ProjectionPlaneTransform_Input
    {
      get
      {
        return this.allowCoordinateMouseInput.ProjectionPlaneTransform_Input;
      }

      set
      {
        this.allowCoordinateMouseInput.ProjectionPlaneTransform_Input = value;

      }
    }

    /// <summary>
    /// Gets or sets the ReadOnly flag.
    /// </summary>
    public bool ReadOnly
    {
      get
      {
        return this.allowCoordinateMouseInput.ReadOnly;
      }

      set
      {
        this.allowCoordinateMouseInput.ReadOnly = value;
      }
    }

    /// <summary>
    /// Gets or sets the RunningSnapsOverride property value.
    /// </summary>
    public SnapMode[] RunningSnapsOverride
    {
      get
      {
        return this.allowCoordinateMouseInput.RunningSnapsOverride;
      }
      set
      {
        this.allowCoordinateMouseInput.RunningSnapsOverride = value;
      }
    }

    /// <summary>
    /// Gets the search mode array to use.   
    /// </summary>
    public SnapMode[] ReducedRunningSnaps
    {
      get
      {
        return this.allowCoordinateMouseInput.ReducedRunningSnaps;
      }
    }

    /// <summary>
    /// Gets or sets the position of the click in the view window.
    /// </summary>
    public Point3D ClickLocation
    {
      get
      {
        return this.allowCoordinateMouseInput.ClickLocation;
      }
      set
      {
        this.allowCoordinateMouseInput.ClickLocation = value;
      }
    }


    /// <summary>
    /// Applies the UCS handling of the current view to the position.
    /// </summary>
    /// <returns>
    /// a point in real world space coordinates
    /// </returns>
    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
    {
      return this.allowCoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);
    }

    /// <summary>
    /// Applies the ucs handling of the currentview to the vector.
    /// </summary>
    public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix)
    {
      return this.allowCoordinateMouseInput.WindowToWorldSpaceTransform(vec, v, matrix);
    }

    /// <summary>
    /// Synchronizes any text control back to the root object.
    /// </summary>
    public void SynchronizeTextBox()
    {
      this.allowCoordinateMouseInput.SynchronizeTextBox();
    }

    /// <summary>
    /// Notification from the system of a change in the point placed by continuous snapping.
    /// </summary>
    public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
    {
      this.allowCoordinateMouseInput.OnValueChangedBySnapFeedback(e);
    }

    /// <summary>
    ///   Gets or sets the snapping filter function.
    /// </summary>
    public SnappingFilterFuncDelegate SnappingFilterFunc
    {
      get
      {
        return this.allowCoordinateMouseInput.SnappingFilterFunc;
      }

      set
      {
        this.allowCoordinateMouseInput.SnappingFilterFunc = value;
      }
    }

    /// <summary>
    /// Gets or sets whether or not the enter key is sufficient to commit input.
    /// </summary>
    public bool AllowEnterAsInputKey
    {
      get
      {
        return this.allowCoordinateMouseInput.AllowEnterAsInputKey;
      }

      set
      {
        this.allowCoordinateMouseInput.AllowEnterAsInputKey = value;
      }
    }
    #endregion

    /// <summary>
    /// Gets or sets the drawn label.
    /// </summary>
    public string ClientAreaText
    {
      get
      {
        return this.allowCoordinateMouseInput.ClientAreaText;
      }

      set
      {
        this.allowCoordinateMouseInput.ClientAreaText = value;
      }
    }

    /// <summary>
    /// Selects all text in the control.
    /// </summary>
    public void SelectAll()
    {
      this.allowCoordinateMouseInput.SelectAll();
    }

    /// <summary>
    /// Gets the input project of this control.
    /// </summary>
    public IProject InputProject
    {
      get
      {
        return this.mouseInputProperties.InputProject;
      }
    }

    /// <summary>
    /// Applies the ucs handling of the currnet view to the position.
    /// </summary>
    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Vce.Geometry.Matrix4D ucs)
    {
      return this.allowCoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, ucs);
    }

    /// <summary>
    /// Sets the callback used to check the view UCS of an entity.
    /// </summary>
    /// <param name="entity">Element the host is monitoring.</param>
    /// <param name="project">The project where the entity is located.</param>
    public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
    {
      this.allowCoordinateMouseInput.SetViewUcsCheckCallback(entity, project);
    }

    private void ReportError(string message)
    {
      this.m_ElevationEditData.InvalidText = this.textbox.Text;
      this.StatusMessage = message;
      this.m_ElevationEditData.StatusMessage = message;
    }


    /// <summary>
    /// Updates the status cursor in the exposed views.
    /// </summary>
    public void DefineCursor()
    {
      if (this.cursorComponents.HasObservers)
      {
        this.cursorComponents.OnNext(this.DefineCurrentCursor());
      }
    }

    private ISimpleCursor[] DefineCurrentCursor()
    {
      if(this.allowCoordinateMouseInput==null)
      {
        return new ISimpleCursor[0];
      }

      List<ISimpleCursor> cursorComponents = new List<ISimpleCursor>();

      SnapMode[] spds = this.RunningSnapsOverride;
      this.showCursor = false;
      if (spds.Length != 0 && spds[0] == SnapMode.NoSnap)
      {
        return cursorComponents.ToArray();
      }
      // Picker 
      if ((this.CursorStyle & CursorStyle.PickApertureCursor) != 0)
      {
        cursorComponents.Add(new PickApertureCursor(this.clientSupport.InputSettings, null));
      }

      if ((this.CursorStyle & CursorStyle.RubberLine) != 0)
      {
        if (this.AnchorPoint != null)
        {
          Point3D p = this.AnchorPoint.Position;
          if (p.Is2D || p.Is3D)
          {
            cursorComponents.Add(new RubberLineCursor(this.AnchorPoint, false, this.clientSupport.InputSettings));
          }
        }
      }
      if ((this.CursorStyle & CursorStyle.RunningSnap) != 0)
      {
        if (this.ReducedRunningSnaps.Any(x => x == SnapMode.Elevation))
        {
          this.showCursor = true;
        }
      }
      return cursorComponents.ToArray();
    }

    /// <summary>
    /// Shows the cross hair cursor in the view when no other handler has handled the request.
    /// </summary>
    /// <param name="contents">The view collection.</param>
    /// <param name="sendingView">The view from which the cursor must be initiated.</param>
    /// <param name="mousePosition">
    /// The window coordinates where the cursors should be placed
    /// <para>
    /// Uses local coordinates of the view port client area.
    /// </para>
    /// </param>
    /// <param name="args">The cursor arguments.</param>
    private void OnShowGdiCursor(ICollection contents, IViewSupportsCursor sendingView, Point mousePosition, ShowCursorArgs args)
    {
      if (args.Handled)
      {
        return;
      }

      if (((sendingView as IRenderedModel).ViewContainer as ISpacialContainer).CoordinateSystemDefinition.ContainerSerial != (uint)ElementSerialNumber.None)
      {
        if (this.showCursor)
        {
          this.clientSupport.GestureDispatcher.PushVisibleCursor(this.crossHair.Show(contents, sendingView, mousePosition));
        }
      }
    }

    private bool AllowInSnapFeedbackView(IViewSupportsCursor view)
    {
      ISpacialContainer b = (view as IRenderedModel).ViewContainer as ISpacialContainer;
      if (b == null)
      {
        return false;
      }

      ICoordinateSystemDefinition c = b.CoordinateSystemDefinition;
      if (c.CoordinateOrder[1] == Vce.Interfaces.Units.CoordinateType.Elevation)
      {
        return true;
      }

      if (this.m_ElevationEditData.CoordinateType != CoordType.GridE && c.ContainerSerial != (uint)ElementSerialNumber.None)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Creates a new, empty edit data object for this control.
    /// </summary>
    /// <returns>A new edit data object.</returns>
    public IEmbeddableControlEditData CreateNewEditData()
    {
      return new ElevationEditData();
    }

    /// <summary>
    /// Enables snap feedback support.
    /// </summary>
    public bool UseVisualSnaps
    {
      get
      {
        return this.snapFeedbackImplemented;
      }
      set
      {
        this.snapFeedbackImplemented = value;
      }
    }

    /// <summary>
    /// Gets the location of the last snap point in the last view.
    /// </summary>
    public Vce.Geometry.Point3D SnappedPoint
    {
      get
      {
        return this.snappedPoint;
      }
      set
      {
        this.snappedPoint = value;
      }
    }

    /// <summary>
    /// Gets a native Observable that publishes changes to the InputProject property.
    /// </summary>
    public IObservable<IProject> InputProjectObservable
    {
      get
      {
        return this.allowMouseInput.InputProjectObservable;
      }
    }

    /// <summary>
    /// Gets the list of functions which can be used to filter the views on which context menu clicks are allowed
    /// </summary>
    public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
    {
      get
      {
        return this.allowMouseInput.AllowContextMenuFuncs;
      }
    }

    /// <summary>
    /// Gets the list of functions which can be used to filter the views on which mouse clicks are allowed
    /// </summary>
    public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
    {
      get
      {
        return this.allowMouseInput.AllowMouseInputFuncs;
      }
    }

    /// <summary>
    /// Allows you to specify your own ShowCursorAction that can be invoked.
    /// </summary>
    public Action<ICollection, IViewSupportsCursor, System.Drawing.Point, ShowCursorArgs> ShowCursorAction
    {
      get
      {
        return this.allowMouseInput.ShowCursorAction;
      }
      set
      {
        this.allowMouseInput.ShowCursorAction = value;
      }
    }

    /// <summary>
    /// Allows you to specify your own MouseMoveInViewEvent implementation.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
    {
      get
      {
        return this.allowMouseInput.MouseMoveInViewAction;
      }
      set
      {
        this.allowMouseInput.MouseMoveInViewAction = value;
      }
    }

    /// <summary>
    /// Allows you to specify your own mouse down implementation.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
    {
      get
      {
        return this.allowMouseInput.MouseDownInViewAction;
      }
      set
      {
        this.allowMouseInput.MouseDownInViewAction = value;
      }
    }

    /// <summary>
    /// Moves the focus on to the next control.
    /// </summary>
    public void DoAutomaticTab()
    {
      this.allowMouseInput.DoAutomaticTab();
    }

    /// <summary>
    /// Shows the cursor in the view.
    /// </summary>
    /// <param name="viewCollection"></param>
    /// <param name="messagingView"></param>
    /// <param name="mousePosition"></param>
    public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
    {
      this.allowMouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
    }

    /// <summary>
    /// Allows applications to receive and respond to mouse pointer move events in views.
    /// </summary>
    /// <param name="sendingView">The view that the event originates from.</param>
    /// <param name="e">The arguments.</param>
    public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      this.allowMouseInput.OnMouseMoveInViewEvent(sendingView, e);
    }

    /// <summary>
    /// Picks from the view using the pick filter.
    /// </summary>
    /// <param name="sendingView">Where the pick event happened.</param>
    /// <param name="pickLocation">Point for the pick in view frame of reference.</param>
    /// <returns>Returns a collection of serial numbers of the picked entities.</returns>
    /// <remarks>
    /// To bypass pick filtering use UnFilteredPick().
    /// </remarks>
    public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return this.allowMouseInput.UserFilteredPick(sendingView, pickLocation);
    }

    /// <summary>
    /// Computes the pick aperture around a pick location.
    /// </summary>
    /// <returns>
    /// The search area around the pick location.
    /// </returns>
    /// <param name="sendingView">The view where the pick actually took place.</param>
    /// <param name="pickLocation">The pixel value of the actual pick.</param>
    public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return this.allowMouseInput.ComputePickAperture(sendingView, pickLocation);
    }

    /// <summary>
    /// Picks from the view without regard to the pick filter state.
    /// </summary>
    /// <param name="sendingView">Where the pick event happened.</param>
    /// <param name="pickLocation">Point for the pick in view frame of reference.</param>
    /// <returns>
    /// Returns a collection of serial numbers of the picked entities.
    /// </returns>
    public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return this.allowMouseInput.UnFilteredPick(sendingView, pickLocation);
    }

    /// <summary>
    /// Picks from the view without regard to the pick filter state.
    /// </summary>
    /// <param name="sendingView">Where the pick event happened.</param>
    /// <param name="pickLocation">Point for the pick in view frame of reference.</param>
    /// <returns>
    /// Returns the serial numbers of the picked entities.
    /// The IEnumerable part contains the component names that were sufficiaently close to pick 
    /// </returns>
    public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return this.allowMouseInput.UnFilteredComponentPick(sendingView, pickLocation);
    }

    /// <summary>
    /// Gets or sets whether only keyboard input is accepted.
    /// </summary>
    public bool KeyboardOnlyInput
    {
      get
      {
        return this.mouseInputProperties.KeyboardOnlyInput;
      }

      set
      {
        this.mouseInputProperties.KeyboardOnlyInput = value;
      }
    }

    /// <summary>
    /// Gets or sets a boolean determining whether autotabbing should be used or not.
    /// </summary>
    public bool AutoTab
    {
      get
      {
        return this.mouseInputProperties.AutoTab;
      }

      set
      {
        this.mouseInputProperties.AutoTab = value;
      }
    }

    /// <summary>
    /// Gets or sets the Locked Coordinate System.
    /// </summary>
    public ICoordinateSystemDefinition LockedCoordinateSystem
    {
      get
      {
        return this.mouseInputProperties.LockedCoordinateSystem;
      }

      set
      {
        this.mouseInputProperties.LockedCoordinateSystem = value;
      }
    }

    /// <summary>
    /// Gets the coordinate system definition of the last pick.
    /// </summary>
    public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
    {
      get
      {
        return this.mouseInputProperties.LastPickedCoordinateSystemDefinition;
      }
    }

    /// <summary>
    /// Gets or sets a list of the allowed CoordinateSystemTypes that the point can be picked on
    /// </summary>
    public List<CoordinateSystemtype> AllowedCStypes
    {
      get
      {
        return this.mouseInputProperties.AllowedCStypes;
      }

      set
      {
        this.mouseInputProperties.AllowedCStypes = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerInputEnabled
    {
      get
      {
        return this.mouseInputProperties.DigitizerInputEnabled;
      }
      set
      {
        this.mouseInputProperties.DigitizerInputEnabled = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerStreamingImplemented
    {
      get
      {
        return this.mouseInputProperties.DigitizerStreamingImplemented;
      }
      set
      {
        this.mouseInputProperties.DigitizerStreamingImplemented = value;
      }
    }

    /// <summary>
    /// Gets or sets the delegate for validating mouse input
    /// </summary>
    public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
    {
      get
      {
        return this.mouseInputProperties.ValidateMouseInputFunc;
      }
      set
      {
        this.mouseInputProperties.ValidateMouseInputFunc = value;
      }
    }

    /// <summary>
    /// Gets or sets whether to install hanlders for mouse and keyboard 
    /// events
    /// </summary>
    public bool InstallHandlers
    {
      get
      {
        return this.mouseInputProperties.InstallHandlers;
      }
      set
      {
        this.mouseInputProperties.InstallHandlers = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerUpImplemented
    {
      get
      {
        return this.mouseInputProperties.DigitizerUpImplemented;
      }
      set
      {
        this.mouseInputProperties.DigitizerUpImplemented = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerDownImplemented
    {
      get
      {
        return this.mouseInputProperties.DigitizerDownImplemented;
      }
      set
      {
        this.mouseInputProperties.DigitizerDownImplemented = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerRawUpImplemented
    {
      get
      {
        return this.mouseInputProperties.DigitizerRawUpImplemented;
      }
      set
      {
        this.mouseInputProperties.DigitizerRawUpImplemented = value;
      }
    }

    /// <summary>
    /// Enables raw messages from a digitizer.
    /// </summary>
    public bool DigitizerRawStreamingImplemented
    {
      get
      {
        return this.mouseInputProperties.DigitizerRawStreamingImplemented;
      }
      set
      {
        this.mouseInputProperties.DigitizerRawStreamingImplemented = value;
      }
    }

    /// <summary>
    /// Occurs when the client causes a cursor to appear in an exposed client area.
    /// </summary>
    public event ShowGdiCursorHandler ShowGdiCursor
    {
      add
      {
        this.mouseInputProperties.ShowGdiCursor += value;
      }

      remove
      {
        this.mouseInputProperties.ShowGdiCursor -= value;
      }
    }

    /// <summary>
    /// Occurs when the mouse moves in a view.
    /// </summary>
    public event ViewMouseEventHandler MouseMoveInViewEvent
    {
      add
      {
        this.mouseInputProperties.MouseMoveInViewEvent += value;
      }

      remove
      {
        this.mouseInputProperties.MouseMoveInViewEvent -= value;
      }
    }

    /// <summary>
    /// Clear the anchor point if it is cached
    /// </summary>
    public void ClearAnchorPoint()
    {
      this.anchorPointInput.ClearAnchorPoint();
    }

    /// <summary>
    /// Gets or sets the AnchorPoint associated with the edit box
    /// </summary>
    public MousePosition AnchorPoint
    {
      get
      {
        return this.anchorPointInput.AnchorPoint;
      }
      set
      {
        this.anchorPointInput.AnchorPoint = value;
      }
    }

    /// <summary>
    /// Gets or set the Point tthat was used in the last successfull anchor point change setup
    /// </summary>
    public Vce.Geometry.Point3D PreviousAnchorPoint
    {
      get
      {
        return this.anchorPointInput.PreviousAnchorPoint;
      }
      set
      {
        this.anchorPointInput.PreviousAnchorPoint = value;
      }
    }

    /// <summary>
    /// Gets or sets the AdjustByAnchorPoint value
    /// </summary>
    public bool AdjustByAnchorPoint
    {
      get
      {
        return this.anchorPointInput.AdjustByAnchorPoint;
      }
      set
      {
        this.anchorPointInput.AdjustByAnchorPoint = value;
      }
    }

    /// <summary>
    /// Event for anchor points that is raised when the anchor point changes.
    /// </summary>
    public event EventHandler AnchorPointChanged
    {
      add
      {
        this.anchorPointInput.AnchorPointChanged += value;
      }
      remove
      {
        this.anchorPointInput.AnchorPointChanged -= value;
      }
    }

    /// <summary>
    /// Check to see if the mousePosition can be attached to the edit control
    /// </summary>
    /// <param name="ap">the mouse position</param>
    /// <returns></returns>
    public bool AllowAnchorPointChange(MousePosition ap)
    {
      return this.anchorPointInput.AllowAnchorPointChange(ap);
    }

    /// <summary>
    /// Trigger the update process 
    /// </summary>
    public void UpdateScrollAnchor()
    {
      this.anchorPointInput.UpdateScrollAnchor();
    }

    /// <summary>
    /// Gets or sets a flag that causes the Anchor point cursor to appear only when the anchor point is in 
    /// the current view and below the static point if autoLinePosition is on
    /// </summary>
    public bool OnlyAllowCursorInAnchorPointView
    {
      get
      {
        return this.onlyAllowCursorInAnchorPointView;
      }
      set
      {
        this.onlyAllowCursorInAnchorPointView = value;
      }
    }

    /// <summary>
    /// Gets a native Observable that publishes the current cursor components.
    /// </summary>
    public IObservable<ISimpleCursor[]> CursorComponentsObservable
    {
      get
      {
        return this.cursorComponents;
      }
    }

    /// <summary>
    /// Edit data for an elevation edit control.
    /// </summary>
    public class ElevationEditData : EmbeddableControlEditDataBase, ICanReceiveAString
    {
      Matrix4D resultUCS;
      double elevation = double.NaN;
      double minElevation = double.NegativeInfinity;
      double maxElevation = double.PositiveInfinity;
      Point3D pointIDInputCoord = Point3D.Undefined;
      CoordType coordinateType = CoordType.GridE;

      /// <summary>
      /// Creates an empty elevation edit data object.
      /// </summary>
      public ElevationEditData()
      {
      }

      /// <summary>
      /// Creates an elevation edit data object with all values.
      /// </summary>
      public ElevationEditData(double Elevation, CoordType CoordinateType, string AlternativeText, bool ShowAlternativeText,
        bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet)
        : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
      {
        this.elevation = Elevation;
        this.pointIDInputCoord = Point3D.Undefined;
        this.coordinateType = CoordinateType;
      }

      /// <summary>
      /// Gets or sets the edited value.
      /// </summary>
      public override object Data
      {
        get
        {
          return this.elevation;
        }
        set
        {
          this.elevation = (double)value;
          this.IsValueSet = true;
        }
      }

      /// <summary>
      /// Creates an elevation edit data object with an elevation.
      /// </summary>
      public ElevationEditData(double Elevation)
      {
        this.elevation = Elevation;
      }

      /// <summary>
      /// Creates an elevation edit data object showing an alternative text.
      /// </summary>
      public ElevationEditData(string AlternativeText, bool ShowAlternativeText)
      {
        this.AlternativeText = AlternativeText;
        this.ShowAlternativeText = ShowAlternativeText;
      }

      /// <summary>
      /// Creates an elevation edit data object for an unused editor.
      /// </summary>
      public ElevationEditData(bool IsUnusedEditor)
        : base(IsUnusedEditor)
      {
      }

      /// <summary>
      /// Gets or sets the elevation.
      /// </summary>
      public double Elevation
      {
        get
        {
          return this.elevation;
        }
        set
        {
          this.pointIDInputCoord = Point3D.Undefined;
          this.elevation = value;
          this.StatusMessage = string.Empty;
          this.InvalidText = string.Empty;
          this.IsValueSet = true;
        }
      }

      /// <summary>
      /// Gets or sets the transform to world coordinates.
      /// </summary>
      public Matrix4D ResultUCS
      {
        get
        {
          return this.resultUCS;
        }
        set
        {
          this.resultUCS = value;
        }
      }

      /// <summary>
      /// Gets or sets the minimum allowed elevation.
      /// </summary>
      public double MinElevation
      {
        get
        {
          return this.minElevation;
        }
        set
        {
          this.minElevation = value;
        }
      }

      /// <summary>
      /// Gets or sets the maximum allowed elevation.
      /// </summary>
      public double MaxElevation
      {
        get
        {
          return this.maxElevation;
        }
        set
        {
          this.maxElevation = value;
        }
      }

      /// <summary>
      /// Gets or sets the type of the elevation.
      /// </summary>
      public CoordType CoordinateType
      {
        get
        {
          return this.coordinateType;
        }
        set
        {
          this.coordinateType = value;
        }
      }

      /// <summary>
      /// Gets or sets the position of the point whose ID was entered.
      /// </summary>
      public Point3D PointIDInputCoord
      {
        get
        {
          return this.pointIDInputCoord;
        }
        set
        {
          this.pointIDInputCoord = value;
        }
      }

      /// <summary>
      /// Creates a copy of this object.
      /// </summary>
      public override object Clone()
      {
        return new ElevationEditData(this.Elevation, this.CoordinateType, this.AlternativeText, this.ShowAlternativeText, this.IsUnusedEditor,
          this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet)
        {
          PointIDInputCoord = this.PointIDInputCoord,
          IsReadOnly = this.IsReadOnly
        };
      }

      /// <summary>
      /// Creates a copy of this object with another elevation.
      /// </summary>
      public virtual object Clone(double Elev)
      {
        return new ElevationEditData(Elev, this.CoordinateType, this.AlternativeText, this.ShowAlternativeText, this.IsUnusedEditor,
          this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
      }

      /// <summary>
      /// Creates a copy of this object with another elevation and alternative text flag.
      /// </summary>
      public virtual object Clone(double Elev, bool ShowAlternativeText)
      {
        return new ElevationEditData(Elev, this.CoordinateType, this.AlternativeText, ShowAlternativeText, this.IsUnusedEditor,
          this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
      }

      /// <summary>
      /// Creates a copy of this object with another alternative text.
      /// </summary>
      public virtual object Clone(string AlternativeText, bool ShowAlternativeText)
      {
        return new ElevationEditData(this.Elevation, this.CoordinateType, AlternativeText, ShowAlternativeText, this.IsUnusedEditor,
          this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
      }

      /// <summary>
      /// Creates a copy of this object with another unused editor flag.
      /// </summary>
      public virtual object Clone(bool IsUnusedEditor)
      {
        return new ElevationEditData(this.Elevation, this.CoordinateType, this.AlternativeText, this.ShowAlternativeText, IsUnusedEditor,
          this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
      }

      /// <summary>
      /// Returns the elevation as text.
      /// </summary>
      public override string ToString()
      {
        return this.elevation.ToString() + "";
      }

      /// <summary>
      /// Compares the elevation with that of other edit data.
      /// </summary>
      public override bool IsEqualTo(IEmbeddableControlEditData EditData)
      {
        ElevationEditData other = EditData as ElevationEditData;
        if (other == null)
        {
          return false;
        }

        double otherElevation = other.Elevation;
        return DoubleComparer.Equals(this.Elevation, otherElevation, DoubleComparer.Precision.Normal);
      }

      /// <summary>
      /// Formats the elevation for display.
      /// </summary>
      public string Format(IProject project, CoordType ctype, CoordinateFormatProperties property)
      {
        if (this.ShowAlternativeText)
        {
          return this.AlternativeText;
        }

        if (this.InvalidText.Length > 0)
        {
          return this.InvalidText;
        }

        if (property.OutputAngularUnits == 0)
        {
          property.OutputAngularUnits = AngularType.Degrees;
        }

        if (property.OutputLinearUnits == 0)
        {
          property.OutputLinearUnits = LinearType.Meter;
        }

        Vce.Interfaces.Units.CoordinateType type = Vce.Interfaces.Units.CoordinateType.Elevation;
        if (ctype != CoordType.GridE)
        {
          type = Vce.Interfaces.Units.CoordinateType.Height;
        }

        return ((Vce.Units.Coordinate)project.Units.Coordinate).Format(type, this.elevation, property);
      }

      /// <summary>
      /// Parses an elevation from text.
      /// </summary>
      public double Parse(string text, CoordType ctype, Point3D anchor, IProject project)
      {
        return this.Parse(text, ctype, anchor, project, null);
      }

      /// <summary>
      /// Parses an elevation from text and applies a transform to the result.
      /// </summary>
      public double Parse(string text, CoordType ctype, Point3D anchor, IProject project, Matrix4D transform)
      {
        this.pointIDInputCoord = Point3D.Undefined;
        if (this.ShowAlternativeText && text == this.AlternativeText)
        {
          return double.NaN;
        }

        this.ShowAlternativeText = false;
        try
        {
          this.StatusMessage = string.Empty;
          this.elevation = double.NaN;
          if (text.Length > 0)
          {
            Vce.Interfaces.Units.CoordinateType[] types = new Vce.Interfaces.Units.CoordinateType[] { Vce.Interfaces.Units.CoordinateType.Elevation };
            if (ctype != CoordType.GridE)
            {
              types = new Vce.Interfaces.Units.CoordinateType[] { Vce.Interfaces.Units.CoordinateType.Height };
            }

            IPoint point = ((Vce.Units.Coordinate)project.Units.Coordinate).ParseComponents(text, types, anchor, false);
            if (!(point is Vce.Coordinates.Point) && transform != null)
            {
              List<Point3D> points = new List<Point3D>();
              points.Add(((IPointLocation)point).Position);
              points = transform.TransformPoints(points).ToList();
              this.elevation = points[0].Z;
            }
            else
            {
              this.elevation = ((IPointLocation)point).Position.Z;
            }

            if (point.PointID.Length != 0 && ctype != CoordType.GridE)
            {
              this.elevation = double.NaN;
              if (point is Vce.Coordinates.Point)
              {
                Vce.Coordinates.ICoordinate position = ((Vce.Coordinates.Point)point).GetPosition(ctype);
                if (position != null && position.HasEllipsHeight)
                {
                  this.elevation = (double)position.GetComponent(CoordComponentType.GRID_ELEVATION)[0];
                }
              }
            }

            if (point is Vce.Coordinates.Point && point.PointID.Length != 0)
            {
              Vce.Coordinates.ICoordinate gridPosition = ((Vce.Coordinates.Point)point).GetPosition(CoordType.GridNEE);
              this.pointIDInputCoord = gridPosition.Position;
            }

            if (this.elevation < this.minElevation)
            {
              this.elevation = double.NaN;
              string min = project.Units.Coordinate.Format(Vce.Interfaces.Units.CoordinateType.Elevation, this.minElevation);
              throw new FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin, min));
            }

            if (this.elevation > this.maxElevation)
            {
              this.elevation = double.NaN;
              string max = project.Units.Coordinate.Format(Vce.Interfaces.Units.CoordinateType.Elevation, this.maxElevation);
              throw new FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax, max));
            }
          }
        }
        catch (UnitsException)
        {
          this.InvalidText = text;
          this.StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
          throw;
        }

        this.InvalidText = string.Empty;
        return this.elevation;
      }

      /// <summary>
      /// Sets the elevation from text.
      /// </summary>
      public object SetValueByString(IProject project, string text)
      {
        try
        {
          this.Parse(text, this.coordinateType, Point3D.Undefined, project);
        }
        catch
        {
          this.elevation = double.NaN;
        }
        return this;
      }
    }
  }
}
