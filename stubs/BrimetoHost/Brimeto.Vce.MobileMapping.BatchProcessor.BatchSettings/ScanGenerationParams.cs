// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.ScanGenerationParams of the host application's SDK: how the scans of one scanner kind are generated.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class ScanGenerationParams
    {
        public ColorizationOptions ColorizationOptions { get; set; }
    }
}
