namespace Brimeto.Sdk.UI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  #region Vce
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;
  using Brimeto.Vce.Units;
  #endregion
  #region Sdk
  using Sdk.Interfaces.UI;
  using Brimeto.Sdk.UserInterfaces;
  #endregion
  using Point = System.Drawing.Point;
  using IProject = Brimeto.Vce.Interfaces.Client.IProject;

  /// <summary>
  /// Class to manage an input box for distance input: typed (in any length unit, or "=name" for a
  /// project variable and "name=value" to set one) or measured with the mouse from the anchor point.
  /// </summary>
  public class DistanceEditController : IDistanceEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties,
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
    /// The distance edit data
    /// </summary>
    protected DistanceEditData m_DistanceEditData;

    LinearDesignerProperties format;
    DistanceType distanceType = DistanceType.XY;
    LinearType displayUnit = LinearType.Default;
    bool showCircleCursor;
    bool distanceIsSheetUnit;
    double customScale = 1.0;
    uint projectVariableSerialNumber;
    readonly bool isParser = true;
    Vce.Geometry.Point3D snappedPoint;
    bool snapFeedbackImplemented = false;
    bool onlyAllowCursorInAnchorPointView = false;

    /// <summary>
    /// Create a DistanceEditController object.
    /// </summary>
    /// <param name="control">The control the DistanceEditController wraps.</param>
    /// <param name="loaderAndUnloader">load / unnload adapter</param>
    /// <param name="textbox">The TextBox the DistanceEditController wraps.</param>
    /// <param name="validate">Object used to validate user input.</param>
    /// <param name="displayStatus">Where status messages go.</param>
    /// <param name="nextControlAction">Moves the focus to the next control.</param>
    /// <param name="hideMyIcon">The object that allows the icon and tool tip to be replaced and restored</param>
    /// <param name="clientSupport">The host's services.</param>
    /// <param name="processTabsInEmbeddableControlGridAction">Invoked for an automatic tab inside an embeddable control grid.</param>
    public DistanceEditController(
      object control, IHandleLoadedAndUnloaded loaderAndUnloader, ITextBoxAdapter textbox,
      IValidate validate, IDisplayStatus displayStatus, System.Action nextControlAction,
      IShowHideMyIcon hideMyIcon, IClientSupport clientSupport, System.Action processTabsInEmbeddableControlGridAction = null)
    {
      this.hideMyIcon = hideMyIcon;
      this.clientSupport = clientSupport;
      this.textbox = textbox;
      this.UseVisualSnaps = true;
      this.OnlyAllowCursorInAnchorPointView = false;

      this.customControl = new CustomControlControllerImplementation(
        control == null ? (object)this : control,
        ControllerStrings.Brimeto_Vce_UI_Controls_DistanceEdit_Name,
        delegate { return ControllerStrings.Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip; },
        textbox, displayStatus);

      MouseInputComponent mouseInput = new MouseInputComponent(
        control, clientSupport, nextControlAction, textbox, loaderAndUnloader, this,
        processTabsInEmbeddableControlGridAction);
      this.allowMouseInput = mouseInput;
      this.mouseInputProperties = mouseInput;

      this.FormatProperty = new LinearDesignerProperties();

      this.allowCoordinateMouseInput =
          new CoordinateMouseInputComponent(
          mouseInput, mouseInput, this, textbox, validate, this, loaderAndUnloader, clientSupport, control);
      this.CursorStyle = CursorStyle.ShowAll;

      this.m_DistanceEditData = new DistanceEditData(Double.NaN);
      this.DigitizerUpImplemented = true;
      this.anchorPointInput =
        new AnchoredAtPointMouseInputComponent(
        this, this, mouseInput, mouseInput, this.allowCoordinateMouseInput,
        this, textbox, control, loaderAndUnloader, clientSupport, null, false);
      this.anchorPointInput.AnchorPointChanged += delegate { this.DefineCursor(); };

      textbox.OnTextChangedAction += TextBoxTextChanged;
      textbox.OnKeyDownAction += TextBoxKeyDownProcessed;

      loaderAndUnloader.LoadedAction += this.DefineCursor;
    }

    /// <summary>
    /// Sets the image path.
    /// </summary>
    public void SetImagePath(string resourcePath)
    {
      this.hideMyIcon.SetImagePath(resourcePath);
    }

    /// <summary>
    /// Determines the distance type that is allowed or being entered
    /// </summary>
    [Category("Behavior")]
    [DefaultValue(DistanceType.XY)]
    public DistanceType DistanceType
    {
      get { return this.distanceType; }
      set
      {
        this.distanceType = value;
        this.DefineCursor();
      }
    }

    /// <summary>
    /// Indicates whether the distance is SlopeDistance or not.
    /// </summary>
    [Obsolete("Use the DistanceType enum instead")]
    [Browsable(false)]
    public bool Allow3DDistance
    {
      get { return this.DistanceType == DistanceType.XYZ; }
      set { this.DistanceType = value ? DistanceType.XYZ : DistanceType.XY; }
    }

    /// <summary>
    /// Gets or sets the format property for formatting the distance.
    /// </summary>
    [Category("Display")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public LinearDesignerProperties FormatProperty
    {
      get { return this.format; }
      set { this.format = value; }
    }

    private LinearFormatProperties FormatProp
    {
      get
      {
        LinearFormatProperties retProp =
          this.InputProject != null ? ((LinearFormatProperties)((IUnitBase)this.InputProject.Units.Linear).Properties).Copy() :
          new LinearFormatProperties();
        this.format?.MergeFormatProperty(retProp);
        return retProp;
      }
    }

    /// <summary>
    /// Specifies the measurement unit for displaying the distance.
    /// </summary>
    [Category("Display")]
    [DefaultValue(LinearType.Default)]
    public LinearType DisplayUnit
    {
      get { return this.displayUnit; }
      set
      {
        this.displayUnit = value;
        this.UpdateDisplay();
      }
    }

    /// <summary>
    /// Gets or sets a boolean whether to show a circular cursor or not.
    /// </summary>
    [Category("Display")]
    [DefaultValue(false)]
    public bool ShowCircleCursor
    {
      get { return this.showCircleCursor; }
      set
      {
        this.showCircleCursor = value;
        this.DefineCursor();
      }
    }

    /// <summary>
    /// Gets or sets the min distance allowed for the distance.
    /// </summary>
    public double DistanceMin
    {
      get { return this.m_DistanceEditData.MinDistance; }
      set { this.m_DistanceEditData.MinDistance = value; }
    }

    /// <summary>
    /// Gets or sets the max distance allowed for the distance.
    /// </summary>
    public double DistanceMax
    {
      get { return this.m_DistanceEditData.MaxDistance; }
      set { this.m_DistanceEditData.MaxDistance = value; }
    }

    /// <summary>
    /// Gets the distance being entered (ground units); pending typed text is parsed first.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double Distance
    {
      get
      {
        this.SynchronizeTextBox();
        return this.m_DistanceEditData.Distance;
      }
    }

    /// <summary>
    /// Gets or sets a boolean whether the distance is sheet unit (true) or ground unit (false).
    /// </summary>
    public bool DistanceIsSheetUnit
    {
      get { return this.distanceIsSheetUnit; }
      set
      {
        this.distanceIsSheetUnit = value;
        this.UpdateDisplay();
      }
    }

    /// <summary>
    /// Gets or sets the custom scale value to be used to convert ground unit to sheet unit
    /// (a sheet distance is the ground distance divided by the scale).
    /// </summary>
    public double CustomScale
    {
      get { return this.customScale; }
      set
      {
        this.customScale = value;
        this.UpdateDisplay();
      }
    }

    private double SheetScale
    {
      get { return this.distanceIsSheetUnit && this.customScale > 0.0 && !double.IsNaN(this.customScale) ? this.customScale : 1.0; }
    }

    /// <summary>
    /// The JavaScript visualization.
    /// </summary>
    [Browsable(false)]
    public IAddOverlayGraphics VisualizeGeometry
    {
      get { return this.m_DistanceEditData.VisualizeGeometry; }
      set { this.m_DistanceEditData.VisualizeGeometry = value; }
    }

    /// <summary>
    /// Code of the JavaScript visualization.
    /// </summary>
    [Browsable(false)]
    public string VisualizeGeometryCode
    {
      get { return this.m_DistanceEditData.VisualizeCode; }
      set { this.m_DistanceEditData.VisualizeCode = value; }
    }

    /// <summary>
    /// Checks if the editor is used or not.
    /// </summary>
    public bool IsUnusedEditor
    {
      get { return this.m_DistanceEditData.IsUnusedEditor; }
    }

    /// <summary>
    /// Gets or sets the project variable serial number the distance was read from or saved to.
    /// </summary>
    public uint ProjectVariableSerialNumber
    {
      get { return this.projectVariableSerialNumber; }
      set { this.projectVariableSerialNumber = value; }
    }

    /// <summary>
    /// Sets the distance (ground units).
    /// </summary>
    public void SetDistance(double distance, IProject inputProject)
    {
      this.SetDistance(distance, InputMethod.Programmatic, inputProject);
    }

    /// <summary>
    /// Sets the distance (ground units). A distance outside DistanceMin and DistanceMax is refused
    /// with a status message.
    /// </summary>
    public void SetDistance(double distance, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
    {
      this.m_DistanceEditData.Project = inputProject;
      this.m_DistanceEditData.ShowAlternativeText = false;
      this.m_DistanceEditData.InvalidText = string.Empty;
      this.ClickWindow = view;
      this.InputMethod = inputMethod;
      try
      {
        this.CheckRange(distance, inputProject);
        this.m_DistanceEditData.Distance = distance;
        this.m_DistanceEditData.StatusMessage = string.Empty;
        this.StatusMessage = string.Empty;
        this.TextNeedsParsing = false;
        this.UpdateDisplay();
      }
      catch (UnitsException ex)
      {
        this.m_DistanceEditData.Distance = double.NaN;
        this.ReportError(ex.Message);
      }
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
    }

    /// <summary>
    /// Clears the distance
    /// </summary>
    public void Clear()
    {
      this.m_DistanceEditData.Distance = double.NaN;
      this.m_DistanceEditData.InvalidText = string.Empty;
      this.m_DistanceEditData.StatusMessage = string.Empty;
      this.StatusMessage = string.Empty;
      this.ProjectVariableSerialNumber = 0;
      this.TextNeedsParsing = false;
      this.textbox.Text = string.Empty;
      this.InputMethod = InputMethod.None;
    }

    private void CheckRange(double distance, IProject project)
    {
      if (double.IsNaN(distance))
        return;
      if (!double.IsNaN(this.DistanceMin) && distance < this.DistanceMin)
        throw new UnitsException(string.Format(ControllerStrings.UnitsEdit_MinimumValueError, this.FormatDistance(project, distance), this.FormatDistance(project, this.DistanceMin)));
      if (!double.IsNaN(this.DistanceMax) && distance > this.DistanceMax)
        throw new UnitsException(string.Format(ControllerStrings.UnitsEdit_MaximumValueError, this.FormatDistance(project, distance), this.FormatDistance(project, this.DistanceMax)));
    }

    private LinearType OutputUnit
    {
      get { return this.displayUnit == LinearType.Default || this.displayUnit == LinearType.Undefined ? LinearType.Display : this.displayUnit; }
    }

    private string FormatDistance(IProject project, double groundDistance)
    {
      if (project == null || double.IsNaN(groundDistance))
        return string.Empty;
      return ((Linear)project.Units.Linear).Format(LinearType.Meter, groundDistance / this.SheetScale, this.FormatProp, this.OutputUnit);
    }

    /// <summary>
    /// The distance between two points, as the distance type asks: plan (XY, Distance_2D), slope (XYZ;
    /// plan where a height is missing), height difference (Z) or signed height change (Delta_Z).
    /// </summary>
    public static double ComputeDistance(Point3D from, Point3D to, DistanceType type)
    {
      double dx = to.X - from.X, dy = to.Y - from.Y, dz = to.Z - from.Z;
      switch (type)
      {
        case DistanceType.XYZ:
          return double.IsNaN(dz) ? Math.Sqrt(dx * dx + dy * dy) : Math.Sqrt(dx * dx + dy * dy + dz * dz);
        case DistanceType.Z:
          return Math.Abs(dz);
        case DistanceType.Delta_Z:
          return dz;
        default:
          return Math.Sqrt(dx * dx + dy * dy);
      }
    }

    /// <summary>
    /// Executes when the mouse is up in a view: without an anchor the click becomes the anchor;
    /// with one, the distance from the anchor to the click is the value.
    /// </summary>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (e.Button != eMouseButtons.Left || this.ReadOnly)
      {
        return;
      }

      Point p = new Point(e.X, e.Y);
      IViewBase viewBase = sendingView as IViewBase;
      Point3D location = viewBase != null ? viewBase.PickLocation(p) : Point3D.Undefined;
      if (location.IsUndefined)
      {
        return;
      }

      this.OnPickedPoint(sendingView, location, InputMethod.Graphic);
    }

    private void OnPickedPoint(IViewSupportsCursor sendingView, Point3D location, InputMethod inputMethod)
    {
      this.ClickLocation = location;
      this.ClickCoordinate = location;
      this.SnappedPoint = location;

      if (this.AnchorPoint == null)
      {
        ICoordinateSystemDefinition cs = ((sendingView as IRenderedModel)?.ViewContainer as ISpacialContainer)?.CoordinateSystemDefinition;
        this.AnchorPoint = cs != null ? new MousePosition(sendingView, location, cs) : new MousePosition(sendingView, location);
        return;
      }

      double distance = ComputeDistance(this.AnchorPoint.Position, location, this.DistanceType);
      if (double.IsNaN(distance))
      {
        return;
      }

      this.ProjectVariableSerialNumber = 0;
      this.SetDistance(distance, inputMethod, this.InputProject, sendingView);
      if (string.IsNullOrEmpty(this.m_DistanceEditData.StatusMessage))
      {
        this.DoAutomaticTab();
      }
    }

    public void DigitizerRawStreaming(object sender, Brimeto.Sdk.UI.DigitizerRawEventArgs e)
    {
    }

    public void DigitizerRawUp(object sender, Brimeto.Sdk.UI.DigitizerRawEventArgs e)
    {
    }

    public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
    {
    }

    public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
    {
    }

    /// <summary>
    /// A digitizer pick is taken like a mouse click at the digitized location.
    /// </summary>
    public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
    {
      if ((e.Buttons & DigitizerButtons.Pick) == 0 || this.ReadOnly || e.LocationInView.IsUndefined)
      {
        return;
      }

      this.OnPickedPoint(digitizerActiveView, e.LocationInView, InputMethod.DigitizerHit);
    }

    public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
    {
      return new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
    }

    private void TextBoxTextChanged()
    {
      this.TextNeedsParsing = true;
    }

    private void TextBoxKeyDownProcessed()
    {
      this.InputMethod = InputMethod.Keyboard;
    }

    #region StreamControlBase implementation
    public bool Focus()
    {
      return this.customControl.Focus();
    }

    public void OnValueChanged(ValueChangedEventArgs e)
    {
      this.customControl.OnValueChanged(e);
    }

    public string GetFormattedValue()
    {
      return this.m_DistanceEditData.Format(this.InputProject, this.FormatProp, this.OutputUnit, this.SheetScale);
    }

    public InputMethod InputMethod
    {
      get { return this.customControl.InputMethod; }
      set { this.customControl.InputMethod = value; }
    }

    public string StatusMessage
    {
      get { return this.customControl.StatusMessage; }
      set { this.customControl.StatusMessage = value; }
    }

    public string StatusWarningMessage
    {
      get { return this.customControl.StatusWarningMessage; }
      set { this.customControl.StatusWarningMessage = value; }
    }

    public bool IsValid
    {
      get { return this.customControl.IsValid; }
    }

    public event ValueChangedEventHandler ValueChanged
    {
      add { this.customControl.ValueChanged += value; }
      remove { this.customControl.ValueChanged -= value; }
    }

    public event ErrorMessageEventHandler ErrorMessageEvent
    {
      add { this.customControl.ErrorMessageEvent += value; }
      remove { this.customControl.ErrorMessageEvent -= value; }
    }

    public string IconToolTip
    {
      get
      {
        return this.InputProject == null ?
          ControllerStrings.Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip_NoView :
          ControllerStrings.Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip;
      }
    }
    #endregion

    #region IEmbeddableControl implementation
    public string Text
    {
      get { return this.textbox.Text; }
      set
      {
        this.textbox.Text = value;
        this.TextNeedsParsing = true;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEmbeddableControlEditData EditData
    {
      get { return this.m_DistanceEditData; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual IEmbeddableControlEditData Data
    {
      get
      {
        this.SynchronizeTextBox();
        return (IEmbeddableControlEditData)this.m_DistanceEditData.Clone();
      }

      set
      {
        this.m_DistanceEditData = (DistanceEditData)((DistanceEditData)value).Clone();
        this.ClickLocation = Point3D.Undefined;
        this.ReadOnly = this.m_DistanceEditData.IsReadOnly;
        this.InputMethod = InputMethod.Programmatic;
        this.SnapUsed = SnapMode.NoSnap;
        this.ClickWindow = null;
        this.UpdateDisplay();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual IRasterBitmap Image
    {
      get { return null; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual ImageHAlign ImageHAlign
    {
      get { return ImageHAlign.Left; }
    }

    public IEmbeddableControlEditData CreateNewEditData()
    {
      return new DistanceEditData();
    }
    #endregion

    public void UpdateDisplay()
    {
      if (this.m_DistanceEditData.ProcessError(this.textbox))
      {
        return;
      }

      if (this.InputMethod != InputMethod.None)
      {
        try
        {
          string v = this.InputProject != null ? this.GetFormattedValue() : this.textbox.Text;
          if (this.textbox.Text != v)
          {
            this.m_DistanceEditData.StatusMessage = string.Empty;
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
        this.ReportError(this.StatusMessage);
      }
    }

    public bool IsParser
    {
      get { return isParser; }
    }

    /// <summary>
    /// Parses the typed text: "=name" reads the project's distance variable of that name,
    /// "name=value" reads the value and saves it under that name; else the text is a length in the
    /// display unit, or with its own unit suffix.
    /// </summary>
    /// <exception cref="UnitsException">Reported through the status message when the text is no valid distance.</exception>
    public void ParseText()
    {
      if (this.m_DistanceEditData.ShowAlternativeText && (this.textbox.Text == string.Empty ||
        this.textbox.Text == this.m_DistanceEditData.AlternativeText))
      {
        this.TextNeedsParsing = false;
        return;
      }
      this.TextNeedsParsing = false;

      try
      {
        if (this.InputProject == null)
        {
          // Lengths are read in the project's units: without a project the text waits.
          this.TextNeedsParsing = true;
          return;
        }

        string text = this.textbox.Text;
        if (string.IsNullOrWhiteSpace(text))
        {
          throw new UnitsException(ControllerStrings.DistanceEdit_ValueRequired);
        }

        string variableName = null;
        ProjectVariableCollection variables = null;
        bool fromVariable = false;
        double distance = double.NaN;
        this.ProjectVariableSerialNumber = 0;

        int equalPos = text.IndexOf('=');
        if (equalPos >= 0 && text.Length > equalPos + 1)
        {
          variables = this.InputProject.GetMemberContainer(MandatoryContainers.ProjectVariablesContainer) as ProjectVariableCollection;
          if (equalPos == 0)
          {
            variableName = text.Substring(1);
            if (variables != null && variables.GetDistanceProjectVariable(variableName, out double value, out uint serialNumber))
            {
              fromVariable = true;
              distance = value;
              this.ProjectVariableSerialNumber = serialNumber;
            }
            variables = null;
          }
          else
          {
            variableName = text.Substring(0, equalPos);
            text = text.Substring(equalPos + 1);
          }
        }

        if (!fromVariable)
        {
          distance = this.m_DistanceEditData.Parse(this.InputProject, text, this.OutputUnit, this.SheetScale);
        }

        this.CheckRange(distance, this.InputProject);
        this.m_DistanceEditData.Distance = distance;

        if (variables != null && !double.IsNaN(distance))
        {
          this.InputProject.TransactionManager.AddBeginMark(CommandGranularity.UI, ControllerStrings.UpdateProjectVariable);
          ProjectDoubleVariable variable = variables.SaveDistanceProjectVariable(variableName, distance);
          this.ProjectVariableSerialNumber = variable.SerialNumber;
          this.InputProject.TransactionManager.AddEndMark(CommandGranularity.UI);
        }

        this.InputMethod = InputMethod.Keyboard;
        this.m_DistanceEditData.InvalidText = string.Empty;
        this.m_DistanceEditData.StatusMessage = string.Empty;
        this.StatusMessage = string.Empty;
        this.UpdateDisplay();
        this.SnapUsed = SnapMode.NoSnap;
        this.SnappedToEntity = 0;
        this.ClickLocation = Point3D.Undefined;
        this.ClickWindow = null;
      }
      catch (UnitsException ex)
      {
        this.m_DistanceEditData.Distance = double.NaN;
        this.ReportError(ex.Message);
        return;
      }
      catch (FormatException ex)
      {
        this.m_DistanceEditData.Distance = double.NaN;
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
      this.m_DistanceEditData.InvalidText = this.textbox.Text;
      this.StatusMessage = message;
      this.m_DistanceEditData.StatusMessage = message;
    }

    public void DefineCursor()
    {
      if (this.cursorComponents.HasObservers)
      {
        this.cursorComponents.OnNext(this.DefineCurrentCursor());
      }
    }

    /// <summary>
    /// The pick aperture as the cursor style asks, and from the anchor point a rubber line, or a
    /// rubber circle when ShowCircleCursor is set.
    /// </summary>
    private ISimpleCursor[] DefineCurrentCursor()
    {
      if (this.allowCoordinateMouseInput == null)
      {
        return new ISimpleCursor[0];
      }

      List<ISimpleCursor> parts = new List<ISimpleCursor>();

      SnapMode[] spds = this.RunningSnapsOverride;
      if (spds.Length != 0 && spds[0] == SnapMode.NoSnap)
      {
        return parts.ToArray();
      }

      if ((this.CursorStyle & CursorStyle.PickApertureCursor) != 0)
      {
        parts.Add(new PickApertureCursor(this.clientSupport.InputSettings, null));
      }

      if (this.AnchorPoint != null)
      {
        Point3D p = this.AnchorPoint.Position;
        if (p.Is2D || p.Is3D)
        {
          if (this.showCircleCursor)
          {
            parts.Add(new RubberCircleCursor(this.AnchorPoint, this.clientSupport.InputSettings, null));
          }
          else if ((this.CursorStyle & CursorStyle.RubberLine) != 0)
          {
            parts.Add(new RubberLineCursor(this.AnchorPoint, false, this.clientSupport.InputSettings));
          }
        }
      }

      return parts.ToArray();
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
    /// Edit data for a distance edit control: the distance in ground units (meters) and its limits.
    /// </summary>
    public class DistanceEditData : EmbeddableControlEditDataBase, ICanReceiveAString
    {
      double distance = double.NaN;
      double minDistance = double.NaN;
      double maxDistance = double.NaN;

      /// <summary>
      /// Creates an empty distance edit data object.
      /// </summary>
      public DistanceEditData()
      {
      }

      /// <summary>
      /// Creates a distance edit data object with a distance.
      /// </summary>
      public DistanceEditData(double distance)
      {
        this.distance = distance;
        this.IsValueSet = !double.IsNaN(distance);
      }

      /// <summary>
      /// Gets or sets the distance (ground units).
      /// </summary>
      public double Distance
      {
        get { return this.distance; }
        set
        {
          this.distance = value;
          this.StatusMessage = string.Empty;
          this.InvalidText = string.Empty;
          this.IsValueSet = true;
        }
      }

      public double MinDistance
      {
        get { return this.minDistance; }
        set { this.minDistance = value; }
      }

      public double MaxDistance
      {
        get { return this.maxDistance; }
        set { this.maxDistance = value; }
      }

      /// <summary>
      /// Gets or sets the edited value.
      /// </summary>
      public override object Data
      {
        get { return this.distance; }
        set
        {
          this.distance = (double)value;
          this.IsValueSet = true;
        }
      }

      /// <summary>
      /// The distance as the control shows it: in the output unit, divided by the sheet scale.
      /// </summary>
      public string Format(IProject project, LinearFormatProperties properties, LinearType outputUnit, double sheetScale)
      {
        if (this.ShowAlternativeText)
          return this.AlternativeText;
        if (this.InvalidText.Length > 0)
          return this.InvalidText;
        if (double.IsNaN(this.distance) || project == null)
          return string.Empty;
        return ((Linear)project.Units.Linear).Format(LinearType.Meter, this.distance / sheetScale, properties, outputUnit);
      }

      /// <summary>
      /// Reads a length typed in the input unit (or with its own unit suffix) and gives it in ground
      /// units (multiplied by the sheet scale). Throws UnitsException for text that is no length.
      /// </summary>
      public double Parse(IProject project, string text, LinearType inputUnit, double sheetScale)
      {
        this.ShowAlternativeText = false;
        Linear linear = (Linear)project.Units.Linear;
        double value = linear.Parse(text, inputUnit == LinearType.Display ? linear.DisplayType : inputUnit, LinearType.Meter, out LinearType _, null);
        return value * sheetScale;
      }

      /// <summary>
      /// Sets the distance from text typed in the project's display unit; text that is no length
      /// leaves no distance.
      /// </summary>
      public object SetValueByString(IProject project, string text)
      {
        try
        {
          this.Distance = this.Parse(project, text, LinearType.Display, 1.0);
        }
        catch
        {
          this.distance = double.NaN;
        }
        return this;
      }
    }
  }
}
