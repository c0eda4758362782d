/*
 * Builds a simultaneous loop-closure report for RTK vectors and renders it through an RDLC local
 * report. GetLoopClosureResult asks NetworkAnalyst for candidate loops of the configured leg
 * count. MergeLoopsSession then walks each candidate's point serials to enumerate concrete vector
 * paths into a Loop. VectorProcessDataReportProcessFine splits those paths into passed and failed
 * rows in m_vectorDataList and tracks the row with the largest PPM in the static m_CMaxPPMLoop.
 * ShowReportRDLC binds that list and the GetParameters values, so ReportRenderingBegin has to
 * finish before ShowReport. LoopClosureReportSettings and LoopClosureReportSections hold the
 * editable criteria and section switches and persist them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;

using Brimeto.DiskIO;
using Brimeto.Geodetic.Math;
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
using Brimeto.Vce.Reports;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.UI.ReportsChina
{
    /// <summary>
    /// 环形闭合文本报告“CtrlLoopClosureSyn”
    /// </summary>
    [Report]
    [Guid("BE08835F-18D7-40A0-8579-7F86604FE030")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Guidelines", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Brimeto.Vce.UI.ReportsChina.LoopClosureReportSettings")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Guidelines", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Brimeto.Vce.UI.ReportsChina.LoopClosureReportSection")]
    public partial class CtrlLoopClosureSyn : ReportBase
    {
        /// <summary>
        /// Set only in the constructor; GetParameters compares it with "Only One" to build the
        /// loops-per-session parameter.
        /// </summary>
        private string                      m_LoopsPerSession;
        /// <summary>
        /// Result of GetLoopClosureResult, assigned in ReportRenderingBegin and read by
        /// VectorProcessDataReportProcessFine, so it stays null until rendering begins.
        /// </summary>
        private Loop                        m_Loop;
        /// <summary>
        /// Created in InitializeSettings rather than in the constructor, because it needs the
        /// report's stored settings; GetProperties and the rendering methods dereference it, so
        /// InitializeSettings must run first.
        /// </summary>
        private LoopClosureReportSettings   m_LoopClosureReportSettings;
        private LoopClosureReportSections   m_LoopClosureReportSections;
        /// <summary>
        /// Report rows of type SynLoopClosureData, bound as the RDLC data source; cleared and
        /// refilled on every data pass.
        /// </summary>
        private ArrayList                   m_vectorDataList;
        /// <summary>
        /// Static, so every instance of the report shares one record; each constructor call
        /// replaces it, and PopulateData resets its PPM before the rows refill it.
        /// </summary>
        private static CMaxPPMLoop          m_CMaxPPMLoop;
        /// <summary>
        /// This field and the three below are copies of the settings taken in
        /// VectorProcessDataReportProcessFine, kept so GetParameters can hand them to the report
        /// layout.
        /// </summary>
        private double                      m_criteriaConstA = 0.0;
        private double                      m_criteriaThreshold = 0.0;
        private int                         m_LegsInLoop = 0;
        /// <summary>
        /// Localized pass/fail message picked by criterion in VectorProcessDataReportProcessFine
        /// and sent as the CRITERIA_MESSAGE parameter.
        /// </summary>
        private string                      m_criteriaMessageAsPPM;
        private LoopClosureProperties       m_LoopClosureProperties;

        /// <summary>
        /// Snapshot of the one report row with the highest PPM, filled by AddPathToCollection and
        /// sent field by field as the MAX_PPM_LOOP_* report parameters.
        /// </summary>
        public class CMaxPPMLoop
        {
            /// <summary>
            /// One-based position of that row in the report collection; keeps its initial 1 until
            /// some row replaces it.
            /// </summary>
            public int Number = 1;
            public string Name = string.Empty;
            public double DeltaX = 0.0;
            public double DeltaY = 0.0;
            public double DeltaZ = 0.0;
            public double Delta3D = 0.0;
            public double Length = 0.0;
            public double PPM = 0.0;
            public double Tolerance = 0.0;
            public double ToleranceLength = 0.0;
            public bool Status = false;
        }

        /// <summary>
        /// Takes the localized name and description from resources and creates the sections
        /// collection; the settings collection is left for InitializeSettings because it is built
        /// from m_Settings.
        /// </summary>
        public CtrlLoopClosureSyn(Brimeto.Vce.Core.Components.Project project)
            : base(project)
        {
            // This is the only value assigned in the shown code; with it the loops-per-session
            // parameter in GetParameters comes out as "True".
            m_LoopsPerSession = "Loops per Session";
            m_vectorDataList = new ArrayList();

            // Get the name of the report from the resource strings, and localize it
            m_Name = AssemblyContext.GetResourceString("_synLoopReportName", true); // #LOOP_CLOSURE// NOMTX

            m_Description = AssemblyContext.GetResourceString("_synLoopReportDescription", true);
            // Replacing the static record here discards any max-PPM row left by another instance.
            m_CMaxPPMLoop = new CMaxPPMLoop();
            // The sections collection reads its defaults from this report's ReportDefinition, so
            // it keeps a reference to the report.
            m_LoopClosureReportSections = new LoopClosureReportSections(this);
        }

        #region Public Methods, properties and Events

        #region For simultaneous loop closure

        /// <summary>
        /// Property page of the report holding the settings and the sections
        /// </summary>
        private class LoopClosureProperties : ReportProperties
        {
            private PGObjectData m_SectionsObject;
            private PGObjectData m_SettingsObject;

            /// <summary>
            /// Builds the report's property page from two expandable nodes, the criteria settings
            /// first and the section switches second.
            /// </summary>
            public LoopClosureProperties(ReportBase report)
                : base(report)
            {
                // Removes the inherited automatic display options entry so only the two nodes
                // built here are shown.
                base.Remove(m_PGOAutomaticDisplayOptions);

                List<PGObjectData> pgoList = new List<PGObjectData>();
                List<Attribute> attributes = new List<Attribute>();
                // One attribute list serves both nodes, so each collection is shown as an
                // expandable object.
                attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.SimpleExpandableObjectConverter)));

                // m_Report comes from the base class; the explicit cast throws
                // InvalidCastException if the owning report is not a CtrlLoopClosureSyn.
                CtrlLoopClosureSyn loopReport = (CtrlLoopClosureSyn)m_Report;

                // CreatePropertyList has to run before SetupValueChangeEvent: until then the
                // PGObjectData fields are null and SetupValueChangeEvent skips them, so edits
                // would never mark this page dirty. m_LoopClosureReportSettings must already
                // exist, which InitializeSettings ensures.
                loopReport.m_LoopClosureReportSettings.CreatePropertyList(this, (Project)report.Project);
                loopReport.m_LoopClosureReportSettings.SetupValueChangeEvent(new PGObjectData.ValueChangeEventDelegate(OnValueChanged));

                // Same order for the sections: entries are created first, then this page's handler
                // is attached to them.
                loopReport.m_LoopClosureReportSections.CreatePropertyList();
                loopReport.m_LoopClosureReportSections.SetupValueChangeEvent(new PGObjectData.ValueChangeEventDelegate(OnValueChanged));

                m_SettingsObject = new PGObjectData(loopReport.m_LoopClosureReportSettings, AssemblyContext.GetResourceString("_loopClosureSettings", true),
                                                    AssemblyContext.GetResourceString("_loopClosureSettingsDesc", true),
                                                    "", attributes, false);

                m_SectionsObject = new PGObjectData(loopReport.m_LoopClosureReportSections, AssemblyContext.GetResourceString("_loopClosureSections", true),
                                                    AssemblyContext.GetResourceString("_loopClosureSectionsDesc", true),
                                                    "", attributes, false);

                pgoList.Add(m_SettingsObject);
                pgoList.Add(m_SectionsObject);

                // Registers both nodes on the page, settings above sections.
                AddPropertyObjects(pgoList);
            }

            /// <summary>
            /// An edit in either collection marks the whole page as changed.
            /// </summary>
            private void OnValueChanged(object sender)
            {
                SetDirty();
            }

            /// <summary>
            /// Writes both collections back, settings first and then sections, before the base page
            /// saves.
            /// </summary>
            protected override bool Save()
            {
                CtrlLoopClosureSyn loopReport = (CtrlLoopClosureSyn)m_Report;

                loopReport.m_LoopClosureReportSettings.SaveData();
                loopReport.m_LoopClosureReportSections.SaveData();

                return base.Save();
            }
        }

        /// <summary>
        /// Pass/fail criteria of the report. Values live in the report's settings store; once
        /// CreatePropertyList has built the grid entries, the getters return the entry values
        /// instead, so callers see what is currently being edited rather than what was last saved.
        /// </summary>
        public class LoopClosureReportSettings : PGObjectCollection
        {
            #region Custom variables

            /// <summary>
            /// Property page handed in by CreatePropertyList; null until then and used only to
            /// refresh the grid.
            /// </summary>
            private ReportProperties m_ReportProperties;
            private ReportSettings m_ReportSettings;

            /// <summary>
            /// Grid entries, null until CreatePropertyList runs; every getter falls back to
            /// m_ReportSettings while its entry is null.
            /// </summary>
            private PGObjectData numberLegs = null;
            private PGObjectData passFailCrit = null;
            private PGObjectData ppmCriteria = null;
            private PGObjectData deltaHoriz = null;
            private PGObjectData deltaVert = null;
            private PGObjectData constA = null;

            #endregion Custom variables

            /// <summary>
            /// Keys into m_ReportSettings; the criterion is stored as the int value of the
            /// PassFailCriteria enum.
            /// </summary>
            private const string PassFailCriteriaKey = "LoopClosure:PassFailCriteria";
            private const string NumberOfLegs = "LoopClosure:NumberLegs";
            private const string PPMCriteriaAsPPM = "LoopClosure:PPMCriteria";
            private const string DeltaHorizontalKey = "LoopClosure:DeltaHorizontal";
            private const string DeltaVerticalKey = "LoopClosure:DeltaVertical";
            private const string ConstAKey = "LoopClosure:ConstA";

            #region Constructors

            /// <summary>
            /// Writes a default only for keys that are not yet defined, so saved user values
            /// survive and later GetInt32 and GetDouble calls always find every key.
            /// </summary>
            public LoopClosureReportSettings(ReportSettings settings)
                : base(null)
            {
                m_ReportSettings = settings;
                m_ReportProperties = null;

                #region Assign Default Values

                // Default criterion is XYZ, stored as its int value 4.
                if (!m_ReportSettings.IsMemberDefined(PassFailCriteriaKey))
                    m_ReportSettings.Add(PassFailCriteriaKey, (int)CtrlLoopClosureSyn.PassFailCriteria.XYZ);

                // Default of three legs, the smallest count ValidateNumberOfLegs accepts.
                if (!m_ReportSettings.IsMemberDefined(NumberOfLegs))
                    m_ReportSettings.Add(NumberOfLegs, 3);

                if (!m_ReportSettings.IsMemberDefined(PPMCriteriaAsPPM))
                    m_ReportSettings.Add(PPMCriteriaAsPPM, 3.0);

                if (!m_ReportSettings.IsMemberDefined(DeltaHorizontalKey))
                    m_ReportSettings.Add(DeltaHorizontalKey, 0.010);

                if (!m_ReportSettings.IsMemberDefined(DeltaVerticalKey))
                    m_ReportSettings.Add(DeltaVerticalKey, 0.010);

                if (!m_ReportSettings.IsMemberDefined(ConstAKey))
                    m_ReportSettings.Add(ConstAKey, 0.008);

                #endregion Assign Default Values
            }

            /// <summary>
            /// Builds the six grid entries and wires their events. Each entry is built from its
            /// getter while its own field is still null, so its first value comes from the stored
            /// settings. passFailCrit is created first, so the read-only flags of the later entries
            /// read the criterion from that entry.
            /// </summary>
            internal void CreatePropertyList(ReportProperties properties, Project project)
            {
                m_ReportProperties = properties;

                // _attra is for the enum entry, _attrb for the unitless PPM entry and _attrc for
                // the three length entries.
                List<Attribute> _attra = new List<Attribute>();
                List<Attribute> _attrb = new List<Attribute>();
                List<Attribute> _attrc = new List<Attribute>();

                List<PGObjectData> pgoList = new List<PGObjectData>();

                #region Build Property Controls

                // Always Autoadd
                _attrb.Add(new Brimeto.Properties.ProjectContainerAttribute(project));
                _attrc.Add(new Brimeto.Properties.ProjectContainerAttribute(project));

                // Pass Fail Criteria
                _attra.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.EnumConverter)));

                // This.PassFailCriteria still reads the stored setting here, because passFailCrit
                // is assigned only when this call returns.
                passFailCrit = new PGObjectData(this.PassFailCriteria, AssemblyContext.GetResourceString("_passFailCriteria", true),
                                                           AssemblyContext.GetResourceString("_passFailCriteriaDesc", true),
                                                           "", _attra, false);

                // Choosing a criterion also switches which threshold entries are editable, through
                // OnObservationSelection.
                passFailCrit.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnObservationSelection);

                #region Number of Legs

                // No attributes, so the grid uses its default integer editing;
                // ValidateNumberOfLegs rejects any value below 3.
                numberLegs = new PGObjectData(NumberLegs, AssemblyContext.GetResourceString("_numberLegs", true),
                                                           AssemblyContext.GetResourceString("_numberLegsDesc", true),
                                                           "", null, false);
                numberLegs.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
                numberLegs.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateNumberOfLegs);

                #endregion Number of Legs

                #region PPM Criteria

                // Added to _attrb only, so just the PPM entry is shown as a plain unitless number.
                _attrb.Add(new TypeConverterAttribute(typeof(Brimeto.Vce.UI.Wrapper.TypeConverters.UnitlessDoubleValueConverter)));

                // The final flag follows the same criterion test as the IsReadOnly assignments in
                // OnObservationSelection: true unless the criterion is PPM or XYZ.
                ppmCriteria = new PGObjectData(PPMCriteria, AssemblyContext.GetResourceString("_ppmCriteria", true),
                                                           AssemblyContext.GetResourceString("_critAsPPM", true),
                                                           "", _attrb,
                                                           !(this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.PPM || this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.XYZ));
                ppmCriteria.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
                // Rejects NaN and negative input; zero is accepted.
                ppmCriteria.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateNonNegativeDoubleNotNAN);

                #endregion PPM Criteria

                #region Horizontal/Vertical Criteria

                // _attrc now holds the project container and the linear converter, shared by the
                // horizontal, vertical and constant A entries, so all three are shown as lengths
                // in the project's linear unit.
                _attrc.Add(new TypeConverterAttribute(typeof(Brimeto.Vce.UI.Wrapper.TypeConverters.LinearValueConverter)));

                // Editable only for DeltaHorizontal or DeltaHorizontalAndDeltaVertical.
                deltaHoriz = new PGObjectData(DeltaHorizontal, AssemblyContext.GetResourceString("_deltaHorizontal", true),
                                                           AssemblyContext.GetResourceString("_deltaHorizontalDesc", true),
                                                           "", _attrc,
                                                           !(this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.DeltaHorizontal || this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.DeltaHorizontalAndDeltaVertical));
                deltaHoriz.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
                deltaHoriz.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateNonNegativeDoubleNotNAN);

                // Editable only for DeltaVertical or DeltaHorizontalAndDeltaVertical.
                deltaVert = new PGObjectData(DeltaVertical, AssemblyContext.GetResourceString("_deltaVertical", true),
                                                           AssemblyContext.GetResourceString("_deltaVertDesc", true),
                                                           "", _attrc,
                                                           !(this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.DeltaVertical || this.PassFailCriteria == CtrlLoopClosureSyn.PassFailCriteria.DeltaHorizontalAndDeltaVertical));
                deltaVert.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
                deltaVert.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateNonNegativeDoubleNotNAN);

                #endregion Horizontal/Vertical Criteria

                #region Constant A

                // Its flag is always false, so constant A stays editable whatever criterion is
                // chosen.
                constA = new PGObjectData(ConstA, AssemblyContext.GetResourceString("_constA", true),
                                                           AssemblyContext.GetResourceString("_constADesc", true),
                                                           "", _attrc, false);
                constA.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
                constA.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateNonNegativeDoubleNotNAN);

                #endregion Constant A

                #endregion Build Property Controls

                #region Add objects to list

                pgoList.Add(passFailCrit);
                pgoList.Add(numberLegs);
                pgoList.Add(ppmCriteria);
                pgoList.Add(deltaHoriz);
                pgoList.Add(deltaVert);
                pgoList.Add(constA);

                #endregion Add objects to list

                // After registering the entries, the method subscribes to project linear unit
                // changes so the grid redraws length values in the new unit; each call adds one
                // more subscription.
                AddPropertyObjects(pgoList);

                ((Linear)project.Units.Linear).LinearUnitChangeEvent += new Linear.LinearUnitChangeEventDelegate(OnLinearUnitValueChanged);
            }

            /// <summary>
            /// Attaches an outside handler to every entry that exists and skips null ones, so it
            /// only has effect after CreatePropertyList. Multicast delegates run in the order
            /// added, so this handler runs after the internal one.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate eventHandler)
            {
                if (passFailCrit != null)
                    passFailCrit.ValueChangeEvent += eventHandler;

                if (numberLegs != null)
                    numberLegs.ValueChangeEvent += eventHandler;

                if (ppmCriteria != null)
                    ppmCriteria.ValueChangeEvent += eventHandler;

                if (deltaHoriz != null)
                    deltaHoriz.ValueChangeEvent += eventHandler;

                if (deltaVert != null)
                    deltaVert.ValueChangeEvent += eventHandler;

                if (constA != null)
                    constA.ValueChangeEvent += eventHandler;
            }

            /// <summary>
            /// Marks this collection as changed.
            /// </summary>
            private void OnValueChanged(object sender)
            {
                SetDirty();
            }

            /// <summary>
            /// Runs when the criterion changes. It marks the collection changed and then unlocks
            /// exactly the thresholds the new criterion uses. For example,
            /// DeltaHorizontalAndDeltaVertical unlocks both delta entries and locks the PPM entry.
            /// XYZ and PPM unlock only the PPM entry. Constant A is not touched.
            /// </summary>
            private void OnObservationSelection(object sender)
            {
                OnValueChanged(sender);

                if ((CtrlLoopClosureSyn.PassFailCriteria)passFailCrit.Value == CtrlLoopClosureSyn.PassFailCriteria.PPM)
                {
                    ppmCriteria.IsReadOnly = false;
                    deltaHoriz.IsReadOnly = true;
                    deltaVert.IsReadOnly = true;
                }
                else if ((CtrlLoopClosureSyn.PassFailCriteria)passFailCrit.Value == CtrlLoopClosureSyn.PassFailCriteria.DeltaHorizontal)
                {
                    ppmCriteria.IsReadOnly = true;
                    deltaHoriz.IsReadOnly = false;
                    deltaVert.IsReadOnly = true;
                }
                else if ((CtrlLoopClosureSyn.PassFailCriteria)passFailCrit.Value == CtrlLoopClosureSyn.PassFailCriteria.DeltaVertical)
                {
                    ppmCriteria.IsReadOnly = true;
                    deltaHoriz.IsReadOnly = true;
                    deltaVert.IsReadOnly = false;
                }
                else if ((CtrlLoopClosureSyn.PassFailCriteria)passFailCrit.Value == CtrlLoopClosureSyn.PassFailCriteria.XYZ)
                {
                    ppmCriteria.IsReadOnly = false;
                    deltaHoriz.IsReadOnly = true;
                    deltaVert.IsReadOnly = true;
                }
                else // PassFailCriteria.DeltaHorizontalAndDeltaVertical
                {
                    // Reached for DeltaHorizontalAndDeltaVertical and also for any stored int that
                    // matches none of the named values.
                    ppmCriteria.IsReadOnly = true;
                    deltaHoriz.IsReadOnly = false;
                    deltaVert.IsReadOnly = false;
                }

                // Refreshes only when a page exists, so the grid shows the new read-only states.
                if (null != m_ReportProperties)
                    m_ReportProperties.Refresh();
            }

            /// <summary>
            /// A loop needs at least three legs; the value is unboxed as int, so a value of another
            /// type throws InvalidCastException.
            /// </summary>
            private bool ValidateNumberOfLegs(object source, object value)
            {
                if ((int)value < 3)
                    return false;

                return true;
            }

            /// <summary>
            /// NaN is rejected first, then negatives; zero and positive infinity both pass.
            /// </summary>
            private bool ValidateNonNegativeDoubleNotNAN(object source, object value)
            {
                if (double.IsNaN((double)value))
                    return false;

                if ((double)value < 0.0)
                    return false;

                return true;
            }

            /// <summary>
            /// Redraws the grid after a linear unit change; it relies on m_ReportProperties, which
            /// CreatePropertyList sets before it subscribes.
            /// </summary>
            private void OnLinearUnitValueChanged(object value)
            {
                m_ReportProperties.Refresh();
            }

            /// <summary>
            /// After the base save, writes each entry's current value under its key, replacing the
            /// constructor defaults. It reads every PGObjectData, so it needs CreatePropertyList to
            /// have run, and it returns true whatever base.Save returned.
            /// </summary>
            protected override bool Save()
            {
                base.Save();

                m_ReportSettings.Add(ConstAKey, (double)constA.Value);
                m_ReportSettings.Add(NumberOfLegs, (int)numberLegs.Value);
                m_ReportSettings.Add(PassFailCriteriaKey, (int)passFailCrit.Value);
                m_ReportSettings.Add(DeltaHorizontalKey, (double)deltaHoriz.Value);
                m_ReportSettings.Add(PPMCriteriaAsPPM, (double)ppmCriteria.Value);
                m_ReportSettings.Add(DeltaVerticalKey, (double)deltaVert.Value);

                return true;
            }

            /// <summary>
            /// Returns the grid value while the grid exists, otherwise the stored setting.
            /// </summary>
            public int NumberLegs
            {
                get
                {
                    if (numberLegs != null)
                        return (int)numberLegs.Value;
                    else
                        return (m_ReportSettings.GetInt32(NumberOfLegs));
                }
            }

            /// <summary>
            /// The stored int is cast back to the enum; an int outside the named values passes
            /// through the cast unchecked.
            /// </summary>
            public CtrlLoopClosureSyn.PassFailCriteria PassFailCriteria
            {
                get
                {
                    if (passFailCrit != null)
                        return (CtrlLoopClosureSyn.PassFailCriteria)passFailCrit.Value;
                    else
                        return (CtrlLoopClosureSyn.PassFailCriteria)m_ReportSettings.GetInt32(PassFailCriteriaKey);
                }
            }

            public double PPMCriteria
            {
                get
                {
                    if (ppmCriteria != null)
                        return (double)ppmCriteria.Value;
                    else
                        return m_ReportSettings.GetDouble(PPMCriteriaAsPPM);
                }
            }

            public double DeltaHorizontal
            {
                get
                {
                    if (deltaHoriz != null)
                        return (double)deltaHoriz.Value;
                    else
                        return m_ReportSettings.GetDouble(DeltaHorizontalKey);
                }
            }

            public double DeltaVertical
            {
                get
                {
                    if (deltaVert != null)
                        return (double)deltaVert.Value;
                    else
                        return m_ReportSettings.GetDouble(DeltaVerticalKey);
                }
            }

            public double ConstA
            {
                get
                {
                    if (constA != null)
                        return (double)constA.Value;
                    else
                        return m_ReportSettings.GetDouble(ConstAKey);
                }
            }

            #endregion Constructors
        }

        /// <summary>
        /// Show/hide switches for the passed-loop and failed-loop parts of the report; unlike the
        /// criteria, they are stored on the report definition.
        /// </summary>
        public class LoopClosureReportSections : PGObjectCollection
        {
            #region Custom variables

            private CtrlLoopClosureSyn m_Report;
            private PGObjectData passedLoopSection = null;
            private PGObjectData failedLoopSection = null;

            #endregion Custom variables

            /// <summary>
            /// Keys into the report definition, qualified with namespace and report name.
            /// </summary>
            private const string FailedLoopSectionKey = "Brimeto.Vce.UI.ReportsChina:CtrlLoopClosureSyn:FailedLoopSection";
            private const string PassedLoopSectionKey = "Brimeto.Vce.UI.ReportsChina:CtrlLoopClosureSyn:PassedLoopSection";

            #region Constructors

            /// <summary>
            /// Only keeps the report; the grid entries are created later in CreatePropertyList.
            /// </summary>
            public LoopClosureReportSections(CtrlLoopClosureSyn report)
                : base(null)
            {
                m_Report = report;
            }

            /// <summary>
            /// Creates the failed and passed switches with a show/hide boolean converter; each
            /// starts from its getter while its field is still null, that is, from the report
            /// definition, defaulting to true.
            /// </summary>
            internal void CreatePropertyList()
            {
                List<PGObjectData> pgoList = new List<PGObjectData>();
                List<Attribute> attributes = new List<Attribute>();

                #region Build Property Controls

                attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));

                // Failed loop section
                failedLoopSection = new PGObjectData(FailedLoopSection, AssemblyContext.GetResourceString("_failLoopSection", true), AssemblyContext.GetResourceString("_failLoopSectDesc", true), "", attributes, false);
                failedLoopSection.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);

                // Passed loop section
                passedLoopSection = new PGObjectData(PassedLoopSection, AssemblyContext.GetResourceString("_passLoopSection", true), AssemblyContext.GetResourceString("_passLoopSectDesc", true), "", attributes, false);
                passedLoopSection.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);

                #endregion Build Property Controls

                #region Add objects to list

                pgoList.Add(failedLoopSection);
                pgoList.Add(passedLoopSection);

                #endregion Add objects to list

                AddPropertyObjects(pgoList);
            }

            /// <summary>
            /// Same pattern as in the settings collection: entries that are still null are skipped.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate eventHandler)
            {
                if (failedLoopSection != null)
                    failedLoopSection.ValueChangeEvent += eventHandler;

                if (passedLoopSection != null)
                    passedLoopSection.ValueChangeEvent += eventHandler;
            }

            private void OnValueChanged(object sender)
            {
                SetDirty();
            }

            /// <summary>
            /// After the base save, calls ReportDefinition.SaveSettings and then stores both switch
            /// values on the definition with SetValue; returns true whatever the base returned.
            /// </summary>
            protected override bool Save()
            {
                base.Save();

                m_Report.ReportDefinition.SaveSettings();
                m_Report.ReportDefinition.SetValue(FailedLoopSectionKey, (bool)failedLoopSection.Value);
                m_Report.ReportDefinition.SetValue(PassedLoopSectionKey, (bool)passedLoopSection.Value);

                return true;
            }

            /// <summary>
            /// Defaults to true when the key is missing, so a new report lists failed loops.
            /// </summary>
            public bool FailedLoopSection
            {
                get
                {
                    if (failedLoopSection != null)
                        return (bool)failedLoopSection.Value;
                    else
                        return (m_Report.ReportDefinition.GetBool(FailedLoopSectionKey, true));
                }
            }

            /// <summary>
            /// Defaults to true; when both switches are on, passed rows come before failed rows in
            /// the output.
            /// </summary>
            public bool PassedLoopSection
            {
                get
                {
                    if (passedLoopSection != null)
                        return (bool)passedLoopSection.Value;
                    else
                        return (m_Report.ReportDefinition.GetBool(PassedLoopSectionKey, true));
                }
            }

            #endregion Constructors
        }

        /// <summary>
        /// Stored in settings as these ints and compared against them in SortData, so renumbering
        /// would change the meaning of saved values.
        /// </summary>
        public enum PassFailCriteria { PPM = 0, DeltaHorizontal = 1, DeltaVertical = 2, DeltaHorizontalAndDeltaVertical = 3, XYZ = 4 };

        /// <summary>
        /// One report row per simultaneous path, built by SavePaths and passed to the RDLC data
        /// source through m_vectorDataList.
        /// </summary>
        public class SynLoopClosureData
        {
            /// <summary>
            /// Rows are only created inside this assembly, in SavePaths.
            /// </summary>
            internal SynLoopClosureData() { }
            private string m_Name = string.Empty;
            public string Name { get { return m_Name; } set { m_Name = value; } }

            private double m_DeltaX = 0.0;
            public double DeltaX { get { return m_DeltaX; } set { m_DeltaX = value; } }

            private double m_DeltaY = 0.0;
            public double DeltaY { get { return m_DeltaY; } set { m_DeltaY = value; } }

            private double m_DeltaZ = 0.0;
            public double DeltaZ { get { return m_DeltaZ; } set { m_DeltaZ = value; } }

            private double m_3D = 0.0;
            public double Delta3D { get { return m_3D; } set { m_3D = value; } }

            private double m_Length = 0.0;
            public double Length { get { return m_Length; } set { m_Length = value; } }

            private double m_Ppm = 0.0;
            public double PPM { get { return m_Ppm; } set { m_Ppm = value; } }

            private double m_Tolerance = 0.0;
            public double Tolerance { get { return m_Tolerance; } set { m_Tolerance = value; } }

            /// <summary>
            /// The getter computes Tolerance × √3; for a Tolerance of 0.02 it returns about 0.0346.
            /// </summary>
            public double ToleranceLength { get { return m_Tolerance * System.Math.Sqrt((double)3); } set { m_ToleranceLength = value; } }

            private double m_ToleranceLength = 0.0;

            private bool m_Status = false;
            public bool Status { get { return m_Status; } set { m_Status = value; } }
        }

        #endregion For simultaneous loop closure

        #endregion Public Methods, properties and Events

        #region Loop closure data

        /// <summary>
        /// Class containing information about the loop closures in the project
        /// </summary>
        private class Loop
        {
            /// <summary>
            /// Section that AddResults appends to; set by NewLoop, so NewLoop must come before the
            /// first AddResults.
            /// </summary>
            private LoopClosureSection m_currentSection;
            /// <summary>
            /// PopulateData returns without rows while this is zero, and ReportRenderingBegin uses
            /// it to choose between the progress bar and a direct call.
            /// </summary>
            private int m_NumberOfLoops;
            private double m_TotalLength;
            private double m_TotalDeltaHorizontal;
            private double m_TotalDeltaVertical;
            private double m_TotalPPM;
            private double m_TotalDelta3D;
            private PassFailCriteria m_Criteria;
            private Project m_Project;
            private LoopStatistics m_Statistics = new LoopStatistics();
            /// <summary>
            /// One LoopClosureSection per candidate loop, in the order NewLoop was called.
            /// </summary>
            private List<LoopClosureSection> m_Sections = new List<LoopClosureSection>();
            private double m_criteriaPPM = 0.0;
            private double m_criteriaHorizontal = 0.0;
            private double m_criteriaVertical = 0.0;
            private double m_criteriaConstA = 0.0;

            /// <summary>
            /// Internal constructor for Loop object
            /// </summary>
            public Loop(Project project, PassFailCriteria criteria, double criteriaPPM, double criteriaHoriz, double criteriaVert, double criteriaA)
            {
                // Stores the criterion and all thresholds once; AddResults applies them to each
                // path as it arrives.
                m_Project = project;
                m_criteriaPPM = criteriaPPM;
                m_Criteria = criteria;
                m_criteriaVertical = criteriaVert;
                m_criteriaConstA = criteriaA;
                m_criteriaHorizontal = criteriaHoriz;
            }

            public double CriteriaPPM { get { return m_criteriaPPM; } }

            public double CriteriaConstA { get { return m_criteriaConstA; } }

            public int NumberofLoops
            {
                get { return m_NumberOfLoops; }
                set { m_NumberOfLoops = value; }
            }

            public double TotalLength
            {
                get { return m_TotalLength; }
                set { m_TotalLength = value; }
            }

            public double TotalDeltaHorizontal
            {
                get { return m_TotalDeltaHorizontal; }
                set { m_TotalDeltaHorizontal = value; }
            }

            public double TotalDeltaVertical
            {
                get { return m_TotalDeltaVertical; }
                set { m_TotalDeltaVertical = value; }
            }

            public double TotalPPM
            {
                get { return m_TotalPPM; }
                set { m_TotalPPM = value; }
            }

            public double TotalDelta3D
            {
                get { return m_TotalDelta3D; }
                set { m_TotalDelta3D = value; }
            }

            /// <summary>
            /// Returns a new empty path, not yet attached to any loop; AddResults attaches it.
            /// </summary>
            public SinglePathInfo CreateSinglePathInfo()
            {
                return new SinglePathInfo();
            }

            /// <summary>
            /// Sets the pass/fail status of a path and adds it to the current loop
            /// </summary>
            public void AddResults(SinglePathInfo pathInfo)
            {
                // Sets Status from the criterion and then appends the path to the current section.
                // A value equal to the threshold fails: with a PPM limit of 3.0, a path at 3.0 ppm
                // fails and one at 2.99 passes. A criterion that matches no branch leaves Status
                // as it was.
                if (m_Criteria == PassFailCriteria.PPM)
                {
                    if (pathInfo.PPM >= m_criteriaPPM)
                        pathInfo.Status = false;
                    else
                        pathInfo.Status = true;
                }
                else if (m_Criteria == PassFailCriteria.DeltaHorizontal)
                {
                    // Both sides are compared as absolute values, so a negative delta or threshold
                    // counts by its magnitude.
                    if (System.Math.Abs(pathInfo.DeltaHorizontal) >= System.Math.Abs(m_criteriaHorizontal))
                        pathInfo.Status = false;
                    else
                        pathInfo.Status = true;
                }
                else if (m_Criteria == PassFailCriteria.DeltaVertical)
                {
                    if (System.Math.Abs(pathInfo.DeltaVertical) >= System.Math.Abs(m_criteriaVertical))
                        pathInfo.Status = false;
                    else
                        pathInfo.Status = true;
                }
                else if (m_Criteria == PassFailCriteria.DeltaHorizontalAndDeltaVertical)
                {
                    // Fails when either delta reaches its own limit.
                    if (System.Math.Abs(pathInfo.DeltaHorizontal) >= System.Math.Abs(m_criteriaHorizontal) ||
                        System.Math.Abs(pathInfo.DeltaVertical) >= System.Math.Abs(m_criteriaVertical))
                        pathInfo.Status = false;
                    else
                        pathInfo.Status = true;
                }
                else if (m_Criteria == PassFailCriteria.XYZ)
                {
                    // The XYZ test uses the path's own Tolerance: each component must stay below
                    // it and the 3D misclosure below Tolerance × √3. With Tolerance 0.02, ΔX
                    // 0.015, ΔY 0.01, ΔZ 0.019 and a 3D of 0.026, the path passes against a 3D
                    // limit of about 0.0346; a ΔZ of 0.02 would fail it.
                    double toleranceLength = pathInfo.Tolerance * System.Math.Sqrt((double)3);

                    if (System.Math.Abs(pathInfo.DeltaX) >= pathInfo.Tolerance ||
                        System.Math.Abs(pathInfo.DeltaY) >= pathInfo.Tolerance ||
                        System.Math.Abs(pathInfo.Delta3D) >= toleranceLength ||
                        System.Math.Abs(pathInfo.DeltaZ) >= pathInfo.Tolerance)
                        pathInfo.Status = false;
                    else
                        pathInfo.Status = true;
                }

                // Throws NullReferenceException if NewLoop has not been called yet.
                m_currentSection.Add(pathInfo);
            }

            /// <summary>
            /// Creates a new loop and makes it the current one.
            /// </summary>
            /// <param name="name">Name of the loop.</param>
            public void NewLoop(string name)
            {
                // Sections are never merged by name; every call appends a new section and
                // redirects AddResults to it.
                LoopClosureSection newSection = new LoopClosureSection(name);
                m_Sections.Add(newSection);
                m_currentSection = newSection;
            }

            /// <summary>
            /// Clears all loop results (collections)
            /// </summary>
            public void ClearResults()
            {
                // Only the section list is emptied; the loop count, the totals and the current
                // section keep their values.
                m_Sections.Clear();
            }

            /// <summary>
            /// Populates the collections of passed and failed loops and sorts them as well.
            /// </summary>
            public void PopulateData(ArrayList collection, bool passed, bool failed)
            {
                // Nothing is added when no loops were counted.
                if (m_NumberOfLoops == 0)
                    return;

                List<LoopClosureSection> passedLoops = new List<LoopClosureSection>();
                List<LoopClosureSection> failedLoops = new List<LoopClosureSection>();

                for (int i = 0; i < m_Sections.Count; i++)
                {
                    LoopClosureSection section = m_Sections[i];
                    // For each loop, the paths are split into a passed copy and a failed copy that
                    // share the loop ID; a copy with no paths is dropped, so every section that
                    // reaches the sorts below has at least one path.
                    LoopClosureSection passedSection = new LoopClosureSection(section.m_LoopID);
                    LoopClosureSection failedSection = new LoopClosureSection(section.m_LoopID);

                    #region add loop paths to passed or failed status separately
                    for (int j = 0; j < section.m_Paths.Count; j++)
                    {
                        SinglePathInfo pathInfo = section.m_Paths[j];
                        if (pathInfo.Status)
                            passedSection.Add(pathInfo);
                        else
                            failedSection.Add(pathInfo);
                    }
                    #endregion

                    #region add passed paths to the collection and sort them
                    if (passedSection.m_Paths.Count > 0)
                    {
                        // Path order inside a section follows the criterion, largest first: PPM
                        // and XYZ by PPM, DeltaVertical by vertical delta, and DeltaHorizontal and
                        // the combined criterion by horizontal delta.
                        if (m_Criteria == PassFailCriteria.PPM || m_Criteria == PassFailCriteria.XYZ)
                            passedSection.m_Paths.Sort(SinglePathInfo.CompareByPPM);
                        else if (m_Criteria == PassFailCriteria.DeltaVertical)
                            passedSection.m_Paths.Sort(SinglePathInfo.CompareByDeltaVertical);
                        else
                            passedSection.m_Paths.Sort(SinglePathInfo.CompareByDeltaHorizontal);

                        passedLoops.Add(passedSection);
                    }
                    #endregion

                    #region add failed paths to the collection and sort them
                    if (failedSection.m_Paths.Count > 0)
                    {
                        if (m_Criteria == PassFailCriteria.PPM || m_Criteria == PassFailCriteria.XYZ)
                            failedSection.m_Paths.Sort(SinglePathInfo.CompareByPPM);
                        else if (m_Criteria == PassFailCriteria.DeltaVertical)
                            failedSection.m_Paths.Sort(SinglePathInfo.CompareByDeltaVertical);
                        else
                            failedSection.m_Paths.Sort(SinglePathInfo.CompareByDeltaHorizontal);

                        failedLoops.Add(failedSection);
                    }
                    #endregion
                }

                // sort passed and failed collections based on main criteria chosen.
                if (m_Criteria == PassFailCriteria.PPM || m_Criteria == PassFailCriteria.XYZ)
                {
                    // Sections are then ordered by their extreme path under the same key, largest
                    // first, so the loop with the biggest misclosure leads each group.
                    passedLoops.Sort(LoopClosureSection.CompareByPPM);
                    failedLoops.Sort(LoopClosureSection.CompareByPPM);
                }
                else if (m_Criteria == PassFailCriteria.DeltaVertical)
                {
                    passedLoops.Sort(LoopClosureSection.CompareByDeltaVertical);
                    failedLoops.Sort(LoopClosureSection.CompareByDeltaVertical);
                }
                else
                {
                    passedLoops.Sort(LoopClosureSection.CompareByDeltaHorizontal);
                    failedLoops.Sort(LoopClosureSection.CompareByDeltaHorizontal);
                }

                // Only PPM is reset, so the first row with a PPM above zero becomes the new
                // maximum; the other fields keep their earlier values until that happens.
                m_CMaxPPMLoop.PPM = 0;

                // Passed rows are written before failed rows, so the row number stored in
                // m_CMaxPPMLoop counts across both groups.
                if (passed)
                    SavePaths(passedLoops, collection);

                if (failed)
                    SavePaths(failedLoops, collection);
            }

            /// <summary>
            /// Converts the simultaneous paths of the loops into report rows
            /// </summary>
            private void SavePaths(List<LoopClosureSection> sections, ArrayList collectionToAddTo)
            {
                // Walks the sections and their paths in sorted order; paths that are not
                // simultaneous produce no row, so the row count can be lower than the path count.
                foreach (LoopClosureSection section in sections)
                {
                    int pathCount = section.m_Paths.Count;
                    for (int i = 0; i < pathCount; i++)
                    {
                        SinglePathInfo track = section.m_Paths[i];

                        SynLoopClosureData synData = new SynLoopClosureData();
                        synData.DeltaX = track.DeltaX;
                        // A path whose vectors share no common time window is left out of the
                        // report.
                        if (!track.IsSimultaneous())
                            continue;

                        synData.Length = track.LoopLength;
                        synData.Tolerance = track.Tolerance;
                        synData.Name = track.PathName;
                        synData.Delta3D = track.Delta3D;
                        synData.DeltaZ = track.DeltaZ;
                        synData.PPM = track.PPM;
                        // Set to Tolerance × √3, the same limit AddResults used for the XYZ 3D
                        // test.
                        synData.ToleranceLength = synData.Tolerance * System.Math.Sqrt((double)3);
                        synData.Status = track.Status;
                        synData.DeltaY = track.DeltaY;

                        AddPathToCollection(synData, collectionToAddTo);
                    }
                }
            }

            /// <summary>
            /// Appends the row and copies it into m_CMaxPPMLoop when its PPM is strictly greater
            /// than the current maximum. Number is read before the add, so it is the row's
            /// one-based position: if the row is the third added, Number becomes 3. Ties keep the
            /// earlier row.
            /// </summary>
            private void AddPathToCollection(SynLoopClosureData track, ArrayList collectionToAddTo)
            {
                if (track.PPM > m_CMaxPPMLoop.PPM)
                {
                    m_CMaxPPMLoop.Number = collectionToAddTo.Count + 1;
                    m_CMaxPPMLoop.Tolerance = track.Tolerance;
                    m_CMaxPPMLoop.DeltaX = track.DeltaX;
                    m_CMaxPPMLoop.PPM = track.PPM;
                    m_CMaxPPMLoop.DeltaY = track.DeltaY;
                    m_CMaxPPMLoop.Length = track.Length;
                    m_CMaxPPMLoop.ToleranceLength = track.ToleranceLength;
                    m_CMaxPPMLoop.Name = track.Name;
                    m_CMaxPPMLoop.DeltaZ = track.DeltaZ;
                    m_CMaxPPMLoop.Delta3D = track.Delta3D;
                    m_CMaxPPMLoop.Status = track.Status;
                }

                collectionToAddTo.Add(track);
            }

            public string TypeName { get { return "Loop"; } }

            /// <summary>
            /// Gets the occupations of all sessions in the project, keyed by serial number
            /// </summary>
            private Hashtable GetOccupations()
            {
                // Keyed by occupation serial number; the first occupation seen for a serial wins
                // and later duplicates are ignored.
                Hashtable allOccupations = new Hashtable();
                foreach (ISnapIn snapIn in m_Project.GetMemberContainer(MandatoryContainers.RawData))
                {
                    // Members of the raw data container that are not sessions are skipped.
                    Session session = snapIn as Session;
                    if (session == null)
                        continue;

                    // Capture Stream One Occupations
                    if (!allOccupations.ContainsKey(session.DataStream1.Occupation.SerialNumber))
                    {
                        allOccupations.Add(session.DataStream1.Occupation.SerialNumber, session.DataStream1.Occupation);
                    }

                    // Capture Stream Two Occupations
                    foreach (ISurveyState obs in session.DataStream2.SurveyStates)
                    {
                        // Only survey states that are also occupations are collected from the
                        // second stream.
                        IOccupation occ = obs as IOccupation;

                        if (occ == null)
                            continue;

                        if (!allOccupations.ContainsKey(occ.SerialNumber))
                            allOccupations.Add(occ.SerialNumber, occ);
                    }
                }

                return allOccupations;
            }

            /// <summary>
            /// Collects the occupations at either end of a vector that cover the vector's time span
            /// </summary>
            private void PopulateCorrectOccupationMembers(Hashtable allOccupations, SinglePathInfo.VectorData vectorData, Hashtable occupations)
            {
                // The occupier entry describes the vector itself: its serial, its name and its
                // time span.
                SinglePathInfo.OccupierInfo eachOccupier = new SinglePathInfo.OccupierInfo();
                eachOccupier.SerialNumber = vectorData.VectorSerial;
                eachOccupier.StartTime = vectorData.StartTime;
                eachOccupier.StopTime = vectorData.EndTime;
                eachOccupier.Name = vectorData.VectorName;

                foreach (IOccupation occ in allOccupations.Values)
                {
                    // Candidates are non-marker occupations at either end point of the vector
                    // whose span fully covers the vector's span. For a vector from 10:00 to 10:30,
                    // an occupation from 09:50 to 10:40 qualifies and one from 10:05 to 10:40 does
                    // not.
                    if (occ.State == OccupationState.Marker)
                        continue;
                    if (occ.Point.SerialNumber != vectorData.ToPointSerial && occ.Point.SerialNumber != vectorData.FromPointSerial)
                        continue;
                    if (occ.StartTime > vectorData.StartTime)
                        continue;
                    if (vectorData.EndTime > occ.EndTime)
                        continue;

                    // An existing entry counts the vector only if its serial is new for that
                    // occupation, so the same vector never raises m_Occurrence twice.
                    if (occupations.ContainsKey(occ.SerialNumber))
                    {
                        SinglePathInfo.OccupationData nested = (SinglePathInfo.OccupationData)occupations[occ.SerialNumber];
                        if (nested.AddOccupier(eachOccupier))
                        {
                            nested.m_Occurrence++;
                        }
                    }
                    else
                    {
                        // A new entry starts at an occurrence of 1, with this vector as its first
                        // occupier.
                        SinglePathInfo.OccupationData nested = new SinglePathInfo.OccupationData(occ.SerialNumber);
                        nested.m_PointName = occ.Point.PointID;
                        nested.m_StartTime = occ.StartTime;
                        nested.m_PointSerial = occ.Point.SerialNumber;
                        occupations.Add(nested.m_SerialNumber, nested);
                        nested.m_PointID = occ.Point.PointID;
                        nested.m_Occurrence++;
                        nested.AddOccupier(eachOccupier);
                    }
                }
            }

            /// <summary>
            /// Sorts the loops based on the given criteria
            /// </summary>
            public void SortData(int sortType)
            {
                // Sorts all sections in place; only PPM, DeltaHorizontal and DeltaVertical have a
                // case, so any other value, including XYZ and the combined criterion, leaves the
                // order unchanged.
                switch (sortType)
                {
                    case (int)PassFailCriteria.PPM:
                        m_Sections.Sort(LoopClosureSection.CompareByPPM);
                        break;

                    case (int)PassFailCriteria.DeltaHorizontal:
                        m_Sections.Sort(LoopClosureSection.CompareByDeltaHorizontal);
                        break;

                    case (int)PassFailCriteria.DeltaVertical:
                        m_Sections.Sort(LoopClosureSection.CompareByDeltaVertical);
                        break;
                }
            }

            /// <summary>
            /// Summary statistics of the loops
            /// </summary>
            private class LoopStatistics
            {
                /// <summary>
                /// Defaults to "All".
                /// </summary>
                private string m_LegsInLoop;
                private int m_NumberLoops;
                private int m_NumberPassedLoops;
                private int m_NumberFailedLoops;
                private double m_AverageLength;
                private double m_StandardDeviationLength;
                /// <summary>
                /// Each array uses index 0 for horizontal, 1 for vertical, 2 for PPM and 3 for 3D,
                /// as the properties below map them.
                /// </summary>
                private double[] m_Best = new double[4];
                private double[] m_Worst = new double[4];
                private double[] m_Average = new double[4];
                private double[] m_StandardDeviation = new double[4];

                public LoopStatistics()
                {
                    m_LegsInLoop = "All";
                    m_NumberFailedLoops = 0;
                    m_NumberPassedLoops = 0;
                    m_NumberLoops = 0;
                }

                public string LegsInLoop { get { return m_LegsInLoop; } set { m_LegsInLoop = value; } }
                public int NumberLoops { get { return m_NumberLoops; } set { m_NumberLoops = value; } }
                public int NumberPassedLoops { get { return m_NumberPassedLoops; } set { m_NumberPassedLoops = value; } }
                public int NumberFailedLoops { get { return m_NumberFailedLoops; } set { m_NumberFailedLoops = value; } }

                public double BestDeltaHorizontal { get { return m_Best[0]; } set { m_Best[0] = value; } }
                public double BestDeltaVertical { get { return m_Best[1]; } set { m_Best[1] = value; } }
                public double BestPPM { get { return m_Best[2]; } set { m_Best[2] = value; } }
                public double BestDelta3D { get { return m_Best[3]; } set { m_Best[3] = value; } }

                public double WorstDeltaHorizontal { get { return m_Worst[0]; } set { m_Worst[0] = value; } }
                public double WorstDeltaVertical { get { return m_Worst[1]; } set { m_Worst[1] = value; } }
                public double WorstPPM { get { return m_Worst[2]; } set { m_Worst[2] = value; } }
                public double WorstDelta3D { get { return m_Worst[3]; } set { m_Worst[3] = value; } }

                /// <summary>
                /// Stores averages computed by the caller; nothing is derived here.
                /// </summary>
                public void AverageLoop(double length, double deltaHorizontal, double deltaVertical, double ppm, double delta3D)
                {
                    m_AverageLength = length;
                    m_Average[2] = ppm;
                    m_Average[0] = deltaHorizontal;
                    m_Average[1] = deltaVertical;
                    m_Average[3] = delta3D;
                }

                /// <summary>
                /// Stores standard deviations computed by the caller, using the same index layout
                /// as the averages.
                /// </summary>
                public void StandardDeviation(double length, double deltaHorizontal, double deltaVertical, double ppm, double delta3D)
                {
                    m_StandardDeviationLength = length;
                    m_StandardDeviation[0] = deltaHorizontal;
                    m_StandardDeviation[2] = ppm;
                    m_StandardDeviation[3] = delta3D;
                    m_StandardDeviation[1] = deltaVertical;
                }
            }

            /// <summary>
            /// One loop with all its paths
            /// </summary>
            private class LoopClosureSection
            {
                /// <summary>
                /// Candidate index as text, set by ComputeLoops through NewLoop; the passed and
                /// failed copies made in PopulateData keep it.
                /// </summary>
                public string m_LoopID;
                public List<SinglePathInfo> m_Paths = new List<SinglePathInfo>();

                public LoopClosureSection(string loopID) { m_LoopID = loopID; }

                public void Add(SinglePathInfo path) { m_Paths.Add(path); }

                /// <summary>
                /// Linear scan of the paths; on equal PPM the earlier path is kept, and an empty
                /// section returns null.
                /// </summary>
                public SinglePathInfo LoopWithMaxPPM()
                {
                    SinglePathInfo maxLoopWithMaxPPM = null;

                    foreach (SinglePathInfo p in m_Paths)
                    {
                        if (maxLoopWithMaxPPM == null)
                        {
                            maxLoopWithMaxPPM = p;
                        }
                        else if (p.PPM > maxLoopWithMaxPPM.PPM)
                        {
                            maxLoopWithMaxPPM = p;
                        }
                    }

                    return maxLoopWithMaxPPM;
                }

                /// <summary>
                /// Compares signed DeltaHorizontal values, not magnitudes; ties keep the earlier
                /// path.
                /// </summary>
                public SinglePathInfo LoopWithMaxDeltaHorizontal()
                {
                    SinglePathInfo maxLoopWithMaxDeltaHorizontal = null;

                    foreach (SinglePathInfo p in m_Paths)
                    {
                        if (maxLoopWithMaxDeltaHorizontal == null)
                        {
                            maxLoopWithMaxDeltaHorizontal = p;
                        }
                        else if (p.DeltaHorizontal > maxLoopWithMaxDeltaHorizontal.DeltaHorizontal)
                        {
                            maxLoopWithMaxDeltaHorizontal = p;
                        }
                    }

                    return maxLoopWithMaxDeltaHorizontal;
                }

                /// <summary>
                /// Compares signed DeltaVertical values; ties keep the earlier path, and an empty
                /// section returns null.
                /// </summary>
                public SinglePathInfo LoopWithMaxDeltaVertical()
                {
                    SinglePathInfo maxLoopWithMaxDeltaVertical = null;

                    foreach (SinglePathInfo p in m_Paths)
                    {
                        if (maxLoopWithMaxDeltaVertical == null)
                        {
                            maxLoopWithMaxDeltaVertical = p;
                        }
                        else if (p.DeltaVertical > maxLoopWithMaxDeltaVertical.DeltaVertical)
                        {
                            maxLoopWithMaxDeltaVertical = p;
                        }
                    }

                    return maxLoopWithMaxDeltaVertical;
                }

                /// <summary>
                /// Orders sections by the largest PPM among their paths, largest first. When those
                /// maxima are equal at High precision it falls back to CompareByDeltaHorizontal.
                /// Both sections need at least one path, since an empty one yields null here.
                /// </summary>
                public static int CompareByPPM(LoopClosureSection x, LoopClosureSection y)
                {
                    SinglePathInfo x_path = x.LoopWithMaxPPM();
                    SinglePathInfo y_path = y.LoopWithMaxPPM();

                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x_path.PPM, y_path.PPM, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return CompareByDeltaHorizontal(x, y);
                    }

                    if (x_path.PPM > y_path.PPM) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }

                /// <summary>
                /// Equal horizontal maxima fall back to comparing the vertical deltas of those same
                /// two paths, not each section's own vertical maximum.
                /// </summary>
                public static int CompareByDeltaHorizontal(LoopClosureSection x, LoopClosureSection y)
                {
                    SinglePathInfo x_path = x.LoopWithMaxDeltaHorizontal();
                    SinglePathInfo y_path = y.LoopWithMaxDeltaHorizontal();

                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x_path.DeltaHorizontal, y_path.DeltaHorizontal, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return SinglePathInfo.CompareByDeltaVertical(x_path, y_path);
                    }

                    if (x_path.DeltaHorizontal > y_path.DeltaHorizontal) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }

                /// <summary>
                /// Last tie level: equal vertical maxima return 0.
                /// </summary>
                public static int CompareByDeltaVertical(LoopClosureSection x, LoopClosureSection y)
                {
                    SinglePathInfo x_path = x.LoopWithMaxDeltaVertical();
                    SinglePathInfo y_path = y.LoopWithMaxDeltaVertical();

                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x_path.DeltaVertical, y_path.DeltaVertical, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return 0;
                    }

                    if (x_path.DeltaVertical > y_path.DeltaVertical) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }
            }

            /// <summary>
            /// class describing a path of a loop
            /// </summary>
            public class SinglePathInfo
            {
                private string m_Name;
                private string m_LoopID;
                private double m_LoopLength;
                private double m_DeltaX;
                private double m_DeltaY;
                private double m_DeltaZ;
                private double m_Delta3D;
                private double m_DeltaHorizontal;
                private double m_DeltaVertical;
                private double m_PPM;
                private bool m_Status;
                /// <summary>
                /// Vectors of this path; Tolerance uses their count and IsSimultaneous their time
                /// spans.
                /// </summary>
                private IList m_LoopClosureVectors = new ArrayList();
                /// <summary>
                /// Zero by default, which makes Tolerance zero; then every path fails the XYZ test,
                /// since an absolute value is always at least zero.
                /// </summary>
                private double m_Sigma = 0;

                public SinglePathInfo()
                {
                }

                /// <summary>
                /// Creates a VectorData object for this path
                /// </summary>
                public VectorData CreateLoopClosureVector()
                {
                    // Returns a detached VectorData; it counts toward the path only after
                    // AddVector.
                    return new VectorData();
                }

                /// <summary>
                /// Adds a VectorData object to the vectors of the path
                /// </summary>
                public void AddVector(VectorData lcData)
                {
                    // Duplicates are not checked; each call adds one leg and raises the leg count
                    // used by Tolerance.
                    m_LoopClosureVectors.Add(lcData);
                }

                /// <summary>
                /// Clears the vectors of the path
                /// </summary>
                public void ClearVectorList()
                {
                    m_LoopClosureVectors.Clear();
                }

                /// <summary>
                /// Comparer for paths based on PPM property
                /// </summary>
                public static int CompareByPPM(SinglePathInfo x, SinglePathInfo y)
                {
                    // Descending by PPM; values equal at High precision return 0.
                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x.PPM, y.PPM, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return 0;
                    }

                    if (x.PPM > y.PPM) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }

                /// <summary>
                /// Comparer for paths based on DeltaHorizontal property
                /// </summary>
                public static int CompareByDeltaHorizontal(SinglePathInfo x, SinglePathInfo y)
                {
                    // Equal horizontal deltas fall back to the vertical comparison.
                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x.DeltaHorizontal, y.DeltaHorizontal, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return CompareByDeltaVertical(x, y);
                    }

                    if (x.DeltaHorizontal > y.DeltaHorizontal) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }

                /// <summary>
                /// Comparer for paths based on DeltaVertical property
                /// </summary>
                public static int CompareByDeltaVertical(SinglePathInfo x, SinglePathInfo y)
                {
                    // Descending by vertical delta; equal values return 0, which ends the tie
                    // chain.
                    if (Brimeto.Geodetic.Math.DoubleComparer.Equals(x.DeltaVertical, y.DeltaVertical, Brimeto.Geodetic.Math.DoubleComparer.Precision.High))
                    {
                        return 0;
                    }

                    if (x.DeltaVertical > y.DeltaVertical) // descending order
                    {
                        return -1;
                    }

                    return 1;
                }

                /// <summary>
                /// Determines if the vectors involved in a loop closure are simultaneous
                /// </summary>
                public bool IsSimultaneous()
                {
                    // Finds the window shared by all vectors, from the latest start to the
                    // earliest end. Vectors from 10:00 to 11:00 and from 10:30 to 12:00 share
                    // 10:30 to 11:00, so the result is true. Vectors from 10:00 to 11:00 and from
                    // 11:00 to 12:00 share a window of zero length, which counts as not
                    // simultaneous.
                    GPSTime startTime = GPSTime.Empty;
                    GPSTime endTime = GPSTime.Empty;

                    int countOfLegs = 0;

                    foreach (VectorData data in m_LoopClosureVectors)
                    {
                        // The first vector sets both bounds; the later ones can only narrow them.
                        if (countOfLegs == 0)
                        {
                            startTime = data.StartTime; // * capture first starttime
                            endTime = data.EndTime;     // * capture first endtime
                        }
                        else
                        {
                            // find the latest starttime
                            if (data.StartTime > startTime)
                                startTime = data.StartTime;

                            // find the earliest endtime
                            if (data.EndTime <= endTime)
                                endTime = data.EndTime;
                        }

                        countOfLegs++;
                    }

                    if (endTime <= startTime)
                        return (false);

                    return (true);
                }

                #region Properties----------------------------
                /// <summary>
                /// Gets or sets the total length of the loop
                /// </summary>
                public double LoopLength
                {
                    get { return m_LoopLength; }
                    set { m_LoopLength = value; }
                }

                public double DeltaX
                {
                    get { return m_DeltaX; }
                    set { m_DeltaX = value; }
                }

                public double DeltaY
                {
                    get { return m_DeltaY; }
                    set { m_DeltaY = value; }
                }

                public double DeltaZ
                {
                    get { return m_DeltaZ; }
                    set { m_DeltaZ = value; }
                }

                public double Delta3D
                {
                    get { return m_Delta3D; }
                    set { m_Delta3D = value; }
                }

                public double DeltaHorizontal
                {
                    get { return m_DeltaHorizontal; }
                    set { m_DeltaHorizontal = value; }
                }

                public double DeltaVertical
                {
                    get { return m_DeltaVertical; }
                    set { m_DeltaVertical = value; }
                }

                /// <summary>
                /// Gets or sets the sigma
                /// </summary>
                public double Sigma
                {
                    get { return m_Sigma; }
                    set { m_Sigma = value; }
                }

                /// <summary>
                /// Gets the tolerance of the loop
                /// </summary>
                public double Tolerance
                {
                    get
                    {
                        // Tolerance = Sigma × √legs / 2, where legs is the vector count. With a
                        // Sigma of 0.02 and four vectors: 0.02 × 2 / 2 = 0.02.
                        int legs = Vectors.Count;
                        return Sigma * System.Math.Sqrt((double)legs) / (double)2;
                    }
                }

                public double PPM
                {
                    get { return m_PPM; }
                    set { m_PPM = value; }
                }

                /// <summary>
                /// Gets or sets whether the loop is passed or failed
                /// </summary>
                public bool Status
                {
                    get { return m_Status; }
                    set { m_Status = value; }
                }

                /// <summary>
                /// Gets or sets the path name of the loop
                /// </summary>
                public string PathName
                {
                    get { return m_Name; }
                    set { m_Name = value; }
                }

                /// <summary>
                /// Gets or sets the LoopID used to sort the loop by identifier
                /// </summary>
                public string LoopID
                {
                    get { return m_LoopID; }
                    set { m_LoopID = value; }
                }

                /// <summary>
                /// Gets or sets the VectorData objects associated with a loop path
                /// </summary>
                public IList Vectors
                {
                    // The setter replaces the whole list, so later AddVector calls go into the new
                    // list.
                    get { return this.m_LoopClosureVectors; }
                    set { this.m_LoopClosureVectors = value; }
                }
                #endregion

                /// <summary>
                /// Occupier record for one vector, stored in an OccupationData under its
                /// SerialNumber.
                /// </summary>
                public class OccupierInfo
                {
                    UInt32 m_SerialNumber;
                    string m_Name;
                    GPSTime m_StartTime;
                    GPSTime m_StopTime;

                    public OccupierInfo() { }

                    public UInt32 SerialNumber { get { return m_SerialNumber; } set { m_SerialNumber = value; } }
                    public string Name { get { return m_Name; } set { m_Name = value; } }
                    public GPSTime StartTime { get { return m_StartTime; } set { m_StartTime = value; } }
                    public GPSTime StopTime { get { return m_StopTime; } set { m_StopTime = value; } }
                }

                /// <summary>
                /// Stores all occupation data by Receiver serial number
                /// </summary>
                public class OccupationData
                {
                    internal string m_PointName;
                    internal UInt32 m_PointSerial;
                    internal string m_PointID;
                    internal UInt32 m_SerialNumber;
                    internal GPSTime m_StartTime;
                    /// <summary>
                    /// Number of distinct vectors recorded against this occupation.
                    /// </summary>
                    internal int m_Occurrence;
                    /// <summary>
                    /// Occupiers keyed by vector serial number.
                    /// </summary>
                    internal Hashtable m_Occupations = new Hashtable();

                    public OccupationData(UInt32 serialNumber)
                    {
                        m_SerialNumber = serialNumber;
                        m_Occurrence = 0;
                    }

                    /// <summary>
                    /// Adds an OccupierInfo object to the m_Occupations collection.
                    /// </summary>
                    /// <param name="occupier">Occupier info.</param>
                    /// <returns>True if the Occupier info was added.</returns>
                    internal bool AddOccupier(OccupierInfo occupier)
                    {
                        // A serial already present is refused with false, which keeps
                        // PopulateCorrectOccupationMembers from counting it again.
                        if (m_Occupations.Contains(occupier.SerialNumber))
                        {
                            return false;
                        }
                        m_Occupations.Add(occupier.SerialNumber, occupier);
                        return true;
                    }
                }

                /// <summary>
                /// Data of one vector of a loop path
                /// </summary>
                public class VectorData
                {
                    /// <summary>
                    /// One leg of a path: vector identity, solution type and RMS, time span, length
                    /// and both end points.
                    /// </summary>
                    string m_VectorName;
                    UInt32 m_VectorSerial;
                    int m_SolutionType;
                    double m_RMS;
                    GPSTime m_StartTime;
                    GPSTime m_EndTime;
                    double m_VectorLength;
                    string m_FromPointName;
                    UInt32 m_FromPointSerial;
                    string m_ToPointName;
                    UInt32 m_ToPointSerial;
                    int m_Occurrence;

                    public VectorData()
                    {
                        m_Occurrence = 1;
                    }

                    public UInt32 VectorSerial { get { return m_VectorSerial; } set { m_VectorSerial = value; } }
                    public int SolutionType { get { return m_SolutionType; } set { m_SolutionType = value; } }
                    public double RMS { get { return m_RMS; } set { m_RMS = value; } }
                    public string VectorName { get { return m_VectorName; } set { m_VectorName = value; } }
                    public double VectorLength { get { return m_VectorLength; } set { m_VectorLength = value; } }
                    public GPSTime StartTime { get { return m_StartTime; } set { m_StartTime = value; } }
                    public GPSTime EndTime { get { return m_EndTime; } set { m_EndTime = value; } }
                    public string FromPointName { get { return m_FromPointName; } set { m_FromPointName = value; } }
                    public UInt32 FromPointSerial { get { return m_FromPointSerial; } set { m_FromPointSerial = value; } }
                    public string ToPointName { get { return m_ToPointName; } set { m_ToPointName = value; } }
                    public UInt32 ToPointSerial { get { return m_ToPointSerial; } set { m_ToPointSerial = value; } }
                    public int Occurrence { get { return m_Occurrence; } set { m_Occurrence = value; } }
                }
            }
        }

        #endregion Loop closure data

        #region IReport Members

        /// <summary>
        /// Lists the two licence features tied to this report; each read returns a new array.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                Brimeto.Vce.License.Feature[] features = new Brimeto.Vce.License.Feature[2];
                features[0] = Brimeto.Vce.License.Feature.GNSSProcessing;
                features[1] = Brimeto.Vce.License.Feature.ChinaReports;
                return features;
            }
        }

        /// <summary>
        /// Gets the reports key, which identifies the ReportDefinition into this.Project is REPORT_LOOP_CLOSURE, which identifies
        /// that this is a text loop closure report
        /// </summary>
        public override string Key { get { return "REPORT_LOOP_CLOSURE"; } }

        /// <summary>
        /// Gets the supported report formats.  In this class we support RDLC only
        /// </summary>
        public override Brimeto.Vce.Interfaces.Report.ReportFormat SupportedReportFormats
        {
            get
            {
                return ReportFormat.RDLC;
            }
        }

        /// <summary>
        /// Available only when the raw data holds at least one RTKVector and the results are up to
        /// date; the scan stops at the first RTK vector found.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            RawDataContainer RDContainer = RawDataContainer.ProvideRawDataContainer(Project);

            foreach (RawDataBase item in RDContainer.AllRawData)
            {
                if (!(item is RTKVector))
                {
                    continue;
                }
                else
                {
                    return (IsUpToDate());
                }
            }

            return false;
        }

        /// <summary>
        /// Gets whether the results are up to date
        /// </summary>
        /// <returns></returns>
        public bool IsUpToDate()
        {
            // Up to date when the result container does not flag the project as needing a
            // recompute.
            ResultContainer reCon = ResultContainer.ProvideResultContainer(Project);

            return reCon.ProjectNeedsRecompute == false;
        }

        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public LoopClosureReportSettings ReportSettings
        {
            get { return m_LoopClosureReportSettings; }
            set { m_LoopClosureReportSettings = value; }
        }

        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public LoopClosureReportSections ReportSections
        {
            get { return m_LoopClosureReportSections; }
            set { m_LoopClosureReportSections = value; }
        }

        #region Vector method report

        /// <summary>
        /// Initializes the report definition
        /// </summary>
        /// <param name="definition"></param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            // Calls the base first; m_Settings is then handed to LoopClosureReportSettings, which
            // adds defaults for missing keys. GetProperties and rendering use that object, so this
            // has to run before them.
            base.InitializeSettings(definition);
            // Menu placement is read from the options under this definition's qualified key,
            // defaulting to true.
            base.ReportDefinition.PlaceOnMenu = OptionsManager.GetBool(base.ReportDefinition.FindQualifyKey("PlaceOnMenu"), true);
            m_LoopClosureReportSettings = new LoopClosureReportSettings(m_Settings);
        }

        public override PGObjectCollection GetProperties()
        {
            // Created once and reused, so the page keeps its entries and event subscriptions
            // across calls.
            if (m_LoopClosureProperties == null)
            {
                m_LoopClosureProperties = new LoopClosureProperties(this);
            }

            return m_LoopClosureProperties;
        }

        /// <summary>
        /// Generates the report.  The viewer will emit a events that will call this function. For example, when 
        /// the report viewer becomes visible, it will call ReportRenderingBegin to tell the report that it is time 
        /// to generate the report.  When the report is done generating it, report renderer will call ReportRenderingEnd which
        /// will in turn call ShowReport to tell the report that it is time to start showing the data to the user via the user
        /// interface.
        /// </summary>
        /// <remarks>
        /// We should attempt to move as much of the data gathering as possible to this function to make opening the report
        /// as fast as possible.
        /// </remarks>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            RawDataContainer RDContainer = RawDataContainer.ProvideRawDataContainer(Project);

            // Loops are found and evaluated first; the data pass below reads m_Loop.
            m_Loop = GetLoopClosureResult(e.ReportRenderingContext);

            // With loops to report, the data pass runs under the context's progress bar; otherwise
            // it runs directly with a null progress control, which still clears the rows and sets
            // the criteria fields the parameters use.
            if (m_Loop.NumberofLoops > 0)
            {
                e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(VectorProcessDataReportProcessFine));
            }
            else
            {
                VectorProcessDataReportProcessFine(null, e.ReportRenderingContext);
            }
        }

        #region Rendering Report

        /// <summary>
        /// To handle horizontal and vertical vector loop closure report.
        /// </summary>
        public override void ShowReport(IReportRenderingContext context)
        {
            // Only RDLC layouts are rendered; with any other active format nothing is bound.
            if (ReportDefinition.ActiveLayoutFormat == ReportFormat.RDLC)
            {
                ShowReportRDLC(context as RdlcReportRenderingContext);
            }
        }

        private void ShowReportRDLC(RdlcReportRenderingContext rdlcRendererRC)
        {
            // The context arrives through an as cast, so a non-RDLC context comes in as null and
            // nothing is bound.
            if (rdlcRendererRC == null)
                return;

            // Binds the rows built during ReportRenderingBegin under SynTableName, which has to
            // match a data set name in the RDLC layout.
            rdlcRendererRC.LocalReport.DataSources.Add(new ReportDataSource(SynTableName, m_vectorDataList));
            rdlcRendererRC.LocalReport.SetParameters(GetParameters(rdlcRendererRC).ToArray());
        }

        /// <summary>
        /// Sets the parameters for report
        /// </summary>
        /// <param name="rdlcRendererRC"></param>
        /// <returns></returns>
        private List<ReportParameter> GetParameters(RdlcReportRenderingContext rdlcRendererRC)
        {
            List<ReportParameter> parameters = new List<ReportParameter>();

            // Report name
            m_Name = AssemblyContext.GetResourceString("_synLoopReportName", true); // #LOOP_CLOSURE// NOMTX
            // The name is read from resources again before it is passed.
            parameters.Add(new ReportParameter(PARM_ReportName, m_Name));

            parameters.Add(new ReportParameter(PARM_ReportDescription, m_Description));

            parameters.Add(new ReportParameter(PARM_ProjectGUID, ((Project)Project).Guid.ToString()));

            // Sends "True" unless m_LoopsPerSession equals "Only One"; with the value set in the
            // constructor the result is "True".
            parameters.Add(new ReportParameter(PARM_LoopsPerSession, (string.Compare(m_LoopsPerSession, "Only One") != 0).ToString()));

            // For loops based on PPM
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_NUMBER, m_CMaxPPMLoop.Number.ToString()));
            // All max-PPM values are sent as text through ToString, so numbers take the current
            // culture's format.
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_NAME, m_CMaxPPMLoop.Name.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_DELTAX, m_CMaxPPMLoop.DeltaX.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_DELTAY, m_CMaxPPMLoop.DeltaY.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_DELTAZ, m_CMaxPPMLoop.DeltaZ.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_3D, m_CMaxPPMLoop.Delta3D.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_LENGTH, m_CMaxPPMLoop.Length.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_PPM, m_CMaxPPMLoop.PPM.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_TOLERANCE, m_CMaxPPMLoop.Tolerance.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_TOLERANCE_LENGTH, m_CMaxPPMLoop.ToleranceLength.ToString()));
            parameters.Add(new ReportParameter(MAX_PPM_LOOP_STATUS, m_CMaxPPMLoop.Status.ToString()));

            // These values were copied from the settings during the last data pass.
            parameters.Add(new ReportParameter(CRITERIA_CONST_A, m_criteriaConstA.ToString()));
            parameters.Add(new ReportParameter(CRITERIA_THRESHOLD, m_criteriaThreshold.ToString()));
            parameters.Add(new ReportParameter(CRITERIA_LEGSINLOOP, m_LegsInLoop.ToString()));
            parameters.Add(new ReportParameter(CRITERIA_MESSAGE, m_criteriaMessageAsPPM));

            return parameters;
        }

        #endregion Rendering Report

        /// <summary>
        ///  Generates the data collections for the report to emit.
        /// </summary>
        private void VectorProcessDataReportProcessFine(IProgressBarControl progressBarControl, IReportRenderingContext reportRenderingContext)
        {
            // Clearing first keeps rows from an earlier render out of this one.
            m_vectorDataList.Clear();
            // Legs, PPM threshold and constant A are copied for GetParameters; the horizontal and
            // vertical thresholds are not sent as parameters.
            m_LegsInLoop = m_LoopClosureReportSettings.NumberLegs;
            m_criteriaThreshold = m_LoopClosureReportSettings.PPMCriteria;
            m_criteriaConstA = m_LoopClosureReportSettings.ConstA;

            // Picks the localized criteria message; the final else covers
            // DeltaHorizontalAndDeltaVertical and any unmatched value.
            if (m_LoopClosureReportSettings.PassFailCriteria == PassFailCriteria.XYZ)
                m_criteriaMessageAsPPM = AssemblyContext.GetResourceString("_critAsXYZLoopsFail", true);
            else if (m_LoopClosureReportSettings.PassFailCriteria == PassFailCriteria.PPM)
                m_criteriaMessageAsPPM = AssemblyContext.GetResourceString("_critAsPPMLoopsFail", true);
            else if (m_LoopClosureReportSettings.PassFailCriteria == PassFailCriteria.DeltaVertical)
                m_criteriaMessageAsPPM = AssemblyContext.GetResourceString("_critAsVerticalLoopsFail", true);
            else if (m_LoopClosureReportSettings.PassFailCriteria == PassFailCriteria.DeltaHorizontal)
                m_criteriaMessageAsPPM = AssemblyContext.GetResourceString("_critAsHorizontalLoopsFail", true);
            else
                m_criteriaMessageAsPPM = AssemblyContext.GetResourceString("_critAsHorizontalVerticalLoopsFail", true);

            // Fills the rows according to the two section switches; with both turned off the list
            // stays empty.
            m_Loop.PopulateData(m_vectorDataList, m_LoopClosureReportSections.PassedLoopSection, m_LoopClosureReportSections.FailedLoopSection);
        }

        /// <summary>
        /// Finds the loops of the selected (or all) vectors and computes them.
        /// </summary>
        private Loop GetLoopClosureResult(IReportRenderingContext context)
        {
            IList lv;
            ArrayList selectedVectors = new ArrayList();
            // The explicit cast throws InvalidCastException if the context does not implement
            // IReportDataFilter.
            IReportDataFilter filter = (IReportDataFilter)context;

            if (filter.Selections != null)
            {
                foreach (ISnapIn snapIn in filter.Selections)
                {
                    RTKVector vector = snapIn as RTKVector;
                    // Only non-rough RTK vectors count as a selection; other selected items are
                    // ignored.
                    if (vector != null && vector.Status != ObservationStatus.Rough)
                        selectedVectors.Add(snapIn);
                }
            }

            NetworkAnalyst networkAnalyst = new NetworkAnalyst((Project)Project);

            // A usable selection limits the loop search to those vectors; otherwise all RTK
            // vectors are searched. Both searches use the configured leg count.
            if (selectedVectors.Count > 0)
            {
                lv = networkAnalyst.FindRTKVectorLoopClosures(selectedVectors, m_LoopClosureReportSettings.NumberLegs);
            }
            else
            {
                lv = networkAnalyst.FindRTKVectorLoopClosures(m_LoopClosureReportSettings.NumberLegs);
            }

            // The criteria are read from the settings at this moment and fixed in the Loop for
            // every pass/fail decision.
            Loop loop = new Loop((Project)Project, m_LoopClosureReportSettings.PassFailCriteria, m_LoopClosureReportSettings.PPMCriteria,
                m_LoopClosureReportSettings.DeltaHorizontal, m_LoopClosureReportSettings.DeltaVertical, m_LoopClosureReportSettings.ConstA);
            // Constructing the session clears any earlier results in the Loop before ComputeLoops
            // fills it.
            MergeLoopsSession session = new MergeLoopsSession((Project)Project, loop);
            session.ComputeLoops(lv);
            return (loop);
        }

        #endregion Vector method report

        #endregion IReport Members

        private partial class MergeLoopsSession
        {
            private Project mp_Project;
            private Loop m_LoopClosureCollection;

            public MergeLoopsSession(Project project, Loop loop)
            {
                mp_Project = project;
                m_LoopClosureCollection = loop;
                // Clears earlier sections so the Loop starts empty.
                m_LoopClosureCollection.ClearResults();
            }

            /// <summary>
            /// Computes loops, that is to say takes an enumeration of enumerations of network nodes and vectors and pulls 
            /// the direction and lengths of these loops and adds them to the report collection.
            /// </summary>
            /// <param name="loops">A list of a list of points that form a potential loop closure.</param>
            public void ComputeLoops(IList loops)
            {
                int indexer;
                // With no project or no candidates nothing is computed and the Loop keeps no
                // sections.
                if (this.mp_Project == null)
                {
                    return;
                }

                if (0 == loops.Count)
                {
                    return;
                }

                RawDataContainer container = RawDataContainer.ProvideRawDataContainer(mp_Project);

                for (indexer = 0; indexer < loops.Count; ++indexer)
                {
                    // Each candidate becomes a section named by its index ("0", "1" and so on)
                    // before its paths are enumerated into it.
                    m_LoopClosureCollection.NewLoop(indexer.ToString());
                    // Starts the search at the first serial with an empty path.
                    DetermineLoopClosure(container, 0, (IList)loops[indexer], new ArrayList());
                }
            }

            /// <summary>
            /// One leg found by DetermineLoopClosure: the vector, the direction constant that marks
            /// whether it runs along or against the loop order, and its end points.
            /// </summary>
            private class LoopVector
            {
                public double direction;
                public RTKVector vector;
                public Brimeto.Vce.Coordinates.Point to_point;
                public Brimeto.Vce.Coordinates.Point from_point;
                public LoopVector(RTKVector v, double d)
                {
                    this.direction = d;
                    this.vector = v;
                }
            }

            /// <summary>
            /// Depth-first search over an ordered list of point serials. Step i looks for non-rough
            /// RTK vectors joining serials[i] and serials[(i+1) % n] in either direction. Each
            /// match branches with a copy of the path, and when i reaches n the complete path goes
            /// to AddLoopResult. For serials A, B, C the legs are A–B, B–C and C–A; two vectors
            /// between A and B and one on each other leg give two complete paths.
            /// </summary>
            private void DetermineLoopClosure(RawDataContainer container, int startIndx, IList serials, IList vectorPaths)
            {
                // Base case: every leg has a vector, including the closing leg back to the first
                // serial.
                if (startIndx == serials.Count)
                {
                    AddLoopResult(vectorPaths);
                    return;
                }

                // Serials must be boxed uint values, or the unboxing throws InvalidCastException.
                uint serial = (uint)serials[startIndx];
                Brimeto.Vce.Coordinates.Point stationPoint;
                Brimeto.Vce.Coordinates.Point targetPoint;
                ArrayList subsequentLoopVectors;

                // 目标 1 的观测数据
                foreach (IRawDataBase observation in container.GetObservationsTo(serial))
                {
                    RTKVector vector = observation as RTKVector;
                    if (vector == null)
                        continue;
                    if (vector.Status == ObservationStatus.Rough)
                        continue;

                    stationPoint = container.RawDataAccess.FindPoint(vector.Station) as Brimeto.Vce.Coordinates.Point;
                    targetPoint = container.RawDataAccess.FindPoint(vector) as Brimeto.Vce.Coordinates.Point;

                    // Keeps vectors measured into this serial from the next point; these run
                    // against the loop order and are tagged REVERSE_RTK_THETA.
                    if (targetPoint.SerialNumber != serial)
                        continue;

                    // The modulo wraps the last step back to the first serial, which closes the
                    // loop.
                    if (stationPoint.SerialNumber != (uint)serials[(startIndx + 1) % serials.Count])
                        continue;

                    // Copying the path keeps sibling branches from sharing legs.
                    subsequentLoopVectors = new ArrayList(vectorPaths);
                    LoopVector temp = new LoopVector(
                        vector,
                        Constants.REVERSE_RTK_THETA);
                    temp.to_point = targetPoint;
                    temp.from_point = stationPoint;
                    subsequentLoopVectors.Add(temp);

                    DetermineLoopClosure(container, startIndx + 1, serials, subsequentLoopVectors);
                }

                // 目标 2 的观测数据
                foreach (IRawDataBase observation in container.GetObservationsFrom(serial))
                {
                    RTKVector vector = observation as RTKVector;
                    if (vector == null)
                        continue;

                    if (vector.Status == ObservationStatus.Rough)
                        continue;

                    stationPoint = container.RawDataAccess.FindPoint(vector.Station) as Brimeto.Vce.Coordinates.Point;
                    targetPoint = container.RawDataAccess.FindPoint(vector) as Brimeto.Vce.Coordinates.Point;

                    // Keeps vectors measured from this serial to the next point; these run along
                    // the loop order and are tagged RTK_THETA.
                    if (stationPoint.SerialNumber != serial)
                        continue;

                    if (targetPoint.SerialNumber != (uint)serials[(startIndx + 1) % serials.Count])
                        continue;

                    subsequentLoopVectors = new ArrayList(vectorPaths);
                    LoopVector temp = new LoopVector(
                        vector,
                        Constants.RTK_THETA);
                    temp.from_point = stationPoint;
                    temp.to_point = targetPoint;
                    subsequentLoopVectors.Add(temp);

                    DetermineLoopClosure(container, startIndx + 1, serials, subsequentLoopVectors);
                }
            }
        }
    }
}
