/*
 * Computes earthwork volumes between a base surface and a method surface or isopach, storing each
 * result on a named volume surface held in the world view. Both volume methods run the same steps
 * in order: look up the surfaces, build volume settings, compose a surface name from resource
 * strings and project settings, then reuse, find or create the target surface. The surface type
 * depends on ComputeUsingGrids: SurfaceVolumeGrid when it is set, Model3D when it is not. After
 * the volume computation, each target's serial number is recorded once in temporaryVolumeSerials
 * and UpdateProgress is called.
 */
using System;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        /// <summary>
        /// Computes volumes for a user selection, or for the whole surface when selection is null.
        /// On entry, volumeSurface may hold a surface from an earlier call that should be reused.
        /// On return, it holds the surface the volumes were actually written to, so the caller can
        /// pass it back in.
        /// </summary>
        private Results ComputeSelectionVolumes(
            UserSelection selection, Brimeto.Vce.Geometry.PolySeg.PolySeg boundary, uint baseSurfaceId, uint methodSurfaceId, double verticalAdjustment, VolumeQuantityType quantityType, bool makeUniqueName, IComputeVolume isopach,
            ref IComputeVolume volumeSurface)
        {
            Settings settings = default(Settings);
            IModel3DCompSettings compSettings = default(IModel3DCompSettings);
            // The base surface is fetched from the world view before the method-surface check, so
            // a bad base id fails before the ArgumentException below.
            Model3D baseSurface = (Model3D)this.worldView[baseSurfaceId];
            // A method surface id of zero is rejected even when an isopach is supplied, because
            // the no-selection path below always needs a method surface.
            bool noMethodSurface = methodSurfaceId == 0;
            if (noMethodSurface)
            {
                throw new ArgumentException(
                          "methodSurfaceUID != BentleyUniqueID_extensions.Null",
                          "methodSurfaceUID");
            }
            Model3D methodSurface = (Model3D)this.worldView[methodSurfaceId];
            // These values request complete volumes with a volume-only summary, with no z
            // increment, index or datum. The boundary limits the computation to the given outline.
            settings = new Settings
                {method = Method.MM_COMPLETE, summary = Summary.MS_VOLUME_ONLY, zIncrement = 0.0, zIndex = 0.0, zDatum = 0.0, boundary = boundary, verticalAdjustment = verticalAdjustment
                };
            compSettings = Model3DCompSettings.ProvideSettingsObject(this.project);
            string isopachName;
            // When the project has no settings object, intersectMethod and zAreaTol keep the
            // default values of the Settings struct.
            bool hasCompSettings = compSettings != null;
            if (hasCompSettings)
            {
                settings.intersectMethod = compSettings.DefaultIsopachCalculationMethod;
                settings.zAreaTol = compSettings.ZeroAreaTolerance;
                string configuredName = compSettings.IsopachName;
                // A null or whitespace-only configured name reduces to an empty string here. The
                // empty check below then swaps in the resource-string default, so isopachName is
                // never empty or null after this block.
                bool noConfiguredName = configuredName == null;
                string trimmedName;
                if (noConfiguredName)
                {
                    trimmedName = null;
                }
                else
                {
                    trimmedName = configuredName.Trim();
                }
                bool noTrimmedName = trimmedName == null;
                if (noTrimmedName)
                {
                    trimmedName = string.Empty;
                }
                isopachName = trimmedName;
                bool isopachNameEmpty = string.IsNullOrEmpty(isopachName);
                if (isopachNameEmpty)
                {
                    isopachName = AssemblyContext.GetResourceString(
                               "73d901e5-83d3-4f30-9a15-7d57439fc665", true);
                }
            }
            else
            {
                isopachName = AssemblyContext.GetResourceString("73d901e5-83d3-4f30-9a15-7d57439fc665", true);
            }
            string typeName;
            // Each quantity type picks its own label for the name. Subgrades and any value not
            // listed share one label.
            switch (quantityType)
            {
                case VolumeQuantityType.TopsoilRemoval:
                    typeName = AssemblyContext.GetResourceString("a5718e63-3c4e-4145-a410-9eee460a7629", true);
                    break;
                case VolumeQuantityType.TopsoilReplacement:
                    typeName = AssemblyContext.GetResourceString("50df7938-d09d-477a-b29e-2aac28b7e204", true);
                    break;
                case VolumeQuantityType.Strata:
                    typeName = AssemblyContext.GetResourceString("5d827a70-9013-4432-a254-9ff529719c36", true);
                    break;
                case VolumeQuantityType.OverExcavate:
                    typeName = AssemblyContext.GetResourceString("5c6c0b58-87c4-4306-9af8-6351dfbcb316", true);
                    break;
                case VolumeQuantityType.Subgrades:
                default:
                    typeName = AssemblyContext.GetResourceString("29cd0c11-9950-45d8-986a-0e8402b25d48", true);
                    break;
            }
            // A missing selection or empty selection name yields an empty string, and
            // BuildVolumeSurfaceName then leaves out the selection part.
            string selectionName = ((selection == null || string.IsNullOrEmpty(selection.Name))
                ? string.Empty
                : selection.Name.Trim());
            string surfaceName = ReportDataGenerator.BuildVolumeSurfaceName(quantityType, baseSurface, isopachName, typeName, selectionName);
            // A new target is needed when none was passed in, or when the passed surface is no
            // longer in the world view.
            bool needsSurface = volumeSurface == null ||
                          !this.worldView.Contains(((IUnique)volumeSurface).SerialNumber);
            if (needsSurface)
            {
                // The unique-name path appends a localized label and "_volume" first.
                // GetUniqueName then adjusts that name against the world view for the surface type
                // in use.
                if (makeUniqueName)
                {
                    string volumeLabel = AssemblyContext.GetResourceString("1ed6094b-37b5-499b-92db-72d0084d24a6", true);
                    surfaceName = string.Concat(surfaceName, "\\", volumeLabel, "_volume");
                    bool computeUsingGrids = this.ComputeUsingGrids;
                    if (computeUsingGrids)
                    {
                        surfaceName = SurfaceVolumeGrid.GetUniqueName(
                                    surfaceName,
                                    null,
                                    this.worldView);
                    }
                    else
                    {
                        surfaceName = Model3D.GetUniqueName(surfaceName, null, this.worldView);
                    }
                }
                // An existing surface with the final name is reused. Only when FindName returns
                // null is a new surface added to the world view.
                bool computeUsingGrids2 = this.ComputeUsingGrids;
                if (computeUsingGrids2)
                {
                    volumeSurface = SurfaceVolumeGrid.FindName(
                            this.worldView, surfaceName);
                    bool notFound = volumeSurface == null;
                    if (notFound)
                    {
                        SurfaceVolumeGrid surfaceVolumeGrid =
                            (SurfaceVolumeGrid)this.worldView.Add(
                                typeof(SurfaceVolumeGrid)
                                   .GUID);
                        volumeSurface = surfaceVolumeGrid;
                        surfaceVolumeGrid.Name = surfaceName;
                        // A new grid takes its cell resolution from GridResolution and is classed
                        // as proposed.
                        surfaceVolumeGrid.Resolution = this.GridResolution;
                        surfaceVolumeGrid.Classification = SurfaceClassification.Proposed;
                    }
                }
                else
                {
                    volumeSurface = Model3D.FindName(this.worldView, surfaceName);
                    bool notFound = volumeSurface == null;
                    if (notFound)
                    {
                        Model3D model3D =
                            (Model3D)this.worldView.Add(
                                typeof(Model3D)
                                   .GUID);
                        volumeSurface = model3D;
                        model3D.Name = surfaceName;
                        model3D.Classification = SurfaceClassification.Proposed;
                        // OR-ing the flag adds volume display while keeping any mode bits the new
                        // surface already has.
                        model3D.Mode |= DisplayMode.VOLUME;
                    }
                }
            }
            else
            {
                // A reused surface is renamed only when no other surface of the same type already
                // has the name. Otherwise it keeps its current name.
                bool computeUsingGrids3 = this.ComputeUsingGrids;
                if (computeUsingGrids3)
                {
                    bool nameFree = SurfaceVolumeGrid.FindName(
                                      this.worldView, surfaceName) ==
                                  null;
                    if (nameFree)
                    {
                        ((ISettableName)volumeSurface).SetName = surfaceName;
                    }
                }
                else
                {
                    bool nameFree = Model3D.FindName(this.worldView, surfaceName) == null;
                    if (nameFree)
                    {
                        ((ISettableName)volumeSurface).SetName = surfaceName;
                    }
                }
            }
            Results result;
            // There are three computation paths. With a selection and an isopach, volumes come
            // from the isopach. With a selection and no isopach, they come from the base and
            // method surfaces. With no selection, the isopach argument is ignored and the whole
            // base and method surfaces are used.
            bool hasSelection = selection != null;
            if (hasSelection)
            {
                bool hasIsopach = isopach != null;
                if (hasIsopach)
                {
                    result = volumeSurface.ComputeVolumesFromIsopach(settings, baseSurface, isopach, selection);
                }
                else
                {
                    result = volumeSurface.ComputeVolumes(settings, baseSurface, methodSurface, selection);
                }
            }
            else
            {
                result = volumeSurface.ComputeVolumes(settings, baseSurface, methodSurface, null);
            }
            // The check keeps each volume surface's serial listed once, even when the same surface
            // is reused over many calls.
            bool alreadyListed = this.temporaryVolumeSerials.Contains(((IUnique)volumeSurface).SerialNumber);
            if (!alreadyListed)
            {
                this.temporaryVolumeSerials.Add(((IUnique)volumeSurface).SerialNumber);
            }
            // Progress advances once per computed selection, after the results are in hand.
            this.UpdateProgress();
            return result;
        }

        /// <summary>
        /// Composes the volume surface name from the isopach name, type label and optional
        /// selection name. For example, isopachName "Iso", typeName "Sub" and an empty selection
        /// give "Iso\Sub_volume". With selection "A" they give "Iso\Sub_volume__A".
        /// </summary>
        private static string BuildVolumeSurfaceName(
            VolumeQuantityType quantityType, Model3D baseSurface, string isopachName,
            string typeName, string selectionName)
        {
            // A whitespace-only selection name is treated the same as none.
            bool noSelectionName = string.IsNullOrWhiteSpace(selectionName);
            string text;
            if (noSelectionName)
            {
                text = string.Concat(
                    isopachName,
                    "\\",
                    typeName,
                    "_volume");
            }
            else
            {
                // Slot 2 is never assigned, and string.Concat treats that null element as an empty
                // string. Slots 4 and 5 together put two underscores before the selection name, as
                // in "Iso\Sub_volume__A".
                string[] nameParts = new string[7];
                nameParts[0] = isopachName;
                nameParts[1] = "\\";
                nameParts[3] = typeName;
                nameParts[4] = "_volume_";
                nameParts[6] = selectionName;
                nameParts[5] = "_";
                text = string.Concat(nameParts);
            }
            // Over-excavation names also carry the trimmed base surface name, so each base surface
            // gets its own target. For example, base "EG " turns "Iso\Sub_volume" into
            // "Iso\Sub_volume_EG".
            bool appendSurfaceName = quantityType == VolumeQuantityType.OverExcavate &&
                         !string.IsNullOrWhiteSpace(baseSurface.Name);
            if (appendSurfaceName)
            {
                text = text + "_" + baseSurface.Name.Trim();
            }

            return text;
        }

        /// <summary>
        /// Region counterpart of ComputeSelectionVolumes. It uses the same surface reuse and
        /// creation logic, but the naming scheme differs, the settings carry no boundary, and a
        /// non-null region is computed from the isopach.
        /// </summary>
        private Results ComputeRegionVolumes(
            RegionBuilder region, uint baseSurfaceId, uint methodSurfaceId, double verticalAdjustment, VolumeQuantityType quantityType, bool makeUniqueName, IComputeVolume isopach,
            ref IComputeVolume volumeSurface)
        {
            Settings settings = default(Settings);
            string typeName = default(string);
            IModel3DCompSettings compSettings = default(IModel3DCompSettings);
            string isopachName = default(string);
            Model3D baseSurface = (Model3D)this.worldView[baseSurfaceId];
            bool noMethodSurface = methodSurfaceId == 0;
            if (noMethodSurface)
            {
                throw new ArgumentException(
                          "methodSurfaceUID != BentleyUniqueID_extensions.Null",
                          "methodSurfaceUID");
            }
            Model3D methodSurface = (Model3D)this.worldView[methodSurfaceId];
            // Unlike the selection path, no boundary is set here, and zAreaTol keeps its struct
            // default.
            settings = new Settings
                {method = Method.MM_COMPLETE, summary = Summary.MS_VOLUME_ONLY, zIncrement = 0.0, zIndex = 0.0, zDatum = 0.0, verticalAdjustment = verticalAdjustment
                };
            compSettings = Model3DCompSettings.ProvideSettingsObject(this.project);
            // The settings object is dereferenced without a null check here, unlike in
            // ComputeSelectionVolumes.
            settings.intersectMethod = compSettings.DefaultIsopachCalculationMethod;
            // The configured name is used untrimmed. Only an exactly empty string is replaced by
            // the resource default below.
            isopachName = compSettings.IsopachName;
            switch (quantityType)
            {
                case VolumeQuantityType.TopsoilRemoval:
                    typeName = AssemblyContext.GetResourceString(
                               "59e284e9-7dec-4468-bbe9-fd55ed8a26a1", true);
                    break;
                case VolumeQuantityType.TopsoilReplacement:
                    typeName = AssemblyContext.GetResourceString(
                               "afbe5b28-e421-425d-94fe-a2b30deb3e15", true);
                    break;
                case VolumeQuantityType.Strata:
                    typeName = AssemblyContext.GetResourceString(
                               "4e223cbb-003c-414f-d2bd-3def1039743f", true);
                    break;
                case VolumeQuantityType.OverExcavate:
                    typeName = AssemblyContext.GetResourceString(
                               "12cd6e2b-ecf6-4baf-9864-889b365f90db", true);
                    break;
                case VolumeQuantityType.Subgrades:
                default:
                    typeName = AssemblyContext.GetResourceString(
                               "23ba5117-a2c9-4de8-cf44-41ab5fcfd0b2", true);
                    break;
            }
            bool isopachNameEmpty = isopachName == string.Empty;
            if (isopachNameEmpty)
            {
                isopachName = AssemblyContext.GetResourceString(
                            "332e83ff-2ca5-42b0-04fe-26f1dd8b6c30", true);
            }
            bool hasRegion = region != null;
            string surfaceName;
            if (hasRegion)
            {
                // Slot 2 is left null, which Concat treats as empty, and the region's hash code
                // ends the name. For example, "Iso", "Sub" and hash 123 give
                // "Iso_isopachSub__123".
                string[] nameParts = new string[7];
                nameParts[0] = isopachName;
                nameParts[1] = "_isopach";
                nameParts[3] = typeName;
                nameParts[4] = "_";
                nameParts[6] = region.GetHashCode()
                              .ToString();
                nameParts[5] = "_";
                surfaceName = string.Concat(nameParts);
            }
            else
            {
                // Without a region the name ends in a single underscore, as in "Iso_isopachSub_".
                surfaceName = string.Concat(
                    isopachName,
                    "_isopach",
                    typeName,
                    "_");
            }
            // Over-excavation appends "_grid_" and the untrimmed base surface name. For example,
            // "Iso_isopachSub_" with base "EG" becomes "Iso_isopachSub__grid_EG".
            bool isOverExcavate = quantityType == VolumeQuantityType.OverExcavate;
            if (isOverExcavate)
            {
                surfaceName = string.Concat(surfaceName, "_grid_", baseSurface.Name);
            }

            // Same choice as in the selection path: reuse the passed surface if it is still in the
            // world view, otherwise find or create one by name.
            bool needsSurface = volumeSurface == null ||
                          !this.worldView.Contains(((IUnique)volumeSurface).SerialNumber);
            if (needsSurface)
            {
                if (makeUniqueName)
                {
                    string volumeLabel = AssemblyContext.GetResourceString(
                        "107a81eb-cfeb-4ad5-a872-d34a83ba6e7c", true);
                    surfaceName = string.Concat(surfaceName, "\\", volumeLabel, "_volume");
                    bool computeUsingGrids = this.ComputeUsingGrids;
                    if (computeUsingGrids)
                    {
                        surfaceName = SurfaceVolumeGrid.GetUniqueName(
                                    surfaceName,
                                    null,
                                    this.worldView);
                    }
                    else
                    {
                        surfaceName = Model3D.GetUniqueName(surfaceName, null, this.worldView);
                    }
                }
                bool computeUsingGrids2 = this.ComputeUsingGrids;
                if (computeUsingGrids2)
                {
                    // A grid surface already carrying the final name is reused. Otherwise a new
                    // one is added with GridResolution and proposed classification.
                    volumeSurface = SurfaceVolumeGrid.FindName(
                            this.worldView, surfaceName);
                    bool notFound = volumeSurface == null;
                    if (notFound)
                    {
                        SurfaceVolumeGrid surfaceVolumeGrid =
                            (SurfaceVolumeGrid)this.worldView.Add(
                                typeof(SurfaceVolumeGrid)
                                   .GUID);
                        volumeSurface = surfaceVolumeGrid;
                        surfaceVolumeGrid.Name = surfaceName;
                        surfaceVolumeGrid.Resolution = this.GridResolution;
                        surfaceVolumeGrid.Classification = SurfaceClassification.Proposed;
                    }
                }
                else
                {
                    // A Model3D with this name is reused, or a new one is created with volume
                    // display turned on.
                    volumeSurface = Model3D.FindName(this.worldView, surfaceName);
                    bool notFound = volumeSurface == null;
                    if (notFound)
                    {
                        Model3D model3D =
                            (Model3D)this.worldView.Add(
                                typeof(Model3D)
                                   .GUID);
                        volumeSurface = model3D;
                        model3D.Name = surfaceName;
                        model3D.Classification = SurfaceClassification.Proposed;
                        model3D.Mode |= DisplayMode.VOLUME;
                    }
                }
            }
            else
            {
                // A surface that still exists is renamed only when the new name is free among
                // surfaces of its type.
                bool computeUsingGrids3 = this.ComputeUsingGrids;
                if (computeUsingGrids3)
                {
                    bool nameFree = SurfaceVolumeGrid.FindName(
                                      this.worldView, surfaceName) ==
                                  null;
                    if (nameFree)
                    {
                        ((ISettableName)volumeSurface).SetName = surfaceName;
                    }
                }
                else
                {
                    bool nameFree = Model3D.FindName(this.worldView, surfaceName) == null;
                    if (nameFree)
                    {
                        ((ISettableName)volumeSurface).SetName = surfaceName;
                    }
                }
            }
            Results result = new Results();
            // A region is always computed from the isopach, which is passed on as given. Without a
            // region, the base and method surfaces are compared over their whole extent.
            bool hasRegion2 = region != null;
            if (hasRegion2)
            {
                result = volumeSurface.ComputeVolumesFromIsopachRegion(
                    settings, baseSurface, isopach, region);
            }
            else
            {
                result = volumeSurface.ComputeVolumes(
                    settings, baseSurface, methodSurface, null);
            }
            // Each surface's serial is recorded once, and progress is updated after every region
            // computation, just as in the selection path.
            bool alreadyListed = this.temporaryVolumeSerials.Contains(((IUnique)volumeSurface).SerialNumber);
            if (!alreadyListed)
            {
                this.temporaryVolumeSerials.Add(((IUnique)volumeSurface).SerialNumber);
            }
            this.UpdateProgress();
            return result;
        }
    }
}
