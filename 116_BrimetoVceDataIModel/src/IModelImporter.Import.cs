/*
 * Reads a civil model file into the project. It opens a DesignSync connection to the file, checks
 * the major version of the civil schema, then fetches every instance of that schema. The work runs
 * in three passes. First, each non-relationship instance is wrapped in a model object, keyed by
 * its source instance in a dictionary for its class. Second, each relationship looks up its source
 * and target in those dictionaries to link alignments, profiles, stationings, corridors, surfaces
 * and lines. Third, the groups are imported in a fixed order with progress reports, filtered by
 * importSettings.DataToImport. The connection is closed in a finally block, and the importedFile
 * field is returned.
 */
using System;
using System.Collections.Generic;
using Bentley.DesignSync;
using Bentley.DesignSync.Interfaces;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Operations;
using Bentley.EC.Persistence.Query;
using Bentley.Geometry;
using Bentley.Geometry.Common;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter : IImporter
    {
        /// <summary>
        /// Opens the file, builds and links model wrappers, and imports them into the project. Each
        /// stage reads state left by the stage before it. The import pass uses the
        /// CorridorComponent, Redundant, Original and ActiveProfile values set while relations are
        /// resolved. Any InconsistentModel or UnknownAction error aborts the whole import, but the
        /// connection is still closed.
        /// </summary>
        public IImportedFile Import(String fileName, IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // This is the only assignment to the out flag in this method, so callers always
            // receive false from here.
            needRecomputeProject = false;
            HostManagerDSConnection iConnection = null;
            RepositoryConnection ecConnection = null;
            // This initial value is not read: the mesh loop assigns importSettings.DataToImport to
            // it before using it.
            DataImportAction importAction = DataImportAction.AllObjects;

            // The project is cast to the concrete Project type, so a caller passing another
            // IProject implementation fails here with InvalidCastException before anything is
            // opened.
            this.project = (Brimeto.Vce.Core.Components.Project)iProject;
            this.importInformation = importInformation;
            // The file is recorded in the import information before the file is opened. It
            // therefore stays recorded even if opening or reading fails later.
            this.importInformation.AddFile(fileName);
            // Clears any raw data left from an earlier call on the same importer instance.
            this.RawDataBlock = null;

            Bentley.ECSystem.Session.ECSession ecSession = Bentley.ECSystem.Session.SessionManager.CreateSession();

            iConnection = new HostManagerDSConnection();
            // The connection is opened outside the try block. The finally below can only close it
            // once designSyncConnection has been created from it.
            ecConnection = DesignSyncHelper.Open(ecSession, "", fileName, new ConnectionInfo(0), true);
            DesignSyncConnection designSyncConnection = DesignSyncConnectionServiceFactory.CreateInstance(iConnection, ecConnection);

            try
            {

                // The schema context is taken from the wrapped connection so that the schema
                // lookup resolves against the schemas stored in this file.
                IECSchemaContext schemaContext = PersistenceServiceFactory.GetService().GetSchemaContext(designSyncConnection.Connection);
                IECSchema schema = ECObjects.LocateSchema(IModelHelper.Namespaces.CIVIL, SchemaMatchType.Exact, null, schemaContext);
                // A missing civil schema is rejected, and so is any major version above 1. Only
                // versions 0 and 1 get past this check. For example, version 2.0 throws
                // UnsupportedModelVersion.
                if (schema == null || schema.VersionMajor > 1)
                {
                    throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.UnsupportedModelVersion", false));
                }

                // All instances of the civil schema come back in one list, relationship instances
                // included. The loops below split them by runtime type and class name.
                IList<Bentley.ECObjects.Instance.IECInstance> instances = designSyncConnection.QueryAll(new String[] { schema.FullName }, null);

                #region create model objects
                // Each dictionary maps the source instance to its wrapper, and the relation pass
                // looks up a relationship's Source and Target by these keys. Dictionary.Add throws
                // ArgumentException if two instances in the list compare equal and fall into the
                // same dictionary.
                Dictionary<IECInstance, IModelProfile> profiles = new Dictionary<IECInstance, IModelProfile>();
                Dictionary<IECInstance, IModelAlignment> alignments = new Dictionary<IECInstance, IModelAlignment>();
                Dictionary<IECInstance, IModelCorridor> corridors = new Dictionary<IECInstance, IModelCorridor>();
                // Corridor alignments are kept apart from plain alignments. Relations such as
                // TakeOffElementRelation and ProfileAlignmentRelation only resolve against this
                // dictionary, while ReferenceAlignmentRelation only resolves against the plain
                // one.
                Dictionary<IECInstance, IModelAlignment> corridorAlignments = new Dictionary<IECInstance, IModelAlignment>();
                // This dictionary holds both CorridorMeshElement and MeshElement wrappers. The
                // mesh import loop and MeshElementRelation treat the two classes alike.
                Dictionary<IECInstance, IModelMesh> corridorSurfaceMeshes = new Dictionary<IECInstance, IModelMesh>();
                Dictionary<IECInstance, IModelCorridorSurface> corridorSurfaces = new Dictionary<IECInstance, IModelCorridorSurface>();
                Dictionary<IECInstance, IModelStationing> stationings = new Dictionary<IECInstance, IModelStationing>();
                // Both point classes share this dictionary, told apart only by the boolean given
                // to the IModelPoint constructor.
                Dictionary<IECInstance, IModelPoint> points = new Dictionary<IECInstance, IModelPoint>();
                Dictionary<IECInstance, IModelCorridorSurfaceLine> corridorSurfaceLines = new Dictionary<IECInstance, IModelCorridorSurfaceLine>();
                Dictionary<IECInstance, IModelCorridorSurfaceRange> corridorSurfaceRanges = new Dictionary<IECInstance, IModelCorridorSurfaceRange>();
                // Range meshes are the only meshes MeshAlignmentRelation can bind to an alignment.
                // They are imported last, through ImportModelMesh.
                Dictionary<IECInstance, IModelMesh> corridorSurfaceRangeMeshes = new Dictionary<IECInstance, IModelMesh>();
                Dictionary<IECInstance, IModelStationEquation> stationEquations = new Dictionary<IECInstance, IModelStationEquation>();
                Dictionary<IECInstance, IModelCorridorLine> corridorLines = new Dictionary<IECInstance, IModelCorridorLine>();
                // Relationships are buffered here rather than resolved on sight. A relationship
                // can precede its endpoint elements in the query result, so it can only be linked
                // after every element has been wrapped.
                List<IECRelationshipInstance> relationships = new List<IECRelationshipInstance>();
                // Collects instances by class name when no case handles them. It also receives
                // relationships of unknown classes, and AlternateElementRelation instances whose
                // ends do not resolve.
                Dictionary<String, List<IECInstance>> unknownInstances = new Dictionary<string, List<IECInstance>>();
                // Groups every relationship instance by its class name, creating a list for a name
                // the first time it is seen.
                Dictionary<String, List<IECInstance>> knownAssembliesByClass = new Dictionary<String, List<IECInstance>>();

                foreach (IECInstance instance in instances)
                {
                    // Relationship instances are checked first and skipped with continue, so the
                    // class-name switch below only ever sees plain element instances.
                    if (instance is IECRelationshipInstance)
                    {
                        List<IECInstance> kai;
                        if (!knownAssembliesByClass.TryGetValue(instance.ClassDefinition.Name, out kai))
                        {
                            kai = new List<IECInstance>();
                            knownAssembliesByClass.Add(instance.ClassDefinition.Name, kai);
                        }
                        kai.Add(instance);
                        relationships.Add(instance as IECRelationshipInstance);
                        continue;
                    }

                    // The switch dispatches on the exact EC class name. A class name that matches
                    // no case falls to the default branch and is grouped in unknownInstances
                    // rather than rejected.
                    switch (instance.ClassDefinition.Name)
                    {
                        case "AlignmentElement": alignments.Add(instance, new IModelAlignment(instance)); break;
                        case "ProfileElement": profiles.Add(instance, new IModelProfile(instance)); break;
                        case "CorridorNameElement": corridors.Add(instance, new IModelCorridor(instance)); break;
                        case "CorridorAlignmentElement": corridorAlignments.Add(instance, new IModelAlignment(instance)); break;
                        case "CorridorMeshElement": corridorSurfaceMeshes.Add(instance, new IModelMesh(instance)); break;
                        case "CorridorMeshRangeElement": corridorSurfaceRangeMeshes.Add(instance, new IModelMesh(instance)); break;
                        case "CorridorMeshStationingElement": stationings.Add(instance, new IModelStationing(instance)); break;
                        // The true and false arguments are the only difference between the
                        // wrappers made for CorridorPointElement and PointElement.
                        case "CorridorPointElement": points.Add(instance, new IModelPoint(instance, true)); break;
                        case "PointElement": points.Add(instance, new IModelPoint(instance, false)); break;
                        case "CorridorSurfaceElement": corridorSurfaces.Add(instance, new IModelCorridorSurface(instance)); break;
                        case "CorridorSurfaceProfileElement": corridorSurfaceLines.Add(instance, new IModelCorridorSurfaceLine(instance)); break;
                        case "CorridorSurfaceRangeElement": corridorSurfaceRanges.Add(instance, new IModelCorridorSurfaceRange(instance)); break;
                        // MeshElement goes into the same dictionary as CorridorMeshElement, so it
                        // is filtered by the same open/closed rules in the mesh import loop.
                        case "MeshElement": corridorSurfaceMeshes.Add(instance, new IModelMesh(instance)); break;
                        case "StationIndexElement": stationEquations.Add(instance, new IModelStationEquation(instance)); break;
                        case "SuperelevationElement": corridorLines.Add(instance, new IModelCorridorLine(instance)); break;
                        // Unhandled classes are grouped by name, with a list created the first
                        // time a name is seen.
                        default:
                            {
                                List<IECInstance> kai;
                                if (!unknownInstances.TryGetValue(instance.ClassDefinition.Name, out kai))
                                {
                                    kai = new List<IECInstance>();
                                    unknownInstances.Add(instance.ClassDefinition.Name, kai);
                                }
                                kai.Add(instance);
                                break;
                            }
                    }
                }
                #endregion

                #region create relations
                // This pass only links wrappers that already exist. It creates no new model
                // objects, so it has to run after the sorting loop above.
                foreach (IECRelationshipInstance instance in relationships)
                {
                    // Most cases end with continue whether or not both ends resolve, so an
                    // unresolved relation of a handled class is dropped silently.
                    // MeshPointRelation throws instead. AlternateElementRelation breaks out to the
                    // unknown-instance grouping below the switch.
                    switch (instance.ClassDefinition.Name)
                    {
                        case "AlternateElementRelation":
                            {
                                IModelProfile profile = null;
                                IModelAlignment alignment = null;
                                // Target must be a profile and Source a plain alignment. Corridor
                                // alignments are not searched here.
                                if (profiles.TryGetValue(instance.Target, out profile) && alignments.TryGetValue(instance.Source, out alignment))
                                {
                                    if (instance.ClassDefinition.Name == "AlternateElementRelation")
                                    {
                                        // Each alignment may receive only one such relation. A
                                        // second one finds ActiveProfile already set and aborts
                                        // with InconsistentModel.
                                        if (alignment.ActiveProfile != null)
                                        {
                                            throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                        }

                                        alignment.ActiveProfile = profile;
                                        // Drops the profile from the alternate list if it is
                                        // there, so a profile is never both the active profile and
                                        // an alternate.
                                        if (alignment.AlternateProfiles.Contains(profile))
                                        {
                                            alignment.AlternateProfiles.Remove(profile);
                                        }
                                    }
                                    else if (profile != alignment.ActiveProfile)
                                    {
                                        alignment.AlternateProfiles.Add(profile);
                                    }

                                    // The back-link from profile to alignment is what the profile
                                    // import loops test to decide whether a profile is active.
                                    profile.Alignment = alignment;
                                    continue;
                                }
                            }
                            // This break, unlike the continue used by the other cases, leaves the
                            // switch. An AlternateElementRelation whose ends did not resolve is
                            // therefore grouped in unknownInstances.
                            break;
                        case "StationingElementRelation":
                            {
                                IModelAlignment alignment = null;
                                IModelStationing stationing = null;
                                if (alignments.TryGetValue(instance.Source, out alignment) && stationings.TryGetValue(instance.Target, out stationing))
                                {
                                    // An alignment can have only one stationing. A second
                                    // StationingElementRelation for the same source aborts the
                                    // import.
                                    if (alignment.Stationing != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }

                                    alignment.Stationing = stationing;
                                    continue;
                                }
                            }
                            continue;
                        // A corridor alignment that mirrors a plain alignment is marked Redundant
                        // and remembers the plain one as Original. The corridor alignment loop
                        // then skips importing it.
                        case "MirrorAlignmentRelation":
                            {
                                IModelAlignment alignment = null;
                                IModelAlignment mirroredalignment = null;
                                if (alignments.TryGetValue(instance.Source, out alignment) && corridorAlignments.TryGetValue(instance.Target, out mirroredalignment))
                                {
                                    // Redundant and Original are set together here, so code in
                                    // this method that sees Redundant can follow Original back to
                                    // a plain alignment.
                                    mirroredalignment.Redundant = true;
                                    mirroredalignment.Original = alignment;
                                    continue;
                                }
                            }
                            continue;
                        // The source alignment gets the target as its BaseAlignment. Both ends
                        // must be plain alignments, and a source may have only one base.
                        case "ReferenceAlignmentRelation":
                            {
                                IModelAlignment alignment = null;
                                IModelAlignment referencedalignment = null;
                                if (alignments.TryGetValue(instance.Source, out alignment) && alignments.TryGetValue(instance.Target, out referencedalignment))
                                {
                                    if (alignment.BaseAlignment != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }

                                    alignment.BaseAlignment = referencedalignment;
                                    continue;
                                }
                            }
                            continue;
                        // Corridor alignments attached this way are flagged as corridor components
                        // and added to the corridor's entities. No uniqueness check is made, so
                        // repeated relations add the alignment again.
                        case "TakeOffElementRelation":
                            {
                                IModelCorridor corridor = null;
                                IModelAlignment alignment = null;
                                if (corridors.TryGetValue(instance.Source, out corridor) && corridorAlignments.TryGetValue(instance.Target, out alignment))
                                {
                                    alignment.CorridorComponent = true;
                                    corridor.AddEntity(alignment);
                                    continue;
                                }
                            }
                            continue;
                        // Only one plain alignment may be a corridor's main entity. A second one
                        // aborts. The main entity's first snap-in is later passed to
                        // ImportCorridor.
                        case "CorridorAlignmentRelation":
                            {
                                IModelCorridor corridor = null;
                                IModelAlignment alignment = null;
                                if (corridors.TryGetValue(instance.Source, out corridor) && alignments.TryGetValue(instance.Target, out alignment))
                                {
                                    // Without this check a second relation would silently replace
                                    // the main entity that ImportCorridor receives.
                                    if (corridor.MainEntity != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }

                                    corridor.MainEntity = alignment;
                                    // Flagging the alignment keeps it out of the linestring
                                    // conversion loop further down.
                                    alignment.CorridorComponent = true;
                                    corridor.AddEntity(alignment);
                                    continue;
                                }
                            }
                            continue;
                        // Station equations are appended in relationship order, with no duplicate
                        // check.
                        case "MeshStationEquationRelation":
                            {
                                IModelStationing stationing = null;
                                IModelStationEquation stationEquation = null;
                                if (stationings.TryGetValue(instance.Source, out stationing) && stationEquations.TryGetValue(instance.Target, out stationEquation))
                                {
                                    stationing.StationEquations.Add(stationEquation);
                                    continue;
                                }
                            }
                            continue;
                        // MeshPointRelation is the one case where unresolved ends are fatal. If
                        // either lookup fails, the import aborts rather than skipping the
                        // relation.
                        case "MeshPointRelation":
                            {
                                IModelCorridorSurface surface = null;
                                IModelCorridorSurfaceLine line = null;
                                if (corridorSurfaces.TryGetValue(instance.Source, out surface) && corridorSurfaceLines.TryGetValue(instance.Target, out line))
                                {
                                    surface.SurfaceLines.Add(line);
                                    continue;
                                }

                                throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                            }
                        // A surface line is bound to at most one corridor alignment. A second
                        // binding aborts.
                        case "ProfileAlignmentRelation":
                            {
                                IModelCorridorSurfaceLine line = null;
                                IModelAlignment alignment = null;
                                if (corridorSurfaceLines.TryGetValue(instance.Source, out line) && corridorAlignments.TryGetValue(instance.Target, out alignment))
                                {
                                    if (line.LinearEntity != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }
                                    line.LinearEntity = alignment;
                                    continue;
                                }
                            }
                            continue;
                        // Surface ranges are appended to the surface in relationship order.
                        case "MeshRangeRelation":
                            {
                                IModelCorridorSurface surface = null;
                                IModelCorridorSurfaceRange range = null;
                                if (corridorSurfaces.TryGetValue(instance.Source, out surface) && corridorSurfaceRanges.TryGetValue(instance.Target, out range))
                                {
                                    surface.SurfaceRanges.Add(range);
                                    continue;
                                }
                            }
                            continue;
                        // Meshes and corridor surfaces (the next case) are both added to the same
                        // CorridorSurfaces collection of the corridor.
                        case "MeshElementRelation"://between CorridorElement and CorridorMeshElement
                            {
                                IModelCorridor corridor = null;
                                IModelMesh mesh = null;
                                if (corridors.TryGetValue(instance.Source, out corridor) && corridorSurfaceMeshes.TryGetValue(instance.Target, out mesh))
                                {
                                    corridor.CorridorSurfaces.Add(mesh);
                                    continue;
                                }
                            }
                            continue;
                        case "CorridorElementRelation"://between CorridorElement and CorridorSurfaceElement
                            {
                                IModelCorridor corridor = null;
                                IModelCorridorSurface surface = null;
                                if (corridors.TryGetValue(instance.Source, out corridor) && corridorSurfaces.TryGetValue(instance.Target, out surface))
                                {
                                    corridor.CorridorSurfaces.Add(surface);
                                    continue;
                                }
                            }
                            continue;
                        // A surface line can be added to a range here and to a surface through
                        // MeshPointRelation. Both paths keep a reference to the same wrapper
                        // object.
                        case "RangeProfileRelation":
                            {
                                IModelCorridorSurfaceRange range = null;
                                IModelCorridorSurfaceLine line = null;
                                if (corridorSurfaceRanges.TryGetValue(instance.Source, out range) && corridorSurfaceLines.TryGetValue(instance.Target, out line))
                                {
                                    range.SurfaceLines.Add(line);
                                    continue;
                                }
                            }
                            continue;
                        // Superelevation lines are collected on the corridor in relationship
                        // order.
                        case "CorridorSuperelevationRelation":
                            {
                                IModelCorridor corridor = null;
                                IModelCorridorLine line = null;
                                if (corridors.TryGetValue(instance.Source, out corridor) && corridorLines.TryGetValue(instance.Target, out line))
                                {
                                    corridor.CorridorLines.Add(line);
                                    continue;
                                }
                            }
                            continue;
                        // Each superelevation line may be bound to one corridor alignment, and
                        // binding it flags that alignment as a corridor component.
                        case "ProfileSuperelevationRelation":
                            {
                                IModelCorridorLine line = null;
                                IModelAlignment alignment = null;
                                if (corridorLines.TryGetValue(instance.Source, out line) && corridorAlignments.TryGetValue(instance.Target, out alignment))
                                {
                                    if (line.LinearEntity != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }
                                    line.LinearEntity = alignment;
                                    alignment.CorridorComponent = true;
                                    continue;
                                }
                            }
                            continue;
                        // Only range meshes can be bound here, each to at most one plain
                        // alignment. The binding also flags the alignment so that the linestring
                        // conversion skips it.
                        case "MeshAlignmentRelation":
                            {
                                IModelMesh mesh = null;
                                IModelAlignment alignment = null;
                                if (corridorSurfaceRangeMeshes.TryGetValue(instance.Source, out mesh) && alignments.TryGetValue(instance.Target, out alignment))
                                {
                                    if (mesh.Alignment != null)
                                    {
                                        throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.InconsistentModel", false));
                                    }

                                    mesh.Alignment = alignment;
                                    alignment.CorridorComponent = true;
                                    continue;
                                }
                            }
                            continue;
                    }
                    // Only relationships reach this point: those whose class name matched no case,
                    // and AlternateElementRelation instances that failed to resolve. They are
                    // grouped by class name like unknown elements.
                    List<IECInstance> kai;
                    if (!unknownInstances.TryGetValue(instance.ClassDefinition.Name, out kai))
                    {
                        kai = new List<IECInstance>();
                        unknownInstances.Add(instance.ClassDefinition.Name, kai);
                    }
                    kai.Add(instance);
                }
                #endregion

                #region create things
                // Evaluates to 60. It is passed unchanged as the second argument of every
                // ReportProgress call below.
                int scoring = 480 / 8;

                // Each import stage resets this counter to 1 before its loop, so the third
                // ReportProgress argument runs from 1 up to that stage's item count. The first
                // stage relies on this initial value instead of a reset.
                int progress = 1;
                // Every stage except the two mesh loops is skipped when DataToImport is
                // OnlyDesign.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    foreach (IModelAlignment aligment in alignments.Values)
                    {
                        // Progress is reported before each item is imported, so the report for
                        // item n is sent while item n is still pending.
                        ReportProgress(1, scoring, progress++, alignments.Count, AssemblyContext.GetResourceString("IModelImporter.Alignments", true));
                        ImportAlignment2(aligment);
                    }
                }

                // Corridor alignments are imported after plain alignments, using ImportAlignment
                // rather than ImportAlignment2.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    foreach (IModelAlignment aligment in corridorAlignments.Values)
                    {
                        ReportProgress(33, scoring, progress++, corridorAlignments.Count, AssemblyContext.GetResourceString("IModelImporter.Corridorlignments", true));

                        // Mirrored copies are not imported. If a copy is a corridor component, the
                        // flag moves to its Original instead.
                        if (!aligment.Redundant)
                        {
                            ImportAlignment(aligment);
                        }
                        else if (aligment.CorridorComponent)
                        {
                            // This must run before the 3D alignment loop below. That loop reads
                            // CorridorComponent, and without this step the original plain
                            // alignment would still be converted to linestrings.
                            aligment.Original.CorridorComponent = true;
                        }
                    }
                }

                // Profiles are imported in two passes, so that each alignment's active profile
                // goes in before any alternate or unattached profile.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    // The first pass takes only profiles that are the active profile of their own
                    // alignment.
                    foreach (IModelProfile profile in profiles.Values)
                    {
                        if (profile.Alignment != null && profile.Alignment.ActiveProfile == profile)
                        {
                            ReportProgress(41, scoring, progress++, profiles.Count, AssemblyContext.GetResourceString("IModelImporter.Profile", true));
                            ImportVerticalAlignments(profile);
                        }
                    }

                    // The second condition is the exact complement of the first, so each profile
                    // is imported once. The shared counter ends at profiles.Count. For example,
                    // with three profiles of which one is active, the first pass reports 1 and the
                    // second pass reports 2 and 3.
                    foreach (IModelProfile profile in profiles.Values)
                    {
                        if (profile.Alignment == null || profile.Alignment.ActiveProfile != profile)
                        {
                            ReportProgress(41, scoring, progress++, profiles.Count, AssemblyContext.GetResourceString("IModelImporter.Profile", true));
                            ImportVerticalAlignments(profile);
                        }
                    }
                }

                // This stage runs after all alignments and profiles are in. By then the
                // CorridorComponent flags, including those moved from mirrored copies, are final.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    foreach (IModelAlignment alignment in alignments.Values)
                    {
                        ReportProgress(11, scoring, progress++, alignments.Count, AssemblyContext.GetResourceString("IModelImporter.3DAlignments", true));
                        // Conversion happens only under the AsLineString setting, and only for
                        // alignments no corridor, superelevation line or range mesh has claimed.
                        // Progress is still reported for every alignment.
                        if (importSettings.BasicAlignmentAsType == IModelHelper.BasicGeometryExportType.AsLineString)
                        {
                            if (!alignment.CorridorComponent)
                            {
                                ConvertAlignmentToLinestrings(alignment);
                            }
                        }
                    }
                }

                // This loop runs even when DataToImport is OnlyDesign. That value, like any other
                // not listed, reaches the default branch and throws UnknownAction, but only when
                // at least one mesh exists.
                progress = 1;
                foreach (IModelMesh mesh in corridorSurfaceMeshes.Values)
                {
                    ReportProgress(50, scoring, progress++, corridorSurfaceMeshes.Count, AssemblyContext.GetResourceString("IModelImporter.TINMeshes", true));
                    importAction = importSettings.DataToImport;
                    switch (importAction)
                    {
                        case DataImportAction.CivilObjectsOnly:
                            {
                                bool closedMesh;
                                // A mesh is imported here only when QueryIsClosed succeeds and
                                // reports it open. A mesh whose closedness cannot be determined is
                                // skipped, as are closed meshes.
                                if (mesh.QueryIsClosed(out closedMesh) == true && closedMesh == false)
                                {
                                    ImportMesh(mesh);
                                }
                                break;
                            }
                        // The mirror of the case above: only meshes that QueryIsClosed reports as
                        // closed are imported.
                        case DataImportAction.SolidMeshesOnly:
                            {
                                bool closedMesh;
                                if (mesh.QueryIsClosed(out closedMesh) && closedMesh == true)
                                {
                                    ImportMesh(mesh);
                                }
                                break;
                            }
                        // With AllObjects, each mesh is imported without asking whether it is
                        // closed.
                        case DataImportAction.AllObjects:
                            ImportMesh(mesh);
                            break;
                        default:
                            throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.UnknownAction", false));
                    }
                }

                // Corridor surfaces follow the same open/closed rules as meshes, except where the
                // corridor-mesh flag from importSettings overrides them.
                progress = 1;
                foreach (IModelCorridorSurface mesh in corridorSurfaces.Values)
                {
                    ReportProgress(65, scoring, progress++, corridorSurfaces.Count, AssemblyContext.GetResourceString("IModelImporter.CorridorSurfaces", true));
                    bool isClosed = false;

                    switch (importSettings.DataToImport)
                    {
                        // In the CivilObjectsOnly case, corridor surfaces are imported only when
                        // the corridor-mesh flag is set, and then only if they are open.
                        case DataImportAction.CivilObjectsOnly:
                            if (importSettings.IncludeCorridorMeshesFlag())
                            {
                                if (mesh.QueryIsClosed(out isClosed) == true && isClosed == false)
                                {
                                    ImportMesh(mesh);
                                }
                            }
                            break;
                        // Closed surfaces are imported whatever the corridor-mesh flag says.
                        case DataImportAction.SolidMeshesOnly:
                            if (mesh.QueryIsClosed(out isClosed) && isClosed == true)
                            {
                                ImportMesh(mesh);
                            }
                            break;
                        case DataImportAction.AllObjects:
                            // With AllObjects and the flag unset, only closed surfaces are
                            // imported. With the flag set, every surface is imported. For example,
                            // with the flag unset an open surface hits the inner break, while a
                            // closed one reaches ImportMesh.
                            if (!importSettings.IncludeCorridorMeshesFlag())
                            {
                                if (!(mesh.QueryIsClosed(out isClosed) && isClosed == true))
                                {
                                    break;
                                }
                            }

                            ImportMesh(mesh);
                            break;
                        default:
                            throw new ApplicationException(AssemblyContext.GetResourceString("IModelImporter.UnknownAction", false));
                    }
                }

                // Corridors are imported after alignments, profiles and meshes. ImportCorridor
                // receives the main entity's first snap-in, which exists only if the alignment
                // import produced one.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    foreach (IModelCorridor corridor in corridors.Values)
                    {
                        ReportProgress(75, scoring, progress++, corridors.Count, AssemblyContext.GetResourceString("IModelImporter.Corridors", true));

                        // If there is no main entity, or it has no snap-ins, ImportCorridor is
                        // called with null.
                        if (corridor.MainEntity != null && corridor.MainEntity.SnapIns.Count > 0)
                        {
                            ImportCorridor(corridor, corridor.MainEntity.SnapIns[0]);
                        }
                        else
                        {
                            ImportCorridor(corridor, null);
                        }
                    }
                }

                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    // The grid coordinate definition is set up lazily, only once a point import
                    // succeeds, so files with no imported points leave it untouched.
                    bool gridCsdInitialized = false;

                    foreach (IModelPoint point in points.Values)
                    {
                        ReportProgress(83, scoring, progress++, points.Count, AssemblyContext.GetResourceString("IModelImporter.Points", true));

                        if (this.ImportPoint(point))
                        {
                            // If no container is provided, or InitializeGridCSD returns false, the
                            // flag stays false. Initialization is then tried again after the next
                            // successful point.
                            if (!gridCsdInitialized)
                            {
                                CSDContainer csdContainer = CSDContainer.ProvideCSDContainer((IProject)this.project);
                                if (csdContainer != null)
                                {
                                    gridCsdInitialized = csdContainer.InitializeGridCSD();
                                }
                            }
                        }
                    }
                }

                // Range meshes go in last, through ImportModelMesh, after the alignments they may
                // be bound to have been imported.
                if (importSettings.DataToImport != DataImportAction.OnlyDesign)
                {
                    progress = 1;
                    foreach (IModelMesh mesh in corridorSurfaceRangeMeshes.Values)
                    {
                        ReportProgress(96, scoring, progress++, corridorSurfaceRangeMeshes.Count, AssemblyContext.GetResourceString("IModelImporter.CorridorRangeMeshes", true));
                        this.ImportModelMesh(mesh);
                    }
                }
                #endregion

            }
            finally
            {
                // The connection is closed whether the import finished or threw, and the reference
                // is cleared. Any exception still propagates to the caller after the close.
                if (designSyncConnection != null)
                {
                    DesignSyncHelper.Close(designSyncConnection.Connection);
                    designSyncConnection = null;
                }
            }

            // The field is returned as is when null. When it is set, its full name is overwritten
            // with the path that was opened.
            if (importedFile != null)
            {
                importedFile.FileProperties.FullName = fileName;
            }
            return importedFile;
        }
    }
}
