// Stand-in for Brimeto.Vce.Interfaces.Report.IReportDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Report
{
    /// <summary>A report's definition.</summary>
    public interface IReportDefinition
    {
        bool GetBool(string key, bool defaultValue);
        int GetInt(string key, int defaultValue);
        double GetDouble(string key, double defaultValue);
        string GetString(string key, string defaultValue);
        void SetValue(string key, object value);
        void SaveSettings();
        string Name { get; }
        System.Guid ReportGuid { get; }
        bool IsCustomerReport { get; }
        /// <summary>The layout (template) file the report is written with.</summary>
        string ActiveLayoutFile { get; }
        /// <summary>Sets the layout file and its format.</summary>
        void SetActiveLayoutFile(ReportFormat format, string file);
        /// <summary>The XML files the report's element layout and formatting are read from.</summary>
        string XmlLayoutDefinitionFile { get; set; }
        string XmlFormatterFile { get; set; }
        /// <summary>The format the report is rendered in.</summary>
        ReportFormat ActiveLayoutFormat { get; set; }
        /// <summary>Whether the report is listed on the host's report menu.</summary>
        bool PlaceOnMenu { get; set; }
        /// <summary>The key a report setting is stored under (qualified by the report).</summary>
        string FindQualifyKey(string key);
    }
}
