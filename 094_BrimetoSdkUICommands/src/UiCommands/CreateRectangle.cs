using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    [Guid("5DCF3303-64CA-41D5-B792-DB2EF678A63E")]
    [UiCommand]
    public class CreateRectangle : IUiCommand, IHaveActionButtons
    {
        public CreateRectangle(IClientSupport clientSupport)
        {
            _clientSupport = clientSupport;

            _uiCommandBaseImplementation = new UiCommandBaseImplementation("Create_Rectangle")
            {
                Caption = StringTable.CreateRectangle_Caption,
                Category = ToolCategoryStrings.Line,
                CommandName = StringTable.CreateRectangle_CommandName,
                Hidden = false, //set to true if you don't want command visible in command list
                HelpTopic = "Create_Rectangle",
                ImageName = "CreateRectangle.1-32x32.png",
                ToolTipTitle = StringTable.CreateRectangle_ToolTip_Title,
                ToolTipText = StringTable.CreateRectangle_ToolTip_Text,
                ShortCaption = StringTable.CreateRectangle_ShortCaption
            };

            //setup command to be disabled if the project is not open.
            _canExecuteHandler =
                new ProjectNotNullCanExecuteImplementation(this, _clientSupport.InputSettings.AssumedProjectObservable);
        }

        /// <summary>
        /// Returns true if the canExecute event handler says the command can execute.
        /// </summary>
        /// <param name="parameter">Don't use this!. Provided by WPF.</param>
        /// <returns>Defers to event handler to determines if command is enabled.</returns>
        public bool CanExecute(object parameter)
        {
            return _canExecuteHandler.CanExecute(parameter);
        }

        /// <summary>
        /// Shows the command view used to create a rectangle from two diagonal corners.
        /// </summary>
        /// <param name="parameters">Don't use this!. Provided by WPF.</param>
        public void Execute(object parameters)
        {
            if (_commandView != null)
            {
                _commandView.ShowInStack();
                return;
            }

            _commandView = _clientSupport.CommandHost.CreateCommandView(this,
                (Func<ICommandControlsService, IUIElementAdapter>) FormStuff,
                (Func<ICommandControlsService, IButtonAdapter[]>) FormButtonStuff,
                (Action<ICommandView>) SetupControlsForm);

            _commandView.ShowInStack();
        }

        /// <summary>
        /// Forwards add/remove to the output command ChanagedChanged events
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { _canExecuteHandler.CanExecuteChanged += value; }
            remove { _canExecuteHandler.CanExecuteChanged -= value; }
        }

        /// <summary>
        /// Checks the license for the feature codes provided in the LicenseCodes property.
        /// </summary>
        /// <returns>True if the license is valid for this command.</returns>
        public bool IsLicenseValid()
        {
            return this.IsLicenseValidExt();
        }

        public Vce.License.Feature[] LicenseCodes => Brimeto.Sdk.UI.Commands.CommandLine.CreateRectangle.LicenseFeatures;

        /// <summary>
        /// Key. unique command key to distinguish this command from others
        /// </summary>
        public string Key => _uiCommandBaseImplementation.Key;

        /// <summary>
        /// Caption. This is the full command name like 'Create Rectangle' for menus.
        /// </summary>
        public string Caption
        {
            get { return _uiCommandBaseImplementation.Caption; }
            set { _uiCommandBaseImplementation.Caption = value; }
        }

        /// <summary>
        /// Raised when caption is changed.
        /// </summary>
        public event EventHandler CaptionChanged
        {
            add { _uiCommandBaseImplementation.CaptionChanged += value; }
            remove { _uiCommandBaseImplementation.CaptionChanged -= value; }
        }

        /// <summary>
        /// Category. Here we use the ToolCategoryStrings.Line as this command is line based.
        /// </summary>
        public string Category
        {
            get { return _uiCommandBaseImplementation.Category; }
            set { _uiCommandBaseImplementation.Category = value; }
        }

        /// <summary>
        /// CommandName. used for scripting and macros.
        /// </summary>
        public string CommandName
        {
            get { return _uiCommandBaseImplementation.CommandName; }
            set { _uiCommandBaseImplementation.CommandName = value; }
        }

        /// <summary>
        /// Hidden. Set to true if you don't want command visible in command manager.
        /// </summary>
        public bool Hidden
        {
            get { return _uiCommandBaseImplementation.Hidden; }
            set { _uiCommandBaseImplementation.Hidden = value; }
        }

        /// <summary>
        /// HelpTopic. base command help topic name.
        /// </summary>
        public string HelpTopic
        {
            get { return _uiCommandBaseImplementation.HelpTopic; }
            set { _uiCommandBaseImplementation.HelpTopic = value; }
        }

        /// <summary>
        /// InternalTools. Array of command tools used for internal processing.
        /// </summary>
        public ICommandTool[] InternalTools
        {
            get { return _uiCommandBaseImplementation.InternalTools; }
            set { _uiCommandBaseImplementation.InternalTools = value; }
        }

        /// <summary>
        /// ImageName. If used, reference the embedded resource name.
        /// </summary>
        public string ImageName
        {
            get { return _uiCommandBaseImplementation.ImageName; }
            set { _uiCommandBaseImplementation.ImageName = value; }
        }

        /// <summary>
        /// Raised when ImageName is changed.
        /// </summary>
        public event EventHandler ImageNameChanged
        {
            add { _uiCommandBaseImplementation.ImageNameChanged += value; }
            remove { _uiCommandBaseImplementation.ImageNameChanged -= value; }
        }

        /// <summary>
        /// ShortCaption. used to display the command attributes in listview.
        /// </summary>
        public string ShortCaption => _uiCommandBaseImplementation.ShortCaption;

        /// <summary>
        /// ToolTipTitle. Used for creating the ToolTip information.
        /// </summary>
        public string ToolTipTitle => _uiCommandBaseImplementation.ToolTipTitle;

        /// <summary>
        /// ToolTipText. Used for creating the ToolTip information.
        /// </summary>
        public string ToolTipText => _uiCommandBaseImplementation.ToolTipText;

        public string DescriptionOnMenu => _uiCommandBaseImplementation.DescriptionOnMenu;

        private readonly string _layerIDKey = "CreateRectangleCmdUI_Layer";
        private readonly string _elevationKey = "CreateRectangleCmdUI_Elevation";
        private readonly string _skipElevationKey = "CreateRectangleCmdUI_ElevationAutoSkip";
        private readonly Func<string> _getDefaultRectangleName = () => StringTable.Rectangle;
        private readonly IClientSupport _clientSupport;
        private ICommandView _commandView;
        private ICoordinateEditControl _coordinateOne;
        private ICoordinateEditControl _coordinateTwo;
        private IUICustomControl<IElevationEditControl> _elevationUicontrol;
        private readonly IHandleCanExecuteForICommands _canExecuteHandler;
        private ILayerPickerControl layerControl;
        private ITextBoxAdapter _rubberBandCaption;

        /// <summary>
        /// Common fields and methods of IUiCommand
        /// </summary>
        private readonly UiCommandBaseImplementation _uiCommandBaseImplementation;

        private object _lastUniqueDataForViewOrderedBy;

        /// <summary>
        /// Creates the rectangle from the entered values. When this succeeds the corner
        /// inputs are cleared and the focus is moved on so the next rectangle can be entered.
        /// </summary>
        /// <param name="clientSupport"></param>
        private void RefreshRubberband(IClientSupport clientSupport)
        {
            if (!TryCreateRectangle(clientSupport))
            {
                return;
            }

            _coordinateOne.Clear();
            _coordinateTwo.Clear();
            _coordinateTwo.AnchorPoint = null;
            _coordinateTwo.LockedCoordinateSystem = null;
            _coordinateOne.LockedUCS = null;
            _coordinateTwo.LockedUCS = null;

            if (_elevationUicontrol.AutoTabExtSkip)
            {
                _coordinateOne.Focus();
                return;
            }

            _elevationUicontrol.Control.Clear();
            _elevationUicontrol.Control.Focus();
        }

        /// <summary>
        /// When the elevation is accepted the focus moves to the first corner.
        /// </summary>
        /// <param name="sender">Control generating the event.</param>
        /// <param name="arg">Arguments for event</param>
        private void OnElevationValueChanged(object sender, ValueChangedEventArgs arg)
        {
            if (arg.Cause == ValueChangedCause.Programmatically)
            {
                return;
            }

            if (arg.Cause == ValueChangedCause.Accepted)
            {
                _coordinateOne.Focus();
            }
        }
    
        /// <summary>
        /// When point one changes we tell point two where it is so that point two knows where to draw.
        /// </summary>
        /// <param name="sender">Control generating the event.</param>
        /// <param name="arg">Arguments for event</param>
        private void OnCoordinateOneChanged(object sender, ValueChangedEventArgs arg)
        {
            if (arg.Cause == ValueChangedCause.Programmatically)
            {
                return;
            }

            if (_coordinateOne.ResultCoordinateSystem == null)
            {
                return;
            }

            _coordinateTwo.LockedCoordinateSystem = _coordinateOne.ResultCoordinateSystem;

            _coordinateOne.LockedUCS = _coordinateOne.ResultUCS;
            _coordinateTwo.LockedUCS = _coordinateOne.ResultUCS;

            if (_coordinateOne.ClickWindow is ILinearMassHaulViewCanvas lmhView)
            {
                _lastUniqueDataForViewOrderedBy = lmhView.UniqueDataForView;
            }

            _coordinateTwo.AnchorPoint = new MousePosition(_coordinateOne.ClickWindow, _coordinateOne.Coordinate, _coordinateOne.ResultCoordinateSystem);

            if (arg.Cause == ValueChangedCause.Accepted)
            {
                _coordinateTwo.Focus();
            }
        }

        /// <summary>
        /// When point two changes the change is forwarded to OnValueChanged with the client support as sender.
        /// </summary>
        /// <param name="sender">Control generating the event.</param>
        /// <param name="arg">Arguments for event</param>
        private void OnCoordinateTwoChanged(object sender, ValueChangedEventArgs arg)
        {
            OnValueChanged(_clientSupport, arg);
        }

        /// <summary>
        /// Called with the client support as sender.
        /// Forwards method to RefreshRubberband for the sake of re-use.
        /// </summary>
        /// <param name="sender">The client support.</param>
        /// <param name="arg">Arguments for event</param>
        private void OnValueChanged(object sender, ValueChangedEventArgs arg)
        {
            if (arg.Cause == ValueChangedCause.Accepted)
            {
                var clientSupport = (IClientSupport) sender;
                RefreshRubberband(clientSupport);
            }
        }

        /// <summary>
        /// Checks the input and creates the rectangle in the view's container.
        /// </summary>
        /// <param name="clientSupport">The local instance of the client support.</param>
        /// <returns>True if the rectangle was created.</returns>
        private bool TryCreateRectangle(IClientSupport clientSupport)
        {
            if (!IsElevationValid() || !IsAnchorPointValid())
            {
                return false;
            }

            IProject project = clientSupport.InputSettings.AssumedProject;
            IViewSupportsCursor view1 = _coordinateOne.ClickWindow;

            IMemberManagement container = view1?.GetViewMemberManagement();
            container = container ?? clientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            if (container == null)
            {
                _coordinateOne.StatusMessage = StringTable.Pick_a_Point_In_Plan_View_or_Sheet_View;
                _coordinateOne.Focus();
                return false;
            }

            //the project undo/redo functionality is tied into the transaction manager
            project.TransactionManager.AddBeginMark(CommandGranularity.Execute, Caption);

            using (var transact = new Vce.Core.TransactMethodCall(((Vce.Interfaces.Core.IProjectInternals) project).TransactionCollector))
            {
                try
                {
                    CommandLine.CreateRectangle.RectangleInputData rectangleInputData = new CommandLine.CreateRectangle.RectangleInputData();
                    CommandLine.CreateRectangle.SetCornerByDiagonalPoints(rectangleInputData
                        , _coordinateOne.CoordinateProjection, _coordinateTwo.CoordinateProjection);
                    rectangleInputData.MemberManagement = container;
                    rectangleInputData.Name = _rubberBandCaption.Text;
                    rectangleInputData.Color = System.Drawing.Color.FromArgb(255, 1, 1, 1);
                    rectangleInputData.Layer = layerControl.SelectedSerialNumber;
                    rectangleInputData.Elevation = _elevationUicontrol.Control.Elevation;
                    rectangleInputData.ViewUCS = _coordinateOne.LockedUCS;
                    rectangleInputData.Normal = Matrix4D.GetProjectionPlaneNormal(_coordinateOne.LockedUCS);

                    CommandLine.CreateRectangle.Create(rectangleInputData);

                    ICommandSettings commandSettings = clientSupport.CommandSettings;
                    commandSettings.SetUInt32(_layerIDKey, layerControl.SelectedSerialNumber);
                    commandSettings.SetBoolean(_skipElevationKey, _elevationUicontrol.AutoTabExtSkip);

                    if (_elevationUicontrol.AutoTabExtSkip)
                    {
                        commandSettings.SetDouble(_elevationKey, _elevationUicontrol.Control.Elevation);
                    }
                    else
                    {
                        commandSettings.SetDouble(_elevationKey, 0.0);
                    }

                    transact.Commit();

                    //the project undo/redo functionality is tied into the transaction manager
                    project.TransactionManager.AddEndMark(CommandGranularity.Execute);
                }
                catch (Exception)
                {
                    clientSupport.MessageBoxService.ShowError(StringTable.CreateRectangle_Error_Adding_Rectangle_To_Container);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Used to know if the elevation box contained valid input when the user pressed the ok button. 
        /// </summary>
        /// <returns>True if the elevation was valid.</returns>
        private bool IsElevationValid()
        {
            if (_elevationUicontrol.Control.IsValid)
            {
                _elevationUicontrol.Control.StatusMessage = string.Empty;
                return true;
            }

            _elevationUicontrol.Control.StatusMessage = StringTable.CreateRectangle_Error_Elevation_Empty;
            return false;
        }

        /// <summary>
        /// Used to know if the points box contained valid input when the user pressed the ok button.
        /// </summary>
        /// <returns>True if the points were valid.</returns>
        private bool IsAnchorPointValid()
        {
            // Cancel if no input for second point.

            bool result = true;
            
            _coordinateTwo.StatusMessage = string.Empty;

            Point3D actualPoint = _coordinateTwo.Coordinate;

            if (actualPoint.IsNull())
            {
                _coordinateTwo.StatusMessage = StringTable.CreateRectangle_Error_Point_Empty;
                result = false;
            }

            actualPoint = _coordinateTwo.Coordinate;
            if (actualPoint.Dimensions < 3)
            {
                _coordinateTwo.StatusMessage = StringTable.CreateRectangle_Error_Point_Invalid;
                result = false;
            }

            _coordinateOne.StatusMessage = string.Empty;
        
            actualPoint = _coordinateOne.Coordinate;

            if (actualPoint.IsNull())
            {
                _coordinateOne.StatusMessage = StringTable.CreateRectangle_Error_Point_Empty;
                result = false;
            }

            actualPoint = _coordinateOne.Coordinate;
            if (actualPoint.Dimensions < 3)
            {
                _coordinateOne.StatusMessage = StringTable.CreateRectangle_Error_Point_Invalid;
                result = false;
            }

            // Cancel if duplicate points.
            var p1 = _coordinateOne.Coordinate;
            var p2 = _coordinateTwo.Coordinate;
            if (Point3D.IsDuplicate2D(ref p1, ref p2))
            {
                _coordinateOne.StatusMessage = StringTable.CreateRectangle_Error_Duplicate_Points;
                _coordinateTwo.StatusMessage = StringTable.CreateRectangle_Error_Duplicate_Points;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The action buttons of the command view, required for IHaveActionButtons.
        /// </summary>
        public IEnumerable<IButtonAdapter> ActionButtons => _commandView?.ActionButtons;


        /// <summary>
        /// Builds the controls of the form.
        /// </summary>
        /// <param name="service">Don't use!</param>
        /// <returns>Returns the form</returns>
        private IUIElementAdapter FormStuff(ICommandControlsService service)
        {
            IUIElementAdapter stack = service.CreateStackLayout(CuiOrientation.Vertical,
                        s => s.CreateLabel(StringTable.CreateRectangle_Execute_Name),
                        s => s.CreateTextBox(a => _rubberBandCaption = a),

                        s => s.CreateLabel(StringTable.CreateRectangle_Execute_Layer),
                        s => s.CreateCustomControl<ILayerPickerControl>(a => { a.Name = "CreateRecharge0"; this.layerControl = a.Control; }),

                        s => s.CreateLabel(StringTable.CreateRectangle_Execute_Elevation),
                        s => s.CreateCustomControl<IElevationEditControl>(a => { a.Name = "CreateRecharge00"; _elevationUicontrol = a; }),

                        s => s.CreateLabel(StringTable.CreateRectangle_Execute_Corner_one),
                        s => s.CreateCustomControl<ICoordinateEditControl>(a => { a.Name = "CreateRecharge"; _coordinateOne = a.Control; }),

                        s => s.CreateLabel(StringTable.CreateRectangle_Execute_Corner_two),
                        s => s.CreateCustomControl<ICoordinateEditControl>(a => { a.Name = "CreateRecharge2"; _coordinateTwo = a.Control; })
                    );

            return stack;
        }

        /// <summary>
        /// Builds the OK and Cancel buttons of the form.
        /// </summary>
        /// <param name="service">Don't use!</param>
        /// <returns>Returns the buttons for the form</returns>
        private IButtonAdapter[] FormButtonStuff(ICommandControlsService service)
        {
            IButtonAdapter[] buttonAdapters = new IButtonAdapter[2];
            buttonAdapters[0] = service.CreateDefaultButton(StringTable.CreateRectangle_Execute_OK,
                        ReactiveCommand.Create(() => { RefreshRubberband(_clientSupport); }));

            
            buttonAdapters[1] = service.CreateCancelButton(StringTable.CreateRectangle_Execute_Cancel,
                ReactiveCommand.Create(() => { _commandView.Close(); }));

            return buttonAdapters;
        }

        /// <summary>
        /// Sets up the controls and their events once the form has been created.
        /// </summary>
        /// <param name="commandView">Command view passed back by framework.</param>
        private void SetupControlsForm(ICommandView commandView)
        {
            _coordinateOne.AngleCursorStyle = AngleStyle.Direction;
            _coordinateTwo.AngleCursorStyle = AngleStyle.Direction;

            layerControl.AutoTab = true;
            layerControl.UseUndoMarkers = true;

            _coordinateOne.ValueChanged += this.OnCoordinateOneChanged;

            _coordinateTwo.ValueChanged += this.OnCoordinateTwoChanged;

            _coordinateTwo.CoordinateType = new CoordinateType[] { };
            _coordinateOne.CoordinateType = new CoordinateType[] { };


            _coordinateOne.ShowElevationIf3D = false;

            _coordinateOne.RubberBoxCursorAngle = 0.0;
            _coordinateTwo.RubberBoxCursorAngle = 0.0;
            _coordinateTwo.ShowElevationIf3D = false;

            _coordinateOne.FormatProperty.SingleRevolutionMode = true;
            _coordinateTwo.FormatProperty.SingleRevolutionMode = true;
            _elevationUicontrol.Control.FormatProperty.SingleRevolutionMode = true;

            _coordinateTwo.ClientAreaText = "";
            _coordinateTwo.AutoTabInGrid = true;
            _coordinateOne.AutoTabInGrid = true;

            _coordinateOne.TabsNeeded = 1; 
            _coordinateTwo.TabsNeeded = 1; 

            _coordinateTwo.DisplayPointID = true;

            _elevationUicontrol.Control.ValueChanged += this.OnElevationValueChanged;
            _elevationUicontrol.Control.AutoTab = true;

            //setup the filters for the Coordinate entry controls so that they will allow or ignore input from snap points
            _coordinateOne.UseVisualSnaps = true;

            //setup the filters for the Coordinate entry controls so that they will allow or ignore input from snap points
            _coordinateTwo.UseVisualSnaps = true;
            _elevationUicontrol.Control.UseVisualSnaps = true;
            _coordinateOne.ClientAreaText = "";
            _elevationUicontrol.Control.ClientAreaText = "";
            ((IAllowCoordinateMouseInput)_coordinateTwo).CursorStyle = CursorStyle.Coordinate;
            ((IAllowCoordinateMouseInput)_elevationUicontrol.Control).CursorStyle = CursorStyle.Elevation;

            _coordinateOne.DisplayPointID = true;

            _elevationUicontrol.AutoTabExtSkip = false;
            _elevationUicontrol.AutoTabExtVisible = false;

            commandView.OnLoadAction += OnLoadAction;
        }

        /// <summary>
        /// Loads the stored command settings into the controls and resets the corner inputs.
        /// </summary>
        private void OnLoadAction()
        {
            layerControl.SetSelectedSerialNumber(_clientSupport.CommandSettings.GetUInt32(_layerIDKey), 
                Vce.Interfaces.SnapIn.InputMethod.ProgrammaticData);

            _coordinateOne.ProjectionPlaneTransform_Output = false;
            _coordinateOne.AllowedCStypes = new List<CoordinateSystemtype>
            {
                CoordinateSystemtype.EastingNorthing,
                CoordinateSystemtype.LatitudeLongitude,
                CoordinateSystemtype.AlignmentStationOffset,
                CoordinateSystemtype.Point,
                CoordinateSystemtype.MapGrid,
                CoordinateSystemtype.Null,
            };
            _coordinateOne.ProjectionPlaneTransform_Input = false;
            _coordinateOne.LockedUCS = null;

            _coordinateTwo.ProjectionPlaneTransform_Output = false;
            _coordinateTwo.AllowedCStypes = _coordinateOne.AllowedCStypes;
            _coordinateTwo.ProjectionPlaneTransform_Input = false;
            _coordinateTwo.LockedCoordinateSystem = null;

            _elevationUicontrol.Control.ProjectionPlaneTransform_Output = false;
            _elevationUicontrol.Control.ProjectionPlaneTransform_Input = false;
            _elevationUicontrol.Control.SetElevation(_clientSupport.CommandSettings.GetDouble(_elevationKey), _clientSupport.InputSettings.AssumedProject);
            _elevationUicontrol.AutoTabExtSkip = _clientSupport.CommandSettings.GetBoolean(_skipElevationKey);

            _coordinateTwo.AnchorPoint = null;
            _coordinateTwo.LockedUCS = null;

            _elevationUicontrol.Focus();
        }
    }
}
