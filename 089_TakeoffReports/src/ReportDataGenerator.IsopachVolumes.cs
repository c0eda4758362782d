/*
 * Computes earthwork cut and fill volumes between an original and a proposed surface for each user
 * selection, an optional extra region and optionally the whole surface, then splits each cut
 * volume into strata layers using the configured strata surfaces. The isopach surface that holds
 * the difference is reused, found by name or created, and its serial is recorded in
 * temporaryVolumeSerials. Selection regions are built from the polysegs in each selection, and
 * site improvement regions are collected recursively and cached in siteImprovementRegions on first
 * success. Helpers also give materials a default volume type, optionally inside a transaction, and
 * append rows to the topsoil tables of quantitiesDataSet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Units = Brimeto.Vce.Units;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.ConstructionReports;
using Region = Brimeto.Vce.Geometry.Region.Region;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Takeoff.Reports
{
	/// <summary>
	/// Generates data for the Takeoff report.
	/// </summary>
	public partial class ReportDataGenerator : IReportDataGenerator
	{
		/// <summary>
		/// Generates volume data at all locations provided by the locations argument
		/// </summary>
		/// <returns>
		/// An array of VolumeData. The caller should check for cancel.
		/// </returns>
		/// <remarks>This should be called within a transaction</remarks>
		private VolumeData[] ComputeVolumes(uint originalSurfaceId, uint proposedSurfaceId, IComputeVolume volumeSurface, ref List<IComputeVolume> strataSurfaces, ref Model3D.SurfaceStats[] stats, ref IComputeVolume isopach, RegionBuilder extraRegion, bool useVerticalAdjustment, double verticalAdjustment, List<UserSelection> selections, bool includeWholeSurface)
		{
			// These stats and adjustment locals are passed by ref to every volume call, so each
			// call overwrites them and only their latest values are copied out.
			Model3D.SurfaceStats regionStats = default;
			Model3D.SurfaceStats gridStats = default;
			Model3D.SurfaceStats wholeStats = default;
			Model3D.SurfaceStats strataRegionStats = default;
			Model3D.SurfaceStats strataWholeStats = default;
			double computedAdjustment = default;
			double strataAdjustment = default;
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ConstructionMaterialCollection materials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			// The vertical adjustment argument is ignored unless useVerticalAdjustment is set, so
			// the computation starts from zero.
			double adjustment = 0.0;
			if (useVerticalAdjustment)
			{
				adjustment = verticalAdjustment;
			}
			// The original model is fetched before the proposed id is checked, so a zero proposed
			// id still throws after this cast.
			Model3D originalModel = (Model3D)((EntityContainerBase)worldView)[originalSurfaceId];
			if (proposedSurfaceId == 0u)
			{
				throw new ArgumentException("No Surface for Proposed", "InvalidOperation");
			}
			Model3D proposedModel = (Model3D)((EntityContainerBase)worldView)[proposedSurfaceId];
			IModel3DCompSettings compSettings = Model3DCompSettings.ProvideSettingsObject(project);
			Settings volumeSettings = new Settings
			{
				method = (Method)3,
				summary = default(Summary),
				zIncrement = 0.0,
				zIndex = 0.0,
				zDatum = 0.0,
				boundary = null,
				verticalAdjustment = adjustment
			};
			// The intersect method and the isopach name both come from the project's surface
			// computation settings, not from the arguments.
			volumeSettings.intersectMethod = compSettings.DefaultIsopachCalculationMethod;
			string isopachName = compSettings.IsopachName;
			string suffix = AssemblyContext.GetResourceString("IsopachNameSuffix", true);
			// An empty configured name falls back to the default resource name before the suffix
			// is added.
			if (isopachName == string.Empty)
			{
				isopachName = AssemblyContext.GetResourceString("DefaultIsopachName", true);
			}
			// For example, a name of "Isopach" and a suffix of "V" give "Isopach - V-", the name
			// used both to find and to create the surface.
			string surfaceName = isopachName + " - " + suffix + "-";
			// An isopach passed in is kept only while the world view still holds its serial;
			// otherwise one is looked up by name or created as a grid or a triangulated model, and
			// the ref argument hands it back to the caller.
			if (isopach == null || !((EntityContainerBase)worldView).Contains(((IUnique)isopach).SerialNumber))
			{
				if (ComputeUsingGrids)
				{
					isopach = SurfaceVolumeGrid.FindName(worldView, surfaceName);
					if (isopach == null)
					{
						SurfaceVolumeGrid grid = (SurfaceVolumeGrid)((EntityContainerBase)worldView).Add(typeof(SurfaceVolumeGrid).GUID);
						grid.Name = surfaceName;
						grid.Classification = SurfaceClassification.Earth;
						grid.Resolution = GridResolution;
						isopach = grid;
					}
				}
				else
				{
					isopach = Model3D.FindName(worldView, surfaceName);
					if (isopach == null)
					{
						Model3D model = (Model3D)((EntityContainerBase)worldView).Add(typeof(Model3D).GUID);
						model.Name = surfaceName;
						model.Classification = SurfaceClassification.Earth;
						model.Mode |= DisplayMode.ShowModel3DBaseTexture;
						isopach = model;
					}
				}
			}
			// Results are sized for the selections plus the whole surface, regions for the
			// selections plus the extra region; with three selections, an extra region and the
			// whole surface included, both arrays have length four and the extra region's result
			// fills the whole-surface slot.
			int selectionCount = selections.Count;
			int wholeCount = includeWholeSurface ? 1 : 0;
			int extraCount = extraRegion != null ? 1 : 0;
			Results[] results = new Results[selectionCount + wholeCount];
			RegionBuilder[] regions = new RegionBuilder[selectionCount + extraCount];
			for (int index = 0; index < selectionCount; index++)
			{
				UserSelection selection = selections[index];
				// A null selection yields a null region; a non-null region is profiled onto the
				// volume surface when that surface is a triangulated model.
				RegionBuilder region = BuildSelectionRegion(selection);
				Model3D selectionModel = volumeSurface as Model3D;
				if (selectionModel != null)
				{
					selectionModel.ProfileRegions(region, false);
				}
				regions[index] = region;
			}
			if (extraRegion != null)
			{
				regions[selectionCount] = extraRegion;
			}
			// computeNoCopy is set whenever a volume surface is supplied.
			volumeSettings.computeNoCopy = volumeSurface != null;
			bool computeWhole = includeWholeSurface;
			// The stats array passed by the caller is replaced, with one entry per region
			// including the extra region.
			stats = new Model3D.SurfaceStats[regions.Length];
			short[] triangleFlags = null;
			Model3D volumeModel = volumeSurface as Model3D;
			if (volumeModel != null)
			{
				// One flag per triangle is shared by every region call, which also receives the
				// region index.
				triangleFlags = new short[volumeModel.NumberOfTriangles];
				for (int index = 0; index < regions.Length; index++)
				{
					Results regionResults = volumeSurface.ComputeVolumesFromIsopachRegion(volumeSettings, originalModel, regions[index], index, triangleFlags, ref regionStats, ref computedAdjustment);
					stats[index] = regionStats;
					results[index] = regionResults;
					if (index < selectionCount)
					{
						UserSelection selection = selections[index];
						// Area-of-interest data is cached only for selection regions, not for the
						// extra region.
						surfaceAreaCache.ComputeAOI(selection, volumeModel);
					}
				}
			}
			else if (volumeSurface is SurfaceVolumeGrid)
			{
				// On a grid no triangle flags exist, so null is passed.
				for (int index = 0; index < regions.Length; index++)
				{
					Results gridResults = volumeSurface.ComputeVolumesFromIsopachRegion(volumeSettings, originalModel, regions[index], index, triangleFlags, ref gridStats, ref computedAdjustment);
					stats[index] = gridStats;
					results[index] = gridResults;
				}
			}
			if (computeWhole)
			{
				// The whole surface is computed with a null region and index 0 only when no extra
				// region has taken its result slot.
				if (extraRegion == null)
				{
					Results wholeResults = volumeSurface.ComputeVolumesFromIsopachRegion(volumeSettings, originalModel, null, 0, triangleFlags, ref wholeStats, ref computedAdjustment);
					results[selectionCount] = wholeResults;
				}
			}
			// The isopach serial is recorded once so the surface can be told apart as a temporary
			// volume surface.
			if (!temporaryVolumeSerials.Contains(((IUnique)isopach).SerialNumber))
			{
				temporaryVolumeSerials.Add(((IUnique)isopach).SerialNumber);
			}
			this.UpdateProgress();
			List<Results[]> strataVolumes = new List<Results[]>();
			// Strata splitting runs only when strata surfaces are configured; the strataSurfaces
			// argument is then replaced with one surface per strata entry, in configuration order.
			if (takeoffSettings.StrataSurfaces.Length != 0)
			{
				UserSelection noSelection = null;
				Model3D.SurfaceStats[] strataStats = new Model3D.SurfaceStats[selectionCount + extraCount];
				strataSurfaces = new List<IComputeVolume>();
				TakeoffSettings.StrataSurfaceInfo[] strataInfos = takeoffSettings.StrataSurfaces;
				for (int strataIndex = 0; strataIndex < strataInfos.Length; strataIndex++)
				{
					TakeoffSettings.StrataSurfaceInfo strataInfo = strataInfos[strataIndex];
					IComputeVolume strataSurface = null;
					// Each strata surface is produced against the proposed surface; if the
					// progress bar was cancelled, generation is cancelled and null is returned.
					ComputeSelectionVolumes(noSelection, null, strataInfo.Surface, proposedSurfaceId, 0.0, VolumeQuantityType.Strata, true, null, ref strataSurface);
					if (CYRAREX_ProgressBar.Cancelled)
					{
						this.CancelGeneration();
						return null;
					}
					Model3D profiledModel = strataSurface as Model3D;
					if (profiledModel != null)
					{
						for (int index = 0; index < regions.Length; index++)
						{
							// Every region, including the extra one, is profiled onto the strata
							// model before its volumes are computed.
							profiledModel.ProfileRegions(regions[index], false);
						}
					}
					Results[] strataResults = new Results[selectionCount + wholeCount];
					// Flags are reset for each strata surface, to an empty array unless the
					// surface is a triangulated model.
					triangleFlags = new short[0];
					Model3D strataModel = strataSurface as Model3D;
					if (strataModel != null)
					{
						triangleFlags = new short[strataModel.NumberOfTriangles];
					}
					for (int index = 0; index < regions.Length; index++)
					{
						// Strata volumes are measured against the proposed model, whereas the main
						// volumes use the original model.
						Results regionResults = strataSurface.ComputeVolumesFromIsopachRegion(volumeSettings, proposedModel, regions[index], index, triangleFlags, ref strataRegionStats, ref strataAdjustment);
						strataStats[index] = strataRegionStats;
						strataResults[index] = regionResults;
					}
					if (computeWhole)
					{
						if (extraRegion == null)
						{
							Results wholeResults = strataSurface.ComputeVolumesFromIsopachRegion(volumeSettings, proposedModel, null, 0, triangleFlags, ref strataWholeStats, ref strataAdjustment);
							strataResults[selectionCount] = wholeResults;
						}
					}
					strataVolumes.Add(strataResults);
					strataSurfaces.Add(strataSurface);
				}
			}
			VolumeData[] volumeData = new VolumeData[selectionCount + wholeCount];
			for (int index = 0; index < selectionCount + wholeCount; index++)
			{
				// Only the first entry of each cut and fill volume array is used.
				volumeData[index] = new VolumeData
				{
					CutVolume = results[index].volumesCut[0],
					FillVolume = results[index].volumesFill[0],
					CutArea = results[index].areaCut,
					FillArea = results[index].areaFill,
					OnGradeArea = results[index].areaZero
				};
				Units.Volume volume = (Units.Volume)project.Units.Volume;
				Units.VolumeUnit volumeUnit = (Units.VolumeUnit)volume.Find(volume.DisplayType);
				// The tolerance follows the displayed volume precision; two decimals give 10^-2 =
				// 0.01.
				double tolerance = Math.Pow(10.0, (double)(-volumeUnit.NumberOfDecimals));
				if (volumeData[index].CutVolume > 0.0)
				{
					double assignedCut = 0.0;
					double remainingCut = volumeData[index].CutVolume;
					EarthenMaterial material = null;
					// The first layer carries the default cut material when it is set and present
					// in the collection; otherwise it has no material.
					if (takeoffSettings.DefaultMaterialCut != 0u)
					{
						if (((EntityContainerBase)materials).Contains(takeoffSettings.DefaultMaterialCut))
						{
							material = ((EntityContainerBase)materials)[takeoffSettings.DefaultMaterialCut] as EarthenMaterial;
						}
					}
					int strataIndex = 0;
					TakeoffSettings.StrataSurfaceInfo[] strataInfos = takeoffSettings.StrataSurfaces;
					for (int infoIndex = 0; infoIndex < strataInfos.Length; infoIndex++)
					{
						TakeoffSettings.StrataSurfaceInfo strataInfo = strataInfos[infoIndex];
						Results strataResults = strataVolumes[strataIndex][index];
						// For the first strata surface only, fill above the strata fill by more
						// than the tolerance is taken out of the cut still to assign.
						if (strataIndex == 0)
						{
							double fillDifference = volumeData[index].FillVolume - strataResults.volumesFill[0];
							if (fillDifference > tolerance)
							{
								remainingCut -= fillDifference;
							}
						}
						// A layer is the remaining cut less what is already assigned and less the
						// strata surface's own cut; with a cut of 100 and strata cuts of 70 then
						// 20, the layers are 100-0-70 = 30 and 100-30-20 = 50, assigning 80.
						double layerCut = remainingCut - assignedCut - strataResults.volumesCut[0];
						// The layer is clamped so the assigned total never passes the cut volume
						// and the layer never goes negative.
						if (layerCut + assignedCut > volumeData[index].CutVolume)
						{
							layerCut = volumeData[index].CutVolume - assignedCut;
							if (layerCut < 0.0)
							{
								layerCut = 0.0;
							}
						}
						Strata layer = new Strata(layerCut, material);
						volumeData[index].Strata.Add(layer);
						assignedCut += layerCut;
						// The material is switched after the layer is added, so each layer carries
						// the material of the preceding strata entry.
						if (strataInfo.Material == 0u)
						{
							material = null;
						}
						else
						{
							material = ((EntityContainerBase)materials)[strataInfo.Material] as EarthenMaterial;
						}
						strataIndex++;
					}
					// Cut left after the last strata surface becomes a final layer with the last
					// strata material; in the example above, 100-80 = 20 is added when it exceeds
					// the tolerance.
					if (takeoffSettings.StrataSurfaces.Length != 0 && assignedCut < volumeData[index].CutVolume)
					{
						double lastCut = volumeData[index].CutVolume - assignedCut;
						if (lastCut > tolerance)
						{
							Strata lastLayer = new Strata(lastCut, material);
							volumeData[index].Strata.Add(lastLayer);
						}
					}
				}
				// When there is more than one layer, a trailing layer below the tolerance is
				// dropped.
				if (volumeData[index].Strata.Count > 1 && volumeData[index].Strata[volumeData[index].Strata.Count - 1].CutVolume < tolerance)
				{
					volumeData[index].Strata.RemoveAt(volumeData[index].Strata.Count - 1);
				}
			}
			return volumeData;
		}

		private RegionBuilder BuildSelectionRegion(UserSelection selection)
		{
			// A null selection gives a null region, which callers pass on in the regions array.
			if (selection == null)
			{
				return null;
			}
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			// The gap tolerance from the takeoff settings sets how far polysegs are extended to
			// close the region.
			RegionBuilder builder = new RegionBuilder
			{
				LinearErrorTolerance = 0.001,
				PolysegExtensionDistance = takeoffSettings.RegionBuilderGapTolerance
			};
			// Only snap-ins that are polysegs and yield a computed polyseg are added; anything
			// else in the selection is skipped.
			foreach (ISnapIn snapIn in (StaticSelection)selection)
			{
				IPolyseg polyseg = snapIn as IPolyseg;
				if (polyseg != null)
				{
					PolySeg computed = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
					if (computed != null)
					{
						builder.Add(computed);
					}
				}
			}
			// Build must run before the builder is returned, since callers use its regions
			// directly.
			builder.Build();
			return builder;
		}

		private List<SiteRegion> GetSiteImprovementRegions()
		{
			// The list is built once and cached; when no regions are found, null is returned
			// without caching, so the next call tries again.
			if (siteImprovementRegions == null)
			{
				RegionBuilder builder;
				List<SiteImprovementLocation> locations = null;
				builder = LayerSurface.BuildSiteImprovementRegions(project, LayerSurfaceCategory.Surface_3D, true, ref locations);
				if (builder == null || builder.Regions().Count == 0)
				{
					return null;
				}
				List<SiteRegion> regions = new List<SiteRegion>();
				CollectSiteImprovementRegions(regions, builder.Regions());
				siteImprovementRegions = regions;
			}
			return siteImprovementRegions;
		}

		private void CollectSiteImprovementRegions(List<SiteRegion> target, ReadOnlyCollection<Region> regions)
		{
			if (target == null || regions == null || regions.Count == 0)
			{
				return;
			}
			// Regions are visited depth-first, a parent before its children; a region whose
			// builder fails is left out, but its children are still visited.
			foreach (Region region in regions)
			{
				SiteRegion siteRegion = new SiteRegion(project);
				if (siteRegion.BuildRegionBuilder(region))
				{
					target.Add(siteRegion);
				}
				CollectSiteImprovementRegions(target, region.ChildRegions());
			}
		}

		private void ApplyDefaultVolumeTypes(bool useTransaction)
		{
			ConstructionMaterialCollection materials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
			Units.Volume volume = (Units.Volume)project.Units.Volume;
			if (useTransaction)
			{
				ITransactionControl transactions = project.TransactionManager;
				// Begin and end marks bracket the defaults as one named command, and the end mark
				// is written in the finally block even when an exception is swallowed.
				transactions.AddBeginMark(default(CommandGranularity), AssemblyContext.GetResourceString("VolumeDataCalculate", true));
				try
				{
					using (var call = new TransactMethodCall((ITransactionCollector)transactions))
					{
						SetDefaultVolumeTypes(materials, volume);
						// Commit is reached only if setting the defaults completes; the listed
						// exception types are swallowed without committing.
						call.Commit();
					}
				}
				catch (ObjectDisposedException)
				{
				}
				catch (ArgumentOutOfRangeException)
				{
				}
				catch (CalculationException)
				{
				}
				catch (NullReferenceException)
				{
				}
				finally
				{
					transactions.AddEndMark(default(CommandGranularity));
				}
			}
			else
			{
				SetDefaultVolumeTypes(materials, volume);
			}
		}

		private void SetDefaultVolumeTypes(ConstructionMaterialCollection materials, Units.Volume volume)
		{
			Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.EarthworkVolumes earthworkSettings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(project).CreateEarthworkVolumesSettings;
			// An unset earthen unit in the earthwork volume settings takes the project's displayed
			// volume type.
			if (earthworkSettings.EarthenUnits == default(VolumeType))
			{
				earthworkSettings.EarthenUnits = volume.DisplayType;
			}
			foreach (MaterialBase material in (EntityContainerBase)materials)
			{
				EarthenMaterial earthen = material as EarthenMaterial;
				if (earthen != null)
				{
					// An earthen material with an unset volume type takes the displayed type, and
					// continue skips the select check for it.
					if (earthen.VolType == default(VolumeType))
					{
						earthen.VolType = volume.DisplayType;
						continue;
					}
				}
				EarthenSelect select = material as EarthenSelect;
				if (select != null)
				{
					if (select.VolType == default(VolumeType))
					{
						select.VolType = volume.DisplayType;
					}
				}
			}
		}

		/// <summary>
		/// Indicates whether the density factors are percent (true) or decimal (false)
		/// </summary>
		public bool DensityFactorsArePercent
		{
			get
			{
				return densityFactorsArePercent;
			}
		}

		/// <summary>
		/// Adds a row to the TopsoilStatistics table
		/// </summary>
		private void AddTopsoilStatistics(string material, double bankExcess, double looseWaste)
		{
			// Rows are added only while a quantities data set exists; otherwise the call does
			// nothing.
			if (quantitiesDataSet == null)
			{
				return;
			}
			QuantitiesDataSet.TopsoilStatisticsRow row = quantitiesDataSet.TopsoilStatistics.NewTopsoilStatisticsRow();
			row.Material = material;
			row.BankExcess = bankExcess;
			row.LooseWaste = looseWaste;
			quantitiesDataSet.TopsoilStatistics.Rows.Add(row);
		}

		protected void AddTopsoilVolumesPerAOI(string AOI, double BankCut, double LooseHaul, double BankFillContrib, double BankFill, double BankExcess, double LooseWaste, bool IsDash)
		{
			if (quantitiesDataSet == null)
			{
				return;
			}
			// The parameters map to columns in order, with LooseHaul going to LooseHaulage and
			// BankFill to BankFillRequired.
			QuantitiesDataSet.TopsoilVolumesPerAOIRow row = quantitiesDataSet.TopsoilVolumesPerAOI.NewTopsoilVolumesPerAOIRow();
			row.AOI = AOI;
			row.BankCut = BankCut;
			row.LooseHaulage = LooseHaul;
			row.BankFillContribution = BankFillContrib;
			row.BankFillRequired = BankFill;
			row.BankExcess = BankExcess;
			row.LooseWaste = LooseWaste;
			row.IsDash = IsDash;
			quantitiesDataSet.TopsoilVolumesPerAOI.Rows.Add(row);
		}
	}
}
