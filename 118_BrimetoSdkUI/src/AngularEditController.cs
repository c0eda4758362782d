using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce;
using Brimeto.Vce.Command.Base;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client.Commands;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces.Controls;

namespace Brimeto.Sdk.UI
{
	/// <summary>
    /// AngularEditController.
    /// </summary>
    [DefaultProperty("FormatProperty")]
    [ToolboxItem(true)]
    [Description("Symphony angle input.")]
    [DesignerCategory("Brimeto Symphony")]
    public class AngularEditController : IAngularEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IAllowMouseInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportAnchorPointInput, ISupportMouseInput, ISupportObjectSnapping, IEmbeddableControl
    {
        #region data member

        /// <summary>
        /// Serial number of the world container.
        /// </summary>
        private const uint WorldContainerSerial = 2;

        private readonly ICustomControl _customControlProvider;
        private readonly IAllowCoordinateMouseInput _coordinateMouseProvider;
        private readonly IAllowMouseInput _snapMouseProvider;
        private readonly IMouseInputProperties _mouseInputProperties;
        private readonly IAllowAnchorPointInput _anchorPointProvider;
        private readonly IProcessObjectSnaps _objectSnaps;
        private readonly ITextBoxAdapter _textbox;
        private readonly IShowHideMyIcon _hideMyIcon;
        private readonly IClientSupport _clientSupport;

        /// <summary>
        /// The angular edit data.
        /// </summary>
        private AngularEditData m_editData;
        
        /// <summary>
        /// Angle arc segment start.
        /// </summary>
        private Point3D m_arcSegmentStart;
        
        /// <summary>
        /// Angular designer properties.
        /// </summary>
        private AngularDesignerProperties m_angularDesignerProperties;
        
        /// <summary>
        /// Angcular type.
        /// </summary>
        private AngularType m_displayingUnitType;
        
        /// <summary>
        /// Zero direction.
        /// </summary>
        private Vector3D m_zeroDirection;
        
        /// <summary>
        /// Survey direction.
        /// </summary>
        private bool m_invertSurveyPolarity;
        
        /// <summary>
        /// Determines the zero direction is locked or it can update when making digitizer's pick.
        /// </summary>
        private bool m_bZeroDirectionIsLocked;
        
        /// <summary>
        /// Whether the control is the parser.
        /// </summary>
        private readonly bool parser;

        /// <summary>
        /// Project variable serial number.
        /// </summary>
        private uint m_projectVariableSerialNumber;

        private readonly Subject<ISimpleCursor[]> _cursorComponents;

        private bool m_onlyAllowCursorInAnchorPointView = false;

        private bool m_useVisualSnaps;

        private Point3D m_snappedPoint;

        /// <summary>
        /// Gets or sets a value indicating whether the cursor is only shown in the anchor point view.
        /// </summary>
        public bool OnlyAllowCursorInAnchorPointView {
            get { return m_onlyAllowCursorInAnchorPointView; }
            set { m_onlyAllowCursorInAnchorPointView = value; }
        }

        /// <summary>
        /// Gets the cursor components.
        /// </summary>
        /// <value>The cursor components observable.</value>
        public IObservable<ISimpleCursor[]> CursorComponentsObservable { get { return _cursorComponents; } }

        /// <summary>
        /// Gets or sets whether visual snaps are used.
        /// </summary>
        public bool UseVisualSnaps
        {
            get { return m_useVisualSnaps; }
            set { m_useVisualSnaps = value; }
        }

        /// <summary>
        /// Gets or sets the snapped point.
        /// </summary>
        public Point3D SnappedPoint
        {
            get { return m_snappedPoint; }
            set { m_snappedPoint = value; }
        }
        #endregion // data member

		#region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AngularEditController"/> class.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="loaderAndUnloader"></param>
        /// <param name="textbox"></param>
        /// <param name="validate"></param>
        /// <param name="focusable"></param>
        /// <param name="displayStatus"></param>
        /// <param name="nextControlAction"></param>
        /// <param name="hideMyIcon"></param>
        /// <param name="clientSupport"></param>
        /// <param name="processTabsInEmbeddableControlGridAction"></param>
        public AngularEditController(object control, IHandleLoadedAndUnloaded loaderAndUnloader, ITextBoxAdapter textbox, IValidate validate, IFocusable focusable, IDisplayStatus displayStatus, Action nextControlAction, IShowHideMyIcon hideMyIcon, IClientSupport clientSupport, Action processTabsInEmbeddableControlGridAction=null)
        {
            Action disposeAction = null;
            Action unhandleAction = null;

            _clientSupport = clientSupport;
            hideMyIcon.SetImagePath(@"Resources\\AngularEditImage.bmp");

            _cursorComponents = new Subject<ISimpleCursor[]>();
            _textbox = textbox;
            _hideMyIcon = hideMyIcon;

            _customControlProvider = new CustomControlControllerImplementation(control ?? (object) this,
                                                                               ControllerStrings.Brimeto_Vce_UI_Controls_AngularEdit_Name,
                                                                               GetToolTip, focusable, displayStatus);

            //setup event handling
            _textbox.OnEnterAction += OnEnter;
            _textbox.OnKeyDownAction += OnKeyDown;
            _textbox.OnTextChangedAction += OnTextChanged;
            _textbox.OnLeaveAction += OnLeave;
            
            //Allocate editing variables
            m_editData = new AngularEditData();

            //initial display unit is DMS
            m_displayingUnitType = AngularType.DMS;

            ProjectVariableSerialNumber = 0;

            m_angularDesignerProperties = new AngularDesignerProperties();

            m_arcSegmentStart = Point3D.Undefined;

            m_zeroDirection = new Vector3D(1, 0);

            var mouseInput = new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this,processTabsInEmbeddableControlGridAction);
            _snapMouseProvider = mouseInput;
            _mouseInputProperties = mouseInput;

            _coordinateMouseProvider = new CoordinateMouseInputComponent(mouseInput, mouseInput, this, _textbox, validate, this, loaderAndUnloader,clientSupport, control);


            var ap_input_comp = new AnchoredAtPointMouseInputComponent(this, this, mouseInput, mouseInput,
                                                                      _coordinateMouseProvider, this, _textbox, 
                                                                      control, loaderAndUnloader, clientSupport, null, false);

            var objectSnapComp = new ObjectSnapComponent(textbox, mouseInput, _coordinateMouseProvider, ap_input_comp, this, this, this,this);

            _anchorPointProvider = objectSnapComp;
            _objectSnaps = objectSnapComp;

            DigitizerUpImplemented = true;

