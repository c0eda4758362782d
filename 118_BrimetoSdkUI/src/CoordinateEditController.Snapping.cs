/*
 * Turns a cursor position in a view into a snapped 3D point and feeds it into the coordinate
 * editor's data. SnapData tries three sources in turn: visual snaps from the view, then
 * smart-picking results, then a filtered pick handed to the container's running-snap routine, with
 * a Nearest retry when named-only snaps are set. SetSnapData and FormatResultsAndLeaveControl pass
 * a point through ModifySnappedCoordinate and m_CoordinateEditData.ProcessResults, then refresh
 * the display, raise value-changed and point-selected events and auto-tab. m_SnappedGraphics holds
 * the candidate serials and is rebuilt on each SnapData call. When several candidates are
 * ambiguous, a pick list is shown and the choice arrives later through SnapCursor_OnItemClicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk;
using Brimeto.Sdk.DisplayWindow;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Modeless;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.NETStandard;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.Graphics;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Graphics.CameraContext;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Commands;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utilities.Exception;
using Brimeto.Vce.Utilities.Memory;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
	public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
	{
        /// <summary>
        /// Returns true when a snap was found, with the point, mode and entity serial in the out
        /// values. Every return path assigns all three out values, including the paths that fail.
        /// </summary>
        private bool SnapData(Point3D relatedPoint, IViewSupportsCursor relatedView, Point screenPoint, out Point3D snapPoint, out SnapMode snappingType, out uint entitySerial)
        {
            bool snappingFound = false;
            // Cleared first so serials from an earlier call cannot reach the filter or the running
            // snap.
            m_SnappedGraphics = new uint[0];
            if (UseVisualSnaps)
            {
                if (relatedView.SupportsVisualSnaps())
                {
                    if (relatedView.GetSnapPoint(out snapPoint, out snappingType, out entitySerial))
                    {
                        // A visual snap is kept only if the filter leaves exactly one serial. If
                        // the filter drops the entity (Count 0), control falls through to the
                        // picking stages, which overwrite the out values.
                        m_SnappedGraphics = new[] {entitySerial};
                        // Read once into a local so the null check and the call use the same
                        // delegate.
                        SnappingFilterFuncDelegate snappingFilterFunc = SnappingFilterFunc;
                        if (snappingFilterFunc != null)
                        {
                            m_SnappedGraphics = snappingFilterFunc(m_SnappedGraphics);
                        }

                        if (m_SnappedGraphics.Count == 1)
                        {
                            return true;
                        }
                    }
                }
            }

            if (m_SmartPickingParameters != null)
            {
                // Only these four picker types are answered from smart picking. When no pick is
                // found, false is returned at once with SmartPick and serial 0, and running snaps
                // are not tried. Other picker types fall through to the generic pick.
                if (m_ResultTypeDuringSnap == PickerType.LinePoint ||
                    m_ResultTypeDuringSnap == PickerType.Cross ||
                    m_ResultTypeDuringSnap == PickerType.CornerPoint ||
                    m_ResultTypeDuringSnap == PickerType.PointX)
                {
                    if (m_SmartPickingUtilities.IsPickingFound)
                    {
                        snapPoint = new Point3D(m_SmartPickingUtilities.PickingResult.X,
                            m_SmartPickingUtilities.PickingResult.Y,
                            m_SmartPickingUtilities.PickingResult.Z);

                        snappingType = SnapMode.Default;
                        entitySerial = 0;
                        return true;
                    }

                    snappingType = SnapMode.SmartPick;
                    entitySerial = 0;
                    snapPoint = new Point3D();
                    return false;
                }
            }

            m_SnappedGraphics = UserFilteredPick(relatedView, screenPoint);

            if (SnappingFilterFunc != null)
            {
                m_SnappedGraphics = SnappingFilterFunc(m_SnappedGraphics);
                if (m_SnappedGraphics.Count == 0)
                {
                    // An empty result after filtering also blanks the editor text.
                    Text = string.Empty;
                }
            }

            // Casts assume the view is an IRenderedModel whose container implements
            // ISpacialMemberManagement; otherwise an InvalidCastException is thrown.
            var runningSnapManager = (ISpacialMemberManagement)((IRenderedModel)relatedView).ViewContainer;

			// With point IDs shown and more than one candidate, no snap is chosen here. A
			// selection list is opened and false is returned; the chosen entity is applied later
			// by SnapCursor_OnItemClicked.
			if (m_DisplayPointID && m_SnappedGraphics.Count > 1)
			{
				var localEntitySelection = new LocalEntitySelection(relatedView,SnapCursor_OnItemClicked, m_ClientSupport.EntityWrapperFactory);
				localEntitySelection.ListEntities((uint[])m_SnappedGraphics, screenPoint);
			    snapPoint = new Point3D();
				snappingType = SnapMode.SmartPick;
				entitySerial = 0;
				return false;
			}

			// With picking-plane snaps on, the active depth and ground planes are added as
			// candidates unless already present. Each addition copies the collection into a new
			// ArrayList instead of changing the current one.
			if (ReducedRunningSnaps.Contains(SnapMode.PickingPlane))
			{
				var depthPlane = Vce.Core.Helper.FindEntities<IDepthPlane>((IMemberManagement)InputProject)
					.FirstOrDefault(x => ((IPickingPlane)x).IsActive);
				if (depthPlane != null && m_SnappedGraphics.Cast<uint>().All(serial => serial != ((IUnique)depthPlane).SerialNumber))
				{
					m_SnappedGraphics = new ArrayList(m_SnappedGraphics) {((IUnique)depthPlane).SerialNumber};
				}

				var groundPlane = Vce.Core.Helper.FindEntities<IGroundPlane>((IMemberManagement)InputProject)
					.FirstOrDefault(x => ((IPickingPlane)x).IsActive);
				if (groundPlane != null && m_SnappedGraphics.Cast<uint>().All(serial => serial != ((IUnique)groundPlane).SerialNumber))
				{
					m_SnappedGraphics = new ArrayList(m_SnappedGraphics) {((IUnique)groundPlane).SerialNumber};
				}

				// For image views, relatedPoint is moved onto the ray through the cursor: for
				// example, ray start (0,0,0), end (0,0,10) and parameter 0.5 give (0,0,5).
				var imageView = relatedView as IGetImageAtPoint;
				if (imageView != null && imageView.GetImageAtPoint(screenPoint, out _, out _, out Point3D rayEnd, out Point3D rayStart))
				{
					Vector3D rayDirection = rayEnd - rayStart;
					double rayParameter = Line3D.TAtPoint(ref rayStart, ref rayDirection, ref relatedPoint);
					relatedPoint = rayStart + rayParameter * rayDirection;
				}
			}

			// Point3D.Undefined stands for "no anchor" when AnchorPoint is null.
			var snapAnchor = AnchorPoint != null ? AnchorPoint.Position : Point3D.Undefined;
			var allowedRunningSnaps = new List<SnapMode>();

		    var gip = relatedView as IGetImageAtPoint;
			// Intersection is dropped for views that implement IGetImageAtPoint; every other mode
			// is passed on unchanged.
			foreach (var snappingType2 in ReducedRunningSnaps)
			{
				if (snappingType2 != SnapMode.Intersection)
				{
					allowedRunningSnaps.Add(snappingType2);
				}
				else
				{
					if (gip == null)
					{
						allowedRunningSnaps.Add(snappingType2);
					}
				}
			}

		    // ViewContainerBase gets its overload with the extra true argument; any other
		    // container uses the interface method. The pick aperture is recomputed from the view
		    // and cursor for each call.
		    if (runningSnapManager is ViewContainerBase viewContainer)
		    {
                snappingFound = viewContainer.RunningSnap(allowedRunningSnaps.ToArray(), m_SnappedGraphics, ComputePickAperture(relatedView, screenPoint), relatedPoint, snapAnchor, (IGiveCameraContext)relatedView, out snapPoint, out snappingType, out entitySerial, true);
		    }
		    else
		    {
                snappingFound = runningSnapManager.RunningSnap(allowedRunningSnaps.ToArray(), m_SnappedGraphics, ComputePickAperture(relatedView, screenPoint), relatedPoint, snapAnchor, (IGiveCameraContext)relatedView, out snapPoint, out snappingType, out entitySerial);
            }

			if (snappingFound)
			{
				return snappingFound;
			}

			// If nothing snapped and named-only snaps are set, the same candidates are tried once
			// more with Nearest alone.
			if (ReducedRunningSnaps.Contains(SnapMode.OnlyNamedSnaps))
            {
                if (runningSnapManager is ViewContainerBase fallbackContainer)
                {
                    snappingFound = fallbackContainer.RunningSnap(new[] {SnapMode.Nearest}, m_SnappedGraphics,
                        ComputePickAperture(relatedView, screenPoint), relatedPoint, snapAnchor, (IGiveCameraContext)relatedView,
                        out snapPoint, out snappingType, out entitySerial, true);
                }
                else
                {
                    snappingFound = runningSnapManager.RunningSnap(new[] {SnapMode.Nearest}, m_SnappedGraphics,
                        ComputePickAperture(relatedView, screenPoint), relatedPoint, snapAnchor, (IGiveCameraContext)relatedView, out snapPoint,
                        out snappingType, out entitySerial);
                }
            }
			return snappingFound;
		}

		/// <summary>
		/// Handles a choice from the selection list. The serial is looked up in the hosting
		/// project's concordance; only IPointLocation entries are applied, and others are ignored.
		/// The position is used as both click and snapped point, with SnapMode.None and
		/// ExplicitSelection.
		/// </summary>
		private void SnapCursor_OnItemClicked(object sender, EventArgs e)
		{
			var localPickMenuItem = (LocalEntitySelection.LocalPickMenuItem)sender;
			var entitySerial = localPickMenuItem.EntitySerial;
			var locationWithSnapRotation = ((IProjectInternals)((IProjectSite)((IRenderedModel)localPickMenuItem.View)
				.ViewContainer).HostingProject)
				.Concordance.Lookup(entitySerial) as IPointLocation;
			if (locationWithSnapRotation != null)
			{
				IMemberManagement spacialMemberManagement = ((IRenderedModel)localPickMenuItem.View).ViewContainer;
				SetSnapData(spacialMemberManagement, locationWithSnapRotation.Position, localPickMenuItem.View, locationWithSnapRotation.Position, SnapMode.None, entitySerial, InputMethod.ExplicitSelection);
			}
		}

		/// <summary>
		/// Applies a point without recording snap details. An undefined point only moves focus on.
		/// If the modifier or ProcessResults rejects the value, the method returns without updating
		/// or tabbing.
		/// </summary>
		private void FormatResultsAndLeaveControl(IMemberManagement spacialMemberManagement, Point3D relatedPoint, InputMethod currentInputMethod)
		{
			if (relatedPoint.IsUndefined)
			{
				DoAutomaticTab();
				return;
			}
			var csd = (spacialMemberManagement as ISpacialContainer).CoordinateSystemDefinition;
			IProject project = (IProject)((IProjectSite)spacialMemberManagement).HostingProject;
			// Passed as an array so the modifier can rewrite the coordinates in place before
			// processing.
			var snappedValue = new double[]
			{
				relatedPoint.X,
				relatedPoint.Y,
				relatedPoint.Z
			};
			if (!ModifySnappedCoordinate(snappedValue, csd, project))
			{
				return;
			}
			if (m_CoordinateEditData.ProcessResults(snappedValue, csd, project))
			{
				InputMethod = currentInputMethod;
				m_CoordinateEditData.ShowAlternativeText = false;
				m_CoordinateEditData.InvalidText = string.Empty;
				m_CoordinateEditData.StatusMessage = string.Empty;
				m_CoordinateEditData.PointSerialNumber = 0u;
				UpdateDisplay();
				OnValueChanged(new ValueChangedEventArgs(currentInputMethod));
				OnPointSelected(relatedPoint);
				DoAutomaticTab();
			}
		}

		/// <summary>
		/// Adds the locked UCS translation when one is set; for example, (1,2,3) with translation
		/// (10,0,0) gives (11,2,3). Without a locked UCS the point is returned as is.
		/// </summary>
		public Point3D ApplyUCSOffset(Point3D point)
		{
			if (LockedUCS != null)
			{
				point += LockedUCS.Translate;
			}
			return point;
		}

		/// <summary>
		/// Snap bookkeeping is written only after the value is accepted, so a rejected snap leaves
		/// the earlier SnappedPoint, ClickLocation and related values in place.
		/// </summary>
		private void SetSnapData(IMemberManagement spacialMemberManagement, Point3D relatedPoint, IViewSupportsCursor relatedView, Point3D snappedPoint, SnapMode snappingMethod, uint snappedEntity, InputMethod currentInputMethod)
		{
			var csd = (spacialMemberManagement as ISpacialContainer).CoordinateSystemDefinition;
			Vce.Core.Components.Project project = (Vce.Core.Components.Project)((IProjectSite)spacialMemberManagement).HostingProject;
			var snappedValue = new double[]
			{
				snappedPoint.X,
				snappedPoint.Y,
				snappedPoint.Z
			};
			if (!ModifySnappedCoordinate(snappedValue, csd, project))
			{
				return;
			}
			bool processed;
			// With projection-plane input on, the view's UCSToWorld goes into processing.
			// Otherwise the value is processed without a transform, and the view's UCSToWorld is
			// stored as ResultUCS even if processing then fails.
			if (ProjectionPlaneTransform_Input)
			{
				processed = m_CoordinateEditData.ProcessResults(snappedValue, csd, project, relatedView.UCSToWorld, TransformationHasProjectedProperties(project, ResultUCS, currentInputMethod));
            }
            else
			{
				processed = m_CoordinateEditData.ProcessResults(snappedValue, csd, project, null, TransformationHasProjectedProperties(project, null, currentInputMethod));
                m_CoordinateEditData.ResultUCS = relatedView.UCSToWorld;
			}
			if (!processed)
			{
				return;
			}

			SnappedPoint = snappedPoint;
			relatedView.SetSnapFromPoint(snappedPoint);
			ClickLocation = relatedPoint;
			ClickWindow = relatedView;
			SnapUsed = snappingMethod;
			SnappedToEntity = snappedEntity;
			InputMethod = currentInputMethod;
			m_CoordinateEditData.ShowAlternativeText = false;
			m_CoordinateEditData.InvalidText = string.Empty;
			m_CoordinateEditData.StatusMessage = string.Empty;
			// Reset before the entity checks so a snap to a non-point does not keep an older point
			// serial. TotalStationSerialNumber is not reset here.
			m_CoordinateEditData.PointSerialNumber = 0u;
			// Branch order matters: an entity that is an RDTotalStation is recorded as a total
			// station even if it also implements IPoint or IName.
			if (snappedEntity != 0)
			{
				var spacialMember = project.Concordance.Lookup(SnappedToEntity);
				if (spacialMember != null)
				{
					if (spacialMember is RDTotalStation)
					{
						m_CoordinateEditData.TotalStationSerialNumber = SnappedToEntity;
					}
					else if (spacialMember is IPoint)
					{
						m_CoordinateEditData.PointSerialNumber = SnappedToEntity;
					}
					else if (spacialMember is IName)
					{
						m_CoordinateEditData.PointSerialNumber = SnappedToEntity;
					}
				}
			}
			UpdateDisplay();
			OnValueChanged(new ValueChangedEventArgs(currentInputMethod));
			OnPointSelected(snappedPoint);
			DoAutomaticTab();
		}

        /// <summary>
        /// Modify the result point to follow axis alignment or whatever client needs.
        /// </summary>
        /// <param name="result">Result after coordinate input controls processing</param>
        /// <param name="CSD">Coordinate system definition</param>
        /// <param name="project">Current project</param>
        /// <returns>Whether processing of the result should continue</returns>
        public bool ModifySnappedCoordinate(double[] result, ICoordinateSystemDefinition CSD, IProject project)
        {
            // The modifier may change result in place; returning false stops further processing.
            // With no modifier the result continues unchanged.
            var modifier = m_ModifySnappedPointFunc;
            if (modifier == null)
            {
                return true;
            }

            return modifier(result, CSD, project);
        }

        private bool CheckPointIsUDU(IViewSupportsCursor relatedView)
		{
			// True when the editor's current coordinate system is UDU.
			return m_CoordinateEditData.CoordinateSystem == CoordSystem.UDU;
		}

		/// <summary>
		/// Raw digitizer events and digitizer streaming are accepted and ignored by this control.
		/// </summary>
		public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
		{
		}

		public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
		{
		}

		public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
		{
		}

		public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternativeSelection)
		{
			// Views without snap-category support get an empty menu.
			if (!(sendingView is ISnapCategorySupport))
			{
				return new MenuItemController[0];
			}
			var ivsp = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
			// The coordinate system definition and anchor point are handed, in this order, to the
			// view's snap menu provider, with OnSnapCoordinateProvided as the callback.
			var arg = new object[2]
			{
				ivsp.CoordinateSystemDefinition,
				AnchorPoint
			};
			return ((ISnapCategorySupport)sendingView).ProvideSnapMenuItems(SnappingCategory.CoordinateEditor, OnSnapCoordinateProvided, arg);
		}

		/// <summary>
		/// Does nothing if another handler already took the event. In pixel-picker mode, for the
		/// four listed station, aerial and run view types, cursor drawing is delegated to the
		/// vector graphics helper and the event is marked handled. Other views are left for later
		/// handlers.
		/// </summary>
		private void Handle_ShowCursor(ICollection aperture, IViewSupportsCursor relatedView, Point pt, ShowCursorArgs e)
		{
			if (e.Handled)
			{
				return;
			}
			if (m_InputSettings.CoordinateEditorWithPixelPickerMode && relatedView is IHoopsViewBase)
			{
				var iHoopsViewBase = relatedView as IHoopsViewBase;
				if (iHoopsViewBase != null && (iHoopsViewBase.ViewType == m_ClientSupport.DisplayWindow.HoopsStationViewGUID || iHoopsViewBase.ViewType == m_ClientSupport.DisplayWindow.HoopsAerialStationViewGUID || iHoopsViewBase.ViewType == m_ClientSupport.DisplayWindow.HoopsRunViewGUID || iHoopsViewBase.ViewType == m_ClientSupport.DisplayWindow.HoopsRunViewMx7GUID) && m_VectorGraphicsLibraryHelper != null)
				{
					m_VectorGraphicsLibraryHelper.ShowCursorHandler(aperture, relatedView, pt);
					e.Handled = true;
				}
			}
		}
	}
}
