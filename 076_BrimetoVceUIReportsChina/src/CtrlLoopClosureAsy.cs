/*
 * Builds a loop closure report for RTK vectors and hands it to an RDLC layout.
 * ReportRenderingBegin calls GetData, which picks the selected (or all) used RTK vectors, lets
 * NetworkAnalyst group point serials into closed loops, and lets LoopFinder enumerate every vector
 * combination around each group into BestFitLoopData, where AddResults flags each path against the
 * chosen criterion. ComputeLoops then snapshots the settings and lets PopulateData split, sort and
 * flatten the paths into AsyLoopClosureData rows, tracking the largest-PPM row in the static
 * m_maxLoop. ShowReport binds those rows and the parameters built by GetReportParameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Geodetic.Math;
using Brimeto.Properties;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.GNSSProcessor;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.RawData;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Reports;
using Microsoft.Reporting.WinForms;
using Brimeto.DiskIO;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.UI.Wrapper.TypeConverters;
using TypeConverterAttribute = System.ComponentModel.TypeConverterAttribute;

namespace Brimeto.Vce.UI.ReportsChina
{
    #region report definition

    [Guid("CDE6BE83-829D-418D-BD9F-D6061130BABC"), Report]
    public partial class CtrlLoopClosureAsy : ReportBase
    {
        #region variables
        /// <summary>
        /// Compared against a fixed GUID string in GetReportParameters to produce the LoopIdListSet
        /// parameter; the constructor starts it as an empty string.
        /// </summary>
        private string m_LoopIdList;
        /// <summary>
        /// Loop results built by GetData for the current render; ComputeLoops reads it, so
        /// ReportRenderingBegin must assign it before ComputeLoops runs.
        /// </summary>
        private BestFitLoopData m_loopData;
        private LoopClosureReportSettings m_reportSettings;
        private LoopClosureReportSections m_reportSections;
        /// <summary>
        /// Rows of type AsyLoopClosureData that are bound to the RDLC data set; ComputeLoops clears
        /// and refills this same list on each render, so rows from a previous render do not remain.
        /// </summary>
        private ArrayList m_reportLoopSections;
        /// <summary>
        /// The row with the largest PPM among the rows added to the table, read by
        /// GetReportParameters. Because the field is static, every instance of the report shares
        /// one object, and each constructor call replaces it; BestFitLoopData reaches it directly
        /// through the enclosing class.
        /// </summary>
        private static CMaxPPMLoop m_maxLoop;
        /// <summary>
        /// m_constA, m_ppmCriteria, m_numberLegs and the m_pfCriteria label are copied from the
        /// settings in ComputeLoops, so the report parameters describe the criteria in force when
        /// the rows were produced.
        /// </summary>
        private double m_constA;
        private double m_ppmCriteria;
        private int m_numberLegs;
        private string m_pfCriteria;
        /// <summary>
        /// Property grid wrapper that GetProperties builds lazily and Dispose disposes.
        /// </summary>
        private ReportProperties m_reportProperties;
        #endregion variables

        /// <summary>
        /// Drops the settings reference and disposes the lazily built property wrapper, whose
        /// Dispose removes the settings and sections groups it added, then lets the base class
        /// finish its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_reportSettings = null;

            if (m_reportProperties != null)
            {
                m_reportProperties.Dispose();
            }
            m_reportProperties = null;

            base.Dispose(disposing);
        }

        #region constructors
        /// <summary>
        /// Reads the name and description from resources and creates an empty row list and the
        /// sections object. m_reportSettings stays null until InitializeSettings builds it from
        /// m_Settings. The sections object reads the report definition only inside its getters, so
        /// it can be created here.
        /// </summary>
        public CtrlLoopClosureAsy(Project project)
            : base(project)
        {
            m_LoopIdList = string.Empty;
            m_reportLoopSections = new ArrayList();
            m_Name = AssemblyContext.GetResourceString(STR_LoopClosure, !DEBUG_RESOURCE);
            m_Description = AssemblyContext.GetResourceString("Text.LoopClosure.Description", !DEBUG_RESOURCE);
            // Replaces the shared static holder for the maximum row, so a new report instance
            // starts with zeroed maximum values.
            m_maxLoop = new CMaxPPMLoop();
            m_reportSections = new LoopClosureReportSections(this);
        }
        #endregion constructors

        #region Brimeto.Vce.ReportEngine.ReportBase methods
        /// <summary>
        ///		Version specific inits
        ///		Allows the report to be rendered by the report manager control
        ///		Call this method again if you change Conditions or Renderer or Strategy
        /// </summary>
        /// <param name="definition">
        ///		New report definition for the new report
        /// </param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            // The base call runs first. The loop closure settings wrapper is then rebuilt around
            // m_Settings, and its constructor writes defaults for any loop closure keys that are
            // missing. Because this method runs again after conditions, renderer or strategy
            // change, the wrapper is replaced each time.
            base.InitializeSettings(definition);
            m_reportSettings = new LoopClosureReportSettings(m_Settings);
            // PlaceOnMenu comes from the options store under this definition's qualified key and
            // is false when no value is stored.
            ReportDefinition.PlaceOnMenu = OptionsManager.GetBool(ReportDefinition.FindQualifyKey(STR_PlaceOnMenu), false);
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Returns a new array on each read, holding the two feature codes the report is
                // tied to.
                return new Feature[] { Feature.LOOPCLOSE, Feature.NETWORK_ADJUST };
            }
        }

        /// <summary>
        /// Builds the property wrapper on the first call and returns the same object after that.
        /// The wrapper's constructor reads m_reportSettings and m_reportSections, so
        /// InitializeSettings must already have run.
        /// </summary>
        public override PGObjectCollection GetProperties()
        {
            if (m_reportProperties == null)
                m_reportProperties = new ReportProperties(this);
            return m_reportProperties;
        }

        /// <include file="Documentation\ReportBase.xml" path="ReportBase/ReportRenderingBegin/*"/>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // Obtains the project's raw data container before the loop search reads vectors
            // through it.
            RawDataContainer.ProvideRawDataContainer(m_Project);

            // GetData performs the whole search: it filters the vectors, detects the loops and
            // sets the pass/fail flag of each path.
            this.m_loopData = GetData(e.ReportRenderingContext);

            // When the loop count is not positive, the table step runs directly with a null
            // progress control; otherwise the same ComputeLoops runs through the rendering
            // context's progress bar. PopulateData returns at once while the count is zero, so in
            // the direct branch only the snapshots are taken and the row list is cleared.
            if (m_loopData.NumberofLoops <= 0)
                ComputeLoops(null, e.ReportRenderingContext);
            else
                e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(ComputeLoops));
        }
        /// <include file="Documentation\ReportBase.xml" path="ReportBase/ShowReport/*"/>
        public override void ShowReport(IReportRenderingContext context)
        {
            // Only the RDLC layout is handled; any other active format leaves the context
            // untouched, which matches SupportedReportFormats.
            if (ReportDefinition.ActiveLayoutFormat == ReportFormat.RDLC)
            {
                prepareRdlcReport(context as RdlcReportRenderingContext);
            }
        }

        private void prepareRdlcReport(RdlcReportRenderingContext context)
        {
            // A context of another type becomes null through the 'as' cast in ShowReport and is
            // ignored here.
            if (context == null) return;
            // The data source name has to match the data set name declared in the RDLC layout. The
            // bound list is the m_reportLoopSections object that ComputeLoops filled earlier.
            context.LocalReport.DataSources.Add(new ReportDataSource("LoopClosureDataSet", m_reportLoopSections));
            // Every parameter name built here must be declared in the layout, because
            // LocalReport.SetParameters rejects names the report does not define.
            context.LocalReport.SetParameters(GetReportParameters(context).ToArray());
        }

        private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext context)
        {
            List<ReportParameter> reportParam = new List<ReportParameter>();
            // Reads the title from resources again while the parameters are built, instead of
            // relying on the value set in the constructor.
            m_Name = AssemblyContext.GetResourceString(STR_LoopClosure, !DEBUG_RESOURCE);
            reportParam.Add(new ReportParameter("ReportTitle", m_Name));
            reportParam.Add(new ReportParameter("ReportDescription", m_Description));
            reportParam.Add(new ReportParameter("ProjectGUID", m_Project.Guid.ToString()));
            // string.Compare returns 0 only when m_LoopIdList equals the literal under the current
            // culture's comparison. LoopIdListSet is therefore "False" in that case and "True" in
            // every other case.
            int n = string.Compare(m_LoopIdList, "{00000000-0000-0000-0000-000000000000}");
            reportParam.Add(new ReportParameter("LoopIdListSet", (n != 0).ToString()));

            // The ClosureMax parameters describe the single row with the largest PPM, as
            // populateDataBySigPath left it in m_maxLoop. The numbers are formatted by ToString
            // with the current culture.
            reportParam.Add(new ReportParameter("ClosureMaxNumber", m_maxLoop.Number.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxName", m_maxLoop.Name.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxDeltaX", m_maxLoop.DeltaX.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxDeltaY", m_maxLoop.DeltaY.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxDeltaZ", m_maxLoop.DeltaZ.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxDelta3D", m_maxLoop.Delta3D.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxLength", m_maxLoop.Length.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxPPM", m_maxLoop.PPM.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxTolerance", m_maxLoop.Tolerance.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxToleranceLength", m_maxLoop.ToleranceLength.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxStatus", m_maxLoop.Status.ToString()));

            // These four values come from the snapshot taken in ComputeLoops, not from the live
            // settings. m_pfCriteria is already a localized label, so it is passed without
            // conversion.
            reportParam.Add(new ReportParameter("ClosureMaxConstA", m_constA.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxPPMCriteria", m_ppmCriteria.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxNumberLegs", m_numberLegs.ToString()));
            reportParam.Add(new ReportParameter("ClosureMaxPFCriteria", m_pfCriteria));

            return reportParam;
        }

        public override string Key
        {
            get
            {
                return "CtrlLoopClosureAsy";
            }
        }

        public override ReportFormat SupportedReportFormats
        {
            get
            {
                return ReportFormat.RDLC;
            }
        }

        /// <summary>
        /// Returns true only when the project's raw data holds at least one RTKVector and the
        /// results do not need recomputing. The scan stops at the first RTK vector it finds, and a
        /// project without one yields false whatever its recompute state.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            foreach (IRawDataBase rawData in RawDataContainer.ProvideRawDataContainer(m_Project).AllRawData)
            {
                if (rawData is RTKVector)
                    return IsUpToDate();
            }
            return false;
        }

        public bool IsUpToDate()
        {
            // True while the result container's ProjectNeedsRecompute flag is clear.
            return ResultContainer.ProvideResultContainer(m_Project).ProjectNeedsRecompute == false;
        }

        /// <summary>
        /// The expandable converter lets a property grid open the settings object. The setter
        /// replaces the object that GetData and ComputeLoops read.
        /// </summary>
        [TypeConverterAttribute(typeof(global::Brimeto.Properties.ExpandableObjectConverter))]
        public LoopClosureReportSettings ReportSettings
        {
            get { return m_reportSettings; }
            set { m_reportSettings = value; }
        }

        [TypeConverterAttribute(typeof(global::Brimeto.Properties.ExpandableObjectConverter))]
        public LoopClosureReportSections ReportSections
        {
            get { return m_reportSections; }
            set { m_reportSections = value; }
        }

#endregion Brimeto.Vce.ReportEngine.ReportBase methods
        /*====================================================================*/
        /// <summary>
        ///		The number of loops and the percentage of failing loops is dependent on the constraint criteria.  Therefore,
        ///		the LoopData is first filtered by any constraint criteria and then all loops are loaded into this class.
        ///		From here, the data is stored in
        /// m_LoopData structure
        /// </summary>
        /// <param name="p"></param>
        /// <param name="context"></param>
        private void ComputeLoops(IProgressBarControl p, IReportRenderingContext context)
        {
            // Called either directly with a null progress control or through RunWithProgressBar.
            // Either way it clears the rows first, so the bound list never mixes two renders.
            m_reportLoopSections.Clear();

            // Copies the criteria values for the report parameters; GetData already read the same
            // settings earlier in this render to build the loop data.
            m_constA = m_reportSettings.ConstA;
            m_ppmCriteria = m_reportSettings.PPMCriteria;
            m_numberLegs = m_reportSettings.NumberLegs;

            // Maps the criterion to a display label. The final else covers
            // DeltaHorizontalAndDeltaVertical and also any stored number outside the enum.
            if (PassFailCriteria.XYZ == m_reportSettings.PassFailCriteria)
                m_pfCriteria = AssemblyContext.GetResourceString("Text.OptionsReport.LOOPPFCRITERIA", !DEBUG_RESOURCE);
            else
                if (PassFailCriteria.PPM == m_reportSettings.PassFailCriteria)
                    m_pfCriteria = AssemblyContext.GetResourceString("Text.Vector.PPM", !DEBUG_RESOURCE);
                else
                    if (PassFailCriteria.DeltaVertical == m_reportSettings.PassFailCriteria)
                        m_pfCriteria = AssemblyContext.GetResourceString("Text.Import.Survey.HT", !DEBUG_RESOURCE);
                    else
                        if (PassFailCriteria.DeltaHorizontal == m_reportSettings.PassFailCriteria)
                            m_pfCriteria = AssemblyContext.GetResourceString("Text.Import.Survey.HN", !DEBUG_RESOURCE);
                        else
                            m_pfCriteria = AssemblyContext.GetResourceString("Text.LoopClosure.Horizontal", !DEBUG_RESOURCE);

            // Turns the stored paths into table rows; the two section flags decide which groups of
            // paths are included.
            m_loopData.PopulateData(m_reportLoopSections, m_reportSections.PassedLoopSection, m_reportSections.FailedLoopSection);
        }
        #region services

        /// <summary>
        /// uses the network analyst to find the loops
        /// </summary>
        /// <param name="context">report context becasue it has access to the report data filter which is used to get the user selected rmdc.</param>
        /// <returns></returns>
        BestFitLoopData GetData(IReportRenderingContext context)
        {

            // Keeps only the selected items that are RTK vectors not marked Unused. When at least
            // one remains, NetworkAnalyst searches among them, otherwise over the whole project,
            // each time with NumberLegs from the settings. Each entry of the returned list is a
            // group of point serials that LoopFinder treats as one loop. The context is cast to
            // IReportDataFilter, so it must implement that interface.
            IList loopcloseIDList;
            ArrayList filteredVectors = new ArrayList();

            if (((IReportDataFilter)context).Selections != null)
            {
                foreach (ISnapIn item in ((IReportDataFilter)context).Selections)
                {
                    if ((item is RTKVector) && ((RTKVector)item).Status != RDGenericObs.RDStatus.Unused)                   
                    {
                        filteredVectors.Add(item);
                    }
                }
            }
            
            NetworkAnalyst networkAnalyst = new NetworkAnalyst(m_Project);
            {
                // A selection that leaves no usable vectors, or no selection at all, falls back to
                // a search over the entire project.
                if (filteredVectors.Count > 0)
                    loopcloseIDList = networkAnalyst.FindRTKVectorLoopClosures(filteredVectors, m_reportSettings.NumberLegs);
                else
                    loopcloseIDList = networkAnalyst.FindRTKVectorLoopClosures(m_reportSettings.NumberLegs);
            }

            // The loop data object keeps the criterion and its limits, and AddResults applies them
            // to each path as it is stored.
            BestFitLoopData data = new BestFitLoopData(m_Project, m_reportSettings.PassFailCriteria, m_reportSettings.PPMCriteria, m_reportSettings.DeltaHorizontal, m_reportSettings.DeltaVertical, m_reportSettings.ConstA);

            // The LoopFinder constructor clears the data object, and ComputeLoops then fills it
            // with one loop per entry of loopcloseIDList.
            LoopFinder loopFinder = new LoopFinder(m_Project, data);
            loopFinder.ComputeLoops(loopcloseIDList);

            return data;
        }
        #endregion services


        /// <summary>
        /// Plain holder for the row with the largest PPM, which feeds the ClosureMax report
        /// parameters. PopulateData resets only PPM before each fill, so the other fields keep
        /// their earlier values until a row with a positive PPM replaces them.
        /// </summary>
        public class CMaxPPMLoop
        {
            public int Number = 0;
            public string Name = string.Empty;
            public double DeltaX = (double)0;
            public double DeltaY = (double)0;
            public double DeltaZ = (double)0;
            public double Delta3D = (double)0;
            public double Length = (double)0;
            public double PPM = (double)0;
            public double Tolerance = (double)0;
            public double ToleranceLength = (double)0;
            public bool Status = false;
        }

        /// <summary>
        /// Property grid wrapper that shows the criteria settings and the section switches as two
        /// expandable groups. It marks itself dirty on any edit, and on save it pushes both
        /// collections to storage before the base save.
        /// </summary>
        private class ReportProperties : Brimeto.Vce.ReportEngine.ReportProperties
        {
            // Report sections
            private PGObjectData _reportSections;
            // Report settings
            private PGObjectData _reportSettings;

            /// <summary>
            /// Removes each group only if it exists and then drops the reference, so a second call
            /// does nothing.
            /// </summary>
            public void Dispose()
            {
                if (_reportSections != null)
                {
                    Remove(_reportSections);                 
                }
                _reportSections = null;

                if (_reportSettings != null)
                {
                    Remove(_reportSettings);
                }
                _reportSettings = null;
            }


            public ReportProperties(ReportBase report)
                : base(report)
            {
                // Removes the base wrapper's automatic display options group before the loop
                // closure groups are added.
                Remove(m_PGOAutomaticDisplayOptions);
                List<PGObjectData> selected = new List<PGObjectData>();
                List<System.Attribute> attributes = new List<System.Attribute>();
                attributes.Add(new TypeConverterAttribute(typeof(SimpleExpandableObjectConverter)));

                ((CtrlLoopClosureAsy)m_Report).m_reportSettings.CreatePropertyList(this, (Project)report.Project);
                // The settings' own property items must exist before this group wraps them and
                // before SetupValueChangeEvent runs, because that method hooks only items that are
                // already created. The shared attribute list makes the group expand through
                // SimpleExpandableObjectConverter.
                this._reportSettings = new PGObjectData(((CtrlLoopClosureAsy)m_Report).m_reportSettings,
                    AssemblyContext.GetResourceString("Text.Select.Criteria", !DEBUG_RESOURCE),
                    AssemblyContext.GetResourceString("Text.Select.ConstraintsSound", !DEBUG_RESOURCE),
                    "",
                    attributes,
                    false);
                selected.Add(_reportSettings);

                ((CtrlLoopClosureAsy)m_Report).m_reportSections.CreatePropertyList();
                this._reportSections = new PGObjectData(((CtrlLoopClosureAsy)m_Report).m_reportSections,
                         AssemblyContext.GetResourceString("Text.Select.LOOPSound", !DEBUG_RESOURCE),
                                                 AssemblyContext.GetResourceString("Text.Select.ConstraintsSound", !DEBUG_RESOURCE),
                                                                                                         "",
                                                                                                            attributes,
                                                                                                            false);
                selected.Add(_reportSections);

                ((CtrlLoopClosureAsy)m_Report).m_reportSettings.SetupValueChangeEvent(new PGObjectData.ValueChangeEventDelegate(PGO_ValueChangeEvent));
                ((CtrlLoopClosureAsy)m_Report).m_reportSections.SetupValueChangeEvent(new PGObjectData.ValueChangeEventDelegate(PGO_ValueChangeEvent));

                // Both groups are added in a single call, settings before sections.
                AddPropertyObjects(selected);
            }

            /// <summary>
            /// An edit in either collection also marks this wrapper dirty, in addition to the
            /// collection's own SetDirty.
            /// </summary>
            private void PGO_ValueChangeEvent(object source)
            {
                SetDirty();
            }

            /// <summary>
            /// Each collection writes its values through SaveData, and then the base wrapper saves
            /// and its result is returned.
            /// </summary>
            protected override bool Save()
            {
                ((CtrlLoopClosureAsy)m_Report).m_reportSettings.SaveData();
                ((CtrlLoopClosureAsy)m_Report).m_reportSections.SaveData();
                return base.Save();
            }
        }
        /// <summary>
        /// One report row bound to the RDLC data set; its public property names are the field names
        /// the layout sees. The constructor is internal, so rows are built by populateDataByPerPath
        /// inside this assembly.
        /// </summary>
        public class AsyLoopClosureData
        {
			#region variables
			private string m_name;
			private double m_xCoord;
			private double m_yCoord;
			private double m_zCoord;
			private double m_3dLength;
            private double m_length;
            private double m_ppm;
            private double m_tolerance;
			private double m_tolLength;
            private bool m_status;
			#endregion variables

			internal AsyLoopClosureData()
			{
                m_name = string.Empty;
			}
			#region public function members
            public string Name { get { return m_name; } set { m_name = value; } }
            public double DeltaX { get { return m_xCoord; } set { m_xCoord = value; } }
            public double DeltaY { get { return m_yCoord; } set { m_yCoord = value; } }
            public double DeltaZ { get { return m_zCoord; } set { m_zCoord = value; } }
            public double Delta3D { get { return m_3dLength; } set { m_3dLength = value; } }
            public double Length { get { return m_length; } set { m_length = value; } }
            public double PPM { get { return m_ppm; } set { m_ppm = value; } }
            public double Tolerance { get { return m_tolerance; } set { m_tolerance = value; } }
            /// <summary>
            /// The getter recomputes the value from Tolerance times sqrt(6) on each read; for a
            /// Tolerance of 0.024 it returns about 0.0588.
            /// </summary>
            public double ToleranceLength { get { return m_tolerance * System.Math.Sqrt((double)6); } set { m_tolLength = value; } }
            public bool Status { get { return m_status; } set { m_status = value; } }
			#endregion public function members
        }
        /// <summary>
        /// Two show/hide switches, one for the failed section and one for the passed section.
        /// Before CreatePropertyList runs, the getters read the stored values from the report
        /// definition and default to true; after it runs, they read the live grid values.
        /// </summary>
        public class LoopClosureReportSections : PGObjectCollection
        {
            #region variables
            private CtrlLoopClosureAsy m_report;
            const string m_FailedLoopSection = "Brimeto.Vce.UI.ReportsChina:CtrlLoopClosureAsy:FailedLoopSection";
            const string m_PassedLoopSection = "Brimeto.Vce.UI.ReportsChina:CtrlLoopClosureAsy:PassedLoopSection";

            private PGObjectData _FailedLoopSection;
            private PGObjectData _PassedLoopSection;
            #endregion variables

            /// <summary>
            /// Values are persisted through the report definition in Save, not through a project
            /// settings object.
            /// </summary>
            public LoopClosureReportSections(CtrlLoopClosureAsy report) :
                base(null)  // no Client.ProjectSettingsBase member specified
            {
                m_report = report;
            }

            internal void CreatePropertyList()
            {
                // Builds the two boolean items with ShowHide_BooleanConverter. Each item starts
                // from the current getter value, which at this point still comes from the report
                // definition. Any change to either item marks the collection dirty.
                List<System.Attribute> attributes = new List<System.Attribute>();
                List<PGObjectData> propertyList;

                List<System.Attribute> boolattributes = new List<System.Attribute>();
                attributes.Add(new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)));
                boolattributes.Add(new TypeConverterAttribute(typeof(EnumConverter)));


                _FailedLoopSection = new PGObjectData(this.FailedLoopSection,
                             AssemblyContext.GetResourceString("Text.Sounds.FailedVector", !DEBUG_RESOURCE),
                         AssemblyContext.GetResourceString("Text.Select.ConstraintReportFail", !DEBUG_RESOURCE),
                                                                                    "",
                                                                            attributes,
                                                                            false);
                _FailedLoopSection.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(LoopClosureReportSections_ValueChangeEvent);

                _PassedLoopSection = new PGObjectData(this.PassedLoopSection,
                    AssemblyContext.GetResourceString("Text.Options.Report.ConstraintPass", !DEBUG_RESOURCE),
                    AssemblyContext.GetResourceString("Text.Select.LOOPPassSound", !DEBUG_RESOURCE),
                    "",
                    attributes,
                    false);
                _PassedLoopSection.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(LoopClosureReportSections_ValueChangeEvent);

                propertyList = new List<PGObjectData>();
                propertyList.Add(_FailedLoopSection);
                propertyList.Add(_PassedLoopSection);

                AddPropertyObjects(propertyList);
            }
            /// <summary>
            /// Attaches an extra listener to both items. Items that do not exist yet are skipped,
            /// so the call only has an effect after CreatePropertyList, and calling it twice
            /// attaches the listener twice.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate ee)
            {
                if (_FailedLoopSection != null)
                _FailedLoopSection.ValueChangeEvent += ee;

                if (_PassedLoopSection != null)
                _PassedLoopSection.ValueChangeEvent += ee;
            }

            void LoopClosureReportSections_ValueChangeEvent(object source)
            {
                SetDirty();
            }


            /// <summary>
            /// After the base save, both flags are cast to bool and written under the same keys the
            /// getters read, and then the definition is saved. The items from CreatePropertyList
            /// must exist, because their values are read here.
            /// </summary>
            protected override bool Save()
            {
                base.Save();
                m_report.ReportDefinition.SetValue("LoopClosureReportSections:FailedLoopSection", (bool)_FailedLoopSection.Value);
                m_report.ReportDefinition.SetValue("LoopClosureReportSections:PassedLoopSection", (bool)_PassedLoopSection.Value);
                m_report.ReportDefinition.SaveSettings();
                return true;
            }
            #region public function members
            /// <summary>
            /// Whether the section of failed loops is shown.
            /// </summary>
            public bool FailedLoopSection
            {
                get
                {
                    if (_FailedLoopSection != null)
                        return (bool)_FailedLoopSection.Value;
                    return m_report.ReportDefinition.GetBool("LoopClosureReportSections:FailedLoopSection", true);
                }
            }
            /// <summary>
            /// Whether the section of passed loops is shown.
            /// </summary>
            public bool PassedLoopSection
            {
                get
                {
                    if (_PassedLoopSection != null)
                        return (bool)_PassedLoopSection.Value;
                    return m_report.ReportDefinition.GetBool("LoopClosureReportSections:PassedLoopSection", true);
                }
            }
            #endregion public function members
        }
        /// <summary>
        /// Wraps the report settings store with six loop closure values: maximum legs, criterion,
        /// PPM limit, horizontal limit, vertical limit and constant A. Once CreatePropertyList has
        /// built the grid items, the getters return the live grid values; before that they return
        /// the stored values.
        /// </summary>
        public class LoopClosureReportSettings : PGObjectCollection
        {
            #region variables
            Brimeto.Vce.ReportEngine.ReportProperties m_reportProperties;
            Brimeto.Vce.Reports.ReportSettings m_Settings;

            private PGObjectData _PassFailCriteria;
            private PGObjectData _NumberLegs;
            private PGObjectData _PPMCriteria;
            private PGObjectData _DeltaHorizontal;
            private PGObjectData _DeltaVertical;
            private PGObjectData _ConstA;


            #endregion variables

            #region keys
            /// <summary>
            /// Storage keys in the report settings store. Save and the getters must use the same
            /// key strings, and renaming a key leaves values stored under the old name unread.
            /// </summary>
            const string PassFailCriteriaKey = "LoopClosure:PassFailCriteria";
            const string NumberLegsKey = "LoopClosure:NumberLegs";
            const string PPMCriteriaKey = "LoopClosure:PPMCriteria";
            const string DeltaHorizontalKey = "LoopClosure:DeltaHorizontal";
            const string DeltaVerticalKey = "LoopClosure:DeltaVertical";
            const string ConstAKey = "LoopClosure:ConstA";
            #endregion keys

            /// <summary>
            /// Only missing keys are written, so values stored earlier survive. The defaults are 4
            /// legs, criterion 3 (DeltaHorizontalAndDeltaVertical in the PassFailCriteria enum),
            /// horizontal limit 0.002, vertical limit 0.005, constant A 0.005 and PPM limit 0.8.
            /// </summary>
            public LoopClosureReportSettings(Brimeto.Vce.Reports.ReportSettings settings)
                :
                base(null)      // no Client.ProjectSettingsBase member specified
            {
                m_Settings = settings;
                m_reportProperties = null;

                if (m_Settings.IsMemberDefined(NumberLegsKey) == false)
                    m_Settings.Add(NumberLegsKey, 4);
                if (m_Settings.IsMemberDefined(PassFailCriteriaKey) == false)
                    m_Settings.Add(PassFailCriteriaKey, 3);

                if (m_Settings.IsMemberDefined(DeltaHorizontalKey) == false)
                    m_Settings.Add(DeltaHorizontalKey, 0.002);
                if (m_Settings.IsMemberDefined(DeltaVerticalKey) == false)
                    m_Settings.Add(DeltaVerticalKey, 0.005);

                if (m_Settings.IsMemberDefined(ConstAKey) == false)
                    m_Settings.Add(ConstAKey, 0.005);
                if (m_Settings.IsMemberDefined(PPMCriteriaKey) == false)
                    m_Settings.Add(PPMCriteriaKey, 0.8);
            }

            /// <summary>
            /// Builds the six grid items from the current values and attaches converters: an enum
            /// converter for the criterion, a unitless converter tied to the project for PPM, and
            /// linear converters tied to the project for the two distance limits and constant A.
            /// Each limit's read-only flag starts out matching the criterion, by the same rule
            /// PassFailCriteria_ValueChangeEvent applies after later edits.
            /// </summary>
            internal void CreatePropertyList(Brimeto.Vce.ReportEngine.ReportProperties p, Project project)
            {
                List<System.Attribute> v_pgoAttList;
                List<System.Attribute> v_pgoAttList2;
                List<System.Attribute> v_pgoAttList3;
                List<PGObjectData> propertyList;

                // The wrapper is stored before the project's linear unit event is subscribed,
                // because both the unit handler and the criterion handler refresh the grid through
                // it.
                this.m_reportProperties = p;

                ((Linear)project.Units.Linear).LinearUnitChangeEvent += new Linear.LinearUnitChangeEventDelegate(this.HandleLinearUnitChangeEvent);

                v_pgoAttList = new List<System.Attribute>();
                v_pgoAttList.Add(new TypeConverterAttribute(typeof(EnumConverter)));
                v_pgoAttList2 = new List<System.Attribute>();
                v_pgoAttList2.Add(new TypeConverterAttribute(typeof(UnitlessDoubleValueConverter)));
                v_pgoAttList2.Add(new ProjectContainerAttribute(project));
                v_pgoAttList3 = new List<System.Attribute>();
                v_pgoAttList3.Add(new TypeConverterAttribute(typeof(LinearValueConverter)));
                v_pgoAttList3.Add(new ProjectContainerAttribute(project));

                this._PassFailCriteria = new PGObjectData(PassFailCriteria,
                                         AssemblyContext.GetResourceString("Text.OptionsCriterion.constraintCriteria", !DEBUG_RESOURCE),
                                         AssemblyContext.GetResourceString("Text.OptionsCriterion.constraintCriteria", !DEBUG_RESOURCE),
                                                                                                           "",
                                                                                                  v_pgoAttList,
                                                                                                  false);
                _PassFailCriteria.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PassFailCriteria_ValueChangeEvent);

                // The legs item has no extra attributes and is always editable; its validator
                // refuses values below 3.
                _NumberLegs = new PGObjectData(NumberLegs,
                            AssemblyContext.GetResourceString("Text.Search.Vectors.NumberLegs", !DEBUG_RESOURCE),
                         AssemblyContext.GetResourceString("Text.Options.Report.LOOPNumLeg", !DEBUG_RESOURCE),
                                                                                     "",
                                                                       null,
                                                                       false);
                _NumberLegs.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PGO_ValueChangeEvent);
                _NumberLegs.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.validateNumberLegsValue);

                // With the default criterion 3, the PPM limit starts read-only, while both
                // distance limits start editable.
                this._PPMCriteria = new PGObjectData(PPMCriteria,
                                         AssemblyContext.GetResourceString("Text.Vector.PPM", !DEBUG_RESOURCE),
                                         AssemblyContext.GetResourceString("Text.Vector.PPMRatio", !DEBUG_RESOURCE),
                                                                                          "",
                                                                            v_pgoAttList2,
                                                                            (PassFailCriteria == PassFailCriteria.PPM
                                                                            || PassFailCriteria == PassFailCriteria.XYZ) ? false : true);
                _PPMCriteria.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PGO_ValueChangeEvent);
                _PPMCriteria.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.validatePPMValue);
                
                // The horizontal limit is editable for the DeltaHorizontal criterion and for the
                // combined criterion; the vertical limit follows the same rule for DeltaVertical.
                _DeltaHorizontal = new PGObjectData(DeltaHorizontal,
                            AssemblyContext.GetResourceString("Text.Export.Lstats.LevelingProcedures.ASYLSTATS.HD", !DEBUG_RESOURCE),
                            AssemblyContext.GetResourceString("Text.Network.NetworkLevelCriteriaHD", !DEBUG_RESOURCE),
                                                                                          "",
                                                                            v_pgoAttList3,
                                                                           (PassFailCriteria == PassFailCriteria.DeltaHorizontal
                                                                           || PassFailCriteria == PassFailCriteria.DeltaHorizontalAndDeltaVertical) ? false : true);
                _DeltaHorizontal.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PGO_ValueChangeEvent); ;
                _DeltaHorizontal.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.validateHorizontalValue);

                _DeltaVertical = new PGObjectData(DeltaVertical,
                            AssemblyContext.GetResourceString("Text.Export.Lstats.LevelingProcedures.ASYLSTATS.VD", !DEBUG_RESOURCE),
                            AssemblyContext.GetResourceString("Text.Network.NetworkLevelCriteriaVD", !DEBUG_RESOURCE),
                                                                                       "",
                                                                             v_pgoAttList3,
                                                                             (PassFailCriteria == PassFailCriteria.DeltaVertical
                                                                             || PassFailCriteria == PassFailCriteria.DeltaHorizontalAndDeltaVertical) ? false : true);
                _DeltaVertical.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PGO_ValueChangeEvent);
                _DeltaVertical.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.validateVerticalValue);
                

                // Constant A is always editable. Besides BestFitLoopData, it feeds the
                // ClosureMaxConstA report parameter.
                _ConstA = new PGObjectData(ConstA,
                            AssemblyContext.GetResourceString("Text.NetworkAdjust.OPTIONS_DATUMSOLVE:CONSTANT", !DEBUG_RESOURCE),
                         AssemblyContext.GetResourceString("Text.Options.Report.ConstraintReportNetLevelCriteriaConstA", !DEBUG_RESOURCE),
                                                                                     "",
                                                                            v_pgoAttList3,
                                                                                 false);
                _ConstA.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.PGO_ValueChangeEvent);
                _ConstA.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.validateConstAValue);

                propertyList = new List<PGObjectData>();
                // The items are added with the leg count first, then the criterion, then the
                // limits.
                propertyList.Add(_NumberLegs);
                propertyList.Add(_PassFailCriteria);
                propertyList.Add(_PPMCriteria);
                propertyList.Add(_DeltaHorizontal);
                propertyList.Add(_DeltaVertical);
                propertyList.Add(_ConstA);                

                AddPropertyObjects(propertyList);
            }
            /// <summary>
            /// Same pattern as the sections collection: items that do not exist yet are skipped, so
            /// this call is useful only after CreatePropertyList.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate ee)
            {
                if (_PassFailCriteria != null)
                _PassFailCriteria.ValueChangeEvent += ee;

                if (_NumberLegs != null)
                _NumberLegs.ValueChangeEvent += ee;

                if (_PPMCriteria != null)
                _PPMCriteria.ValueChangeEvent += ee;
              
                if (_DeltaHorizontal != null)
                _DeltaHorizontal.ValueChangeEvent += ee;

                if (_DeltaVertical != null)
                _DeltaVertical.ValueChangeEvent += ee;

                if (_ConstA != null)
                _ConstA.ValueChangeEvent += ee;
            }

            private void PGO_ValueChangeEvent(object source)
            {
                SetDirty();
            }
            /// <summary>
            /// Marks the collection dirty, then leaves editable only the limits the new criterion
            /// uses: the PPM limit for PPM and XYZ, one distance limit for DeltaHorizontal or
            /// DeltaVertical, and both distance limits for the combined criterion or any other
            /// value. The grid is refreshed so the change in read-only state shows at once.
            /// </summary>
            private void PassFailCriteria_ValueChangeEvent(object source)
            {
                PGO_ValueChangeEvent(source);

                //This code makes it easier for the user to know which values are used by the selected criteria
                if ((PassFailCriteria)_PassFailCriteria.Value == PassFailCriteria.PPM)
                {
                    _PPMCriteria.IsReadOnly = false;
                    _DeltaHorizontal.IsReadOnly = true;
                    _DeltaVertical.IsReadOnly = true;
                }
                else if ((PassFailCriteria)_PassFailCriteria.Value == PassFailCriteria.DeltaHorizontal)
                {
                    _PPMCriteria.IsReadOnly = true;
                    _DeltaHorizontal.IsReadOnly = false;
                    _DeltaVertical.IsReadOnly = true;
                }
                else if ((PassFailCriteria)_PassFailCriteria.Value == PassFailCriteria.DeltaVertical)
                {
                    _PPMCriteria.IsReadOnly = true;
                    _DeltaHorizontal.IsReadOnly = true;
                    _DeltaVertical.IsReadOnly = false;

                }
                else if ((PassFailCriteria)_PassFailCriteria.Value == PassFailCriteria.XYZ)
                {
                    _PPMCriteria.IsReadOnly = false;
                    _DeltaHorizontal.IsReadOnly = true;
                    _DeltaVertical.IsReadOnly = true;
                }
                else
                {
                    _PPMCriteria.IsReadOnly = true;
                    _DeltaHorizontal.IsReadOnly = false;
                    _DeltaVertical.IsReadOnly = false;
                }
                if (m_reportProperties != null)
                {
                    m_reportProperties.Refresh();
                }
            }
            /// <summary>
            /// Returning false refuses the edit, and the proposed value arrives in ob2. For
            /// example, 2 legs is refused and 3 is accepted.
            /// </summary>
            private bool validateNumberLegsValue(object ob1, object ob2)
            {
                if ((int)ob2 < 3)
                    return false;
                else
                    return true;
            }
            /// <summary>
            /// Refuses NaN and negative values and accepts zero; the horizontal, PPM and constant A
            /// validators below apply the same rule.
            /// </summary>
            private bool validateVerticalValue(object ob1, object ob2)
            {
                if (double.IsNaN((double)ob2) == true)
                    return false;
                if ((double)ob2 < (double)0)
                    return false;
                else
                    return true;
            }
            private bool validateHorizontalValue(object ob1, object ob2)
            {
                if (double.IsNaN((double)ob2) == true)
                    return false;
                if ((double)ob2 < (double)0)
                    return false;
                else
                    return true;
            }
            private bool validatePPMValue(object ob1, object ob2)
            {
                if (double.IsNaN((double)ob2) == true)
                    return false;
                if ((double)ob2 < (double)0)
                    return false;
                else
                    return true;
            }
            private bool validateConstAValue(object ob1, object ob2)
            {
                if (double.IsNaN((double)ob2) == true)
                    return false;
                if ((double)ob2 < (double)0)
                    return false;
                else
                    return true;
            }
            /// <summary>
            /// This function gets called whenever the linear units have been changed
            /// </summary>
            /// <param name="ob">the object that initiated the call</param>
            private void HandleLinearUnitChangeEvent(object ob)
            {
                // Redraws the grid so the linear values show in the new unit. It relies on
                // CreatePropertyList having stored the wrapper before it subscribed this handler.
                m_reportProperties.Refresh();
            }


            /// <summary>
            /// Stores the edited values in the report settings.
            /// </summary>
            /// <returns></returns>
            protected override bool Save()
            {
                // After the base save, each grid value is written back under its key with the same
                // Add call the constructor uses. The criterion is stored as its int value so that
                // the getter can cast it back. The items from CreatePropertyList must exist.
                base.Save();

                m_Settings.Add(ConstAKey, (double)_ConstA.Value);
                m_Settings.Add(NumberLegsKey, (int)_NumberLegs.Value);
                m_Settings.Add(DeltaVerticalKey, (double)_DeltaVertical.Value);
                m_Settings.Add(PPMCriteriaKey, (double)_PPMCriteria.Value);
                m_Settings.Add(DeltaHorizontalKey, (double)_DeltaHorizontal.Value);
                m_Settings.Add(PassFailCriteriaKey, (int)_PassFailCriteria.Value);
                return true;
            }
            #region public function members

            /// <summary>
            /// The maximum number of legs in a loop
            /// </summary>
            public int NumberLegs
            {
                // GetData passes this value to NetworkAnalyst for both the filtered search and the
                // whole-project search.
                get
                {
                    if (_NumberLegs != null)
                        return (int)_NumberLegs.Value;
                    return m_Settings.GetInt32(NumberLegsKey);
                }
            }
            /// <summary>
            /// The criteria that decides whether a loop passes or fails
            /// </summary>
            public PassFailCriteria PassFailCriteria
            {
                get
                {
                    // The stored int is cast straight to the enum, so a number outside the enum
                    // becomes an unnamed value. ComputeLoops then labels it through its final
                    // else, and AddResults runs none of its branches for it.
                    if (_PassFailCriteria != null)
                        return (PassFailCriteria)_PassFailCriteria.Value;
                    return (PassFailCriteria)m_Settings.GetInt32(PassFailCriteriaKey);
                }
            }
            /// <summary>
            /// The PPM limit of a loop closure.
            /// </summary>
            public double PPMCriteria
            {
                get
                {
                    if (_PPMCriteria != null)
                        return (double)_PPMCriteria.Value;
                    return m_Settings.GetDouble(PPMCriteriaKey);
                }
            }
            /// <summary>
            /// The horizontal limit of a loop closure.
            /// </summary>
            public double DeltaHorizontal
            {
                get
                {
                    if (_DeltaHorizontal != null)
                        return (double)_DeltaHorizontal.Value;
                    return m_Settings.GetDouble(DeltaHorizontalKey);
                }
            }

            public double DeltaVertical
            {
                get
                {
                    if (_DeltaVertical != null)
                        return (double)_DeltaVertical.Value;
                    return m_Settings.GetDouble(DeltaVerticalKey);
                }
            }
            /// <summary>
            /// The constant A of the loop closure criteria.
            /// </summary>
            public double ConstA
            {
                get
                {
                    if (_ConstA != null)
                        return (double)_ConstA.Value;
                    return m_Settings.GetDouble(ConstAKey);
                }
            }

            #endregion public function members
        }

        #region loop data
        /// <summary>
        /// Holds all loops found in one report run. LoopFinder calls NewLoop for each loop group
        /// and AddResults for each path, and AddResults sets Status by the criterion. PopulateData
        /// later splits the paths by Status, sorts them and writes the rows. The criterion and its
        /// limits are fixed when the object is constructed.
        /// </summary>
        private class BestFitLoopData
        {
            /// <summary>
            /// Precision passed to DoubleComparer.Equals in every comparer here; values that are
            /// equal at this precision fall through to the next comparison or to a tie.
            /// </summary>
            private const DoubleComparer.Precision DP = (DoubleComparer.Precision)2;

            //a SinglePath is a list of vector loopclosures between VectorA and VectorB

            // on loopclosure is the list of ppms and a list paths between vectors A and B.
            // computing multiple closures between all vectors i defferent ways using different number of legs we 
            // end up many paths between vectors A and B.
            private class loopClosure
            {
                /// <summary>
                /// m_LoopID is the loop group's index as text, set by LoopFinder.ComputeLoops, and
                /// m_Paths holds every vector combination found for that group.
                /// </summary>
                public String m_LoopID;
                public List<SinglePathInfo> m_Paths = new List<SinglePathInfo>();
                public loopClosure(String loopID) { m_LoopID = loopID; }

                /// <summary>
                /// member function to add SinglePathInfo
                /// </summary>
                /// <param name="singPath"></param>
                public void Add(SinglePathInfo singPath)
                {
                    m_Paths.Add(singPath);
                }

                /// <summary> 
                /// Returns the path with the max ppm for a loop (reason: worst vector responsible for 
                /// the worst loop closure)
                /// </summary>
                /// <returns></returns>
                public SinglePathInfo LoopWithMaxPPM()
                {
                    // Returns the first path with the largest PPM, because a later tie fails the
                    // strict comparison; it returns null when the loop has no paths. For example,
                    // PPMs 0.5, 1.2 and 1.2 give the second path.
                    SinglePathInfo resultPath = null;
                    foreach (SinglePathInfo singlePath in m_Paths)
                    {
                        if (resultPath == null)
                        {
                            resultPath = singlePath;
                        }
                        else
                        {
                            if (singlePath.PPM > resultPath.PPM)
                            {
                                resultPath = singlePath;
                            }
                        }
                    }

                    return resultPath;
                }
                public SinglePathInfo LoopWithMaxDeltaHorizontal()
                {
                    // Same first-largest scan as LoopWithMaxPPM, applied to DeltaHorizontal; the
                    // vertical variant below does the same for DeltaVertical.
                    SinglePathInfo resultPath = null;
                    foreach (SinglePathInfo singlePath in m_Paths)
                    {
                        if (resultPath == null)
                        {
                            resultPath = singlePath;
                        }
                        else
                        {
                            if (singlePath.DeltaHorizontal > resultPath.DeltaHorizontal)
                            {
                                resultPath = singlePath;
                            }
                        }
                    }

                    return resultPath;
                }
                public SinglePathInfo LoopWithMaxDeltaVertical()
                {
                    SinglePathInfo resultPath = null;
                    foreach (SinglePathInfo singlePath in m_Paths)
                    {
                        if (resultPath == null)
                        {
                            resultPath = singlePath;
                        }
                        else
                        {
                            if (singlePath.DeltaVertical > resultPath.DeltaVertical)
                            {
                                resultPath = singlePath;
                            }
                        }
                    }

                    return resultPath;
                }

                /// <summary>
                /// static method to sort in the descending PPM order
                /// </summary>
                /// <param name="x">first loop</param>
                /// <param name="y">second loop</param>
                /// <returns>negative int if x PPM > y PPM. positive int otherwise.</returns>
                public static int CompareByPPM(loopClosure x, loopClosure y)
                {
                    // Orders loops by their worst path, largest first. Maximum PPMs that are equal
                    // at precision DP fall back to the horizontal comparison and then the vertical
                    // one. For example, maximum PPMs of 1.20 and 0.80 give -1, so the first loop
                    // sorts ahead. Both loops need at least one path, because LoopWithMaxPPM
                    // returns null for an empty loop.
                    SinglePathInfo maxPPMPath1 = x.LoopWithMaxPPM();
                    SinglePathInfo maxPPMPath2 = y.LoopWithMaxPPM();

                    if (DoubleComparer.Equals(maxPPMPath1.PPM, maxPPMPath2.PPM, DP) == true)
                    {
                        return CompareByDeltaHorizontal(x, y);
                    }
                    
                    if (maxPPMPath1.PPM > maxPPMPath2.PPM)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }
                /// <summary>
                /// static method to sort in the descending HD order
                /// </summary>
                /// <param name="x">first loop</param>
                /// <param name="y">second loop</param>
                /// <returns>negative int if x HD > y HD. positive int otherwise.</returns>
                public static int CompareByDeltaHorizontal(loopClosure x, loopClosure y)
                {
                    // A tie on the largest horizontal delta is broken by comparing the vertical
                    // deltas of those same two paths, not by comparing each loop's largest
                    // vertical path.
                    SinglePathInfo maxPath1 = x.LoopWithMaxDeltaHorizontal();
                    SinglePathInfo maxPath2 = y.LoopWithMaxDeltaHorizontal();

                    if (DoubleComparer.Equals(maxPath1.DeltaHorizontal, maxPath2.DeltaHorizontal, DP) == true)
                    {
                        return SinglePathInfo.CompareByDeltaVertical(maxPath1, maxPath2);
                    }

                    if (maxPath1.DeltaHorizontal > maxPath2.DeltaHorizontal)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }
                /// <summary>
                /// static method to sort in the descending VD order
                /// </summary>
                /// <param name="x">first loop</param>
                /// <param name="y">second loop</param>
                /// <returns>negative int if x VD > y VD. positive int otherwise.</returns>
                public static int CompareByDeltaVertical(loopClosure x, loopClosure y)
                {
                    // Equal maxima at precision DP return 0, which ends the chain and leaves the
                    // relative order to List.Sort, which is not a stable sort.
                    SinglePathInfo maxPath1 = x.LoopWithMaxDeltaVertical();
                    SinglePathInfo maxPath2 = y.LoopWithMaxDeltaVertical();

                    if (DoubleComparer.Equals(maxPath1.DeltaVertical, maxPath2.DeltaVertical, DP) == true)
                    {
                        return 0;
                    }

                    if (maxPath1.DeltaVertical > maxPath2.DeltaVertical)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }
            };

            /// <summary>
            /// statistics of the loops of the report
            /// </summary>
            private class LoopStatistics
            {
                /// <summary>
                /// The four-slot arrays use index 0 for horizontal, 1 for vertical, 2 for PPM and 3
                /// for the 3D delta, as the Best and Worst properties map them.
                /// </summary>
                private string m_legsInLoop;
                private int m_numberLoops;
                private int m_numberPassedLoops;
                private int m_numberFailedLoops;
                private double m_averageValue;
                private double m_standardDeviationValue;
                private double[] m_best = new double[4];
                private double[] m_worst = new double[4];
                private string m_name = string.Empty;
                private double[] m_average = new double[4];
                private double[] m_standardDeviation = new double[4];

                public LoopStatistics()
                {
                    m_legsInLoop = string.Empty;
                    m_numberLoops = 0;
                    m_numberPassedLoops = 0;
                    m_numberFailedLoops = 0;
                }

                public string LegsInLoop { get { return m_legsInLoop; } set { m_legsInLoop = value; } }
                public int NumberLoops { get { return m_numberLoops; } set { m_numberLoops = value; } }
                public int NumberPassedLoops { get { return m_numberPassedLoops; } set { m_numberPassedLoops = value; } }
                public int NumberFailedLoops { get { return m_numberFailedLoops; } set { m_numberFailedLoops = value; } }
                public double BestDeltaHorizontal { get { return m_best[0]; } set { m_best[0] = value; } }
                public double BestDeltaVertical { get { return m_best[1]; } set { m_best[1] = value; } }
                public double BestPPM { get { return m_best[2]; } set { m_best[2] = value; } }
                public double BestDelta3D { get { return m_best[3]; } set { m_best[3] = value; } }
                public double WorstDeltaHorizontal { get { return m_worst[0]; } set { m_worst[0] = value; } }
                public double WorstDeltaVertical { get { return m_worst[1]; } set { m_worst[1] = value; } }
                public double WorstPPM { get { return m_worst[2]; } set { m_worst[2] = value; } }
                public double WorstDelta3D { get { return m_worst[3]; } set { m_worst[3] = value; } }

                /// <summary>
                /// Stores the given values in the same slot order as the Best and Worst arrays;
                /// nothing is computed here.
                /// </summary>
                public void AverageLoop(double value, double deltaHorizontal, double deltaVertical, double ppm, double delta3D)
                {
                    m_averageValue = value;
                    m_average[0] = deltaHorizontal;
                    m_average[1] = deltaVertical;
                    m_average[2] = ppm;
                    m_average[3] = delta3D;
                }

                public void StandardDeviation(double value, double deltaHorizontal, double deltaVertical, double ppm, double delta3D)
                {
                    m_standardDeviationValue = value;
                    m_standardDeviation[0] = deltaHorizontal;
                    m_standardDeviation[1] = deltaVertical;
                    m_standardDeviation[2] = ppm;
                    m_standardDeviation[3] = delta3D;
                }
            }

            #region public properties

            /// <summary>
            /// the PPM Criteria to determine if loop closure is within specification.
            /// </summary>
            public double CriteriaPPM { get { return m_criteriaPPM; } } 
            public double CriteriaConstA { get { return m_criteriaConstA; } }

            /// <summary>
            /// the total number of loopclosures found.
            /// </summary>
            public int NumberofLoops
            {
                // PopulateData returns immediately while this count is zero, so it has to be set
                // before any rows can be produced.
                get { return m_nNumberofLoops; }
                set { m_nNumberofLoops = value; }
            }
            /// <summary>
            /// total loop length of the entire loop report
            /// </summary>
            public double TotalLength {get{return m_lfTotalLength;}set{m_lfTotalLength=value;}}
            /// <summary>
            /// total horizontal error of the entire loop report
            /// </summary>
            public double TotalDeltaHorizontal { get { return m_lfTotalDeltaHorizontal; } set { m_lfTotalDeltaHorizontal = value; } }
            /// <summary>
            /// total vertical error of the entire loop report
            /// </summary>
            public double TotalDeltaVertical { get { return m_lfTotalDeltaVertical; } set { m_lfTotalDeltaVertical = value; } }
            /// <summary>
            /// total PPM((Total Error)/(loop legnth * million)) of the entire loop report
            /// </summary>
            public double TotalPPM {get{return m_lfTotalPPM;}set{m_lfTotalPPM=value;}}
            /// <summary>
            /// total 3D error of the entire loop report
            /// </summary>
            public double TotalDelta3D { get { return m_lfTotalDelta3D; } set { m_lfTotalDelta3D = value; } }
            #endregion public properties

            #region services

            #region internal functions

            /// <summary>
            /// allocate one path to use for an aggrigation of vectors forming that path between Vector A to Vector B
            /// </summary>
            /// <returns></returns>
            public SinglePathInfo CreateSinglePathInfo()
            {
                // Returns a new path that belongs to no loop; it is stored only when it is passed
                // to AddResults.
                SinglePathInfo singlePath = new SinglePathInfo();
                return singlePath;
            }
            /// <summary>
            /// add one path just allocated and that have summed all the vector components in one.
            /// </summary>
            /// <param name="path"></param>
            public void AddResults(SinglePathInfo path) { 
                //Set the loop status based on criteria.

                if (m_pfCrit == PassFailCriteria.PPM)
                {
                    // Status becomes true when the chosen measure reaches or exceeds its limit.
                    // For PPM the raw value is compared: with a limit of 0.8, a path PPM of 0.8
                    // gives true and 0.79 gives false. For a criterion outside the enum no branch
                    // runs, and Status keeps its earlier value.
                    if (path.PPM >= m_criteriaPPM)
                        path.Status = true;
                    else
                        path.Status = false;
                }
                else if (m_pfCrit == PassFailCriteria.DeltaHorizontal)
                {
                    // The distance criteria compare absolute values on both sides, so the sign of
                    // a delta or of a limit does not matter: a limit of 0.002 and a delta of
                    // -0.003 give true.
                    if (System.Math.Abs(path.DeltaHorizontal) >= System.Math.Abs(m_criteriaHorizontal))
                        path.Status = true;
                    else
                        path.Status = false;
                }
                else if (m_pfCrit == PassFailCriteria.DeltaVertical)
                {
                    if (System.Math.Abs(path.DeltaVertical) >= System.Math.Abs(m_criteriaVertical))
                        path.Status = true;
                    else
                        path.Status = false;
                }
                else if (m_pfCrit == PassFailCriteria.DeltaHorizontalAndDeltaVertical)
                {
                    // The combined criterion sets Status when either delta reaches its own limit.
                    // Deltas of 0.001 horizontal and 0.006 vertical against limits of 0.002 and
                    // 0.005 give true through the vertical test.
                    if (System.Math.Abs(path.DeltaHorizontal) >= System.Math.Abs(m_criteriaHorizontal) ||
                        System.Math.Abs(path.DeltaVertical) >= System.Math.Abs(m_criteriaVertical))
                        path.Status = true;
                    else
                        path.Status = false;
                }
                else if (m_pfCrit == PassFailCriteria.XYZ)
                {
                    // XYZ compares each coordinate delta with the path Tolerance and the 3D delta
                    // with Tolerance times sqrt(6). For example, a sigma of 0.002 over 4 vectors
                    // gives Tolerance 0.002·2·6 = 0.024 and a 3D limit of about 0.0588, so a
                    // DeltaY of 0.03 alone sets Status.
                    double toler = path.Tolerance * System.Math.Sqrt(6.0);

                    if ( System.Math.Abs(path.DeltaY) >= path.Tolerance || System.Math.Abs(path.DeltaX) >= path.Tolerance
                        || System.Math.Abs(path.DeltaZ) >= path.Tolerance || System.Math.Abs(path.Delta3D) >= toler
                        )
                    {
                        path.Status = true;
                    }
                    else
                        path.Status = false;
                }

                // The path is stored in the loop opened by the most recent NewLoop call;
                // m_loopPath is null until NewLoop has run once.
                m_loopPath.Add(path); 
            }
            /// <summary>
            /// To Add each new loop we need to call this member per iteration
            /// </summary>
            /// <param name="loopID"></param>
            public void NewLoop(String loopID) 
            {
                // Creates the loop, makes it the target of the following AddResults calls and
                // appends it to loopList in call order.
                loopClosure Loop = new loopClosure(loopID);
                m_loopPath = Loop;
                loopList.Add(Loop);
            }
            /// <summary>
            /// Clear the loop data.
            /// </summary>
            public void ClearResults() { loopList.Clear(); }

            /// <summary>
            /// To populate the Datatable so that the report can use them
            /// </summary>
            /// <param name="asyClousureArray"></param>
            public void PopulateData(ArrayList asyClousureArray, bool failedLookSections, bool passedLookSections)
            {
                // Splits each loop into a Status-true copy and a Status-false copy that both keep
                // the loop ID, and drops copies without paths. Paths inside each copy are sorted,
                // and then the copies themselves, by PPM for the PPM and XYZ criteria, by vertical
                // delta for DeltaVertical, and by horizontal delta otherwise. Rows are appended to
                // asyClousureArray, the Status-true group first when both flags are set.
                if (m_nNumberofLoops == 0)
                    return;
                List<loopClosure> resultLoop = new List<loopClosure>();
                List<loopClosure> passResultLoop = new List<loopClosure>();

                //we create success loop list and fail loop list from loopLists
                for (int i = 0; i < loopList.Count; i++)
                {
                    loopClosure currentLoop = loopList[i];

                    loopClosure resLoop = new loopClosure(currentLoop.m_LoopID);
                    loopClosure resLoop2 = new loopClosure(currentLoop.m_LoopID);
                    for (int nCount = 0; nCount < currentLoop.m_Paths.Count; nCount++)
                    { 
                        SinglePathInfo path = currentLoop.m_Paths[nCount];

                            // Each path goes into exactly one copy, and the loops in loopList
                            // themselves are left unchanged.
                            if (path.Status == false)
                                resLoop2.Add(path);
                            else
                                resLoop.Add(path);
                    }
                    if (resLoop.m_Paths.Count > 0)
                    {
                        if (m_pfCrit == PassFailCriteria.PPM || m_pfCrit == PassFailCriteria.XYZ)
                            resLoop.m_Paths.Sort(SinglePathInfo.CompareByPPM);
                        else if (m_pfCrit == PassFailCriteria.DeltaVertical)
                            resLoop.m_Paths.Sort(SinglePathInfo.CompareByDeltaVertical);
                        else 
                            resLoop.m_Paths.Sort(SinglePathInfo.CompareByDeltaHorizontal);
                        resultLoop.Add(resLoop);
                    }
                    if (resLoop2.m_Paths.Count > 0)
                    {
                        if (m_pfCrit == PassFailCriteria.PPM || m_pfCrit == PassFailCriteria.XYZ)
                            resLoop2.m_Paths.Sort(SinglePathInfo.CompareByPPM);
                        else if (m_pfCrit == PassFailCriteria.DeltaVertical)
                            resLoop2.m_Paths.Sort(SinglePathInfo.CompareByDeltaVertical);
                        else
                            resLoop2.m_Paths.Sort(SinglePathInfo.CompareByDeltaHorizontal);
                        passResultLoop.Add(resLoop2);
                    }
                }
                {
                    // Loops are ordered by their worst path under the same measure used for the
                    // paths inside them, so each list starts with its worst loop.
                    if (m_pfCrit == PassFailCriteria.PPM || m_pfCrit == PassFailCriteria.XYZ)
                    {
                        resultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByPPM));
                        passResultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByPPM));
                    }
                    else if (m_pfCrit == PassFailCriteria.DeltaVertical)
                    {
                        resultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaVertical));
                        passResultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaVertical));
                    }
                    else
                    {
                        resultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaHorizontal));
                        passResultLoop.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaHorizontal));
                    }
                }
                // Resetting the maximum PPM to zero makes any row with a positive PPM eligible in
                // populateDataBySigPath. Only PPM is reset; the other fields keep their earlier
                // values until a row replaces them.
                CtrlLoopClosureAsy.m_maxLoop.PPM = 0.0;
                if (failedLookSections == true)
                    populateDataByPerPath(resultLoop, asyClousureArray);
                if (passedLookSections == true)
                    populateDataByPerPath(passResultLoop, asyClousureArray);
            }

            private void populateDataByPerPath(List<loopClosure> loopList, ArrayList tableArray)
            {
                // Emits one row per path, in loop order and then path order. A path whose vectors
                // share a common observing interval produces no row and does not count toward the
                // maximum, even though some fields were already copied before the check.
                foreach (loopClosure currentLoop in loopList) // for each loop
                {
                    for (int i = 0; i < currentLoop.m_Paths.Count; i++)
                    {
                        AsyLoopClosureData data = new AsyLoopClosureData();
                        data.DeltaZ = currentLoop.m_Paths[i].DeltaZ;
                        data.Tolerance = currentLoop.m_Paths[i].Tolerance;
                        data.PPM = currentLoop.m_Paths[i].PPM;

                        data.DeltaY = currentLoop.m_Paths[i].DeltaY;

                        //Loops whose vectors were all observed at the same time are left out of the report
                        if (currentLoop.m_Paths[i].IsSimultaneous()) continue;

                        data.Length = currentLoop.m_Paths[i].LoopLength;
                        data.Delta3D = currentLoop.m_Paths[i].Delta3D;
                        data.Status = currentLoop.m_Paths[i].Status;
                        data.DeltaX = currentLoop.m_Paths[i].DeltaX;
                        data.ToleranceLength = data.Tolerance * System.Math.Sqrt(6.0);
                        data.Name = currentLoop.m_Paths[i].PathName;

                        populateDataBySigPath(data, tableArray);   // set all of the common fields
                    }
                }
            }

            /// <summary>
            /// Adds one path to the table and keeps the path with the largest PPM.
            /// </summary>
            ///<param name="data"></param>
            ///<param name="tableArray"></param>
            private void populateDataBySigPath(AsyLoopClosureData data, ArrayList tableArray)
            {
                // Only a strictly greater PPM replaces the maximum, so on a tie the earlier row
                // stays. Number is the 1-based position the row is about to take: with 3 rows
                // already in the table, a new maximum gets Number 4.
                if (data.PPM > m_maxLoop.PPM)
				{
					m_maxLoop.Number = tableArray.Count + 1;
					m_maxLoop.Length = data.Length;
					m_maxLoop.Tolerance = data.Tolerance;
					m_maxLoop.ToleranceLength = data.ToleranceLength;
					m_maxLoop.Name = data.Name;
					m_maxLoop.DeltaY = data.DeltaY;
					m_maxLoop.Delta3D = data.Delta3D;
					m_maxLoop.DeltaX = data.DeltaX;
					m_maxLoop.PPM = data.PPM;
					m_maxLoop.DeltaZ = data.DeltaZ;
					m_maxLoop.Status = data.Status;
				}

                tableArray.Add(data);
            }
            /// <summary>
            /// We need this for the menu and nice looking of the report.
            /// </summary>
            public String TypeName { get { return STR_LoopClosure; } }
            /// <summary>
            /// We need this because NetworkAnalyst has ID for all occupations
            /// whilst the result is contain SerialNumber
            /// </summary>
            /// <returns>HashTable filled the Occupations with serial number key</returns>
            private Hashtable GetOccupationHashTable()
            {
                // Keys occupations by serial number from every Session in the GNSS container: the
                // occupation of the first data stream plus each occupation among the second
                // stream's survey states. For each serial, the first occupation seen is kept and
                // later ones are skipped.
                Hashtable htOccu = new Hashtable();
                foreach (ISnapIn item in m_Project.GetMemberContainer(MandatoryContainers.GNSS))
                {
                    Session session = item as Session;
                    if (session != null)
                    {
                        if (htOccu.ContainsKey(session.DataStream1.Occupation.SerialNumber) == false)
                        {
                            htOccu.Add(session.DataStream1.Occupation.SerialNumber, session.DataStream1.Occupation);
                        }
                        foreach (ISurveyState survey in session.DataStream2.SurveyStates)
                        {
                            if (survey is IOccupation)
                            {
                                if (htOccu.ContainsKey(((IOccupation)survey).SerialNumber) == false)
                                {
                                    htOccu.Add(((IOccupation)survey).SerialNumber, (IOccupation)survey);
                                }
                            }
                        }
                    }
                }
                return htOccu;
            }
            /// <summary>
            /// extracted Occupier information from the Occupation object corresponds to the VectorData object
            /// with the same time span and points(from and to).
            /// </summary>
            /// <param name="htOccu"></param>
            /// <param name="vectorData"></param>
            /// <param name="htSummarizedOccupantDatas"></param>
            private void ExtractOccupationDataAtVectorDataRange(Hashtable htOccu, SinglePathInfo.VectorData vectorData, Hashtable htSummarizedOccupantDatas)
            {
                // Builds an occupier record from the vector, then credits it to every used
                // occupation at either end point whose time span covers the vector's whole span.
                // For example, an occupation from 09:00 to 12:00 at the from point covers a vector
                // from 10:00 to 11:00. m_Occurrence counts distinct vector serials: a new entry
                // starts at 1, and a vector serial that is already present is not counted again.
                SinglePathInfo.OccupierInfo occupier = new SinglePathInfo.OccupierInfo();
                occupier.StopTime = vectorData.EndTime;
                occupier.Name = vectorData.VectorName;
                occupier.SerialNumber = vectorData.VectorSerial;
                occupier.StartTime = vectorData.StartTime;


                foreach (IOccupation occu in htOccu.Values)
                {
                    if (occu.State != RDGenericObs.RDStatus.Unused)
                    {
                        if (occu.Point.SerialNumber == vectorData.ToPointSerial || occu.Point.SerialNumber == vectorData.FromPointSerial)
                        {
                            if (occu.StartTime <= vectorData.StartTime)
                            {
                                if (vectorData.EndTime <= occu.EndTime)
                                {
                                    if (htSummarizedOccupantDatas.ContainsKey(occu.SerialNumber) == true)
                                    {
                                        SinglePathInfo.OccupationData occuData = ((SinglePathInfo.OccupationData)htSummarizedOccupantDatas[occu.SerialNumber]);
                                        if (occuData.AddOccupier(occupier) == true)
                                        {
                                            occuData.m_Occurrence++;
                                        }
                                    }
                                    else
                                    {
                                        SinglePathInfo.OccupationData occuData = new SinglePathInfo.OccupationData(occu.SerialNumber);
                                        occuData.m_StartTime = occu.StartTime;
                                        occuData.m_Occurrence++;
                                        occuData.m_PointSerial = occu.Point.SerialNumber;
                                        // The entry is added to the table before its point fields
                                        // are filled; the table holds the same object, so the
                                        // later assignments still appear there.
                                        htSummarizedOccupantDatas.Add(occuData.m_SerialNumber, occuData);
                                        occuData.m_PointName = occu.Point.PointID;
                                        occuData.m_PointID = occu.Point.PointID;
                                        occuData.AddOccupier(occupier);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            public void SortData(int sortby)
            {
                // 0 sorts loops by PPM, 1 by horizontal delta and 2 by vertical delta, each
                // largest first; any other value leaves loopList unchanged. Every loop needs at
                // least one path for the comparers to work.
                if (sortby == 0)
                    loopList.Sort(new Comparison<loopClosure>(loopClosure.CompareByPPM));
                else 
                    if (sortby == 1)
                    loopList.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaHorizontal));
                else
                    if (sortby == 2)
                    loopList.Sort(new Comparison<loopClosure>(loopClosure.CompareByDeltaVertical));
            }

            #endregion internal functions

            #endregion services


            /// <summary>
            /// One closed path: the vectors taken around a loop group, plus the summed deltas,
            /// length and PPM stored by the code that fills it, and the Status set by AddResults.
            /// </summary>
            public class SinglePathInfo
            {
                #region Variables
                String m_name;
                String m_LoopID;
                IList m_vectorList = new ArrayList();
                double m_lfLength;
                double m_lfDeltaX;
                double m_lfDeltaY;
                double m_lfDeltaZ;
                double m_lfDeltaHorizontal;
                double m_lfDeltaVertical;
                double m_lfDelta3D;
                /// <summary>
                /// Sigma starts at 0, which makes Tolerance 0 until a value is set; under XYZ such
                /// a path is then always flagged, because every absolute delta is at least 0.
                /// </summary>
                double m_lfSigma = 0.0;

                double m_lfPPM;

                Boolean m_Status;
                #endregion Variables

                #region Public property
                /// <summary>
                /// added path length of all vectors forming that path.
                /// </summary>
                public double LoopLength { get { return m_lfLength; } set { m_lfLength = value; } }
                /// <summary>
                /// Path DX which is sum
                /// </summary>
                public double DeltaX { get { return m_lfDeltaX; } set { m_lfDeltaX = value; } }
                /// <summary>
                /// Path DY which is sum
                /// </summary>
                public double DeltaY { get { return m_lfDeltaY; } set { m_lfDeltaY = value; } }
                /// <summary>
                /// Path DZ which is sum
                /// </summary>
                public double DeltaZ { get { return m_lfDeltaZ; } set { m_lfDeltaZ = value; } }
                /// <summary>
                /// Path Delta3D which is sum
                /// </summary>
                public double Delta3D { get { return m_lfDelta3D; } set { m_lfDelta3D = value; } }
                /// <summary>
                /// Path Delta Horizontal which is sum
                /// </summary>
                public double DeltaHorizontal { get { return m_lfDeltaHorizontal; } set { m_lfDeltaHorizontal = value; } }
                /// <summary>
                /// Path Delta Vertical which is sum
                /// </summary>
                public double DeltaVertical { get { return m_lfDeltaVertical; } set { m_lfDeltaVertical = value; } }

                public double Sigma { get { return m_lfSigma; } set { m_lfSigma = value; } }
                /// <summary>
                /// Path Tolerance which is sigma * sqrt(#ofvectors) * 6
                /// </summary>
                public double Tolerance
                {
                    get 
                    {
                        // Recomputed on each read from Sigma and the current vector count: a sigma
                        // of 0.003 with 9 vectors gives 0.003·3·6 = 0.054. Adding vectors later
                        // changes the result.
                        int num = this.Vectors.Count;
                        return Sigma * System.Math.Sqrt((double)num) * 6.0;
                    }
                }
                /// <summary>
                /// PPM value which is is the summation of error of each vector.
                /// </summary>
                public double PPM { get { return m_lfPPM; } set { m_lfPPM = value; } }
                public Boolean Status { get { return m_Status; } set { m_Status = value; } }
                /// <summary>
                /// name of the path which uses number for a vector that forms the path in the form
                /// that is [vector#-number of occupations]
                /// </summary>
                public String PathName { get { return m_name; } set { m_name = value; } }
                /// <summary>
                /// Loop ID specifies which iteration number of the loop closure computation.
                /// </summary>
                public String LoopID { get { return m_LoopID; } set { m_LoopID = value; } }
                /// <summary>
                /// list of RTK vectors that forms that path.
                /// </summary>
                public IList Vectors
                {
                    get
                    {
                        return m_vectorList;
                    }
                    set
                    {
                        m_vectorList = value;
                    }
                }
                #endregion

                /// <summary>
                /// create  the VectorData object that constitutes the path. 
                /// the number of VectorData objects equals to the number of vector legs involved to make that path.
                /// </summary>
                /// <returns>created vectordata object to be added to vector list</returns>
                public VectorData CreateLoopClosureVector()
                {
                    return new VectorData();
                }
                /// <summary>
                /// add the VectorData object created
                /// </summary>
                /// <param name="loopVector">VectorData object</param>
                public void AddVector(VectorData loopVector)
                {
                    m_vectorList.Add(loopVector);
                }
                /// <summary>
                /// clear the vector list that forms a path for this SinglePathInfo.
                /// </summary>
                public void ClearVectorList()
                {
                    m_vectorList.Clear();
                }
                /// <summary>
                /// static method to sort in the descending PPM order
                /// </summary>
                /// <param name="info1">first SinglePathInfo</param>
                /// <param name="info2">second SinglePathInfo</param>
                /// <returns>negative int if info1 PPM > info2 PPM. positive int otherwise.</returns>
                public static int CompareByPPM(SinglePathInfo info1, SinglePathInfo info2)
                {
                    // Sorts by descending PPM. Values equal at precision DP compare as 0 with no
                    // further tie-break, unlike the horizontal comparer.
                    if (DoubleComparer.Equals(info1.PPM, info2.PPM, DP) == true)
                    {
                        return 0;
                    }
                    if (info1.PPM > info2.PPM)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }
                /// <summary>
                /// Compares the signed deltas, largest first, so -0.004 sorts after 0.001. Values
                /// equal at precision DP fall back to the vertical comparer.
                /// </summary>
                public static int CompareByDeltaHorizontal(SinglePathInfo info1, SinglePathInfo info2)
                {
                    if (DoubleComparer.Equals(info1.DeltaHorizontal, info2.DeltaHorizontal, DP) == true)
                    {
                        return CompareByDeltaVertical(info1, info2);
                    }
                    if (info1.DeltaHorizontal > info2.DeltaHorizontal)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }
                public static int CompareByDeltaVertical(SinglePathInfo info1, SinglePathInfo info2)
                {
                    if (DoubleComparer.Equals(info1.DeltaVertical, info2.DeltaVertical, DP) == true)
                    {
                        return 0;
                    }
                    if (info1.DeltaVertical > info2.DeltaVertical)
                    {
                        return -1;
                    }
                    else
                        return 1;

                }

                /// <summary>
                /// Check if all vectors in the loop were simultaneous -- meaning there was
                /// some time in which all of the vectors were observed at the same time.
                /// </summary>
                /// <returns>true=the loop was simultaneous, else false.</returns>
                public bool IsSimultaneous()
                {
                    // Tracks the latest start and the earliest end over all vectors, with the
                    // first vector setting both. The vectors overlap when the earliest end is
                    // strictly after the latest start. For example, 10:00–11:00 and 10:30–12:00
                    // give a latest start of 10:30 and an earliest end of 11:00, so the result is
                    // true; 10:00–10:30 and 10:30–11:00 only touch at 10:30 and give false.
                    Brimeto.Geodetic.Math.GPSTime max_start = Brimeto.Geodetic.Math.GPSTime.Empty;
                    Brimeto.Geodetic.Math.GPSTime min_end = Brimeto.Geodetic.Math.GPSTime.Empty;

                    int count = 0;

                    foreach (VectorData v in this.Vectors)
                    {
                        if (count == 0)
                        {
                            max_start = v.StartTime;
                            min_end = v.EndTime;
                        }
                        else
                        {   //Find the latest start time
                            if (v.StartTime > max_start)
                                max_start = v.StartTime;

                            //Find the earliest end time
                            if (v.EndTime <= min_end)
                                min_end = v.EndTime;
                        }
                        count++;
                    }

                    if (min_end > max_start)
                        return true;

                    return false;
                }
                #region SubClasses
                /// <summary>
                /// a vector data forming loops
                /// </summary>
                public class VectorData
                {
                    #region Variables
                    /// <summary>
                    /// Per-vector record within a path, holding its end points, time span, length
                    /// and quality values; Occurrence starts at 1 for a new record.
                    /// </summary>
                    String vectorName;
                    uint vectorSerial;
                    int solutionType;
                    double rms;

                    double vectorLength;
                    Brimeto.Geodetic.Math.GPSTime startTime;
                    Brimeto.Geodetic.Math.GPSTime endTime;
                    String fromPointName;
                    uint fromPointSerial;
                    String toPointName;
                    uint toPointSerial;
                    int m_occurrence;
                    #endregion Variables

                    #region public Property
                    public VectorData()
                    {
                        this.m_occurrence = 1;
                    }
                    public uint VectorSerial { get { return this.vectorSerial; } set { this.vectorSerial = value; } }

                    public int SolutionType { get { return this.solutionType; } set { this.solutionType = value; } }

                    public double RMS { get { return this.rms; } set { this.rms = value; } }

                    public String VectorName { get { return this.vectorName; } set { this.vectorName = value; } }

                    public double VectorLength { get { return this.vectorLength; } set { this.vectorLength = value; } }


                    public Brimeto.Geodetic.Math.GPSTime StartTime { get { return this.startTime; } set { this.startTime = value; } }

                    public Brimeto.Geodetic.Math.GPSTime EndTime { get { return this.endTime; } set { this.endTime = value; } }


                    public String FromPointName { get { return this.fromPointName; } set { this.fromPointName = value; } }

                    public uint FromPointSerial { get { return this.fromPointSerial; } set { this.fromPointSerial = value; } }

                    public String ToPointName { get { return this.toPointName; } set { this.toPointName = value; } }

                    public uint ToPointSerial { get { return this.toPointSerial; } set { this.toPointSerial = value; } }

                    public int Occurrence { get { return this.m_occurrence; } set { this.m_occurrence = value; } }

                    #endregion public Property
                }

                public class OccupierInfo
                {
                    /// <summary>
                    /// One vector seen as an occupier of an occupation: its serial, name and time
                    /// span. OccupationData uses SerialNumber as the key for detecting duplicates.
                    /// </summary>
                    private uint m_uSerialNumber;
                    private String m_description;
                    private Brimeto.Geodetic.Math.GPSTime m_startTime;
                    private Brimeto.Geodetic.Math.GPSTime m_stopTime;

                    public uint SerialNumber { get { return m_uSerialNumber; } set { m_uSerialNumber = value; } }
                    public String Name { get { return m_description; } set { m_description = value; } }
                    public Brimeto.Geodetic.Math.GPSTime StartTime { get { return m_startTime; } set { m_startTime = value; } }
                    public Brimeto.Geodetic.Math.GPSTime StopTime { get { return m_stopTime; } set { m_stopTime = value; } }
                }
                public class OccupationData
                {
                    /// <summary>
                    /// Summary of one occupation and the vectors that fall inside its span.
                    /// m_Occupations is keyed by vector serial, and the caller, not AddOccupier,
                    /// maintains m_Occurrence.
                    /// </summary>
                    internal String m_PointName;
                    internal uint m_PointSerial;
                    internal String m_PointID;
                    internal uint m_SerialNumber;
                    internal Brimeto.Geodetic.Math.GPSTime m_StartTime;
                    internal int m_Occurrence;
                    internal Hashtable m_Occupations = new Hashtable();

                    public OccupationData(uint serNum)
                    {
                        m_SerialNumber = serNum;
                        m_Occurrence = 0;
                    }

                    /// <summary>
                    /// Returns false and stores nothing when the serial is already present, which
                    /// lets callers count only new occupiers.
                    /// </summary>
                    internal Boolean AddOccupier(OccupierInfo occupier)
                    {
                        if (m_Occupations.Contains(occupier.SerialNumber) == true)
                        {
                            return false;
                        }
                        else
                        {
                            m_Occupations.Add(occupier.SerialNumber, occupier);
                            return true;
                        }
                    }
                }
                #endregion SubClasses
            };

            #region private variables

            /// <summary>
            /// The loop that currently receives AddResults calls; NewLoop sets it.
            /// </summary>
            loopClosure m_loopPath;
            int m_nNumberofLoops;
            double m_lfTotalLength;
            double m_lfTotalDeltaHorizontal;
            double m_lfTotalDeltaVertical;
            double m_lfTotalPPM;
            double m_lfTotalDelta3D;
            PassFailCriteria m_pfCrit;
            private Project m_Project;
            private LoopStatistics m_statistics = new LoopStatistics();
            /// <summary>
            /// All loops in NewLoop order; ClearResults empties it, and the LoopFinder constructor
            /// calls ClearResults.
            /// </summary>
            private List<loopClosure> loopList = new List<loopClosure>();
            double m_criteriaPPM = 0.0;
            double m_criteriaHorizontal = 0.0;
            double m_criteriaVertical = 0.0;
            double m_criteriaConstA = 0.0;
            #endregion private variables

            #region constructor
            /// <summary>
            /// Captures the criterion and all limits once, so later edits to the settings do not
            /// affect this object; GetData builds a new one on each render.
            /// </summary>
            public BestFitLoopData(Project project, PassFailCriteria pfCrit, double ppm, double horizontal, double vertical, double constA)
            {
                m_Project = project;
                m_pfCrit = pfCrit;
                m_criteriaPPM = ppm;
                m_criteriaHorizontal = horizontal;
                m_criteriaVertical = vertical;
                m_criteriaConstA = constA;
            }
            #endregion constructor
        }
        #endregion loop data

        /// <summary>
        /// Find the vectors that closes a loop
        /// </summary>
        private partial class LoopFinder
        {
            #region Private members

            /// <summary>
            /// Turns each group of point serials from NetworkAnalyst into concrete vector paths. It
            /// recurses once per position in the group and hands each complete path to ProcessLoop.
            /// </summary>
            private Project m_Project;
            private BestFitLoopData m_LoopData;
            #endregion Private members
            #region Constructor
            public LoopFinder(Project project, BestFitLoopData data)
            {
                m_Project = project;
                m_LoopData = data;
                // Clearing here means the data object holds only the results of this finder's
                // ComputeLoops.
                m_LoopData.ClearResults();
            }
            #endregion Constructor
            #region public services
            /// <summary>
            /// Compute Loops
            /// </summary>
            /// <param name="loopcloseIDList"></param>
            public void ComputeLoops(System.Collections.IList loopcloseIDList)
            {
                // Returns without adding loops when there is no project or the group list is
                // empty. Otherwise it opens one loop per group, named by its index as text ("0",
                // "1", and so on), and starts the search at position 0 with an empty path.
                if (m_Project == null) return;
                if (loopcloseIDList.Count == 0) return;

                RawDataContainer cont = RawDataContainer.ProvideRawDataContainer(m_Project);

                for (int loop = 0; loop < loopcloseIDList.Count; loop++)
                {
                    m_LoopData.NewLoop(loop.ToString());
                    // Each entry must itself be a list of point serials, because the cast fails
                    // for any other type.
                    FindLoops(cont, 0, (System.Collections.IList)loopcloseIDList[loop], new ArrayList());
                }
            }
            /// <summary>
            /// Recursive function to search for loops.
            /// </summary>
            /// <param name="cont"></param>
            /// <param name="startpoint"></param>
            /// <param name="loopcloseIDList"></param>
            /// <param name="pathSoFar"></param>
            private void FindLoops(RawDataContainer cont, int startpoint, System.Collections.IList loopcloseIDList, System.Collections.IList pathSoFar)
            {
                // Position startpoint names the point whose edge to the next point is chosen at
                // this level, with a modulo wrap to close the loop. For serials [A, B, C], level 0
                // picks a vector between A and B, level 1 between B and C, and level 2 between C
                // and A; two A–B vectors plus one vector on each other edge give two complete
                // paths. When startpoint equals the group size, every edge has a vector and the
                // path goes to ProcessLoop.
                if (startpoint == loopcloseIDList.Count) //Continue to enumerate until all loops in loopcloseIDList group have been gone through.
                {
                    //We found a loop, lets process it
                    ProcessLoop(pathSoFar);
                    return;
                }

                uint SerialNumberCompare = (uint)loopcloseIDList[startpoint];

                // Vectors measured from the next point into this one are used in reverse and
                // recorded with direction -1.0. Unused vectors are skipped, and so are vectors
                // whose resolved ends do not match this edge.
                foreach (IRawDataBase item in cont.GetObservationsTo(SerialNumberCompare))
                {
                    RTKVector rdo = item as RTKVector;
                    if ((rdo != null) && (rdo.Status != RDGenericObs.RDStatus.Unused))
                    {
                        Point frompoint = (Point)cont.RawDataAccess.FindPoint(rdo.Station);
                        Point topoint = (Point)cont.RawDataAccess.FindPoint(rdo);
                        if (topoint.SerialNumber != SerialNumberCompare)
                            continue;

                        if (frompoint.SerialNumber != (uint)loopcloseIDList[(startpoint + 1) % loopcloseIDList.Count])
                            continue;

                        //Arguments are passed by value; so we have to create a new list from the pathSoFar to add the closed loop vector
                        ArrayList tmpPath = new ArrayList((ICollection)pathSoFar); 

                        // Each branch works on its own copy of the path so far, so sibling vectors
                        // on the same edge build separate paths instead of appending to one shared
                        // list.
                        VectorDir vectordir = new VectorDir(rdo, -1.0);
                        vectordir.to_point = topoint;
                        vectordir.from_point = frompoint;
                        tmpPath.Add(vectordir);

                        //Recursively call myself.
                        FindLoops(cont, startpoint + 1, loopcloseIDList, tmpPath);
                    }
                }

                // Vectors measured from this point to the next one are used as stored, with
                // direction 1.0. For groups of two or more points, the two scans match opposite
                // end orders, so a vector enters a branch through only one of them.
                foreach (IRawDataBase item in cont.GetObservationsFrom(SerialNumberCompare))
                {
                    // Ignore not valid observations
                    RTKVector rdo = item as RTKVector;
                    if ((rdo != null) && (rdo.Status != RDGenericObs.RDStatus.Unused))
                    {
                        Point frompoint = (Point)cont.RawDataAccess.FindPoint(rdo.Station);
                        Point topoint = (Point)cont.RawDataAccess.FindPoint(rdo);
                        if (frompoint.SerialNumber == SerialNumberCompare && topoint.SerialNumber == (uint)loopcloseIDList[(startpoint + 1) % loopcloseIDList.Count])
                        {
                            ArrayList tmpPath = new ArrayList((ICollection)pathSoFar);

                            VectorDir vectordir = new VectorDir(rdo, 1.0);
                            vectordir.to_point = topoint;
                            vectordir.from_point = frompoint;
                            tmpPath.Add(vectordir);

                            //Recursively call myself.
                            FindLoops(cont, startpoint + 1, loopcloseIDList, tmpPath);
                        } // endif
                    } // endif
                } // endfor
            }

            #endregion public services
            #region private data

            /// <summary>
            /// A vector as traversed in a path: direction -1.0 means the traversal runs against the
            /// vector's stored direction, and 1.0 means it runs with it. The two points are the
            /// vector's resolved ends as stored.
            /// </summary>
            private class VectorDir
            {
                public double direction;
                public Brimeto.Vce.Data.RawData.RTKVector vector;
                public Brimeto.Vce.Coordinates.Point to_point;
                public Brimeto.Vce.Coordinates.Point from_point;

                public VectorDir(Brimeto.Vce.Data.RawData.RTKVector vector, double directon)
                {
                    this.direction = directon;
                    this.vector = vector;
                }
            };


            #endregion private data
        }

        #region enums
        /// <summary>
        /// Stored in the settings as its int value and cast back, so the numbers must stay fixed; 3
        /// is the default that LoopClosureReportSettings writes.
        /// </summary>
        public enum PassFailCriteria
        {
            PPM = 0,
            DeltaHorizontal = 1,
            DeltaVertical = 2,
            DeltaHorizontalAndDeltaVertical = 3,
            XYZ = 4
        }
        #endregion enums
    }
    #endregion report definition
}
