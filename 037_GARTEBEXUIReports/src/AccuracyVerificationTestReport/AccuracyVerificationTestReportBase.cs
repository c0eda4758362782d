/*
 * Abstract base for an accuracy verification test report that is rendered only as XML. Rendering
 * is gated by the subclass's ReadyToWrite flag. When the flag is false, ReportRenderingBegin
 * launches the report's command and cancels rendering. When it is true, Write builds a root node
 * with the survey date, company, surveyor and device, then calls the subclass's WriteOptionalData,
 * then lists the pictures. Company and surveyor names are read from the report definition in
 * InitializeSettings, edited through the nested LocalPropertiesBase grid, and written back through
 * SetCompanyName and SetSurveyorName. Subclasses also supply CreatePictureInfomations and use the
 * protected helpers to add coordinates, measurement records and millimetre values.
 */
using System;
using System.Globalization;
using System.Linq;
using GARTEBEX.UI.Reports.StatusReport;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.ReportEngine.PropertyProvider;
using Brimeto.Vce.Resources;
using ViewModel;
using ViewModel.VCL.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Controls;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.Reports.AccuracyVerificationTestReport
{
    public abstract class AccuracyVerificationTestReportBase : ReportBase
    {
        /// <summary>
        /// When the definition is not a customer report, this is built once and reused on later
        /// GetProperties calls; for a customer report, each call replaces it.
        /// </summary>
        protected LocalPropertiesBase m_LocalProperties;
        /// <summary>
        /// Assigned only inside Write, so AddCoordinateValueToNode and AddValueAsMillMeter work
        /// only when called from WriteOptionalData or later in the same Write.
        /// </summary>
        internal UnitConverter m_UnitConverter;

        /// <summary>
        /// Checked by both ReportRenderingBegin and ShowReport, so a report that is not ready is
        /// neither rendered nor shown.
        /// </summary>
        protected abstract bool ReadyToWrite { get; }

        /// <summary>
        /// An empty value here makes Write fall back to the project's UserInfo instead.
        /// </summary>
        private string m_CompanyName, m_SurveyorName;

        private const string CompanyNameKey = "CompanyName";
        private const string SurveyorKey = "Surveyor";

        /// <summary>
        /// Filled by the subclass's CreatePictureInfomations; the PictureInfomations getter
        /// rebuilds it whenever it is null or empty.
        /// </summary>
        protected List<PictureInfomation> m_PictureInfomations;

        private bool m_Successed;
        private string m_ErrorMessage = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks "no date entered"; Write then emits an empty survey date.
        /// </summary>
        private DateTime m_SurveyDate = DateTime.MinValue;
        private string m_DeviceMaker = string.Empty;
        private string m_DeviceName = string.Empty;
        private string m_Place = string.Empty;
        private Point3D m_TLSPoint1 = Point3D.Undefined;
        private Point3D m_TLSPoint2 = Point3D.Undefined;
        private double m_Tolerance;
        private string m_Weather = string.Empty;
        private string m_Temperature = string.Empty;

        public AccuracyVerificationTestReportBase(Project project)
            : base(project)
        {
        }

        public override ReportFormat SupportedReportFormats
        {
            get { return ReportFormat.XML; }
        }

        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // The launched command, identified by Key, collects the missing input; cancelling here
            // stops the empty report from being produced in the meantime.
            if (!ReadyToWrite)
            {
                // Passes the current definition along only when one exists, using the overload
                // without it otherwise.
                if (this.m_ReportDefinition == null)
                    InputSettings.CommandLauncher.Launch(Key, null);
                else
                    InputSettings.CommandLauncher.Launch(Key, null, base.ReportDefinition);
                e.Cancel = true;
            }
        }

        public override void ShowReport(IReportRenderingContext context)
        {
            if (ReadyToWrite)
            {
                base.ShowReport(context);
            }
        }

        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            // Missing keys yield empty strings, which Write treats as "use the project defaults".
            m_CompanyName = definition.GetString(CompanyNameKey, "");
            m_SurveyorName = definition.GetString(SurveyorKey, "");

            definition = ReportHelper.GetDefaultDefenition(Project as Project, definition);
        }

        public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
        {
            // For a customer report, the grid is bound to a fresh report created from its GUID; if
            // creation returns null, it falls back to this instance. LocalPropertiesBase casts its
            // report to this class, so the created report must derive from it.
            if (base.ReportDefinition.IsCustomerReport)
            {
                ReportBase report = ReportManager.CreateReport(m_ReportDefinition.ReportGuid, base.Project as Brimeto.Vce.Core.Components.Project);
                if (report != null)
                {
                    m_LocalProperties = new LocalPropertiesBase(report);
                }
            }
            if (m_LocalProperties == null)
            {
                m_LocalProperties = new LocalPropertiesBase(this);
            }
            return m_LocalProperties;
        }

        /// <summary>
        /// Writes and saves the definition only when the value actually changed, avoiding a save on
        /// every grid edit. companyName must not be null, because Equals is called on it.
        /// </summary>
        private void SetCompanyName(string companyName)
        {
            if (!companyName.Equals(m_CompanyName))
            {
                base.ReportDefinition.SetValue(CompanyNameKey, companyName);
                base.ReportDefinition.SaveSettings();
                m_CompanyName = companyName;
            }
        }

        /// <summary>
        /// Same change-then-save rule as SetCompanyName, for the surveyor key.
        /// </summary>
        private void SetSurveyorName(string surveyorName)
        {
            if (!surveyorName.Equals(m_SurveyorName))
            {
                base.ReportDefinition.SetValue(SurveyorKey, surveyorName);
                base.ReportDefinition.SaveSettings();
                m_SurveyorName = surveyorName;
            }
        }

        /// <summary>
        /// Set to true only at the very end of Write, so it stays false if any step before that
        /// throws.
        /// </summary>
        public bool Successed { get { return m_Successed; } private set { m_Successed = value; } }
        public string ErrorMessage { get { return m_ErrorMessage; } private set { m_ErrorMessage = value; } }

        public DateTime SurveyDate { get { return m_SurveyDate; } set { m_SurveyDate = value; } }
        public string DeviceMaker { get { return m_DeviceMaker; } set { m_DeviceMaker = value; } }
        public string DeviceName { get { return m_DeviceName; } set { m_DeviceName = value; } }
        public string Place { get { return m_Place; } set { m_Place = value; } }

        public Point3D TLSPoint1 { get { return m_TLSPoint1; } set { m_TLSPoint1 = value; } }
        public Point3D TLSPoint2 { get { return m_TLSPoint2; } set { m_TLSPoint2 = value; } }
        public double Tolerance { get { return m_Tolerance; } set { m_Tolerance = value; } }

        public string Weather { get { return m_Weather; } set { m_Weather = value; } }
        public string Temperature { get { return m_Temperature; } set { m_Temperature = value; } }

        public List<PictureInfomation> PictureInfomations
        {
            get
            {
                // Lazy build: the first access, normally from Write, triggers the subclass's
                // CreatePictureInfomations.
                if (m_PictureInfomations == null || !m_PictureInfomations.Any())
                    CreatePictureInfomations();
                return m_PictureInfomations;
            }
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // The report requires only the Viewer feature.
                return new Feature[] { Feature.Viewer };
            }
        }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // promptUser and filter are ignored; the report is available whenever a project is
            // present.
            return base.Project != null;
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            // A new converter is created on each Write, so unit settings are re-read from the
            // project every time.
            m_UnitConverter = new UnitConverter(this.Project as Project);

            CYRAREX_ProgressBar.SetProgress(0);

            IReportNode iReportNode = stream.CreateRootNode(StrongTypedStringTable.AccuracyVerificationTestReport_FormatCaption);
            // A ja-JP culture with its calendar replaced by JapaneseCalendar, so the year in the
            // "yyyy/MM/dd" output comes from that calendar rather than the Gregorian one.
            CultureInfo invariantCulture = new CultureInfo("ja-JP");
            invariantCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
            // Coordinates are emitted as bare metre numbers without unit suffixes; these settings
            // also apply to the values that subclasses write through the helpers.
            m_UnitConverter.AddSuffix = false;
            m_UnitConverter.OutputCoordinateType = LinearType.Meter;

            // Compares OLE Automation dates to detect the unset MinValue sentinel.
            if (SurveyDate.ToOADate() != DateTime.MinValue.ToOADate())
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_SurveyDate, SurveyDate.ToString("yyyy/MM/dd", invariantCulture));
            }
            else
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_SurveyDate, "");
            }

            if (string.IsNullOrEmpty(m_CompanyName))
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_CompanyName, (this.Project as Project).UserInfo.CompanyName);
            }
            else
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_CompanyName, m_CompanyName);
            }
            if (string.IsNullOrEmpty(m_SurveyorName))
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Prop_SurveyorName, (this.Project as Project).UserInfo.FieldOperatorName);
            }
            else
            {
                iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Prop_SurveyorName, m_SurveyorName);
            }

            iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_DeviceMaker, DeviceMaker);
            iReportNode.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_DeviceName, DeviceName);

            // The image node is created before WriteOptionalData runs but filled only after it, so
            // subclass data and the picture list end up under separate nodes.
            IReportNode imageNode = iReportNode.CreateChildNode(StrongTypedStringTable.AccuracyVerificationTestReport_Key_ImangeInformation);

            WriteOptionalData(iReportNode);

            foreach (var pic in PictureInfomations)
            {
                // Each picture is written with its Key as the element name and its Path as the
                // value; a path never assigned is written as null.
                imageNode.Add(pic.Key, pic.Path);
            }

            Successed = true;
        }

        /// <summary>
        /// Labels follow the project's axis convention. For point X=100, Y=200 with an EN display
        /// order, the X label gets easting 100 and the Y label gets northing 200; otherwise the
        /// labels swap, so Y holds 100 and X holds 200. Z is always the elevation.
        /// </summary>
        protected void AddCoordinateValueToNode(IReportNode node, Point3D point)
        {
            if (!IsNorthingXAxis())
            {
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_X, m_UnitConverter.ToCoordinateValue(point.X, CoordinateType.Easting, 0));
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Y, m_UnitConverter.ToCoordinateValue(point.Y, CoordinateType.Northing, 0));
            }
            else
            {
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Y, m_UnitConverter.ToCoordinateValue(point.X, CoordinateType.Easting, 0));
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_X, m_UnitConverter.ToCoordinateValue(point.Y, CoordinateType.Northing, 0));
            }
            node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Z, m_UnitConverter.ToCoordinateValue(point.Z, CoordinateType.Elevation, 0));
        }

        /// <summary>
        /// Only the three EN orders return false; every other CoordinateOrder value is treated as
        /// northing-first.
        /// </summary>
        protected bool IsNorthingXAxis()
        {
            switch (this.Project.Units.Coordinate.DisplayType)
            {
                case CoordinateOrder.ENGrid:
                case CoordinateOrder.ENLocalGrid:
                case CoordinateOrder.ENState:
                    return false;
            }
            return true;
        }

        protected abstract void WriteOptionalData(IReportNode reportNode);

        protected abstract void CreatePictureInfomations();

        /// <summary>
        /// Key and Caption are fixed at construction, while Path is assigned later by the subclass.
        /// ToString returns Caption, so lists of these objects display their captions.
        /// </summary>
        public class PictureInfomation
        {
            private string m_Key;
            private string m_Caption;
            private string m_Path;
            public PictureInfomation(string key, string caption)
            {
                Key = key;
                Caption = caption;
            }
            public override string ToString()
            {
                return Caption;
            }
            public string Key { get { return m_Key; } private set { m_Key = value; } }
            public string Caption { get { return m_Caption; } private set { m_Caption = value; } }
            public string Path { get { return m_Path; } set { m_Path = value; } }
        }

        /// <summary>
        /// Property-grid set that removes the standard selection, header, footer, float and
        /// automatic-display entries and adds two text fields for company and surveyor.
        /// </summary>
        protected class LocalPropertiesBase : ReportProperties
        {
            private PGObjectData m_CompanyNameData;
            private PGObjectData m_SurveyorNameData;

            public LocalPropertiesBase(ReportBase report)
                : base(report)
            {
                Remove(m_PGOAutomaticDisplayOptions);
                IList<PGObjectData> propData = new List<PGObjectData>();
                // The initial grid values are taken from the report's current fields at
                // construction time.
                m_CompanyNameData = new PGObjectData(((AccuracyVerificationTestReportBase)m_Report).m_CompanyName, StrongTypedStringTable.AccuracyVerificationTestReport_Prop_CompanyName,
                    StrongTypedStringTable.AccuracyVerificationTestReport_Prop_CompanyNameDesc, "");
                propData.Add(m_CompanyNameData);
                m_SurveyorNameData = new PGObjectData(((AccuracyVerificationTestReportBase)m_Report).m_SurveyorName, StrongTypedStringTable.AccuracyVerificationTestReport_Prop_SurveyorName,
                    StrongTypedStringTable.AccuracyVerificationTestReport_Prop_SurveyorNameDesc, "");
                propData.Add(m_SurveyorNameData);
                // Each edit is persisted immediately through the report's setter, and the grid is
                // then marked dirty.
                m_CompanyNameData.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnCompanyNameChanged);
                m_SurveyorNameData.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnSurveyorNameChanged);
                base.Remove(m_PGOReportSelection);
                base.Remove(m_PGOReportHeader);
                base.Remove(m_PGOShowViewFloated);
                base.Remove(m_PGOReportFooter);
                base.AddPropertyObjects(propData);
            }

            private void OnCompanyNameChanged(object sender)
            {
                ((AccuracyVerificationTestReportBase)m_Report).SetCompanyName((string)m_CompanyNameData.Value);
                base.SetDirty();
            }

            private void OnSurveyorNameChanged(object sender)
            {
                ((AccuracyVerificationTestReportBase)m_Report).SetSurveyorName((string)m_SurveyorNameData.Value);
                base.SetDirty();
            }

            /// <summary>
            /// Copies the grid values straight into the fields, bypassing the setters, so no
            /// definition save happens here.
            /// </summary>
            protected override bool Save()
            {
                ((AccuracyVerificationTestReportBase)m_Report).m_CompanyName = (string)m_CompanyNameData.Value;
                ((AccuracyVerificationTestReportBase)m_Report).m_SurveyorName = (string)m_SurveyorNameData.Value;
               return base.Save();
            }
        }

        /// <summary>
        /// Writes weather, temperature and place in that order. A temperature that parses as a
        /// number under the current culture, such as "25.5", is wrapped in the resource format
        /// string; text such as "approx 20" is written unchanged.
        /// </summary>
        protected void AddMeasurementRecord(IReportNode node)
        {
            node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Weather, Weather);
            double doubleValue;
            if (double.TryParse(Temperature, out doubleValue))
            {
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Temperature,
                    string.Format(StrongTypedStringTable.AccuracyVerificationTestReport_TemperatureFormat, Temperature));
            }
            else
                node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Temperature, Temperature);
            node.Add(StrongTypedStringTable.AccuracyVerificationTestReport_Key_Place, Place);
        }

        protected void AddValueAsMillMeter(IReportNode node, string key, double valueInMeter, int additionalDecimals = 0)
        {
            // The conversion from metres is done by the converter; additionalDecimals, which
            // defaults to 0, is passed through to it unchanged.
            node.Add(key, m_UnitConverter.ToLinearMillimeterValue(valueInMeter, additionalDecimals));
        }

        protected string TrimLastZero(string text)
        {
            // Text without a "." is returned as is, so integer zeros survive: "100" stays "100".
            // Otherwise trailing zeros and then a bare point are removed: "1.500" becomes "1.5",
            // and "2.000" becomes "2".
            if (!text.Contains("."))
                return text;
            return text.TrimEnd('0').TrimEnd('.');
        }
    }
}
