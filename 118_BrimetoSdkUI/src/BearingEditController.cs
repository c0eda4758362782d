using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.Core;
using PolySeg = Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Symphony bearing input. 
    /// </summary>
    [DesignerCategory("Brimeto Symphony"), Description ("Symphony bearing input."), DefaultProperty("FormatProperty" ), ToolboxItem(true)]
    public class BearingEditController:	IBearingEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IAllowMouseInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportAnchorPointInput, ISupportMouseInput, ISupportObjectSnapping, IEmbeddableControl
    {

        #region EditData nested class, stores data for GetUserInput persistence support of edit controls

        /// <summary>
        /// Bearing edit specialized data storage method.
        /// </summary>
        public class BearingEditData : EmbeddableControlEditDataBase
        {
            private double _direction = double.NaN;
            private double reference = double.NaN;
            private AngularType displayType = AngularType.Deg;
            private AzimuthType formatRelativity;

            /// <summary>
            /// Default constructor, initializes a new instance of BearingEditController.EditData.
            /// </summary>
            public BearingEditData()
            {
            }

            #region Constructor with Direction, AzimuthType and Reference

            /// <summary>
            /// Constructor, initializes a new instance of BearingEditController.EditData from a value with azimuth format and reference azimuth values.
            /// </summary>
            /// <param name="Dir">The value to store.</param>
            /// <param name="dispType">The angular display type, degree, gons, or mils.</param>
            /// <param name="Ref">An azimuth of reference direction of formated Dir in form of radians.</param>
            /// <param name="AzType">A flag which determines how does the formated Dir relate to reference azimuth.</param>
            /// <param name="AlternativeText">The text to display in the control when ShowAlternativeText 
            /// is set true.</param>
            /// <param name="ShowAlternativeText">A flag to display AlternativeText if true, or the azimuth char string in Dir if false.</param>
            /// <param name="IsUnusedEditor">Indicates if the control is unused and requires a double-click to
            /// install the control.</param>
            /// <param name="StatusMessage">The message to display in the Property Bar when focus is placed
            /// on the editor control (when not empty)</param>
            /// <param name="InvalidText">Invalid user input.</param>
            /// <param name="IsValueSet">A flag indicating that the value is to be indicated as set, even when it is not valid.</param>
            public BearingEditData(double Dir, AngularType dispType, double Ref, AzimuthType AzType,
                                   string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor,
                                   string StatusMessage, string InvalidText, bool IsValueSet) :
                base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType.Information, InvalidText, IsValueSet)
            {
                _direction = Dir;
                displayType = dispType;
                reference = Ref;
                formatRelativity = AzType;
            }

            /// <summary>
            /// Constructor, initializes a new instance of BearingEditController.EditData from a value with azimuth format and reference azimuth values.
            /// </summary>
            /// <param name="Dir">The value to store, assumed to be angular.</param>
            /// <param name="dispType">The angular display type, degree, gons, or mils.</param>
            /// <param name="Ref">An azimuth of reference direction of formated Dir in form of radians.</param>
            /// <param name="AzType">A flag which determines how does the formated Dir relate to reference azimuth.</param>
            /// <param name="AlternativeText">The text to display in the control when ShowAlternativeText 
            /// is set true.</param>
            /// <param name="ShowAlternativeText">A flag to display AlternativeText if true, or the azimuth char string in Dir if false.</param>
            /// <param name="IsUnusedEditor">Indicates if the control is unused and requires a double-click to
            /// install the control.</param>
            /// <param name="StatusMessage">The message to display in the Property Bar when focus is placed
            /// on the editor control (when not empty)</param>
            /// <param name="StatusMessageType">Provides information about which icon to display on the 
            /// status bar to the user.</param>
            /// <param name="InvalidText">Invalid user input.</param>
            /// <param name="IsValueSet">A flag indicating that the value is to be indicated as set, even when it is not valid.</param>
            public BearingEditData(double Dir,AngularType dispType,  double Ref,  AzimuthType AzType,
                                   string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor,
                                   string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet) :
                base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
            {
                _direction = Dir;
                displayType = dispType;
                reference = Ref;
                formatRelativity = AzType;
            }

            /// <summary>
            /// Constructor, initializes a new instance of BearingEditController.EditData from a value with azimuth format and reference azimuth values.
            /// </summary>
            /// <param name="Dir">The value to store.</param>
            /// <param name="dispType">The angular display type, degree, gons, or mils.</param>
            /// <param name="Ref">An azimuth of reference direction of formated Dir in form of radians.</param>
            /// <param name="AzType">A flag which determines how does the formated Dir relate to reference azimuth.</param>
            public BearingEditData(double Dir,AngularType dispType, double Ref, AzimuthType AzType)
            {
                _direction = Dir;
                displayType = dispType;
                reference = Ref;
                formatRelativity = AzType;
            }

            #endregion

            /// <summary>
            /// Constructor, initializes a new instance of BearingEditController.EditData from a value without a set of the azimuth format
            /// properties.
            /// </summary>
            /// <param name="Dir">The data to store.</param>
            public BearingEditData(double Dir)
            {
                _direction = Dir;
            }

            /// <summary>
            /// Constructor, initializes a new instance of BearingEditController.EditData from a value without a set of the 
            /// number format properties.
            /// </summary>
            /// <param name="AlternativeText">The text to display.</param>
            /// <param name="ShowAlternativeText">Flag for drawing of control with AlternativeText.</param>
            public BearingEditData(string AlternativeText, bool ShowAlternativeText)
            {
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
            }

            /// <summary>
            /// Constructor, initializes a new instance of 
            /// BearingEditController.EditData from a value without a set of the number 
            /// format properties.
            /// </summary>
            /// <param name="IsUnusedEditor">Indicates if the control is unused and requires a double-click to
            /// install the control.</param>
            public BearingEditData(bool IsUnusedEditor) : base (IsUnusedEditor)
            {
            }

            /// <summary>
            /// An azimuth of reference direction in form of radians, which are used with AzimuthType relative mode of display to
            /// correctly format and calculate relative azimuth difference between the reference direction and additional azimuth.
            /// </summary>
            public double Reference
            {
                get { return reference; }
                set { reference = value; }
            }

            #region DataItem implementation

            /// <summary>
            /// The BearingEditController has direction stored as data.
            /// </summary>
            public override object Data
            {
                get { return _direction; }
                set { _direction = (Double)value; }
            }

            /// <summary>
            /// Azimuth data as double.
            /// </summary>
            public double Direction
            {
                get { return _direction; }
                set
                {
                    _direction = value;
                    InvalidText = String.Empty;
                    StatusMessage = String.Empty;
                }
            }

            /// <summary>
            /// The format type of the azimuth.
            /// </summary>
            public AzimuthType AzimuthType
            {
                get { return formatRelativity; }
                set { formatRelativity = value; }
            }

            public AngularType DisplayType
            {
                get { return displayType; }
                set { displayType = value; }
            }

            #endregion

            /// <summary>
            /// Make a copy of the EditData.
            /// </summary>
            /// <returns>A new EditData instance which is a copy of this instance.</returns>
            public override object Clone()
            {
                return new BearingEditData(Direction, DisplayType, Reference, AzimuthType, AlternativeText, ShowAlternativeText, IsUnusedEditor,
                                                           StatusMessage, StatusMessageType, InvalidText, IsValueSet)
                                                           {IsReadOnly = IsReadOnly};
            }

            /// <summary>
            /// Make a copy of the EditData, overriding the <CODE>Direction</CODE>.
            /// </summary>
            /// <param name="Direction">The value to store.</param>
            /// <returns>A new EditData instance which is a copy of this instance with the property values of the parameters.</returns>
            public object Clone(double Direction)
            {
                return new BearingEditData(Direction, DisplayType, Reference, AzimuthType, AlternativeText, ShowAlternativeText, IsUnusedEditor,
                                           StatusMessage, StatusMessageType, InvalidText, IsValueSet);
            }

            /// <summary>
            /// Make a copy of the BearingEditController.EditData, overriding the 
            /// <CODE>Direction</CODE> and <CODE>ShowAlternativeText</CODE> properties.
            /// </summary>
            /// <param name="Direction">The value to store.</param>
            /// <param name="ShowAlternativeText">Flag for drawing of control with AlternativeText.</param>
            /// <returns>A new EditData instance which is a copy of this instance with the property values of the parameters.</returns>
            public object Clone(double Direction, bool ShowAlternativeText)
            {
                return new BearingEditData(Direction, DisplayType, Reference, AzimuthType, AlternativeText, ShowAlternativeText, IsUnusedEditor,
                                           StatusMessage, StatusMessageType, InvalidText, IsValueSet);
            }

            /// <summary>
            /// Make a copy of the BearingEditController.EditData, overriding the properties.
            /// </summary>
            /// <param name="AlternativeText">The text to display.</param>
            /// <param name="ShowAlternativeText">Flag for drawing of control with AlternativeText.</param>
            /// <returns>A new EditData instance which is a copy of this instance with the property values of the parameters.</returns>
            public object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return new BearingEditData(Direction, DisplayType, Reference, AzimuthType, AlternativeText, ShowAlternativeText, IsUnusedEditor,
                                           StatusMessage, StatusMessageType, InvalidText, IsValueSet);
            }

            /// <summary>
            /// Make a copy of the EditData, overriding the <CODE>IsUnusedEditor</CODE> property.
            /// </summary>
            /// <param name="IsUnusedEditor">Indicates if the control is unused and requires a double-click to
            /// install the control.</param>
            /// <returns>A new EditData instance which is a copy of this instance with the property values of the parameters.</returns>
            public object Clone(bool IsUnusedEditor)
            {
                return new BearingEditData(Direction, DisplayType, Reference, AzimuthType, AlternativeText, ShowAlternativeText, IsUnusedEditor,
                                           StatusMessage, StatusMessageType, InvalidText, IsValueSet);
            }

            /// <summary>
            /// Override of ToString() method which only returns the string representation of the direction field.
            /// </summary>
            /// <returns>A String that represents the current Object.</returns>
            public override string  ToString()
            {
                return _direction.ToString();
            }

            /// <summary>
            /// Format this instance value to the string specified in the passing parameters.
            /// </summary>
            /// <param name="project">A project instance.</param>
            /// <param name="property">The value-to-text parameters, the azimuth format properties</param>
            /// <param name="outunit">Angular unit selection</param>
            /// <returns>A string representing a text from the value in the instance.</returns>
            /// <exception cref="UnitsException">On formatting error.</exception>
            public string Format(IProject project, AzimuthFormatProperties property, AngularType outunit)
            {
                if (ShowAlternativeText) 
                    return AlternativeText;
                if (InvalidText.Length > 0)
                    return InvalidText;
                if (outunit == AngularType.Default)
                    outunit = AngularType.Deg;
                AzimuthType formatRelativity =
                                this.formatRelativity == AzimuthType.Default ? AzimuthType.North : this.formatRelativity;
                return ((Azimuth)project.Units.Direction).Format(
                    AzimuthType.Absolute,
                    AngularType.Rad,
                    _direction,
                    property,
                    formatRelativity,
                    outunit);
            }

            /// <summary>
            /// Puts the current object from the text and specified parameter.
            /// </summary>
            /// <param name="project">A project instance.</param>
            /// <param name="text">The text to interpret.</param>
            /// <param name="defAngularType">The default angular type for parsing</param>
            /// <returns>The new value.</returns>
            /// <exception cref="UnitsException">On parse error.</exception>
            public double Parse(IProject project, string text, AngularType defAngularType)
            {
                if (ShowAlternativeText && text == AlternativeText) 
                    return double.NaN;
                ShowAlternativeText = false;
                try
                {
                    AzimuthType = AzimuthType.Default;
                    reference = double.NaN;
                    _direction = double.NaN;
                    if (text.Length > 0)
                    {
                        _ = (Azimuth)project.Units.Direction;
                        AzimuthParsedInformation parseinfo =
                            ((Azimuth)project.Units.Direction).Parse( text,
                                                                      AzimuthType.North,
                                                                      defAngularType,
                                                                      AzimuthType.Absolute,
                                                                      AngularType.Rad,
                                                                      NumericParseProperties.SearchDMSProperties());
                        AzimuthType = parseinfo.AzimuthType;
                        _direction = parseinfo.Value;
                    }
                }
                catch (UnitsException)
                {
                    InvalidText = text;
                    StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
                    throw;
                }
                InvalidText = String.Empty;
                return _direction;
            }
        }

        #endregion

        #region public constructors

        private readonly ICustomControl _customControl;

        private readonly IAllowCoordinateMouseInput _coordinateMouseInputImpl;
        private readonly IAllowMouseInput _mouseInputImpl;
        private readonly IMouseInputProperties _mouseInputPropertiesImpl;
        private readonly IAllowAnchorPointInput _anchorPointImpl;
        private readonly IProcessObjectSnaps _objectSnapImpl;
        private readonly ITextBoxAdapter _textboxImpl;        
        private readonly IShowHideMyIcon _iconImpl;
        private readonly IClientSupport _clientSupportImpl;

        private readonly Subject<ISimpleCursor[]> _cursorObservable = new Subject<ISimpleCursor[]>();

        private BearingEditData _editData;
        private AzimuthDesignerProperties m_AzimuthFormat;
        private AngularType m_AngularUnits;
        private bool m_AllowValueChangeInvalidation;
        private bool m_OnlyAllowCursorInAnchorPointView;
        private bool m_VisualSnaps;
        private Point3D m_LastSnapPoint;

        /// <summary>
        /// BearingEditController constructor, initializes a new instance of BearingEditController.
        /// </summary>
        /// <param name="control">control builder must pass itself here for controller to know it.</param>
        /// <param name="loaderAndUnloader">Interface to allow unhandling the loaded and unloaded event</param>
        /// <param name="textbox">The TextBox control to be used by the controller.</param>
        /// <param name="validate">Interface which performs button1_Validate, button1_Validated methods.</param>
        /// <param name="focusable">Interface which is able to focus on a user control.</param>
        /// <param name="displayStatus">The controls operation status to be shown by the Property Bar.</param>
        /// <param name="nextControlAction">The action to perform when the next control must be selected (re tab processing)</param>
        /// <param name="hideMyIcon">Interface for picture hide/show handling.</param>
        /// <param name="clientSupport">The client support content.</param>
        /// <param name="processTabsInEmbeddableControlGridAction">An Action to process the tab key when in an EmbeddableControlGrid, since the grid will not allow a normal tab out, 
        ///   this delegate lets the control tab out appropriately for temporary controls in the same grid. For example, The Define By ListPointingDevice has tabbable controls 
        ///   inside the grid. This would fire and let tab process then leave the temporary control and process on to the next control.</param>
        public BearingEditController(object control,IHandleLoadedAndUnloaded loaderAndUnloader, ITextBoxAdapter textbox, IValidate validate, IFocusable focusable, IDisplayStatus displayStatus, Action nextControlAction, IShowHideMyIcon hideMyIcon, IClientSupport clientSupport, Action processTabsInEmbeddableControlGridAction=null)
        {
            _iconImpl = hideMyIcon;
            _iconImpl.SetImagePath(ControllerStrings.Brimeto_Vce_UI_Controls_BearingEdit_Image);
            _clientSupportImpl = clientSupport;

            //Set the text
            _textboxImpl = textbox;
            object thisController=control;
            if (control == null) 
                thisController = this;
            _customControl =
                new CustomControlControllerImplementation(thisController, ControllerStrings.Brimeto_Vce_UI_Controls_BearingEdit_Name, GetToolTipString, focusable, displayStatus);

            // Initialize member variables
            _editData = new BearingEditData();
            m_AzimuthFormat = new AzimuthDesignerProperties();
            m_AngularUnits = AngularType.Deg;

            _textboxImpl.OnTextChangedAction +=OnTextEntered;
            _textboxImpl.OnLeaveAction += DoExitBox;
            _textboxImpl.OnKeyDownAction += OnKeyDown;
            _textboxImpl.OnCtrlDownArrowPressedAction += OnCtrlDownArrowPressed;
            _textboxImpl.OnCtrlUpArrowPressedAction += OnCtrlUpArrowPressed;


            // Group mouse auto and manual input implementation.
            MouseInputComponent mouseInput = new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, processTabsInEmbeddableControlGridAction);

            // Follow the unit changes of the active project while loaded.
            Action disposeAction = null;
            Action unhandleAction = null;
            loaderAndUnloader.LoadedAction += () =>
            {
                disposeAction += mouseInput.InputProjectObservable.Subscribe(project =>
                {
                    unhandleAction?.Invoke();
                    unhandleAction = null;
                    if (project != null)
                    {
                        ((Angular)project.Units.Angular).AngularUnitChangeEvent += OnChangeCockpitAction;
                        ((Azimuth)project.Units.Azimuth).UnitChangeEvent += OnChangeCockpitAction;
                        unhandleAction = () =>
                        {
                            ((Azimuth)project.Units.Azimuth).UnitChangeEvent -= OnChangeCockpitAction;
                            ((Angular)project.Units.Angular).AngularUnitChangeEvent -= OnChangeCockpitAction;
                        };
                    }
                }).Dispose;
            };
            loaderAndUnloader.UnloadedAction += () =>
            {
                disposeAction?.Invoke();
                disposeAction = null;
                unhandleAction?.Invoke();
                unhandleAction = null;
            };

            // Coordinate input.
            _coordinateMouseInputImpl = new CoordinateMouseInputComponent(mouseInput, mouseInput, this, textbox, validate, this, loaderAndUnloader, clientSupport, control);

            // Group skeletal anchor input.
            AnchoredAtPointMouseInputComponent anchoredMouseInput = new AnchoredAtPointMouseInputComponent(
                this,
                this,
                mouseInput,
                mouseInput,
                _coordinateMouseInputImpl,
                this,
                textbox,
                control,
                loaderAndUnloader,
                clientSupport,
                null,
                false
                );

            // Group snap implementation.
            ObjectSnapComponent objectSnapComponent = new ObjectSnapComponent(
                _textboxImpl,
                mouseInput,
                _coordinateMouseInputImpl,
                anchoredMouseInput,
                this,
                this,
                this,
                this);

            // Note that ObjectSnapComponent includes the snap part of Coordinate input
            _mouseInputImpl = mouseInput;
            _mouseInputPropertiesImpl = mouseInput;
            _anchorPointImpl = objectSnapComponent;
            _objectSnapImpl = objectSnapComponent;

            _projectVariableSerialNumber = 0;

            DefineCursor();
        }

        #endregion

        #region Private methods for helping build the control and tooltip

        private string GetToolTipString()
        {
            return ControllerStrings.Brimeto_Vce_UI_Controls_BearingEdit_ToolTip;
        }

        #endregion
        #region public properties

        /// <summary>
        /// The display format for bearing value.
        /// </summary>
        [Description("The display format for bearing value."), Category("Display"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable (true)]
        public AzimuthDesignerProperties FormatProperty
        {
            get { return m_AzimuthFormat;}
            set {m_AzimuthFormat = value;}
        }


        private void ResetFormat()
        {
            m_AzimuthFormat = new AzimuthDesignerProperties();
        }

        private AzimuthFormatProperties FormatPropertyAzimuth
        {
            get
            {
                AzimuthFormatProperties rv;
                if (InputProject!=null)
                    rv = ((AzimuthFormatProperties)((IUnitBase)InputProject.Units.Azimuth).Properties).Copy();
                else 
                    rv = new AzimuthFormatProperties();
                FormatProperty.MergeFormatProperty(rv);
                return rv;
            }
        }

        /// <summary>
        /// Sets display unit for the formated angular value.
        /// </summary>
        [Description("Sets display unit for the formated angular value."), Category("Display"), Browsable (true), DefaultValue (AngularType.Deg), TypeConverter (typeof(LocalReducedAngularFormatConverter))]
        public  AngularType DisplayUnit
        {
            get { return m_AngularUnits; }
            set 
            { 
                m_AngularUnits = value;
                UpdateDisplay();
            }
        }
        #endregion
        #region Helping member functions



        /// <summary>
        /// Takes the direction from a click in a view, or locks the view's UCS when nothing was snapped.
        /// </summary>
        /// <param name="sendingView">The view which has the mouse up.</param>
        /// <param name="e">Eventargs.</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (e.Button != eMouseButtons.Left) return;
            if (ReadOnly) return;
            if (RunningSnapsOverride.Length > 0 && RunningSnapsOverride[0] == SnapMode.SNAP_NONE)
                return;
            ISpacialMemberManagement model1 = ((IRenderedModel)sendingView).ViewContainer as ISpacialMemberManagement;
            if (model1 == null) return;
            Vector3D wp1 = _objectSnapImpl.ProcessObjectSnap(sendingView, new System.Drawing.Point(e.X, e.Y));
            if (!wp1.Is2D && !wp1.Is3D)
            {
                ProcessObjectSnapByMouse(sendingView);
                return;
            }
            if (LockedUCS != null)
            {
                Matrix4D m = LockedUCS;
                Vector3D zAxis = m.Row(2);
                Vector3D xAxis = m.Row(0);
                _editData.Direction = Vector3D.ThreeDimensionsAngleBetween(xAxis, wp1, zAxis);
            }
            else
                _editData.Direction = wp1.Angle;
            _editData.AzimuthType = AzimuthType.Default;
            _editData.ShowAlternativeText = false;
            _editData.StatusMessage = string.Empty;
            InputMethod = InputMethod.Automatic;
            UpdateDisplay();
            OnValueChanged(new ValueChangedEventArgs(InputMethod.Automatic));
            DoAutomaticTab();
            SetDefaultTextBoxBlock();
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// An event handler for getting notified about anchor point change event from anchor point mouse input interface
        /// component, releasing the locked UCS.
        /// </summary>
        /// <param name="sender">Reference to the sender object.</param>
        /// <param name="e">Parameters for the event.</param>
        private void AnchoredAtPoint_AnchorPointChanged(object sender, EventArgs e)
        {
            SetDefaultTextBoxBlock();
        }

        /// <summary>
        /// Locks the UCS of the clicked view and watches the anchor point to release the lock when it changes.
        /// </summary>
        /// <param name="view">The view which was clicked on to create a snap.</param>
        private void ProcessObjectSnapByMouse(IViewSupportsCursor view)
        {
            LockedUCS = view.UCSToWorld;
            AnchorPointChanged += AnchoredAtPoint_AnchorPointChanged;
            m_AllowValueChangeInvalidation = true;
        }

        /// <summary>
        /// Removes the anchor point change handling and the locked UCS installed by a click in a view.
        /// </summary>
        private void SetDefaultTextBoxBlock()
        {
            if (m_AllowValueChangeInvalidation)
            {
                AnchorPointChanged -= AnchoredAtPoint_AnchorPointChanged;
                LockedUCS = null;
                m_AllowValueChangeInvalidation = false;
            }
        }

        #endregion

        #region ISnapMode

        /// <summary>
        /// Implementation of running snap feedback.
        /// </summary>
        /// <param name="SnappedEntity"> Entity under mouse cursor.</param>
        /// <param name="SnappedPoint">Point snapped.</param>
        public Vector3D OnSnapToSegment(IRepresentGraphically SnappedEntity, Point3D SnappedPoint)
        {
            Point3D sP;
            PolySeg.PolySeg[] polySegs = SnappedEntity.GetIntersectionPolysegs();
            if (RunningSnapsOverride.Length != 0)
                return new Vector3D(double.NaN, double.NaN, double.NaN);
            for (int index = 0; index < polySegs.Length; index++)
            {
                PolySeg.Segment.Segment seg;
                double parrallel;
                Point3D e;
                double cnt;
                Vector3D bearing;
                Side which;
                if (polySegs[index].FindPointFromPoint(SnappedPoint, out seg, out parrallel, out e,
                                                         out cnt, out bearing, out _, out which))
                {
                    if (seg is PolySeg.Segment.Arc)
                    {
                        if (parrallel < CUFC.BEARING_FLIP)
                        {
                            seg.Slope(0, out bearing);
                            bearing.Rotate180();
                        }
                        else
                            seg.Slope(1, out bearing);
                        return bearing;
                    }
                    Point3D tanPt = seg.EndPoint;
                    sP = seg.BeginPoint;
                    bearing = tanPt - sP;
                    if (Point3D.IsDuplicate(ref tanPt, ref sP))
                        seg.Slope(parrallel, out bearing);

                    // Rotate back if needed.
                    if (parrallel < CUFC.BEARING_FLIP)
                        bearing.Rotate180();
                    return bearing;
                }
            }
            // No segment found, an undefined vector is returned.
            return new Vector3D(double.NaN, double.NaN, double.NaN);
        }

        #endregion



        #region ICustomControl Members


        /// <summary>
        /// The context menu items and their actions are returned with an interface pointer to the 
        /// control in order to create the context menu for cursor menus on MouseDown.
        /// </summary>
        /// <param name="sendingView">The clicked view where the context menu is to be placed.</param>
        /// <param name="clickPosition">The location where the context menu is invoked. Client area coordinates.</param>
        /// <param name="alternativeSelection">The entities that were found when the mouse was at clickPosition.</param>
        /// <returns>The menu items to populate the context menu.</returns>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternativeSelection)
        {
            IMenuItemController[] rv;
            if (!(sendingView is ISnapCategorySupport))
            {
                rv = new MenuItemController[0];
            }    
            else
            {
                ISpacialContainer model1 = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
                return ((ISnapCategorySupport)sendingView).ProvideSnapMenuItems(SnappingCategory.ValueCopySource, ContextMenuItemSelected, new object[] { model1.CoordinateSystemDefinition, AnchorPoint });
            }
            return rv;
        }


        /// <summary>
        /// Determines what to do when the context menu has a selection.
        /// </summary>
        /// <param name="sender">The caller.</param>
        /// <param name="e">The specifier.</param>
        private void ContextMenuItemSelected(object sender, EventArgs e)
        {
            ValueChangedBySnapFeedbackEventArgs newData = null;
            BearingSnapDirection snapDirection = e as BearingSnapDirection;
            if ((sender is ICmdUIBase) && (snapDirection != null))
            {
                SetDirection(snapDirection.Direction,AzimuthType.Default,
                                        InputMethod.Automatic,
                                        snapDirection.Project);
                newData = new ValueChangedBySnapFeedbackEventArgs(_editData);
                OnValueChangedBySnapFeedback(newData);
                // Tab to next edit control line when we are inside a grid.
                DoAutomaticTab();
            }
        }


        #endregion
        #region Implementation of cursor provider interface requirement.

        public void DefineCursor()
        {
            // Only process this if someone is watching.
            if (!(_cursorObservable.HasObservers)) return;
            _cursorObservable.OnNext(GetCursorData());
        }

        // Allocate cursors, bearing and others.
        private ISimpleCursor[] GetCursorData()
        {
            List<ISimpleCursor>  rv= new List<ISimpleCursor>();
            
            if (AnchorPoint != null)
            {
                RubberAngleCursor lbc = new RubberAngleCursor(AnchorPoint, new Vector3D(0,1,0), _clientSupportImpl.InputSettings);
                if (InputProject != null)
                {
                    // Adjust the cursor to the azimuth display type of the project.
                    if (InputProject.Units.Azimuth.DisplayType == AzimuthType.South)
                    {
                        lbc.Dispose();
                        lbc = new RubberAngleCursor(AnchorPoint, new Vector3D(0, -1, 0), _clientSupportImpl.InputSettings);
                    }
                    if ((int)((AzimuthFormatProperties)((IUnitBase)InputProject.Units.Azimuth).Properties).SingleRevolutionMode == (int)SymphonyConstants.Single_180)
                        lbc.Style = AngleStyle.WrapByHalfTo360;
                }
                lbc.CounterClockWise = false;
                rv.Add(lbc);
            }
            if (RunningSnapsOverride.Length == 0)
            {
                if ((CursorStyle & CursorStyle.PickAperture) != 0)
                {
                    rv.Add(new PickApertureCursor(_clientSupportImpl.InputSettings));
                }
                if ((CursorStyle & CursorStyle.CrossHair) != 0)
                {
                    SnapMode[] rs = ReducedRunningSnaps;
                    if (Array.Exists(rs, t => t == SnapMode.SNAP_RUNNING_PICKED))
                    {
                        rv.Add(new CrossHairCursor(_clientSupportImpl.InputSettings));
                    }
                }
            }
            else
            {
                SnapMode[] rs = RunningSnapsOverride;
                if (rs[0] != SnapMode.SNAP_NONE)
                {
                    if ((CursorStyle & CursorStyle.PickAperture) != 0)
                    {
                        if (_clientSupportImpl.InputSettings.SnapsUsePicking(rs))
                        {
                            rv.Add(new PickApertureCursor(_clientSupportImpl.InputSettings));
                        }
                    }
                    if ((CursorStyle & CursorStyle.CrossHair) != 0)
                    {
                        if (Array.Exists(rs, t => t == SnapMode.SNAP_RUNNING_PICKED))
                        {
                            rv.Add(new CrossHairCursor(_clientSupportImpl.InputSettings));
                        }
                    }
                }
            }

            return rv.ToArray();
        }


        #endregion
        # region  Help functions
        /// <summary>
        /// Updates the display.
        /// </summary>
        public void UpdateDisplay()
        {
            if (_editData.ProcessError(_textboxImpl))
                return;

            string text = _textboxImpl.Text;

            if (InputMethod != default(InputMethod))
            {
                try
                {
                    if (InputProject != null)
                    {
                        text = GetFormattedValue();

                        // Extend formated text with project variable name if it has any.
                        if (_projectVariableSerialNumber != 0)
                        {
                            // Look for a key name.
                            IName duvar = ((IProjectInternals)InputProject).Concordance.Lookup (_projectVariableSerialNumber) as IName;
                            if (duvar != null)
                                text = duvar.Name + "='" + text;
                        }

                    }
                    if (_textboxImpl.Text != text)
                    {
                        StatusMessage = string.Empty;
                        _editData.StatusMessage = string.Empty;
                        _textboxImpl.Text = text;
                    }
                    TextNeedsParsing = false;
                }
                catch(UnitsException ue)
                {
                    UnitsErrorInternal(ue.Message);
                }
            }   
            else
            {
                UnitsErrorInternal (StatusMessage );
            }
        }
        /// <summary>
        /// True if object can convert from a String.
        /// </summary>
        public bool IsParser{get{return true;}}


        /// <summary>
        /// Serial number of an optional assigned project variable. It is set to 0 as default.
        /// </summary>
        public uint ProjectVariableSerialNumber{get { return _projectVariableSerialNumber; } set { _projectVariableSerialNumber = value; }}

        private uint _projectVariableSerialNumber;
        /// <summary>
        ///   Convert a string to an azimuth value.
        /// </summary>
        public void ParseText()
        {
            if (_editData.ShowAlternativeText) 
            {
                if ((_textboxImpl.Text==string.Empty) || (_textboxImpl.Text==_editData.AlternativeText))
                {
                    TextNeedsParsing = false;
                    return;
                }
            }
            TextNeedsParsing = false;
            
            try
            {
                // Support default unit not defined by project.
                AngularType defAngularType = AngularType.Default;
                if (m_AngularUnits != AngularType.Default)
                    defAngularType = m_AngularUnits;
                else
                    defAngularType = _editData.DisplayType;
                if (defAngularType == AngularType.Default)
                    defAngularType = AngularType.Deg;

                // Check if variable name is given in the editor. It affects how the serial number
                // is assigned and if the evaluations are all necessary.
                ProjectVariableCollection varspace = null;
                string varname = null;
                bool alternativeSnap = false;
                _projectVariableSerialNumber = 0;

                string s = _textboxImpl.Text;
                // First check for variable name that ends with ' as delimiter, i.e Var='2
                int endofVarIndex = s.IndexOf ('\'');
                    
                if (endofVarIndex >= 0 && s.Length > (endofVarIndex + 1))
                {
                    if (endofVarIndex == 0)
                    {
                        varname = s.Substring( 1);
                        varspace = InputProject.GetMemberContainer( MandatoryContainers.ProjectVariableCollection) as ProjectVariableCollection;
                        if (varspace.GetAzimuthProjectVariable(varname, out double azimuthVal, out uint index))
                        {
                            alternativeSnap = true;
                            _editData.Direction = azimuthVal;
                            _projectVariableSerialNumber = index;
                        }
                        else
                            varspace = null;
                    }
                    else
                    {
                        varname = s.Substring(0, endofVarIndex);
                        varspace = InputProject.GetMemberContainer(MandatoryContainers.ProjectVariableCollection) as ProjectVariableCollection;
                        s = s.Substring( endofVarIndex + 1);
                    }
                }
                    
                if (!alternativeSnap)
                {
                    _editData.Parse(InputProject, s, defAngularType);

                    // Store value from edit control to variable if variable name is defines
                    // and is not a constant.
                    if (varspace != null)
                    {
                        if (!(double.IsNaN(_editData.Direction)))
                        {
                            InputProject.TransactionManager.AddBeginMark(default(CommandGranularity), ControllerStrings.UpdateProjectVariable);
                            //Create a new variable if necessary
                            ProjectDoubleVariable duvar = varspace.SaveAzimuthProjectVariable(varname, _editData.Direction);
                            _projectVariableSerialNumber = duvar.SerialNumber;
                            InputProject.TransactionManager.AddEndMark(default(CommandGranularity));
                        }
                    }
                }

                // Parsing has been completed
                ClickLocation = Point3D.Undefined;
                ClickWindow = null;
                SnappedToEntity = 0;
                SnapUsed  = SnapMode.SNAP_NONE;
                InputMethod = InputMethod.Manual;
                UpdateDisplay();
                StatusMessage = string.Empty;
                _editData.StatusMessage = string.Empty;
            }
            catch(UnitsException ux)
            {
                UnitsErrorInternal (ux.Message);
            }
            catch(FormatException fx)
            {
                UnitsErrorInternal(fx.Message);
            }
            finally
            {
                OnValueChanged(new ValueChangedEventArgs (InputMethod.Manual));
            }
        }
        #region Mouse input interface implementation extensions

        /// <summary>
        /// Cursor style indicator. Defines if snap reacts to picking aperture or only is automatic snap crosshair.
        /// </summary>
        public CursorStyle CursorStyle 
        {
            get{return _coordinateMouseInputImpl.CursorStyle;}
            set{ _coordinateMouseInputImpl.CursorStyle = value;} 
        }


        /// <summary>
        /// Stores the location in a click from the user. Is specified in coordinates for the related sendingViewContainer. In 
        /// relative view coordinates. Needed for GetUserInput logic. The value is set within this controller implementation. The ClickWindow 
        /// is also updated within the manual input events implemented within this controller. This avoids most of the hassle to update these properties manual. 
        /// </summary>
        public Point3D ClickCoordinate
       {
            get{return _coordinateMouseInputImpl.ClickCoordinate;}
            set{ _coordinateMouseInputImpl.ClickCoordinate = value;} 
        }



        /// <summary>
        /// The view in which cursor was when manual entry keypress processed.
        /// </summary>
        public IViewSupportsCursor ClickWindow
        {
            get{return _coordinateMouseInputImpl.ClickWindow;}
            set{ _coordinateMouseInputImpl.ClickWindow = value;} 
        }


        /// <summary>
        /// Make UpdateDisplay know how the edit data has been created.
        /// </summary>
        public SnapMode SnapUsed 
        {
            get{return _coordinateMouseInputImpl.SnapUsed;}
            set{ _coordinateMouseInputImpl.SnapUsed = value;} 
        }

        /// <summary>
        /// Keeps context entity.
        /// </summary>
        public uint SnappedToEntity
        {
            get{return _coordinateMouseInputImpl.SnappedToEntity;}
            set{ _coordinateMouseInputImpl.SnappedToEntity = value;} 
        }

        /// <summary>
        /// True if text in edit field needs to be parsed.
        /// </summary>
        public bool TextNeedsParsing 
        {
            get{return _coordinateMouseInputImpl.TextNeedsParsing;}
            set{ _coordinateMouseInputImpl.TextNeedsParsing = value;} 
        }

        /// <summary>
        /// The matrix that defines the currently locked UCS. This matrix is set when snapping on a model.
        /// The LockedUCS defines the UCS as a Vector3D and is expressed as a column only if is in the form
        /// of a 2D line or plane.
        /// </summary>
        public Matrix4D LockedUCS
        {
            get{return _coordinateMouseInputImpl.LockedUCS;}
            set{ _coordinateMouseInputImpl.LockedUCS = value;} 
        }

        /// <summary>
        /// The current selected projection behavior.
        /// </summary>
        public bool ProjectionPlaneTransform_Output
        {
            get{return _coordinateMouseInputImpl.ProjectionPlaneTransform_Output;}
            set{ _coordinateMouseInputImpl.ProjectionPlaneTransform_Output = value;} 

        }

        /// <summary>
        /// The current input method variable for projection behavior.
        /// </summary>
        public bool ProjectionPlaneTransform_Input
        {
            get{return _coordinateMouseInputImpl.ProjectionPlaneTransform_Input;}
            set{ _coordinateMouseInputImpl.ProjectionPlaneTransform_Input = value;} 
        }

        #endregion
        #region  ISnapInManaing
        public bool ReadOnly 
        {
            get{return _coordinateMouseInputImpl.ReadOnly;}
            set {_coordinateMouseInputImpl.ReadOnly = value;} 
        }

        /// <summary>
        /// Sets the active snap modes to be used with the active REQUEST. This property is set from the
        /// controlling application and defines the snap status for a control.</summary>
        /// <value> SnapMode</value>
        public SnapMode[] RunningSnapsOverride
        {
            get { return _coordinateMouseInputImpl.RunningSnapsOverride; }
            set { _coordinateMouseInputImpl.RunningSnapsOverride = value; }
        }

        /// <summary>
        /// Returns finished list of currently defined and overridden snap modes for the edit control.
        /// </summary>
        public SnapMode[] ReducedRunningSnaps
        {
            get{return _coordinateMouseInputImpl.ReducedRunningSnaps;}
        }

        #endregion
        #region ICoordinateInterface, ISnapInterface

        /// <summary>
        /// Position of the cursor in model space that was selected to create a value.
        /// </summary>
        public Point3D ClickLocation
        {
            get {return _coordinateMouseInputImpl.ClickLocation;}
            set { _coordinateMouseInputImpl.ClickLocation = value;} 
        }
        #endregion
        #region Coordinate input interface implementation extensions

        /// <summary>
        /// Translate window location value to world space location.
        /// </summary>
        /// <param name="value">Value in window location x, y.</param>
        /// <param name="untransform">If true, the value is transformed from world to window space.</param>
        /// <returns>Point location.</returns>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            return _coordinateMouseInputImpl.WindowToWorldSpaceTransform(value, untransform);
        }

        /// <summary>
        /// Translate vector location value to world space location.
        /// </summary>
        /// <param name="vec">Value in orthogonal unit vector form.</param>
        /// <param name="v">If true, the value is transformed from world to window space.</param>
        /// <param name="matrix">Relative transform matrix.</param>
        /// <returns>Point location.</returns>
        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix)
        {
            return _coordinateMouseInputImpl.WindowToWorldSpaceTransform(vec, v, matrix);
        }

        /// <summary>
        /// A method for the class implementing this interface to be able to set the Text property of the 
        /// EmbeddedControl's text-box to the correct text value when some user interface validation events 
        /// are encountered.
        /// </summary>
        public void SynchronizeTextBox()
        {
            _coordinateMouseInputImpl.SynchronizeTextBox();
        }

        /// <summary>
        /// Raise the SnappedPoint event for all snap in views where the
        /// current tentative location of snap has been defined using
        /// DefineTentativeSnap. If 'clearSnap' is specified, also clear
        /// any currently displayed snap.
        /// </summary>
        /// <param name="e">Given tentative snap location.</param>
        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            _coordinateMouseInputImpl.OnValueChangedBySnapFeedback(e);
        }

        /// <summary>
        /// Gets or sets the delegate used to filter which snap view containers should be considered when iterating over the view
        /// containers during snap processing. The delegate function is only called from snap overrides, since the default snaps
        /// in a control is implemented in an integrated manner.
        /// </summary>
        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get{return _coordinateMouseInputImpl.SnappingFilterFunc;}
            set{ _coordinateMouseInputImpl.SnappingFilterFunc = value;} 
        }

        /// <summary>
        /// Control the behavior of the Enter key.
        /// </summary>
        public bool AllowEnterAsInputKey
        {
            get{return _coordinateMouseInputImpl.AllowEnterAsInputKey;}
            set{ _coordinateMouseInputImpl.AllowEnterAsInputKey = value;} 
        }


        /// <summary>
        /// Basic custom label state for a component. The super control is advised to use status for
        /// displaying text when component is not focused and the alternative text otherwise.
        /// </summary>
        public string ClientAreaText
        {
            get{return _coordinateMouseInputImpl.ClientAreaText;}
            set{ _coordinateMouseInputImpl.ClientAreaText = value;} 
        }

        /// <summary>
        /// Report the text as selected to the client.
        /// </summary>
        public void SelectAll()
        {
            _coordinateMouseInputImpl.SelectAll();
        }

        /// <summary>
        ///   Gets a cached project that can be used to resolve project values such as azimuth unit factors, coordinate system formats etc.</summary>
        /// <value> IProject</value>
        public IProject InputProject{get{ return _mouseInputPropertiesImpl.InputProject;} }

        /// <summary>
        /// Translate window location value to world space location.
        /// </summary>
        /// <param name="value">Value in window location x, y.</param>
        /// <param name="untransform">If true, the value is transformed from world to window space.</param>
        /// <param name="matrix">The matrix to use for transformation translation.</param>
        /// <returns>Point location.</returns>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D matrix)
        {
            return _coordinateMouseInputImpl.WindowToWorldSpaceTransform(value, untransform, matrix);
        }

        /// <summary>
        /// Set callback for inherited view coordinate system. When the coordinate system data of the view is inherited,
        /// the source component is obtained by using this callback. This function can be used by all classes which need
        /// to set coordinate system data, not only by embedded controls.
        /// </summary>
        /// <param name="entity">Entity which view coordinate system is inherited.</param>
        /// <param name="project">Project.</param>
        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            _coordinateMouseInputImpl.SetViewUcsCheckCallback(entity, project);
        }

        /// <summary>
        /// Make UpdateDisplay know that parsing has failed.
        /// </summary>
        private void UnitsErrorInternal(string  text)
        {
            _editData.InvalidText = _textboxImpl.Text;
            _editData.StatusMessage  = text;
            StatusMessage   = text;
        }

        /// <summary>
        /// Action to perform when the angular or azimuth units of the project change.
        /// </summary>
        private void OnChangeCockpitAction(object sender)
        {
            DefineCursor();
            UpdateDisplay();
        }


        #endregion
        #endregion
        #region public methods

        
        /// <summary>
        /// Reference azimuth used when formating or sending azimuth value.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public double Reference
        {
            get{return _editData.Reference;}
            set {_editData.Reference =  value< 0 ? MathConstants.TWOPI+value : value;} 
        }

        /// <summary>
        /// The azimuth value with respect to north, independent of the azimuth type.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public double Direction
        {
            get
            {
                SynchronizeTextBox ();
                return _editData.Direction;
            }
        }

        /// <summary>
        /// Direct access to the edit data of the controller.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public BearingEditData BED
        {
            get{ return _editData;}
        }

        /// <summary>
        /// The Format Type that should be used when displaying and interpreting the member variable. 
        /// The Azimuth editor inputs/displays one of the types supported by the Azimuth class.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public AzimuthType AzimuthType
        {
            get{return _editData.AzimuthType;}
            set{_editData.AzimuthType  = value;UpdateDisplay();} 
        }


        /// <summary>
        /// Quadrant relative format. In order to use this style, the user of
        /// this editor should invoke the Azimuth's QuadrantRelative() within
        /// the method delegate.
        /// </summary>
        /// <value> bool</value>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public bool IsRelative
        {
            get
            {
                switch (_editData.AzimuthType)
                {
                    case  AzimuthType.QuadrantRelative:
                    case AzimuthType.NorthRelative:
                    case AzimuthType.LimitedNorthRelative:
                        return true;
                };
                return false;
            }
        }

        /// <summary>
        /// True when the azimuth type is not a relative one.
        /// </summary>
        /// <value> bool</value>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public bool IsAbsolute
        {
            get
            {
                switch (_editData.AzimuthType)
                {
                    case AzimuthType.QuadrantRelative:
                    case AzimuthType.NorthRelative:
                    case AzimuthType.LimitedNorthRelative:
                        return false;
                };
                return true;
            }
        }




        /// <summary>
        /// Calls SetDirection with inputMethod parameter as Manual.
        /// </summary>
        /// <param name="direction">Bearing.</param>
        /// <param name="inputProject">Project</param>
        public void SetDirection(double direction, IProject inputProject)
        {
            SetDirection(direction, InputMethod.Manual, inputProject);
        }

        /// <summary>
        /// Set the edit control to the specified string. The format is derived from the edit control's
        /// properties in conjunction with the input project's settings.
        /// </summary>
        /// <param name="direction">Bearing.</param>
        /// <param name="inputMethod">Manual or Automatic.</param>
        /// <param name="inputProject">Project</param>
        /// <param name="view">Optional view parameter.</param>
        public void SetDirection(double direction, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view=null)
        {
            _editData.Direction = direction;
            ClickWindow = view;
            SnapUsed = SnapMode.SNAP_NONE;
            OnValueChanged(new ValueChangedEventArgs (inputMethod));
            _editData.ShowAlternativeText = false;
            ClickLocation = Point3D.Undefined;
            UpdateDisplay();
            InputMethod = inputMethod;
        }

        /// <summary>
        /// Set the edit control to the specified string. The format is derived from the edit control's
        /// properties in conjunction with the input project's settings.
        /// <param name="p_direction">Bearing.</param>
        /// <param name="p_azimuthType">Azimuth type.</param>
        /// <param name="p_inputProject">Project</param>
        /// </summary>
        public void SetDirection(double p_direction, AzimuthType p_azimuthType, IProject p_inputProject)
        {
            SetDirection(p_direction, p_azimuthType, InputMethod.Manual, p_inputProject);
        }


        /// <summary>
        /// Set the edit control to the specified string. The format is derived from the edit control's
        /// properties in conjunction with the input project's settings.
        /// <param name="p_direction">Bearing.</param>
        /// <param name="p_azimuthType">Azimuth type.</param>
        /// <param name="inputMethod">Manual or Automatic.</param>
        /// <param name="p_inputProject">Project</param>
        /// <param name="view">Optional view parameter to use for snaps.</param>
        /// </summary>
        public void SetDirection(double p_direction, AzimuthType p_azimuthType, InputMethod inputMethod, IProject p_inputProject, IViewSupportsCursor view=null)
        {
            AzimuthType t = _editData.AzimuthType;
            _editData.AzimuthType = p_azimuthType;
            _editData.ShowAlternativeText = false;

            double dir;

            switch (t)
            {
                case AzimuthType.North:
                case AzimuthType.Quadrant:
                case AzimuthType.Limited:
                    dir = _editData.Reference + p_direction;
                    break;
                case AzimuthType.QuadrantRelative:
                case AzimuthType.NorthRelative:
                case AzimuthType.LimitedNorthRelative:
                    dir = _editData.Reference - (MathConstants.TWOPI - p_direction);
                    dir += dir < 0 ? MathConstants.TWOPI : 0;
                    break;
                default:
                    dir = p_direction;
                    break;
            }

            SetDirection(dir, inputMethod, p_inputProject, view);
        }


        /// <summary>
        /// Accessor method for getting to the private editData variable. This is exposed but read only so that 
        ///  the user can get the dynamic state of the control If the UI panel fires off a button push method
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData{get{return _editData; }}

        /// <summary>
        /// Accessor method for getting a copy of the edit data or setting a new one, for setting the static data 
        ///  for a control set up on a per use basis.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                SynchronizeTextBox ();
                return (IEmbeddableControlEditData)_editData.Clone();
            }
            set
            {
                ClickLocation = Point3D.Undefined;
                ClickWindow = null;
                SnapUsed = SnapMode.SNAP_NONE;
                InputMethod = InputMethod.Manual;
                _editData = (BearingEditData)((BearingEditData)value).Clone();
                ReadOnly = _editData.IsReadOnly;
                UpdateDisplay();
                OnValueChanged (new ValueChangedEventArgs (InputMethod.Manual));
            }
        }




        #endregion

        #region Forward to wrapped properties

        /// <summary>
        /// The text contained in the control.
        /// </summary>
        [Description("The text contained in the control."), Category("Appearance"), DefaultValue(""), Browsable(false)]
        public string Text
        {
            get { return _coordinateMouseInputImpl.ClientAreaText; }
            set { _coordinateMouseInputImpl.ClientAreaText = value; }
        }

        #endregion
        #region box logic

        private void DoExitBox()
        {
            if (_editData != null)
                if (_editData.ShowAlternativeText)
                    if (_textboxImpl.Text == string.Empty)
                        _textboxImpl.Text = _editData.AlternativeText;
        }


        /// <summary>
        /// Marks the text for parsing when it is changed by manual input.
        /// </summary>
        private void OnTextEntered()
        {
            if (InputMethod == InputMethod.Manual)
            {
                StatusMessage = string.Empty;
                TextNeedsParsing = true;
                _editData.StatusMessage = string.Empty;
            }
        }


        /// <summary>
        /// Tells the hosting application to change the input method flag.
        /// </summary>
        private void OnKeyDown()
        {
            InputMethod = InputMethod.Manual;
        }




        /// <summary>
        /// Ctrl down arrow pressed.
        /// </summary>
        private void OnCtrlDownArrowPressed()
        {
            AdjustEditorValue (p: true);
        }




        /// <summary>
        /// Ctrl up arrow pressed
        /// </summary>
        private void OnCtrlUpArrowPressed()
        {
            AdjustEditorValue (p: false);
        }

        /// <summary>
        /// Changes an absolute direction by 15 degrees.
        /// </summary>
        /// <param name="p">true is CtrlDownArrow (sub 15 deg), false is CtrlUpArrow (add 15)</param>
        private void AdjustEditorValue(bool p = false)
        {
            if (!IsAbsolute)  //do not do relative because it is not preferable for angle stuff like this
                return;
            
            double bearingApp = Angular.ConvL( AngularType.Deg,  AngularType.Rad, 15);
            if (p)
                bearingApp = -bearingApp;
            _editData.Direction=_editData.Direction + bearingApp;
            _editData.ShowAlternativeText = false;
            UpdateDisplay();
            OnValueChanged(new ValueChangedEventArgs(InputMethod.Automatic));
        }
        #endregion
        #region Access to EmbeddableControl's composits

        /// <summary>
        /// The image to display on the EmbeddableControl.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IRasterBitmap Image => null;


        /// <summary>
        /// Decides how the editor image gets aligned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ImageHAlign ImageHAlign => ImageHAlign.Left;


        #endregion
        #region IUserInpar:ISnapInManaing, ICustomEmbeddableCont

        /// <summary>
        /// Sets the focus when the input control has multiple candidates for getting the focus. This will be
        /// called by the client's focus tracking code only when the focus happens due to "tab key navigation".
        /// </summary>
        /// <returns>Focus success</returns>
        public bool Focus()
        {
            return _customControl.Focus();
        }

        /// <summary>
        /// Raise the ValueChangedEvent event to show the main server that the edit control has new data available.
        /// </summary>
        /// <param name="e">The value changed event parameters</param>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _customControl.OnValueChanged(e);
        }

        /// <summary>
        /// Format the internal editData according to the property settings of this instance.
        /// </summary>
        /// <returns>The string resulting from the conversion.</returns>
        public string GetFormattedValue()
        {
            AngularType  mAngular =AngularType .Default; 
            if (m_AngularUnits != AngularType.Default)
            {
                mAngular = m_AngularUnits;
            } 
            else
                mAngular = _editData.DisplayType;

            //Change to default angular type value
            if (mAngular == AngularType.Default)
                mAngular = AngularType.Deg;
            return _editData.Format(InputProject,FormatPropertyAzimuth, mAngular);
        }

        /// <summary>
        /// Identical as ICustomCont's text.
        /// </summary>
        public string IconToolTip { get { return _customControl.IconToolTip; } }

        /// <summary>Input method of custom controllers.</summary>
        /// <value> Input method used last.</value>
        public InputMethod InputMethod {
            get
            {
                return _customControl.InputMethod;
            } 
            set 
            { 
                _customControl.InputMethod = value;
            }
        }


        /// <summary>
        /// Basic custom status message that you can use to set your components status, make sure
        /// so that it does not only return internal state but remembers its state, this flag
        /// can be used to give validation message in case of invalid data.
        /// </summary>
        /// <value>The message string.</value>
        public string StatusMessage
        {
            get { return _customControl.StatusMessage; }
            set 
            { 
                _customControl.StatusMessage = value; 
            }
        }

        /// <summary>
        /// Basic custom status message but for warnings
        /// </summary>
        /// <value>The status warning message string.</value>
        public string StatusWarningMessage
        {
            get { return _customControl.StatusWarningMessage; }
            set 
            { 
                _customControl.StatusWarningMessage = value; 
            }
        }


        /// <summary>
        /// The value of this control is in the valid state or not.
        /// </summary>
        /// <value>If the value in custom control shows valid or not.</value>
        public bool IsValid 
        { 
            get { return _customControl.IsValid; } 
        }

        /// <summary>
        /// Basic event that is raised when the user has changed the value of the custom control,
        /// this event handler pattern can also react to changes in the internal server architecture
        /// which call the client function with the same signature
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                _customControl.ValueChanged += value;
            }
            remove
            {
                _customControl.ValueChanged -= value;
            }
        }


        /// <summary>
        /// Basic custom status message event
        /// </summary>
        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add
            {
                _customControl.ErrorMessageEvent += value;
            }
            remove
            {
                _customControl.ErrorMessageEvent -= value;
            }
        }

        /// <summary>
        /// A factory service method that returns a new instance of a EditData.
        /// </summary>
        /// <returns>A new default instance of the edit data for this controller.</returns>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new BearingEditData();
        }

        #endregion
        #region ISupportMouseInput Members

        /// <summary>
        /// Set when only a cursor in AP view is used.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OnlyAllowCursorInAnchorPointView
        {
            get { return m_OnlyAllowCursorInAnchorPointView; }
            set { m_OnlyAllowCursorInAnchorPointView = value; }
        }


        /// <summary>
        /// Allows definition of cursor components.
        /// </summary>
        public IObservable<ISimpleCursor[]> CursorComponentsObservable { get { return _cursorObservable; } }




        /// <summary>
        /// Allows the application to give information about active projects and their changes in 
        /// the case that a control implements the mouse input interface.
        /// </summary>
        public IObservable<IProject> InputProjectObservable => _mouseInputImpl.InputProjectObservable;


        #endregion
        #region IAllowMouseInput Members

        /// <summary>
        /// Check functions for InitiateMouseEvents function.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => _mouseInputImpl.AllowContextMenuFuncs;


        /// <summary>
        /// Check functions for InitiateMouseEvents function.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => _mouseInputImpl.AllowMouseInputFuncs;

        /// <summary>
        /// ISupportMouseInput ShowCursorAction implementation.
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction 
        {
            get { return _mouseInputImpl.ShowCursorAction; }
            set { _mouseInputImpl.ShowCursorAction = value; }
        }

        /// <summary>
        /// ISupportMouseInput MouseMoveInViewAction implementation.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction 
        {
            get { return _mouseInputImpl.MouseMoveInViewAction; }
            set { _mouseInputImpl.MouseMoveInViewAction = value; }
        }

        /// <summary>
        /// ISupportMouseInput MouseDownInViewAction implementation.
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction 
        {
            get { return _mouseInputImpl.MouseDownInViewAction; }
            set { _mouseInputImpl.MouseDownInViewAction = value; }
        }

        /// <summary>
        /// In the case you are in an embedded control grid application, do a tab in grid.
        /// </summary>
        public void DoAutomaticTab()
        {
            _mouseInputImpl.DoAutomaticTab();
        }

        /// <summary>
        /// ISupportMouseInput ShowGdiCursorDelegate implementation.
        /// </summary>
        /// <param name="viewCollection">IFrameworkCollection : which is just a transferee of the views container.</param>
        /// <param name="messagingView">messaging view :  this parameter passes the message view through, in the case that it gets stripped away by the event dispatcher,
        /// the whereCursorExecutedResults field should be set to the processing view also if not set before.</param>
        /// <param name="mousePosition">MousePosition : this parameter is provided by the event dispatcher.</param>
        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            _mouseInputImpl.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }


        /// <summary>
        /// ISupportMouseInput MouseMoveInViewEvent implementation.
        /// </summary>
        /// <param name="sendingView">Send View:  this parameter is provided by the event dispatcher.</param>
        /// <param name="e">Event Args : this parameter is provided by the event dispatcher.</param>
        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            _mouseInputImpl.OnMouseMoveInViewEvent(sendingView, e);
        }
        /// <summary>
        /// Make a filterable entity pick in view.
        /// </summary>
        /// <param name="sendingView">Handle to the view.</param>
        /// <param name="pickLocation">Point inpicking client area.</param>
        /// <returns>Selection list.</returns>
        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _mouseInputImpl.UserFilteredPick (sendingView, pickLocation);
        }

        /// <summary>
        /// Computes a pick aperture for a given mouse position.
        /// </summary>
        /// <param name="sendingView">Handle to the view.</param>
        /// <param name="pickLocation">Mouse location on view.</param>
        /// <returns>Pick aperture in model space.</returns>
        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _mouseInputImpl.ComputePickAperture(sendingView, pickLocation);
        }

        /// <summary>
        /// Make an unfilterable entity pick in view.
        /// </summary>
        /// <param name="sendingView">Handle to the view.</param>
        /// <param name="pickLocation">Point in picking client area.</param>
        /// <returns>Selection list.</returns>
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _mouseInputImpl.UnFilteredPick(sendingView, pickLocation);
        }

        /// <summary>
        /// Unfiltered pick which returns ids with components.
        /// </summary>
        /// <param name="sendingView">Handle to the view.</param>
        /// <param name="pickLocation">Mouse location.</param>
        /// <returns>Selected ids.</returns>
        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return _mouseInputImpl.UnFilteredComponentPick(sendingView, pickLocation);
        }
        #endregion

        #region IAllowAnchorPointInput Members

        /// <summary>
        /// Clear the anchor point for the current view.
        /// </summary>
        public void ClearAnchorPoint()
        {
            _anchorPointImpl.ClearAnchorPoint();
        }

        /// <summary>
        /// The anchor point, a mouse position.
        /// </summary>
        public MousePosition AnchorPoint
        {
            get { return _anchorPointImpl.AnchorPoint; }
            set { _anchorPointImpl.AnchorPoint = value; }
        }

        /// <summary>
        /// The previous anchor point.
        /// </summary>
        public Point3D PreviousAnchorPoint { get { return _anchorPointImpl.PreviousAnchorPoint; } set { _anchorPointImpl.PreviousAnchorPoint = value; } }

        /// <summary>
        /// Adjust given coordinate to  anchor point support (obtain relative coordinate).
        /// </summary>
        public bool AdjustByAnchorPoint
        {
            get { return _anchorPointImpl.AdjustByAnchorPoint; }
            set { _anchorPointImpl.AdjustByAnchorPoint = value; }
        }

        /// <summary>
        /// The signal is raised every time the anchor point is changed.
        /// </summary>
        public event EventHandler AnchorPointChanged
        {
            add{_anchorPointImpl.AnchorPointChanged += value;}
            remove{_anchorPointImpl.AnchorPointChanged -= value;}
        }

        /// <summary>
        /// Check can we focus on given anchor point.
        /// </summary>
        /// <param name="ap">Selected point.</param>
        public bool AllowAnchorPointChange(MousePosition ap)
        {
            return _anchorPointImpl.AllowAnchorPointChange (ap);
        }

        /// <summary>
        /// Auxiliary scroll update of anchor point.
        /// </summary>
        public void UpdateScrollAnchor()
        {
            _anchorPointImpl.UpdateScrollAnchor();
        }

        #endregion


        /// <summary>
        /// Keyboard only input mode. This does not respond any mouse input events when set true.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get { return _mouseInputPropertiesImpl.KeyboardOnlyInput; }
            set { _mouseInputPropertiesImpl.KeyboardOnlyInput = value; }
        }

        /// <summary>
        /// Is the entry missing mouse input to respond to an automatic KeyTab process
        /// when in a grid?
        /// </summary>
        public bool AutoTab
        {
            get { return _mouseInputPropertiesImpl.AutoTab; }
            set { _mouseInputPropertiesImpl.AutoTab = value; }
        }

        /// <summary>
        /// The assigned local coordinate system definition and not necessarily the coordinate system definition
        /// used for internal pick and point conversion. Ideally, this should be null.
        /// </summary>
        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get { return _mouseInputPropertiesImpl.LockedCoordinateSystem; }
            set { _mouseInputPropertiesImpl.LockedCoordinateSystem = value; }
        }

        /// <summary>
        /// Has actually been picked coordinate system. Gets null if the effective coordinate system from pick has actually been locked.
        /// For control internal usage in things such as RubberCircularArc.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition{get{return _mouseInputPropertiesImpl.LastPickedCoordinateSystemDefinition; } }

        /// <summary>
        /// The list of allowed types. It is advised not to replace the list. This list has a setter and getter for the sake
        /// of propertygrid support only. The list should be initialized in the constructor. If does not contain the objects of most restrictive
        /// settings, the logic will not work.
        /// </summary>
        public List<CoordinateSystemtype> AllowedCStypes
        {
            get { return _mouseInputPropertiesImpl.AllowedCStypes; }
            set { _mouseInputPropertiesImpl.AllowedCStypes = value; }
        }

        /// <summary>
        /// Control allows digitizer for mouse input.
        /// </summary>
        public bool DigitizerInputEnabled
        {
            get { return _mouseInputPropertiesImpl.DigitizerInputEnabled; }
            set { _mouseInputPropertiesImpl.DigitizerInputEnabled = value; }
        }

        /// <summary>
        /// Set to true in embedded control implementation if it supports DigitizerStreaming event, false by default.
        /// </summary>
        public bool DigitizerStreamingImplemented
        {
            get { return _mouseInputPropertiesImpl.DigitizerStreamingImplemented; }
            set { _mouseInputPropertiesImpl.DigitizerStreamingImplemented = value; }
        }

        /// <summary>
        /// A delegate to allow for overrides to validation of the view for mouse input.
        /// </summary>
        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get { return _mouseInputPropertiesImpl.ValidateMouseInputFunc; }
            set { _mouseInputPropertiesImpl.ValidateMouseInputFunc = value; }
        }

        /// <summary>
        /// Is the control independently handling messages? 
        /// </summary>
        public bool InstallHandlers
        {
            get { return _mouseInputPropertiesImpl.InstallHandlers; }
            set { _mouseInputPropertiesImpl.InstallHandlers = value; }
        }

        /// <summary>
        ///   Does control implement DigitizerUp. Set to false by default.
        /// </summary>
        public bool DigitizerUpImplemented
        {
            get { return _mouseInputPropertiesImpl.DigitizerUpImplemented; }
            set { _mouseInputPropertiesImpl.DigitizerUpImplemented = value; }
        }

        /// <summary>
        /// Does control implement DigitizerDown. Set to false by default.
        /// </summary>
        public bool DigitizerDownImplemented
        {
            get { return _mouseInputPropertiesImpl.DigitizerDownImplemented; }
            set { _mouseInputPropertiesImpl.DigitizerDownImplemented = value; }
        }

        /// <summary>
        /// Does control implement DigitizerRawUp. Set to false by default.
        /// </summary>
        public bool DigitizerRawUpImplemented
        {
            get { return _mouseInputPropertiesImpl.DigitizerRawUpImplemented; }
            set { _mouseInputPropertiesImpl.DigitizerRawUpImplemented = value; }
        }

        /// <summary>
        /// Does control implement DigitizerRawStreaming. Set to false by default.
        /// </summary>
        public bool DigitizerRawStreamingImplemented
        {
            get { return _mouseInputPropertiesImpl.DigitizerRawStreamingImplemented; }
            set { _mouseInputPropertiesImpl.DigitizerRawStreamingImplemented = value; }
        }

        #region IMouseEvent Members

        /// <summary>
        /// Report and provide access to the mouse event.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor 
        {
            add
            {
              _mouseInputPropertiesImpl.ShowGdiCursor +=value;
            }

            remove
            {
              _mouseInputPropertiesImpl.ShowGdiCursor -=value;
            }
        }

        /// <summary>
        /// A mouse move in view event, both for manual and automatic mouse movements.
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent 
        {
            add
            {
              _mouseInputPropertiesImpl.MouseMoveInViewEvent += value;
            }

            remove
            {
              _mouseInputPropertiesImpl.MouseMoveInViewEvent -= value;
            }
        }

        #endregion

        #region IUseVisualSnaps Members

        /// <summary>
        /// Switch for using visual snaps in a manual text boxes.
        /// </summary>
        public bool UseVisualSnaps
        {
            get{return m_VisualSnaps;}
            set{m_VisualSnaps = value;}
        }

        /// <summary>
        /// Holds the information of last snap point.
        /// </summary>
        public Point3D SnappedPoint { get { return m_LastSnapPoint; } set { m_LastSnapPoint = value; } }

        #endregion
    }
}
