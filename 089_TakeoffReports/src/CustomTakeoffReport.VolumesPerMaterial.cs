using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Brimeto.Sdk.Construction.Quantities;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Units.Design;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.ViewModel.Components;
using Brimeto.Vce.ViewModel.Components.Editor;
using System.Windows.Forms;

namespace Takeoff.Reports
{
	/// <summary>
	/// Custom Takeoff Report calculates quantities in each topo-aoi. It also calculates quantities that merge topo-aois if the option is enabled in the settings dialog.
	/// Ignored AOis are also calculated in topo and site work. They are not part of the topo-aoi or alignment-work.
	/// All Quantities related to DTM triangles and or mesh are calculated using Topo API.
	/// Quantities related to Ignored Trangles and Landings are calculated using quantity API.
	/// </summary>
	public partial class CustomTakeoffReport : TakeoffReport
	{
		/// <summary>
		/// EarthworkStatistic sub class
		/// </summary>
		private partial class EarthworkStatistic : IComparable<EarthworkStatistic>
		{
			/// <summary>
			/// Returns the total area of the AOI
			/// </summary>
			/// <param name="project">current survey project</param>
			/// <param name="quantitiesDataSet">quantities data set</param>
			/// <param name="aoiName">aoi to get total area for</param>
			/// <param name="siteWorkName">site work name</param>
			/// <returns></returns>
			public static double GetTotalArea( Project project, IQuantitiesDataSet quantitiesDataSet, string aoiName, string siteWorkName )
			{
				QuantitiesDataSet.AOIsRow[] rows = (QuantitiesDataSet.AOIsRow[]) quantitiesDataSet.AOIs.Select( "" + ((aoiName.Replace( "'", "''" )) + "") );
				int numberOfRows = rows.Length;
				if ( numberOfRows > 0 )
				{
					if ( numberOfRows == 1 )
					{
						return rows[ 0 ].Area;
					}

					double area = 0;
					foreach ( QuantitiesDataSet.AOIsRow row in rows )
					{
						area += row.Area;
					}
					return area;
				}

				if ( aoiName == siteWorkName )
				{
					double entireArea = EntireSiteSurfaceArea( project );
					foreach ( QuantitiesDataSet.EarthworkStatisticsRow stats in quantitiesDataSet.EarthworkStatistics )
					{
						aoiName = stats.AOI;
						if ( aoiName != siteWorkName )
						{
							entireArea -= GetTotalArea( project, quantitiesDataSet, stats.AOI, siteWorkName );
						}
					}

					return entireArea;
				}

				//if no aoi found, return 0.
				return 0;
			}

