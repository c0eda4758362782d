/*
 * Writes default values for a report's tolerance, occupation-count and listing settings into a
 * report settings store, and registers the header's report sections with their display strings.
 * The settings constructor adds a default only for a key the store does not already define, so
 * saved values are kept. The header section reads a section's visibility from its settings store
 * first and falls back to the registered option. On save, it copies each section's current
 * property-grid value back into the store. InitializeSections must run before GetValue or Save,
 * since both look up m_SectionOptions by key.
 */
using System.Collections.Generic;
using System.Resources;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Reports;
using ReportStrings = Brimeto.Vce.InSphere.Reports.StringTable;

namespace Brimeto.Vce.InSphere.Reports
{
	public partial class SCQIRTReport : ReportBase, IReportContext
	{
		#region Properties
		public partial class ScqirtReportSettings : PGObjectCollection
		{
			/// <summary>
			/// Store passed to the constructor; defaults are added to this object directly, so the
			/// caller's settings gain any missing keys.
			/// </summary>
			private ReportSettings reportSettings;
			private PGObjectData ctlHzToleranceData;
			private PGObjectData ctlPointVtPrecisionSetting;
			private PGObjectData topoHzToleranceData;
			private PGObjectData topoPointVtPrecisionSetting;
			private PGObjectData pdopToleranceData;
			private PGObjectData numObsForCtlShotData;
			private PGObjectData numObsForCheckShotData;
			private PGObjectData proximityCheckToleranceData;
			private PGObjectData numObsForTopoShotData;
			private PGObjectData numObsForRapidShotData;
			private PGObjectData listControlPointsData;

			/// <summary>
			/// These strings are the names values are stored under; renaming one leaves values
			/// saved under the old name unread, and the constructor adds a fresh default under the
			/// new name.
			/// </summary>
			private const string CtlHzToleranceKey = @"ctlPointHzPrecTolerance";
			private const string CtlVtToleranceKey = @"ctlPointVtPrecTolerance";
			private const string TopoHzToleranceKey = @"topoPointHzPrecTolerance";
			private const string TopoVtToleranceKey = @"topoPointVtPrecTolerance";
			private const string PdopToleranceKey = @"PDOPTolerance";
			private const string NumObsForCtlShotKey = @"numOccupationsCtlShot";
			private const string NumObsForCheckShotKey = @"numOccupationsCheckShot";
			private const string ProximityCheckToleranceKey = @"proximityCheckTolerance";
			private const string NumObsForTopoShotKey = @"numOccupationsTopoShot";
			private const string NumObsForRapidShotKey = @"numOccupationsRapidShot";
			private const string ListControlPointsKey = @"listControlPointsInPointDerivation";

			/// <summary>
			/// Each of the eleven blocks checks IsMemberDefined before Add, so a saved value wins;
			/// for example, a stored ctlPointHzPrecTolerance of 0.02 stays 0.02, while an empty
			/// store ends up holding all eleven keys with the defaults below.
			/// </summary>
			public ScqirtReportSettings(ReportSettings settings) : base(null)
			{
				this.reportSettings = settings;

				//Target HZ error
				if (!reportSettings.IsMemberDefined(CtlHzToleranceKey))
				{
					// Default control horizontal tolerance of 0.01; the vertical default below is
					// 2.5 times this.
					reportSettings.Add(CtlHzToleranceKey, 0.01);
				}

				//Target VT Error
				if (!reportSettings.IsMemberDefined(CtlVtToleranceKey))
				{
					reportSettings.Add(CtlVtToleranceKey, 0.025);
				}

				//Target TOPO HZ error
				if (!reportSettings.IsMemberDefined(TopoHzToleranceKey))
				{
					// Topo tolerances default to ten times the control ones: 0.1 against 0.01
					// horizontally, and 0.25 against 0.025 vertically.
					reportSettings.Add(TopoHzToleranceKey, 0.1);
				}

				//Target TOPO VT Error
				if (!reportSettings.IsMemberDefined(TopoVtToleranceKey))
				{
					reportSettings.Add(TopoVtToleranceKey, 0.25);
				}

				if (!reportSettings.IsMemberDefined(PdopToleranceKey))
				{
					// Passed as the integer literal 6, unlike the tolerance defaults, which are
					// double literals.
					reportSettings.Add(PdopToleranceKey, 6);
				}

				//Minimum number of observation for a control point to be warned
				if (!reportSettings.IsMemberDefined(NumObsForCtlShotKey))
				{
					// Control points default to needing 2 occupations, while check and topo points
					// default to 1.
					reportSettings.Add(NumObsForCtlShotKey, 2);
				}

				//Minimum number of observation for a check point to be warned
				if (!reportSettings.IsMemberDefined(NumObsForCheckShotKey))
				{
					reportSettings.Add(NumObsForCheckShotKey, 1);
				}

				if (!reportSettings.IsMemberDefined(ProximityCheckToleranceKey))
				{
					// Proximity check tolerance defaults to 0.2.
					reportSettings.Add(ProximityCheckToleranceKey, 0.2);
				}

				//Minimum number of observation for a topo point to be warned
				if (!reportSettings.IsMemberDefined(NumObsForTopoShotKey))
				{
					reportSettings.Add(NumObsForTopoShotKey, 1);
				}

				//Minimum number of rapid occupation for a point to be warned 
				if (!reportSettings.IsMemberDefined(NumObsForRapidShotKey))
				{
					// Rapid occupations default to 2.
					reportSettings.Add(NumObsForRapidShotKey, 2);
				}

				if (!reportSettings.IsMemberDefined(ListControlPointsKey))
				{
					// Listing control points in point derivations defaults to on.
					reportSettings.Add(ListControlPointsKey, true);
				}
			}
		}
		#endregion