            loaderAndUnloader.LoadedAction += () =>
            {
                disposeAction += mouseInput.InputProjectObservable.Subscribe(project =>
                {
                    unhandleAction?.Invoke();
                    unhandleAction = null;
                    if (project != null)
                    {
                        ((Angular)project.Units.Angular).AngularUnitChangeEvent += OnUnitChange;
                        unhandleAction = () => { ((Angular)project.Units.Angular).AngularUnitChangeEvent -= OnUnitChange; };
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
        }
        #endregion // constructor

        #region "Length" interface

        public double MinAngle
        {
            get
            {
                return m_editData.MinAngle;
            }

            set
            {
                m_editData.MinAngle = value;
            }
        }

        public double MaxAngle
        {
            get
            {
                return m_editData.MaxAngle;
            }

            set
            {
                m_editData.MaxAngle = value;
            }
        }

        /// <summary>
        /// Gets or sets format property.
        /// </summary>
        [Category("Display")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The display format for angle value.")]
		public AngularDesignerProperties FormatProperty
        {
            get { return m_angularDesignerProperties; }
            set { m_angularDesignerProperties = value; }
        }

        /// <summary>
        /// Reset format properties.
        /// </summary>
        private void ResetFormatProperty()
		{
			m_angularDesignerProperties = new AngularDesignerProperties();
		}

	    private AngularFormatProperties RetrieveRapProperty
	    {
	        get
	        {
                AngularFormatProperties rapAngularFormat = (InputProject != null) ? ((AngularFormatProperties)InputProject.Units.Angular.Properties).Copy() : new AngularFormatProperties();
                m_angularDesignerProperties.MergeFormatProperty(rapAngularFormat);

                return rapAngularFormat;
	        }
	    }

        /// <summary>
        /// Gets or sets the display unit type.
        /// 
        /// if it is initial type "AngularType.Default", the format is AngularType.DMS.
        /// if it is input by user and the string format is not DMS, the format is same as property settings.
        /// Primary format is used when RAP is NULL.
        /// </summary>
        [Category("Display")]
        [Browsable(true)]
        [DefaultValue(AngularType.DMS)]
        [Description("Sets display unit for the formated angular value.")]
        [TypeConverter(typeof(LocalReducedAngularFormatConverter))]
        public AngularType DisplayUnit
        {
            get { return m_displayingUnitType; }
            set 
            { 
                m_displayingUnitType = value;

                //Modify display
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Gets or sets zero direction.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Vector3D ZeroDirection
        {
            get { return m_zeroDirection; }
            set
            {
                if (value.Is2D || value.Is3D)
                {
                    if (Math.Abs(value.Length) > Constants.Resolution)
                    {
                        m_zeroDirection = value;
                        DefineCursor();
                        return;
                    }
                }

                m_zeroDirection = new Vector3D(1, 0, 0);
                DefineCursor();
            }
        }

        public void ResetZeroDirection()
        {
            var zeroDirection = new Vector3D();
            if (!double.IsNaN(m_editData.Reference)) // If a reference angle is set
            {
                zeroDirection.Angle = m_editData.Reference;
                ZeroDirection = zeroDirection;
            }
            else
            {
                ZeroDirection = new Vector3D(1, 0);
            }
        }
        
        /// <summary>
        /// Gets or sets survey direction.
        /// </summary>
        public bool InvertSurveyPolarity
        {
            get { return m_invertSurveyPolarity; }
            set
            {
                m_invertSurveyPolarity = value;
                DefineCursor();
            }
        }

        /// <summary>
        /// Gets or sets angle arc segment start.
        /// </summary>
        public Point3D ArcSegmentStart
        {
            get { return m_arcSegmentStart; }
            set
            {
                m_arcSegmentStart = value;
                DefineCursor();
            }
        }

        /// <summary>
        /// Called when digitizer records raw streaming input.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Called when digitizer records raw up input.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
        {
        }

        /// <summary>
        /// Called when digitizer moves
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Called when the digitizer is pressed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        /// <summary>
        /// Mouse up in view.
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="e"></param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if(e.Button != eMouseButtons.None || sendingView.VceModifierKeys == VceModifierKeys.Shift) {
                return;
            }

			//Only rendered views are processed
			IRenderedModel viewInterface = sendingView as IRenderedModel;
			if(viewInterface == null)
				return;

            if (LockedUCS != null)
			{
                Matrix4D viewUCStoWorld = sendingView.UCSToWorld ?? new Matrix4D();
                if ((int)UCSHelper.GetUcsTiltToEachOther(LockedUCS.Row(2), viewUCStoWorld.Row(2)) == 2)
					return;
			}


			IMemberManagement memberManagement = viewInterface.ViewContainer;

            //Current screen point convert to world coordiante system
			Vector3D mouseScreenPoint = _objectSnaps.ProcessObjectSnap(sendingView, new System.Drawing.Point(e.X, e.Y));
			if(mouseScreenPoint.Is2D == false && mouseScreenPoint.Is3D == false)
			{
                InstallUCS(sendingView);

				//Refresh Angle edit cursor
			    DefineCursor();
				return;
			}

		    var projectionNormal = Vector3D.Invalid;
            Vector3D zeroDirection = m_zeroDirection;
            if (LockedUCS != null)
            {
                //set as located cordinate plane's normal vector
                projectionNormal = Matrix4D.GetProjectionPlaneNormal(LockedUCS);
            }
            else if (sendingView.UCSToWorld != null)
            {
                if (InputProject != null)
                {
                    Matrix4D worldUCStoWorld = sendingView.UCSToWorld;
                    projectionNormal = worldUCStoWorld == null ? Vector3D.Invalid : worldUCStoWorld.Row(2);
                    if (zeroDirection.IsValid && worldUCStoWorld != null)
                    {   // convert to U,V plane with the value of the plane being the distance from Origin

                        zeroDirection =
                            worldUCStoWorld.TransformPoint(new Point3D(zeroDirection)) -
                            worldUCStoWorld.TransformPoint(new Point3D(0, 0, 0));

                    }
                }
            }

            DigitizerHit(memberManagement, mouseScreenPoint, projectionNormal, zeroDirection, InputMethod.DigitizerHit);
			UninstallUCS();
		}

        /// <summary>
        /// Releases the locked UCS when the anchor point changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnAnchorPointChanged(object sender, EventArgs e)
        {
            UninstallUCS();
        }

        /// <summary>
        /// Install UCS
        /// </summary>
        private void InstallUCS(IViewSupportsCursor view)
        {
            LockedUCS = view.UCSToWorld;

            if (InputProject != null)
            {
                if (LockedUCS != null)
                {
                    m_zeroDirection = LockedUCS.Row(0);
                }
            }

            AnchorPointChanged += OnAnchorPointChanged;
            m_bZeroDirectionIsLocked = true;
        }

        /// <summary>
        /// Uninstall UCS
        /// </summary>
        private void UninstallUCS()
        {
            if (m_bZeroDirectionIsLocked)
            {
                AnchorPointChanged -= OnAnchorPointChanged;
                LockedUCS = null;
                m_bZeroDirectionIsLocked = false;
                ResetZeroDirection();
            }
        }

        /// <summary>
        /// Process digitizer pick.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
        {
            if ((e.Buttons & DigitizerButtons.Pick) != 0)
            {
                SnapMode[] runningSnaps;
                if (digitizerActiveView == null)
                {
                    bool accudrawRunning = false;
                    runningSnaps = RunningSnapsOverride;
                    for (int i = 0; i < runningSnaps.Length; i++)
                    {
                        if (runningSnaps[i] == SnapMode.Accudraw)
                        {
                            accudrawRunning = true;
                            break;
                        }
                    }
                    runningSnaps = _clientSupport.InputSettings.RunningSnaps;
                    for (int i = 0; i < runningSnaps.Length; i++)
                    {
                        if (runningSnaps[i] == SnapMode.Accudraw)
                        {
                            accudrawRunning = true;
                            break;
                        }
                    }
                    if (!accudrawRunning)
                        return;
                }
                var viewInterface = e.ViewContainer;
                if (!CanAcceptDigitizerEvent(viewInterface))
                    return;

                Vector3D screenPoint = _objectSnaps.ProcessDigitizerPick(digitizerActiveView, e);
				if(screenPoint.Is2D == false && screenPoint.Is3D == false)
				{
                    return;
				}

                Vector3D projectionNormal = Vector3D.Invalid;
                if (LockedUCS != null)
                {
                    //set as located cordinate plane's normal vector
                    projectionNormal = Matrix4D.GetProjectionPlaneNormal(LockedUCS);
                }

                DigitizerHit(viewInterface, screenPoint, projectionNormal, m_zeroDirection, InputMethod.DigitizerHit);
            }
        }

        /// <summary>
        /// Called when key-in snapping.
        /// </summary>
        /// <param name="SnappedEntity"></param>
        /// <param name="SnappedPoint"></param>
        public Vector3D OnSnapToSegment(IRepresentGraphically SnappedEntity, Point3D SnappedPoint)
        {
            PolySeg[] polySegs = SnappedEntity.GetIntersectionPolysegs();
            if(RunningSnapsOverride.Length != 0)
                return new Vector3D(double.NaN, double.NaN, double.NaN);

            Segment segment;
            double unitParameterValue;
            Point3D projectedPoint;
            Vector3D slope;
            double sideDelta;
            double offsetDelta;
            Side s;
            foreach (PolySeg polySeg in polySegs)
            {
                if(polySeg.FindPointFromPoint(SnappedPoint, out segment, out unitParameterValue, out projectedPoint, out sideDelta, out slope, out offsetDelta, out s))
                {
                    if(segment.Type == SegmentType.StraightLine)
                    {
                        if(!segment.Slope(unitParameterValue, out slope))
                            return slope;
                        if(unitParameterValue < 0.5)
                            slope.Rotate180();
                        return slope;
                    }
                    else if(segment.Type == SegmentType.Arc)
                    {
                        slope.Angle = ((Arc)segment).Delta;
                        return slope;
                    }

                    ///////////////  Vertex  ////////////////////
                    Vector3D vector1;
                    if(segment.Slope(0, out vector1))
                    {
                        Vector3D vector2;
                        if(segment.Slope(1, out vector2))
                        {
                            if(0.0 != vector1.Angle - vector2.Angle)
                                return Vector3D.AngleBetweenVectors(segment.Side, ref vector1, ref vector2);
                            if(unitParameterValue < 0.5)
                                vector1.Rotate180();
                            return vector1;
                        }
                    }
                    return slope;
                }
            }
            return new Vector3D(double.NaN, double.NaN, double.NaN);
        }

        private bool CanAcceptDigitizerEvent(IMemberManagement memberManagement)
        {
            //Read-only controls do not accept input
            if (ReadOnly)
                return false;

            SnapMode[] snaps = RunningSnapsOverride;
            if (snaps.Length > 0)
            {
                if (snaps[0] == SnapMode.None)
                    return false;
            }

            //If member Management is not valid
            if (!(memberManagement is ISpacialContainer container))
                return false;

            // if the container does not match the point we are looking to use
            ICoordinateSystemDefinition containerCSD = container.CoordinateSystemDefinition;
            if (LockedCoordinateSystem == null && containerCSD.ContainerSerial != WorldContainerSerial)
                return false;

            if (LockedCoordinateSystem != null && LockedCoordinateSystem.ContainerSerial != containerCSD.ContainerSerial)
                return false;

            if (!(memberManagement is ISpacialMemberManagement))
                return false;

            return true;
        }

        /// <summary>
        /// Called when the angle is determined.
        /// </summary>
        /// <param name="memberManagement"></param>
        /// <param name="mouseScreenPoint"></param>
        /// <param name="projectNormal"></param>
        /// <param name="referencePoint"></param>
        /// <param name="method"></param>
        private void DigitizerHit(IMemberManagement memberManagement, Vector3D mouseScreenPoint, Vector3D projectNormal, Vector3D referencePoint, InputMethod method)
        {
            // Store the mouse screen point within the data member.
            if (referencePoint.Dimensions < 2)
                m_editData.Angle = mouseScreenPoint.Angle;
            else
            {
                if (!Vector3D.Equals(projectNormal, Vector3D.Invalid))
                {
                    m_editData.Angle = m_invertSurveyPolarity ? Vector3D.ThreeDimensionsAngleBetween(referencePoint, mouseScreenPoint, projectNormal) : 
                        Vector3D.ThreeDimensionsAngleBetween(mouseScreenPoint, referencePoint, projectNormal);
                }
                else
                {
                    m_editData.Angle = m_invertSurveyPolarity ? mouseScreenPoint.Angle - referencePoint.Angle : referencePoint.Angle - mouseScreenPoint.Angle;
                }
                if ((m_editData.Angle) > Constants.Pi)
                    m_editData.Angle -= Constants.TwoPi;
                else if ((m_editData.Angle) < -Constants.Pi)
                    m_editData.Angle += Constants.TwoPi;
            }

            m_editData.ShowAlternativeText = false;

            m_editData.StatusMessage = string.Empty;
            this.InputMethod = method;

            //Modify member display
            UpdateDisplay();

            OnValueChanged(new ValueChangedEventArgs(method));

            DoAutomaticTab();
        }

        /// <summary>
        /// Define cursor.
        /// </summary>
        public void DefineCursor()
        {
            if (_cursorComponents.HasObservers)
            {
                _cursorComponents.OnNext(GenerateCursorComponents());
            }
        }

        private ISimpleCursor[] GenerateCursorComponents()
        {
            var components = new List<ISimpleCursor>();
            if (AnchorPoint != null)
            {
                if (AnchorPoint.Position.Is2D || AnchorPoint.Position.Is3D)
                {
                    if (m_zeroDirection.Dimensions < 2)
                    {
                        RubberAngleCursor rubberCursor = new RubberAngleCursor(AnchorPoint, m_arcSegmentStart, _clientSupport.InputSettings, null);

                        AngularFormatProperties currentAngularFormatProperties = (AngularFormatProperties) InputProject.Units.Angular.Properties;
                        bool isConditionSatisfied = (currentAngularFormatProperties != null) && currentAngularFormatProperties.SingleRevolutionMode == SingleRevolutionMode.True;
                        if (isConditionSatisfied)
                        {
                            rubberCursor.Style = AngleStyle.RubberAngleBaseline;
                        }

                        components.Add(rubberCursor);
                    }
                    else
                    {
                        var rubberAngleCursor = (LockedUCS != null) ? new RubberAngleCursor(AnchorPoint, m_zeroDirection, LockedUCS.Row(2), LockedUCS.Row(0), _clientSupport.InputSettings, null) : 
                            new RubberAngleCursor(AnchorPoint, ReferencePoint, m_zeroDirection, _clientSupport.InputSettings, null);
                        rubberAngleCursor.Style = (AngleStyle)m_angularDesignerProperties.DisplayedAngularStyle;

                        if (!double.IsNaN(MinAngle))
                            rubberAngleCursor.MinAngle = MinAngle;
                        if (!double.IsNaN(MaxAngle))
                            rubberAngleCursor.MaxAngle = MaxAngle;

                        rubberAngleCursor.CounterClockWise = InvertSurveyPolarity;
                        
                        components.Add(rubberAngleCursor);
                    }
                }
            }

            //Snaps
            SnapMode[] runningSnapsOverride = RunningSnapsOverride;
            if (runningSnapsOverride.Length == 0)
            {
                if ((CursorStyle & CursorStyle.PickAperture) != 0)
                    components.Add(new PickApertureCursor(_clientSupport.InputSettings, null));

                if ((CursorStyle & CursorStyle.CrossHair) != 0)
                {
                    if (ReducedRunningSnaps.Any(t => t == SnapMode.Accudraw))
                    {
                        components.Add(new CrossHairCursor(_clientSupport.InputSettings, null));
                    }
                }
            }
            else
            {
                if (runningSnapsOverride[0] != SnapMode.None)
                {
                    if ((CursorStyle & CursorStyle.PickAperture) != 0)
                    {
                        if (_clientSupport.InputSettings.SnapsUsePicking(runningSnapsOverride))
                            components.Add(new PickApertureCursor(_clientSupport.InputSettings, null));
                    }

                    if ((CursorStyle & CursorStyle.CrossHair) != 0)
                    {
                        if (runningSnapsOverride.Any(t => t == SnapMode.Accudraw))
                        {
                            components.Add(new CrossHairCursor(_clientSupport.InputSettings, null));
                        }
                    }
                }
            }
            return components.ToArray();
        }

        #region IEmbeddableControl style selection
        /// <summary>
        /// Clear anchor point.
        /// </summary>
        public void ClearAnchorPoint()
        {
            _anchorPointProvider.ClearAnchorPoint();
        }

        /// <summary>
        /// Gets or sets anchor point.
        /// </summary>
        public MousePosition AnchorPoint
        {
            get { return _anchorPointProvider.AnchorPoint; }
            set { _anchorPointProvider.AnchorPoint = value; }
        }
        
        public Point3D PreviousAnchorPoint {
            get { return _anchorPointProvider.PreviousAnchorPoint; }
            set { _anchorPointProvider.PreviousAnchorPoint = value; }
        }
        /// <summary>
        /// Gets or sets attached at anchor point.
        /// </summary>
        public bool AdjustByAnchorPoint
        {
            get { return _anchorPointProvider.AdjustByAnchorPoint; }
            set { _anchorPointProvider.AdjustByAnchorPoint = value; }
        }

        /// <summary>
        /// Anchor point changed event.
        /// </summary>
        public event EventHandler AnchorPointChanged
        {
            add { _anchorPointProvider.AnchorPointChanged += value; }
            remove { _anchorPointProvider.AnchorPointChanged -= value; }
        }

        /// <summary>
        /// Test for passing along changed events based on the contained project and coordinate system.
        /// </summary>
        /// <param name="ap"></param>
        /// <returns></returns>
        public bool AllowAnchorPointChange(MousePosition ap)
        {
            if (ap == null)
                return true;

            if (LockedCoordinateSystem == null && ap.CoordinateSystem.ContainerSerial == WorldContainerSerial)
                return true;

            if (LockedCoordinateSystem == null)
                return true;

            if (ap.CoordinateSystem.ContainerSerial == LockedCoordinateSystem.ContainerSerial)
                return true;

            return false;
        }

        /// <summary>
        /// Used to adjust the Anchor point when in a scrolling frame.
        /// </summary>
        public void UpdateScrollAnchor()
        {
            _anchorPointProvider.UpdateScrollAnchor();
        }

        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, System.Drawing.Point clickPosition, ICollectionOfEntities alternativeSelection)
        {

            if (!(sendingView is ISnapCategorySupport))
                return new IMenuItemController[0];

            ISpacialContainer memberManagement = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
               object[] values = { memberManagement.CoordinateSystemDefinition, this.AnchorPoint };

            return ((ISnapCategorySupport)sendingView).ProvideSnapMenuItems(SnappingCategory.Architectural, new EventHandler(OnSnapMenuSelect), values);
        }

        /// <summary>
        /// This method is called when the user selects a menu item
        /// </summary>
        /// <param name="sender">Object of type ICmdUIBase from which this event is recieved</param>
        /// <param name="e">The angle snap information selected by the user</param>
        private void OnSnapMenuSelect(object sender, EventArgs e)
        {

            AngleSnapInfo users_selection = e as AngleSnapInfo;

            ICmdUIBase menuItem = sender as ICmdUIBase;

            if (menuItem == null || users_selection == null)
            {
                return; // do nothing since there is no selection
            }

            // set the text value to the returned value
            this.SetAngle(users_selection.Angle,
                          InputMethod.EmbeddableControlSnapping,
                          users_selection.Project,
                          menuItem.ClickWindow);

            ValueChangedBySnapFeedbackEventArgs valueChanged =
                new ValueChangedBySnapFeedbackEventArgs(m_editData);

            // Triggers a value changed event indicating that the value of the angle has been changed
            this.OnValueChangedBySnapFeedback(valueChanged);

        }

        #endregion


        /// <summary>
        /// Update display.
        /// </summary>
        public void UpdateDisplay()  
        {
            if (m_editData.ProcessError(_textbox))
                return;
            
            string displayText = _textbox.Text;
            if (InputMethod != default(InputMethod))
            {
                try
                {
                    if (InputProject != null)
                    {
                        displayText = GetFormattedValue();

                        //Be careful that StrValue may has name of a project variable.
                        if (ProjectVariableSerialNumber != 0)
                        {
                            IName name = ((IProjectInternals)InputProject).Concordance.Lookup(ProjectVariableSerialNumber) as IName;
                            if (name != null)
                                displayText = name.Name + @"=" + displayText;
                        }

                        if (!double.IsNaN(m_editData.Angle))
                        {
                            double angle = m_editData.Angle;

                            //Check the minimumm maximum
                            if (angle < m_editData.MinAngle)
                            {
                                throw new FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin,
                                                                        ((Angular)InputProject.Units.Angular).Format(AngularType.Angle,
                                                                                                             m_editData.MinAngle,
                                                                                                             null,
                                                                                                             m_displayingUnitType)));
                            }
                            if (angle > m_editData.MaxAngle)
                            {
                                string localText = ((Angular)InputProject.Units.Angular).Format(AngularType.Angle,
                                                                                     m_editData.MaxAngle,
                                                                                     null,
                                                                                     m_displayingUnitType);
                                throw new FormatException(
                                    string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax,
                                                  localText));
                            }
                        }
                    }

                    //Set the new string content.
                    if (_textbox.Text != displayText)
                    {
                        m_editData.StatusMessage = string.Empty;
                        StatusMessage = string.Empty;
                        _textbox.Text = displayText;
                    }

                    TextNeedsParsing = false;
                }
                catch (UnitsException e)
                {
                    DisPlayStatusErrorMessage(e.Message);
                }
                catch (FormatException e)
                {
                    DisPlayStatusErrorMessage(e.Message);
                }
            }
            else
            {
                DisPlayStatusErrorMessage(StatusMessage);
            }
        }

		/// <summary>
		/// Gets whether the control is the parser and will initialize the constributing controls.
		/// </summary>
		public bool IsParser
		{
			get { return parser; }
		}

		/// <summary>
		/// Parse text and update variables
		/// </summary>
		/// <exception cref="UnitsException">Thrown when the value to initialize with is not a valid value</exception>
		public void ParseText()
		{
            int index;
            ProjectVariableCollection projectvariablecollection = null;
            string strName = null;
            bool bProcessed = false;

            if (m_editData.ShowAlternativeText)
            {
                if (_textbox.Text == string.Empty || _textbox.Text == m_editData.AlternativeText)
                {
                    TextNeedsParsing = false;
                    return;
                }
            }
            TextNeedsParsing = false;
            try
            {
                AngularType baseAngularType = AngularType.Default;

                if (DisplayUnit != AngularType.Default)
                    baseAngularType = DisplayUnit;
                else
                    baseAngularType = m_editData.DisplayType;

                if (baseAngularType == AngularType.Default)
                    baseAngularType = AngularType.DMS;

                //"=name" uses a project variable, "name=value" sets one.
                string strText = _textbox.Text;
                index = strText.IndexOf('=');
                ProjectVariableSerialNumber = 0;

                if (index >= 0 && strText.Length > index + 1)
                {
                    if (index == 0)
                    {
                        //Get Project Variable Name.
                        strName = strText.Substring(1);

                        //Get project variable
                        projectvariablecollection = InputProject.GetMemberContainer(MandatoryContainers.ProjectVariables) as ProjectVariableCollection;
                        double dValue;
                        UInt32 SerialNumber;
                        if (projectvariablecollection.GetAngleProjectVariable(strName, out dValue, out SerialNumber))
                        {
                            bProcessed = true;
                            m_editData.Angle = dValue;
                            ProjectVariableSerialNumber = SerialNumber;
                        }
                        else
                            projectvariablecollection = null;
                    }
                    else
                    {
                        strName = strText.Substring(0, index);
                        projectvariablecollection = InputProject.GetMemberContainer(MandatoryContainers.ProjectVariables) as ProjectVariableCollection;
                        strText = strText.Substring(index + 1);
                    }
                }

                if (!bProcessed)
                {
                    //Parse string to get the angle.
                    m_editData.Parse(InputProject, strText, baseAngularType);

                    if (projectvariablecollection != null)
                    {
                        if (double.IsNaN(m_editData.Angle) == false)
                        {
                            //Create project variable transaction
                            InputProject.TransactionManager.AddBeginMark(CommandGranularity.Unit, ControllerStrings.UpdateProjectVariable);

                            ProjectDoubleVariable pv = projectvariablecollection.SaveAngleProjectVariable(strName, m_editData.Angle);
                            ProjectVariableSerialNumber = pv.SerialNumber;

                            //End project variable tranasction
                            InputProject.TransactionManager.AddEndMark(CommandGranularity.Unit);
                        }
                    }
                }

                //Initialized angle value
                m_editData.StatusMessage = string.Empty;
                ClickLocation = Point3D.Undefined;
                UpdateDisplay();

                //Clear invalid status
                StatusMessage = string.Empty;

                //Give this data member the default value.
                InputMethod = InputMethod.Manual;

                // snapUsed holds the type of the point picked/snapped to
                this.SnapUsed = SnapMode.None;

                this.SnappedToEntity = 0;
                this.ClickWindow = null;
            }
            catch (UnitsException ue)
            {
                DisPlayStatusErrorMessage(ue.Message);
            }
            catch (FormatException e)
            {
                DisPlayStatusErrorMessage(e.Message);
            }
            finally
            {
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Manual));
            }
		}
        #endregion

