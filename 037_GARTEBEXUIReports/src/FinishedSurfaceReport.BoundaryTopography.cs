/*
 * Builds a plan-view picture of the finished-surface boundaries and their target models and
 * captures it to saveViewTarget. The method first gathers 3D limits from each target's boundary
 * intersection polyline and model. When the XY indicator applies, it measures those limits again
 * in a frame rotated to ViewDirection and turns them into a box centred on the original middle. It
 * then opens a HoopsPlanView on a copy of the default view filter and a temporary layer, sets
 * which imitation types are visible, hides the entities in _boundaryList, draws highlighted
 * boundaries on the temporary layer and captures the view. Grid line, scale bar and entity states
 * are restored in a finally block, and the filter copy and temporary layer are removed on every
 * exit once they exist.
 */
using GARTEBEX.UI.Reports.FinishedSurface.CTB;
using GARTEBEX.UI.Reports.FinishedSurface.CTB.Parsing;
using GARTEBEX.UI.Misc;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using GARTEBEX.ViewModel.Helpers;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using PolySeg = Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.PlanView;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
	{
        /// <summary>
        /// Returns false when the default view filter, its copy or the temporary layer cannot be
        /// had, when the capture comes back with zero width, or when a non-memory exception is
        /// thrown during capture. Otherwise it returns true at the end. targetInfo supplies the
        /// drawn boundaries and models. boundaryInfo is only used to hide the types of models whose
        /// boundary is not among the targets.
        /// </summary>
        bool RenderBoundaryTopogrpahy(FinishedSurfaceCalculator.IsopachInformation[] targetInfo, FinishedSurfaceCalculator.IsopachInformation[] boundaryInfo, string saveViewTarget)
        {
            Project proj = Project as Project;
            // comps supplies the horizontal and vertical proximity tolerances and the maximum
            // segment length used to linearize each boundary polyline in both passes below.
            IModel3DCompSettings comps = Model3DCompSettings.ProvideSettingsObject(proj);

            // limits starts empty and grows with each boundary and model found for targetInfo; its
            // final box becomes the camera area.
            Limits3D limits = new Limits3D();
            limits.Initialize();
            Point3D centralPoint;
            // radiusX stays 0 unless the XY indicator branch runs, where it becomes the half-width
            // of the rotated box.
            double radiusX = 0;

            // Collects the imitation type GUID of each target Model3D found; these decide the
            // visibility of the remaining types in the filter loop below. Duplicates do no harm,
            // since the list is only queried with Contains.
            List<Guid> tagables = new List<Guid>();
            foreach (FinishedSurfaceCalculator.IsopachInformation targetInfoSegment in targetInfo)
            {
                // A boundary serial that does not resolve to an IRepresentGraphically is skipped,
                // but the model of the same entry is still measured.
                IRepresentGraphically irg = proj.Concordance.Lookup(targetInfoSegment.BoundarySerialNumber) as IRepresentGraphically;
                if (irg != null)
                {
                    PolySeg.PolySeg[] intersectionPolys = irg.GetIntersectionPolysegs();
                    if (intersectionPolys != null)
                    {
                        if (intersectionPolys.Length != 0)
                        {
                            // Only the first intersection polyseg is used; it is linearized with
                            // the project tolerances and, if that yields a polyline, its bounding
                            // box widens limits.
                            PolySeg.PolySeg linear = intersectionPolys[0].Linearize(comps.HorzProximityTolerance, comps.VertProximityTolerance, comps.MaximumSegmentLength);
                            if (linear != null)
                                limits.ExpandToLimits(linear.BoundingBox);
                        }
                    }
                }

                Model3D model3d = proj.Concordance.Lookup(targetInfoSegment.SerialNumber) as Model3D;
                if (model3d != null)
                {
                    // Both corners of the model's extent are added, so limits covers the whole
                    // model and not just its outline.
                    model3d.GetLimits(out var low, out var hi);
                    limits.ExpandToPoint(low);
                    limits.ExpandToPoint(hi);

                    tagables.Add(model3d.ImitationTypeGuid);
                }
            }
            // In this case the camera is later turned with SetCameraUpVector, so the area is
            // measured again in the turned frame instead of taken from the axis-aligned box above.
            if (IsXYIndicator())
            {
                // The centre is the middle of the unrotated limits at z = 0; for limits from (0,
                // 0) to (200, 100) it is (100, 50, 0).
                centralPoint = new Point3D((limits.ptMin.X + limits.ptMax.X) * 0.5, (limits.ptMin.Y + limits.ptMax.Y) * 0.5, 0.0);
                // Rotates about the centre by -(Angle - π/2), so the direction taken from ViewDirection
                // points along +Y. For example, Angle = π/2 gives no rotation, and Angle = π gives
                // a turn of -π/2.
                Matrix4D mtrx = Matrix4D.BuildTransformMatrix(centralPoint, centralPoint, -(ViewDirection.Angle - Math.PI / 2), 1.0, 1.0, 1.0);
                // Emptied so it is refilled with rotated points only, while centralPoint keeps the
                // old middle.
                limits.Initialize();
                // Second pass over targetInfo, this time adding every linearized boundary vertex
                // after rotating it with mtrx.
                foreach (FinishedSurfaceCalculator.IsopachInformation boundarySegment in targetInfo)
                {
                    IRepresentGraphically irg = proj.Concordance.Lookup(boundarySegment.BoundarySerialNumber) as IRepresentGraphically;
                    if (irg != null)
                    {
                        PolySeg.PolySeg[] intersectionPolys = irg.GetIntersectionPolysegs();
                        if (intersectionPolys != null && intersectionPolys.Length != 0)
                        {
                            PolySeg.PolySeg segment = intersectionPolys[0].Linearize(comps.HorzProximityTolerance, comps.VertProximityTolerance, comps.MaximumSegmentLength);
                            if (segment != null)
                            {
                                foreach (var point in segment.Point3Ds().Select(point => mtrx.TransformPoint(point)))
                                {
                                    limits.ExpandToPoint(point);
                                }
                            }
                        }
                    }

                    Model3D model3d = proj.Concordance.Lookup(boundarySegment.SerialNumber) as Model3D;
                    if (model3d != null)
                    {
                        // Here each model adds its outline points, each rotated before it is
                        // added, rather than its two limit corners.
                        foreach (var point in model3d.ExtractOutlines().Select(point => mtrx.TransformPoint(point)))
                        {
                            limits.ExpandToPoint(point);
                        }
                    }
                }
                // Half-extents are measured from the centre to the farther side, so the final box
                // is symmetric about centralPoint. Example: rotated X from 80 to 130 about centre
                // X 100 gives radiusX = max(30, 20) = 30, and Y from 40 to 75 about 50 gives yRadi
                // = max(25, 10) = 25.
                var yRadi = Math.Max(Math.Abs(limits.ptMax.Y - centralPoint.Y), Math.Abs(limits.ptMin.Y - centralPoint.Y));
                radiusX = Math.Max(Math.Abs(limits.ptMax.X - centralPoint.X), Math.Abs(limits.ptMin.X - centralPoint.X));
                // limits becomes the box centred on centralPoint with those half-extents; with the
                // numbers above it runs from (70, 25) to (130, 75). The rotation was about
                // centralPoint, so the centre is the same in both frames.
                limits.Initialize();
                limits.ExpandToPoint(centralPoint - new Vector3D(radiusX, yRadi));
                limits.ExpandToPoint(centralPoint + new Vector3D(radiusX, yRadi));
            }

            // SnapIns member container handed to AttachProject below.
            IMemberManagement memberManagement = proj.GetMemberContainer(MandatoryContainers.SnapIns);

            // DrawForm is created only when missing and kept on the report, so later calls reuse
            // it as the host of the plan view.
            if (DrawForm == null)
                DrawForm = new Form();

            // The view is disposed at the end of this block on every path, including the early
            // returns.
            using (HoopsPlanView view = new HoopsPlanView(DrawForm))
            {
                {
                    ViewFilterCollection viewFilters = proj.GetMemberContainer(MandatoryContainers.ViewFilters) as ViewFilterCollection;
                    view.AttachProject(proj, GraphicCacheType.Screen, memberManagement);
                    view.BackColor = Color.White;  // Make sure your view has a white background
                    // Only the default view filter is used as the template; if it is not a
                    // rendering filter provider, nothing has been created yet that needs removing.
                    IRenderingFilterProvider viewFilterProvider = viewFilters.Lookup(viewFilters.DefaultViewFilterSerial) as IRenderingFilterProvider;
                    if (viewFilterProvider == null)
                        return false;

                    // All visibility changes below go onto this copy, leaving the default filter
                    // untouched, and each later exit removes the copy from viewFilters.
                    IViewFilter viewFilter = CreateCopyOfViewFilter((IViewFilter)viewFilterProvider);
                    if (viewFilter == null)
                        return false;

                    LayerCollection layerCollection = proj.GetMemberContainer(MandatoryContainers.Layers) as LayerCollection;
                    // Layer that receives the highlighted boundaries; if it is missing, the filter
                    // copy is removed before returning false.
                    Layer tempLayer = getLayer(layerCollection);
                    if (tempLayer == null)
                    {
                        viewFilters.Remove(viewFilter.SerialNumber);
                        return false;
                    }

                    // Create a logical layer filter based in an existing one
                    List<uint> typeOverridesKeys = new List<uint>();
                    // Keys come from the copy first and then from the filter with serial 1 when
                    // that is a ComputedViewFilter, skipping keys already present, so each type
                    // serial is handled once.
                    foreach (ITypeBasedRendering typeBasedRendering in viewFilter.ImitationTypeOverrides)
                    {
                        typeOverridesKeys.Add(typeBasedRendering.ImitationTypeSerial);
                    }

                    ComputedViewFilter computedViewFilter = viewFilters.Lookup(1) as ComputedViewFilter;
                    if (computedViewFilter != null)
                    {
                        foreach (ITypeBasedRendering typeBasedRendering in computedViewFilter.ImitationTypeOverrides)
                        {
                            if (!typeOverridesKeys.Contains(typeBasedRendering.ImitationTypeSerial))
                            {
                                typeOverridesKeys.Add(typeBasedRendering.ImitationTypeSerial);
                            }
                        }
                    }

                    // Every gathered key gets an override on the copy, added when missing, so its
                    // Visible flag can be set. A key that does not resolve to an
                    // ImitationEntityType is hidden.
                    foreach (var typeOverrideKey in typeOverridesKeys)
                    {
                        if (viewFilter.ImitationTypeOverrides[typeOverrideKey] == null)
                            viewFilter.ImitationTypeOverrides.Add(typeOverrideKey);

                        if (proj.Concordance.Lookup(typeOverrideKey) is ImitationEntityType imitationEntityType)
                        {
                            // Linear types are always shown, and text types are shown when m_showAllProfiles is
                            // set. Any other type is shown only if its handle is among the types
                            // gathered from the target surfaces.
                            if (imitationEntityType.TypeHandle == ImitationTypeAdministrator.LinearTypeHandle || (m_showAllProfiles && imitationEntityType.TypeHandle == ImitationTypeAdministrator.TextTypeHandle))
                                viewFilter.ImitationTypeOverrides[typeOverrideKey].Visible = true;
                            else
                                viewFilter.ImitationTypeOverrides[typeOverrideKey].Visible = tagables.Contains(imitationEntityType.TypeHandle);
                        }
                        else
                            viewFilter.ImitationTypeOverrides[typeOverrideKey].Visible = false;
                    }

                    // Used to map each boundary model's type GUID to the type serial that keys the
                    // overrides.
                    var imitationEntityTypeCollection = (ImitationEntityTypeCollection)proj.GetMemberContainer(MandatoryContainers.ImitationEntityTypes);

                    foreach (var finishedSurfaceCalculatorIsopachInformation in boundaryInfo)
                    {
                        // An entry counts only when its boundary serial matches no targetInfo
                        // entry and its serial resolves to a Model3D. Its type is then hidden on
                        // the copy, even if the loop above had set it visible.
                        if (Array.FindIndex(targetInfo, selector => selector.BoundarySerialNumber == finishedSurfaceCalculatorIsopachInformation.BoundarySerialNumber) < 0 && proj.Concordance.Lookup(finishedSurfaceCalculatorIsopachInformation.SerialNumber) is Model3D model)
                        {
                            var entityType = imitationEntityTypeCollection.Lookup(model.ImitationTypeGuid);
                            if (entityType != null)
                            {
                                var serialNumber = entityType.SerialNumber;
                                if (viewFilter.ImitationTypeOverrides[serialNumber] == null)
                                    viewFilter.ImitationTypeOverrides.Add(serialNumber);
                                viewFilter.ImitationTypeOverrides[serialNumber].Visible = false;
                            }
                        }
                    }

                    // The view uses the filtered copy, and both the transformation and the camera
                    // are fitted to the final limits box.
                    view.ViewFilter = viewFilter.SerialNumber;
                    view.SetTransformationMatrix(limits.ptMin.X, limits.ptMin.Y, limits.ptMax.X, limits.ptMax.Y);
                    view.SetCameraToArea(limits.ptMin.X, limits.ptMin.Y, limits.ptMax.X, limits.ptMax.Y);

                    // The up vector is set only in the XY indicator case, matching the rotated box
                    // measured above.
                    if (IsXYIndicator())
                        view.SetCameraUpVector(ViewDirection);

                    using (ViewCaptureClass viewCapture = view.GetViewCaptureUtility())
                    {
                        try
                        {
                            // Memo:
                            // surfaces and other objects is set not to be displayed but still remain only if they was already on files;
                            // GridLines vanish even in this case so changing them directly;
                            // disabled scale line for report because it overlaps scene;

                            LineDisplayType lineDisplayType = LineDisplayType.None;
                            // Saved before hiding so the finally block can restore them; they stay
                            // None when the view container is not a WorldView with grid lines.
                            ScaleDisplayType scaleDisplayType = ScaleDisplayType.None;
                            GridLines gridLines = null;
                            if (view.ProjectViewContainer != null)
                                if (view.ProjectViewContainer is WorldView)
                                    gridLines = (view.ProjectViewContainer as WorldView).GridLines;
                            if (gridLines != null)
                            {
                                lineDisplayType = gridLines.LineDisplayType;
                                scaleDisplayType = gridLines.ScaleBarType;
                            }
                            // Maps each _boundaryList key to its entity state from before hiding;
                            // the finally block reads it back by the same keys.
                            var entityStates = new Dictionary<uint, RetainedEntityData>();
                            try
                            {
                                if (gridLines != null)
                                {
                                    gridLines.LineDisplayType = LineDisplayType.None;
                                    gridLines.ScaleBarType = ScaleDisplayType.None;
                                }

                                // Each entity listed in _boundaryList that resolves has its state
                                // saved and, if it is a ViewableEntity, is hidden for the capture.
                                foreach (var keyPair in _boundaryList)
                                {
                                    var ent = proj.Concordance.Lookup(keyPair.Key);
                                    if (ent != null)
                                    {
                                        entityStates[keyPair.Key] = RetainedEntityData.CreateFromEntity(ent);
                                        if (ent is ViewableEntity viewableEntity)
                                        {
                                            viewableEntity.Visible = false;
                                        }
                                    }
                                }

                                foreach (var boundarySegment in targetInfo)
                                {
                                    // A boundary is highlighted only when its entry in _boundaryList has a
                                    // setting of the same name with HighlightBoundary set. The
                                    // highlight goes onto the temporary layer, which is removed
                                    // afterwards.
                                    int boundaryIndex = _boundaryList.FindIndex(pair => pair.Key == boundarySegment.BoundarySerialNumber);
                                    if (boundaryIndex >= 0)
                                    {
                                        int settingIndex = _standardSettings.FindIndex(setting => setting.Name == _boundaryList[boundaryIndex].Value.SettingName);
                                        if (settingIndex >= 0 && _standardSettings[settingIndex].HighlightBoundary)
                                        {
                                            // The highlight is applied to the object at
                                            // NewBoundarySerialNumber, not to the boundary hidden
                                            // above, using m_boundaryColor and the level from
                                            // GetLevelUID.
                                            var sourceObject = proj.Concordance.Lookup(boundarySegment.NewBoundarySerialNumber);
                                            if (sourceObject != null)
                                            {
                                                RetainedEntityData.SetupBoundaryEntity(sourceObject, tempLayer.SerialNumber, m_boundaryColor, true, GetLevelUID());
                                            }
                                        }
                                    }
                                }

                                // The three render preference flags are combined into one bitmask.
                                // The returned size shows whether anything was captured.
                                Size sizeCapture = viewCapture.ViewCapture(saveViewTarget, view.BackColor,
                                    (uint) RenderPreference.FORCE_CPU_RENDER | (uint) RenderPreference.FORCE_SCREEN_RENDER | (uint) RenderPreference.DONT_BACKGROUND_AS_ATTACHED, true);

                                // A zero width counts as a failed capture: the temporary layer and
                                // filter copy are removed and an error is shown, and the finally
                                // block still runs before false is returned.
                                if (sizeCapture.Width == 0)
                                {
                                    layerCollection.Remove(tempLayer.SerialNumber);
                                    viewFilters.Remove(viewFilter.SerialNumber);
                                    VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_FailedToCaptureView);
                                    return false;
                                }
                            }
                            finally
                            {
                                // Runs after a successful capture, after the zero-width return and
                                // when an exception leaves the try, so grid lines and boundary
                                // entities are restored before any catch below runs.
                                if (gridLines != null)
                                {
                                    gridLines.LineDisplayType = lineDisplayType;
                                    gridLines.ScaleBarType = scaleDisplayType;
                                }

                                // Each entity that resolves is reverted from the state saved under
                                // its key.
                                foreach (var keyPair in _boundaryList)
                                {
                                    var sourceObject = proj.Concordance.Lookup(keyPair.Key);
                                    if (sourceObject != null)
                                    {
                                        RetainedEntityData.RevertToEntity(sourceObject, entityStates[keyPair.Key]);
                                    }
                                }
                            }
                        }
                        catch (OutOfMemoryException)
                        {
                            // After the view handles the out-of-memory case, control goes on to
                            // the cleanup after this block and the method returns true.
                            view.HoopsOutOfMemoryException();
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            // Windows errors remove the temporary layer and the filter copy, show
                            // the exception message and return false.
                            layerCollection.Remove(tempLayer.SerialNumber);
                            viewFilters.Remove(viewFilter.SerialNumber);
                            VceMessageBox.ShowError(ex.Message);
                            return false;
                        }
                        catch (Exception ex)
                        {
                            // Any other exception gets the same cleanup, message and false result
                            // as the Windows error case.
                            layerCollection.Remove(tempLayer.SerialNumber);
                            viewFilters.Remove(viewFilter.SerialNumber);
                            VceMessageBox.ShowError(ex.Message);
                            return false;
                        }
                    }
                    // Normal exit: the temporary layer and filter copy are removed, so none of
                    // them stay in the project.
                    layerCollection.Remove(tempLayer.SerialNumber);
                    viewFilters.Remove(viewFilter.SerialNumber);
                }
            }
            // Reached after a successful capture or after the out-of-memory handler.
            return true;
        }

    }
}
