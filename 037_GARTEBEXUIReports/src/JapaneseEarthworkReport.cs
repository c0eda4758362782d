/*
 * Produces a DOCX earthwork volume report from results held by an attached
 * EarthWorkReportCalculator. SetCalculator must run before Write, because Write dereferences the
 * calculator directly and the Dorsatra export settings are copied into it only when it is
 * attached. InitializeSettings loads the heatmap flag and color map from the report definition,
 * and the nested property sheet edits them, saving each change back through the private setters.
 * Write adds the summary values to a root node, can hand the heatmap settings to a mesh calculator
 * for its detail file, and then removes the volume object unless it is to be kept.
 * RunPostProcessing can then export the written file.
 */
namespace GARTEBEX.UI.Reports
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Vce.ReportEngine;
    using System.Runtime.InteropServices;
    using Brimeto.Vce.Interfaces.Report;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.UI.Wrapper;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.Graphics;
    using GARTEBEX.UI.Reports.EarthworkCalculator;
    using Brimeto.Vce.Interfaces.ProjectSettings;
    using Brimeto.Vce.License;
    using Brimeto.Vce.Interfaces.Client;
    using System.ComponentModel;
    using System.Linq;
    using Brimeto.Properties;
    using System.Windows.Forms;

    [Report, Guid("2F13A1DB-FAFA-4B64-A6CD-2520D8CB5653")]
    public class JapaneseEarthworkReport : ReportBase, IDocxReportExtension
    {
        /// <summary>
        /// These setting keys are shared by the two setters and InitializeSettings; renaming either
        /// one leaves values already saved under the old key unread, so the defaults apply.
        /// </summary>
        static string OutputColorHeatmapKey = "Options.OutputColorHeatmap";
        static string ColorMapTypeKey = "Options.ColorMapType";

        /// <summary>
        /// Source of every value Write emits; it stays null until SetCalculator runs, and
        /// ShowReport shows nothing while it is null.
        /// </summary>
        private EarthWorkReportCalculator m_Calculator;

        /// <summary>
        /// Cached property sheet, reused on later GetProperties calls unless the definition is a
        /// customer report.
        /// </summary>
        private JapaneseEarthworkRerportProperties m_Property;

        private bool m_OutputDetail = false;

        public bool OutputDetail
        {
            get { return m_OutputDetail; }
            set { m_OutputDetail = value; }
        }

        private bool m_CreateVolumeObject = false;

        public bool CreateVolumeObject
        {
            get { return m_CreateVolumeObject; }
            set { m_CreateVolumeObject = value; }
        }

        /// <summary>
        /// Starts false here, but the constructor sets it to true, and InitializeSettings then
        /// overwrites it from the definition with true as the default.
        /// </summary>
        private bool m_OutputColorHeatmap = false;

        /// <summary>
        /// Defaults to the enum value 0, both here and when the definition holds no stored color
        /// map.
        /// </summary>
        private GridVolumeColorMap m_ColorMap;

        public JapaneseEarthworkReport(Project project)
           : base(project)
        {
            m_OutputColorHeatmap = true;
            m_DocTitle = string.Empty;
            m_Name = StrongTypedStringTable.JapaneseEarthworkReport_Name;
            m_Description = StrongTypedStringTable.JapaneseEarthworkReport_Description;
        }

        private void SetOutputColorHeatmap(bool show)
        {
            // Returns early when the value is unchanged, so repeated events with the same value
            // cause no definition write and no SaveSettings call.
            if (show.Equals(m_OutputColorHeatmap)) return;
            m_OutputColorHeatmap = show;
            ReportDefinition.SetValue(OutputColorHeatmapKey, show);
            ReportDefinition.SaveSettings();
        }

        private void SetColorMap(GridVolumeColorMap map)
        {
            if (map.Equals(m_ColorMap)) return;
            m_ColorMap = map;
            // Stored as its integer value; InitializeSettings casts the int back, so reordering
            // the enum members would remap saved choices.
            ReportDefinition.SetValue(ColorMapTypeKey, (int)map);
            ReportDefinition.SaveSettings();
        }

        /// <summary>
        /// Copies the Dorsatra options and the report name by value when the calculator is
        /// attached; setting those properties afterwards does not reach the calculator unless
        /// SetCalculator is called again.
        /// </summary>
        public void SetCalculator(EarthWorkReportCalculator cal)
        {
            m_Calculator = cal;
            m_Calculator.DorsatraDocumentTitle = DorsatraDocumentTitle;
            m_Calculator.ReportName = Name;
            m_Calculator.OutputToDorsatra = OutputToDorsatra;
            m_Calculator.DorsatraOpenPdf = DorsatraOpenPdf;
            m_Calculator.DorsatraConvertToPdf = DorsatraConvertToPdf;
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.ACVC_CL };
            }
        }

        public override string Key
        {
            get
            {
                return "ショベル系掘削用土工計算書の合否判定";
            }
        }

        public override ReportFormat SupportedReportFormats
        {
            get { return ReportFormat.Docx; }
        }

        private bool m_DorsatraDocumentTitle = false;

        public bool OutputToDorsatra
        {
            get { return m_DorsatraDocumentTitle; }
            set { m_DorsatraDocumentTitle = value; }
        }

        private string m_DocTitle = string.Empty;

        public string DorsatraDocumentTitle
        {
            get
            {
                return m_DocTitle;
            }
            set
            {
                m_DocTitle = value;
            }
        }

        private bool m_DorsatraConvertToPdf = false;

        public bool DorsatraConvertToPdf
        {
            get
            {
                return m_DorsatraConvertToPdf;
            }
            set
            {
                m_DorsatraConvertToPdf = value;
            }
        }

        private bool m_DorsatraOpenPdf = false;

        public bool DorsatraOpenPdf
        {
            get
            {
                return m_DorsatraOpenPdf;
            }
            set
            {
                m_DorsatraOpenPdf = value;
            }
        }

        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            // Replaces the passed definition with the one ReportHelper returns, so both settings
            // are read from that object rather than from the argument.
            definition = ReportHelper.GetDefaultDefenition(Project as Project, definition);
            // Example: a definition that never saved a color map yields (GridVolumeColorMap)0, and
            // a missing heatmap flag yields true, which matches the constructor.
            m_ColorMap = (GridVolumeColorMap)definition.GetInt(ColorMapTypeKey, 0);
            m_OutputColorHeatmap = definition.GetBool(OutputColorHeatmapKey, true);
        }

        public static string GetStyleName(Project project)
        {
            var defs = ReportManager.GetReportDefinitions(project);
            var first = defs.FirstOrDefault(d => d.ReportDefinitionGuid == typeof(JapaneseEarthworkReport).GUID);
            return string.Empty; 
        }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // Ignores promptUser and filter; availability depends only on a project being present.
            return Project != null;
        }

        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // Passes the report definition to the display command only when the backing field is
            // set; otherwise the command launches with no definition argument.
            if (m_ReportDefinition != null)
            {
                InputSettings.CommandLauncher.Launch("Command.JapaneseEarthworkReportDisplay", null, ReportDefinition);
            }
            else
            {
                InputSettings.CommandLauncher.Launch("Command.JapaneseEarthworkReportDisplay", null);
            }
        }

        public override void ShowReport(IReportRenderingContext context)
        {
            // Renders nothing when no calculator is attached or its calculation failed, so a
            // failed run leaves no view instead of an empty report.
            if (m_Calculator != null)
            {
                if (m_Calculator.CalculationSucceeded)
                {
                    base.ShowReport(context);
                }
            }
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            IReportNode base_node;
            // Stops before creating the root node when the calculation failed or produced no
            // result, so nothing is written to the stream.
            if (!m_Calculator.CalculationSucceeded || m_Calculator.Result == null)
            {
                return;
            }
            var result = m_Calculator.Result;
            base_node = stream.CreateRootNode("出来形管理 盛土・切土数量計算書");
            base_node.Add("測定対象 Measuring object", result.InitialSurface);
            base_node.Add("最終起工測量 Final surface", result.FinalSurface);
            base_node.Add("締固め率 Degree of compaction", result.EvaluatedArea);
            base_node.Add("計算方法 Computation method", result.ComputaionMethod);
            base_node.Add("切土量 Cut volume", result.CutVolume);
            base_node.Add("盛土量 Fill volume", result.FillVolume);
            base_node.Add("参考：総量Gross volume", result.ComputedVolume);
            // Rows whose value is NaN are left out instead of being written.
            if (!double.IsNaN(result.MaxElevation))
            {
                base_node.Add("最大標高Maximum elevation", result.MaxElevation);
            }
            if (!double.IsNaN(result.MaxElevation))
            {
                base_node.Add("最小標高Minimum elevation", result.MinElevation);
            }
            if (!double.IsNaN(result.AverageHeight))
            {
                base_node.Add("平均標高H Average height", result.AverageHeight);
            }
            // Detail output is opt-in, and the heatmap settings are copied only into a
            // MeshEarthwrokCalculator; other calculator types produce their detail file without
            // them.
            if (OutputDetail)
            {
                var meshCal = m_Calculator as MeshEarthwrokCalculator;
                if (meshCal != null)
                {
                    // Set just before OutputDetailFile, so the detail file uses the sheet's
                    // current heatmap flag and color map.
                    meshCal.m_OutputColorHeatmap = m_OutputColorHeatmap;
                    meshCal.m_ColorMap = m_ColorMap;
                }
                m_Calculator.OutputDetailFile();
            }
            // Example: CreateVolumeObject set to true with the TIN method still deletes the
            // object; it survives only when CreateVolumeObject is true and the method is not TIN.
            if (!CreateVolumeObject || m_Calculator.ComputationMethod == ComputationMethodType.TIN)
            {
                m_Calculator.DeleteVolumeObject();
            }
        }

        public override PGObjectCollection GetProperties()
        {
            // For a customer report, the sheet binds to a fresh report created from the
            // definition's ReportGuid, so edits change that instance's settings rather than this
            // one's, and a new sheet is built on every call.
            if (ReportDefinition.IsCustomerReport)
            {
                var report = ReportManager.CreateReport(m_ReportDefinition.ReportGuid, Project as Project);
                if (report != null)
                {
                    m_Property = new JapaneseEarthworkRerportProperties(report);
                }
            }
            // Falls back to this report when the definition is not a customer report or when
            // creating the report returned null.
            if (m_Property == null)
            {
                m_Property = new JapaneseEarthworkRerportProperties(this);
            }
            return m_Property;
        }

        private class JapaneseEarthworkRerportProperties : ReportProperties
        {
            private PGObjectData heatmapOptions;

            private PGObjectData colorMapOptions;

            public JapaneseEarthworkRerportProperties(ReportBase report)
                : base(report)
            {
                // Drops five inherited entries before adding the two report-specific ones below.
                Remove(m_PGOAutomaticDisplayOptions);
                Remove(m_PGOShowViewFloated);
                Remove(m_PGOReportSelection);
                Remove(m_PGOReportHeader);
                Remove(m_PGOReportFooter);
                // Initial values are taken from the bound report's fields at construction, so the
                // sheet does not refresh if those fields change later.
                heatmapOptions = new PGObjectData(((JapaneseEarthworkReport)m_Report).m_OutputColorHeatmap,
                StrongTypedStringTable.JapaneseEarthworkReport_Options_OutputColorHeatmap_Name,
                StrongTypedStringTable.JapaneseEarthworkReport_Options_OutputColorHeatmap_Description, string.Empty, new List<Attribute>() { new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)) }, false);
                colorMapOptions = new PGObjectData(((JapaneseEarthworkReport)m_Report).m_ColorMap,
                StrongTypedStringTable.JapaneseEarthworkReport_Options_ColorMapType_Name,
                StrongTypedStringTable.JapaneseEarthworkReport_Options_ColorMapType_Description, string.Empty, new List<Attribute>() { new TypeConverterAttribute(typeof(GridVolumeColorMapTypeConverter)) }, false);
                // Each handler pushes the edited value into the report at once, persisting it
                // through the setter, and then marks the sheet dirty.
                heatmapOptions.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OutputColorHeatmapChange);
                colorMapOptions.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(ColorMapChange);
                List<PGObjectData> list = new List<PGObjectData>();
                list.Add(heatmapOptions);
                list.Add(colorMapOptions);
                AddPropertyObjects(list);
            }

            private void OutputColorHeatmapChange(Object obj)
            {
                ((JapaneseEarthworkReport)m_Report).SetOutputColorHeatmap((bool)heatmapOptions.Value);
                SetDirty();
            }

            private void ColorMapChange(Object obj)
            {
                ((JapaneseEarthworkReport)m_Report).SetColorMap((GridVolumeColorMap)colorMapOptions.Value);
                SetDirty();
            }

            /// <summary>
            /// Writes both values straight into the report fields, bypassing the setters, so no
            /// SaveSettings call happens here before base.Save.
            /// </summary>
            protected override bool Save()
            {
                ((JapaneseEarthworkReport)m_Report).m_OutputColorHeatmap = (bool)heatmapOptions.Value;
                ((JapaneseEarthworkReport)m_Report).m_ColorMap = (GridVolumeColorMap)colorMapOptions.Value;
                return base.Save();
            }
        }

        public Boolean RunPostProcessing(string outputFilePath)
        {
            // Exports the written Word file only when OutputToDorsatra is set; otherwise it
            // returns false without touching the file.
            if (OutputToDorsatra)
            {
                return ExportReportToDorsatraExtension.ExportWordToDorsatra(Project, outputFilePath, DorsatraConvertToPdf, DorsatraDocumentTitle, DorsatraOpenPdf);
            }
            else
            {
                return false;
            }
        }

            // The command the print button of the report's panel (in 084) runs, the host's print command.
        public static string PrintCommandKey => Brimeto.Vce.ReportEngine.PrintCmd.PrintCommandKey;
}
}