        #region Dimension style selection

        /// <summary>
        /// Gets or sets cursor style
        /// </summary>
        public CursorStyle CursorStyle
        {
            get { return _coordinateMouseProvider.CursorStyle; }
            set { _coordinateMouseProvider.CursorStyle = value; }
        }

        /// <summary>
        /// This is the location where the last mouse click was registered on the display
        /// data returned as displayed 
        /// </summary>
        public Point3D ClickCoordinate
        {
            get { return _coordinateMouseProvider.ClickCoordinate; }
            set { _coordinateMouseProvider.ClickCoordinate = value; }
        }

        /// <summary>
        /// a cache of the cursor used to obtain snaps and in modifying the view with the cursor. Please use the ClickLocation 
        /// for a cache of the actual and unrotated, untransformed actual location clicked.
        /// </summary>
        public IViewSupportsCursor ClickWindow
        {
            get { return _coordinateMouseProvider.ClickWindow; }
            set { _coordinateMouseProvider.ClickWindow = value; }
        }

        /// <summary>
        /// Gets or sets snap used.
        /// </summary>
        public SnapMode SnapUsed
        {
            get { return _coordinateMouseProvider.SnapUsed; }
            set { _coordinateMouseProvider.SnapUsed = value; }
        }

        /// <summary>
        /// IDOfEntitySnappedTo.
        /// </summary>
        public UInt32 SnappedToEntity
        {
            get { return _coordinateMouseProvider.SnappedToEntity; }
            set { _coordinateMouseProvider.SnappedToEntity = value; }
        }

