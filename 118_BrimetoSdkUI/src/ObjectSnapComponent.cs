using System;
using System.Collections;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Drawing;

using Brimeto.Sdk.Interfaces.UI.Properties;
using Brimeto.Sdk.Interfaces.UI;


namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class impliments several features associated with snapping to points in CAD position.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ObjectSnapComponent
        : IProcessObjectSnaps, IAllowAnchorPointInput
    {
        /// <summary>
        /// The anchor point itself lives in this wrapped input. This class only lays an automatic
        /// anchor over it, held in _proPalMousePosition.
        /// </summary>
        private readonly IAllowAnchorPointInput _anchorPointInput;
        private readonly IAllowCoordinateMouseInput _coordinateMouseInput;
        private readonly IUseVisualSnaps _visualSnaps;
        private readonly IAllowMouseInput _mouseInput;
        private readonly ITextBoxAdapter _uiTextBoxAdapter;
        private readonly ISupportAnchorPointInput _anchorPointInputSupport;
        private readonly ISupportObjectSnapping _objectSnappingSupport;
        private readonly ISupportCoordinateMouseInput _coordinateMouseInputSupport;

        /// <summary>
        /// This is the automatic anchor point set by a snap or a pick. While it is non-null,
        /// AnchorPoint returns it instead of the wrapped input's anchor point.
        /// </summary>
        private MousePosition _proPalMousePosition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="textbox"></param>
        /// <param name="mouseinput"></param>
        /// <param name="coordinateMouseInput"></param>
        /// <param name="anchorPointInput"></param>
        /// <param name="supportAnchorPointInput"></param>
        /// <param name="visualSnaps"></param>
        /// <param name="objectSnappingSupport"></param>
        /// <param name="coordinateMouseInputSupport"></param>
        public ObjectSnapComponent(ITextBoxAdapter textbox, IAllowMouseInput mouseinput, IAllowCoordinateMouseInput coordinateMouseInput,
            IAllowAnchorPointInput anchorPointInput, ISupportAnchorPointInput supportAnchorPointInput, IUseVisualSnaps visualSnaps,
            ISupportObjectSnapping objectSnappingSupport, ISupportCoordinateMouseInput coordinateMouseInputSupport)
        {
            _uiTextBoxAdapter = textbox;
            // Pressing Enter drops the automatic anchor. This class never unsubscribes, so the
            // text box adapter keeps a reference to it.
            _uiTextBoxAdapter.OnEnterAction += OnEnter;
            _mouseInput = mouseinput;
            _coordinateMouseInput = coordinateMouseInput;
            _coordinateMouseInputSupport = coordinateMouseInputSupport;
            _anchorPointInput = anchorPointInput;
            _anchorPointInputSupport = supportAnchorPointInput;
            _visualSnaps = visualSnaps;
            _objectSnappingSupport = objectSnappingSupport;
        }

        /// <summary>
        /// Clears mouse data.
        /// </summary>
        private void OnEnter()
        {
            // The automatic anchor is cleared before the cursor and scroll anchor are refreshed,
            // so that refresh works from the wrapped input's anchor.
            _proPalMousePosition = null;
            _coordinateMouseInputSupport.DefineCursor();
            _anchorPointInput.UpdateScrollAnchor();
        }

        #region IProcessObjectSnaps Members

        /// <summary>
        /// Sets the anchor point automatically, if the anchor point input allows the change.
        /// </summary>
        public MousePosition AutoAnchorPoint
        {
            set
            {
                // A null value also goes through this check, so clearing the automatic anchor only
                // happens when the wrapped input allows it.
                if (_anchorPointInput.AllowAnchorPointChange(value))
                {
                    // The cursor is redefined before the stored anchor changes, and the scroll
                    // anchor is updated after it.
                    _coordinateMouseInputSupport.DefineCursor();

                    _proPalMousePosition = value;

                    _anchorPointInput.UpdateScrollAnchor();
                }
            }
        }

        /// <summary>
        /// Main snap distribution method. Returns the delta from the Anchor Point to the snapped location.
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="pickLocation"></param>
        /// <returns></returns>
        public Brimeto.Vce.Geometry.Vector3D ProcessObjectSnap(IViewSupportsCursor sendingView, Point pickLocation)
        {
            // Only rendered model views can snap. Any other view falls through to a zero vector,
            // which means no movement from the anchor.
            IRenderedModel sendingRenderedModel = sendingView as IRenderedModel;
            if (sendingRenderedModel != null)
            {
                Vce.Interfaces.SnapIn.IMemberManagement projectSite = sendingRenderedModel.ViewContainer;
                // Snapping is refused when the container's coordinate system differs from the
                // anchor's, or when the container has no spatial member management.
                if (!CanRunObjectSnapping(projectSite))
                {
                    return new Vce.Geometry.Vector3D();
                }

                /* 1.  Use the Anchor Point if it is set and defined. */
                Vce.Geometry.Point3D anchorPoint = Vce.Geometry.Point3D.Undefined;
                if (AnchorPoint != null)
                {
                    Vce.Geometry.Point3D PPAnchor = AnchorPoint.Position;
                    if (!PPAnchor.IsUndefined)
                        anchorPoint = AnchorPoint.Position;
                }

                ICollection snapedToEntityList = new uint[] { };

                Vce.Geometry.Point3D snapPoint;
                Vce.Interfaces.SnapIn.SnapMode snapMode;
                uint snappedTo;

                /* Visual snaps are only tried when a defined Anchor Point exists;
                 * otherwise the running snaps are used. */
                if (_visualSnaps.UseVisualSnaps)
                {
                    if (sendingView.SupportsVisualSnaps())
                    {
                        if (!anchorPoint.IsUndefined)
                        {
                            // snapPoint, snapMode and snappedTo are reused as outputs of the
                            // running snaps below.
                            bool foundSnap = sendingView.GetSnapPoint(out snapPoint, out snapMode, out snappedTo);
                            if (foundSnap)
                            {
                                snapedToEntityList = new uint[] { snappedTo };

                                /* Filter the visually snapped entities. */
                                if (_coordinateMouseInput.SnappingFilterFunc != null)
                                {
                                    // The filter may drop or add IDs. If zero or more than one are
                                    // left, the code falls through to the running snaps.
                                    snapedToEntityList = _coordinateMouseInput.SnappingFilterFunc(snapedToEntityList);
                                }

                                /* If it consists of only one ID, the visual snap is used directly
                                 * and the running snaps are bypassed. */
                                if (snapedToEntityList.Count == 1)
                                {
                                    // For example, a snap at (10,5,0) with the anchor at (4,1,0)
                                    // gives (6,4,0).
                                    return snapPoint - anchorPoint;
                                }
                            }
                        }
                    }
                }

                Vce.Interfaces.SnapIn.ISpacialMemberManagement spaceManager = projectSite as Vce.Interfaces.SnapIn.ISpacialMemberManagement;
                IViewBase vceSendingView = sendingView as IViewBase;

                Vce.Geometry.Point3D clickLocation = Vce.Geometry.Point3D.Undefined;
                if (vceSendingView != null)
                {
                    clickLocation = vceSendingView.PickLocation(pickLocation);
                }

                // PickLocation can give an undefined point. For a 2D projection, the page position
                // is then converted to project coordinates.
                if (clickLocation.IsUndefined)
                {
                    //means 2d
                    if (sendingView is I2DProjection)
                    {
                        clickLocation = ((I2DProjection)sendingView).ConvertPageToProject(new Vce.Geometry.Point3D(pickLocation.X, pickLocation.Y));
                    }
                }

                _coordinateMouseInput.ClickWindow = sendingView;
                // This replaces any visual snap list with the entities picked at the click, so the
                // running snaps never see the visual result.
                snapedToEntityList = _mouseInput.UserFilteredPick(sendingView, pickLocation);
                if (_coordinateMouseInput.SnappingFilterFunc != null)
                {
                    snapedToEntityList = _coordinateMouseInput.SnappingFilterFunc(snapedToEntityList);
                    // An empty filtered pick clears the text box, but the running snaps still run
                    // with the empty list.
                    if (snapedToEntityList.Count == 0)
                    {
                        _uiTextBoxAdapter.Text = string.Empty;
                    }
                }

                bool foundMatch;
                // The concrete container overload takes one extra final argument, true. Other
                // containers go through the interface.
                if (spaceManager is Vce.Core.Components.ViewContainerBase)
                {
                    foundMatch = ((Vce.Core.Components.ViewContainerBase)spaceManager).
                         RunningSnap(_coordinateMouseInput.ReducedRunningSnaps, snapedToEntityList,
                         _mouseInput.ComputePickAperture(sendingView, pickLocation), clickLocation, anchorPoint,
                         (Vce.Interfaces.IGiveCameraContext)sendingView, out snapPoint, out snapMode, out snappedTo, true);

                }
                else
                {
                    foundMatch = spaceManager.RunningSnap(_coordinateMouseInput.ReducedRunningSnaps,
                     snapedToEntityList, _mouseInput.ComputePickAperture(sendingView, pickLocation),
                     clickLocation, anchorPoint, (Vce.Interfaces.IGiveCameraContext)sendingView, out snapPoint, out snapMode, out snappedTo);
                }
                // Holding Shift ignores a running snap match and drops to the Anywhere fallback.
                if (foundMatch && sendingView.VceModifierKeys != VceModifierKeys.Shift)
                {
                    if (AnchorPoint != null)
                    {
                        Vce.Geometry.Point3D PPAnchor = AnchorPoint.Position;
                        if (!PPAnchor.IsUndefined)
                        {
                            /* 2.  Return the difference between the running snaps found snap point and the Anchor Point. */
                            _coordinateMouseInput.SnapUsed = snapMode;
                            _coordinateMouseInput.SnappedToEntity = snappedTo;
                            return snapPoint - AnchorPoint.Position;
                        }
                    }
                    /* Without a defined Anchor Point, the snap point becomes the anchor point. */
                    _coordinateMouseInput.SnapUsed = Vce.Interfaces.SnapIn.SnapMode.NoSnap;
                    _coordinateMouseInput.SnappedToEntity = 0;
                    // With no defined anchor, the snapped point becomes the automatic anchor if
                    // that is allowed, and a zero vector is returned. This way the first click
                    // sets the anchor.
                    AutoAnchorPoint = new MousePosition(sendingView, snapPoint);
                    return new Vce.Geometry.Vector3D();

                }
                else
                {
                    /* The only snap is to the actual click location itself, so it is our fall back setting. */
                    Vce.Interfaces.SnapIn.ISpacialMemberManagement x = spaceManager;
                    // Only Anywhere is tried here. Its mode goes into lineSnapMode, so snapMode
                    // keeps the first running snap's mode, which is tested further down.
                    Vce.Interfaces.SnapIn.SnapMode[] argy = new Vce.Interfaces.SnapIn.SnapMode[] {
                        Vce.Interfaces.SnapIn.SnapMode.Anywhere };
                    Vce.Interfaces.SnapIn.SnapMode lineSnapMode;
                    foundMatch = x.RunningSnap(argy, snapedToEntityList,
                         _mouseInput.ComputePickAperture(sendingView, pickLocation),
                         clickLocation, anchorPoint, (Vce.Interfaces.IGiveCameraContext)sendingView, out snapPoint, out lineSnapMode,
                         out snappedTo);
                    if (foundMatch)
                    {
                        if (!snapPoint.IsUndefined)
                        {
                            /* 3.  Try snapping onto the segment of the entity found. */
                            Vce.Interfaces.SnapIn.IRepresentGraphically mo = ((Vce.Interfaces.Core.IProjectInternals)((Vce.Interfaces.SnapIn.IProjectSite)projectSite).
                                HostingProject).Concordance.Lookup(snappedTo) as Vce.Interfaces.SnapIn.IRepresentGraphically;
                            // The snapped ID is looked up in the hosting project's concordance.
                            // Entities that are not graphically represented skip segment snapping.
                            if (mo != null)
                            {
                                Vce.Geometry.Vector3D lineResult = _objectSnappingSupport.OnSnapToSegment(mo, snapPoint);
                                // A result that is neither 2D nor 3D means no segment snap, so the
                                // code goes on to the Anywhere steps below.
                                if (lineResult.Is2D || lineResult.Is3D)
                                {
                                    _coordinateMouseInput.SnapUsed = lineSnapMode;
                                    _coordinateMouseInput.SnappedToEntity = snappedTo;
                                    return lineResult;
                                }
                            }
                        }
                        else
                        {
                            return new Vce.Geometry.Vector3D();
                        }
                    }
                    else
                    {
                        return new Vce.Geometry.Vector3D();
                    }

                    // snapMode comes from the first running snap, not this fallback. If it is not
                    // Anywhere, neither branch runs and a zero vector is returned.
                    if (AnchorPoint == null && snapMode == Vce.Interfaces.SnapIn.SnapMode.Anywhere)
                    {
                        /* 4.  Without an Anchor Point, the click location becomes the anchor point. */
                        _coordinateMouseInput.SnapUsed = Vce.Interfaces.SnapIn.SnapMode.NoSnap;
                        _coordinateMouseInput.SnappedToEntity = 0;
                        // The raw click location becomes the anchor here, not the fallback's snap
                        // point.
                        AutoAnchorPoint = new MousePosition(sendingView, clickLocation);
                        return new Vce.Geometry.Vector3D();

                    }
                    else if (snapMode == Vce.Interfaces.SnapIn.SnapMode.Anywhere)
                    {
                        /* 5.  Here, Anchor Point is defined, so the delta is from
                         * the Anchor Point to the actual click location. */
                        _coordinateMouseInput.SnapUsed = Vce.Interfaces.SnapIn.SnapMode.NoSnap;
                        _coordinateMouseInput.SnappedToEntity = 0;
                        return clickLocation - AnchorPoint.Position;
                    }
                }
            }
            // This is reached for non-rendered views and when neither Anywhere branch applies.
            return new Vce.Geometry.Vector3D();
        }

        /// <summary>
        /// Processes a pick from the digitizer. Without an Anchor Point, the pick location in a rendered model view
        /// becomes the anchor point; otherwise the delta from the Anchor Point to the pick location is returned.
        /// </summary>
        /// <param name="digitizerActiveView">
        /// The active view of the digitizer.
        /// </param>
        /// <param name="e">
        /// The location of the pick.
        /// </param>
        /// <returns></returns>
        public Brimeto.Vce.Geometry.Vector3D ProcessDigitizerPick(IViewSupportsCursor digitizerActiveView,
              DigitizerLocationEventArgs e)
        {

            // The check uses the container from the event arguments, not the one belonging to the
            // view.
            if (!CanRunObjectSnapping(e.ViewContainer))
            {
                return new Vce.Geometry.Vector3D();
            }
            _coordinateMouseInput.ClickWindow = digitizerActiveView;
            // The location is stored first and then read back, so listeners on the mouse input see
            // the pick location.
            _coordinateMouseInput.ClickLocation = e.LocationInView;
            // With no anchor and a view that is not a rendered model, the pick is ignored and a
            // zero vector is returned.
            if (AnchorPoint == null)
            {
                /* Only a rendered model view sets the anchor point. */
                if (digitizerActiveView != null && digitizerActiveView is IRenderedModel)
                {
                    _coordinateMouseInput.SnapUsed = Vce.Interfaces.SnapIn.SnapMode.NoSnap;
                    _coordinateMouseInput.SnappedToEntity = 0;
                    AutoAnchorPoint = new MousePosition(digitizerActiveView, _coordinateMouseInput.ClickLocation);
                    return new Vce.Geometry.Vector3D();

                }
            }
            else
            {
                /* 1.  Return the delta between the current cursor position and the Anchor Point location. */
                _coordinateMouseInput.SnapUsed = Vce.Interfaces.SnapIn.SnapMode.NoSnap;
                _coordinateMouseInput.SnappedToEntity = 0;
                // For example, a pick at (7,3,0) with the anchor at (2,1,0) gives (5,2,0).
                return _coordinateMouseInput.ClickLocation - AnchorPoint.Position;



            }

            return new Vce.Geometry.Vector3D();
        }

        /// <summary>
        /// Determines whether object snapping can run on the given member management.
        /// </summary>
        /// <returns></returns>
        private bool CanRunObjectSnapping(Vce.Interfaces.SnapIn.IMemberManagement pMI)
        {
            /* 1.  With an Anchor Point, the container must share its coordinate system. */
            if (AnchorPoint != null)
            {
                Vce.Interfaces.SnapIn.ISpacialContainer pSC = pMI as Vce.Interfaces.SnapIn.ISpacialContainer;
                if (pSC != null && pSC.CoordinateSystemDefinition != null)
                {
                    // Serial numbers are compared so that an anchor from another container's
                    // coordinate system is never subtracted from this container's points.
                    if (AnchorPoint.CoordinateSystem.ContainerSerial != pSC.CoordinateSystemDefinition.ContainerSerial)
                    {
                        return false;
                    }
                }
                else
                {
                    // If an anchor exists but the container has no coordinate system, it cannot be
                    // matched, so snapping is refused.
                    return false;
                }
            }
            /* 2.  The objects must be of type ISpacialMemberManagement. */
            if (!(pMI is Vce.Interfaces.SnapIn.ISpacialMemberManagement))
            {
                // Without an anchor, only this type check applies.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the automatic anchor point and the anchor point of the anchor point input.
        /// </summary>
        public void ClearAnchorPoint()
        {
            // This goes through AllowAnchorPointChange, so the automatic anchor stays if the
            // wrapped input refuses null.
            AutoAnchorPoint = null;
            _anchorPointInput.ClearAnchorPoint();
        }

        #endregion // End of IProcessObjectSnaps

        #region IAllowAnchorPointInput Members

        public MousePosition AnchorPoint
        {
            get
            {
                // The automatic anchor wins over the wrapped input's anchor.
                if (_proPalMousePosition != null)
                    return _proPalMousePosition;
                else
                    return _anchorPointInput.AnchorPoint;
            }
            set
            {
                // The setter writes only to the wrapped input. While an automatic anchor is set,
                // the getter still returns the automatic one.
                _anchorPointInput.AnchorPoint = value;
            }
        }

        public Vce.Geometry.Point3D PreviousAnchorPoint
        {
            get
            {
                return _anchorPointInput.PreviousAnchorPoint;
            }
            set
            {
                _anchorPointInput.PreviousAnchorPoint = value;
            }
        }

        public bool AdjustByAnchorPoint
        {
            get
            {
                return _anchorPointInput.AdjustByAnchorPoint;
            }
            set
            {
                _anchorPointInput.AdjustByAnchorPoint = value;
            }
        }

        public event EventHandler AnchorPointChanged
        {
            add
            {
                _anchorPointInput.AnchorPointChanged += value;
            }
            remove
            {
                _anchorPointInput.AnchorPointChanged -= value;
            }
        }

        public bool AllowAnchorPointChange(MousePosition ap)
        {
            return _anchorPointInput.AllowAnchorPointChange(ap);
        }

        public void UpdateScrollAnchor()
        {
            _anchorPointInput.UpdateScrollAnchor();
        }

        #endregion // End of IAllowAnchorPointInput
    }
}
