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
  #endregion
  #region Sdk
  using Sdk.Interfaces.UI;
  using Brimeto.Sdk.UserInterfaces;
  #endregion
  using Point = System.Drawing.Point;
  using IProject = Brimeto.Vce.Interfaces.Client.IProject;
  using MemberCount = Brimeto.Vce.Interfaces.SnapIn.MemberCount;

  /// <summary>
  /// Holds a selection of entities of a project: picked in the views, set by the caller, or
  /// mirroring the host's global selection (unless UseLocalSelection). The text box shows how many
  /// members there are; the options button and the context menu clear or undo the selection.
  /// </summary>
  public class MemberSelectionController : IMemberSelectionControl, ICustomControl, IMouseInputProperties, IAllowMouseInput, ISupportMouseInput
  {
    readonly ICustomControl customControl;
    readonly IAllowMouseInput allowMouseInput;
    readonly IMouseInputProperties mouseInputProperties;
    readonly ITextBoxAdapter textbox;
    readonly IButtonAdapter optionsButton;
    readonly IClientSupport clientSupport;

    readonly List<uint> members = new List<uint>();
    List<(uint serialNumber, Intersections intersections)> mostRecentPickIntersections = new List<(uint serialNumber, Intersections intersections)>();
    IProject hostProject;
    EntityValidationDelegate isEntityValidCallback;
    IDisposable globalSelectionSubscription;
    bool processGlobalSelectionChanges = true;
    bool updateTextOnSelectionChange = true;
    bool useLocalSelection;
    bool settingGlobalSelection;
    string text = string.Empty;
    Vce.Geometry.Point3D snappedPoint;

    /// <summary>
    /// Create a MemberSelectionController object.
    /// </summary>
    /// <param name="control">The control the MemberSelectionController wraps.</param>
    /// <param name="displayStatus">Where status messages go.</param>
    /// <param name="textbox">The text box showing the selection.</param>
    /// <param name="focusable">Reports the focus of the control.</param>
    /// <param name="nextControlAction">Moves the focus to the next control.</param>
    /// <param name="optionsButton">The options button (may be null).</param>
    /// <param name="loaderAndUnloader">load / unload adapter</param>
    /// <param name="clientSupport">The host's services.</param>
    public MemberSelectionController(object control, IDisplayStatus displayStatus, ITextBoxAdapter textbox, IFocusable focusable,
      System.Action nextControlAction, IButtonAdapter optionsButton, IHandleLoadedAndUnloaded loaderAndUnloader, IClientSupport clientSupport)
    {
      this.textbox = textbox;
      this.optionsButton = optionsButton;
      this.clientSupport = clientSupport;

      this.customControl = new CustomControlControllerImplementation(
        control == null ? (object)this : control,
        ControllerStrings.Brimeto_Vce_UI_Controls_MemberSelection_Name,
        delegate { return ControllerStrings.Brimeto_Vce_UI_Controls_MemberSelection_ToolTip; },
        focusable, displayStatus);

      MouseInputComponent mouseInput = new MouseInputComponent(
        control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, null);
      this.allowMouseInput = mouseInput;
      this.mouseInputProperties = mouseInput;

      if (this.optionsButton != null)
      {
        this.optionsButton.Caption = ControllerStrings.MSelect_Button;
        this.optionsButton.OnClickAction += this.ResetSelection;
      }

      loaderAndUnloader.LoadedAction += this.OnLoaded;
      loaderAndUnloader.UnloadedAction += this.OnUnloaded;
    }

    private void OnLoaded()
    {
      if (!this.UseLocalSelection && this.PrePopulate)
      {
        this.TakeGlobalSelection();
      }

      if (this.ProcessGlobalSelectionChanges && this.globalSelectionSubscription == null)
      {
        this.globalSelectionSubscription = this.clientSupport.GlobalSelection.SelectionEditedObservable.Subscribe(_ =>
        {
          if (!this.UseLocalSelection && !this.settingGlobalSelection)
          {
            this.TakeGlobalSelection();
          }
        });
      }

      this.UpdateText();
    }

    private void OnUnloaded()
    {
      this.globalSelectionSubscription?.Dispose();
      this.globalSelectionSubscription = null;
    }

    private void TakeGlobalSelection()
    {
      this.members.Clear();
      foreach (ISnapIn entity in this.clientSupport.GlobalSelection.SelectedMembers ?? Enumerable.Empty<ISnapIn>())
      {
        if (entity != null && !this.members.Contains(entity.SerialNumber))
        {
          this.members.Add(entity.SerialNumber);
        }
      }
      this.SelectionChanged(InputMethod.Programmatic, false);
    }

    /// <summary>
    /// After every change: the text, the global selection (unless local), and ValueChanged.
    /// </summary>
    private void SelectionChanged(InputMethod inputMethod, bool pushToGlobalSelection)
    {
      if (pushToGlobalSelection && !this.UseLocalSelection)
      {
        this.settingGlobalSelection = true;
        try
        {
          this.clientSupport.GlobalSelection.SetSelection(this.members.ToArray());
        }
        finally
        {
          this.settingGlobalSelection = false;
        }
      }

      if (this.UpdateTextOnSelectionChange)
      {
        this.UpdateText();
      }

      this.InputMethod = inputMethod;
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
    }

    private void UpdateText()
    {
      this.Text = string.Format(ControllerStrings.MSelection_SelectedCount, this.Count);
    }

    private IConcordanceAccess Concordance
    {
      get
      {
        IProject project = this.HostProject;
        return project == null ? null : ((IProjectInternals)project).Concordance;
      }
    }

    private ISnapIn Lookup(uint serialNumber)
    {
      return this.Concordance?.Lookup(serialNumber);
    }

    private bool IsValidEntity(uint serialNumber)
    {
      return this.isEntityValidCallback == null || this.isEntityValidCallback(serialNumber);
    }

    /// <summary>
    /// Keeps intersections from the most recent pick for each picked serial number.
    /// </summary>
    public IEnumerable<(uint serialNumber, Intersections intersections)> MostRecentPickIntersections
    {
      get { return this.mostRecentPickIntersections; }
    }

    /// <summary>
    /// When set, a pick adds to the selection as if Ctrl were held.
    /// </summary>
    [DefaultValue(false)]
    public bool AssumeCtrlAtStart { get; set; }

    /// <summary>
    /// The number of members (of valid members only, with CountOnlyValidEntities).
    /// </summary>
    public int Count
    {
      get { return this.CountOnlyValidEntities ? this.members.Count(this.IsValidEntity) : this.members.Count; }
    }

    public MemberCount HasMembers
    {
      get
      {
        int count = this.Count;
        return count == 0 ? MemberCount.Zero : count == 1 ? MemberCount.One : MemberCount.Many;
      }
    }

    /// <summary>
    /// The project the members belong to: the one last given to SetSelection, else the input project.
    /// </summary>
    public IProject HostProject
    {
      get { return this.hostProject ?? this.InputProject; }
    }

    public EntityValidationDelegate IsEntityValidCallback
    {
      set { this.isEntityValidCallback = value; }
    }

    public bool OptionsButtonVisibility
    {
      get { return this.optionsButton != null && this.optionsButton.Visibility == CuiVisibility.Visible; }
      set
      {
        if (this.optionsButton != null)
        {
          this.optionsButton.Visibility = value ? CuiVisibility.Visible : CuiVisibility.Collapsed;
        }
      }
    }

    /// <summary>
    /// When set, the control starts with the host's global selection.
    /// </summary>
    [DefaultValue(false)]
    public bool PrePopulate { get; set; }

    /// <summary>
    /// When set, changes of the global selection replace the members (unless UseLocalSelection).
    /// </summary>
    [DefaultValue(true)]
    public bool ProcessGlobalSelectionChanges
    {
      get { return this.processGlobalSelectionChanges; }
      set { this.processGlobalSelectionChanges = value; }
    }

    [DefaultValue(true)]
    public bool UpdateTextOnSelectionChange
    {
      get { return this.updateTextOnSelectionChange; }
      set { this.updateTextOnSelectionChange = value; }
    }

    public string Text
    {
      get { return this.text; }
      set
      {
        this.text = value ?? string.Empty;
        if (this.textbox != null && this.textbox.Text != this.text)
        {
          this.textbox.Text = this.text;
        }
      }
    }

    /// <summary>
    /// When set, the selection is the control's own: the global selection neither feeds it nor
    /// follows it.
    /// </summary>
    [DefaultValue(false)]
    public bool UseLocalSelection
    {
      get { return this.useLocalSelection; }
      set { this.useLocalSelection = value; }
    }

    [DefaultValue(false)]
    public bool CountOnlyValidEntities { get; set; }

    public IProvideSelectionMenuItems ButtonContextMenu { get; set; }

    /// <summary>
    /// Adds a valid entity that is not a member yet.
    /// </summary>
    public bool Add(uint serialNumber)
    {
      if (this.members.Contains(serialNumber) || !this.IsValidEntity(serialNumber))
      {
        return false;
      }
      this.members.Add(serialNumber);
      this.SelectionChanged(InputMethod.Programmatic, true);
      return true;
    }

    public bool Contains(uint serialNumber)
    {
      return this.members.Contains(serialNumber);
    }

    /// <summary>
    /// Copies the member entities into the array from the index on; false when they do not fit.
    /// </summary>
    public bool CopyTo(ISnapIn[] serialNumbers, int startingIndex)
    {
      List<ISnapIn> entities = this.ToList();
      if (serialNumbers == null || startingIndex < 0 || startingIndex + entities.Count > serialNumbers.Length)
      {
        return false;
      }
      entities.CopyTo(serialNumbers, startingIndex);
      return true;
    }

    /// <summary>
    /// The coordinate system of the containers holding most of the members (null without members).
    /// </summary>
    public ICoordinateSystemDefinition GetMostCommonCoordinateSystemDefinition(IProject project)
    {
      IConcordanceAccess concordance = project == null ? this.Concordance : ((IProjectInternals)project).Concordance;
      if (concordance == null)
      {
        return null;
      }

      return this.members
        .Select(s => ((concordance.Lookup(s) as IProjectEntity)?.GetSite() as ISpacialContainer)?.CoordinateSystemDefinition)
        .Where(c => c != null)
        .GroupBy(c => c.ContainerSerial)
        .OrderByDescending(g => g.Count())
        .Select(g => g.First())
        .FirstOrDefault();
    }

    public ICollectionOfEntities SelectedMembers(IProject hostProject)
    {
      IConcordanceAccess concordance = hostProject == null ? this.Concordance : ((IProjectInternals)hostProject).Concordance;
      IEnumerable<ISnapIn> entities = concordance == null
        ? Enumerable.Empty<ISnapIn>()
        : this.members.Where(s => !this.CountOnlyValidEntities || this.IsValidEntity(s)).Select(s => concordance.Lookup(s)).Where(e => e != null);
      return new EntityContainerBaseInternals.MemberCollection(entities);
    }

    public void SetSelection(IProject hostProject, IEnumerable<uint> serialNumbers)
    {
      this.hostProject = hostProject;
      this.members.Clear();
      foreach (uint serial in serialNumbers ?? Enumerable.Empty<uint>())
      {
        if (!this.members.Contains(serial) && this.IsValidEntity(serial))
        {
          this.members.Add(serial);
        }
      }
      this.SelectionChanged(InputMethod.Programmatic, true);
    }

    public void UnionSelection(ICollectionOfEntities selection)
    {
      foreach (ISnapIn entity in selection ?? (IEnumerable<ISnapIn>)Enumerable.Empty<ISnapIn>())
      {
        if (entity != null && !this.members.Contains(entity.SerialNumber) && this.IsValidEntity(entity.SerialNumber))
        {
          this.members.Add(entity.SerialNumber);
        }
      }
      this.SelectionChanged(InputMethod.Programmatic, true);
    }

    public void ResetSelection()
    {
      this.members.Clear();
      this.mostRecentPickIntersections = new List<(uint serialNumber, Intersections intersections)>();
      this.SelectionChanged(InputMethod.Programmatic, true);
    }

    public IEnumerator<ISnapIn> GetEnumerator()
    {
      return this.members.Select(this.Lookup).Where(e => e != null).ToList().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// A left click picks entities: with Ctrl (or AssumeCtrlAtStart) a picked member leaves the
    /// selection and a picked non-member joins it; without, the valid entities picked replace it.
    /// </summary>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (e.Button != eMouseButtons.Left || this.HostProject == null)
      {
        return;
      }

      ICollection picked = this.UserFilteredPick(sendingView, new Point(e.X, e.Y));
      if (picked == null || picked.Count == 0)
      {
        return;
      }

      List<uint> pickedSerials = picked.Cast<object>()
        .Select(o => o is uint s ? s : (o as ISnapIn)?.SerialNumber ?? 0)
        .Where(s => s != 0 && this.IsValidEntity(s))
        .Distinct()
        .ToList();
      if (pickedSerials.Count == 0)
      {
        return;
      }

      bool toggle = this.AssumeCtrlAtStart || (sendingView.VceModifierKeys & VceModifierKeys.Control) != 0;
      if (!toggle)
      {
        this.members.Clear();
      }
      foreach (uint serial in pickedSerials)
      {
        if (toggle && this.members.Contains(serial))
          this.members.Remove(serial);
        else if (!this.members.Contains(serial))
          this.members.Add(serial);
      }

      this.mostRecentPickIntersections = pickedSerials.Select(s => (s, new Intersections())).ToList();
      this.SelectionChanged(InputMethod.Graphic, true);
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

    /// <summary>
    /// Clear and undo of the selection, then the items of the options button's menu provider.
    /// </summary>
    public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
    {
      var items = new List<IMenuItemController>
      {
        new MenuItemController(ControllerStrings.MSelection_CMenuClear, delegate { this.ResetSelection(); }, this.members.Count > 0),
        new MenuItemController(ControllerStrings.MSelection_CMenuUndo, delegate { this.UndoSelection(); },
          !this.UseLocalSelection && this.HostProject != null && this.clientSupport.GlobalSelection.CanUndoSelection(this.HostProject)),
      };
      if (this.ButtonContextMenu != null)
      {
        items.AddRange(this.ButtonContextMenu.GetSelectionContextMenuItems() ?? new IMenuItemController[0]);
      }
      return items.ToArray();
    }

    private void UndoSelection()
    {
      this.clientSupport.GlobalSelection.UndoSelection(this.HostProject);
      this.TakeGlobalSelection();
    }

    #region ICustomControl implementation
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
      return string.Format(ControllerStrings.MSelection_SelectedCount, this.Count);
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
      get { return ControllerStrings.Brimeto_Vce_UI_Controls_MemberSelection_ToolTip; }
    }
    #endregion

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
  }
}
