// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.ScanGenerationOptions of the host application's SDK: the scan generation of a batch, per scanner kind.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class ScanGenerationOptions
    {
        public ScanGenerationParams MX9 { get; set; }
        public ScanGenerationParams MX50 { get; set; }
    }
}
