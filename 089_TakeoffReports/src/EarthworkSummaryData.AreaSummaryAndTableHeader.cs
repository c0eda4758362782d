/*
 * Builds the report data for earthwork area and volume summaries. It sets static defaults,
 * converts thickness text into a number plus display text, and collects volumes and areas per site
 * and region. CollectSiteRegionVolumes reads the dataset's surfaces and region rows, completes
 * each site, and then completes the whole collection. SummaryOfAreasAndVolumes gathers one
 * AoiSummary per AOI name through Update, then totals, filters and sorts them in FinalizeContents.
 * It takes its header from the static m_DataSetTableHeader, so that header must be assigned before
 * any summary is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
	public partial class EarthworkSummaryData
	{
		/// <summary>
		/// Totals start as NaN, unit formats start empty, and the shared header starts null. Until
		/// some other code assigns m_DataSetTableHeader, constructing SummaryOfAreasAndVolumes
		/// throws a NullReferenceException when it sets the header's title.
		/// </summary>
		static EarthworkSummaryData()
		{
			sReportQuestionableValuesInAssertion = true;
			m_DataSetTableHeader = null;
			sEntireSiteSurfaceArea = double.NaN;
			sEntireSiteSurfaceVolume = double.NaN;
			sColUnitAreaFormat = "";
			sColUnitLandAreaFormat = "";
			sColUnitLinearFormat = "";
			sColUnitVolumeFormat = "";
			sColUnitCoordinateFormat = "";
		}

		/// <summary>
		/// This will calculate the selected thickness, that may be a distance or Volume per area
		/// value. Values like 150mm, -150mm, 6in, 4in are all valid and will be converted to a
		/// feet distance
		/// </summary>
		internal static string ValueOfThickness(Project project, double value, string valueString, out double val)
		{
			// Empty or null text gives NaN and an empty display string, whatever number was passed
			// in.
			if (string.IsNullOrEmpty(valueString))
			{
				val = double.NaN;
				return "";
			}
			// A NaN value means the number has to be read from the text itself. A real value is
			// used as it is, unless the unit parse further down replaces it.
			if (double.IsNaN(value))
			{
				val = Utilities.Value(valueString);
			}
			else
			{
				val = value;
			}

			if (double.IsNaN(val))
			{
				return "";
			}

			// Splitting on '(' drops the parentheses. For example "a(b(c" gives three parts, so
			// only "a" is returned and val keeps the number found above.
			string[] values = valueString.Split('(');
			if (values.Length < 1)
			{
				return "";
			}
			if (values.Length < 4)
			{
				return values[0];
			}

			// Keeps the first two parts as a simpler fallback to parse when the full text is
			// rejected.
			string linearString = values[0] + " " + values[1];
            // This is a direct cast to the concrete Linear type, so a different implementation of
            // project.Units.Linear throws InvalidCastException here.
            Brimeto.Vce.Units.Linear linear = (Brimeto.Vce.Units.Linear)project.Units.Linear;

			try
			{
				// Parsing with the project's linear units overwrites val, so from here on the out
				// value is in those units and the value passed in is no longer used.
				val = linear.Parse(valueString);
			}
			catch (UnitsException)
			{
				try
				{
					val = linear.Parse(linearString);
				}
				catch (UnitsException)
				{
					// When neither form parses, the caller gets NaN and the original text
					// unchanged.
					val = double.NaN;
					return valueString;
				}
			}
			// With five or more parts the result is the area-formatted number followed by the
			// leftover parts, each joined with a space. Exactly four parts give the thickness
			// format.
			if (values.Length > 4)
			{
				string concatenatedValues = AreaFmt(val);
				for (int i = 4; i < values.Length; ++i)
				{
					concatenatedValues += " " + values[i];
				}
				return concatenatedValues;
			}
			return Thickness(val);
		}

		/// <summary>
		/// Collects the earthwork volumes and areas of the individual sites and regions.
		/// </summary>
		private void CollectSiteRegionVolumes(TakeoffReportSettings settings)
		{
			// The first two surface rows supply the names. Each stays null when the dataset has
			// too few surfaces.
			string firstSurfaceName = null;
			if (m_quantitiesDataSet.Surfaces.Rows.Count > 0)
			{
				firstSurfaceName = IUiCommandExtensions.CleanCaption(((QuantitiesDataSet.SurfacesRow)m_quantitiesDataSet.Surfaces.Rows[0]).Name);
			}
			string secondSurfaceName = null;
			if (m_quantitiesDataSet.Surfaces.Rows.Count > 1)
			{
				secondSurfaceName = IUiCommandExtensions.CleanCaption(((QuantitiesDataSet.SurfacesRow)m_quantitiesDataSet.Surfaces.Rows[1]).Name);
			}

			m_AllIndividualSiteRegionEarthworkVolumesAndAreas = new AllIndividualSiteRegionEarthworkVolumesAndAreas(firstSurfaceName, secondSurfaceName);
			// This reads the instance's own TakeoffReportSettings. The settings parameter is used
			// only by the Complete calls below.
			bool withoutMaterials = !this.TakeoffReportSettings.UseMaterials;

			foreach (QuantitiesDataSet.IndividualRegionMassEarthworksRow row in m_quantitiesDataSet.IndividualRegionMassEarthworks)
			{
				m_AllIndividualSiteRegionEarthworkVolumesAndAreas.Add(row, withoutMaterials, m_linearType);
			}
			// Volumes rows are a fallback. They are added only when the per-region rows produced
			// no sites at all.
			if (m_AllIndividualSiteRegionEarthworkVolumesAndAreas.Sites.Count < 1 && m_quantitiesDataSet.Volumes.Count > 0)
			{
				foreach (QuantitiesDataSet.VolumesRow row in m_quantitiesDataSet.Volumes)
				{
					m_AllIndividualSiteRegionEarthworkVolumesAndAreas.Add(row, m_quantitiesDataSet.VolumesPerAOI, withoutMaterials, m_linearType);
				}
			}
			// Every site is completed before the collection as a whole, so the collection's
			// Complete sees finished site values.
			foreach (EarthworkVolumeAndAreaAoi site in m_AllIndividualSiteRegionEarthworkVolumesAndAreas.Sites)
			{
				site.Complete(m_linearType, settings);
			}
			m_AllIndividualSiteRegionEarthworkVolumesAndAreas.Complete(m_linearType, settings);
		}

		#region AoiSummary
		/// <summary>
		/// Summary of the areas and volumes for a region or site.
		/// </summary>
		public class SummaryOfAreasAndVolumes
		{
			#region Fields
			/// <summary>
			/// Keyed by AOI name, so Update can merge rows that share a name. Enumeration follows
			/// key order.
			/// </summary>
			private readonly SortedDictionary<string, AoiSummary> m_AreaAndVolumesByName;
            /// <summary>
            /// Empty until FinalizeContents copies the dictionary values into it. It is the list
            /// the report reads.
            /// </summary>
            private readonly List<AoiSummary> m_AreaAndVolumesMaterials;
			private AoiSummary m_Total;
			private TableHeader m_TableHeaderData;
			#endregion // Fields

			#region Properties

			internal SortedDictionary<string, AoiSummary> m_AreaAndVolumes
			{
				get { return m_AreaAndVolumesByName; }
			}

			public List<AoiSummary> AreaAndVolumes
			{
				get { return m_AreaAndVolumesMaterials; }
			}

			public AoiSummary Total
			{
				get { return m_Total; }
				private set { m_Total = value; }
			}

			internal TableHeader TableHeaderData
			{
				get{ return m_TableHeaderData; }
				set{ m_TableHeaderData = value; }
			}
			#endregion // Properties

			#region Constructor

			public SummaryOfAreasAndVolumes()
			{
				m_AreaAndVolumesByName = new SortedDictionary<string, AoiSummary>();
                m_AreaAndVolumesMaterials = new List<AoiSummary>();
                // This copies the reference, not the header. Setting Title, SummaryTitle and the
                // empty state here changes the static header object that every other holder also
                // sees.
                m_TableHeaderData = m_DataSetTableHeader;
				// Title is made from the header's area and volume abbreviations.
				TableHeaderData.Title = string.Format(Strings.SummaryOfAreasAndVolumesFmt, TableHeaderData.AreaAbbrev, TableHeaderData.VolumeAbbrev);
				TableHeaderData.SummaryTitle = string.Empty;
				TableHeaderData.SetTableEmptyState(true);
			}

			#endregion // Constructor

			#region Methods

			public void Add(AoiSummary aoiSummary)
			{
				// SortedDictionary.Add throws ArgumentException when the name is already present.
				// Use Update to merge rows instead.
				m_AreaAndVolumes.Add(aoiSummary.Name, aoiSummary);
			}
			public int Count()
			{
				return m_AreaAndVolumes.Count;
			}

            /// <summary>
            /// MDM Material Updating the Earthworks Summary data values for each Aoi.
            /// </summary>
            public void Update(IQuantitiesDataSet qds, QuantitiesDataSet.AOIsRow row)
            {
                // For a name already present, the row is merged in and the neutral area is worked
                // out again as total minus cut minus fill.
                if (m_AreaAndVolumes.ContainsKey(row.Name))
                {
                    m_AreaAndVolumes[row.Name].Include(row);
                    m_AreaAndVolumes[row.Name].m_AreaNeutral = m_AreaAndVolumes[row.Name].m_AreaTotal - m_AreaAndVolumes[row.Name].m_AreaCut - m_AreaAndVolumes[row.Name].m_AreaFill;
                    // Any result below Utilities.Epsilon becomes zero, negatives included. For
                    // example, total 100, cut 60 and fill 45 gives -5, which is stored as 0.
                    if (m_AreaAndVolumes[row.Name].m_AreaNeutral < Utilities.Epsilon)
                    {
                        m_AreaAndVolumes[row.Name].m_AreaNeutral = 0.0;
                    }
                }
                else
                {
                    // A new name gets a summary built from the row alone, without recomputing the
                    // neutral area.
                    var a = new AoiSummary(qds, row);
                    m_AreaAndVolumes.Add(row.Name, a);
                }
            }

            /// <summary>
            /// MDM Material
            /// </summary>
            public void FinalizeContents(LinearType shortLengthUnitsToUse, TakeoffReportSettings settings)
            {
                // Total is rebuilt from scratch on each call. Each AOI is finalized with the short
                // length units before its values are added in.
                Total = new AoiSummary();
                foreach (AoiSummary a in m_AreaAndVolumes.Values)
                {
                    a.FinalizeValues(shortLengthUnitsToUse);
                    Total.m_BankCut = Utilities.Add(Total.m_BankCut, (double?)(a.m_BankCut));
                    Total.m_AreaFill = Utilities.Add(Total.m_AreaFill, (double?)(a.m_AreaFill));
                    Total.m_AreaCut = Utilities.Add(Total.m_AreaCut, (double?)(a.m_AreaCut));
                    // The boundary count is a plain integer, so it is added directly rather than
                    // through Utilities.Add.
                    Total.m_AreaBoundaryCount += a.m_AreaBoundaryCount;
                    Total.m_AreaNeutral = Utilities.Add(Total.m_AreaNeutral, (double?)(a.m_AreaNeutral));
                    Total.m_BankFill = Utilities.Add(Total.m_BankFill, (double?)(a.m_BankFill));
                    Total.m_AreaTotal = Utilities.Add(Total.m_AreaTotal, (double?)(a.m_AreaTotal));
                    Total.m_AdjustedVolume = Utilities.Add(Total.m_AdjustedVolume, (double?)(a.m_AdjustedVolume));
                    Total.m_ValueTotal = Utilities.Add(Total.m_ValueTotal, (double?)(a.m_ValueTotal));
                    Total.m_ExportImport = Utilities.Add(Total.m_ExportImport, (double?)a.m_ExportImport);
                    // AOIs are appended in dictionary key order. The list is sorted again after
                    // empty entries are removed.
                    m_AreaAndVolumesMaterials.Add(a);
                }
                Total.FinalizeValues(shortLengthUnitsToUse);
                Total.Name = Strings.TakeoffReport_Total;
                // Walking backwards keeps RemoveAt from shifting entries that have not been
                // checked yet.
                for (int index = AreaAndVolumes.Count - 1; index >= 0; index--)
                {
                    if (AreaAndVolumes[index].isEmpty())
                    {
                        AreaAndVolumes.RemoveAt(index);
                    }
                }
                // Uses AoiSummary's own comparison to order the rows.
                AreaAndVolumes.Sort();
                // Removing the total summary data row when we are computing an overlapping AOI's volume.
                if (settings?.CustomTakeoffReportViewModel != null)
                {
                if (settings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                    {
                        // Consumers of Total must accept null when the report view model says it
                        // contains overlapping AOIs.
                        Total = null;
                    }
                }
            }
			#endregion // Methods
		}

		#endregion // AoiSummary

		#region TableHeaderData

		public partial class TableHeader
		{
			#region Fields

			private string m_Title = string.Empty;
			private string m_SummaryTitle = "";
			private string m_AreaAbbrev = string.Empty;
			private string m_AreaLandAbbrev = string.Empty;
			private string m_LengthAbbrev = string.Empty;
			private string m_ShortLengthAbbrev = string.Empty;
			private string m_VolumeAbbrev = string.Empty;
			private string m_ExistsCharacter = "";
			/// <summary>
			/// Null when the table has data. Otherwise it holds the localized empty-table message
			/// (see SetTableEmptyState).
			/// </summary>
			private string m_TableRequestedButEmptyString;

			#endregion // fields

			/// <summary>
			/// Title and SummaryTitle are not set here. Callers such as SummaryOfAreasAndVolumes
			/// set them after construction.
			/// </summary>
			public TableHeader(string area, string areaLand, string length, string shortLength, string volume)
			{
				AreaAbbrev = area;
				VolumeAbbrev = volume;
				AreaLandAbbrev = areaLand;
				LengthAbbrev = length;
				ShortLengthAbbrev = shortLength;
			}

			#region Properties
			public string Title
			{
				get { return m_Title; }
				set { m_Title = value; }
			}

			public string SummaryTitle
			{
				get { return m_SummaryTitle; }
				set { m_SummaryTitle = value; }
			}

			public string AreaAbbrev
			{
				get { return m_AreaAbbrev; }
				set { m_AreaAbbrev = value; }
			}

            public string AreaLandAbbrev
            {
                get { return m_AreaLandAbbrev; }
                set { m_AreaLandAbbrev = value; }
            }

			public string LengthAbbrev
			{
				get { return m_LengthAbbrev; }
				set { m_LengthAbbrev = value; }
			}

			public string ShortLengthAbbrev
			{
				get { return m_ShortLengthAbbrev; }
				set { m_ShortLengthAbbrev = value; }
			}

			public string VolumeAbbrev
			{
				get { return m_VolumeAbbrev; }
				set { m_VolumeAbbrev = value; }
			}

			public string TableExistsCharacter
			{
				get { return m_ExistsCharacter; }
				set { m_ExistsCharacter = value; }
			}

			public string TableRequestedButEmptyString
			{
				get { return m_TableRequestedButEmptyString; }
				set { m_TableRequestedButEmptyString = value; }
			}

			#endregion // Properties

			#region Methods
			/// <summary>
			/// Passing false stores the localized empty-table message and passing true clears it to
			/// null. The argument is returned unchanged so callers can use the call as a condition.
			/// </summary>
			public bool SetTableEmptyState(bool tableHasData)
			{
				if (!tableHasData)
				{
					TableRequestedButEmptyString = Strings.TakeoffReport_ThisTableIsEmpty;
				}
				else
				{
					TableRequestedButEmptyString = null;
				}
				return tableHasData;
			}
			#endregion // Methods

		}

		#endregion // TableHeaderData

        /// <summary>
		/// Abbreviation Column Header for New Materials Feature
		/// </summary>
		private class MaterialColumnHeader : IComparable<MaterialColumnHeader>
		{
			private readonly string m_Name;
			private readonly string m_RichnessGrade;
			private readonly string m_DensityShrinkagePercentage;
			private readonly string m_DensityHaulingBulkagePercentage;
			private readonly string m_DensityHaulingCompactionPercentage;
			private readonly string m_Circumstance;

			/// <summary>
			/// Headers are ordered by name through Compare.SmartCompare.
			/// </summary>
			public int CompareTo(MaterialColumnHeader other)
			{
				return Compare.SmartCompare(Name, other.Name);
			}

			public string Name
			{
				get { return m_Name; }
			}

			public string RichnessGrade
			{
				get { return m_RichnessGrade; }
			}

			public string DensityShrinkagePercentage
			{
				get { return m_DensityShrinkagePercentage; }
			}

			public string DensityHaulingBulkagePercentage
			{
				get { return m_DensityHaulingBulkagePercentage; }
			}

			public string DensityHaulingCompactionPercentage
			{
				get { return m_DensityHaulingCompactionPercentage; }
			}

			public string Circumstance
			{
				get { return m_Circumstance; }
			}

			public MaterialColumnHeader(QuantitiesDataSet.TopsoilMaterialsRow row)
			{
				m_Name = row.Name;
				// A row with DataRow.HasErrors set is labelled unusable, and any other row usable.
				m_RichnessGrade = row.HasErrors ? Strings.Takeoff_Unusable : Strings.Takeoff_Usable;
				// The density percentages are copied as the row's text, with no numeric
				// conversion.
				m_DensityShrinkagePercentage = row.Shrinkage;
				m_DensityHaulingBulkagePercentage = row.Bulkage;
				m_DensityHaulingCompactionPercentage = row.Compaction;
				m_Circumstance = row.Type;
			}
		}

		#region TopsoilReplacementsSummary
		/// <summary>
		/// Summary of the topsoil replacements.
		/// </summary>
		public class TopsoilReplacementsSummary : TopsoilReplacements
		{
			/// <summary>
			/// Load data from the restored dataset.
			/// </summary>
			static public new TopsoilReplacementsSummary Create(IQuantitiesDataSet qds, TakeoffReportSettings settings, Project project)
			{
				// The base Create does the loading. The new keyword hides it, so this version is
				// only called through the derived type.
				TopsoilReplacements old = TopsoilReplacements.Create(qds, settings, project);
				var tr = new TopsoilReplacementsSummary();
				// The list, total and header are shared by reference with the base instance, not
				// duplicated.
				tr.AoiData = old.AoiData;
				tr.ContainsArea = old.ContainsArea;
				tr.Total = old.Total;
				tr.TableHeaderData = old.TableHeaderData;
				tr.RemainderNotCalculatedText = old.RemainderNotCalculatedText;
				return tr;
			}

		}

		#endregion // TopsoilReplacementsSummary

		#region TopsoilReplacements
		public partial class TopsoilReplacements
		{
            private TopsoilReplacment m_Total;
            private string m_RemainderNotCalculated;
            private bool m_TableHasData;

			public List<TopsoilReplacment> AoiData { get => m_AoiData; set => m_AoiData = value; }

			public TopsoilReplacment Total { get => m_Total; set => m_Total = value; }
			
			public TableHeader TableHeaderData { get => m_TableHeaderData; set => m_TableHeaderData = value; }
			
			public string RemainderNotCalculatedText { get => m_RemainderNotCalculated; set => m_RemainderNotCalculated = value; }
            
			/// <summary>
			/// ContainsArea is the public name for m_TableHasData.
			/// </summary>
			public bool ContainsArea { get => m_TableHasData; set => m_TableHasData = value; }
		}

		#endregion // TopsoilReplacements

	}

}
