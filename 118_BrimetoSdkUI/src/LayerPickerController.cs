using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Sdk;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.DataTypes;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client.Canvas;
using Brimeto.Vce.Interfaces.Client.SystemDefault;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// GUI implementation of <see cref="ILayerPickerControl"/>
    /// </summary>
    public class LayerPickerController : ILayerPickerControl
    {
        private readonly INamedSnapInPickerControl namedSnapInPickerController;
        private readonly ICustomControl customControl;
        private readonly IAllowMouseInput allowMouseInput;
        private readonly IMouseInputProperties mouseInputProperties;
        private LayerEditData ledata;
        private readonly IComboBoxAdapter combobox;
        private readonly Func<object> findFormFunc;
        private readonly IClientSupport clientSupport;
        private readonly LayerManagerCmdDelegate newLayerDelegate;
        private int mostRecentDropListIndex;
        private Point contextMenuLocation;

        /// <summary>
        /// Constructs a new LayerPickerController
        /// </summary>
        public LayerPickerController(object control, IDisplayStatus statusDisplay, IComboBoxAdapter combobox, IHandleLoadedAndUnloaded loadedAndUnloaded, Action nextControlAction, Func<object> findFormFunc, IClientSupport clientSupport, LayerManagerCmdDelegate newLayerDelegate)
        {
            MouseInputComponent mouseInput = default(MouseInputComponent);
            this.combobox = combobox;
            this.clientSupport = clientSupport;
            this.findFormFunc = findFormFunc;
            this.newLayerDelegate = newLayerDelegate;
            customControl = new CustomControlControllerImplementation(control ?? this, ControllerStrings.Brimeto_Vce_UI_Controls_Layer_Name,
                GetIconToolTip, combobox, statusDisplay);
            mouseInput = new MouseInputComponent(control, clientSupport, nextControlAction, combobox, loadedAndUnloaded, this, null);
            allowMouseInput = mouseInput;
            mouseInputProperties = mouseInput;
            var inputService = NamedSnapInService.CreateService(clientSupport,
                project => project.GetMemberContainer(MandatoryContainers.RootLayerContainer),
                null);
            namedSnapInPickerController = new NamedSnapInPickerController(inputService, combobox, loadedAndUnloaded, mouseInput, customControl, NewOptionCommand, clientSupport,
                () => (uint)ISnapInBasic.InvalidSerialNumber, StringTable.LayerPickerController_LayerPickerController_New_Layer);

            ledata = new LayerEditData();
            DropListOnMouseSelect = false;
            namedSnapInPickerController.AllowVaries = true;
            namedSnapInPickerController.AllowAddNew = true;

            Action disposeValueChanged = null;
            loadedAndUnloaded.LoadedAction += () =>
            {
                UpdateStatus();
                disposeValueChanged += namedSnapInPickerController.ValueChangedObservable().Subscribe(ValueChanged_ValueChanged).Dispose;

                disposeValueChanged += clientSupport.ModelEvents.EntityModifiedObservable
                    .Where(EntityModifiedHasInvariantId)
                    .Subscribe(EntityModifiedInvariantCheck).Dispose;
            };
            loadedAndUnloaded.UnloadedAction += () => disposeValueChanged?.Invoke();
            return;

            //local functions
            void NewOptionCommand()
            {
                mostRecentDropListIndex = namedSnapInPickerController.SelectedIndex;
                newLayerDelegate(NewOptionResponse, ((Project)InputProject)?.Guid, findFormFunc(), UseUndoMarkers, SelectedSnapIn.Name, true);
            }
            void NewOptionResponse(object sender, EventArgs e)
            {
                if (e is LayerEventArgs result && result.LayerName.Length > 0) //user added a new value
                {
                    //search for the newly created layer or the one that was selected.
                    var layer = combobox.Items.Cast<INamedSnapIn>().FirstOrDefault(n => n.Name == result.LayerName) as IUnique;
                    SetSelectedSerialNumber(layer?.SerialNumber ?? (uint)ISnapInBasic.InvalidSerialNumber, InputMethod.DropList);
                    return;
                }

                var lastLayer = combobox.Items.Cast<INamedSnapIn>().LastOrDefault() as IUnique;
                SetSelectedSerialNumber(lastLayer?.SerialNumber ?? (uint)ISnapInBasic.InvalidSerialNumber, InputMethod.DropList);
            }
            string GetIconToolTip() => ControllerStrings.Brimeto_Vce_UI_Controls_Layer_ToolTip;
        }

        private void UpdateStatus()
        {
            if (!clientSupport.IsLayerVisibleInAnyView(namedSnapInPickerController.SelectedSerialNumber))
                StatusWarningMessage = StringTable.LayerPickerController_LayerNotVisible;
            else
                StatusWarningMessage = "";
        }

        #region members required for ILayerPickerControl
        #region ICustomControl and IComboBoxAdapter members

        /// <summary>
        /// Get an indicator that the SnapIn's selections are valid.
        /// </summary>
        /// <remarks>
        /// Usually false when no selection is made.
        /// </remarks>
        public bool IsValid => customControl.IsValid;

        /// <summary>
        /// Occurs when the SnapIn's SelectedSerialNumber changes.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged {
            add { customControl.ValueChanged += value; }
            remove { customControl.ValueChanged -= value; }
        }
        #endregion ICustomControl

        #region INamedSnapInControl members

        /// <summary>
        /// Gets the object to the object returned from the "New" option in the control
        /// </summary>
        public INamedSnapIn NewOptionObject => namedSnapInPickerController.NewOptionObject;

        /// <summary>
        /// When true the droplist will automatically close if the mouse has changed
        /// the currently highlighted value and then hovers over a new value or
        /// leaves the droplist.
        /// </summary>
        public bool DropListOnMouseSelect {
            get => namedSnapInPickerController.DropListOnMouseSelect;
            set => namedSnapInPickerController.DropListOnMouseSelect = value;
        }

        /// <summary>
        /// Gets or sets whether undo markers are used when a change is made from the control.
        /// </summary>
        public bool UseUndoMarkers {
            get => namedSnapInPickerController.UseUndoMarkers;
            set => namedSnapInPickerController.UseUndoMarkers = value;
        }

        /// <summary>
        /// Gets or sets if the user may add a new value.
        /// </summary>
        public bool AllowAddNew {
            get => namedSnapInPickerController?.AllowAddNew ?? false;
            set => namedSnapInPickerController.AllowAddNew = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user should be allowed to
        /// make an empty selection. Setting to true adds an empty item to the
        /// control allowing the user to select nothing from the list.
        /// </summary>
        public bool AllowNone {
            get => namedSnapInPickerController.AllowNone;
            set => namedSnapInPickerController.AllowNone = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user should be allowed to
        /// select the 'multiple' (varies) selection.
        /// </summary>
        public bool AllowVaries {
            get => namedSnapInPickerController.AllowVaries;
            set => namedSnapInPickerController.AllowVaries = value;
        }

        /// <summary>
        /// Gets or sets the function that will validate the input
        /// </summary>
        public Func<ISnapIn, bool> ValidateNamedSnapInCallback {
            get => namedSnapInPickerController.ValidateNamedSnapInCallback;
            set => namedSnapInPickerController.ValidateNamedSnapInCallback = value;
        }

        /// <summary>
        /// Gets the value INamedSnapInPickerControl.InvalidSerialNumber when there is
        /// no selection or when ISnapInPickerControl.SelectedSnapIn is invalid.
        /// </summary>
        public uint SelectedSerialNumber => namedSnapInPickerController.SelectedSerialNumber;

        /// <summary>
        /// Sets the selected INamedSnapIn using the passed serialNumber parameter.
        /// </summary>
        /// <remarks>
        /// The SelectedSerialNumber property is a filter returning InvalidSerialNumber
        /// when the current selected value is not allowed be the control.
        /// </remarks>
        /// <param name="serial">Serial number of an instance of INamedSnapIn.</param>
        /// <param name="inputMethod">Specifies which input method was used to change the value</param>
        public void SetSelectedSerialNumber(uint serial, InputMethod inputMethod) => namedSnapInPickerController.SetSelectedSerialNumber(serial, inputMethod);

        /// <summary>
        /// Gets the selected INamedSnapIn value.
        /// </summary>
        /// <remarks>
        /// Returns Null for controls with no selection or when SelectedValue is not valid.
        /// </remarks>
        public INamedSnapIn SelectedSnapIn => namedSnapInPickerController.SelectedSnapIn;

        /// <summary>
        /// Returns the index in the droplist.
        /// </summary>
        public int SelectedIndex => namedSnapInPickerController.SelectedIndex;

        /// <summary>
        /// Gets the count of items in the droplist corresponding to ISnapIn's in the SnapInCollection.
        /// </summary>
        public int Count => namedSnapInPickerController.Count;

        #endregion INamedSnapInControl members

        #region ICustomControl

        /// <summary>
        /// Supports MessageBox output to the user
        /// </summary>
        public event ErrorMessageEventHandler ErrorMessageEvent {
            add { customControl.ErrorMessageEvent += value; }
            remove { customControl.ErrorMessageEvent -= value; }
        }

        /// <summary>
        /// Set cursor focus to the control, if able.
        /// </summary>
        /// <returns>true if the focus was changed to this control or false if the control
        /// could not be focused (divert to another control)</returns>
        public bool Focus() => customControl.Focus();

        /// <summary>
        /// Fires the ValueChanged event to notify subscribers.
        /// </summary>
        public void OnValueChanged(ValueChangedEventArgs e) => customControl.OnValueChanged(e);

        /// <summary>
        /// Gets the string representation of the anchor
        /// </summary>
        public string GetFormattedValue() => customControl.GetFormattedValue();

        /// <summary>
        /// Gets a tooltip for any icon or label
        /// </summary>
        public string IconToolTip => customControl.IconToolTip;

        /// <summary>
        /// Gets or sets a value indicatig which input method was used to change
        /// the selection.
        /// </summary>
        public InputMethod InputMethod {
            get => customControl.InputMethod;
            set => customControl.InputMethod = value;
        }

        /// <summary>
        /// Gets or sets any information message set by the control.
        /// </summary>
        public string StatusMessage { get => customControl.StatusMessage; set => customControl.StatusMessage = value; }

        /// <summary>
        /// Gets or sets any warning message set by the control.
        /// </summary>
        public string StatusWarningMessage { get => customControl.StatusWarningMessage; set => customControl.StatusWarningMessage = value; }

        #endregion

        #region IAllowMouseInput
        /// <summary>
        /// Gets the context menu items for the IViewSupportsCursor hostProject; this control provides none.
        /// </summary>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection) => new IMenuItemController[0];

        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (e.Button == eMouseButtons.Left)
            {
                if (!combobox.IsReadOnly)
                {
                    if (!(sendingView is IRenderedModel model)) //view pick makes sense
                        return;

                    if (model.ViewContainer is ISpacialMemberManagement spacialParent)
                    {
                        InputMethod = InputMethod.Pick;
                        var list = UserFilteredPick(sendingView, new Point(e.X, e.Y));
                        if (list.Count == 0)
                            return;

                        if (list.Count == 1)
                        {
                            var layerSerial = GetLayer(InputProject, ((uint[]) list)[0]);
                            if (layerSerial != 0u)
                            {
                                var candidate = combobox.Items.Cast<INamedSnapIn>().FirstOrDefault(a => a.SerialNumber == layerSerial);
                                if (!IsAllowedByValidationDelegate(candidate))
                                    return;

                                SetSelectedSerialNumber(layerSerial, InputMethod.Pick);
                                DoAutomaticTab();
                            }
                        }
                        else
                        {
                            var menuHandler = new LocalEntitySelection(sendingView, ShowEntitiesLocalMenu, clientSupport.EntityWrapperFactory);
                            menuHandler.ListEntities((uint[])list, new Point(e.X, e.Y));
                        }
                    }
                    return;
                }
            }

            if (e.Button == eMouseButtons.Right)
                contextMenuLocation = new Point(e.X, e.Y);
        }
        private bool IsAllowedByValidationDelegate(ISnapIn snapIn)
        {
            //Logical filters override the validation delegate
            if (snapIn is IFilterCategory filterCategory && !string.IsNullOrEmpty(filterCategory.FilterCategory))
                return true;

            return ValidateNamedSnapInCallback == null || ValidateNamedSnapInCallback(snapIn);
        }

        private void ShowEntitiesLocalMenu(object sender, EventArgs lp)
        {
            var mi = (LocalEntitySelection.LocalPickMenuItem)sender;
            uint[] list = { mi.EntitySerial };
            if (list.Length == 0)
                return;

            var project = (IProject)((IProjectSite)((IRenderedModel)mi.View).ViewContainer).HostingProject;
            uint layerSerial = GetLayer(project, list[0]);
            if (layerSerial == 0u)
                return;

            var candidate = combobox.Items.Cast<INamedSnapIn>().FirstOrDefault(a => a.SerialNumber == layerSerial);
            if (!IsAllowedByValidationDelegate(candidate))
                return;

            SetSelectedSerialNumber(layerSerial, InputMethod.Pick);
            DoAutomaticTab();
        }

        private uint GetLayer(IProject project, uint entitySerial)
        {
            var layerSerial = 0u;
            ISnapIn candidate = ((IProjectInternals) project).Concordance.Lookup(entitySerial);
            if (candidate != null)
            {
                var type = candidate.GetType();
                var getterDictionary = SelectableEntityTypes.BuildFieldGetterDictionary(InvariantFieldIds.Layer, new[] { type });
                if (getterDictionary[candidate.GetType()] is QueryPropertyGetter layerValueGetter)
                {
                    var layerObj = layerValueGetter.Invoke(candidate);
                    if (layerObj is uint)
                        layerSerial = (uint)layerObj;
                }
            }
            return layerSerial;
        }

        #region Status update handlers
        private void ValueChanged_ValueChanged(ValueChangedEventArgs e)
        {
            UpdateStatus();
        }

        /// <summary>
        /// Updates the layer visibility status after a view filter has been modified.
        /// </summary>
        private void EntityModifiedInvariantCheck(EntityEventArgs e)
        {
            UpdateStatus();
        }

        private bool EntityModifiedHasInvariantId(EntityEventArgs e)
        {
            var project = clientSupport.InputSettings.AssumedProject;
            var candidate = ((IProjectInternals)project)?.Concordance.Lookup(e.EntitySerialNumber);
            return candidate is IViewFilter;
        }
        #endregion Status update handlers
        #endregion IAllowMouseInput

        #region ISupportMouseInput
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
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
        public IObservable<IProject> InputProjectObservable => allowMouseInput.InputProjectObservable;

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => allowMouseInput.AllowContextMenuFuncs;
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => allowMouseInput.AllowMouseInputFuncs;
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction {
            get => allowMouseInput.ShowCursorAction;
            set => allowMouseInput.ShowCursorAction = value;
        }
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction {
            get => allowMouseInput.MouseMoveInViewAction;
            set => allowMouseInput.MouseMoveInViewAction = value;
        }
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction {
            get => allowMouseInput.MouseDownInViewAction;
            set => allowMouseInput.MouseDownInViewAction = value;
        }
        /// <summary>
        /// Activates the control that was last in the control sequence following a pick
        /// </summary>
        public void DoAutomaticTab() => allowMouseInput.DoAutomaticTab();
        /// <summary>
        /// Handles graphic picking of entities
        /// </summary>
        /// <param name="viewCollection"></param>
        /// <param name="messagingView"></param>
        /// <param name="mousePosition"></param>
        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition) => allowMouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) => allowMouseInput.OnMouseMoveInViewEvent(sendingView, e);

        /// <summary>
        /// Returns a selection set of id's of elements that have been picked according to the current selection criteria
        /// </summary>
        /// <param name="sendingView">The view doing the picking</param>
        /// <param name="pickLocation">Screen Coordinate of the location in the view that was clicked on</param>
        /// <returns> returns a selection set of id's of elements</returns>
        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => allowMouseInput.UserFilteredPick(sendingView, pickLocation);

        /// <summary>
        /// Returns the pick aperture that will be used for the pick at the given point
        /// </summary>
        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation) => allowMouseInput.ComputePickAperture(sendingView, pickLocation);

        /// <summary>
        /// Returns an unfiltered selection set of id's of elements that have been picked
        /// </summary>
        /// <param name="sendingView">The view doing the picking</param>
        /// <param name="pickLocation">Screen Coordinate of the location in the view that was clicked on</param>
        /// <returns> returns a selection set of id's of elements</returns>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => allowMouseInput.UnFilteredPick(sendingView, pickLocation);

        /// <summary>
        /// Returns an dictionary (picked element id, identified component names) of all elements in the view picked at the given location regardless of visibility, layer or object type specific settings using the smallest allowable pick window.
        /// </summary>
        /// <param name="sendingView">The view doing the picking</param>
        /// <param name="pickLocation">Screen Coordinate of the location in the view that was clicked on</param>
        /// <returns>Returns an dictionary (picked element id, identified component names)</returns>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation) => allowMouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        #endregion ISupportMouseInput

        #region IMouseInputProperties
        /// <summary>
        /// Gets the project against which entities will be selected
        /// </summary>
        public IProject InputProject => mouseInputProperties.InputProject;
        /// <summary>
        /// Gets or sets whether the keyboard will be the only allowed method of providing input
        /// </summary>
        public bool KeyboardOnlyInput { get => mouseInputProperties.KeyboardOnlyInput; set => mouseInputProperties.KeyboardOnlyInput = value; }

        /// <summary>
        /// Gets or sets a property that indicates that the focus should automatically be moved automatically to the next input control after a selection
        /// </summary>
        public bool AutoTab { get => mouseInputProperties.AutoTab; set => mouseInputProperties.AutoTab = value; }

        /// <summary>
        /// Gets or sets the CoordinateSystemDefinition that will be used when interpreting coordinates input
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem { get => mouseInputProperties.LockedCoordinateSystem; set => mouseInputProperties.LockedCoordinateSystem = value; }

        /// <summary>
        /// Gets the CoordinateSystemDefinition of the last input source data.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition => mouseInputProperties.LastPickedCoordinateSystemDefinition;

        /// <summary>
        /// Gets or sets the coordinate system types that are allowed for input
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes { get => mouseInputProperties.AllowedCStypes; set => mouseInputProperties.AllowedCStypes = value; }

        /// <summary>
        /// Gets or sets whether the input control will react to digitizer input instead of digitizer control.
        /// </summary>
        public bool DigitizerInputEnabled { get => mouseInputProperties.DigitizerInputEnabled; set => mouseInputProperties.DigitizerInputEnabled = value; }
        /// <summary>
        /// Set this property to true for controls that support digitizer streaming.
        /// </summary>
        public bool DigitizerStreamingImplemented { get => mouseInputProperties.DigitizerStreamingImplemented; set => mouseInputProperties.DigitizerStreamingImplemented = value; }


        /// <summary>
        /// Gets or sets a delegate or null for a function that takes a IViewSupportsCursor and made some decision.
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc { get => mouseInputProperties.ValidateMouseInputFunc; set => mouseInputProperties.ValidateMouseInputFunc = value; }

        /// <summary>
        /// A user may set this property to false to disable this UI components response to the IViewSupportsCursor input interface
        /// </summary>
        public bool InstallHandlers { get => mouseInputProperties.InstallHandlers; set => mouseInputProperties.InstallHandlers = value; }

        /// <summary>
        /// Set this property to true for controls that support digitizer up.
        /// </summary>
        public bool DigitizerUpImplemented { get => mouseInputProperties.DigitizerUpImplemented; set => mouseInputProperties.DigitizerUpImplemented = value; }
        /// <summary>
        /// Set this property to true for controls that support digitizer down.
        /// </summary>
        public bool DigitizerDownImplemented { get => mouseInputProperties.DigitizerDownImplemented; set => mouseInputProperties.DigitizerDownImplemented = value; }
        /// <summary>
        /// Set this property to true for controls that support digitizer raw up.
        /// </summary>
        public bool DigitizerRawUpImplemented { get => mouseInputProperties.DigitizerRawUpImplemented; set => mouseInputProperties.DigitizerRawUpImplemented = value; }
        /// <summary>
        /// Set this property to true for controls that support digitizer raw streaming.
        /// </summary>
        public bool DigitizerRawStreamingImplemented { get => mouseInputProperties.DigitizerRawStreamingImplemented; set => mouseInputProperties.DigitizerRawStreamingImplemented = value; }

        /// <summary>
        /// This event is raised before the pick cursor is displayed and offers the opportunity to cancel the cursor or augment it
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor {
            add => mouseInputProperties.ShowGdiCursor += value;
            remove => mouseInputProperties.ShowGdiCursor -= value;
        }

        /// <summary>
        /// This event is raised after the mouse has been moved in a view
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent {
            add => mouseInputProperties.MouseMoveInViewEvent += value;
            remove => mouseInputProperties.MouseMoveInViewEvent -= value;
        }
        #endregion IMouseInputProperties
        #endregion members required for ILayerPickerControl
    }
}