			/// <summary>
			/// Create an EarthworkStatistic.
			/// </summary>
			/// <param name="project">currently open survey project</param>
			/// <param name="statistics">single EarthworkStatisticsRow</param>
			/// <param name="quantitiesDataSet">quantities data set</param>
			/// <param name="areasAndVolumes">summary of areas and volumes</param>
			/// <param name="siteWorkaName">site work area name</param>
			/// <returns>a now EarthworkStatistic</returns>
			public static EarthworkStatistic Create( Project project, QuantitiesDataSet.EarthworkStatisticsRow statistics, IQuantitiesDataSet quantitiesDataSet, SummaryOfAreasAndVolumes areasAndVolumes, string siteWorkaName )
			{
				double onGrade = 0;
				if ( areasAndVolumes != null && areasAndVolumes.m_AreaAndVolumes.ContainsKey( statistics.AOI ) )
				{
					onGrade = areasAndVolumes.m_AreaAndVolumes[ statistics.AOI ].m_AreaNeutral;
				}
				else
				{
					onGrade = GetTotalArea( project, quantitiesDataSet, statistics.AOI, siteWorkaName ) - statistics.TotalCutArea - statistics.TotalFillArea;
				}

				if ( onGrade < 0 )
				{
					onGrade = 0;
				}

				EarthworkStatistic statsLine = new EarthworkStatistic
				{
					AOI = statistics.AOI,
					AvgCutDepth = Distance( statistics.AvgCutDepth ),
					AvgFillDepth = Distance( statistics.AvgFillDepth ),
					BankCutFillRatio = statistics.BankCutFillRatio.ToString( "#0.000", CultureInfo.CurrentCulture ),
					MaxCutDepthX = Coordinate( statistics.MaxCutDepthX ),
					MaxCutDepthY = Coordinate( statistics.MaxCutDepthY ),
					MaxCutDepthZ = Distance( statistics.MaxCutDepthZ ),
					MaxFillHeightX = Coordinate( statistics.MaxFillHeightX ),
					MaxFillHeightY = Coordinate( statistics.MaxFillHeightY ),
					MaxFillHeightZ = Distance( statistics.MaxFillHeightZ ),
					TotalCutArea = Area( statistics.TotalCutArea ),
					TotalCutLandArea = LandArea( statistics.TotalCutArea ),
					TotalFillArea = Area( statistics.TotalFillArea ),
					TotalFilllandArea = LandArea( statistics.TotalFillArea ),
					TotalOnGradeArea = Area( onGrade ),
					TotalOnGradeLandArea = LandArea( onGrade )
				};

				// Reset some of the max values as "N/A" if they didn't intersect with the surface.
				if ( statistics.MaxCutDepthZ < 1.79769313486231E+20 )
				{
					statsLine.MaxCutDepthX = "--";
					statsLine.MaxCutDepthY = "--";
					statsLine.MaxCutDepthZ = Strings.NotAvailableAbbreviation;
				}
				if ( statistics.MaxFillHeightZ < 1.79769313486231E+20 )
				{
					statsLine.MaxFillHeightX = "--";
					statsLine.MaxFillHeightY = "--";
					statsLine.MaxFillHeightZ = Strings.NotAvailableAbbreviation;
				}

				return statsLine;
			}
		}

		private class TitleStrings
		{
			private string m_TotalOfMaterialsString;
			private string m_AvailableBankCutString;
			private string m_LooseHaulageString;
			private string m_CompactedFillSuppliedString;

			/// <summary>
			/// total of materials string
			/// </summary>
			public string TotalOfMaterialsString
			{
				get => m_TotalOfMaterialsString;
				set => m_TotalOfMaterialsString = value;
			}
			/// <summary>
			/// available bank cut string
			/// </summary>
			public string AvailableBankCutString
			{
				get => m_AvailableBankCutString;
				set => m_AvailableBankCutString = value;
			}

			/// <summary>
			/// loose haulage string
			/// </summary>
			public string LooseHaulageString
			{
				get => m_LooseHaulageString;
				set => m_LooseHaulageString = value;
			}

			/// <summary>
			/// Compacted fill supplied string
			/// </summary>
			public string CompactedFillSuppliedString
			{
				get => m_CompactedFillSuppliedString;
				set => m_CompactedFillSuppliedString = value;
			}
		}

		/// <summary>
		/// VolumesPerMaterialShowingAdjustedVolumes sub class
		/// </summary>
		private class VolumesPerMaterialShowingAdjustedVolumes
		{
			private TitleStrings m_Titles;
			private MaterialsPerAoi m_Totals;
			private readonly List<MaterialsPerAoi> m_MaterialsPerAOI = new List<MaterialsPerAoi>();
			private readonly List<AoiMaterialVolumesAndAreas> m_MaterialsPerAoiList = new List<AoiMaterialVolumesAndAreas>();
			private TableHeader m_TableHeaderData = CustomTakeoffReport.m_TableHeaderData;

			/// <summary>
			/// Gets or sets the Titles
			/// </summary>
			public TitleStrings Titles
			{
				get => m_Titles;
				set => m_Titles = value;
			}

			/// <summary>
			/// gets or sets the totals
			/// </summary>
			public MaterialsPerAoi Totals
			{
				get => m_Totals;
				private set => m_Totals = value;
			}

			/// <summary>
			/// Materials for each AOI
			/// </summary>
			public List<MaterialsPerAoi> MaterialsPerAOI => m_MaterialsPerAOI;

			/// <summary>
			/// List of materials per Area OF Interest
			/// </summary>
			public List<AoiMaterialVolumesAndAreas> MaterialsPerAoiList => m_MaterialsPerAoiList;

