/*
 * Writes the topsoil and over-excavation parts of a takeoff report from the generator's quantities
 * data set and the world view's surface models. The topsoil methods return early when no
 * quantities data set exists, then pick report lines from which of the stripping, replacement and
 * excess tables have rows. The over-excavation method measures cut volumes against a chain of
 * combined surfaces, one per strata layer, and turns those cumulative volumes into per-layer
 * amounts before reporting them. A region helper gathers polygons of a given interior property,
 * plus the child polygons that differ from it, into a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using Brimeto.Cadnet.UserMessage;
using Brimeto.Sdk;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Alignment.HorizontalSupport;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Surface.Analysis;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Construction.Profiles;
using Brimeto.Vce.Data.Construction.Properties;
using Brimeto.Vce.Data.Construction.Properties.Civil;
using Brimeto.Vce.Data.Construction.Properties.VerticalAlignment;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Tapes;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.RawData.Surface;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.AlignmentStations;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.GemObjects;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ViewModel.Civil;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels.Base;
using Brimeto.Vce.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.UI.Forms;
using Brimeto.Vce.UI.ReportViewer;
using Brimeto.Sdk.Coordinates;
using System.Windows.Forms;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Forms.UserSelection;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.Civil.CommandViewModels.Base;
using Brimeto.Vce.ViewModel.Civil.CommandViewModels.AlignmentTools.Base;
using Brimeto.Vce.ViewModel.GIS.TableStyles;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;
using Brimeto.Vce.UI.Specialized;
using Brimeto.Vce.UI.Forms.Common;
using Brimeto.Vce.UI.Forms.Common.Messages;
using Brimeto.Vce.UI.Forms.TfUtil;
using Brimeto.Vce.UI.Forms.CorridorDesign;
using Brimeto.Vce.GemObjectExtensions;
using Brimeto.Vce.UI.Widgets;
using Brimeto.Vce.UI.Views;using Brimeto.Vce.Gem.Sloped3DSurfaces;


#pragma warning disable 618

namespace Takeoff.Reports
{
	public partial class ReportDataGenerator : IReportDataGenerator
	{
		private void AddStrippingPlaceQuantitiesToReport(EarthenMaterial material)
		{
			// Stays false when no material is given; it becomes true only when the material's
			// MaterialProperty is 0, and it picks between the detailed and plain wording below.
			bool DetailedTopsoilReport = false;
			// Without a quantities data set nothing is written.
			if (quantitiesDataSet == null)
			{
				return;
			}
			// The header rows appear only when stripping rows exist, so the replacement and excess
			// lines can be written without a header.
			if (quantitiesDataSet.TopsoilVolumeStripping.Count > 0)
			{
				AddReportData(AssemblyContext.GetResourceString("_*Topsoil Volumes:", true));
				AddReportData(AssemblyContext.GetResourceString("Material,Swell Factor,Net CY*", true));
				AddReportData(AssemblyContext.GetResourceString("_**,**,Due,_**,_  ,Replaced_*", true));
			}
			if (material != null)
			{
				DetailedTopsoilReport = material.MaterialProperty == 0;
			}
			QuantitiesDataSet.TopsoilVolumeReplacementRow topsoilVolumeReplacementRowObj = null;
			double looseWasteBorrow = 0;
			double bankExcessDeficit = 0;
			string msg;
			// With no replacement rows, the matching row stays null and both volumes stay 0, which
			// the excess section below still reads.
			if (quantitiesDataSet.TopsoilVolumeReplacement.Count > 0)
			{
				// The loop does not stop at the first match, so if several rows share the
				// material's name, the last one is used; a null material matches nothing.
				foreach (QuantitiesDataSet.TopsoilVolumeReplacementRow dr in quantitiesDataSet.TopsoilVolumeReplacement)
				{
					if (material != null)
					{
						if (dr.Material == material.Name)
						{
							topsoilVolumeReplacementRowObj = dr;
						}
					}
				}
				if (topsoilVolumeReplacementRowObj != null)
				{
					looseWasteBorrow = topsoilVolumeReplacementRowObj.LooseWasteBorrow;
					bankExcessDeficit = topsoilVolumeReplacementRowObj.BankExcessDeficit;
				}
				AddReportData(AssemblyContext.GetResourceString("topsoil,1.00,     ,,,", true));
				// The line keeps its starting text when there are no stripping rows; otherwise the
				// detailed flag picks one of two substitutions.
				msg = "topsoil,1.25*";
				if (quantitiesDataSet.TopsoilVolumeStripping.Count > 0)
				{
					if (DetailedTopsoilReport)
					{
						msg = msg.Replace("1.25*", "1.25");
					}
					else
					{
						msg = msg.Replace("1.25*", "1.00*");
					}
				}
				AddReportData(AssemblyContext.GetResourceString(msg, true));
				msg = "common.topsoil";
				if (quantitiesDataSet.TopsoilVolumeStripping.Count > 0)
				{
					if (DetailedTopsoilReport)
					{
						if (quantitiesDataSet.TopsoilVolumeExcess.Count > 0)
						{
							// Loose waste or borrow below 0.01 in size counts as zero, so 0.004 or
							// -0.004 takes this branch and 0.02 does not.
							if (topsoilVolumeReplacementRowObj != null && Math.Abs(looseWasteBorrow) < 0.01)
							{
								if (bankExcessDeficit > 0)
								{
									// The wording depends on whether more than one replacement row
									// exists, not only on the matched row.
									if (quantitiesDataSet.TopsoilVolumeReplacement.Count > 1)
									{
										msg = msg.Replace("1.25", "*1.4*2");
									}
									else
									{
										msg = msg.Replace("1.25", "*1.33*");
									}
								}
								else
								{
									msg = msg.Replace("1.25", "*1.2**");
								}
							}
						}
					}
					else
					{
						if (quantitiesDataSet.TopsoilVolumeExcess.Count > 0)
						{
							msg = msg.Replace("1.25", "*1.33#");
						}
					}
				}
				AddReportData(AssemblyContext.GetResourceString(msg, true));
			}
			if (quantitiesDataSet.TopsoilVolumeExcess.Count > 0)
			{
				AddReportData(AssemblyContext.GetResourceString("Excess       ,*", true));
				// Only the first excess row's BankExcessDeficit is read, even when the table holds
				// more rows.
				double replaceVolExcess = quantitiesDataSet.TopsoilVolumeExcess[0].BankExcessDeficit;
				msg = "Excess        ";
				if (quantitiesDataSet.TopsoilVolumeStripping.Count > 0)
				{
					if (DetailedTopsoilReport)
					{
						if (quantitiesDataSet.TopsoilVolumeReplacement.Count > 0)
						{
							// In detailed mode the label depends on whether a replacement row
							// matched this material; with no replacement rows at all a third
							// wording is used.
							if (topsoilVolumeReplacementRowObj == null)
							{
								msg = msg.Replace("Excess", "Place*");
							}
							else
							{
								msg = msg.Replace("Excess", "Borrow *");
							}
						}
						else
						{
							msg = msg.Replace("Excess", "Waste**");
						}
					}
					else
					{
						msg = msg.Replace("Excess", "Surplus/Deficit");
					}
				}
				AddReportData(AssemblyContext.GetResourceString(msg, true));
				msg = "Material Ratio*";
				if (quantitiesDataSet.TopsoilVolumeStripping.Count > 0)
				{
					// A positive excess value gives the replacement wording; zero or negative
					// gives the excess wording.
					if (replaceVolExcess > 0)
					{
						msg = msg.Replace("Ratio", "replacement");
					}
					else
					{
						msg = msg.Replace("Ratio", "excess");
					}
				}
				AddReportData(AssemblyContext.GetResourceString(msg, true));
			}
		}

		private void AddTopsoilReportData(List<UserSelection> userSelections, ITakeoffReportCommandViewModel takeoffReportVM)
		{
			if (quantitiesDataSet == null)
			{
				return;
			}
			// Subsoil areas are added before topsoil areas and the totals come last, so these
			// calls set the order of the report sections.
			var takeoffSettings = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(project);
			TopsoilQuantity.AddTopsoilAreasToReport(quantitiesDataSet, userSelections, Brimeto.Vce.Gem.LayerSurfaceCategory.Subsoil, takeoffSettings, project, takeoffReportVM);
			TopsoilQuantity.AddTopsoilAreasToReport(quantitiesDataSet, userSelections, Brimeto.Vce.Gem.LayerSurfaceCategory.Topsoil, takeoffSettings, project, takeoffReportVM);
			TopsoilQuantity.AddTotalsToReport(quantitiesDataSet);
		}

		/// <summary>
		/// Over-excavation volumes are reported per strata layer. The caller's temporaryModels
		/// array caches combined models by layer position. It must have a slot for each strata
		/// surface listed before the reference surface, and models created here are stored back
		/// into it.
		/// </summary>
		void ProcessDeliveredMaterialForOverExcavation(uint eltIndex, uint refModelIndex, uint overExcavationSurfaceIndex, string eltName, UserSelection us, Model3D temporaryModel, IComputeVolume vc, bool fComputeExEx, TakeoffSettings.StrataSurfaceInfo[] strataSurfaceList, Model3D[] temporaryModels)
		{
			DtmVolumes.Results resultsEntityVolume;
			double overExcavationVolumeDenuded;

			Model3D eltModel = (Model3D)((EntityContainerBase)worldView)[eltIndex];
			Model3D refModel = (Model3D)((EntityContainerBase)worldView)[refModelIndex];
			Model3D resultModel = temporaryModel;
			bool fOverExTopsoil = false;
			// With no model supplied, a combined model of the element and reference surfaces is
			// built here, and the flag marks that this call must dispose of it and the cached
			// layer models at the end.
			if (resultModel == null)
			{
				resultModel = (Model3D)((EntityContainerBase)worldView).Add(typeof(Model3D));
				resultModel.Name = Model3D.GetUniqueName("Temporary Model", null, worldView);
				Model3D.MinMaxSurface(true, eltModel, refModel, resultModel, null, true);
				fOverExTopsoil = true;
			}
			IComputeVolume computeVolume = null;
			double designExcavationDepth;
			List<ReportingOverExcavationInfo> reportingOverExcavationInfos;
			TakeoffSettings.StrataSurfaceInfo[] surfaceList = strataSurfaceList;
			int temporaryModelsCounter = 0;

			// The first entry holds the full cut of the combined model against the over-excavation
			// surface, with no material name.
			resultsEntityVolume = CalcDtmVolumeAndPolySeg(us, null, resultModel.SerialNumber, overExcavationSurfaceIndex, 0, SurfaceLocalPartLevel.Level1, false, vc, ref computeVolume);
			Utilities.GetOverExcavationDepths(project, eltName, out designExcavationDepth, out overExcavationVolumeDenuded, strataSurfaceList.Length > 0);
			DisposeComputeInterface(ref computeVolume, fComputeExEx);

			reportingOverExcavationInfos = new List<ReportDataGenerator.ReportingOverExcavationInfo>()
							{
								new ReportDataGenerator.ReportingOverExcavationInfo(eltName, eltName, string.Empty, resultsEntityVolume.areaCut, resultsEntityVolume.volumesCut[0], overExcavationVolumeDenuded)
							};

			OverExcavationSurface overExcavationSurface = ((EntityContainerBase)worldView).Lookup(overExcavationSurfaceIndex) as OverExcavationSurface;

			// Strata are visited in list order and the loop stops at the surface the
			// over-excavation surface refers to, so only layers listed before it are measured.
			for (int surfaceType = 0; surfaceType < surfaceList.Length; surfaceType++)
			{
				TakeoffSettings.StrataSurfaceInfo strataSurfaceInfo2 = surfaceList[surfaceType];
				if (strataSurfaceInfo2.Surface == overExcavationSurface.ReferenceStrataSurfaceSerialNumber)
				{
					break;
				}
				Model3D model = ((EntityContainerBase)worldView).Lookup(strataSurfaceInfo2.Surface) as Model3D;
				Model3D tempModel = temporaryModels[temporaryModelsCounter];
				if (tempModel == null)
				{
					tempModel = (Model3D)((EntityContainerBase)worldView).Add(typeof(Model3D));
					tempModel.Name = Model3D.GetUniqueName("Temporary Model", null, worldView);
					// Each layer model combines the result model with that strata surface, and the
					// cut volume against the over-excavation surface shrinks layer by layer.
					Model3D.MinMaxSurface(true, resultModel, model, tempModel, null, true);
					temporaryModels[temporaryModelsCounter] = tempModel;
				}
				computeVolume = null;
				resultsEntityVolume = CalcDtmVolumeAndPolySeg(us, null, tempModel.SerialNumber, overExcavationSurfaceIndex, 0, SurfaceLocalPartLevel.Level1, false, vc, ref computeVolume);
				// A cut of 0.1 or less ends the walk: that layer is not added and deeper layers
				// are not measured.
				bool fMaterial = resultsEntityVolume.volumesCut[0] <= 0.1;
				if (!(fMaterial))
				{
					IName mb = Helper.GetHostProject(worldView).Concordance.Lookup(strataSurfaceInfo2.Material) as IName;
					if (string.IsNullOrWhiteSpace(mb.Name))
					{
						reportingOverExcavationInfos.Add(new ReportDataGenerator.ReportingOverExcavationInfo(eltName, eltName, string.Empty, resultsEntityVolume.areaCut, resultsEntityVolume.volumesCut[0], 0));
					}
					else
					{
						reportingOverExcavationInfos.Add(new ReportDataGenerator.ReportingOverExcavationInfo(eltName + " (" + mb.Name + ")", eltName, mb.Name, resultsEntityVolume.areaCut, resultsEntityVolume.volumesCut[0], 0));
					}
				}
				this.DisposeComputeInterface(ref computeVolume, fComputeExEx);
				if (fMaterial)
				{
					break;
				}
				temporaryModelsCounter++;
			}
			// Entries hold cumulative cuts, so each one is reduced by the next entry's cut; cuts
			// of 100, 60 and 20 are reported as 40, 40 and 20, and the last entry keeps its own
			// value.
			for (int index = 0; index < reportingOverExcavationInfos.Count; index++)
			{
				double volume = reportingOverExcavationInfos[index].CutVolume;
				if (index < reportingOverExcavationInfos.Count - 1)
				{
					volume -= reportingOverExcavationInfos[index + 1].CutVolume;
				}
				// When strata exist, a remainder of 0.05 or less for the entry without a material
				// is reported as 0, so rounding noise does not show as a volume.
				if (strataSurfaceList.Length > 0 && string.IsNullOrWhiteSpace(reportingOverExcavationInfos[index].Material) && Math.Abs(volume) <= 0.05)
				{
					volume = 0;
				}
				// Area is reported only for the entry without a material, so the layer rows do not
				// count the same plan area again.
				double dArea = string.IsNullOrWhiteSpace(reportingOverExcavationInfos[index].Material) ? reportingOverExcavationInfos[index].CutArea : 0;
				AddReportInfo(reportingOverExcavationInfos[index].CutDepth, volume, dArea, reportingOverExcavationInfos[index].Name, reportingOverExcavationInfos[index].AOI, reportingOverExcavationInfos[index].Material);
			}
			// Models passed in by the caller are left alone; only the models built under this
			// call's own result model are disposed.
			if (fOverExTopsoil)
			{
				DisposeOfModel(resultModel, fComputeExEx);
				foreach (Model3D tempModel in temporaryModels)
				{
					DisposeOfModel(tempModel, fComputeExEx);
				}
			}
		}

		/// <summary>
		/// Callers outside this class can only read it; only this class can assign it.
		/// </summary>
		public static String RemainingAreaAoiString
		{
			get { return remainingAreaAoiString; }
			private set { remainingAreaAoiString = value; }
		}


		/// <summary>
		/// Appends to the caller's list without clearing it. For each top-level region whose
		/// interior property equals the given value, its outline is added. Then each child of its
		/// union whose property differs is added too, so enclosed areas of another property are
		/// returned next to their outer polygon.
		/// </summary>
		internal static void ExtractRegionsOfProperty(ReadOnlyCollection<Brimeto.Vce.Geometry.Region.Region> regions, int exteriorProperty, List<PolySeg> exteriorRegions)
		{
			foreach (Brimeto.Vce.Geometry.Region.Region regionObj in regions)
			{
				// Regions with another property are skipped at the top level, and their children
				// are not visited either.
				if (regionObj.GetInteriorProperty() != exteriorProperty)
				{
					continue;
				}
				exteriorRegions.Add(regionObj.AreaPolyseg());
				foreach (Brimeto.Vce.Geometry.Region.Region childRegion in regionObj.ChildRegions_Union())
				{
					if (childRegion.GetInteriorProperty() != exteriorProperty)
					{
						PolySeg areaPolyseg = childRegion.AreaPolyseg();
						exteriorRegions.Add(areaPolyseg);
					}
				}
			}
		}
	}
}
