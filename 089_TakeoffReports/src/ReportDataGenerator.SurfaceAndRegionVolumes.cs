/*
 * Computes earthwork volumes between terrain surfaces in the project's world view and turns them
 * into report data for cut, fill, on-grade area, topsoil and strata. ComputeSurfaceVolumes is the
 * core step: it builds DtmVolumes settings, reuses or creates a named volume surface, and runs the
 * calculation. The topsoil and volume-data methods obtain their raw results through
 * ComputeSelectionVolumes or ComputeRegionVolumes. They then split the base cut into strata layers
 * using each stratum surface in TakeoffSettings. Every volume surface this path creates or reuses
 * is recorded in temporaryVolumeSerials.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
	public partial class ReportDataGenerator : IReportDataGenerator
	{
		/// <summary>
		/// Returns a four-element array in which only element 0 is assigned. With a region, it
		/// reads volumes from an existing isopach clipped to that region. Without one, it compares
		/// firstSurface against secondSurface through volumeSurface, which is found, created or
		/// renamed here and handed back through the ref parameter.
		/// </summary>
		private DtmVolumes.Results[] ComputeSurfaceVolumes(SiteRegion region, PolySeg boundary, uint firstSurface, uint secondSurface, double verticalAdjustment, VolumeQuantityType volumeType, bool makeUniqueName, IComputeVolume isopachSurface, ref IComputeVolume volumeSurface)
		{
			Model3D firstModel = (Model3D)worldView[firstSurface];
			// A serial of zero means no surface, so a comparison with only one surface is
			// rejected.
			if (secondSurface == 0)
			{
				throw new ArgumentException("The second surface must be specified.", nameof(secondSurface));
			}
			Model3D secondModel = (Model3D)worldView[secondSurface];
			// The zero z increment, index and datum leave only the boundary and vertical
			// adjustment to shape the result.
			DtmVolumes.Settings settings = new DtmVolumes.Settings
			{
				method = DtmVolumes.Method.ZStep,
				summary = DtmVolumes.Summary.Detail,
				zIncrement = 0.0,
				zIndex = 0.0,
				zDatum = 0.0,
				boundary = boundary,
				verticalAdjustment = verticalAdjustment
			};
			IModel3DCompSettings model3DCompSettings = Model3DCompSettings.ProvideSettingsObject(project);
			string isopachName;
			// If the project has no comparison settings, the intersect method and zero-area
			// tolerance keep their defaults and the isopach name falls back to the resource
			// string.
			if (model3DCompSettings != null)
			{
				settings.intersectMethod = model3DCompSettings.DefaultIsopachCalculationMethod;
				settings.zAreaTol = model3DCompSettings.ZeroAreaTolerance;
				// A blank or whitespace-only configured name counts as unset, and a configured
				// name has its surrounding spaces trimmed.
				isopachName = ((!string.IsNullOrWhiteSpace(model3DCompSettings.IsopachName)) ? model3DCompSettings.IsopachName.Trim() : AssemblyContext.GetResourceString("2091", rum: true));
			}
			else
			{
				isopachName = AssemblyContext.GetResourceString("2091", rum: true);
			}
			string typeName;
			// Any volume type not listed, including Base, falls through to the default label.
			switch (volumeType)
			{
			case VolumeQuantityType.Subgrades:
				typeName = AssemblyContext.GetResourceString("1378", rum: true);
				break;
			case VolumeQuantityType.TopsoilRemoval:
				typeName = AssemblyContext.GetResourceString("2195", rum: true);
				break;
			case VolumeQuantityType.TopsoilReplacement:
				typeName = AssemblyContext.GetResourceString("2066", rum: true);
				break;
			case VolumeQuantityType.Strata:
				typeName = AssemblyContext.GetResourceString("1018", rum: true);
				break;
			case VolumeQuantityType.OverExcavate:
				typeName = AssemblyContext.GetResourceString("1892", rum: true);
				break;
			default:
				typeName = AssemblyContext.GetResourceString("1649", rum: true);
				break;
			}
			// A null region or a null name both give an empty selection name, so
			// BuildVolumeSurfaceName never receives null.
			string selectionName = (region?.Name)?.Trim();
			if (selectionName == null)
			{
				selectionName = string.Empty;
			}
			string surfaceName = BuildVolumeSurfaceName(volumeType, firstModel, isopachName, typeName, selectionName);
			DtmVolumes.Results[] results = new DtmVolumes.Results[4];
			results[0] = new DtmVolumes.Results();
			// The region path never creates or names a volume surface and leaves volumeSurface
			// untouched.
			if (region != null)
			{
				// If the isopach is null or no longer in the world view, the caller gets the empty
				// Results created above, not an exception.
				if (isopachSurface != null && worldView.Contains(isopachSurface.SerialNumber))
				{
					settings.computeNoCopy = true;
					RegionBuilder regionBuilder = region.RegionBuilder;
					short[] array2 = null;
					// The short buffer is sized one entry per triangle after the regions are
					// profiled. A non-Model3D isopach gets a null buffer instead.
					if (isopachSurface is Model3D model3D)
					{
						model3D.ProfileRegions(regionBuilder, splitWithNoDataPoly: false);
						array2 = new short[model3D.NumberOfTriangles];
					}
					Model3D.SurfaceStats surfaceStats = default(Model3D.SurfaceStats);
					double num = 0.0;
					results[0] = isopachSurface.ComputeVolumesFromIsopachRegion(settings, (IModel3D)firstModel, regionBuilder, 0, array2, ref surfaceStats, ref num);
				}
				this.UpdateProgress();
				return results;
			}
			// No surface was passed in, so one is looked up by name and created only if none
			// exists. Repeated runs with the same name therefore reuse one surface.
			if (volumeSurface == null)
			{
				// Appending the resource suffix and then asking for a unique name keeps this run
				// from overwriting an existing surface with the same base name.
				if (makeUniqueName)
				{
					string resourceString = AssemblyContext.GetResourceString("1206", rum: true);
					surfaceName = surfaceName + " (" + resourceString + ")";
					if (ComputeUsingGrids)
					{
						surfaceName = SurfaceVolumeGrid.GetUniqueName(surfaceName, null, worldView);
					}
					else
					{
						surfaceName = Model3D.GetUniqueName(surfaceName, null, worldView);
					}
				}
				if (ComputeUsingGrids)
				{
					volumeSurface = SurfaceVolumeGrid.FindName(worldView, surfaceName);
					if (volumeSurface == null)
					{
						// New grids take their resolution from GridResolution and are classed as
						// working surfaces.
						var surfaceVolumeGrid = (SurfaceVolumeGrid)worldView.Add(
							typeof(SurfaceVolumeGrid).GUID);
						surfaceVolumeGrid.Name = surfaceName;
						surfaceVolumeGrid.Classification = SurfaceClassification.Working;
						surfaceVolumeGrid.Resolution = GridResolution;
						volumeSurface = surfaceVolumeGrid;
					}
				}
				else
				{
					volumeSurface = Model3D.FindName(worldView, surfaceName);
					if (volumeSurface == null)
					{
						Model3D model3D2 = (Model3D)worldView.Add(typeof(Model3D).GUID);
						model3D2.Name = surfaceName;
						// The new surface's display mode gains the Cut2 and Fill2 flags through a
						// bitwise OR, so mode flags it already has are kept.
						model3D2.Mode |= DisplayMode.Cut2 | DisplayMode.Fill2;
						model3D2.Classification = SurfaceClassification.Working;
						volumeSurface = model3D2;
					}
				}
			}
			else if (!ComputeUsingGrids)
			{
				// A surface that was passed in is renamed only when no other surface of the same
				// kind already holds the name. Otherwise it keeps its current name.
				if (Model3D.FindName(worldView, surfaceName) == null)
					((ISettableName)volumeSurface).SetName = surfaceName;
			}
			else
			{
				if (SurfaceVolumeGrid.FindName(worldView, surfaceName) == null)
					((ISettableName)volumeSurface).SetName = surfaceName;
			}

			// This reset is needed because the region path sets computeNoCopy to true.
			settings.computeNoCopy = false;
			results[0] = volumeSurface.ComputeVolumes(settings, (IModel3D)firstModel, (IModel3D)secondModel, null);
			// The serial is added at most once, even when the same surface is reused across calls.
			if (!temporaryVolumeSerials.Contains(volumeSurface.SerialNumber))
			{
				temporaryVolumeSerials.Add(volumeSurface.SerialNumber);
			}
			this.UpdateProgress();
			return results;
		}

		/// <summary>
		/// A serial of zero for the design subgrade surface falls back to the design surface
		/// itself. The result can still be zero if neither is set.
		/// </summary>
		private uint GetDesignSubgradeSurface()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			uint surface = takeoffSettings.DesignSubgradeSurface;
			if (surface == 0)
			{
				surface = takeoffSettings.DesignSurface;
			}
			return surface;
		}

		/// <summary>
		/// This applies the same fallback as the design lookup, using the existing surface when no
		/// existing subgrade surface is set.
		/// </summary>
		private uint GetExistingSubgradeSurface()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			uint surface = takeoffSettings.ExistingSubgradeSurface;
			if (surface == 0)
			{
				surface = takeoffSettings.ExistingSurface;
			}
			return surface;
		}

		/// <summary>
		/// Removal volume compares the existing surface with the existing sub-plus-topsoil surface.
		/// Replacement volume compares the design surface with the design sub-plus-topsoil surface.
		/// In each case the cut side is taken as the topsoil quantity.
		/// </summary>
		private TopsoilData ComputeTopsoilData(UserSelection selection, uint existingSurface, uint designSurface, IComputeVolume removalSurface, IComputeVolume replacementSurface, bool option)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			TopsoilData topsoilData = new TopsoilData();
			// If the sub-plus-topsoil surface is unset, both values are zero and no calculation is
			// run.
			if (takeoffSettings.ExistingSubPlusTopsoilSurface != 0)
			{
				DtmVolumes.Results results = ComputeSelectionVolumes(selection, null, existingSurface, takeoffSettings.ExistingSubPlusTopsoilSurface, 0.0, VolumeQuantityType.TopsoilRemoval, false, removalSurface, ref topsoilRemovalVolume);
				topsoilData.TopsoilRemovalVolume = results.volumesCut[0];
				topsoilData.TopsoilRemovalArea = results.areaCut;
			}
			else
			{
				topsoilData.TopsoilRemovalArea = 0.0;
				topsoilData.TopsoilRemovalVolume = 0.0;
			}
			if (takeoffSettings.DesignSubPlusTopsoilSurface != 0)
			{
				DtmVolumes.Results results2 = ComputeSelectionVolumes(selection, null, designSurface, takeoffSettings.DesignSubPlusTopsoilSurface, 0.0, VolumeQuantityType.TopsoilReplacement, false, replacementSurface, ref topsoilReplacementVolume);
				topsoilData.TopsoilReplacementArea = results2.areaCut;
				topsoilData.TopsoilReplacementVolume = results2.volumesCut[0];
			}
			else
			{
				topsoilData.TopsoilReplacementArea = 0.0;
				topsoilData.TopsoilReplacementVolume = 0.0;
			}
			return topsoilData;
		}

		/// <summary>
		/// Computes base cut and fill between the two surfaces, then divides any cut among the
		/// configured strata layers. The layers come out in the order of StrataSurfaces, with one
		/// extra layer for any cut below the last stratum.
		/// </summary>
		private VolumeData ComputeVolumeData(UserSelection selection, uint firstSurface, uint secondSurface, IComputeVolume volumeSurface, List<IComputeVolume> strataVolumeSurfaces, ref IComputeVolume resultSurface, bool applyVerticalAdjustment, double verticalAdjustment, bool cleanUp)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			double adjustment = 0.0;
			if (applyVerticalAdjustment)
			{
				adjustment = verticalAdjustment;
			}
			DtmVolumes.Results results = ComputeSelectionVolumes(selection, null, firstSurface, secondSurface, adjustment, VolumeQuantityType.Base, false, volumeSurface, ref resultSurface);
			VolumeData result = new VolumeData
			{
				CutVolume = results.volumesCut[0],
				FillVolume = results.volumesFill[0],
				CutArea = results.areaCut,
				FillArea = results.areaFill,
				OnGradeArea = results.areaZero
			};
			if (result.CutVolume > 0.0)
			{
				Volume volume = (Volume)project.Units.Volume;
				// The threshold is one unit in the last displayed decimal place. For example, 2
				// display decimals give 10^-2 = 0.01, and layers smaller than this are treated as
				// empty.
				double zero = Math.Pow(10.0, -((VolumeUnit)volume.Find(volume.DisplayType)).NumberOfDecimals);
				// The first layer, above the first stratum surface, uses the default cut material
				// if it exists in the collection. Otherwise the layer has no material.
				EarthenMaterial earthenMaterial = null;
				if (takeoffSettings.DefaultMaterialCut != 0 && constructionMaterialCollection.Contains(takeoffSettings.DefaultMaterialCut))
				{
					earthenMaterial = constructionMaterialCollection[takeoffSettings.DefaultMaterialCut] as EarthenMaterial;
				}
				double cutVolume = result.CutVolume;
				double assignedCut = 0.0;
				int strataIndex = 0;
				TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
				foreach (TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo in strataSurfaces)
				{
					IComputeVolume strataVolumeSurface = null;
					IComputeVolume strataIsopach = volumeSurface;
					if (strataVolumeSurfaces != null)
					{
						// When a list is given, it is indexed by stratum position, so it needs at
						// least as many entries as StrataSurfaces.
						strataIsopach = strataVolumeSurfaces[strataIndex];
					}
					// The stratum surface is compared with the same second surface, so the cut
					// found here is the part that lies below this stratum.
					results = ComputeSelectionVolumes(selection, null, strataSurfaceInfo.Surface, secondSurface, adjustment, VolumeQuantityType.OverExcavate, false, strataIsopach, ref strataVolumeSurface);
					CleanUpLayer(ref strataVolumeSurface, cleanUp);
					// Only the first stratum adjusts for fill. If the base fill exceeds the
					// stratum's fill by more than the threshold, the excess is removed from
					// cutVolume for all later layers. For example, base fill of 10 against stratum
					// fill of 4 lowers cutVolume by 6.
					if (strataIndex == 0)
					{
						double fillDifference = result.FillVolume - results.volumesFill[0];
						if (fillDifference > zero)
						{
							cutVolume -= fillDifference;
						}
					}
					// The layer's cut is the cut above this stratum minus what earlier layers
					// already hold. For example, base cut of 100 and a first stratum cut of 70
					// give a first layer of 30. A second stratum cut of 20 then gives 100 - 30 -
					// 20 = 50.
					double layerCut = cutVolume - assignedCut - results.volumesCut[0];
					// The layer is clamped only when it would push the running total past the base
					// cut. In that case it takes whatever remains, floored at zero.
					if (layerCut + assignedCut > result.CutVolume)
					{
						layerCut = result.CutVolume - assignedCut;
						if (layerCut < 0.0)
						{
							layerCut = 0.0;
						}
					}
					// The layer takes the material chosen by the previous stratum, or the default
					// for the first layer. The material on this stratum is then kept for the layer
					// beneath it.
					Strata layer = new Strata(layerCut, earthenMaterial);
					if (strataSurfaceInfo.Material != 0)
					{
						earthenMaterial = constructionMaterialCollection[strataSurfaceInfo.Material] as EarthenMaterial;
					}
					else
					{
						earthenMaterial = null;
					}
					result.Strata.Add(layer);
					assignedCut += layerCut;
					strataIndex++;
				}
				// Cut below the last stratum becomes a final layer with the last stratum's
				// material. In the example above, the remaining 100 - 80 = 20 forms that layer.
				if (takeoffSettings.StrataSurfaces.Length != 0 && assignedCut < result.CutVolume)
				{
					double lastCut = result.CutVolume - assignedCut;
					if (lastCut > zero)
					{
						Strata lastLayer = new Strata(lastCut, earthenMaterial);
						result.Strata.Add(lastLayer);
					}
				}
				// A trailing layer smaller than the display threshold is dropped, unless it is the
				// only layer.
				if (result.Strata.Count > 1 && result.Strata[result.Strata.Count - 1].CutVolume < zero)
				{
					result.Strata.RemoveAt(result.Strata.Count - 1);
				}
			}
			return result;
		}

		/// <summary>
		/// Follows the same steps as ComputeVolumeData, including the strata split and threshold
		/// rules, but clips each calculation to regionBuilder instead of a user selection.
		/// </summary>
		private VolumeData ComputeRegionVolumeData(RegionBuilder regionBuilder, uint firstSurface, uint secondSurface, IComputeVolume volumeSurface, List<IComputeVolume> strataVolumeSurfaces, ref IComputeVolume resultSurface, bool applyVerticalAdjustment, double verticalAdjustment, bool cleanUp)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			double adjustment = 0.0;
			if (applyVerticalAdjustment)
			{
				adjustment = verticalAdjustment;
			}
			// Base and stratum calculations all share the same region and vertical adjustment, so
			// the layer differences are taken over the same area.
			DtmVolumes.Results results = ComputeRegionVolumes(regionBuilder, firstSurface, secondSurface, adjustment, VolumeQuantityType.Base, false, volumeSurface, ref resultSurface);
			Model3D model3D = (Model3D)worldView[firstSurface];
			VolumeData result = new VolumeData
			{
				CutVolume = results.volumesCut[0],
				FillVolume = results.volumesFill[0],
				CutArea = results.areaCut,
				FillArea = results.areaFill,
				OnGradeArea = results.areaZero
			};
			if (result.CutVolume > 0.0)
			{
				Volume volume = (Volume)project.Units.Volume;
				double zero = Math.Pow(10.0, -((VolumeUnit)volume.Find(volume.DisplayType)).NumberOfDecimals);
				EarthenMaterial earthenMaterial = null;
				if (takeoffSettings.DefaultMaterialCut != 0 && constructionMaterialCollection.Contains(takeoffSettings.DefaultMaterialCut))
				{
					earthenMaterial = constructionMaterialCollection[takeoffSettings.DefaultMaterialCut] as EarthenMaterial;
				}
				double cutVolume = result.CutVolume;
				double assignedCut = 0.0;
				int strataIndex = 0;
				TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
				foreach (TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo in strataSurfaces)
				{
					IComputeVolume strataVolumeSurface = null;
					IComputeVolume strataIsopach = volumeSurface;
					if (strataVolumeSurfaces != null)
					{
						strataIsopach = strataVolumeSurfaces[strataIndex];
					}
					// Every stratum is compared against the same second surface, and its temporary
					// volume surface is passed to CleanUpLayer together with the cleanUp flag.
					results = ComputeRegionVolumes(regionBuilder, strataSurfaceInfo.Surface, secondSurface, adjustment, VolumeQuantityType.OverExcavate, false, strataIsopach, ref strataVolumeSurface);
					CleanUpLayer(ref strataVolumeSurface, cleanUp);
					if (strataIndex == 0)
					{
						double fillDifference = result.FillVolume - results.volumesFill[0];
						if (fillDifference > zero)
						{
							cutVolume -= fillDifference;
						}
					}
					// This uses the same layer arithmetic as ComputeVolumeData: the cut above this
					// stratum less the cut already assigned.
					double layerCut = cutVolume - assignedCut - results.volumesCut[0];
					if (layerCut + assignedCut > result.CutVolume)
					{
						layerCut = result.CutVolume - assignedCut;
						if (layerCut < 0.0)
						{
							layerCut = 0.0;
						}
					}
					Strata layer = new Strata(layerCut, earthenMaterial);
					if (strataSurfaceInfo.Material != 0)
					{
						earthenMaterial = constructionMaterialCollection[strataSurfaceInfo.Material] as EarthenMaterial;
					}
					else
					{
						earthenMaterial = null;
					}
					result.Strata.Add(layer);
					assignedCut += layerCut;
					strataIndex++;
				}
				if (takeoffSettings.StrataSurfaces.Length != 0 && assignedCut < result.CutVolume)
				{
					double lastCut = result.CutVolume - assignedCut;
					if (lastCut > zero)
					{
						Strata lastLayer = new Strata(lastCut, earthenMaterial);
						result.Strata.Add(lastLayer);
					}
				}
				if (result.Strata.Count > 1 && result.Strata[result.Strata.Count - 1].CutVolume < zero)
				{
					result.Strata.RemoveAt(result.Strata.Count - 1);
				}
			}
			return result;
		}
	}
}
