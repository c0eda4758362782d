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
		private DtmVolumes.Results[] ComputeSurfaceVolumes(SiteRegion region, PolySeg boundary, uint firstSurface, uint secondSurface, double verticalAdjustment, VolumeQuantityType volumeType, bool makeUniqueName, IComputeVolume isopachSurface, ref IComputeVolume volumeSurface)
		{
			Model3D firstModel = (Model3D)worldView[firstSurface];
			if (secondSurface == 0)
			{
				throw new ArgumentException("The second surface must be specified.", nameof(secondSurface));
			}
			Model3D secondModel = (Model3D)worldView[secondSurface];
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
			string text;
			if (model3DCompSettings != null)
			{
				settings.intersectMethod = model3DCompSettings.DefaultIsopachCalculationMethod;
				settings.zAreaTol = model3DCompSettings.ZeroAreaTolerance;
				text = ((!string.IsNullOrWhiteSpace(model3DCompSettings.IsopachName)) ? model3DCompSettings.IsopachName.Trim() : AssemblyContext.GetResourceString("2091", rum: true));
			}
			else
			{
				text = AssemblyContext.GetResourceString("2091", rum: true);
			}
			string text2;
			switch (volumeType)
			{
			case VolumeQuantityType.Subgrades:
				text2 = AssemblyContext.GetResourceString("1378", rum: true);
				break;
			case VolumeQuantityType.TopsoilRemoval:
				text2 = AssemblyContext.GetResourceString("2195", rum: true);
				break;
			case VolumeQuantityType.TopsoilReplacement:
				text2 = AssemblyContext.GetResourceString("2066", rum: true);
				break;
			case VolumeQuantityType.Strata:
				text2 = AssemblyContext.GetResourceString("1018", rum: true);
				break;
			case VolumeQuantityType.OverExcavate:
				text2 = AssemblyContext.GetResourceString("1892", rum: true);
				break;
			default:
				text2 = AssemblyContext.GetResourceString("1649", rum: true);
				break;
			}
			string text3 = (region?.Name)?.Trim();
			if (text3 == null)
			{
				text3 = string.Empty;
			}
			string empty = text3;
			string text4 = BuildVolumeSurfaceName(volumeType, firstModel, text, text2, empty);
			DtmVolumes.Results[] array = new DtmVolumes.Results[4];
			array[0] = new DtmVolumes.Results();
			if (region != null)
			{
				if (isopachSurface != null && worldView.Contains(isopachSurface.SerialNumber))
				{
					settings.computeNoCopy = true;
					RegionBuilder regionBuilder = region.RegionBuilder;
					short[] array2 = null;
					if (isopachSurface is Model3D model3D)
					{
						model3D.ProfileRegions(regionBuilder, splitWithNoDataPoly: false);
						array2 = new short[model3D.NumberOfTriangles];
					}
					Model3D.SurfaceStats surfaceStats = default(Model3D.SurfaceStats);
					double num = 0.0;
					array[0] = isopachSurface.ComputeVolumesFromIsopachRegion(settings, (IModel3D)firstModel, regionBuilder, 0, array2, ref surfaceStats, ref num);
				}
				this.UpdateProgress();
				return array;
			}
			if (volumeSurface == null)
			{
				if (makeUniqueName)
				{
					string resourceString = AssemblyContext.GetResourceString("1206", rum: true);
					text4 = text4 + " (" + resourceString + ")";
					if (ComputeUsingGrids)
					{
						text4 = SurfaceVolumeGrid.GetUniqueName(text4, null, worldView);
					}
					else
					{
						text4 = Model3D.GetUniqueName(text4, null, worldView);
					}
				}
				if (ComputeUsingGrids)
				{
					volumeSurface = SurfaceVolumeGrid.FindName(worldView, text4);
					if (volumeSurface == null)
					{
						var surfaceVolumeGrid = (SurfaceVolumeGrid)worldView.Add(
							typeof(SurfaceVolumeGrid).GUID);
						surfaceVolumeGrid.Name = text4;
						surfaceVolumeGrid.Classification = SurfaceClassification.Working;
						surfaceVolumeGrid.Resolution = GridResolution;
						volumeSurface = surfaceVolumeGrid;
					}
				}
				else
				{
					volumeSurface = Model3D.FindName(worldView, text4);
					if (volumeSurface == null)
					{
						Model3D model3D2 = (Model3D)worldView.Add(typeof(Model3D).GUID);
						model3D2.Name = text4;
						model3D2.Mode |= DisplayMode.Cut2 | DisplayMode.Fill2;
						model3D2.Classification = SurfaceClassification.Working;
						volumeSurface = model3D2;
					}
				}
			}
			else if (!ComputeUsingGrids)
			{
				if (Model3D.FindName(worldView, text4) == null)
					((ISettableName)volumeSurface).SetName = text4;
			}
			else
			{
				if (SurfaceVolumeGrid.FindName(worldView, text4) == null)
					((ISettableName)volumeSurface).SetName = text4;
			}

			settings.computeNoCopy = false;
			array[0] = volumeSurface.ComputeVolumes(settings, (IModel3D)firstModel, (IModel3D)secondModel, null);
			if (!temporaryVolumeSerials.Contains(volumeSurface.SerialNumber))
			{
				temporaryVolumeSerials.Add(volumeSurface.SerialNumber);
			}
			this.UpdateProgress();
			return array;
		}

		private uint GetDesignSubgradeSurface()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			uint num = takeoffSettings.DesignSubgradeSurface;
			if (num == 0)
			{
				num = takeoffSettings.DesignSurface;
			}
			return num;
		}

		private uint GetExistingSubgradeSurface()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			uint num = takeoffSettings.ExistingSubgradeSurface;
			if (num == 0)
			{
				num = takeoffSettings.ExistingSurface;
			}
			return num;
		}

		private TopsoilData ComputeTopsoilData(UserSelection selection, uint existingSurface, uint designSurface, IComputeVolume removalSurface, IComputeVolume replacementSurface, bool option)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			TopsoilData topsoilData = new TopsoilData();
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

		private VolumeData ComputeVolumeData(UserSelection selection, uint firstSurface, uint secondSurface, IComputeVolume volumeSurface, List<IComputeVolume> strataVolumeSurfaces, ref IComputeVolume resultSurface, bool applyVerticalAdjustment, double verticalAdjustment, bool cleanUp)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			double num = 0.0;
			if (applyVerticalAdjustment)
			{
				num = verticalAdjustment;
			}
			DtmVolumes.Results results = ComputeSelectionVolumes(selection, null, firstSurface, secondSurface, num, VolumeQuantityType.Base, false, volumeSurface, ref resultSurface);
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
				double num2 = 0.0;
				int num3 = 0;
				TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
				foreach (TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo in strataSurfaces)
				{
					IComputeVolume computeVolume = null;
					IComputeVolume computeVolume2 = volumeSurface;
					if (strataVolumeSurfaces != null)
					{
						computeVolume2 = strataVolumeSurfaces[num3];
					}
					results = ComputeSelectionVolumes(selection, null, strataSurfaceInfo.Surface, secondSurface, num, VolumeQuantityType.OverExcavate, false, computeVolume2, ref computeVolume);
					CleanUpLayer(ref computeVolume, cleanUp);
					if (num3 == 0)
					{
						double num4 = result.FillVolume - results.volumesFill[0];
						if (num4 > zero)
						{
							cutVolume -= num4;
						}
					}
					double num5 = cutVolume - num2 - results.volumesCut[0];
					if (num5 + num2 > result.CutVolume)
					{
						num5 = result.CutVolume - num2;
						if (num5 < 0.0)
						{
							num5 = 0.0;
						}
					}
					Strata item = new Strata(num5, earthenMaterial);
					if (strataSurfaceInfo.Material != 0)
					{
						earthenMaterial = constructionMaterialCollection[strataSurfaceInfo.Material] as EarthenMaterial;
					}
					else
					{
						earthenMaterial = null;
					}
					result.Strata.Add(item);
					num2 += num5;
					num3++;
				}
				if (takeoffSettings.StrataSurfaces.Length != 0 && num2 < result.CutVolume)
				{
					double num6 = result.CutVolume - num2;
					if (num6 > zero)
					{
						Strata item2 = new Strata(num6, earthenMaterial);
						result.Strata.Add(item2);
					}
				}
				if (result.Strata.Count > 1 && result.Strata[result.Strata.Count - 1].CutVolume < zero)
				{
					result.Strata.RemoveAt(result.Strata.Count - 1);
				}
			}
			return result;
		}

		private VolumeData ComputeRegionVolumeData(RegionBuilder regionBuilder, uint firstSurface, uint secondSurface, IComputeVolume volumeSurface, List<IComputeVolume> strataVolumeSurfaces, ref IComputeVolume resultSurface, bool applyVerticalAdjustment, double verticalAdjustment, bool cleanUp)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			double num = 0.0;
			if (applyVerticalAdjustment)
			{
				num = verticalAdjustment;
			}
			DtmVolumes.Results results = ComputeRegionVolumes(regionBuilder, firstSurface, secondSurface, num, VolumeQuantityType.Base, false, volumeSurface, ref resultSurface);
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
				double num2 = 0.0;
				int num3 = 0;
				TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
				foreach (TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo in strataSurfaces)
				{
					IComputeVolume computeVolume = null;
					IComputeVolume computeVolume2 = volumeSurface;
					if (strataVolumeSurfaces != null)
					{
						computeVolume2 = strataVolumeSurfaces[num3];
					}
					results = ComputeRegionVolumes(regionBuilder, strataSurfaceInfo.Surface, secondSurface, num, VolumeQuantityType.OverExcavate, false, computeVolume2, ref computeVolume);
					CleanUpLayer(ref computeVolume, cleanUp);
					if (num3 == 0)
					{
						double num4 = result.FillVolume - results.volumesFill[0];
						if (num4 > zero)
						{
							cutVolume -= num4;
						}
					}
					double num5 = cutVolume - num2 - results.volumesCut[0];
					if (num5 + num2 > result.CutVolume)
					{
						num5 = result.CutVolume - num2;
						if (num5 < 0.0)
						{
							num5 = 0.0;
						}
					}
					Strata item = new Strata(num5, earthenMaterial);
					if (strataSurfaceInfo.Material != 0)
					{
						earthenMaterial = constructionMaterialCollection[strataSurfaceInfo.Material] as EarthenMaterial;
					}
					else
					{
						earthenMaterial = null;
					}
					result.Strata.Add(item);
					num2 += num5;
					num3++;
				}
				if (takeoffSettings.StrataSurfaces.Length != 0 && num2 < result.CutVolume)
				{
					double num6 = result.CutVolume - num2;
					if (num6 > zero)
					{
						Strata item2 = new Strata(num6, earthenMaterial);
						result.Strata.Add(item2);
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
