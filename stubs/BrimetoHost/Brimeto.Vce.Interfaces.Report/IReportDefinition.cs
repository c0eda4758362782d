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
    }
}
