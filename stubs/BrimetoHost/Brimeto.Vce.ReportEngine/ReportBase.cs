// Stand-in for Brimeto.Vce.ReportEngine.ReportBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;

namespace Brimeto.Vce.ReportEngine
{
    /// <summary>The base of the host's reports: their key, licence, formats, settings and rendering steps.</summary>
    public abstract class ReportBase
    {
        protected string m_Name = string.Empty;
        protected string m_Description = string.Empty;

        /// <summary>The project the report is made for.</summary>
        public Project Project { get; set; }

        /// <summary>The definition (settings, layout) the report was initialized with.</summary>
        public IReportDefinition ReportDefinition { get; private set; }

        /// <summary>The licence features the report needs; none by default.</summary>
        public virtual Feature[] LicenseCodes => new Feature[0];

        public virtual string Key => GetType().FullName;

        public virtual ReportFormat SupportedReportFormats => ReportFormat.RDLC;

        public virtual PGObjectCollection GetProperties() => new PGObjectCollection();

        public virtual void InitializeSettings(IReportDefinition definition)
        {
            ReportDefinition = definition;
        }

        /// <summary>A report is available once it has a project.</summary>
        public virtual bool IsAvailable(bool promptUser, IReportDataFilter filter) => Project != null;

        public virtual void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
        }

        public virtual void ShowReport(IReportRenderingContext context)
        {
        }

        public virtual void Write(IReportStream stream, IReportRenderingContext context)
        {
        }

        protected ReportBase()
        {
        }

        protected ReportBase(Project project)
        {
            Project = project;
        }

        /// <summary>The definition the report was initialized with (null before).</summary>
        protected IReportDefinition m_ReportDefinition => ReportDefinition;

        /// <summary>Called when the shown report is exported.</summary>
        public virtual void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>The report's own settings.</summary>
        protected Brimeto.Vce.Reports.ReportSettings m_Settings = new Brimeto.Vce.Reports.ReportSettings();

        /// <summary>What the report's header and footer show.</summary>
        public ReportHeaderSettings ReportHeader { get; } = new ReportHeaderSettings();
        public ReportFooterSettings ReportFooter { get; } = new ReportFooterSettings();
        /// <summary>The report's name and description.</summary>
        public string Name { get => m_Name; set => m_Name = value; }
        public string Description { get => m_Description; set => m_Description = value; }

        /// <summary>Whether the report's data is saved to disk when it is rendered.</summary>
        public bool SaveReportDataToDisk { get; set; } = true;

        /// <summary>Releases the report.</summary>
        public void Dispose() => Dispose(true);

        /// <summary>The project the report is made for (the name the reports read it by).</summary>
        protected Project m_Project => Project;
    }
}
