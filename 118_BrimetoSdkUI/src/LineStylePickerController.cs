using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;

using Brimeto.Sdk.NETStandard;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using static CSDCoreLib.DllImports;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class provides a line style picker control. It drives a combobox and reports
    /// its status through a status display.
    /// </summary>
    [DesignerCategory(@"Brimeto Symphony"),
    Description("Symphony linestyle selection."),
    DefaultProperty("LineStyle"),
    ToolboxItem(true)]
    public class LineStylePickerController : ILineStylePickerControl, INamedSnapInPickerControl, ICustomControl, IAllowMouseInput, IMouseInputProperties, ISupportMouseInput
    {
        #region Private Properties

        INamedSnapInPickerControl          slps;
        
        public static LineStyleManagerCmdDelegate LineStyleManagerCommandCallback;
        LineStyleManagerCmdDelegate               _LineStyleManagerCmdCallback;

        uint                                      _initialLineStyleSerial;
        LineStyleEditData                         _editData;
        readonly IClientSupport                   _clientSupport;

        bool                                      _includeByBlockLineStyle = true;
        bool                                      _includeByLayerLineStyle = true;
        string                                    _initialDirectory = string.Empty;
        bool                                      _readOnly;
        string                                    _text;
        bool                                      _addCommandMarker = true;
        ICustomControl                            _customControl;
        IComboBoxAdapter                          _cbo;
        IAllowMouseInput                          _allowMouseInput;
        IMouseInputProperties                     _mouseInputProperties;
        Func<object>                              _findForm;
        readonly INamedSnapInService              _nsis;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LineStylePickerController"/> class.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="statusDisplay"></param>
        /// <param name="combobox"></param>
        /// <param name="loadedAndUnloaded"></param>
        /// <param name="nextControlAction"></param>
        /// <param name="findFormFunc"></param>
        /// <param name="clientSupport"></param>
        public LineStylePickerController(object               control,
                                        IDisplayStatus        statusDisplay,
                                        IComboBoxAdapter      combobox,
                                        IHandleLoadedAndUnloaded loadedAndUnloaded,
                                        Action                nextControlAction,
                                        Func<object>          findFormFunc,
                                        IClientSupport        clientSupport)
        {
            MouseInputComponent mic = null;

            _findForm = findFormFunc;
            _customControl = new CustomControlControllerImplementation((control ?? this),
                                                                       ControllerStrings.Brimeto_Vce_UI_Controls_LineStyle_Name,
                                                                       ToolTip,
                                                                       combobox,
                                                                       statusDisplay);
            _cbo = combobox;
            mic = new MouseInputComponent(control, clientSupport, nextControlAction, combobox, loadedAndUnloaded, this, null);
            _mouseInputProperties = mic;
            _allowMouseInput = mic;
            _nsis = NamedSnapInService.CreateService(clientSupport, p => p.GetMemberContainer(MandatoryContainers.LineStyles), PropertyChanged);
            _editData = new LineStyleEditData();
            slps = new NamedSnapInPickerController(_nsis, combobox, loadedAndUnloaded, mic, _customControl, DisplayLineStyleManager, clientSupport, LineStyleImportCommandSerial, StringTable.LineStylePickerController_LineStylePickerController___Import_line_styles__);
            slps.AllowAddNew = true;
            slps.AllowVaries = true;
            _clientSupport = clientSupport;
        }
        #endregion Constructors

        uint LineStyleImportCommandSerial()
        {
            if (IncludeByLayerLineStyle)
                return (uint)GlobalCommands.CmdImportLineStyleFromFile;
            return (uint)GlobalCommands.CmdImportBlockLineStyleFromFile;
        }

        #region IListController Implementation

        /// <summary>
        /// This method gets all the selected context menu items.
        /// </summary>
        /// <param name="hostProject">The current host project.</param>
        /// <param name="clickposition">The click position.</param>
        /// <param name="selection">The selection collection.</param>
        /// <returns>an empty array of context menu items.</returns>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject,
                                                     Point clickposition,
                                                     ICollectionOfEntities selection)
        {
            return new IMenuItemController[0];
        }
        
        /// <summary>
        /// takes action where the mouse up is occuring in a given point
        /// </summary>
        /// <param name="sendingView">the sending view </param>
        /// <param name="e">the event object that combines the mouse button with its click position</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (e.Button != 0)
                return;
            if (ReadOnly)
                return;
            if (!(sendingView is IRenderedModel))
                return;

            ISpacialMemberManagement siteContainer = (ISpacialMemberManagement)((IRenderedModel)sendingView).ViewContainer;
            if (siteContainer == null)
                return;
            
            // Pick to get the candidate entities.
            ICollection serialNumbers = UserFilteredPick(sendingView, new Point(e.X, e.Y));

            IProject project = (IProject) ((IProjectSite) siteContainer).HostingProject;
            if (project == null)
                return;
                
            InputMethod = InputMethod.GuiInput;

            if (serialNumbers.Count == 0)
                return;

            if (serialNumbers.Count == 1)
            {
                var lsn = GetLineStyleSerial(InputProject, ((uint[])serialNumbers)[0]);
                if (lsn != 0)
                {
                    SetSelectedSerialNumber(lsn, InputMethod.GuiInput);
                    DoAutomaticTab();
                }

                 return;
            }

            LocalEntitySelection localSelection = new LocalEntitySelection(sendingView, LocalSelectionItemClick, _clientSupport.EntityWrapperFactory);
            localSelection.ListEntities((uint[])serialNumbers, new Point(e.X, e.Y));
        }

        void LocalSelectionItemClick(object sender, EventArgs e)
        {
            var item = (LocalEntitySelection.LocalPickMenuItem)sender;

            uint[] serialNumbers = { item.EntitySerial };

            if (serialNumbers.Length == 0)
                return;

            IProject          project = null;
            uint              lsn = 0;

            project = (IProject) ((IProjectSite) ((IRenderedModel)item.View).ViewContainer).HostingProject;
            lsn = GetLineStyleSerial(project, serialNumbers[0]);

            if (lsn != 0)
            {
                SetSelectedSerialNumber(lsn, InputMethod.GuiInput);
                DoAutomaticTab();
            }
        }

        /// <summary>
        /// Digitizer raw streaming events.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Digitizer raw up events.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Digitizer streaming events.
        /// </summary>
        /// <param name="relatedview">The active view.</param>
        /// <param name="e">The event arguments.</param>
        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Digitizer down events.
        /// </summary>
        /// <param name="relatedview">The active view.</param>
        /// <param name="e">The event arguments.</param>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Digitizer up events.
        /// </summary>
        /// <param name="relatedview">The active view.</param>
        /// <param name="e">The event arguments.</param>
        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }
        #endregion

        uint GetLineStyleSerial(IProject project, uint serialNumber)
        {
            uint                            retVal = 0;
            ISnapIn                          snapIn = ((IProjectInternals)project).Concordance.Lookup(serialNumber);
            if (snapIn != null)
            {
                Guid fieldId = InvariantFieldIds.LineStyle;
                var dict = SelectableEntityTypes.BuildFieldGetterDictionary(fieldId, snapIn.GetType());

                var getter = (QueryPropertyGetter)dict[snapIn.GetType()];
                if (getter != null)
                {
                    object s = getter(snapIn);
                    if (s is uint)
                        retVal = (uint)s;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gets the new option object.
        /// </summary>
        public INamedSnapIn NewOptionObject { get { return slps.NewOptionObject; } }

        /// <summary>
        /// DropListOnMouseSelect property to control behavior when use picks an item with the mouse.
        /// </summary>
        public bool DropListOnMouseSelect
        {
            get
            {
                return (slps.DropListOnMouseSelect);
            }
            set
            {
                slps.DropListOnMouseSelect = value;
            }
        }

        /// <summary>
        /// Update the line style list.
        /// </summary>
        public void UpdateStyleList()
        {
            NamedSnapInPickerController nsList = slps as NamedSnapInPickerController;
            if (nsList != null)
                nsList.NamedSnapInService.FirePropertyChanged();
        }

        /// <summary>
        /// Gets or sets whether undo markers are used.
        /// </summary>
        public bool UseUndoMarkers
        {
            get => slps.UseUndoMarkers;
            set => slps.UseUndoMarkers = value;
        }

        /// <summary>
        /// Gets or sets allow add new.
        /// </summary>
        public bool AllowAddNew
        {
            get => slps.AllowAddNew;
            set => slps.AllowAddNew = value;
        }

        /// <summary>
        /// Gets or sets allow an option for None.
        /// </summary>
        public bool AllowNone
        {
            get => slps.AllowNone;
            set => slps.AllowNone = value;
        }

        /// <summary>
        /// Gets or sets allow an option for Varies.
        /// </summary>
        public bool AllowVaries
        {
            get => slps.AllowVaries;
            set => slps.AllowVaries = value;
        }

        /// <summary>
        /// Gets or sets the callback that validates a named snap-in.
        /// </summary>
        public Func<ISnapIn, bool> ValidateNamedSnapInCallback
        {
            get => slps.ValidateNamedSnapInCallback;
            set => slps.ValidateNamedSnapInCallback = value;
        }

        /// <summary>
        /// Gets the serial number of the selected line style.
        /// </summary>
        public uint SelectedSerialNumber { get { return slps.SelectedSerialNumber; } }

        /// <summary>
        /// Sets the serial number of the selected line style and remembers it as the
        /// value to restore when the line style manager is canceled.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="inputMethod">The input method.</param>
        public void SetSelectedSerialNumber(uint serialNumber, InputMethod inputMethod)
        {
            slps.SetSelectedSerialNumber(serialNumber, inputMethod);
            _initialLineStyleSerial = serialNumber;
        }
        
        /// <summary>
        /// Gets the selected line style.
        /// </summary>
        public INamedSnapIn SelectedSnapIn { get { return slps.SelectedSnapIn; } }
        /// <summary>
        /// Gets the selected index.
        /// </summary>
        public int SelectedIndex { get { return slps.SelectedIndex; } }
        /// <summary>
        /// Gets the line style count.
        /// </summary>
        public int Count { get { return slps.Count; } }
        #region Private Callback Functions

        void DisplayLineStyleManager()
        {
            var parameters = new object[] {
                            Guid.Empty,        // Project Guid
                            string.Empty,      // Initial directory
                            null,
                            AddCommandMarker,  // Mark undo event
                            _findForm()        // Specify the owner
                                            };

            if (InputProject != null)
                parameters[0] = ((Project)InputProject).Guid;

            if (Directory.Exists(InitialDirectory))
                parameters[1] = InitialDirectory;

            if (LineStyleManagerCommandCallback != null)
                LineStyleManagerCommandCallback(LSM_ResultsCallback, parameters);
        }

        void LSM_ResultsCallback(object sender, EventArgs e)
        {
            if ((e as LineStyleEventArgs) is LineStyleEventArgs lsea && lsea.LineStyleSerial > 0)
            {
                SetSelectedSerialNumber(lsea.LineStyleSerial, InputMethod.CommandLineInput);
            }
            else  // reset to previous value since linestyle hasn't been changed (canceled command)
            {
                SetSelectedSerialNumber(_initialLineStyleSerial, InputMethod.CommandLineInput);
            }
        }

        /// <summary>
        /// Gets or sets the line style manager command callback.
        /// </summary>
        /// <value>The line style manager command callback.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public LineStyleManagerCmdDelegate LineStyleManagerCmdCallback
        {
            private get { return (_LineStyleManagerCmdCallback != null) ? _LineStyleManagerCmdCallback : LineStyleManagerCommandCallback; }
            set { _LineStyleManagerCmdCallback = value; }
        }

        /// <summary>
        /// Puts the view into read only mode, removing most edits.
        /// </summary>
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; } }
        #endregion Private Callback Functions
        
        #region Protected Methods
        /// <summary>
        /// Calls display line style manager if list is not dropped
        /// </summary>
        protected void OnSpaceBarUp()
        {
            if (_cbo.DroppedDown == false)
                DisplayLineStyleManager();
        }

        /// <summary>
        /// Gets the context instruction text.
        /// </summary>
        /// <returns></returns>
        string ToolTip()
        {
            return ControllerStrings.Brimeto_Vce_UI_Controls_LineStyle_ToolTip;
        }

        #endregion Protected Methods

        #region Required by ISinglePickerControlImplementor

        /// <summary>
        /// Gets the image.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRasterBitmap Image { get { return null; } }

        /// <summary>
        /// Gets the image H align.
        /// </summary>
        [Browsable(false)]
        public ImageHAlign ImageHAlign { get { return ImageHAlign.Left; } }

        /// <summary>
        /// Gets the edit data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData EditData
        {
            get
            {
                return _editData;
            }
        }

        /// <summary>
        /// Gets or sets data associated with this instance.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                _editData.LineStyle = SelectedSerialNumber;
                _editData.IncludeByBlockLineStyle = _includeByBlockLineStyle;
                _editData.StatusMessage = StatusMessage;
                _editData.IncludeByLayerLineStyle = _includeByLayerLineStyle;
                _editData.InitialDirectory = _initialDirectory;
                // If there is a status message Invalid text must be valid.
                if (StatusMessage != string.Empty)
                {
                    _editData.InvalidText = Text;
                }
                else
                {
                    _editData.InvalidText = string.Empty;
                }
                return (IEmbeddableControlEditData)_editData.Clone();
            }
            set
            {
                LineStyleEditData edit = (LineStyleEditData)((LineStyleEditData)value).Clone();

                _editData = edit;
                ReadOnly = _editData.IsReadOnly;

                if (_editData.StatusMessage == string.Empty)
                {
                    _includeByBlockLineStyle = _editData.IncludeByBlockLineStyle;
                    _includeByLayerLineStyle = _editData.IncludeByLayerLineStyle;
                    _initialDirectory = _editData.InitialDirectory;
                    if (_editData.ShowAlternativeText)
                    {
                        string alternativeItem = _editData.AlternativeText;
                        if (_cbo.Items.Contains(alternativeItem) == false)
                            _cbo.Items.Add(alternativeItem);
                        _cbo.SelectedItem = alternativeItem;
                    }
                    else
                    {
                        SetSelectedSerialNumber(_editData.LineStyle, InputMethod.Init);
                        RemoveInvalidText();
                        OnValueChanged(new ValueChangedEventArgs(InputMethod.Programmatic));
                    }
                }
                else
                {
                    Text = _editData.InvalidText;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        
        /// <summary>
        /// Removes the invalid text from the editor
        /// </summary>
        void RemoveInvalidText()
        {
            if (_editData != null)
            {
                IEnumerator curItem = _cbo.Items.GetEnumerator();
                while (curItem.MoveNext())
                {
                    object dispItem = curItem.Current;
                    if (dispItem is string)
                    {
                        if ((string)dispItem == _editData.AlternativeText)
                        {
                            _cbo.Items.Remove((string)dispItem);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include ByBlock in the line style list.
        /// </summary>
        [Description("Sets this control to include ByBlock in the line style list."),
        DefaultValue(true),
        TypeConverter(typeof(BooleanConverter))]
        public bool IncludeByBlockLineStyle
        {
            get { return _includeByBlockLineStyle; }
            set
            {
                if (_includeByBlockLineStyle == value)
                    return;
                _includeByBlockLineStyle = value;
                _nsis.FirePropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include ByLayer in the line style list.
        /// </summary>
        [Description("Sets this control to include ByLayer in the line style list."),
        DefaultValue(true),
        TypeConverter(typeof(BooleanConverter))]
        public bool IncludeByLayerLineStyle
        {
            get { return _includeByLayerLineStyle; }
            set
            {
                if (_includeByLayerLineStyle == value)
                    return;
                _includeByLayerLineStyle = value;
                _nsis.FirePropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the directory for import.
        /// </summary>
        [Browsable(false)]
        public string InitialDirectory { get { return _initialDirectory; } set { _initialDirectory = value; } }
        /// <summary>
        /// Gets or sets the Add Command Marker.
        /// </summary>
        [Browsable(false)]
        public bool AddCommandMarker { get { return _addCommandMarker; } set { _addCommandMarker = value; } }

        /// <summary>
        /// Create a new blank edit data.
        /// </summary>
        /// <returns></returns>
        public IEmbeddableControlEditData CreateNewEditData() { return new LineStyleEditData(); }

        void UpdateUI()
        {
            if (InputProject == null)
                return;

            if ((InputProject.GetMemberContainer(MandatoryContainers.Project) as WorldView).ShowAllLinesAsSolid == false)
            {
                StatusWarningMessage = string.Empty;
            }
            else if ((int)SelectedSerialNumber != CmdSolidLineStyle)
            {
                StatusWarningMessage = ControllerStrings.LineStyle_ShowAllLinesSolidWarning;
            }
            else
            {
                StatusWarningMessage = string.Empty;
            }
        }
        #endregion Required by ISinglePickerControlImplementor

        #region ICustomControl Implementation
        /// <summary>
        /// Focuses this instance.
        /// </summary>
        /// <returns></returns>
        public bool Focus()
        {
            return _customControl.Focus();
        }

        /// <summary>
        /// Takes action on a value change event
        /// </summary>
        /// <param name="e">The <see cref="ValueChangedEventArgs"/> instance containing the event data.</param>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _customControl.OnValueChanged(e);
        }

        /// <summary>
        /// Event that indicates this controls value has changed
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        { add { _customControl.ValueChanged += value; } remove { _customControl.ValueChanged -= value; } }

        /// <summary>
        /// Event that indicates an error condition in control usage.
        /// </summary>
        public event ErrorMessageEventHandler ErrorMessageEvent
        { add { _customControl.ErrorMessageEvent += value; } remove { _customControl.ErrorMessageEvent -= value; } }

        /// <summary>
        /// Gets the value formatted for using as the text for a textbox.
        /// </summary>
        /// <returns>Formatted version of the current value</returns>
        public string GetFormattedValue()
        {
            return _customControl.GetFormattedValue();
        }

        /// <summary>
        /// Gets the icon tool tip.
        /// </summary>
        public string IconToolTip
        {
            get { return _customControl.IconToolTip; }
        }

        /// <summary>
        /// Gets input method.
        /// </summary>
        public InputMethod InputMethod 
        {
            get { return _customControl.InputMethod; }
            set { _customControl.InputMethod = value; }
        }

        /// <summary>
        /// Gets or sets the Informational/confirmation message displayed to user.
        /// </summary>
        public string StatusMessage 
        { 
            get { return _customControl.StatusMessage; }
            set { _customControl.StatusMessage = value; }
        }

        /// <summary>
        /// Gets or sets the warning message displayed to user.
        /// </summary>
        public string StatusWarningMessage
        {
            get { return _customControl.StatusWarningMessage; }
            set { _customControl.StatusWarningMessage = value; }
        }

        /// <summary>
        /// Gets a value indicating is valid data or not.
        /// </summary>
        public bool IsValid { get { return _customControl.IsValid; } }

        /// <summary>
        /// Gets observable for input project.
        /// </summary>
        public IObservable<IProject> InputProjectObservable
        {
            get { return _allowMouseInput.InputProjectObservable; }
        }

        /// <summary>
        /// Gets the allow context menu funcs.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
        {
            get { return _allowMouseInput.AllowContextMenuFuncs; }
        }

        /// <summary>
        /// Gets the allow mouse input funcs.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
        {
            get { return _allowMouseInput.AllowMouseInputFuncs; }
        }

        /// <summary>
        /// Gets or sets the show cursor action.
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get { return _allowMouseInput.ShowCursorAction; }
            set { _allowMouseInput.ShowCursorAction = value; }
        }

        /// <summary>
        /// Gets or sets the mouse move action.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get { return _allowMouseInput.MouseMoveInViewAction; }
            set { _allowMouseInput.MouseMoveInViewAction = value; }
        }

        /// <summary>
        /// Gets or sets the mouse down action.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get { return _allowMouseInput.MouseDownInViewAction; }
            set { _allowMouseInput.MouseDownInViewAction = value; }
        }

        /// <summary>
        /// Do automatic tab.
        /// </summary>
        public void DoAutomaticTab()
        {
            _allowMouseInput.DoAutomaticTab();
        }

        /// <summary>
        /// Call from the MouseMoveInViewEvent when the EventArgs implements IShowCursorArgs
        /// </summary>
        /// <param name="viewCollection">collection of model views</param>
        /// <param name="messagingView">view to be post updates to</param>
        /// <param name="mousePosition">mouse position in the native coordinate system</param>
        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            _allowMouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        /// <summary>
        /// User overridable method used in adhoc invocations of the MouseMoveInViewEvent
        /// </summary>
        /// <param name="sendingView">relative view where mouse events is occurring</param>
        /// <param name="e">event arguments associated with the event that combines x and y with mouse button information</param>
        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            _allowMouseInput.OnMouseMoveInViewEvent(sendingView, e);
        }

        /// <summary>
        /// User filtered pick.
        /// </summary>
        /// <param name="sendingView">The sending view.</param>
        /// <param name="pickLocation">The pick location.</param>
        /// <returns></returns>
        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UserFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Computes the pick aperture.
        /// </summary>
        /// <param name="sendingView">The sending view.</param>
        /// <param name="pickLocation">The pick location.</param>
        /// <returns></returns>
        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.ComputePickAperture(sendingView, pickLocation);
        }

        /// <summary>
        /// Will get the serial numbers of all the objects sensitive to a Pick.  This method
        /// bypasses the Filters.
        /// </summary>
        /// <param name="sendingView">view that has made the cal</param>
        /// <param name="pickLocation">WORLD space point where the start of the filter will be positioned</param>
        /// <returns></returns>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UnFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Gets the picked components by serial number, bypassing the filters.
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="pickLocation"></param>
        /// <returns></returns>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Gets the input project.
        /// </summary>
        public IProject InputProject { get { return _mouseInputProperties.InputProject; } }

        /// <summary>
        /// Gets or sets keyboard only input.
        /// </summary>
        public bool KeyboardOnlyInput { get { return _mouseInputProperties.KeyboardOnlyInput; } set { _mouseInputProperties.KeyboardOnlyInput = value; } }

        /// <summary>
        /// Gets or sets auto tab.
        /// </summary>
        public bool AutoTab { get { return _mouseInputProperties.AutoTab; } set { _mouseInputProperties.AutoTab = value; } }

        /// <summary>
        /// Gets or sets the locked coordinate system.
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem { get { return _mouseInputProperties.LockedCoordinateSystem; } set { _mouseInputProperties.LockedCoordinateSystem = value; } }

        /// <summary>
        /// Gets the last picked coordinate system definition.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition { get { return _mouseInputProperties.LastPickedCoordinateSystemDefinition; } }

        /// <summary>
        /// Gets or sets the allowed Cs types.
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes { get { return _mouseInputProperties.AllowedCStypes; } set { _mouseInputProperties.AllowedCStypes = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer input is enabled.
        /// </summary>
        public bool DigitizerInputEnabled { get { return _mouseInputProperties.DigitizerInputEnabled; } set { _mouseInputProperties.DigitizerInputEnabled = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer streaming is implemented.
        /// </summary>
        public bool DigitizerStreamingImplemented { get { return _mouseInputProperties.DigitizerStreamingImplemented; } set { _mouseInputProperties.DigitizerStreamingImplemented = value; } }

        /// <summary>
        /// Gets or sets the validate mouse input func.
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc { get { return _mouseInputProperties.ValidateMouseInputFunc; } set { _mouseInputProperties.ValidateMouseInputFunc = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether to install handlers.
        /// </summary>
        public bool InstallHandlers { get { return _mouseInputProperties.InstallHandlers; } set { _mouseInputProperties.InstallHandlers = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer up is implemented.
        /// </summary>
        public bool DigitizerUpImplemented { get { return _mouseInputProperties.DigitizerUpImplemented; } set { _mouseInputProperties.DigitizerUpImplemented = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer down is implemented.
        /// </summary>
        public bool DigitizerDownImplemented { get { return _mouseInputProperties.DigitizerDownImplemented; } set { _mouseInputProperties.DigitizerDownImplemented = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer raw up is implemented.
        /// </summary>
        public bool DigitizerRawUpImplemented { get { return _mouseInputProperties.DigitizerRawUpImplemented; } set { _mouseInputProperties.DigitizerRawUpImplemented = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether digitizer raw streaming is implemented.
        /// </summary>
        public bool DigitizerRawStreamingImplemented { get { return _mouseInputProperties.DigitizerRawStreamingImplemented; } set { _mouseInputProperties.DigitizerRawStreamingImplemented = value; } }

        /// <summary>
        /// Event that indicates the mouse has passed over a view of a certain type
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add { _mouseInputProperties.ShowGdiCursor += value; }
            remove { _mouseInputProperties.ShowGdiCursor -= value; }
        }

        /// <summary>
        /// Event that indicates the mouse has passed over a view of a certain type
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add { _mouseInputProperties.MouseMoveInViewEvent += value; }
            remove { _mouseInputProperties.MouseMoveInViewEvent -= value; }
        }
        #endregion

        void PropertyChanged(IList<INamedSnapIn> sc)
        {
            if (IncludeByBlockLineStyle)
                sc.Insert(0, new NamedSnapInBasic((uint)FeatureCodeChangedEventArgs.FeatureType.Block,
                    StringTable.LineStylePickerController_LineStylePickerController_By_Block___Feature));
            if (IncludeByLayerLineStyle)
                sc.Insert(0, new NamedSnapInBasic((uint)FeatureCodeChangedEventArgs.FeatureType.Layer,
                    StringTable.LineStylePickerController_LineStylePickerController_By_Layer));
        }

        /// <summary>
        /// The LineStyleEventArgs class is used to pass a new LineStyle to a calling form/control
        /// </summary>
        public class LineStyleEventArgs : EventArgs
        {
            uint _NewLineStyleSerial;

            /// <summary>
            /// Creates a new instance of the LineStyleEventArgs class
            /// </summary>
            /// <param name="serial">seriel number of the new Linestyle</param>
            public LineStyleEventArgs(uint serial)
            {
                _NewLineStyleSerial = serial;
            }

            /// <summary>
            /// The serial number of the new linestyle
            /// </summary>
            public uint LineStyleSerial
            {
                get { return _NewLineStyleSerial; }
                set { _NewLineStyleSerial = value; }
            }
        }

        /// <summary>
        /// Compares two items by their text, ignoring case.
        /// </summary>
        class LineStyleNameComparer : IComparer
        {
            int IComparer.Compare(object a, object b)
            {
                return string.Compare(a.ToString(), b.ToString(), true);
            }
        }

        /// <summary>
        /// This class provides the editData values for the LinestylePickerController
        /// </summary>
        public class LineStyleEditData : EmbeddableControlEditDataBase
        {
            uint _LineStyle;
            bool _IncludeByLayerLineStyle;
            /// <summary>
            /// Gets or sets whether the control display should include the 'By layer' option
            /// </summary>
            public bool IncludeByLayerLineStyle
            {
                get { return _IncludeByLayerLineStyle; }
                set { _IncludeByLayerLineStyle = value; }
            }

            bool _IncludeByBlockLineStyle;
            /// <summary>
            /// Gets or sets whether the control display should include the 'By block' option
            /// </summary>
            public bool IncludeByBlockLineStyle
            {
                get { return _IncludeByBlockLineStyle; }
                set { _IncludeByBlockLineStyle = value; }
            }

            string _InitialDirectory;
            /// <summary>
            /// Get or sets the initial directory displayed in the 'import style' dlg
            /// </summary>
            public string InitialDirectory
            {
                get { return _InitialDirectory; }
                set { _InitialDirectory = value; }
            }

            /// <summary>
            /// LineStyleEditData constructor for handling default values
            /// </summary>
            public LineStyleEditData()
            {
                _IncludeByLayerLineStyle = true;
                _IncludeByBlockLineStyle = true;
                _InitialDirectory = string.Empty;
            }
            /// <summary>
            /// Linestyle LineStyleEditData constructor for defining an edit data instance
            /// </summary>
            /// <param name="LineStyle">the serial number of the line</param>
            /// <param name="AlternativeText">the text to display when not in in list mode</param>
            /// <param name="ShowAlternativeText">whether to show the alternative text or not</param>
            /// <param name="IsUnusedEditor">the value of the unused field</param>
            /// <param name="StatusMessage">the status message of the control</param>
            /// <param name="StatusMessageType">the status message type (normal or warning) of the control</param>
            /// <param name="InvalidText">Text to be used for Invalid operation instructions</param>
            /// <param name="IsValueSet">value indicates whether the value is set or not</param>
            public LineStyleEditData(uint LineStyle,
                                     string AlternativeText,
                                     bool ShowAlternativeText,
                                     bool IsUnusedEditor,
                                     string StatusMessage,
                                     StatusMessageType StatusMessageType,
                                     string InvalidText,
                                     bool IsValueSet
                                    )
                : base(AlternativeText,
                       ShowAlternativeText,
                       IsUnusedEditor,
                       StatusMessage,
                       StatusMessageType,
                       InvalidText
                    ,IsValueSet)
            {
                _IncludeByLayerLineStyle = true;
                _IncludeByBlockLineStyle = true;
                _InitialDirectory = string.Empty;
                _LineStyle = LineStyle;
            }

            /// <summary>
            /// Create a new edit data with default behavior and just a LineStyle selected
            /// </summary>
            /// <param name="LineStyle">the serial number of the line</param>
            public LineStyleEditData(uint LineStyle)
            {
                _IncludeByLayerLineStyle = true;
                _IncludeByBlockLineStyle = true;
                _InitialDirectory = string.Empty;
                _LineStyle = LineStyle;
            }

            /// <summary>
            /// setable linestyle data value - unboxed as a serial number
            /// </summary>
            public override object Data
            {
                get { return _LineStyle; }
                set { _LineStyle = (uint)value; }
            }

            /// <summary>
            /// Gets or sets the serial number of the line style.
            /// </summary>
            public uint LineStyle
            {
                get { return _LineStyle; }
                set { _LineStyle = value; }
            }

            /// <summary>
            /// Returns the line style serial number as a string.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return _LineStyle.ToString();
            }

            /// <summary>
            /// Creates a deep copy of this instance
            /// </summary>
            /// <returns>a new instance of this class with identical field data from this object</returns>
            public override object Clone()
            {
                LineStyleEditData uc =
                    new LineStyleEditData(  _LineStyle,
                                            AlternativeText,
                                            ShowAlternativeText,
                                            IsUnusedEditor,
                                            StatusMessage,
                                            StatusMessageType,
                                            InvalidText,
                                            IsValueSet)
                {
                    IncludeByBlockLineStyle = IncludeByBlockLineStyle,
                    IncludeByLayerLineStyle = IncludeByLayerLineStyle,
                    InitialDirectory = InitialDirectory,
                    IsReadOnly = IsReadOnly
                };
                return uc;
            }

            /// <summary>
            /// Creates a deep copy of this instance with an changed linestyle
            /// </summary>
            /// <param name="LineStyle">new linestyle</param>
            public object Clone(uint LineStyle)
            {
                LineStyleEditData uc =
                    new LineStyleEditData(  LineStyle,
                                            AlternativeText,
                                            ShowAlternativeText,
                                            IsUnusedEditor,
                                            StatusMessage,
                                            StatusMessageType,
                                            InvalidText,
                                            IsValueSet)
                {
                    IncludeByBlockLineStyle = IncludeByBlockLineStyle,
                    IncludeByLayerLineStyle = IncludeByLayerLineStyle,
                    InitialDirectory = InitialDirectory
                };
                return uc;
            }

            /// <summary>
            /// Creates a deep copy of this instance with an changed alternative text and show alternative text combination
            /// </summary>
            /// <param name="AlternativeText">new alternative text</param>
            /// <param name="ShowAlternativeText">show the new alternative text</param>
            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                LineStyleEditData uc =
                    new LineStyleEditData(  LineStyle,
                                            AlternativeText,
                                            ShowAlternativeText,
                                            IsUnusedEditor,
                                            StatusMessage,
                                            StatusMessageType,
                                            InvalidText,
                                            IsValueSet)
                {
                    IncludeByBlockLineStyle = IncludeByBlockLineStyle,
                    IncludeByLayerLineStyle = IncludeByLayerLineStyle,
                    InitialDirectory = InitialDirectory
                };
                return uc;
            }

            /// <summary>
            /// Creates a deep copy of this instance with a new status for unusede
            /// </summary>
            /// <param name="IsUnusedEditor">the new value for the status - true if unused, false otherwise</param>
            /// <returns>new instance of EditData</returns>
            public object Clone(bool IsUnusedEditor)
            {
                LineStyleEditData uc =
                    new LineStyleEditData(  LineStyle,
                                            AlternativeText,
                                            ShowAlternativeText,
                                            IsUnusedEditor,
                                            StatusMessage,
                                            StatusMessageType,
                                            InvalidText,
                                            IsValueSet)
                {
                    IncludeByBlockLineStyle = IncludeByBlockLineStyle,
                    IncludeByLayerLineStyle = IncludeByLayerLineStyle,
                    InitialDirectory = InitialDirectory
                };
                return uc;
            }
        }
        
        /// <summary>
        /// Call signature for the Line Style Manager command.
        /// </summary>
        /// <param name="resultsCallback"></param>
        /// <param name="parameters"></param>
        public delegate void LineStyleManagerCmdDelegate(EventHandler resultsCallback, params object[] parameters);
    }
}