			/// <summary>
			/// Headers for the volume per material showing adjusted volumes table
			/// </summary>
			public TableHeader TableHeaderData
			{
				get => m_TableHeaderData;
				set => m_TableHeaderData = value;
			}

			/// <summary>
			/// Add a MaterialsPerAoi entry to this object
			/// </summary>
			/// <param name="materialsPerAoi"></param>
			public void Add( MaterialsPerAoi materialsPerAoi )
			{
				if ( materialsPerAoi != null )
				{
					if ( !MaterialsPerAOI.Contains( materialsPerAoi ) )
					{
						MaterialsPerAOI.Add( materialsPerAoi );
					}
				}
			}

			/// <summary>
			/// Creates a volumesPerMaterial report: shows adjusted volumes
			/// </summary>
			/// <param name="quantitiesDataSet"></param>
			/// <param name="takeoffReportSettings"></param>
			/// <returns></returns>
			public static VolumesPerMaterialShowingAdjustedVolumes Create( IQuantitiesDataSet quantitiesDataSet, TakeoffReportSettings takeoffReportSettings )
			{
				VolumesPerMaterialShowingAdjustedVolumes retValue = new VolumesPerMaterialShowingAdjustedVolumes();
				retValue.TableHeaderData.SummaryTitle = string.Empty;

				retValue.TableHeaderData.Title = string.Format( Strings.VolumesPerMaterialShowingAdjustedVolumesFmt, CustomTakeoffReport.m_TableHeaderData.VolumeAbbrev );

				string currentAoiName = null;
				MaterialsPerAoi currentMaterialsPerAoi = null;

				//count for aoi and stockpile only volume
				foreach ( QuantitiesDataSet.VolumesRow quantityRow in quantitiesDataSet.Volumes )
				{
					if ( currentAoiName == null || currentAoiName != quantityRow.AOI )
					{
						//finish processing of the previous materials per aoi object 
						if ( currentMaterialsPerAoi != null )
						{
							currentMaterialsPerAoi.Complete( takeoffReportSettings );
						}

						currentMaterialsPerAoi = new MaterialsPerAoi( quantityRow );

						retValue.Add( currentMaterialsPerAoi );

						currentAoiName = quantityRow.AOI;
					}

					if ( currentMaterialsPerAoi != null )
					{
						currentMaterialsPerAoi.Materials.Add( new MaterialVolumesAndAreas( quantityRow ).Complete() );
					}
				}

				if ( currentMaterialsPerAoi != null )
				{
					currentMaterialsPerAoi.Complete( takeoffReportSettings );
				}

				//Final cleanup
				retValue.CompleteCalculations( takeoffReportSettings );

				//don't create the titles and totals if there are not more than one material & AOI
				if ( retValue.MaterialsPerAOI.Count < 2 )
				{
					if ( takeoffReportSettings?.CustomTakeoffReportViewModel == null || !takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI )
					{
						retValue.Totals = null;
						retValue.Titles = null;
						return retValue;
					}
				}

				retValue.Titles = new TitleStrings
				{
					TotalOfMaterialsString = Strings.TakeoffReport_TotalOfMaterials,
					AvailableBankCutString = Strings.TakeoffReport_AvailableBankCut,
					LooseHaulageString = Strings.TakeoffReport_LooseHaulage,
					CompactedFillSuppliedString = Strings.TakeoffReport_CompactedFillSupplied
				};
				return retValue;
			}