        /// <summary>
        /// Gets or sets text needs parsing
        /// </summary>
        public bool TextNeedsParsing
        {
            get { return _coordinateMouseProvider.TextNeedsParsing; }
            set { _coordinateMouseProvider.TextNeedsParsing = value; }
        }

        /// <summary>
        /// Gets or sets locked UCS 
        /// </summary>
        public Matrix4D LockedUCS
        {
            get { return _coordinateMouseProvider.LockedUCS; }
            set { _coordinateMouseProvider.LockedUCS = value; }
        }

        /// <summary>
        /// Gets locked projection plane's status
        /// </summary>
        public bool LockedProjectionPlaneSet
        {
            get { return _coordinateMouseProvider.LockedUCS != null; }
        }

        /// <summary>
        /// Specifies whether or not input needs to be on the projection plane's plane
        /// </summary>
        public bool ProjectionPlaneTransform_Output
        {
            get { return _coordinateMouseProvider.ProjectionPlaneTransform_Output; }
            set { _coordinateMouseProvider.ProjectionPlaneTransform_Output = value; }
        }

        /// <summary>
        /// Specifies whether or not output needs to be transformed to a UCS based on the projection plane set
        /// </summary>
        public bool ProjectionPlaneTransform_Input
        {
            get { return _coordinateMouseProvider.ProjectionPlaneTransform_Input; }
            set { _coordinateMouseProvider.ProjectionPlaneTransform_Input = value; }
        }

