/*
 * Drives a text-style drop-down that picks one text style from the project's text-style container.
 * Setup is split between three collaborators created in the constructor: a custom-control
 * implementation that owns focus, value-change events and status messages, a mouse-input component
 * that owns picking, cursor and digitizer settings, and a named-snap-in picker controller that
 * fills the combo box and tracks the selected serial number. Most members simply forward to one of
 * these. The class itself handles moving state in and out through TextStyleEditData clones,
 * showing or removing an alternative text entry in the list, and the text-style manager command
 * round trip that selects a style by name when it returns.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UserInterface.Services;
using Brimeto.Vce.UserInterface.ViewSupport;
using Brimeto.Vce.Localization.StringResources;
namespace Brimeto.Sdk.UI
{
    [DesignerCategory(@"Brimeto Symphony")]
    [Description("Symphony TextStyle selection.")]
    [DefaultProperty("Text")]
    [ToolboxItem(true)]
    public class TextStylePickerController : ITextStylePickerControl
    {
        /// <summary>
        /// Fills the combo box and holds the selection; SelectedSnapIn, SelectedSerialNumber and
        /// SetSelectedSerialNumber all go through it.
        /// </summary>
        private INamedSnapInPickerControl _styleLisPickerController;
        private IComboBoxAdapter _listView;
        /// <summary>
        /// Holds InputMethod, StatusMessage, validity and the ValueChanged and ErrorMessageEvent
        /// handlers for this control.
        /// </summary>
        private ICustomControl _controllerImplementation;
        private IAllowMouseInput _allowMouseInput;
        /// <summary>
        /// Refers to the same MouseInputComponent object as _allowMouseInput, seen through its
        /// property interface so both views of one object stay in step.
        /// </summary>
        private readonly IMouseInputProperties _mouseInputProperties;
        private Func<object> _findFormFunc;
        /// <summary>
        /// The working copy of the edit state; Data hands out and takes in clones of it, never this
        /// instance itself.
        /// </summary>
        private TextStylePickerController.TextStyleEditData _editData;
        private TextStylelManagerCmdDelegate _textStylelManagerCmdCallback;
        /// <summary>
        /// Defaults to true and is sent as the third argument to the text-style manager command.
        /// </summary>
        private bool add_command_marker = true;
        private bool _readOnly = false;

        public TextStylePickerController(
            object control,
            IFocusable focusable,
            IDisplayStatus statusDisplay,
            IComboBoxAdapter combobox,
            IHandleLoadedAndUnloaded loadedAndUnloaded,
            Action nextControlAction,
            Func<object> findFormFunc,
            IClientSupport clientSupport, TextStylelManagerCmdDelegate textStyleManagerDelegate)
        {
            // Stored first, before the picker controller is built, because the picker receives
            // ShowListException, which reads this callback.
            TextStylelManagerCmdCallback = textStyleManagerDelegate;
            _findFormFunc = findFormFunc;
            // Falls back to this controller as the control object when none is given; the tooltip
            // is passed as a method group, so it is read each time it is needed.
            _controllerImplementation = new Brimeto.Sdk.UI.CustomControlControllerImplementation(control ?? this, ControllerStrings.Brimeto_Vce_UI_Controls_TextStyle_Name, this.ToolTip, focusable, statusDisplay);
            _allowMouseInput =
                new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loadedAndUnloaded, this);
            _listView = combobox;
            this._editData = new TextStyleEditData();
            // Both mouse-input fields must point at one object; the cast throws
            // InvalidCastException if MouseInputComponent stopped implementing the property
            // interface.
            _mouseInputProperties = (MouseInputComponent)_allowMouseInput;

            // The service lists members of the project's TextStyles container, so the combo box
            // offers text styles only.
            INamedSnapInService service = NamedSnapInService.CreateService(clientSupport,
                project => project.GetMemberContainer(MandatoryContainers.TextStyles));
            // The picker gets ShowListException as its command callback, a function that always
            // returns 0, and an entry label made by joining three resource strings with nothing
            // between them; AddNew and Varies entries are switched on right away.
            _styleLisPickerController = new NamedSnapInPickerController(service, combobox, loadedAndUnloaded,
                (MouseInputComponent)_allowMouseInput, _controllerImplementation, ShowListException, clientSupport,
                () => (uint)0, string.Format("{0}{1}{2}", Localization.Resources.UnusedValue, ControllerStrings.StylePickerController_NewStyle, Localization.Resources.NewValue)) {AllowAddNew = true, AllowVaries = true};
        }

        private string ToolTip()
        {
            return ControllerStrings.Brimeto_Vce_UI_Controls_TextStyle_ToolTip;
        }

        [Browsable(false)]
        public bool AddCommandMarker { get { return add_command_marker; } set { add_command_marker = value; } }

        [Browsable(false)]
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("The text contained in the control.")]
        public string Text
        {
            // Reads the name of the currently selected snap-in, so it depends on the picker having
            // a selection.
            get { return this._styleLisPickerController.SelectedSnapIn.Name; }
            // Assigning Text leaves the list alone and only sets InputMethod to Automatic; the
            // Data setter depends on this when it handles invalid text.
            set { InputMethod = InputMethod.Automatic; }
        }

        /// <summary>
        /// Set from the incoming edit data's IsReadOnly in the Data setter.
        /// </summary>
        public bool ReadOnly { get { return this._readOnly; } set { this._readOnly = value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRasterBitmap Image { get { return (IRasterBitmap)null; } }

        [Browsable(false)]
        public ImageHAlign ImageHAlign { get { return ImageHAlign.Left; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData EditData
        {
            // Returns the live working copy, unlike Data, which refreshes the state and returns a
            // clone.
            get { return (IEmbeddableControlEditData)this._editData; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                // Only a TextStyle selection updates the stored serial number; if the alternative
                // text string is selected, the last serial number stays in place.
                if (this._listView.SelectedItem is TextStyle)
                {
                    this._editData.TextStyle = ((TextStyle)this._listView.SelectedItem).SerialNumber;
                }
                this._editData.StatusMessage = this.StatusMessage;
                // Invalid text is kept only while a status message is showing; otherwise it is
                // cleared, so an old error text does not survive a valid state.
                if (this.StatusMessage != string.Empty)
                {
                    this._editData.InvalidText = this.Text;
                }
                else
                {
                    this._editData.InvalidText = string.Empty;
                }
                // A clone is returned so callers can change what they receive without touching
                // this controller's state.
                return (IEmbeddableControlEditData)this._editData.Clone();
            }
            set
            {
                // Copies the incoming object so later changes by the caller do not leak in; an
                // object that is not a TextStyleEditData throws InvalidCastException here.
                TextStyleEditData value1 = (TextStyleEditData)((TextStyleEditData)value).Clone();
                this._editData = value1;
                this.ReadOnly = this._editData.IsReadOnly;
                // Three cases are handled in order: a pending status message wins, then
                // alternative text, then a plain serial-number selection.
                if (this._editData.StatusMessage != string.Empty)
                {
                    this.Text = this._editData.InvalidText;
                }
                else
                {
                    if (this._editData.ShowAlternativeText)
                    {
                        string alternativeText = this._editData.AlternativeText;
                        // Adds the alternative string only once, so setting the same data again
                        // does not put duplicate entries in the list.
                        if (!this._listView.Items.Contains((object)alternativeText))
                        {
                            this._listView.Items.Add((object)alternativeText);
                        }
                        this._listView.SelectedItem = (object)alternativeText;
                    }
                    else
                    {
                        // Selecting a real style comes before the placeholder string is removed,
                        // so the list is never left without the wanted item while the swap
                        // happens.
                        this.SetSelectedSerialNumber(this._editData.TextStyle, InputMethod.Automatic);
                        this.AddTextUnUsed();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the first list entry that is a string equal to the current alternative text;
        /// style objects in the list are never removed.
        /// </summary>
        private void AddTextUnUsed()
        {
            if (this._editData != null)
            {
                foreach (object itm in this._listView.Items)
                {
                    if (itm is string)
                    {
                        if ((string)itm == this._editData.AlternativeText)
                        {
                            this._listView.Items.Remove((string)itm);
                            // Leaving the loop right after the removal means the enumeration does
                            // not go on over a list it has just changed.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the argument array for the text-style manager command and passes
        /// ContextMenuCommand as the handler to call when the command finishes.
        /// </summary>
        private void ShowListException()
        {
            // Argument layout: project Guid, selected style's serial number, the AddCommandMarker
            // flag, then the form from the find-form function; the first two start as
            // placeholders.
            object[] args1 = new[] { Guid.Empty as object, string.Empty as object, AddCommandMarker as object, _findFormFunc() as object };
            // With no input project, Guid.Empty stays as the first argument.
            if (this.InputProject != null) { args1[0] = (this.InputProject as Brimeto.Vce.Core.Components.Project).Guid; } 
            // Replaces the empty-string placeholder with a boxed uint serial number, so the second
            // element's type changes here.
            args1[1] = ((IUnique)this.SelectedSnapIn).SerialNumber;
            // With no callback registered, nothing happens and no command runs.
            if (TextStylelManagerCmdCallback != null)
            {
                TextStylelManagerCmdCallback(new EventHandler(ContextMenuCommand), args1);
            }
        }

        /// <summary>
        /// Selects the style named in the returned event arguments; arguments of another type or
        /// with an empty name are ignored.
        /// </summary>
        private void ContextMenuCommand(object sender, EventArgs e)
        {
            var textStyleEventArgs = e as TextStyleEventArgs;
            if (textStyleEventArgs != null && (textStyleEventArgs.TextStyleName.Length > 0))
            {
                // Matches names exactly with string.Equals, so case matters; for example "Title"
                // does not match "title".
                IUnique lookup = this._listView.Items.Cast<INamedSnapIn>().FirstOrDefault(a => ((IName)a).Name.Equals(textStyleEventArgs.TextStyleName));
                // A name not found in the list gives serial number 0, which is then selected as
                // typed input.
                uint serialNum = lookup == null ? (uint)0 : lookup.SerialNumber;
                this.SetSelectedSerialNumber(serialNum, InputMethod.Typed);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TextStylelManagerCmdDelegate TextStylelManagerCmdCallback { private get { return _textStylelManagerCmdCallback; } set { _textStylelManagerCmdCallback = value; } }

        #region Interface Imlpementations
        /// <summary>
        /// Returns a fresh, empty edit-data object with serial number 0 and base defaults.
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new TextStylePickerController.TextStyleEditData();
        }

        public bool Focus()
        {
            return _controllerImplementation.Focus();
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _controllerImplementation.OnValueChanged(e);
        }

        public string GetFormattedValue()
        {
            return this._controllerImplementation.GetFormattedValue();
        }

        public string IconToolTip { get { return this._controllerImplementation.IconToolTip; } }

        /// <summary>
        /// InputMethod is kept by the custom-control implementation, so both the Text setter and
        /// SetSelectedSerialNumber change the same stored value.
        /// </summary>
        public InputMethod InputMethod
        {
            get { return _controllerImplementation.InputMethod; }
            set { _controllerImplementation.InputMethod = value; }
        }

        public string StatusMessage
        {
            get { return _controllerImplementation.StatusMessage; }
            set { _controllerImplementation.StatusMessage = value; }
        }

        public string StatusWarningMessage
        {
            get { return _controllerImplementation.StatusWarningMessage; }
            set { _controllerImplementation.StatusWarningMessage = value; }
        }

        public bool IsValid { get { return _controllerImplementation.IsValid; } }

        /// <summary>
        /// The event accessors add and remove handlers straight on the implementation, so handlers
        /// are raised by that object and not by this class.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add { _controllerImplementation.ValueChanged += value; }
            remove { _controllerImplementation.ValueChanged -= value; }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add { _controllerImplementation.ErrorMessageEvent += value; }
            remove { _controllerImplementation.ErrorMessageEvent -= value; }
        }

        /// <summary>
        /// This member and the pick, cursor and mouse-action members below pass straight to the
        /// mouse-input component.
        /// </summary>
        public IObservable<IProject> InputProjectObservable { get { return _allowMouseInput.InputProjectObservable; } }

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs { get { return _allowMouseInput.AllowContextMenuFuncs; } }

        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs { get { return _allowMouseInput.AllowMouseInputFuncs; } }

        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get { return _allowMouseInput.ShowCursorAction; }
            set { _allowMouseInput.ShowCursorAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get { return _allowMouseInput.MouseMoveInViewAction; }
            set { _allowMouseInput.MouseMoveInViewAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get { return _allowMouseInput.MouseDownInViewAction; }
            set { _allowMouseInput.MouseDownInViewAction = value; }
        }

        public void DoAutomaticTab()
        {
            _allowMouseInput.DoAutomaticTab();
        }

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            _allowMouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            _allowMouseInput.OnMouseMoveInViewEvent(sendingView, e);
        }

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UserFilteredPick(sendingView, pickLocation);
        }

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.ComputePickAperture(sendingView, pickLocation);
        }

        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UnFilteredPick(sendingView, pickLocation);
        }

        public IDictionary<uint, IEnumerable<String>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _allowMouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Read-only here; the value comes from the mouse-input component and is used by
        /// ShowListException to get the project Guid.
        /// </summary>
        public IProject InputProject { get { return _mouseInputProperties.InputProject; } }

        /// <summary>
        /// This member and the digitizer flags below read and write properties on the shared
        /// mouse-input component, so changes show through either field.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get { return _mouseInputProperties.KeyboardOnlyInput; }
            set { _mouseInputProperties.KeyboardOnlyInput = value; }
        }

        public bool AutoTab
        {
            get { return _mouseInputProperties.AutoTab; }
            set { _mouseInputProperties.AutoTab = value; }
        }

        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get { return _mouseInputProperties.LockedCoordinateSystem; }
            set { _mouseInputProperties.LockedCoordinateSystem = value; }
        }

        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition { get { return _mouseInputProperties.LastPickedCoordinateSystemDefinition; } }

        public List<CoordinateSystemtype> AllowedCStypes
        {
            get { return _mouseInputProperties.AllowedCStypes; }
            set { _mouseInputProperties.AllowedCStypes = value; }
        }

        public bool DigitizerInputEnabled
        {
            get { return _mouseInputProperties.DigitizerInputEnabled; }
            set { _mouseInputProperties.DigitizerInputEnabled = value; }
        }

        public bool DigitizerStreamingImplemented
        {
            get { return _mouseInputProperties.DigitizerStreamingImplemented; }
            set { _mouseInputProperties.DigitizerStreamingImplemented = value; }
        }

        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get { return _mouseInputProperties.ValidateMouseInputFunc; }
            set { _mouseInputProperties.ValidateMouseInputFunc = value; }
        }

        public bool InstallHandlers
        {
            get { return _mouseInputProperties.InstallHandlers; }
            set { _mouseInputProperties.InstallHandlers = value; }
        }

        public bool DigitizerUpImplemented
        {
            get { return _mouseInputProperties.DigitizerUpImplemented; }
            set { _mouseInputProperties.DigitizerUpImplemented = value; }
        }

        public bool DigitizerDownImplemented
        {
            get { return _mouseInputProperties.DigitizerDownImplemented; }
            set { _mouseInputProperties.DigitizerDownImplemented = value; }
        }

        public bool DigitizerRawUpImplemented
        {
            get { return _mouseInputProperties.DigitizerRawUpImplemented; }
            set { _mouseInputProperties.DigitizerRawUpImplemented = value; }
        }

        public bool DigitizerRawStreamingImplemented
        {
            get { return _mouseInputProperties.DigitizerRawStreamingImplemented; }
            set { _mouseInputProperties.DigitizerRawStreamingImplemented = value; }
        }

        /// <summary>
        /// Handlers go onto the mouse-input component's events, so they are raised by that
        /// component.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add { _mouseInputProperties.ShowGdiCursor += value; }
            remove { _mouseInputProperties.ShowGdiCursor -= value; }
        }

        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add { _mouseInputProperties.MouseMoveInViewEvent += value; }
            remove { _mouseInputProperties.MouseMoveInViewEvent -= value; }
        }

        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
        {
            // Returns an empty array, so the control adds no entries to view context menus.
            return new IMenuItemController[0];
        }

        /// <summary>
        /// These mouse-up and digitizer handlers take the calls and do nothing with them, so the
        /// digitizer flags above only change what the mouse-input component reports.
        /// </summary>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
        }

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
        #endregion
      
        #region NamedSnapInPickerControl
        /// <summary>
        /// This region passes selection and list options straight to the named-snap-in picker
        /// controller.
        /// </summary>
        public INamedSnapIn NewOptionObject { get { return _styleLisPickerController.NewOptionObject; } }

        public bool DropListOnMouseSelect
        {
            get { return _styleLisPickerController.DropListOnMouseSelect; }
            set { _styleLisPickerController.DropListOnMouseSelect = value; }
        }

        public bool UseUndoMarkers
        {
            get { return _styleLisPickerController.UseUndoMarkers; }
            set { _styleLisPickerController.UseUndoMarkers = value; }
        }

        public bool AllowAddNew
        {
            get { return _styleLisPickerController.AllowAddNew; }
            set { _styleLisPickerController.AllowAddNew = value; }
        }

        public bool AllowNone
        {
            get { return _styleLisPickerController.AllowNone; }
            set { _styleLisPickerController.AllowNone = value; }
        }

        public bool AllowVaries
        {
            get { return _styleLisPickerController.AllowVaries; }
            set { _styleLisPickerController.AllowVaries = value; }
        }

        public Func<ISnapIn, bool> ValidateNamedSnapInCallback
        {
            get { return _styleLisPickerController.ValidateNamedSnapInCallback; }
            set { _styleLisPickerController.ValidateNamedSnapInCallback = value; }
        }

        /// <summary>
        /// Stays as the picker reports it; it is not read from _editData, which is only updated
        /// when Data is read.
        /// </summary>
        public uint SelectedSerialNumber { get { return _styleLisPickerController.SelectedSerialNumber; } }

        public void SetSelectedSerialNumber(uint serialNumber, InputMethod inputMethod)
        {
            // Every selection change made by this class passes through here, with Automatic input
            // when Data is set and Typed input when a command result comes back.
            _styleLisPickerController.SetSelectedSerialNumber(serialNumber, inputMethod);
        }

        public INamedSnapIn SelectedSnapIn { get { return _styleLisPickerController.SelectedSnapIn; } }

        public int SelectedIndex { get { return this._styleLisPickerController.SelectedIndex; } }

        public int Count { get { return this._styleLisPickerController.Count; } }
        #endregion

        /// <summary>
        /// Carries a text style's serial number together with the base edit state between the host
        /// and the controller.
        /// </summary>
        public class TextStyleEditData : EmbeddableControlEditDataBase
        {
            private uint _ts;

            public TextStyleEditData()
            {
            }

            public TextStyleEditData(
               uint ts,
               string AlternativeText,
               bool ShowAlternativeText,
               bool IsUnusedEditor,
               string StatusMessage,
               StatusMessageType StatusMessageType,
               string InvalidText,
               bool IsValueSet)
               : base(AlternativeText,
                       ShowAlternativeText,
                       IsUnusedEditor,
                       StatusMessage,
                       StatusMessageType,
                       InvalidText, IsValueSet)
            {
                this._ts = ts;
            }

            /// <summary>
            /// Sets only the serial number; all base-class state keeps its defaults.
            /// </summary>
            public TextStyleEditData(
               uint ts)
            {
                this._ts = ts;
            }

            /// <summary>
            /// The setter unboxes directly, so only a boxed uint works; a boxed int or any other
            /// type throws InvalidCastException.
            /// </summary>
            public override object Data { get { return (object)this._ts; } set { this._ts = (uint)value; } }

            public uint TextStyle { get { return this._ts; } set { this._ts = value; } }

            public override object Clone()
            {
                // Only this full clone copies IsReadOnly; the overloads below leave it at its
                // default in the copy.
                return (object)new TextStylePickerController.TextStyleEditData(this._ts, this.AlternativeText, this.ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet) { IsReadOnly = this.IsReadOnly };
            }

            /// <summary>
            /// Copies everything but puts in a new serial number, for example Clone(7) gives the
            /// same state with TextStyle 7.
            /// </summary>
            public object Clone(uint ts)
            {
                return (object)new TextStylePickerController.TextStyleEditData(ts, this.AlternativeText, this.ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
            }

            public object Clone(uint ts, bool ShowAlternativeText)
            {
                return (object)new TextStylePickerController.TextStyleEditData(ts, this.AlternativeText, ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
            }

            /// <summary>
            /// Keeps the serial number but swaps in a new alternative text and its visibility flag.
            /// </summary>
            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return (object)new TextStylePickerController.TextStyleEditData(this.TextStyle, AlternativeText, ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
            }

            public object Clone(bool IsUnusedEditor)
            {
                return (object)new TextStylePickerController.TextStyleEditData(this.TextStyle, this.AlternativeText, this.ShowAlternativeText, IsUnusedEditor, this.StatusMessage, this.StatusMessageType, this.InvalidText, this.IsValueSet);
            }

            public override string ToString()
            {
                // Shows the raw serial number, for example 42 becomes "42", not the style's name.
                return this._ts.ToString();
            }
        }
    }
}
