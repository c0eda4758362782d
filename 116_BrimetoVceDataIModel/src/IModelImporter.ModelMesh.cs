/*
 * Converts one imported mesh record into a new Model3D terrain model in the project's drawing
 * container. The model is created, linked back to the source record, named uniquely and tied to
 * the record's first alignment snap-in. Its point-string coordinates are then fed as vertices into
 * a GEM batch builder. Each line string in the seven line groups is turned into breaklines through
 * CreateBreaklines. Those breaklines get a sharpness, a layer and either an influence or a
 * model-boundary entry. Only after all of this is the batch committed; on a bad member or an
 * exception the model is removed again and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using Bentley.ECObjects.Instance; 
using Bentley.Geometry.Common;
using Bentley.Geometry;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Construction;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.Alignment;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.IModel;
using Brimeto.Vce.Data.IModel.Schema;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Gem;
using DTMSharpness = Brimeto.Vce.Data.Construction.DTMSharpness;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Environment;
using Brimeto.Vce.Metrics;
using Brimeto.Vce.Partner;
using Brimeto.Vce.Partner.Rp8;
using Brimeto.Vce.UserInterfaces.Command;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter : IImporter
    {
        /// <summary>
        /// Returns true only when every group was processed and the GEM batch committed. A false
        /// return means the new model has already been taken out of the drawing container again.
        /// </summary>
        private bool ImportModelMesh(IModelMesh importMesh)
        {
            // The model is created before validation so that its serial number exists for the
            // record, the unique-name check and the boundary lookup below. Each failure path must
            // remove it by that serial.
            Model3D dtm = (Model3D)project.GetMemberContainer(MandatoryContainers.Drawing).Add(typeof(Model3D));

            // Recording the new serial on the import record links the source mesh to the created
            // model.
            importMesh.RelatedObjects.Add(dtm.SerialNumber);

			// This read sits outside the try block, so a failure here propagates to the caller
			// instead of being logged. The raw name is kept for the warning in the catch block.
			string objectName = importMesh.instance[SurfaceSchema.Surface.NAME].StringValue;

            try
            {
                // The unique name is derived from the imported name while excluding this model
                // itself. Both layer names below are then built from it.
                dtm.Name = Model3D.GetUniqueName(objectName, dtm, project.GetMemberContainer(MandatoryContainers.Drawing));

                string breaklineLayerName = string.Format(AssemblyContext.GetResourceString(DATA.GEM_CANT_CREATE_BECAUSE_ERROR_DURING_IMPORT_OF_OBJECT_0, true), dtm.Name);
                string boundaryLayerName = string.Format(AssemblyContext.GetResourceString(DATA.GEM_CANT_CREATE_BECAUSE_ERROR_DURING_IMPORT_OF_OBJECT_0, true), dtm.Name);
                // Vertices go into this builder and only become part of the model at CommitGem. An
                // early return leaves them uncommitted.
                GemBatchBuilder gemBatchBuilder = dtm.GetGemBatchBuilder();

                if (importMesh.Alignment != null)
                {
                    // Only the first snap-in of the alignment becomes the model's alignment. For
                    // example, with two snap-ins the first one's serial is stored and the warning
                    // below is logged.
                    if (importMesh.Alignment.SnapIns.Count > 0)
                        dtm.AlignmentSerialNumber = importMesh.Alignment.SnapIns[0].SerialNumber;

                    if (importMesh.Alignment.SnapIns.Count > 1)
                        importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString(DATA.GEM_MODEL3D_ALIGNMENT_WITH_TOO_MANY_HANDLES, true), dtm.SerialNumber);
                }

                // An 'as' cast yields null when the stored value is not a group construction.
                // Calling Members() on such a null group throws, which lands in the catch block
                // and is logged as an import error.
                IGroupConstruction pointStringGeodata = importMesh.instance[IModel.MODEL3D.PointstringGroup].NativeValue as IGroupConstruction;

                // The seven line groups below share one pattern but differ in sharpness, in
                // whether results become influences, model boundaries or both, and in which layer
                // they get.
                IGroupConstruction breakline = importMesh.instance[IModel.MODEL3D.Breakline].NativeValue as IGroupConstruction;
                IGroupConstruction breaklineDiscontinuity = importMesh.instance[IModel.MODEL3D.BreaklineDiscont].NativeValue as IGroupConstruction;
                IGroupConstruction confineLine = importMesh.instance[IModel.MODEL3D.ConfineLine].NativeValue as IGroupConstruction;
                IGroupConstruction confineLineDiscont = importMesh.instance[IModel.MODEL3D.ConfineLineDiscont].NativeValue as IGroupConstruction;
                IGroupConstruction convexBreakline = importMesh.instance[IModel.MODEL3D.ConvexBreakline].NativeValue as IGroupConstruction;
                IGroupConstruction warningSurface = importMesh.instance[IModel.MODEL3D.WarningSurface].NativeValue as IGroupConstruction;
                IGroupConstruction warningSurfaceDiscont = importMesh.instance[IModel.MODEL3D.WarningSurfaceDiscont].NativeValue as IGroupConstruction;

                // This is the boundary collection of the new model. Closed polysegs created below
                // are added to it.
                var selectionOut = ModelBoundaries.GetModelBoundaries(project, dtm.SerialNumber, true);


                // Every member must be a Coordinate. One foreign member aborts the whole import of
                // this mesh.
                foreach (var coordinate in pointStringGeodata.Members())
                {
                    Coordinate c = coordinate as Coordinate;
                    if (c == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }
                    DPoint3d p;
                    // The DPoint3d is copied field by field into the SDK's own point type before
                    // it is handed to the builder.
                    c.GetCoordinate(out p);

                    Point3D dp = new Point3D(p.x, p.y, p.z);
                    // Vertices are added in member order.
                    gemBatchBuilder.AddVertex(ref dp);
                }

                // Hard breaklines from this group are added both as terrain influences and, when
                // closed, as model boundaries.
                foreach (var ls in breakline.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    // A fresh alignment wrapper per line string keeps the snap-ins created for one
                    // line separate from those of the next. This is what lets the loops below see
                    // only the current line's results.
                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    // The transient selection gathers the serials of this line's snap-ins so they
                    // can be passed to AddInfluences in one call. It is disposed after that call.
                    using (TransientSelection influences = TransientSelection.NewSelection(project as IProjectInternals))
                    {
                        foreach (var snapin in centerLine.SnapIns)
                        {
                            Breakline bl = snapin as Breakline;
                            if (bl != null)
                            {
                                // Snap-ins that are not Breakline objects still become influences,
                                // just without a sharpness set.
                                bl.Sharpness = DTMSharpness.HARD;
                            }
                            influences.Add(snapin.SerialNumber);
                        }
                        dtm.AddInfluences(influences);
                    }

                    // Only closed polysegs qualify as model boundaries. An open polyseg or a
                    // non-polyseg snap-in is still assigned to the layer but only produces a
                    // warning.
                    foreach (var snapin in centerLine.SnapIns)
                    {
                        IPolyseg poly = snapin as IPolyseg;
                        if (poly != null && ((IHorizontalPolyseg)poly).ComputePolySeg().IsClosed)
                        {
                            selectionOut.Add(snapin.SerialNumber);
                        }
                        else
                        {
                            importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString(DATA.GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS, true), snapin.SerialNumber);
                        }
                        // Breaklines of this group go to the boundary layer, not the breakline
                        // layer.
                        AssignLayer(snapin as IViewMember, boundaryLayerName);
                    }
                }
                // Discontinuity breaklines are influences only. They never enter the boundary
                // collection.
                foreach (var ls in breaklineDiscontinuity.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    using (TransientSelection influences = TransientSelection.NewSelection(project as IProjectInternals))
                    {
                        foreach (var snapin in centerLine.SnapIns)
                        {
                            Breakline bl = snapin as Breakline;
                            if (bl != null)
                            {
                                bl.Sharpness = DTMSharpness.DISCONT;
                            }
                            influences.Add(snapin.SerialNumber);

                            AssignLayer(snapin as IViewMember, breaklineLayerName);
                        }
                        dtm.AddInfluences(influences);
                    }
                }
                // Confine lines become normal-sharpness influences on the breakline layer.
                foreach (var ls in confineLine.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    using (TransientSelection influences = TransientSelection.NewSelection(project as IProjectInternals))
                    {
                        foreach (var snapin in centerLine.SnapIns)
                        {
                            Breakline bl = snapin as Breakline;
                            if (bl != null)
                            {
                                bl.Sharpness = DTMSharpness.NORMAL;
                            }
                            influences.Add(snapin.SerialNumber);
                            AssignLayer(snapin as IViewMember, breaklineLayerName);
                        }
                        dtm.AddInfluences(influences);
                    }
                }
                // Handled exactly like the confine-line group, including NORMAL sharpness.
                foreach (var ls in confineLineDiscont.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    using (TransientSelection influences = TransientSelection.NewSelection(project as IProjectInternals))
                    {
                        foreach (var snapin in centerLine.SnapIns)
                        {
                            Breakline bl = snapin as Breakline;
                            if (bl != null)
                            {
                                bl.Sharpness = DTMSharpness.NORMAL;
                            }
                            influences.Add(snapin.SerialNumber);
                            AssignLayer(snapin as IViewMember, breaklineLayerName);
                        }
                        dtm.AddInfluences(influences);
                    }
                }
                // Convex breaklines are not added as influences. They only receive hard sharpness
                // and, when closed, boundary status.
                foreach (var ls in convexBreakline.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    foreach (var snapin in centerLine.SnapIns)
                    {
                        Breakline bl = snapin as Breakline;
                        if (bl != null)
                        {
                            bl.Sharpness = DTMSharpness.HARD;
                        }
                        IPolyseg poly = snapin as IPolyseg;
                        if (poly != null && ((IHorizontalPolyseg)poly).ComputePolySeg().IsClosed)
                        {
                            selectionOut.Add(snapin.SerialNumber);
                        }
                        else
                        {
                            importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString(DATA.GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS, true), snapin.SerialNumber);
                        }
                        AssignLayer(snapin as IViewMember, boundaryLayerName);
                    }
                }


                // Same treatment as the convex group: hard sharpness and boundary candidacy, with
                // no influence entry.
                foreach (var ls in warningSurface.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    foreach (var snapin in centerLine.SnapIns)
                    {                        
                        Breakline bl = snapin as Breakline;
                        if(bl != null)
                        {
                            bl.Sharpness = DTMSharpness.HARD;
                        }
                        IPolyseg poly = snapin as IPolyseg;
                        if (poly != null && ((IHorizontalPolyseg)poly).ComputePolySeg().IsClosed)
                        {
                            selectionOut.Add(snapin.SerialNumber);
                        }
                        else
                        {
                            importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString(DATA.GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS, true), snapin.SerialNumber);
                        }
                        AssignLayer(snapin as IViewMember, boundaryLayerName);
                    }
                }

                // Same as the warning-surface group above; the discontinuity variant also gets
                // HARD here.
                foreach (var ls in warningSurfaceDiscont.Members())
                {
                    LineString l = ls as LineString;
                    if (l == null)
                    {
                        project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
                        return false;
                    }

                    IModelAlignment centerLine = new IModelAlignment(importMesh.instance);
                    CreateBreaklines<Breakline>(centerLine, l);

                    foreach (var snapin in centerLine.SnapIns)
                    {
                        Breakline bl = snapin as Breakline;
                        if (bl != null)
                        {
                            bl.Sharpness = DTMSharpness.HARD;
                        }
                        IPolyseg poly = snapin as IPolyseg;
                        if (poly != null && ((IHorizontalPolyseg)poly).ComputePolySeg().IsClosed)
                        {
                            selectionOut.Add(snapin.SerialNumber);
                        }
                        else
                        {
                            importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString(DATA.GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS, true), snapin.SerialNumber);
                        }
                        AssignLayer(snapin as IViewMember, boundaryLayerName);
                    }
                }

                // Committing last means vertices and influences reach the model only if every
                // group passed its type checks.
                gemBatchBuilder.CommitGem();
                return true;
            }
            catch (Exception e)
            {
                e.HelpLink = String.Empty;
                // Any exception ends in a warning naming the original imported name, not the
                // unique name, with serial 0.
                importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString(DATA.GEM_CANT_CREATE_BECAUSE_ERROR_DURING_IMPORT_OF_OBJECT_0, true), objectName), 0);
                // The model is removed so a failed import leaves no partial terrain in the drawing
                // container.
                project.GetMemberContainer(MandatoryContainers.Drawing).Remove(dtm.SerialNumber);
            }
            return false;
        }
    }
}
