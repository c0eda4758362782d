using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Construction.Utilities;
using Brimeto.Sdk.Core.MathGeom;
using Brimeto.Sdk.Interfaces.UI.Util;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Interfaces.Unit.Definitions;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionReports.Utilities;
using Brimeto.Vce.UI.ConstructionReports.Utilities.Takeoffs;
using Brimeto.Vce.UI.Controls;

// ReSharper disable CommentTypo

namespace Takeoff.Reports
{
	public partial class CustomTakeoffReport : TakeoffReport
	{
		#region SiteRegionEarthworkSummaries
		/// <summary>
		/// Summarize site/region breakdown by Site Improvement type in mass quantities takeoff
		/// </summary>
		private partial class SiteRegionEarthworkSummaries
		{
			#region Update and Complete
			/// <summary>
			/// Add a site/region breakdown
			/// </summary>
			/// <param name="summary">Summary to be added</param>
			public void Add(SiteRegionEarthworkSummary summary)
			{
				// Add the summary
				Summaries.Add(summary);

				// Add a summary for each individual import/export -- but toss away the summation groupings
				var aoiName = summary.AoiName;
				foreach (var volume in summary.SiteImprovements)
				{
					ExpandedSummaries.Add(new MassEarthworkAreaAndVolumeEx(aoiName, volume));
					
					aoiName = ""; // Only show the AOI name only once
				}
			}

			/// <summary>
			/// Tie up loose ends so the report can be output
			/// </summary>
			/// <param name="linearType">Linear type</param>
			/// <param name="settings">in scope takeoff settings</param>
			/// <returns>Self to facilitate chaining</returns>
			public SiteRegionEarthworkSummaries Complete(LinearType linearType, TakeoffReportSettings settings)
			{
				// Tell report generator what the report's data counts are
				TableHeaderData.SetTableEmptyState(Summaries.Count > 0);
				
				Total = settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI
							? null
							: SiteRegionEarthworkSummary.Total(linearType, Summaries, settings);

				return this;
			}
			#endregion
		} // End of SiteRegionEarthworkSummaries

		#endregion SiteRegionEarthworkSummaries

		#region AllIndividualSiteRegionEarthworkVolumesAndAreas
		/// <summary>
		/// Organize all individual site/region breakdown for imports/exports
		/// </summary>
		private class AllIndividualSiteRegionEarthworkVolumesAndAreas
		{
			#region Properties and Constructor

			/// <summary>
			/// Surfaces used to produce this calculation
			/// </summary>
			public string SurfacesUsed { get; private set; } = string.Empty;
			
			/// <summary>
			/// List of individual site/region breakdown for imports/exports by AOI
			/// </summary>
			public List<EarthworkVolumeAndAreaAoi> Sites { get; } = [];

			private Dictionary<string, EarthworkVolumeAndAreaAoi> m_AoiByName = new();
			
			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="name1">Name of the first surface</param>
			/// <param name="name2">Name of the second surface</param>
			public AllIndividualSiteRegionEarthworkVolumesAndAreas(string name1, string name2)
			{
				if (name1 != null && name2 != null)
					SurfacesUsed = string.Format(Strings.TakeoffReport_MassEarthworkSurfaceNames, name1, name2);
			}

			#endregion

			#region Update and Complete
			/// <summary>
			/// Add all individual site/region breakdown for imports/exports
			/// </summary>
			/// <param name="volumes">Individual mass quantities site/region by AOI</param>
			/// <param name="includeCoverage">True if coverage areas need to be updated too</param>
			/// <param name="linearType">Horizontal linear units</param>
			public void Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow volumes, bool includeCoverage, LinearType linearType)
			{
				var aoi = m_AoiByName.ContainsKey(volumes.AOI)
							  ? m_AoiByName[volumes.AOI]
							  : new EarthworkVolumeAndAreaAoi(volumes.AOI).AlsoDo(x =>
								{
									Sites.Add(x);
									m_AoiByName.Add(volumes.AOI, x);
								});
				
				aoi.Add(volumes, includeCoverage, linearType);
			}

