// Stand-in for Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.IMxdbExportDataCollector of the host application's SDK:
// what gathers the data of a mission export; the commands run before the export say whether it may go on.
namespace Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors
{
    public interface IMxdbExportDataCollector
    {
        bool CanExport { get; set; }
    }
}
