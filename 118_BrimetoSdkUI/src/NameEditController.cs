namespace Brimeto.Sdk.UI
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  #region Vce
  using Brimeto.Vce.Core.Components;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;
  #endregion
  #region Sdk
  using Sdk.Interfaces.UI;
  using Brimeto.Sdk.UserInterfaces;
  #endregion
  using Point = System.Drawing.Point;
  using IProject = Brimeto.Vce.Interfaces.Client.IProject;

  /// <summary>
  /// Class to manage an input box for a name: the text typed, or the name of an entity picked in a
  /// view. A typed name that an entity of the project bears (of the filtered types, not excluded and
  /// accepted by the validation callback) also gives that entity's serial number.
  /// </summary>
  public class NameEditController : INameEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties,
    IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IAllowMouseInput, ISupportCoordinateMouseInput, ISupportTextBoxInput,
    ISupportAnchorPointInput, ISupportMouseInput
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

    readonly List<Type> viewTypes = new List<Type>();
    readonly List<Type> typeFilters = new List<Type>();
    readonly List<uint> excludedSerials = new List<uint>();
    EntityValidationDelegate isEntityValidCallback;
    string selectedName = string.Empty;
    uint selectedSerial;
    bool autoSelect;
    string invalidText = string.Empty;
    readonly bool isParser = true;
    Vce.Geometry.Point3D snappedPoint;
    bool snapFeedbackImplemented = false;
    bool onlyAllowCursorInAnchorPointView = false;

    /// <summary>
    /// Create a NameEditController object.
    /// </summary>
    /// <param name="control">The control the NameEditController wraps.</param>
    /// <param name="displayStatus">Where status messages go.</param>
    /// <param name="nextControlAction">Moves the focus to the next control.</param>
    /// <param name="textbox">The TextBox the NameEditController wraps.</param>
    /// <param name="validate">Object used to validate user input.</param>
    /// <param name="loaderAndUnloader">load / unload adapter</param>
    /// <param name="hideMyIcon">The object that allows the icon and tool tip to be replaced and restored</param>
    /// <param name="clientSupport">The host's services.</param>
    public NameEditController(object control, IDisplayStatus displayStatus, System.Action nextControlAction, ITextBoxAdapter textbox,
      IValidate validate, IHandleLoadedAndUnloaded loaderAndUnloader, IShowHideMyIcon hideMyIcon, IClientSupport clientSupport)
    {
      this.hideMyIcon = hideMyIcon;
      this.clientSupport = clientSupport;
      this.textbox = textbox;
      this.UseVisualSnaps = false;
      this.OnlyAllowCursorInAnchorPointView = false;

      this.customControl = new CustomControlControllerImplementation(
        control == null ? (object)this : control,
        ControllerStrings.NameEdit_Name,
        delegate { return ControllerStrings.NameEdit_ToolTip; },
        textbox, displayStatus);

      MouseInputComponent mouseInput = new MouseInputComponent(
        control, clientSupport, nextControlAction, textbox, loaderAndUnloader, this, null);
      this.allowMouseInput = mouseInput;
      this.mouseInputProperties = mouseInput;

      this.allowCoordinateMouseInput =
          new CoordinateMouseInputComponent(
          mouseInput, mouseInput, this, textbox, validate, this, loaderAndUnloader, clientSupport, control);
      this.CursorStyle = CursorStyle.PickApertureCursor;

      this.anchorPointInput =
        new AnchoredAtPointMouseInputComponent(
        this, this, mouseInput, mouseInput, this.allowCoordinateMouseInput,
        this, textbox, control, loaderAndUnloader, clientSupport, null, false);

      this.AllowMouseInputFuncs.Add(this.IsAllowedView);

      textbox.OnTextChangedAction += delegate { this.TextNeedsParsing = true; };
      textbox.OnKeyDownAction += delegate { this.InputMethod = InputMethod.Keyboard; };
      textbox.OnEnterAction += delegate
      {
        this.SynchronizeTextBox();
        this.EnterKeyPressed?.Invoke(this);
      };

      loaderAndUnloader.LoadedAction += this.DefineCursor;
    }

    /// <summary>
    /// Raised when Enter is pressed in the text box, after the typed name is read.
    /// </summary>
    public event EnterKeyPressedEventHandler EnterKeyPressed;

    /// <summary>
    /// Sets the name as if entered by the given method; the serial number follows the entity of that
    /// name, if any.
    /// </summary>
    public void SetSelectedName(string name, InputMethod inputMethod)
    {
      this.selectedName = name ?? string.Empty;
      this.selectedSerial = this.FindEntity(this.selectedName)?.SerialNumber ?? 0;
      this.invalidText = string.Empty;
      this.StatusMessage = string.Empty;
      this.TextNeedsParsing = false;
      this.InputMethod = inputMethod;
      this.UpdateDisplay();
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
    }

    /// <summary>
    /// The name entered; pending typed text is read first.
    /// </summary>
    public string SelectedName
    {
      get
      {
        this.SynchronizeTextBox();
        return this.selectedName;
      }
    }

    /// <summary>
    /// The serial number of the entity bearing the name (0 when none does).
    /// </summary>
    public uint SelectedSerial
    {
      get
      {
        this.SynchronizeTextBox();
        return this.selectedSerial;
      }
    }

    /// <summary>
    /// When set, text that no entity bears as a whole name takes the one valid entity whose name
    /// begins with it.
    /// </summary>
    [DefaultValue(false)]
    public bool AutoSelect
    {
      get { return this.autoSelect; }
      set { this.autoSelect = value; }
    }

    public Color BackColorTextBox
    {
      get { return this.textbox.BackColor; }
      set { this.textbox.BackColor = value; }
    }

    /// <summary>
    /// The types of view a name may be picked in (any view when empty).
    /// </summary>
    public ICollection ViewTypes
    {
      get { return this.viewTypes.ToArray(); }
    }

    /// <summary>
    /// The types of entity whose names count (any type when empty).
    /// </summary>
    public ICollection TypeFilters
    {
      get { return this.typeFilters.ToArray(); }
    }

    public uint[] ExcludedSerials
    {
      get { return this.excludedSerials.ToArray(); }
    }

    public EntityValidationDelegate IsEntityValidCallback
    {
      set { this.isEntityValidCallback = value; }
    }

    public bool AddViewType(Type viewType) => Add(this.viewTypes, viewType);

    public bool RemoveViewType(Type typeToRemove) => this.viewTypes.Remove(typeToRemove);

    public bool ContainsViewType(Type typeContained) => this.viewTypes.Contains(typeContained);

    public bool AddTypeFilter(Type typeToFilterBy) => Add(this.typeFilters, typeToFilterBy);

    public bool RemoveTypeFilter(Type typeToRemove) => this.typeFilters.Remove(typeToRemove);

    public bool ContainsTypeFilter(Type typeContained) => this.typeFilters.Contains(typeContained);

    public bool AddExcludedSerial(uint serial) => Add(this.excludedSerials, serial);

    public bool RemoveExcludedSerial(uint serial) => this.excludedSerials.Remove(serial);

    public bool ContainsExcludedSerial(uint serial) => this.excludedSerials.Contains(serial);

    public void SetExcludedSerials(IEnumerable<uint> serials)
    {
      this.excludedSerials.Clear();
      foreach (uint serial in serials ?? Enumerable.Empty<uint>())
        Add(this.excludedSerials, serial);
    }

    private static bool Add<T>(List<T> list, T item)
    {
      if (item == null || list.Contains(item))
        return false;
      list.Add(item);
      return true;
    }

    private static string NameOf(ISnapIn entity)
    {
      return (entity as IName)?.Name ?? (entity as INamedSnapIn)?.Name;
    }

    /// <summary>
    /// Whether the entity may be named here: of a filtered type, not excluded, and accepted by the
    /// validation callback.
    /// </summary>
    private bool IsValidEntity(ISnapIn entity)
    {
      if (entity == null || NameOf(entity) == null)
        return false;
      if (this.typeFilters.Count > 0 && !this.typeFilters.Any(t => t.IsInstanceOfType(entity)))
        return false;
      if (this.excludedSerials.Contains(entity.SerialNumber))
        return false;
      return this.isEntityValidCallback == null || this.isEntityValidCallback(entity.SerialNumber);
    }

    /// <summary>
    /// The project's entities, found by walking its containers from the root.
    /// </summary>
    private static IEnumerable<ISnapIn> AllEntities(IProject project)
    {
      var seen = new HashSet<uint>();
      var pending = new Stack<IEnumerable<ISnapIn>>();
      if (project is IEnumerable<ISnapIn> root)
        pending.Push(root);
      while (pending.Count > 0)
      {
        foreach (ISnapIn entity in pending.Pop().ToList())
        {
          if (entity == null || !seen.Add(entity.SerialNumber))
            continue;
          yield return entity;
          if (entity is IEnumerable<ISnapIn> members)
            pending.Push(members);
        }
      }
    }

    private ISnapIn FindEntity(string name)
    {
      IProject project = this.InputProject;
      if (project == null || string.IsNullOrEmpty(name))
        return null;
      List<ISnapIn> candidates = AllEntities(project).Where(this.IsValidEntity).ToList();
      ISnapIn found = candidates.FirstOrDefault(e => string.Equals(NameOf(e), name, StringComparison.OrdinalIgnoreCase));
      if (found == null && this.autoSelect)
      {
        List<ISnapIn> partial = candidates.Where(e => NameOf(e).StartsWith(name, StringComparison.OrdinalIgnoreCase)).ToList();
        if (partial.Count == 1)
          found = partial[0];
      }
      return found;
    }

    private bool IsAllowedView(IViewSupportsCursor view)
    {
      return this.viewTypes.Count == 0 || this.viewTypes.Any(t => t.IsInstanceOfType(view));
    }

    /// <summary>
    /// A left click in a view takes the name of the first valid entity picked there.
    /// </summary>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (e.Button != eMouseButtons.Left || this.ReadOnly || !this.IsAllowedView(sendingView) || this.InputProject == null)
      {
        return;
      }

      Point p = new Point(e.X, e.Y);
      ICollection picked = this.UserFilteredPick(sendingView, p);
      if (picked == null)
      {
        return;
      }

      IConcordanceAccess concordance = ((IProjectInternals)this.InputProject).Concordance;
      foreach (object serial in picked)
      {
        ISnapIn entity = serial is uint s ? concordance.Lookup(s) : serial as ISnapIn;
        if (!this.IsValidEntity(entity))
          continue;

        this.ClickWindow = sendingView;
        this.SnappedToEntity = entity.SerialNumber;
        this.SetSelectedName(NameOf(entity), InputMethod.Graphic);
        this.selectedSerial = entity.SerialNumber;
        this.DoAutomaticTab();
        return;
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

    public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
    {
    }

    public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
    {
      return new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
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
      return this.selectedName;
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
      get { return ControllerStrings.NameEdit_ToolTip; }
    }
    #endregion

    public void UpdateDisplay()
    {
      string v = this.invalidText.Length > 0 ? this.invalidText : this.selectedName;
      if (this.textbox.Text != v)
      {
        this.textbox.Text = v;
      }
      this.TextNeedsParsing = false;
    }

    public bool IsParser
    {
      get { return isParser; }
    }

    /// <summary>
    /// Takes the typed text as the name.
    /// </summary>
    public void ParseText()
    {
      this.TextNeedsParsing = false;
      string text = (this.textbox.Text ?? string.Empty).Trim();
      ISnapIn entity = this.FindEntity(text);
      this.selectedName = entity != null ? NameOf(entity) : text;
      this.selectedSerial = entity?.SerialNumber ?? 0;
      this.invalidText = string.Empty;
      this.StatusMessage = string.Empty;
      this.InputMethod = InputMethod.Keyboard;
      this.SnapUsed = SnapMode.NoSnap;
      this.SnappedToEntity = 0;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = null;
      this.UpdateDisplay();
      this.OnValueChanged(new ValueChangedEventArgs(InputMethod.Keyboard));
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

    public void DefineCursor()
    {
      if (this.cursorComponents.HasObservers)
      {
        this.cursorComponents.OnNext(this.DefineCurrentCursor());
      }
    }

    /// <summary>
    /// The pick aperture, as the cursor style asks.
    /// </summary>
    private ISimpleCursor[] DefineCurrentCursor()
    {
      List<ISimpleCursor> parts = new List<ISimpleCursor>();
      if (this.allowCoordinateMouseInput != null && (this.CursorStyle & CursorStyle.PickApertureCursor) != 0)
      {
        parts.Add(new PickApertureCursor(this.clientSupport.InputSettings, null));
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

  }
}
