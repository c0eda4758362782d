// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.DeviceExportSettings of the host application's SDK: an export of a batch, per scanner kind (kept as the JSON the file holds).
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class DeviceExportSettings
    {
        public object MX9Settings { get; set; }
        public object MX50Settings { get; set; }
    }
}
