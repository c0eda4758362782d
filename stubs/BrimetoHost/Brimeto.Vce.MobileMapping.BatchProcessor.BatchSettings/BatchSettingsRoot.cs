// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.BatchSettingsRoot of the host application's SDK: the root of a batch settings file (JSON): its settings.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class BatchSettingsRoot
    {
        public BatchSettings Settings { get; set; }
    }
}