			/// <summary>
			/// Complete the calculations of the VolumesPerMaterialShowingAdjustedVolumes object
			/// </summary>
			/// <param name="takeoffReportSettings"></param>
			/// <returns></returns>
			public VolumesPerMaterialShowingAdjustedVolumes CompleteCalculations( TakeoffReportSettings takeoffReportSettings )
			{
				MaterialsPerAOI.Sort();

				AoiMaterialVolumesAndAreas aoiWideTotal = new AoiMaterialVolumesAndAreas();
				bool isFirstItem = true;

				Dictionary<string, MaterialVolumesAndAreas> totals = new Dictionary<string, MaterialVolumesAndAreas>();
				MaterialsPerAoiList.Clear();
				//combine aoi items and reorder by material title
				foreach ( MaterialsPerAoi item in MaterialsPerAOI )
				{
					if ( isFirstItem )
					{
						isFirstItem = false;
					}
					else
					{
						MaterialsPerAoiList.Add( aoiWideTotal );
					}

					string AoiName = item.AoiName;
					AoiMaterialVolumesAndAreas subtotal = new AoiMaterialVolumesAndAreas();
					foreach ( MaterialVolumesAndAreas rawMaterial in item.Materials )
					{
						AoiMaterialVolumesAndAreas thisMaterial = new AoiMaterialVolumesAndAreas( AoiName, rawMaterial );
						AoiName = string.Empty;

						MaterialsPerAoiList.Add( thisMaterial );
						subtotal += thisMaterial;
						thisMaterial.Complete();

						MaterialVolumesAndAreas total = null;
						if ( totals.ContainsKey( rawMaterial.MaterialName ) )
						{
							total = totals[ rawMaterial.MaterialName ];
						}
						else
						{
							total = new MaterialVolumesAndAreas { MaterialName = rawMaterial.MaterialName };
							totals.Add( rawMaterial.MaterialName, total );
						}

						total.m_AvailableBankCut += rawMaterial.m_AvailableBankCut;
						total.m_Loosehaulage += rawMaterial.m_Loosehaulage;
						total.m_CompactedFillSupplied += rawMaterial.m_CompactedFillSupplied;
					}
					subtotal.Complete();
					subtotal.MaterialName = Strings.TakeoffReport_Total;
					MaterialsPerAoiList.Add( subtotal );
				}

				if ( takeoffReportSettings?.CustomTakeoffReportViewModel == null || !takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI )
				{
					Totals = null;
				}
				else
				{
					Totals = new MaterialsPerAoi();
					foreach ( MaterialVolumesAndAreas total in totals.Values )
					{
						total.Complete();
						Totals.Materials.Add( total );
					}
					Totals.Complete( takeoffReportSettings );
					Totals.AoiName = Strings.TakeoffReport_TotalOfMaterials;
				}

				TableHeaderData.SetTableEmptyState( MaterialsPerAOI.Count > 0 ? true : MaterialsPerAoiList.Count > 0 );

				return this;
			}
		}

		/// <summary>
		/// MaterialsPerAoi sub class
		/// </summary>
		private class MaterialsPerAoi : IComparable<MaterialsPerAoi>
		{
			/// <summary>
			/// Compare one MaterialsPerAoi to another
			/// </summary>
			public int CompareTo( MaterialsPerAoi other )
			{
				return Compare.SmartCompare( AoiName, other.AoiName );
			}

			private string m_AoiName;
			/// <summary>
			/// Gets or sets the AoiName
			/// </summary>
			public string AoiName
			{
				get => m_AoiName;

				set => m_AoiName = value;
			}

			private readonly List<MaterialVolumesAndAreas> m_Materials = new List<MaterialVolumesAndAreas>();
			/// <summary>
			/// gets the materials
			/// </summary>
			public List<MaterialVolumesAndAreas> Materials => m_Materials;

			private MaterialVolumesAndAreas m_Total;
			/// <summary>
			/// gets or sets the total
			/// </summary>
			public MaterialVolumesAndAreas Total
			{
				get => m_Total;
				private set => m_Total = value;
			}

			/// <summary>
			/// default constructor
			/// </summary>
			public MaterialsPerAoi()
			{
			}

			/// <summary>
			/// constructor
			/// </summary>
			/// <param name="row"></param>
			public MaterialsPerAoi( QuantitiesDataSet.VolumesRow row )
			{
				AoiName = row.AOI;
			}

			/// <summary>
			/// completes calculations
			/// </summary>
			/// <param name="takeoffReportSettings"></param>
			/// <returns></returns>
			public MaterialsPerAoi Complete( TakeoffReportSettings takeoffReportSettings )
			{
				if ( takeoffReportSettings?.CustomTakeoffReportViewModel == null || !takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI )
				{
					Total = null;
					return this;
				}

				Total = new MaterialVolumesAndAreas();
				foreach ( MaterialVolumesAndAreas material in Materials )
				{
					Total += material;
				}
				Total.Complete();

				return this;
			}
		}

