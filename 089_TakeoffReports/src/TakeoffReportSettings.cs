/*
 * Holds the options for one takeoff report: which sections to print, the areas of interest,
 * earthwork balance values, native and borrow materials, detail and legend flags, and the
 * quantities data set to report from. It has no logic of its own: each property reads or writes
 * its backing field directly, with no checks and no side effects. Any rule about ranges or about
 * which options go together must therefore be kept by the code that fills these settings and the
 * code that reads them. The constructor starts the area list empty.
 */
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;

namespace Takeoff.Reports
{
	public class TakeoffReportSettings
	{
		/// <summary>
		/// Custom report command view model, stored and returned as given; null until set.
		/// </summary>
		private ITakeoffReportCommandViewModel m_customTakeoffReportViewModel;

		private TakeoffReportStyle m_style;

		private bool printVolumesSection;

		private bool printTopsoilSection;

		private bool printDemolitionSection;

		private bool printSiteImprovementQuantitiesSection;

		/// <summary>
		/// Selections bounding areas of interest; starts as an empty list, but the setter accepts
		/// any list, including null.
		/// </summary>
		private List<UserSelection> m_areasOfInterest;

		private bool m_useBalance;

		/// <summary>
		/// Balance inputs are stored as given, with no sign or range check.
		/// </summary>
		private double m_balanceElevationAdjustment;

		private double m_balanceImportVolume;

		private double m_balanceExportVolume;

		private bool m_useMaterials;

		/// <summary>
		/// Materials stay null until set.
		/// </summary>
		private EarthenMaterial m_nativeMaterial;

		private EarthenMaterial m_borrowMaterial;

		private bool m_ReportTitle;

		private bool m_AOIApplicability;

		private bool m_SurfaceNames;

		private bool m_MaterialProperties;

		private bool m_EarthworkStatistics;

		private bool m_EarthworkDensityStateLegend;

		private bool m_TopsoilMaterialProperties;

		private bool m_ContributingAreas;

		private bool m_TopsoilDensityStateLegend;

		private bool m_IndividualSiteDetail;

		private bool m_KeepIsopachs;

		private bool m_IncludeRemainingAOI;

		/// <summary>
		/// Quantities source for the report, null until set.
		/// </summary>
		private IQuantitiesDataSet m_ReportData;

		/// <summary>
		/// Only a flag; nothing here converts factors between percent and fraction.
		/// </summary>
		private bool m_DensityFactorsArePercent;

		private bool m_IndividualSiteRegions;

		public ITakeoffReportCommandViewModel CustomTakeoffReportViewModel
		{
			get
			{
				return m_customTakeoffReportViewModel;
			}
			set
			{
				m_customTakeoffReportViewModel = value;
			}
		}