			/// <summary>
			/// To be called after all the data has been added
			/// </summary>
			/// <param name="linearType">Horizontal linear units</param>
			/// <param name="settings">in-scope takeoff settings</param>
			/// <returns>Self to facilitate chaining</returns>
			public AllIndividualSiteRegionEarthworkVolumesAndAreas Complete(LinearType linearType, TakeoffReportSettings settings)
			{
				Sites.Sort();
				foreach (var site in Sites)
					site.Complete(linearType, settings);
				
				return this;
			}
			#endregion
		} // End of AllIndividualSiteRegionEarthworkVolumesAndAreas

		#endregion AllIndividualSiteRegionEarthworkVolumesAndAreas
		
		#region EarthworkVolumeAndAreaAoi
		/// <summary>
		/// This represents a single AOI's earthwork volumes--subclass of AllIndividualSiteRegionEarthworkVolumesAndAreas
		/// Includes remaining materials, site improvements, region, grand total
		/// </summary>
		private class EarthworkVolumeAndAreaAoi : IComparable<EarthworkVolumeAndAreaAoi>
		{
			#region Properties and Constructor
			/// <summary>
			/// The AOI name
			/// </summary>
			public string AOI { get; private set; }

			/// <summary>
			/// List of site improvements included in this AOI
			/// </summary>
			public List<EarthworkVolumeAndAreaSite> SiteImprovements { get; } = [];
			
			private readonly Dictionary<string, EarthworkVolumeAndAreaSite> m_SitesByName = [];
			
			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="aoi">AOI name</param>
			public EarthworkVolumeAndAreaAoi(string aoi)
				=> AOI = aoi;
			#endregion
			
			#region IComparable<EarthworkVolumeAndAreaAoi> Implementation
			// ReSharper disable once SpecifyACultureInStringConversionExplicitly
			public int CompareTo(EarthworkVolumeAndAreaAoi other) => Compare.SmartCompare(AOI, other.AOI);
			#endregion

			#region Update and Complete
			/// <summary>
			/// Add all individual site/region breakdown for imports/exports
			/// </summary>
			/// <param name="volumes">Individual mass quantities site/region by AOI</param>
			/// <param name="includeCoverage">True if coverage areas need to be updated too</param>
			/// <param name="linearType">Horizontal linear units</param>
			public void Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow volumes, bool includeCoverage, LinearType linearType)
			{
				var isMaterial = !volumes.IsMaterialNull() && string.IsNullOrEmpty(volumes.Material) == false;
				
				var site = m_SitesByName.ContainsKey(volumes.BaseName)
							   ? m_SitesByName[volumes.BaseName]
							   : new EarthworkVolumeAndAreaSite(volumes.BaseName == Strings.TakeoffReport_TableCompleteColumnShortname
																	? volumes.SiteImprovement 
																	: volumes.BaseName,
																volumes.BaseName == Strings.TakeoffReport_TableCompleteColumnShortname).AlsoDo(x =>
								{
									if (m_SitesByName.ContainsKey(volumes.BaseName))
										m_SitesByName.Remove(volumes.BaseName);
									m_SitesByName.Add(volumes.BaseName, x);
									SiteImprovements.Add(x);
								});
				
				var vol = site.Add(volumes, includeCoverage, linearType);
				vol?.Update(linearType);
			}

