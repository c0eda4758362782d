/*
 * Renders a plan-view capture of the area covered by the target grid cells to a file, then hands
 * the saved image to BuildColorMapImage with a world-to-pixel matrix. First it takes the bounds of
 * all grid cells. When IsXYIndicator() holds, it rotates the cells into the view direction and
 * makes the bounds symmetric about their centre. A temporary copy of the default view filter shows
 * only linear types, and text types when m_showAllProfiles is set. Grid lines and boundaries are
 * hidden, target boundaries may be recoloured, and the view is captured. A finally block restores
 * grid lines and boundary states, and the temporary layer and filter are removed on most exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.DataInterface.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Graphics;
using System.Windows.Forms;
using System.Drawing;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Core.Objects.Entities;
using Brimeto.Vce.UI.Controls;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedSurfaceReport : ReportBase
    {
        /// <summary>
        /// Returns false when the default filter, its copy or the layer is missing, when the
        /// capture has zero width, or when a non-memory exception is caught; otherwise it returns
        /// true after the image is written.
        /// </summary>
        private bool CreateTargetMap(FinishedSurfaceCalculator.GridInformation[] targetGridInfo, string outputFilename)
        {
            /*
             * The report must go through several steps in order to accomplish its goals:
             *  - Set new camera orientation.
             *  - Determine the render boundaries.
             *  - Display all the necessary entities.
             *  - Capture the view.
             *  - Save the view out.
             */
            Matrix4D reportExtentToCameraMatrix = new Matrix4D();  // built with the normal tranform where necessary.
            // Assigned only in the XY branch, where it widens the local min and max bounds through
            // the closure.
            Action<Point3D> AddCornerToLimit = null;
            // Half-width of the symmetric extent, assigned only in the XY branch.
            double PlanarXLength;

            Project project = (Project)base.Project;
            // Starts empty and receives at most the two corner points below, so its min and max
            // come from those points alone.
            Limits3D myLimits = new Limits3D();
            myLimits.Initialize();

            // setup the map extent based on the points that need to be displayed.
            double maxX = targetGridInfo.Max(x => x.GridData.Max(y => y.BottomRight.X));
            // Max and Min over an empty sequence of doubles throw, so targetGridInfo and each of
            // its GridData lists must be non-empty. Y uses UpperLeft for the maximum and
            // BottomRight for the minimum, so upper-left is taken to have the larger Y.
            double maxY = targetGridInfo.Max(x => x.GridData.Max(y => y.UpperLeft.Y));
            double minX = targetGridInfo.Min(x => x.GridData.Min(y => y.UpperLeft.X));
            double minY = targetGridInfo.Min(x => x.GridData.Min(y => y.BottomRight.Y));


            // Create Camera vector and extents;
            if (IsXYIndicator())
            {
                // Centre of the unrotated grid bounds, which is the pivot for the camera rotation.
                Point3D planViewCenter = new Point3D((minX + maxX) / 2, (minY + maxY) / 2, 0.0);
                // The rotation is -(Angle - π/2), so a view direction at π/2 gives no rotation and
                // one at 0 rotates by π/2.
                reportExtentToCameraMatrix = Matrix4D.BuildTransformMatrix(planViewCenter, planViewCenter, -(ViewDirection.Angle - (Math.PI / 2)), Math.PI, Math.PI, Math.PI);
                // Resetting to the plan center means the rotated extents always include the plan center
                // itself, so a grid lying wholly to one side still yields a range that spans the
                // center.
                maxX = minX = planViewCenter.X;
                maxY = minY = planViewCenter.Y;
                // The closure captures the locals maxX, minX, maxY and minY, so each call updates
                // the method's own bounds.
                AddCornerToLimit = delegate(Point3D corner)
                                  {
                                      if (corner.X > maxX) maxX = corner.X;
                                      if (corner.X < minX) minX = corner.X;
                                      if (corner.Y < minY) minY = corner.Y;
                                      if (corner.Y > maxY) maxY = corner.Y;
                                  };
                foreach (GridData gridData in targetGridInfo.SelectMany(x => x.GridData))
                {
                    Point3D[] gridCornersOnPlan = new Point3D[]
                    {
                        gridData.UpperLeft,
                        gridData.UpperRight,
                        gridData.BottomRight,
                        gridData.BottomLeft
                    };
                    // Corners are transformed in place through the ref array before they are
                    // folded into the bounds.
                    Matrix4D.TransformPoints(reportExtentToCameraMatrix, ref gridCornersOnPlan);
                    foreach(Point3D corner in gridCornersOnPlan)
                    {
                        AddCornerToLimit(corner);
                    }
                }
                // Each half-extent is the larger distance from the centre. For a centre X of 10
                // and rotated corners from 4 to 13, PlanarXLength = max(3, 6) = 6, so the X range
                // becomes 4..16 and stays centred on the plan centre.
                double PlanarYLength = Math.Max(Math.Abs(maxY - planViewCenter.Y), Math.Abs(minY - planViewCenter.Y));
                PlanarXLength = Math.Max(Math.Abs(maxX - planViewCenter.X), Math.Abs(minX - planViewCenter.X));
                minX = planViewCenter.X - PlanarXLength;
                minY = planViewCenter.Y - PlanarYLength;
                maxX = planViewCenter.X + PlanarXLength;
                maxY = planViewCenter.Y + PlanarYLength;
            }
            // A NaN coordinate keeps that corner out of myLimits, leaving the limits unexpanded on
            // that side.
            if (!double.IsNaN(maxX) && !double.IsNaN(maxY))
            {
                Point3D maxPoint = new Point3D(maxX, maxY, 0);
                myLimits.ExpandToPoint(maxPoint);
            }

            if (!double.IsNaN(minX) && !double.IsNaN(minY))
            {
                Point3D minPoint = new Point3D(minX, minY, 0);
                myLimits.ExpandToPoint(minPoint);
            }

            // These sizes later divide the bitmap size; a zero width or height makes that
            // multiplier infinite.
            double width = myLimits.ptMax.X - myLimits.ptMin.X;
            double height = myLimits.ptMax.Y - myLimits.ptMin.Y;

            // The concordance container is the member manager that the view control attaches to.
            IMemberManagement memberMgmt = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Concordance);

            // Create the parent target form if it does not already exist
            if (DrawForm == null)
                DrawForm = new Form();

            // add this for memory cleanup
            using (HoopsPlanView viewControl = new HoopsPlanView(DrawForm))
            {
                ViewFilterCollection filterCollection = ((ViewFilterCollection)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.ViewFilter));

                viewControl.AttachProject(project, GraphicCacheType.Screen, memberMgmt);
                viewControl.BackColor = Color.White;

                // If no default filter exists, the method returns before any temporary copy or
                // layer exists, so nothing needs removing.
                IRenderingFilterProvider origFilter = filterCollection.Lookup(filterCollection.DefaultViewFilterSerial) as IRenderingFilterProvider;

                if (origFilter == null)
                    return false;
                // Create a copy of the current rendering filters
                IViewFilter tempRenderingFilter = CreateCopyOfViewFilter((IViewFilter)origFilter);
                if (tempRenderingFilter == null)
                    return false;

                LayerCollection layerCollection = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers) as LayerCollection;
                // The layer is used only to colour highlighted boundaries and is removed from
                // layerCollection on each later exit.
                Layer layer = getLayer(layerCollection);

                // Only the filter copy exists at this point, so only it is removed.
                if (layer == null)
                {
                    filterCollection.Remove(tempRenderingFilter.SerialNumber);
                    return false;
                }

                // loop thru the rendered entities on view filters and set their visibility to false
                List<uint> m_entityIDList = new List<uint>();
                // Collects the type serials overridden in the copy and in the DefaultLinear
                // filter. Duplicates are skipped so each type is handled once.
                foreach (ITypeBasedRendering typeRender in tempRenderingFilter.ImitationTypeOverrides)
                {
                    m_entityIDList.Add(typeRender.ImitationTypeSerial);
                }

                ComputedViewFilter defaultViewFilter = filterCollection.Lookup((uint)DefaultViewFilter.DefaultLinear) as ComputedViewFilter;
                if (defaultViewFilter != null)
                {
                    foreach (ITypeBasedRendering typeRender in defaultViewFilter.ImitationTypeOverrides)
                    {
                        if (!m_entityIDList.Contains(typeRender.ImitationTypeSerial))
                            m_entityIDList.Add(typeRender.ImitationTypeSerial);
                    }
                }

                foreach (uint id in m_entityIDList)
                {
                    // Adds a missing override first so the indexer below never returns null for
                    // this id.
                    if (tempRenderingFilter.ImitationTypeOverrides[id] == null)
                        tempRenderingFilter.ImitationTypeOverrides.Add(id);

                    ImitationEntityType imiEntityType = project.Concordance.Lookup(id) as ImitationEntityType;
                    if (imiEntityType != null)
                    {
                        // Only the linear type, and the text type when m_showAllProfiles is true,
                        // stay visible. Every other type is hidden, including ids the concordance
                        // does not resolve.
                        if (imiEntityType.TypeHandle == ImitationTypeAdministrator.LinearTypeHandle
                            || (m_showAllProfiles == true && imiEntityType.TypeHandle == ImitationTypeAdministrator.TextTypeHandle))
                        {
                            tempRenderingFilter.ImitationTypeOverrides[id].Visible = true;
                            continue;
                        }
                        tempRenderingFilter.ImitationTypeOverrides[id].Visible = false;
                    }
                    else
                    {
                        tempRenderingFilter.ImitationTypeOverrides[id].Visible = false;
                    }
                }
                // Points the view at the modified copy, leaving the project's default filter
                // unchanged.
                viewControl.ViewFilter = tempRenderingFilter.SerialNumber;

                // The transformation matrix and the camera use the same limits so the captured
                // area matches the extent computed above.
                viewControl.SetTransformationMatrix(myLimits.ptMin.X, myLimits.ptMin.Y, myLimits.ptMax.X, myLimits.ptMax.Y);
                viewControl.SetCameraToArea(myLimits.ptMin.X, myLimits.ptMin.Y, myLimits.ptMax.X, myLimits.ptMax.Y); // added this to ensure camera is in sync with transformation matrix

                // Rotates the camera up vector to the view direction, matching the rotation used
                // when the extent was computed.
                if (IsXYIndicator())
                    viewControl.SetCameraUpVector(ViewDirection);

                using (ViewCaptureClass piScreenTemp = viewControl.GetViewCaptureUtility())
                {
                    try
                    {
                        // These defaults are used only when gridLines is null, and in that case
                        // the finally block writes nothing back.
                        LineDisplayType origLineDisplayType = LineDisplayType.NoGrid;
                        ScaleDisplayType origScaleDisplayType = ScaleDisplayType.NoScale;
                        GridLines gridLines = null;
                        if (viewControl.ProjectViewContainer != null && viewControl.ProjectViewContainer is WorldView)
                        {
                            gridLines = ((WorldView)viewControl.ProjectViewContainer).GridLines;
                        }
                        if (gridLines != null)
                        {
                            origLineDisplayType = gridLines.LineDisplayType;
                            origScaleDisplayType = gridLines.ScaleBarType;
                        }
                        // Holds each boundary's state before it is hidden so the finally block can
                        // revert it.
                        Dictionary<uint, RetainedEntityData> tempColorStates = new Dictionary<uint, RetainedEntityData>();

                        try
                        {
                            // set the gridline state
                            if (gridLines != null)
                            {
                                gridLines.LineDisplayType = LineDisplayType.NoGrid;
                                gridLines.ScaleBarType = ScaleDisplayType.NoScale;
                            }

                            // remove the boundaries from view and remember their state for later restoration
                            foreach (KeyValuePair<uint, BoundaryData> entry in _boundaryList)
                            {
                                // get the landxml linear info from an ID
                                ISnapIn linearDefinition = project.Concordance.Lookup(entry.Key);
                                if (linearDefinition != null)
                                {
                                    // The state is recorded before Visible is cleared, so the
                                    // revert restores the original visibility and colour.
                                    tempColorStates[entry.Key] = RetainedEntityData.CreateFromEntity(linearDefinition);

                                    ViewableEntity viewableDef = linearDefinition as ViewableEntity;
                                    if (viewableDef != null)
                                    {
                                        viewableDef.Visible = false;
                                    }
                                }
                            }

                            foreach (FinishedSurfaceCalculator.GridInformation info in targetGridInfo)
                            {
                                // if they want target boundaries highlighted, change linear color to match color spots (will be reset with Revert method)
                                int boundaryIndex = _boundaryList.FindIndex(x => x.Key == info.BoundarySerialNumber);

                                if (boundaryIndex >= 0)
                                {
                                    int settingsIndex = _standardSettings.FindIndex(x => x.Name == info.SettingName);
                                    if (settingsIndex >= 0 && _standardSettings[settingsIndex].HighlightBoundary)
                                    {
                                        ISnapIn linearDefinition = project.Concordance.Lookup(info.BoundarySerialNumber);
                                        if (linearDefinition != null)
                                        {
                                            // Puts the boundary on the temporary layer in
                                            // m_boundaryColor, using that colour's alpha.
                                            RetainedEntityData.SetupBoundaryEntity(linearDefinition, (uint)layer.SerialNumber, m_boundaryColor, true, m_boundaryColor.A);
                                        }
                                    }
                                }
                            }

                            // Capture the view as an image
                            Size getBitmap = piScreenTemp.ViewCapture(outputFilename, viewControl.BackColor, 0, true);
                            // A zero-width capture counts as failure. The cleanup is repeated here
                            // because this return skips the removal at the end of the using block.
                            if (getBitmap.Width == 0)
                            {
                                layerCollection.Remove(layer.SerialNumber);
                                filterCollection.Remove(tempRenderingFilter.SerialNumber);
                                VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_FailedToCaptureView);
                                return false;
                            }

                            // The smaller scale lets the whole extent fit. For an 800x600 bitmap
                            // and a 400x200 extent, xMult = 2 and yMult = 3, so Multiplier = 2.
                            double xMult = getBitmap.Width / width;
                            double yMult = getBitmap.Height / height;
                            double Multiplier;
                            if (xMult > yMult)
                                Multiplier = yMult;
                            else
                                Multiplier = xMult;

                            Point3D orgPoint, endPoint;

                            // In the XY case the bounds are symmetric, so this equals the plan
                            // centre; otherwise it is the centre of the raw grid bounds.
                            orgPoint = new Point3D((minX + maxX) / 2, (minY + maxY) / 2, 0.0);
                            // The world centre maps to the bitmap centre.
                            endPoint = new Point3D(getBitmap.Width / 2.0, getBitmap.Height / 2.0, 0.0);
                            Matrix4D mat;
                            if (IsXYIndicator())
                            {
                                // Uses the same rotation as the camera. The Y scale is negated so
                                // that larger world Y gives a smaller pixel row, as bitmap rows
                                // count downward.
                                mat = Matrix4D.BuildTransformMatrix(orgPoint, endPoint, -(ViewDirection.Angle - (Math.PI / 2)), Multiplier, -Multiplier, Math.PI);
                            }
                            else
                            {
                                mat = Matrix4D.BuildTransformMatrix(orgPoint, endPoint, 0.0, Multiplier, -Multiplier, Math.PI);
                            }
                            // BuildColorMapImage draws the grid data onto the saved capture using
                            // this world-to-pixel matrix.
                            BuildColorMapImage(outputFilename, targetGridInfo, mat);
                        }
                        finally
                        {
                            // Runs even when capture or drawing throws, so the project's grid line
                            // display is put back.
                            if (gridLines != null)
                            {
                                gridLines.LineDisplayType = origLineDisplayType;
                                gridLines.ScaleBarType = origScaleDisplayType;
                            }
                            // change the boundaries back to their original colors so the user will not see
                            // the temporary color change.
                            foreach (KeyValuePair<uint, BoundaryData> entry in _boundaryList)
                            {
                                ISnapIn linearDefinition = project.Concordance.Lookup(entry.Key);
                                if (linearDefinition != null)
                                {
                                    // Reverts every boundary that still resolves, undoing both the
                                    // hiding and any highlight colour.
                                    RetainedEntityData.RevertToEntity(linearDefinition, tempColorStates[entry.Key]);
                                }
                            }
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        // After this handler, execution falls through to the layer and filter
                        // removal below, and the method returns true.
                        viewControl.HoopsOutOfMemoryException();
                    }
                    catch (System.ComponentModel.Win32Exception vex) // catch exceptions thrown from the PdfWriter
                    {
                        // Win32Exception is caught ahead of the general handler and gets the same
                        // cleanup and message box.
                        layerCollection.Remove(layer.SerialNumber);
                        filterCollection.Remove(tempRenderingFilter.SerialNumber);
                        VceMessageBox.ShowError(vex.Message);
                        return false;
                    }
                    catch (Exception ex) // catch exceptions thrown from the PdfWriter
                    {
                        layerCollection.Remove(layer.SerialNumber);
                        filterCollection.Remove(tempRenderingFilter.SerialNumber);
                        VceMessageBox.ShowError(ex.Message);
                        return false;
                    }
                }
                // Normal-path cleanup, reached after a successful capture or after the
                // out-of-memory handler.
                layerCollection.Remove(layer.SerialNumber);
                filterCollection.Remove(tempRenderingFilter.SerialNumber);
            }
            return true;
        }
    }
}