        /// <summary>
        /// Whether or not it allows use to input
        /// </summary>
        public bool ReadOnly
        {
            get { return _coordinateMouseProvider.ReadOnly; }
            set { _coordinateMouseProvider.ReadOnly = value; }
        }

        /// <summary>
        /// Gets or sets running snaps override.
        /// </summary>
        public SnapMode[] RunningSnapsOverride
        {
            get { return _coordinateMouseProvider.RunningSnapsOverride; }
            set { _coordinateMouseProvider.RunningSnapsOverride = value; }
        }

        /// <summary>
        /// Gets reduced running snaps.
        /// </summary>
        public SnapMode[] ReducedRunningSnaps
        {
            get { return _coordinateMouseProvider.ReducedRunningSnaps; }
        }

        /// <summary>
        /// This is a cache of the clicked position on the screen 
        /// this may be rotated as a function of accudraw and thus 
        /// is not a solid cache for the click location
        /// </summary>
        public Point3D ClickLocation
        {
            get { return _coordinateMouseProvider.ClickLocation; }
            set { _coordinateMouseProvider.ClickLocation = value; }
        }

        /// <summary>
        /// Transform from the window space to the world space
        /// Untransform is checked to see if it in reverse
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            return _coordinateMouseProvider.WindowToWorldSpaceTransform(value, untransform);
        }

        /// <summary>
        /// Transform from the window space to the world space for a vector
        /// </summary>
        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix)
        {
            return _coordinateMouseProvider.WindowToWorldSpaceTransform(vec, v, matrix);
        }

        /// <summary>
        /// Synchronize textbox.
        /// </summary>
        public void SynchronizeTextBox()
        {
            _coordinateMouseProvider.SynchronizeTextBox();
        }

        /// <summary>
        /// Raises the value changed by snap feedback notification.
        /// </summary>
        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            _coordinateMouseProvider.OnValueChangedBySnapFeedback(e);
        }

        /// <summary>
        /// This filters the input coming from the mouse and returns true if that input should be ignored by the control
        /// </summary>
        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get { return _coordinateMouseProvider.SnappingFilterFunc; }
            set { _coordinateMouseProvider.SnappingFilterFunc = value; }
        }


        /// <summary>
        /// Allow Enter key to be handled by control as input rather than dialog accelerator keys
        /// </summary>
        public bool AllowEnterAsInputKey
        {
            get { return _coordinateMouseProvider.AllowEnterAsInputKey; }
            set { _coordinateMouseProvider.AllowEnterAsInputKey = value; }
        }

        /// <summary>
        /// Gets or sets dynamic content.
        /// </summary>
        public string ClientAreaText
        {
            get { return _coordinateMouseProvider.ClientAreaText; }
            set { _coordinateMouseProvider.ClientAreaText = value; }
        }

        /// <summary>
        /// Highlight the input part of text
        /// </summary>
        public void SelectAll()
        {
            _coordinateMouseProvider.SelectAll();
        }
        #endregion

        #region "UI_MouseInput" interface
        /// <summary>
        /// Gets the project that corresponds with the current active view
        /// </summary>
        public IProject InputProject
        {
            get { return _mouseInputProperties.InputProject; }
        }
        #endregion


        #region Other interface
        /// <summary>
        /// Transfors the value from the window space to the world space based on a given matrix,
        /// or back when 'untransform' is true.
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D matrix)
        {
            return _coordinateMouseProvider.WindowToWorldSpaceTransform(value, untransform, matrix);
        }

        /// <summary>
        /// Sets the callback that checks the view UCS.
        /// </summary>
        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            _coordinateMouseProvider.SetViewUcsCheckCallback(entity, project);
        }
        #endregion

        /// <summary>
        /// Display status error message.
        /// </summary>
        /// <param name="strInvalidString"></param>
        private void DisPlayStatusErrorMessage(string strInvalidString)
        {
            m_editData.InvalidText = _textbox.Text;
            StatusMessage = strInvalidString;

            m_editData.StatusMessage = strInvalidString;
        }
        
        #region ILength member

		/// <summary>
		/// The 'reference' value used for this key in.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Double Reference
		{
            get { return m_editData.Reference; }
            set
            {
                if (value < 0)   // don't allow to be negative
                    m_editData.Reference = Constants.TwoPi + value;
                else
                    m_editData.Reference = value;
			}
		}

		/// <summary>
		/// Referece Point
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point3D ReferencePoint
		{
			get { return m_editData.ReferencePoint; }
			set { m_editData.ReferencePoint = value; }
		}

		/// <summary>
		/// The 'devation' value used for this key in.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Double Deflection
		{
			get
			{
				var deflection = m_editData.Angle - m_editData.Reference;
				return deflection > Constants.Pi ? deflection - Constants.TwoPi : deflection;
			}
		}

		/// <summary>
		/// The angle selected.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Double Angle
		{
			get
			{
				SynchronizeTextBox();
				return m_editData.Angle;
			}
		}

		/// <summary>
		/// Set angle value.  
		/// </summary>	
		/// <param name="p_angle"></param>
		/// <param name="p_inputProject"></param>
		public void SetAngle(Double p_angle, IProject p_inputProject)
		{
            SetAngle(p_angle, InputMethod.ProgramInput, p_inputProject);
		}
		
		public void SetAngle(Double p_angle, InputMethod inputMethod, IProject p_inputProject, IViewSupportsCursor view = null)
		{
            //Modify member display
			m_editData.Angle = p_angle;

			ClickLocation = Point3D.Undefined;

			//old hidden state will be cleared by next statement
			m_editData.ShowAlternativeText = false;

			UpdateDisplay();
            ClickWindow = view;
			this.InputMethod = inputMethod; // clearinvalidstatus accesses input method
			SnapUsed = SnapMode.None;

			OnValueChanged(new ValueChangedEventArgs(inputMethod));
		}

		/// <summary>
		/// Put dynamic state into initial state.  Clear any data.  Clear invalid flag.
		/// </summary>
		public void Clear()
		{
			m_editData.Angle = Double.NaN;
			ClickLocation = Point3D.Undefined;

			this.InputMethod = InputMethod.Manual;
			SnappedToEntity = 0;

			SnapUsed = SnapMode.None;

			TextNeedsParsing = false;
			ProjectVariableSerialNumber = 0;
            this.ClickWindow = null;
            UpdateDisplay();
            _textbox.Clear();
            m_editData.IsValueSet = false;
			OnValueChanged(new ValueChangedEventArgs(InputMethod.Manual));
		}

		/// <summary>
		/// Occurs when any of the angle formatting properties are changed.
		/// </summary>
		/// <param name="sender"></param>
		private void OnUnitChange(object sender)
		{
			DefineCursor();
			UpdateDisplay();
		}
        #endregion

        #region IEmbeddableControl Members

        /// <summary>
        /// Project variable serial number.
        /// </summary>
        public uint ProjectVariableSerialNumber
        {
            get { return m_projectVariableSerialNumber; }
            set { m_projectVariableSerialNumber = value; }
        }

        private String GetToolTip()
        {
            return ControllerStrings.Brimeto_Vce_UI_Controls_AngularEdit_ToolTip;
        }

        /// <summary>
        ///  Gets the state of the control minus the text which is a cache
        ///  In your client area.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData
        {
            get { return m_editData; }
        }

        /// <summary>
        /// Gets or Sets the state of the control minus the text which is a cache
        /// In your client area.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData Data
        {
            get
            {
                SynchronizeTextBox();
                return ((IEmbeddableControlEditData)m_editData.Clone());
            }

            set
            {
                //Clear Click location
                ClickLocation = Point3D.Undefined;

                //Should copy each member
                m_editData = (AngularEditData)((AngularEditData)value).Clone();
                
                //Clear Click Window
                ClickWindow = null;
                
                //Update display
                UpdateDisplay();
                this.ReadOnly = m_editData.IsReadOnly;
                this.SnapUsed = SnapMode.None;
                this.InputMethod = InputMethod.ProgramInput;
                OnValueChanged(new ValueChangedEventArgs(InputMethod.ProgramInput));
            }
        }

        /// <summary>
        /// Gets or Sets the text on the control minus state 
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        [Category("Appearance")]
        [Description("The text contained in the control.")]
        public String Text
        {
            get { return _coordinateMouseProvider.ClientAreaText; }
            set {_coordinateMouseProvider.ClientAreaText = value; }
        }

        #region Event handlers for the textbox and the actual text within.
        /// <summary>
        /// On TextChanged method. Handler to get the event when the textbox is modified.
        /// </summary>
        protected void OnTextChanged()
        {
            if (InputMethod == InputMethod.Manual)
            {
                StatusMessage = string.Empty;
                m_editData.StatusMessage = string.Empty;
                TextNeedsParsing = true;
            }
        }

        /// <summary>
        /// On Key Down, when the backspace or enter is pressed, then it is Manual.
        /// </summary>
        protected void OnKeyDown()
        {
            InputMethod = InputMethod.Manual;
        }

        /// <summary>
        /// Occurs when the control is entered. The control will then start to operate with the keyboard.
        /// </summary>
        protected void OnEnter()
        {
            // Display anything in the 3D window that is associated with editing an angle
            if (m_editData.VisualizeGeometry != null)
            {
                m_editData.VisualizeGeometry.ClearOverlayBag();
            }
            if (m_editData.VisualizeGeometry != null)
                m_editData.VisualizeGeometry.AddOverlayBag(m_editData.VisualizeCode);

        }

        /// <summary>
        /// Occurs when the control is exited
        /// </summary>
        protected void OnLeave()
        {
            if (m_editData != null)
            {
                // Leaving control restores the alt text if no text was entered
                if (m_editData.ShowAlternativeText && _textbox.Text == string.Empty)
                    _textbox.Text = m_editData.AlternativeText;
            }

            // Leaving control clears overlay bag regardless of input
            if (m_editData.VisualizeGeometry != null)
                m_editData.VisualizeGeometry.ClearOverlayBag();
        }
        #endregion
        /// <summary>
        /// Image for angle dialog.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IRasterBitmap Image
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Text image alignment
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageHAlign ImageHAlign
        {
            get { return ImageHAlign.Right; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Create a new AngularEditData.
        /// </summary>
        /// <returns>the AngularEditData.</returns>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new AngularEditData();
        }

        /// <summary>
        /// Gets the formatted angle value.
        /// </summary>
        /// <returns>The formatted text.</returns>
        public string GetFormattedValue()
        {
            AngularType baseAngularType = m_displayingUnitType != AngularType.Default ? m_displayingUnitType : m_editData.DisplayType;
            if (baseAngularType == AngularType.Default)
                baseAngularType = AngularType.DMS;

            return m_editData.Format(InputProject, RetrieveRapProperty, baseAngularType);
        }
        #endregion

        #region Custom control members

        public bool Focus()
        {
            return _customControlProvider.Focus();
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _customControlProvider.OnValueChanged(e);
        }

        public string IconToolTip
        {
            get { return _customControlProvider.IconToolTip; }
        }

        public InputMethod InputMethod
        {
            get { return _customControlProvider.InputMethod; }
            set { _customControlProvider.InputMethod = value; }
        }

        public string StatusMessage
        {
            get { return _customControlProvider.StatusMessage; }
            set { _customControlProvider.StatusMessage = value; }
        }

        public string StatusWarningMessage
        {
            get { return _customControlProvider.StatusWarningMessage; }
            set { _customControlProvider.StatusWarningMessage = value; }
        }

        public bool IsValid
        {
            get { return _customControlProvider.IsValid; }
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add { _customControlProvider.ValueChanged += value; }
            remove { _customControlProvider.ValueChanged -= value; }
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add { _customControlProvider.ErrorMessageEvent += value; }
            remove { _customControlProvider.ErrorMessageEvent -= value; }
        }
        #endregion

        #region Mouse input members

        public IObservable<IProject> InputProjectObservable
        {
            get { return _snapMouseProvider.InputProjectObservable; }
        }

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
        {
            get { return _snapMouseProvider.AllowContextMenuFuncs; }
        }

        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
        {
            get { return _snapMouseProvider.AllowMouseInputFuncs; }
        }

        public Action<ICollection, IViewSupportsCursor, System.Drawing.Point, ShowCursorArgs> ShowCursorAction
        {
            get { return _snapMouseProvider.ShowCursorAction; }
            set { _snapMouseProvider.ShowCursorAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get { return _snapMouseProvider.MouseMoveInViewAction; }
            set { _snapMouseProvider.MouseMoveInViewAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get { return _snapMouseProvider.MouseDownInViewAction; }
            set { _snapMouseProvider.MouseDownInViewAction = value; }
        }

        public void DoAutomaticTab()
        {
            _snapMouseProvider.DoAutomaticTab();
        }

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
        {
            _snapMouseProvider.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            _snapMouseProvider.OnMouseMoveInViewEvent(sendingView, e);
        }

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _snapMouseProvider.UserFilteredPick(sendingView, pickLocation);
        }

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _snapMouseProvider.ComputePickAperture(sendingView, pickLocation);
        }

        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _snapMouseProvider.UnFilteredPick(sendingView, pickLocation);
        }

        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _snapMouseProvider.UnFilteredComponentPick(sendingView, pickLocation);
        }
        #endregion

        #region Mouse input properties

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

        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
        {
            get { return _mouseInputProperties.LastPickedCoordinateSystemDefinition; }
        }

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
        #endregion

        #region AngularEditData

        /// <summary>
        /// AngularEditData用来保存角度编辑框中的数据.
        /// </summary>
        public class AngularEditData : EmbeddableControlEditDataBase
        {
            /// <summary>
            /// Angle.
            /// </summary>
            private double _angle = Double.NaN;
            
            /// <summary>
            /// Reference.
            /// </summary>
            private double _reference = Double.NaN;

            /// <summary>
            /// Refernece Point.
            /// </summary>
            private Point3D _referencePoint = Point3D.Undefined;

            /// <summary>
            /// Display type.
            /// </summary>
            private AngularType _displayType = AngularType.DMS;

            /// <summary>
            /// Single revolution mode.
            /// </summary>
            private SingleRevolutionMode _singleRevolutionMode;

            /// <summary>
            /// Initializes empty angular edit data.
            /// </summary>
            public AngularEditData()
            {
            }

            /// <summary>
            /// Angular data.
            /// </summary>
            /// <param name="Angle"></param>
            /// <param name="displayType"></param>
            /// <param name="Reference"></param>
            /// <param name="AlternativeText"></param>
            /// <param name="ShowAlternativeText"></param>
            /// <param name="IsUnusedEditor"></param>
            /// <param name="StatusMessage"></param>
            /// <param name="StatusMessageType"></param>
            /// <param name="InvalidText"></param>
            /// <param name="IsValueSet"></param>
            /// <param name="VisualizeSnapIn"></param>
            /// <param name="VisualizeCode"></param>
            public AngularEditData(double Angle, AngularType displayType, double Reference, 
                                string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, 
                                string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, 
                                bool IsValueSet, IAddOverlayGraphics VisualizeSnapIn, string VisualizeCode) :
                base(AlternativeText,  ShowAlternativeText, IsUnusedEditor,
                     StatusMessage,  StatusMessageType, InvalidText, IsValueSet, VisualizeSnapIn, VisualizeCode)
            
            {
                _angle = Angle;
                _displayType = displayType;
                _reference = Reference;
            }
            

            /// <summary>
            /// Create angular edit data by angle and reference.
            /// </summary>
            /// <param name="Angle"></param>
            /// <param name="Reference"></param>
            public AngularEditData(double Angle, double Reference)
            {
                _angle = Angle;
                _reference = Reference;
            }

            /// <summary>
            /// Angular edit data of not valid value.
            /// </summary>
            /// <param name="AlternativeText"></param>
            /// <param name="ShowAlternativeText"></param>
            public AngularEditData(string AlternativeText, bool ShowAlternativeText)
            {
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
            }

            /// <summary>
            /// Create unused editir.
            /// </summary>
            /// <param name="IsUnusedEditor"></param>
            public AngularEditData(bool IsUnusedEditor) : base(IsUnusedEditor)
            {
            }

            /// <summary>
            /// Min Angle.
            /// </summary>
            public double MinAngle { get; set; } = Double.NaN;

            /// <summary>
            /// Max Angle.
            /// </summary>
            public double MaxAngle { get; set; } = Double.NaN;

            /// <summary>
            /// Angle value.
            /// </summary>
            public override object Data
            {
                get { return _angle; }
                set { _angle = (double)value; }
            }

            /// <summary>
            /// Angle value.
            /// </summary>
            public double Angle
            {
                get { return _angle; }
                set
                {
                    _angle = value;
                    InvalidText = string.Empty;
                    StatusMessage = string.Empty;
                }
            }

            /// <summary>
            /// Angular reference.
            /// </summary>
            public double Reference
            {
                get { return _reference; }
                set { _reference = value; }
            }

            /// <summary>
            /// Angular reference point.
            /// </summary>
            public Point3D ReferencePoint
            {
                get { return _referencePoint; }
                set { _referencePoint = value; }
            }

            /// <summary>
            /// Angular display type.
            /// </summary>
            public AngularType DisplayType
            {
                get { return _displayType; }
                set { _displayType = value; }
            }

            /// <summary>
            /// Gets or sets single revolution mode.
            /// </summary>
            public SingleRevolutionMode SingleRevolutionMode
            {
                get { return _singleRevolutionMode; }
                set { _singleRevolutionMode = value; }
            }

            #region ICloneable Members

            /// <summary>
            /// Clone current angular edit data object.
            /// </summary>
            /// <returns></returns>
            public override Object Clone()
            {
                return new AngularEditData(Angle, DisplayType, Reference, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, 
                                            StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {
                    MinAngle = MinAngle, MaxAngle = MaxAngle, _referencePoint = _referencePoint, SingleRevolutionMode = SingleRevolutionMode, IsReadOnly = IsReadOnly
                };
            }

            /// <summary>
            /// Clone current angular data and change angle value.
            /// </summary>
            /// <param name="Angle"></param>
            /// <returns></returns>
            public Object Clone(double Angle)
            {
                return new AngularEditData(Angle, DisplayType, Reference, AlternativeText, ShowAlternativeText, IsUnusedEditor, 
                                            StatusMessage,  StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {
                    MinAngle = MinAngle,
                    MaxAngle = MaxAngle,
                    _referencePoint = _referencePoint,
                    SingleRevolutionMode = SingleRevolutionMode
                };
            }

            /// <summary>
            /// Clone angular edit data and change angle value and alternative text.
            /// </summary>
            /// <param name="Angle"></param>
            /// <param name="ShowAlternativeText"></param>
            /// <returns></returns>
            public Object Clone(double Angle, bool ShowAlternativeText)
            {
                return new AngularEditData(Angle, DisplayType, Reference, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, 
                                            StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {
                    MinAngle = MinAngle,
                    MaxAngle = MaxAngle,
                    _referencePoint = _referencePoint,
                    SingleRevolutionMode = SingleRevolutionMode
                };
            }

            /// <summary>
            /// Clone angular data object and change alternative text and show alternative status.
            /// </summary>
            /// <param name="AlternativeText"></param>
            /// <param name="ShowAlternativeText"></param>
            /// <returns></returns>
            public Object Clone(string AlternativeText, bool ShowAlternativeText)
            {
                return new AngularEditData(Angle, DisplayType, Reference, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage,
                                             StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {
                    MinAngle = MinAngle,
                    MaxAngle = MaxAngle,
                    _referencePoint = _referencePoint,
                    SingleRevolutionMode = SingleRevolutionMode
                };
            }

            /// <summary>
            /// Clone angular edit data object and  change property IsUnusedEditor.
            /// </summary>
            /// <param name="IsUnusedEditor"></param>
            /// <returns></returns>
            public Object Clone(bool IsUnusedEditor)
            {
                return new AngularEditData(Angle, DisplayType, Reference, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, 
                                            StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {
                    MinAngle = MinAngle,
                    MaxAngle = MaxAngle,
                    _referencePoint = _referencePoint,
                    SingleRevolutionMode = SingleRevolutionMode
                };
            }
            #endregion

            /// <summary>
            /// Convert cuurect angle value to string.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return _angle.ToString();
            }

            /// <summary>
            /// Format angle value.
            /// </summary>
            /// <param name="project"></param>
            /// <param name="property"></param>
            /// <param name="outunit"></param>
            /// <returns></returns>
            public string Format(IProject project, AngularFormatProperties property, AngularType outunit)
            {
                if (ShowAlternativeText)
                    return AlternativeText;
                
                if (InvalidText.Length > 0)
                    return InvalidText;

                if (outunit == AngularType.Default)
                    outunit = AngularType.DMS;

                property.SingleRevolutionMode = SingleRevolutionMode;
                return ((Angular)project.Units.Angular).Format(AngularType.Angle, _angle, property, outunit);
            }

            /// <summary>
            /// Parse input string to angle value.
            /// </summary>
            /// <param name="project"></param>
            /// <param name="text"></param>
            /// <param name="defAngularType"></param>
            /// <returns></returns>
            public double Parse(IProject project, string text, AngularType defAngularType)
            {
                //Alternative text is not parsed
                if (ShowAlternativeText && text == AlternativeText)
                    return Double.NaN;

                ShowAlternativeText = false;

                try
                {

                    _angle = Double.NaN;
                    if (text.Length != 0)
                    {
                        AngularType resultType = AngularType.Default;
                        
                        string result;

                        double dValue = ((Angular)project.Units.Angular).Parse(text, defAngularType, AngularType.Angle,
                                                                    ref resultType,
                                                                    NumericParseProperties.SearchDMSProperties());

                        if (dValue < MinAngle)
                        {
                            result = ((Angular)project.Units.Angular).Format(AngularType.Angle, MinAngle, null, defAngularType);

                            throw new FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin, result));
                        }

                        if (dValue > MaxAngle)
                        {
                            string msg = ((Angular)project.Units.Angular).Format(AngularType.Angle, MaxAngle, null, defAngularType);

                            throw new FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax, msg));
                        }

                        _angle = dValue;

                    }
                }
                catch (UnitsException)
                {
					InvalidText = text;
					StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
                    throw;
                }

                //if Text is same to AlternativeText, it should be valid.
                InvalidText = string.Empty;

                return _angle;
            }
        }
        #endregion  // AngularEditData
    }
}
