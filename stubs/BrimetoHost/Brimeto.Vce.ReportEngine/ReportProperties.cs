// Stand-in for Brimeto.Vce.ReportEngine.ReportProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.ProjectSettings;

namespace Brimeto.Vce.ReportEngine
{
    /// <summary>A report's properties as the property grid shows them, starting with the display and selection options.</summary>
    public class ReportProperties : PGObjectCollection
    {
        protected PGObjectData m_PGOAutomaticDisplayOptions = new PGObjectData();
        protected PGObjectData m_PGOReportSelection = new PGObjectData();

        public ReportProperties(ReportBase report)
        {
            this.report = report;
            Add(m_PGOAutomaticDisplayOptions);
            Add(m_PGOReportSelection);
        }

        private readonly ReportBase report;

        /// <summary>True when a property changed since the last save.</summary>
        private bool isDirty;

        protected void SetDirty()
        {
            isDirty = true;
        }

        protected virtual bool Save()
        {
            isDirty = false;
            return true;
        }

        protected PGObjectData m_PGOPlaceOnMenu = new PGObjectData();

        protected PGObjectData m_PGOShowViewFloated = new PGObjectData();
        protected PGObjectData m_PGOReportHeader = new PGObjectData();
        protected PGObjectData m_PGOReportFooter = new PGObjectData();
        protected PGObjectData m_PGOSaveReportDataToDisk = new PGObjectData();

        /// <summary>The report these properties belong to.</summary>
        protected ReportBase m_Report => report;

        /// <summary>Adds the report's own property objects after the common ones.</summary>
        protected void AddPropertyObjects(System.Collections.Generic.IEnumerable<PGObjectData> objects)
        {
            foreach (var data in objects) Add(data);
        }

        /// <summary>The properties of a report; with showFormat the format property is listed too.</summary>
        public ReportProperties(ReportBase report, bool showFormat) : this(report)
        {
            if (showFormat) Add(m_PGOReportFormat);
        }

        protected PGObjectData m_PGOReportFormat = new PGObjectData();

        /// <summary>Reads the properties again (after the report's settings changed).</summary>
        public void Refresh()
        {
            isDirty = false;
        }
    }
}