		public TakeoffReportStyle Style
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
			}
		}

		public bool PrintVolumesSection
		{
			get
			{
				return printVolumesSection;
			}
			set
			{
				printVolumesSection = value;
			}
		}

		public bool PrintTopsoilSection
		{
			get
			{
				return printTopsoilSection;
			}
			set
			{
				printTopsoilSection = value;
			}
		}

		public bool PrintDemolitionSection
		{
			get
			{
				return printDemolitionSection;
			}
			set
			{
				printDemolitionSection = value;
			}
		}

		public bool PrintSiteImprovementQuantitiesSection
		{
			get
			{
				return printSiteImprovementQuantitiesSection;
			}
			set
			{
				printSiteImprovementQuantitiesSection = value;
			}
		}

		/// <summary>
		/// The getter returns the stored list itself, so adding to it changes these settings.
		/// </summary>
		public List<UserSelection> AreasOfInterest
		{
			get
			{
				return m_areasOfInterest;
			}
			set
			{
				m_areasOfInterest = value;
			}
		}

		/// <summary>
		/// Stored apart from the balance values below; setting those does not turn this on.
		/// </summary>
		public bool UseBalance
		{
			get
			{
				return m_useBalance;
			}
			set
			{
				m_useBalance = value;
			}
		}

		public double BalanceElevationAdjustment
		{
			get
			{
				return m_balanceElevationAdjustment;
			}
			set
			{
				m_balanceElevationAdjustment = value;
			}
		}

		public double BalanceImportVolume
		{
			get
			{
				return m_balanceImportVolume;
			}
			set
			{
				m_balanceImportVolume = value;
			}
		}

		public double BalanceExportVolume
		{
			get
			{
				return m_balanceExportVolume;
			}
			set
			{
				m_balanceExportVolume = value;
			}
		}

		/// <summary>
		/// Nothing here requires a material to be set when this flag is true.
		/// </summary>
		public bool UseMaterials
		{
			get
			{
				return m_useMaterials;
			}
			set
			{
				m_useMaterials = value;
			}
		}

		public EarthenMaterial NativeMaterial
		{
			get
			{
				return m_nativeMaterial;
			}
			set
			{
				m_nativeMaterial = value;
			}
		}

		public EarthenMaterial BorrowMaterial
		{
			get
			{
				return m_borrowMaterial;
			}
			set
			{
				m_borrowMaterial = value;
			}
		}

		public bool ReportTitle
		{
			get
			{
				return m_ReportTitle;
			}
			set
			{
				m_ReportTitle = value;
			}
		}

		public bool AOIApplicability
		{
			get
			{
				return m_AOIApplicability;
			}
			set
			{
				m_AOIApplicability = value;
			}
		}

		public bool SurfaceNames
		{
			get
			{
				return m_SurfaceNames;
			}
			set
			{
				m_SurfaceNames = value;
			}
		}

		public bool MaterialProperties
		{
			get
			{
				return m_MaterialProperties;
			}
			set
			{
				m_MaterialProperties = value;
			}
		}

		public bool EarthworkStatistics
		{
			get
			{
				return m_EarthworkStatistics;
			}
			set
			{
				m_EarthworkStatistics = value;
			}
		}

		public bool EarthworkDensityStateLegend
		{
			get
			{
				return m_EarthworkDensityStateLegend;
			}
			set
			{
				m_EarthworkDensityStateLegend = value;
			}
		}

		public bool TopsoilMaterialProperties
		{
			get
			{
				return m_TopsoilMaterialProperties;
			}
			set
			{
				m_TopsoilMaterialProperties = value;
			}
		}

		public bool ContributingAreas
		{
			get
			{
				return m_ContributingAreas;
			}
			set
			{
				m_ContributingAreas = value;
			}
		}

		public bool TopsoilDensityStateLegend
		{
			get
			{
				return m_TopsoilDensityStateLegend;
			}
			set
			{
				m_TopsoilDensityStateLegend = value;
			}
		}

		public bool IndividualSiteDetail
		{
			get
			{
				return m_IndividualSiteDetail;
			}
			set
			{
				m_IndividualSiteDetail = value;
			}
		}

		public bool KeepIsopachs
		{
			get
			{
				return m_KeepIsopachs;
			}
			set
			{
				m_KeepIsopachs = value;
			}
		}

		public bool IncludeRemainingAOI
		{
			get
			{
				return m_IncludeRemainingAOI;
			}
			set
			{
				m_IncludeRemainingAOI = value;
			}
		}

		/// <summary>
		/// Returned as stored, so the caller shares the same data set object.
		/// </summary>
		public IQuantitiesDataSet ReportData
		{
			get
			{
				return m_ReportData;
			}
			set
			{
				m_ReportData = value;
			}
		}

		public bool DensityFactorsArePercent
		{
			get
			{
				return m_DensityFactorsArePercent;
			}
			set
			{
				m_DensityFactorsArePercent = value;
			}
		}

		public bool IndividualSiteRegions
		{
			get
			{
				return m_IndividualSiteRegions;
			}
			set
			{
				m_IndividualSiteRegions = value;
			}
		}

		/// <summary>
		/// Only AreasOfInterest is initialized; every flag starts false, numbers at 0 and other
		/// references null.
		/// </summary>
		public TakeoffReportSettings()
		{
			AreasOfInterest = new List<UserSelection>();
		}
	}
}
