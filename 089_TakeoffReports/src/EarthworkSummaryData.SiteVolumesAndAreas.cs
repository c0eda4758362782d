/*
 * Groups earthwork quantity rows from the takeoff data set into report lines and totals. Data
 * collects one MassEarthworkAreaAndVolume per row for an area of interest; its Complete sorts and
 * sums them, and its static Total adds the completed per-area totals into a grand total.
 * EarthworkVolumeAndAreaSite groups consecutive rows into EarthworkVolumesAndAreasSiteRegion
 * entries through a remembered open region, so the order of the incoming rows decides the
 * grouping. Its Complete then builds region and site totals. Both totalling paths give null totals
 * when the report view model flags overlapping areas of interest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Core;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Construction;
using Brimeto.Vce.DraftingDisplayItems;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.AdapterHost.Services;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.ViewModel;

namespace Takeoff.Reports
{
	public partial class EarthworkSummaryData
	{
		private partial class Data : IComparable<Data>
		{
			/// <summary>
			/// One entry per added row, in the order added until Complete sorts them.
			/// </summary>
			public List<MassEarthworkAreaAndVolume> SiteImprovements { get; set; } = new List<MassEarthworkAreaAndVolume>();

			public MassEarthworkAreaAndVolume TotalVolume
			{
				get { return m_total; }
				private set { m_total = value; }
			}
			public Data(string name)
			{
				AoiName = name;
			}

			/// <summary>
			/// Builds a line from one row, stores the result of Update in SiteImprovements and
			/// returns the unupdated line itself.
			/// </summary>
			public MassEarthworkAreaAndVolume Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow row, bool isBankOnly, LinearType shortLengthUnitsToUse)
			{
				bool isMaterial = !row.IsMaterialNull() && !string.IsNullOrEmpty(row.Material);
				string name = isMaterial ? $"{row.Material} Region" : row.SiteImprovement;
				// Each call overwrites the name given to the constructor, so the last row added
				// decides the AoiName used by CompareTo.
				AoiName = row.AOI;

				// The detailed build needs both fill values; otherwise, or if the try block
				// throws, control falls to the simple build below.
				if (!row.IsFillSuppliedNull() && !row.IsFillRequiredNull())
				{
					try
					{
						MassEarthworkAreaAndVolume site = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);
						switch (isMaterial)
						{
							case true:
								{
									site.m_BankCut = row.BankCut;
									// Example: FillSupplied 80 and FillRequired 100 give -20 in
									// the export/import column.
									site.m_ExportImport = row.FillSupplied - row.FillRequired;
									break;
								}
							case false:
								{
									site.m_AreaCut = row.AreaCut;
									site.m_AreaFill = row.AreaFill;
									site.m_BankFill = row.FillRequired;
									site.m_AreaTotal = row.Area.Add(row.AreaOnGrade);
									site.m_AreaOnGrade = row.AreaOnGrade;
									// Bank-only reports carry zero adjusted volume instead of the
									// supplied fill.
									site.m_AdjustedVolume = isBankOnly ? 0 : row.FillSupplied;
									break;
								}
						}
						SiteImprovements.Add(site.Update(shortLengthUnitsToUse));
						return site;
					}
					catch (Exception) { /* Do Nothing*/ }
				}

				// The simple line keeps only bank cut and adjusted volume.
				MassEarthworkAreaAndVolume simple = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);
				simple.m_BankCut = row.BankCut;
				simple.m_AdjustedVolume = isBankOnly ? 0 : row.FillSupplied;
				SiteImprovements.Add(simple.Update(shortLengthUnitsToUse));
				return simple;
			}
			#region Comparable

			public int CompareTo(Data other)
			{
				return Compare.SmartCompare(AoiName, other.AoiName);
			}

			#endregion

			/// <summary>
			/// Returns null for overlapping areas of interest, because summing them would count
			/// shared ground twice. Otherwise it adds eight fields of each area's total into a new
			/// line labelled with the total string.
			/// </summary>
			public static MassEarthworkAreaAndVolume Total(LinearType shortLengthUnitsToUse, IList<Data> Sites, TakeoffReportSettings takeoffReportSettings)
			{
				if (takeoffReportSettings?.CustomTakeoffReportViewModel != null
					&& takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
				{
					return null;
				}

				// A fresh double array holds fourteen zeros, so every accumulator starts at zero.
				double[] _d = new double[14];
				MassEarthworkAreaAndVolume Total = new MassEarthworkAreaAndVolume(shortLengthUnitsToUse, Strings.TakeoffReport_Total, _d);
				foreach (Data el in Sites)
				{
					if (el.TotalVolume == null)
					{
						// Areas not yet completed are completed here; an area whose total stays
						// null is skipped.
						el.Complete(shortLengthUnitsToUse, takeoffReportSettings);
						if (el.TotalVolume == null)
							continue;
					}

					MassEarthworkAreaAndVolume Row = el.TotalVolume;

					Total.m_AdjustedVolume = Total.m_AdjustedVolume.Add(Row.m_AdjustedVolume);
					Total.m_AreaCut = Total.m_AreaCut.Add(Row.m_AreaCut);
					Total.m_AreaFill = Total.m_AreaFill.Add(Row.m_AreaFill);
					Total.m_AreaOnGrade = Total.m_AreaOnGrade.Add(Row.m_AreaOnGrade);
					Total.m_AreaTotal = Total.m_AreaTotal.Add(Row.m_AreaTotal);
					Total.m_BankCut = Total.m_BankCut.Add(Row.m_BankCut);
					Total.m_BankFill = Total.m_BankFill.Add(Row.m_BankFill);
					Total.m_ExportImport = Total.m_ExportImport.Add(Row.m_ExportImport);
				}
				Total.Update(shortLengthUnitsToUse);
				return Total;
			}
			public Data Complete(LinearType shortLengthUnitsToUse, TakeoffReportSettings takeoffReportSettings)
			{
				// The sort orders entries by MassEarthworkAreaAndVolume's own comparison. The
				// method returns this so it can be chained after construction.
				SiteImprovements.Sort();
				if (takeoffReportSettings?.CustomTakeoffReportViewModel != null
					&& takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
				{
					TotalVolume = null;
				}
				else
				{
					TotalVolume = new MassEarthworkAreaAndVolume(shortLengthUnitsToUse);
					foreach (MassEarthworkAreaAndVolume item in SiteImprovements)
					{
						TotalVolume += item;
					}
					TotalVolume.Update(shortLengthUnitsToUse);
				}
				return this;
			}
		}


		/// <summary>
		/// A copy of a summary line that also carries the name of its area of interest.
		/// </summary>
		private class ExpandedSummaryLine : MassEarthworkAreaAndVolume
		{
			public string AoiName { get; set; }
			public ExpandedSummaryLine(string name, MassEarthworkAreaAndVolume row) : base(row)
			{
				AoiName = name;
			}
		}

		public class EarthworkVolumeAndAreaSite : IComparable<EarthworkVolumeAndAreaSite>
		{
			/// <summary>
			/// Remaining-area sites sort after all others, and sites with the same flag sort by
			/// name; for example, a remaining site compared with a normal one returns 1.
			/// </summary>
			public int CompareTo(EarthworkVolumeAndAreaSite other)
			{
				if (isRemainingArea)
				{
					if (other.isRemainingArea == false)
						return 1;
				}
				else
				{
					if (other.isRemainingArea)
						return -1;
				}

				return Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
			}

			public bool isRemainingArea { get; set; } = false;
			public string SiteImprovementName => siteimpr;
			private readonly string siteimpr;
			private EarthworkVolumesAndAreasSiteRegion siteRegion;
			public List<EarthworkVolumesAndAreasSiteRegion> SiteRegions { get; private set; } = new List<EarthworkVolumesAndAreasSiteRegion>();
			public MassEarthworkAreaAndVolume Total { get; private set; }

			public EarthworkVolumeAndAreaSite(string siteImprovement, bool fromRemainingArea)
			{
				siteimpr = siteImprovement;
				isRemainingArea = fromRemainingArea;
			}

			/// <summary>
			/// The site total is built only while Total is null, so later calls just re-sort the
			/// regions. A region keeps a Total that was already set, for example from a
			/// non-material row, and its materials are then not summed.
			/// </summary>
			public EarthworkVolumeAndAreaSite Complete(LinearType shortLengthUnitsToUse, TakeoffReportSettings settings)
			{
				if (Total == null)
				{
					Total = new MassEarthworkAreaAndVolume(SiteImprovementName, shortLengthUnitsToUse);
					foreach (EarthworkVolumesAndAreasSiteRegion region in SiteRegions)
					{
						if (region.Total == null)
						{
							region.Total = new MassEarthworkAreaAndVolume(shortLengthUnitsToUse);

							if (region.Materials != null)
							{
								foreach (MassEarthworkAreaAndVolume material in region.Materials)
								{
									// Zeroing bank fill changes the stored material objects, so
									// that material bank fill never adds into the region total.
									material.m_BankFill = 0;

									region.Total += material;
								}
							}

							if (region.RemainingMaterials != null)
							{
								foreach (MassEarthworkAreaAndVolume material in region.RemainingMaterials)
								{
									material.m_BankFill = 0;

									region.Total += material;
								}
							}

							region.Total.Update(shortLengthUnitsToUse);
						}
						Total += region.Total;
					}
					Total.Update(shortLengthUnitsToUse);
				}
				SiteRegions.Sort();
				return this;
			}

			/// <summary>
			/// Appends a row to the current open region or starts a new one, and returns the line
			/// it built.
			/// </summary>
			public MassEarthworkAreaAndVolume Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow row, bool isBankOnly, LinearType shortLengthUnitsToUse)
			{
				bool isMaterial = !row.IsMaterialNull() && !string.IsNullOrEmpty(row.Material);
				// A material row is named after its material, any other row after its site
				// improvement.
				string name = isMaterial ? row.Material ?? "" : row.SiteImprovement;

				if (!row.IsFillRequiredNull())
				{
					try
					{
						MassEarthworkAreaAndVolume volume = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);
						volume.isMaterial = isMaterial;
						if (isMaterial)
							volume.MaterialName = row.Material;
						volume.m_BankCut = row.BankCut;
						volume.m_AdjustedVolume = isBankOnly ? 0 : row.FillSupplied;

						switch (isMaterial)
						{
							case true:
								break;
							case false:
								{
									volume.m_AreaCut = row.AreaCut;
									volume.m_AreaFill = row.AreaFill;
									volume.m_BankFill = row.FillRequired;
									volume.m_AreaTotal = row.Area.Add(row.AreaOnGrade);
									volume.m_AreaOnGrade = row.AreaOnGrade;
									volume.m_ExportImport = row.FillSupplied - row.FillRequired;
									break;
								}
						}

						// A row joins the open region when the site improvement names match and it
						// is either a material or the region still lacks a total. A non-material
						// row becomes that region's total and closes it, so the next row starts a
						// new region.
						if (siteRegion != null && siteRegion.RegionName == row.SiteImprovement && (isMaterial || siteRegion.Total == null))
						{
							siteRegion.Add(volume.Update(shortLengthUnitsToUse));
							if (isMaterial == false)
								siteRegion = null;
						}
						else
						{
							// The new region stays open, so material rows that follow with the
							// same name join it.
							siteRegion = new EarthworkVolumesAndAreasSiteRegion(row.SiteImprovement, volume.Update(shortLengthUnitsToUse));
							SiteRegions.Add(siteRegion);
						}
						return volume;
					}
					catch (Exception) { /* Do Nothing*/ }
				}

				// This path is taken when FillRequired is null or the detailed build throws. The
				// line is flagged as a remaining material.
				MassEarthworkAreaAndVolume remainingVolume = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);

				remainingVolume.isMaterial = true;
				remainingVolume.isRemainingMaterial = true;

				remainingVolume.m_BankCut = row.BankCut;
				remainingVolume.m_AdjustedVolume = isBankOnly ? 0 : row.FillSupplied;
				// With no open region, the constructor files this material-flagged line under
				// Materials. Otherwise it goes to the open region's RemainingMaterials, whatever
				// that region's name.
				if (siteRegion == null)
				{
					siteRegion = new EarthworkVolumesAndAreasSiteRegion(row.SiteImprovement, remainingVolume.Update(shortLengthUnitsToUse));
					SiteRegions.Add(siteRegion);
				}
				else
					siteRegion.RemainingMaterials.Add(remainingVolume.Update(shortLengthUnitsToUse));

				return remainingVolume;
			}

			/// <summary>
			/// Works like the other Add, but every region is named with the localized
			/// remaining-material string, and bank fill comes from the per-area table.
			/// </summary>
			public MassEarthworkAreaAndVolume Add(QuantitiesDataSet.VolumesRow row, QuantitiesDataSet.VolumesPerAOIDataTable volumesPerAOIDataTable, bool isBankOnly, LinearType shortLengthUnitsToUse)
			{
				bool isMaterial = !row.IsMaterialNull() && !string.IsNullOrEmpty(row.Material);
				string remainingMaterialName = AssemblyContext.GetResourceString(Strings.ConstructionReports_RawEarthwork_RemainingMaterial, true);
				string name = isMaterial ? row.Material ?? "" : remainingMaterialName;

				try
				{
					MassEarthworkAreaAndVolume row2 = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);
					row2.isMaterial = isMaterial;
					if (isMaterial)
						row2.MaterialName = row.Material;
					row2.m_BankCut = row.BankCut;
					// Adjusted volume is the row's bank fill contribution even in bank-only
					// reports.
					row2.m_AdjustedVolume = row.BankFillContribution;

					row2.m_BankFill = 0;
					// Only the first per-area row whose AOI matches supplies the bank fill; with
					// no match, or in bank-only mode, bank fill stays zero.
					if (!isBankOnly && volumesPerAOIDataTable != null)
					{
						foreach (QuantitiesDataSet.VolumesPerAOIRow @vpa in volumesPerAOIDataTable)
							if (@vpa.AOI == row.AOI)
							{
								row2.m_BankFill = @vpa.BankFillRequired;
								break;
							}
					}

					// NaN counts as zero here; for example, bank cut 120 and NaN bank fill give an
					// export/import of 120.
					double bankCutValue = double.IsNaN(row2.m_BankCut) ? 0 : row2.m_BankCut;
					double bankFillValue = double.IsNaN(row2.m_BankFill) ? 0 : row2.m_BankFill;
					row2.m_ExportImport = bankCutValue - bankFillValue;

					if (siteRegion != null && siteRegion.RegionName == remainingMaterialName && (isMaterial || siteRegion.Total == null))
					{
						siteRegion.Add(row2.Update(shortLengthUnitsToUse));
						if (isMaterial == false)
							siteRegion = null;
					}
					else
					{
						siteRegion = new EarthworkVolumesAndAreasSiteRegion(remainingMaterialName, row2.Update(shortLengthUnitsToUse));
						SiteRegions.Add(siteRegion);
					}
					return row2;
				}
				catch (Exception) { /* Do Nothing*/ }

				// Reached only when the try block throws; this line keeps bank cut with zero
				// adjusted volume.
				MassEarthworkAreaAndVolume row3 = new MassEarthworkAreaAndVolume(name, shortLengthUnitsToUse);

				row3.m_BankCut = row.BankCut;
				row3.m_AdjustedVolume = 0;
				if(siteRegion == null)
				{
					siteRegion = new EarthworkVolumesAndAreasSiteRegion(remainingMaterialName, row3.Update(shortLengthUnitsToUse));
					SiteRegions.Add(siteRegion);
				}
				else
					siteRegion.RemainingMaterials.Add(row3.Update(shortLengthUnitsToUse));
				return row3;
			}
		}

		/// <summary>
		/// One named group of lines: material lines in Materials, remaining lines in
		/// RemainingMaterials, and an optional total line.
		/// </summary>
		public class EarthworkVolumesAndAreasSiteRegion : IComparable<EarthworkVolumesAndAreasSiteRegion>
		{
			public string RegionName => regio;
			public MassEarthworkAreaAndVolume Total { get; set; }
			public List<MassEarthworkAreaAndVolume> Materials => materials;
			public List<MassEarthworkAreaAndVolume> RemainingMaterials => remainingMaterials;
			public int CompareTo(EarthworkVolumesAndAreasSiteRegion other)
			{
				return Compare.SmartCompare(RegionName, other.RegionName);
			}

			private readonly string regio;
			private readonly List<MassEarthworkAreaAndVolume> materials = new List<MassEarthworkAreaAndVolume>();
			private readonly List<MassEarthworkAreaAndVolume> remainingMaterials = new List<MassEarthworkAreaAndVolume>();
			/// <summary>
			/// A material line is stored in Materials; any other line becomes the region's Total.
			/// </summary>
			public EarthworkVolumesAndAreasSiteRegion(string sitename, MassEarthworkAreaAndVolume row)
			{
				regio = sitename;
				if (row.isMaterial)
					Materials.Add(row);
				else
					Total = row;
			}

			/// <summary>
			/// Same routing as the constructor, so a later non-material line replaces any earlier
			/// total.
			/// </summary>
			public void Add(MassEarthworkAreaAndVolume row)
			{
				if (row.isMaterial)
					Materials.Add(row);
				else
					Total = row;
			}
		}
	}
}