		/// <summary>
		/// AoiMaterialVolumesAndAreas sub class - contains the AOI name
		/// </summary>
		private class AoiMaterialVolumesAndAreas : MaterialVolumesAndAreas
		{
			private string m_AoiName = string.Empty;
			/// <summary>
			/// gets or sets the name of the AOI
			/// </summary>
			public string AoiName
			{
				get => m_AoiName;
				set => m_AoiName = value;
			}

			/// <summary>
			/// default constructor
			/// </summary>
			public AoiMaterialVolumesAndAreas() : base()
			{ }

			/// <summary>
			/// constructor
			/// </summary>
			/// <param name="aoiMaterialVolumesAndAreas"></param>
			public AoiMaterialVolumesAndAreas( AoiMaterialVolumesAndAreas aoiMaterialVolumesAndAreas ) : base( aoiMaterialVolumesAndAreas )
			{
				AoiName = aoiMaterialVolumesAndAreas.AoiName;
			}

			/// <summary>
			/// Constructor that requires { aoiName and materialVolumesAndAreas }
			/// </summary>
			/// <param name="aoiName"></param>
			/// <param name="materialVolumesAndAreas"></param>
			public AoiMaterialVolumesAndAreas( string aoiName , MaterialVolumesAndAreas materialVolumesAndAreas )
			{
				AoiName = aoiName;
				MirrorValuesOf( materialVolumesAndAreas );
			}

			/// <summary>
			/// add two AoiMaterialVolumesAndAreas together
			/// </summary>
			/// <param name="left"></param>
			/// <param name="right"></param>
			/// <returns></returns>
			public static AoiMaterialVolumesAndAreas operator +( AoiMaterialVolumesAndAreas left, AoiMaterialVolumesAndAreas right )
			{
				AoiMaterialVolumesAndAreas sum = new AoiMaterialVolumesAndAreas( left );

				if ( string.IsNullOrEmpty( left.MaterialName ) )
				{
					sum.MaterialName = right.MaterialName ?? string.Empty;
				}
				else if ( string.IsNullOrEmpty( right.MaterialName ) )
				{
					sum.MaterialName = left.MaterialName;
				}
				else
				{
					sum.MaterialName = "{" + left.MaterialName + "," + right.MaterialName + "}";
				}

				sum.m_AvailableBankCut += right.m_AvailableBankCut;
				sum.m_Loosehaulage += right.m_Loosehaulage;
				sum.m_CompactedFillSupplied += right.m_CompactedFillSupplied;
				return sum;
			}
		}

		/// <summary>
		/// MaterialVolumesAndAreas sub class
		/// </summary>
		private partial class MaterialVolumesAndAreas : IComparable<MaterialVolumesAndAreas>
		{
			/// <summary>
			/// default constructor
			/// </summary>
			public MaterialVolumesAndAreas()
			{
			}

			/// <summary>
			/// Compare to another MaterialVolumesAndAreas
			/// </summary>
			/// <param name="other"></param>
			/// <returns></returns>
			public int CompareTo( MaterialVolumesAndAreas other )
			{
				return Compare.SmartCompare( MaterialName, other.MaterialName );
			}

			string m_MaterialName;
			/// <summary>
			/// gets or sets the MaterialName
			/// </summary>
			public string MaterialName
			{
				get => m_MaterialName;
				set => m_MaterialName = value;
			}

			string m_AvailableBankCutString;
			/// <summary>
			/// gets or sets the AvailableBankCut
			/// </summary>
			public string AvailableBankCut
			{
				get => m_AvailableBankCutString;
				set => m_AvailableBankCutString = value;
			}

			string m_LoosehaulageString;
			/// <summary>
			/// gets or sets the Loosehaulage
			/// </summary>
			public string Loosehaulage
			{
				get => m_LoosehaulageString;
				set => m_LoosehaulageString = value;
			}

			string m_CompactedFillSuppliedString;
			/// <summary>
			/// gets or sets the CompactedFillSupplied
			/// </summary>
			public string CompactedFillSupplied
			{
				get => m_CompactedFillSuppliedString;
				set => m_CompactedFillSuppliedString = value;
			}

			public double m_AvailableBankCut;
			public double m_Loosehaulage;
			public double m_CompactedFillSupplied;
		}
	}
}