			/// <summary>
			/// To be called after all data has been added
			/// </summary>
			/// <param name="linearType">Horizontal linear units</param>
			/// <param name="settings">in-scope takeoff settings</param>
			/// <returns>Self to facilitate chaining</returns>
			public EarthworkVolumeAndAreaAoi Complete(LinearType linearType, TakeoffReportSettings settings)
			{
				SiteImprovements.Sort();
				foreach (var site in SiteImprovements)
					site.Complete(linearType, settings);
				return this;
			}
			#endregion
		} // EarthworkVolumeAndAreaAoi

		#endregion EarthworkVolumeAndAreaAoi

		#region SiteRegionEarthworkSummary
		/// <summary>
		/// This is the main organizer for site/region volumes summary
		/// </summary>
		private class SiteRegionEarthworkSummary : IComparable<SiteRegionEarthworkSummary>
		{
			#region Properties and Constructor
			/// <summary>
			/// AOI represented by this summary
			/// </summary>
			public string AoiName { get; private set; }

			/// <summary>
			/// Site improvement types included in this AOI
			/// </summary>
			public List<MassEarthworkAreaAndVolume> SiteImprovements { get; set; } = [];

			/// <summary>
			/// Total import/export volumes for this AOI
			/// </summary>
			public MassEarthworkAreaAndVolume TotalVolume { get; private set; }

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="aoi">The AOI</param>
			public SiteRegionEarthworkSummary(string aoi)
				=> AoiName = aoi;
			#endregion
			
			#region IComparable<SiteRegionEarthworkSummary> Implementation
			// ReSharper disable once SpecifyACultureInStringConversionExplicitly
			public int CompareTo(SiteRegionEarthworkSummary other) => Compare.SmartCompare(AoiName, other.AoiName);
			#endregion
			
			#region Update and Complete
			/// <summary>
			/// Sum up an AOI's imports and exports for all site improvement types
			/// </summary>
			/// <param name="volume">Mass earthworks individual site/region volumes</param>
			/// <param name="includeCoverage">True if coverage volumes and areas need to be updated as well</param>
			/// <param name="linearType">Horizontal unit type</param>
			/// <returns>Updated imports/exports</returns>
			public MassEarthworkAreaAndVolume Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow volume, 
												  bool includeCoverage,
												  LinearType linearType)
			{
				var isMaterial = !volume.IsMaterialNull() && string.IsNullOrEmpty(volume.Material) == false;
				var site = isMaterial ? $"{Brimeto.Vce.UI.ConstructionReports.Strings.TakeoffReport_Legend_InSiteMaterial_Start}{volume.Material}{Brimeto.Vce.UI.ConstructionReports.Strings.TakeoffReport_Legend_InSiteMaterial_End}" : volume.SiteImprovement;

				AoiName = volume.AOI;
				// If working with old report generator (no fill supplied) add to totals to be exported to Excel
				if (!volume.IsFillSuppliedNull() && !volume.IsFillRequiredNull())
				{
					try
					{
						var newdata = new MassEarthworkAreaAndVolume(site)
									  {
										  m_ExportImport = volume.FillSupplied - volume.FillRequired, 
										  m_BankCut = volume.BankCut,
										  m_AreaCut = isMaterial ? double.NaN : volume.AreaCut,
										  m_AreaFill = isMaterial ? double.NaN : volume.AreaFill,
										  m_AreaOnGrade = isMaterial ? double.NaN : volume.AreaOnGrade,
										  m_AreaTotal = isMaterial ? double.NaN : Utilities.Add(volume.Area, volume.AreaOnGrade),
										  m_BankFill = isMaterial ? double.NaN : volume.FillRequired,
										  m_AdjustedVolume = includeCoverage ? double.NaN : volume.FillSupplied
									  };
						SiteImprovements.Add(newdata.Update(linearType));
						return newdata;
					}
					catch (Exception)
					{
						// Ignore this error
					}
				}

				// but still add to the table and scatter plot
				var data = new MassEarthworkAreaAndVolume(site)
						   {
							   m_BankCut = volume.BankCut,
							   m_AdjustedVolume = includeCoverage ? double.NaN : volume.FillSupplied
						   };

				SiteImprovements.Add(data.Update(linearType));
				return data;
			}
			
			/// <summary>
			/// Summarize all site region volume summaries
			/// </summary>
			/// <param name="linearType">Horizontal linear units</param>
			/// <param name="summaries">Imports/exports by site/region</param>
			/// <param name="settings">in-scope takeoff settings</param>
			/// <returns>Import/export for all</returns>
			public static MassEarthworkAreaAndVolume Total(LinearType linearType,
														   IList<SiteRegionEarthworkSummary> summaries,
														   TakeoffReportSettings settings)
			{
				if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
					return null;
				
				var emptyDoubleArray = new double[42];
				var total = new MassEarthworkAreaAndVolume(linearType, Strings.TakeoffReport_Total, emptyDoubleArray);

				foreach (var summary in summaries)
				{
					var vol = summary.TotalVolume;
					if (vol == null)
					{
						summary.Complete(linearType, settings);
						vol = summary.TotalVolume;
						if (vol == null)
							continue;
					}
					
					total.m_AdjustedVolume = Utilities.Add(total.m_AdjustedVolume, vol.m_AdjustedVolume);
					total.m_AreaCut = Utilities.Add(total.m_AreaCut, vol.m_AreaCut);
					total.m_BankCut = Utilities.Add(total.m_BankCut, vol.m_BankCut);
					total.m_AreaFill = Utilities.Add(total.m_AreaFill, vol.m_AreaFill);
					total.m_AreaOnGrade = Utilities.Add(total.m_AreaOnGrade, vol.m_AreaOnGrade);
					total.m_AreaTotal = Utilities.Add(total.m_AreaTotal, vol.m_AreaTotal);
					total.m_BankFill = Utilities.Add(total.m_BankFill, vol.m_BankFill);
					total.m_ExportImport = Utilities.Add(total.m_ExportImport, vol.m_ExportImport);
				}

				total.Update(linearType);
				return total;
			}

			/// <summary>
			/// Output site/region breakdowns for each AOI
			/// </summary>
			/// <param name="linearType">Horizontal linear units</param>
			/// <param name="settings">In-scope takeoff settings</param>
			/// <returns>Self to facilitate chaining</returns>
			public SiteRegionEarthworkSummary Complete(LinearType linearType, TakeoffReportSettings settings)
			{
				SiteImprovements.Sort();
				if (settings?.CustomTakeoffReportViewModel != null && settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
				{
					TotalVolume = null;
					return this;
				}

				// Start with empty total
				TotalVolume = new MassEarthworkAreaAndVolume();

				// Get the total imports/exports for each site improvement in this AOI
				foreach (var siteVol in SiteImprovements)
					TotalVolume += siteVol;
				
				TotalVolume.Update(linearType);
				return this;
			}
			#endregion
		} // SiteRegionEarthworkSummary

		#endregion SiteRegionEarthworkSummary

		#region EarthworkVolumeAndAreaSite
		/// <summary>
		/// This object represents a single site improvement and region
		/// </summary>
		private class EarthworkVolumeAndAreaSite : IComparable<EarthworkVolumeAndAreaSite>
		{
			#region Properties and Constructor
			/// <summary>
			/// Indicates whether this is the "Remaining Area" row or not
			/// </summary>
			public bool isRemainingArea { get; set; }

			/// <summary>
			/// Name of the site improvement
			/// </summary>
			public string SiteImprovementName { get; }

			/// <summary>
			/// List of calculations by region for this site improvement
			/// </summary>
			public List<EarthworkVolumesAndAreasSiteRegion> SiteRegions { get; private set; } = [];

			/// <summary>
			/// Item representing the total imports/exports for this site improvement
			/// </summary>
			public MassEarthworkAreaAndVolume Total { get; private set; }

			private EarthworkVolumesAndAreasSiteRegion m_CurrentSite;

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="name">Name of the site improvement</param>
			/// <param name="isRemain">True if this is the "remaining area" row</param>
			public EarthworkVolumeAndAreaSite(string name, bool isRemain)
			{
				SiteImprovementName = name;
				isRemainingArea     = isRemain;
			}
			#endregion
			
			#region IComparable<EarthworkVolumeAndAreaSite> Implementation
			// ReSharper disable once SpecifyACultureInStringConversionExplicitly
			public int CompareTo(EarthworkVolumeAndAreaSite other)
			{
				if (isRemainingArea == false && other.isRemainingArea)
					return -1;
				if (isRemainingArea && other.isRemainingArea == false)
					return 1;
				return Compare.SmartCompare(SiteImprovementName, other.SiteImprovementName);
			}
			#endregion

			#region Update and Complete
			/// <summary>
			/// All data has been added
			/// </summary>
			/// <param name="linearType">Horizontal linear units</param>
			/// <param name="settings">The in-scope takeoff setting (TakeoffReportSettings)</param>
			/// <returns>Self to facilitate chaining</returns>
			public EarthworkVolumeAndAreaSite Complete(LinearType linearType, TakeoffReportSettings settings)
			{
				if (Total == null)
				{
					Total = new MassEarthworkAreaAndVolume(SiteImprovementName);
					foreach (var site in SiteRegions)
						Total += site.Total;
					
					Total.Update(linearType);
				}

				SiteRegions.Sort();
				return this;
			}
			
			/// <summary>
			/// Add individual site/region breakdown volume totals
			/// </summary>
			/// <param name="iv">Import/export volumes</param>
			/// <param name="includeCoverage">True if all volumes/areas need to be updated</param>
			/// <param name="linearType">Horizontal linear units</param>
			public MassEarthworkAreaAndVolume Add(QuantitiesDataSet.IndividualRegionMassEarthworksRow iv, 
												  bool includeCoverage,
												  LinearType linearType)
			{
				var isMaterial = !iv.IsMaterialNull() && string.IsNullOrEmpty(iv.Material) == false;

				var region = isMaterial ? (iv.Material ?? "") : iv.SiteImprovement;

				// Add the data depending on whether it is a zero cut or zero fill
				if (!iv.IsFillRequiredNull())
				{
					try
					{
						var data = new MassEarthworkAreaAndVolume(region)
								   {
									   isMaterial      = isMaterial,
									   m_BankCut       = iv.BankCut,
									   m_AdjustedVolume = includeCoverage ? double.NaN : iv.FillSupplied
								   };

						if (isMaterial == false)
						{
							data.m_AreaCut     = iv.AreaCut;
							data.m_AreaFill    = iv.AreaFill;
							data.m_AreaOnGrade = iv.IsAreaOnGradeNull() ? double.NaN : iv.AreaOnGrade;
							data.m_AreaTotal   = Utilities.Add(iv.Area, data.m_AreaOnGrade);
							data.m_BankFill    = iv.FillRequired;
							data.m_ExportImport = iv.FillSupplied - iv.FillRequired;
						}
						
						if (m_CurrentSite == null || 
							m_CurrentSite.RegionName != iv.SiteImprovement ||
							(isMaterial == false && m_CurrentSite.Total != null))
						{
							m_CurrentSite = new EarthworkVolumesAndAreasSiteRegion(iv.SiteImprovement, data.Update(linearType));
							SiteRegions.Add(m_CurrentSite);
						}
						else
						{
							m_CurrentSite.Add(data.Update(linearType));	// Just add to the totals
							if (isMaterial == false) m_CurrentSite = null;
						}

						return data;						
					}
					catch (Exception)
					{
						// Just so I can still have smart expressions above.  Prevents crash if any strange factors
						// represented in the report.  Should never see this.
					}
				}

				var temp = new MassEarthworkAreaAndVolume(region)
						   {
							   m_BankCut       = iv.BankCut,
							   m_AdjustedVolume = includeCoverage ? double.NaN : iv.FillSupplied
						   };

				if (m_CurrentSite == null)
				{
					m_CurrentSite = new EarthworkVolumesAndAreasSiteRegion(iv.SiteImprovement, temp.Update(linearType));
					SiteRegions.Add(m_CurrentSite);
				}
				else
					m_CurrentSite.RemainingMaterials.Add(temp.Update(linearType));

				return temp;
			}
			#endregion
		} // EarthworkVolumeAndAreaSite

		#endregion EarthworkVolumeAndAreaSite

		#region EarthworkVolumesAndAreasSiteRegion
		/// <summary>
		/// This object represents a single append of import/exports for a single site improvement and region
		///
		/// Either this object represents, 
		/// 1. Site improvement within a region and combined with all other regions which contain this site improvement; or
		/// 2. An in-site material
		/// </summary>
		private class EarthworkVolumesAndAreasSiteRegion : IComparable<EarthworkVolumesAndAreasSiteRegion>
		{
			#region Properties and Constructor
			// ReSharper disable once InconsistentNaming
			private readonly string m_Name;
			
			// ReSharper disable once InconsistentNaming
			private MassEarthworkAreaAndVolume m_Total;

			/// <summary>
			/// Site improvement and region name.
			/// If this is an in-situ material, this value is ignored.
			/// Requirements:  Sum each row for all surfaces imported for each Site Improvement that is equal in all regions.
			/// </summary>
			public string RegionName => m_Name;

			/// <summary>
			/// Total cut and fill for this site improvement and region
			/// </summary>
			public MassEarthworkAreaAndVolume Total { get => m_Total; set => m_Total = value; }
			
			/// <summary>
			/// Any in-situ material varial volumes
			/// </summary>
			public List<MassEarthworkAreaAndVolume> Materials { get; } = [];
			
			/// <summary>
			/// Remaining area for this site improvement and region
			/// </summary>
			public List<MassEarthworkAreaAndVolume> RemainingMaterials { get; } = [];
			
			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="name">Site improvement and region name</param>
			/// <param name="vol">Original imported/exported volume for the materials and site improvement</param>
			public EarthworkVolumesAndAreasSiteRegion(string name, MassEarthworkAreaAndVolume vol)
			{
				m_Name = name;
				if (vol.isMaterial)
					Materials.Add(vol);
				else
					Total = vol;
			}
			#endregion
			
			#region IComparable<EarthworkVolumesAndAreasSiteRegion> Implementation
			public int CompareTo(EarthworkVolumesAndAreasSiteRegion other) => Compare.SmartCompare(RegionName, other.RegionName);
			#endregion

			#region Update
			/// <summary>
			/// Add a single import/export to the site improvement and region cut/fill quantities.
			/// This is only called from EarthworkVolumeAndAreaSite.Add().
			/// </summary>
			/// <param name="vol">Single import/export</param>
			public void Add(MassEarthworkAreaAndVolume vol)
			{
				if (vol.isMaterial)
					Materials.Add(vol);
				else
					Total = vol;
			}
			#endregion
		} // EarthworkVolumesAndAreasSiteRegion
		
		#endregion EarthworkVolumesAndAreasSiteRegion

		#region MassEarthworkAreaAndVolumeEx
		/// <summary>
		/// This class exists to just add AOI name to a generic MassEarthworkAreaAndVolume object
		/// </summary>
		private class MassEarthworkAreaAndVolumeEx : MassEarthworkAreaAndVolume
		{
			#region Properties and Constructor
			// ReSharper disable once InconsistentNaming
			private string m_AoiName;

			/// <summary>
			/// This is the AOI that the base class represents
			/// </summary>
			public string AoiName { get => m_AoiName; set => m_AoiName = value; }

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="aoiName">The AOI</param>
			/// <param name="volume">This gets "Cloned" into itself</param>
			public MassEarthworkAreaAndVolumeEx(string aoiName, MassEarthworkAreaAndVolume volume) : base(volume)
			{
				AoiName = aoiName;
			}
			#endregion
		} // MassEarthworkAreaAndVolumeEx 
		 
		#endregion MassEarthworkAreaAndVolumeEx
	} // End of CustomTakeoffReport
} // End of Takeoff.Reports
