// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.BatchSettings of the host application's SDK: the settings of a batch: coordinate system, scan generation, classification and exports. A part whose inner fields no caller reads is kept as the JSON the file holds.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class BatchSettings
    {
        public CSDInformation CoordinatesSystem { get; set; }
        public ScanGenerationOptions ScanGenerationOptions { get; set; }
        public object ClassificationSettings { get; set; }
        public object ExportToLASSplitSettings { get; set; }
        public object ExportToSolv3DSettings { get; set; }
        public DeviceExportSettings ExportToTopodotSettings { get; set; }
        public DeviceExportSettings ExportToTMXSettings { get; set; }
    }
}
