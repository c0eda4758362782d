/*
 * Gives a coordinate edit control its input-facing surface: status, validity and the input method
 * go to m_CustomControlController, picking and cursor display to m_MouseInput, configuration flags
 * to m_MouseInputProperties, text-box sync and window-to-world transforms to
 * m_CoordinateMouseInput, and anchor-point handling to m_AnchorPointInput. A few settings are kept
 * in the class's own fields: visual snaps, the snapped point, the UCS override function, cursor
 * restriction and grid auto-tab. World and projection-plane coordinates are derived from
 * Coordinate and ResultUCS, with ProjectionPlaneTransform_Output deciding which side needs the
 * transform. The nested CoordinateEditData holds the coordinate values, coordinate system and
 * type, and serial numbers that GetFormattedValue and SetStatusMessage read or update.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Interfaces.UI;
using Point = System.Drawing.Point;

#endregion

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Embeddable control used to accept typed coordinate input with optional mouse input.
    /// </summary>
    public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
    {
        /// <summary>
        /// Subscriptions are stored in m_AnchorPointSelectedEventHandler1 with a lock-free
        /// compare-and-swap loop instead of a lock, so concurrent add and remove calls never lose a
        /// handler.
        /// </summary>
        public event SelectedPointEventHandler PointSelected
        {
            add
            {
                SelectedPointEventHandler current = m_AnchorPointSelectedEventHandler1;
                SelectedPointEventHandler previous;
                // Each pass combines the handler with the last seen delegate and stores the result
                // only if the field still holds that delegate; CompareExchange returns the value
                // it actually found, so if another thread changed the field in between, the loop
                // retries with that newer value.
                do
                {
                    previous = current;
                    SelectedPointEventHandler combined = (SelectedPointEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref m_AnchorPointSelectedEventHandler1, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                SelectedPointEventHandler current = m_AnchorPointSelectedEventHandler1;
                SelectedPointEventHandler previous;
                // Same retry pattern as add; if the handler is not subscribed, Delegate.Remove
                // returns the previous delegate unchanged, so the exchange succeeds without
                // changing anything.
                do
                {
                    previous = current;
                    SelectedPointEventHandler reduced = (SelectedPointEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref m_AnchorPointSelectedEventHandler1, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raises PointSelected with m_Control as the sender rather than this controller, and does
        /// nothing when no one has subscribed.
        /// </summary>
        private void OnPointSelected(Point3D point)
        {
            // The field is copied to a local first so that an unsubscribe on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            SelectedPointEventHandler handler = m_AnchorPointSelectedEventHandler1;
            if (handler == null)
            {
                return;
            }
            handler(m_Control, point);
        }

        /// <summary>
        /// Validation and notification of value changes belong entirely to the custom control
        /// controller; this only forwards.
        /// </summary>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            m_CustomControlController.OnValueChanged(e);
        }

        /// <summary>
        /// Formats the current coordinate as text, using the project from the mouse-input
        /// properties and the merged format properties.
        /// </summary>
        public string GetFormattedValue()
        {
            ICoordinateEditControlInternal internalControl = this;
            // The controller's CoordinateData must be set to this control's edit data before
            // Format is called, or it would format whatever data it held before.
            internalControl.Controller.CoordinateData = m_CoordinateEditData;
            CoordinateController controller = internalControl.Controller;
            IProject project = InputProject;
            Brimeto.Vce.Units.CoordinateFormatProperties formatProperties = MergedFormatProperties;
            CoordinateType[] coordinateTypes = m_CoordinateEditData.CoordinateType;
            ICoordinateSystemDefinition coordinateSystem = m_CoordinateEditData.ResultCoordinateSystem;
            // With no result coordinate system set, formatting falls back to the edit data's own
            // CoordinateSystemDefinition, which may itself be null.
            if (coordinateSystem == null)
            {
                coordinateSystem = m_CoordinateEditData.CoordinateSystemDefinition;
            }
            return controller.Format(project, formatProperties, coordinateTypes, coordinateSystem);
        }

        /// <summary>
        /// Stored in m_AnchoredAtPointUCSRetrieverFunc; the function receives a matrix, the project
        /// and the input method and returns a replacement matrix.
        /// </summary>
        public Func<Matrix4D, IProject, InputMethod, Matrix4D> TransformOverrideFunc
        {
            get { return m_AnchoredAtPointUCSRetrieverFunc; }
            set { m_AnchoredAtPointUCSRetrieverFunc = value; }
        }

        /// <summary>
        /// When output is not already expressed in the projection plane and a ResultUCS exists,
        /// Coordinate is mapped through ResultUCS to get the world point; otherwise Coordinate is
        /// returned unchanged.
        /// </summary>
        public Point3D CoordinateWorld
        {
            get
            {
                if (!ProjectionPlaneTransform_Output && ResultUCS != null)
                {
                    return ResultUCS.TransformPoint(Coordinate);
                }
                return Coordinate;
            }
        }

        /// <summary>
        /// Mirror of CoordinateWorld: when output is in projection-plane terms and a ResultUCS
        /// exists, the inverse of ResultUCS maps Coordinate back; otherwise Coordinate is returned
        /// unchanged.
        /// </summary>
        public Point3D CoordinateProjection
        {
            get
            {
                if (ProjectionPlaneTransform_Output && ResultUCS != null)
                {
                    return Matrix4D.Inverse(ResultUCS).TransformPoint(Coordinate);
                }
                return Coordinate;
            }
        }

        /// <summary>
        /// Signed distance term of the UCS plane: the dot product of the UCS origin with its third
        /// row taken as the plane normal, or 0 when there is no ResultUCS.
        /// </summary>
        public double ProjectionOffset
        {
            get
            {
                double offset = 0.0;
                if (ResultUCS != null)
                {
                    Vector3D normal = ResultUCS.Row(2);
                    Point3D origin = (Point3D)ResultUCS.Translate;
                    Vector3D originVector = origin.ToVector3D();
                    // Example: normal (0,0,1) and origin (5,3,2) give 5*0 + 3*0 + 2*1 = 2; the
                    // normal is not normalised here, so a non-unit third row scales the result.
                    offset = originVector.X * normal.X + originVector.Y * normal.Y + originVector.Z * normal.Z;
                }
                return offset;
            }
        }

        /// <summary>
        /// Kept in this class's own field rather than forwarded to any input component.
        /// </summary>
        public bool UseVisualSnaps
        {
            get { return m_UseVisualSnaps; }
            set { m_UseVisualSnaps = value; }
        }

        /// <summary>
        /// Plain storage for the last snapped point; nothing in this class computes it.
        /// </summary>
        public Point3D SnappedPoint
        {
            get { return m_SnappedPoint; }
            set { m_SnappedPoint = value; }
        }

        /// <summary>
        /// Read-only; the tooltip text comes from the custom control controller.
        /// </summary>
        public string IconToolTip
        {
            get { return m_CustomControlController.IconToolTip; }
        }

        public InputMethod InputMethod
        {
            get { return m_CustomControlController.InputMethod; }
            set { m_CustomControlController.InputMethod = value; }
        }

        public string StatusMessage
        {
            get { return m_CustomControlController.StatusMessage; }
            set { m_CustomControlController.StatusMessage = value; }
        }

        public string StatusWarningMessage
        {
            get { return m_CustomControlController.StatusWarningMessage; }
            set { m_CustomControlController.StatusWarningMessage = value; }
        }

        /// <summary>
        /// Read-only; validity is decided by the custom control controller, not here.
        /// </summary>
        public bool IsValid
        {
            get { return m_CustomControlController.IsValid; }
        }

        /// <summary>
        /// The members down to UnFilteredComponentPick forward to m_MouseInput unchanged, so
        /// picking, cursor display and view-mouse callbacks behave exactly as that component
        /// defines them.
        /// </summary>
        public IObservable<IProject> InputProjectObservable
        {
            get { return m_MouseInput.InputProjectObservable; }
        }

        /// <summary>
        /// The returned list is the component's own list, so callers add or remove predicates on it
        /// directly instead of assigning a new one.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
        {
            get { return m_MouseInput.AllowContextMenuFuncs; }
        }

        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
        {
            get { return m_MouseInput.AllowMouseInputFuncs; }
        }

        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            get { return m_MouseInput.ShowCursorAction; }
            set { m_MouseInput.ShowCursorAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get { return m_MouseInput.MouseMoveInViewAction; }
            set { m_MouseInput.MouseMoveInViewAction = value; }
        }

        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get { return m_MouseInput.MouseDownInViewAction; }
            set { m_MouseInput.MouseDownInViewAction = value; }
        }

        public void DoAutomaticTab()
        {
            m_MouseInput.DoAutomaticTab();
        }

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            m_MouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            m_MouseInput.OnMouseMoveInViewEvent(sendingView, e);
        }

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return m_MouseInput.UserFilteredPick(sendingView, pickLocation);
        }

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return m_MouseInput.ComputePickAperture(sendingView, pickLocation);
        }

        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return m_MouseInput.UnFilteredPick(sendingView, pickLocation);
        }

        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
        {
            return m_MouseInput.UnFilteredComponentPick(sendingView, pickLocation);
        }

        /// <summary>
        /// The members from here to ShowGdiCursor read and write m_MouseInputProperties, so all
        /// configuration flags live in one object shared with the mouse-input logic.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get { return m_MouseInputProperties.KeyboardOnlyInput; }
            set { m_MouseInputProperties.KeyboardOnlyInput = value; }
        }

        public bool AutoTab
        {
            get { return m_MouseInputProperties.AutoTab; }
            set { m_MouseInputProperties.AutoTab = value; }
        }

        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get { return m_MouseInputProperties.LockedCoordinateSystem; }
            set { m_MouseInputProperties.LockedCoordinateSystem = value; }
        }

        /// <summary>
        /// Read-only here; the last picked coordinate system is recorded by the properties object.
        /// </summary>
        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
        {
            get { return m_MouseInputProperties.LastPickedCoordinateSystemDefinition; }
        }

        public List<CoordinateSystemtype> AllowedCStypes
        {
            get { return m_MouseInputProperties.AllowedCStypes; }
            set { m_MouseInputProperties.AllowedCStypes = value; }
        }

        public bool DigitizerInputEnabled
        {
            get { return m_MouseInputProperties.DigitizerInputEnabled; }
            set { m_MouseInputProperties.DigitizerInputEnabled = value; }
        }

        public bool DigitizerStreamingImplemented
        {
            get { return m_MouseInputProperties.DigitizerStreamingImplemented; }
            set { m_MouseInputProperties.DigitizerStreamingImplemented = value; }
        }

        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get { return m_MouseInputProperties.ValidateMouseInputFunc; }
            set { m_MouseInputProperties.ValidateMouseInputFunc = value; }
        }

        public bool InstallHandlers
        {
            get { return m_MouseInputProperties.InstallHandlers; }
            set { m_MouseInputProperties.InstallHandlers = value; }
        }

        public bool DigitizerUpImplemented
        {
            get { return m_MouseInputProperties.DigitizerUpImplemented; }
            set { m_MouseInputProperties.DigitizerUpImplemented = value; }
        }

        public bool DigitizerDownImplemented
        {
            get { return m_MouseInputProperties.DigitizerDownImplemented; }
            set { m_MouseInputProperties.DigitizerDownImplemented = value; }
        }

        public bool DigitizerRawUpImplemented
        {
            get { return m_MouseInputProperties.DigitizerRawUpImplemented; }
            set { m_MouseInputProperties.DigitizerRawUpImplemented = value; }
        }

        public bool DigitizerRawStreamingImplemented
        {
            get { return m_MouseInputProperties.DigitizerRawStreamingImplemented; }
            set { m_MouseInputProperties.DigitizerRawStreamingImplemented = value; }
        }

        /// <summary>
        /// Subscribers attach to the properties object's event, so raising it is that object's job
        /// and not this control's.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add { m_MouseInputProperties.ShowGdiCursor += value; }
            remove { m_MouseInputProperties.ShowGdiCursor -= value; }
        }

        /// <summary>
        /// The transform and text-box members down to SelectAll forward to m_CoordinateMouseInput.
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            return m_CoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);
        }

        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D ucs)
        {
            return m_CoordinateMouseInput.WindowToWorldSpaceTransform(vec, v, ucs);
        }

        public void SynchronizeTextBox()
        {
            m_CoordinateMouseInput.SynchronizeTextBox();
        }

        /// <summary>
        /// Records the message and the text box's current text as InvalidText on the edit data
        /// first, then sets StatusMessage, which passes the message on to the custom control
        /// controller.
        /// </summary>
        private void SetStatusMessage(string message)
        {
            m_CoordinateEditData.StatusMessage = message;
            m_CoordinateEditData.InvalidText = m_TextBox.Text;
            StatusMessage = message;
        }

        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            m_CoordinateMouseInput.OnValueChangedBySnapFeedback(e);
        }

        /// <summary>
        /// The getter reads only the coordinate mouse input, but the setter writes both it and the
        /// anchor-point input so that both apply the same snap filter.
        /// </summary>
        public SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get { return m_CoordinateMouseInput.SnappingFilterFunc; }
            set
            {
                m_CoordinateMouseInput.SnappingFilterFunc = value;
                ((AnchoredAtPointMouseInputComponent)m_AnchorPointInput).SnappingFilterFunc = value;
            }
        }

        public bool AllowEnterAsInputKey
        {
            get { return m_CoordinateMouseInput.AllowEnterAsInputKey; }
            set { m_CoordinateMouseInput.AllowEnterAsInputKey = value; }
        }

        public string ClientAreaText
        {
            get { return m_CoordinateMouseInput.ClientAreaText; }
            set { m_CoordinateMouseInput.ClientAreaText = value; }
        }

        public void SelectAll()
        {
            m_CoordinateMouseInput.SelectAll();
        }

        /// <summary>
        /// Read-only project taken from the mouse-input properties; GetFormattedValue formats
        /// against it.
        /// </summary>
        public IProject InputProject
        {
            get { return m_MouseInputProperties.InputProject; }
        }

        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D resultUCS)
        {
            return m_CoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, resultUCS);
        }

        /// <summary>
        /// Kept in this class's own field rather than forwarded to any input component.
        /// </summary>
        public bool OnlyAllowCursorInAnchorPointView
        {
            get { return m_OnlyAllowCursorInAnchorPointView; }
            set { m_OnlyAllowCursorInAnchorPointView = value; }
        }

        /// <summary>
        /// Exposes m_CursorsSubject through its IObservable type, so consumers get only the
        /// subscribe side.
        /// </summary>
        public IObservable<ISimpleCursor[]> CursorComponentsObservable
        {
            get { return m_CursorsSubject; }
        }

        /// <summary>
        /// The anchor-point members from here to UpdateScrollAnchor forward to m_AnchorPointInput,
        /// which holds the current and previous anchor points.
        /// </summary>
        public bool AllowAnchorPointChange(MousePosition ap)
        {
            return m_AnchorPointInput.AllowAnchorPointChange(ap);
        }

        public MousePosition AnchorPoint
        {
            get { return m_AnchorPointInput.AnchorPoint; }
            set { m_AnchorPointInput.AnchorPoint = value; }
        }

        public event EventHandler AnchorPointChanged
        {
            add { m_AnchorPointInput.AnchorPointChanged += value; }
            remove { m_AnchorPointInput.AnchorPointChanged -= value; }
        }

        /// <summary>
        /// Unlike the anchor events around it, this event is kept on the mouse-input properties
        /// object.
        /// </summary>
        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add { m_MouseInputProperties.MouseMoveInViewEvent += value; }
            remove { m_MouseInputProperties.MouseMoveInViewEvent -= value; }
        }

        public void ClearAnchorPoint()
        {
            m_AnchorPointInput.ClearAnchorPoint();
        }

        public Point3D PreviousAnchorPoint
        {
            get { return m_AnchorPointInput.PreviousAnchorPoint; }
            set { m_AnchorPointInput.PreviousAnchorPoint = value; }
        }

        public void UpdateScrollAnchor()
        {
            m_AnchorPointInput.UpdateScrollAnchor();
        }

        /// <summary>
        /// Forwards the entity and project to the coordinate mouse input, which keeps the callback
        /// that checks the view UCS.
        /// </summary>
        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            m_CoordinateMouseInput.SetViewUcsCheckCallback(entity, project);
        }

        /// <summary>
        /// Kept in this class's own field rather than forwarded to any input component.
        /// </summary>
        public bool AutoTabInGrid
        {
            get { return m_AutoTabInGrid; }
            set { m_AutoTabInGrid = value; }
        }

        /// <summary>
        /// The value is computed each time as the index of the first coordinate field, so the
        /// setter ignores any value assigned to it.
        /// </summary>
        public int TabsNeeded
        {
            get { return GetFirstCoordinateFieldIndex(); }
            set { }
        }

        public partial class CoordinateEditData : EmbeddableControlEditDataBase
        {
            /// <summary>
            /// Result coordinate system definition set by the constructors that take a CSD
            /// argument; it is separate from m_CoordinateSystemDefinition, which only the
            /// CoordinateSystemDefinition property sets.
            /// </summary>
            protected ICoordinateSystemDefinition m_ResultCoordinateDefinition;
            protected Matrix4D m_ResultUCS;
            protected uint m_PointSerial;
            protected uint m_TotalStationSerial;
            /// <summary>
            /// Read-only conversion delegate, set only by the constructor that takes it and left
            /// null by every other constructor.
            /// </summary>
            private readonly ConvertCoordinateDelegate m_ConvertCoordinate;
            private ICoordinateSystemDefinition m_CoordinateSystemDefinition;

            /// <summary>
            /// Constructors that take a CoordValues argument replace this default dictionary with
            /// the caller's instance, which may be null.
            /// </summary>
            protected CoordValuesHybridDictionary m_CoordValues = new CoordValuesHybridDictionary();
            protected CoordSystem m_CoordinateSystem = CoordSystem.Grid;
            /// <summary>
            /// The default is a one-element array holding the enum's default value, so a coordinate
            /// type is present even before one is assigned.
            /// </summary>
            protected CoordinateType[] m_CoordinateType = new CoordinateType[1];
            protected string m_TextValueInput = string.Empty;
            /// <summary>
            /// Starts as Point3D.Undefined rather than an origin point, so an unset view transform
            /// can be told apart from a real one.
            /// </summary>
            protected Point3D m_ViewTransform = Point3D.Undefined;

            public CoordinateEditData()
            {
                m_CoordValues = new CoordValuesHybridDictionary();
                m_PointSerial = 0;
                m_TotalStationSerial = 0;
            }

            /// <summary>
            /// Chains to the parameterless constructor for the default dictionary and zero serials,
            /// then stores the conversion delegate.
            /// </summary>
            public CoordinateEditData(ConvertCoordinateDelegate convertCoordinateDelegate) : this()
            {
                m_ConvertCoordinate = convertCoordinateDelegate;
            }

            /// <summary>
            /// Passes the shared editor state to the base constructor and keeps only the
            /// coordinate-specific arguments here; the dictionary and the type array are stored as
            /// given, not copied.
            /// </summary>
            public CoordinateEditData(CoordValuesHybridDictionary CoordValues, ICoordinateSystemDefinition CSD, CoordSystem CoordinateSystem, CoordinateType[] CoordinateType, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet)
                : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
            {
                m_CoordValues = CoordValues;
                m_ResultCoordinateDefinition = CSD;
                m_CoordinateSystem = CoordinateSystem;
                m_CoordinateType = CoordinateType;
                m_PointSerial = 0;
                m_TotalStationSerial = 0;
            }

            /// <summary>
            /// Sets only the coordinate-specific fields; the base's parameterless constructor runs
            /// implicitly, so the shared editor state keeps its defaults.
            /// </summary>
            public CoordinateEditData(CoordValuesHybridDictionary CoordValues, ICoordinateSystemDefinition CSD, CoordSystem CoordinateSystem, CoordinateType[] CoordinateType)
            {
                m_CoordValues = CoordValues;
                m_ResultCoordinateDefinition = CSD;
                m_CoordinateSystem = CoordinateSystem;
                m_CoordinateType = CoordinateType;
                m_PointSerial = 0;
                m_TotalStationSerial = 0;
            }

            /// <summary>
            /// Sets the alternative-text state through the base properties instead of a base
            /// constructor, with a fresh dictionary and zeroed serials.
            /// </summary>
            public CoordinateEditData(string AlternativeText, bool ShowAlternativeText)
            {
                m_CoordValues = new CoordValuesHybridDictionary();
                this.AlternativeText = AlternativeText;
                this.ShowAlternativeText = ShowAlternativeText;
                m_PointSerial = 0;
                m_TotalStationSerial = 0;
            }

            /// <summary>
            /// The unused-editor flag goes to the base constructor; the coordinate fields get a
            /// fresh dictionary and zeroed serials.
            /// </summary>
            public CoordinateEditData(bool IsUnusedEditor) : base(IsUnusedEditor)
            {
                m_CoordValues = new CoordValuesHybridDictionary();
                m_PointSerial = 0;
                m_TotalStationSerial = 0;
            }

            /// <summary>
            /// Starts at 0 from every constructor.
            /// </summary>
            public uint PointSerialNumber
            {
                get { return m_PointSerial; }
                set { m_PointSerial = value; }
            }

            public uint TotalStationSerialNumber
            {
                get { return m_TotalStationSerial; }
                set { m_TotalStationSerial = value; }
            }

            /// <summary>
            /// Used by GetFormattedValue as the fallback coordinate system when
            /// ResultCoordinateSystem is null.
            /// </summary>
            public ICoordinateSystemDefinition CoordinateSystemDefinition
            {
                get { return m_CoordinateSystemDefinition; }
                set { m_CoordinateSystemDefinition = value; }
            }

            /// <summary>
            /// Exposes the coordinate-value dictionary as untyped data; the setter casts, so
            /// assigning anything other than a CoordValuesHybridDictionary or null throws
            /// InvalidCastException.
            /// </summary>
            public override object Data
            {
                get { return m_CoordValues; }
                set { m_CoordValues = (CoordValuesHybridDictionary)value; }
            }
        }
    }
}