		private partial class HeaderSection : PGObjectCollection, IReportEntity
		{
			/// <summary>
			/// Registers 18 section options, each with a localized name and description and Show
			/// set to true, so every section is shown unless a saved value for its key says
			/// otherwise.
			/// </summary>
			private void InitializeSections()
			{
				m_SectionOptions.Add(Key_Summary, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_ReportSummary_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_ReportSummary_Description, Show = true });
				m_SectionOptions.Add(Key_PointListing, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_PointList_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_PointList_Description, Show = true });
				m_SectionOptions.Add(Key_CoordinateSystemDetails, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_CSD_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_CSD_Description, Show = true });
				m_SectionOptions.Add(Key_SiteCalc, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_SiteCal_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_SiteCal_Description, Show = true });
				m_SectionOptions.Add(Key_Vectors, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_GPSVectors_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_GPSVectors_Description, Show = true });
				m_SectionOptions.Add(Key_PointDerivations, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_PointDerivation_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_PointDerivation_Description, Show = true });
				m_SectionOptions.Add(Key_Observations, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_MTAReport_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_MTAReport_Description, Show = true });
				m_SectionOptions.Add(Key_SurveyPointQCPrecision, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_SurveyQCPrecision_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_SurveyQCPrecision_Description, Show = true });
				m_SectionOptions.Add(Key_TopoPointQCPrecision, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TopoQCPrecision_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TopoQCPrecision_Description, Show = true });
				m_SectionOptions.Add(Key_RawObservations, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_OpticalObservations_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_OpticalObservations_Description, Show = true });
				m_SectionOptions.Add(Key_CalcPoint, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_CalPointInfo_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_CalPointInfo_Description, Show = true });
				m_SectionOptions.Add(Key_TraverseAdj, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TraverseAdjustments_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TraverseAdjustments_Description, Show = true });
				m_SectionOptions.Add(Key_TieCheck, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TieCheck_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_TieCheck_Description, Show = true });
				m_SectionOptions.Add(Key_ProximityCheck, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_ProximityCheck_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_ProximityCheck_Description, Show = true });
				m_SectionOptions.Add(Key_Stakeout, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_StakeOut_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_StakeOut_Description, Show = true });
				m_SectionOptions.Add(Key_BaseInfo, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_BaseInfo_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_BaseInfo_Description, Show = true });
				m_SectionOptions.Add(Key_FeatureCode, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_FeatureCode_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_FeatureCode_Description, Show = true });
				m_SectionOptions.Add(Key_Notes, new SectionOption() { Name = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_Notes_Name, Description = ReportStrings.Brimeto_Vce_InSphere_Reports_Sessions_Notes_Description, Show = true });
			}

			/// <summary>
			/// The stored boolean takes precedence. For example, with no stored value for
			/// Key_Notes, this returns the registered Show of true. A key that is neither stored
			/// nor registered fails at the m_SectionOptions lookup.
			/// </summary>
			public bool GetValue(string key)
			{
				if (reportSettings.IsMemberDefined(key))
				{
					return reportSettings.GetBoolean(key);
				}
				return m_SectionOptions[key].Show;
			}

			private void OnSettingChanged(object sender)
			{
				// Only flags the collection as changed through the base class; the new value
				// reaches the store when Save runs.
				base.SetDirty();
			}

			protected override bool Save()
			{
				// The base save runs first, then every registered section key is written to the
				// store.
				base.Save();
				foreach (KeyValuePair<string, SectionOption> entry in m_SectionOptions)
				{
					// Needs an entry in objectValues for each registered section key whose Value
					// is a bool; otherwise the cast or the lookup fails and the remaining sections
					// are not written.
					reportSettings.Add(entry.Key, (bool)((PGObjectData)objectValues[entry.Key]).Value);
				}
				// Returns true once the loop completes, whatever the base save returned.
				return true;
			}
		}
	}
}
