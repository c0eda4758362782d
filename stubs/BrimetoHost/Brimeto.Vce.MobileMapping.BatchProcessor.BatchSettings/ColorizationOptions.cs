// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings.ColorizationOptions of the host application's SDK: whether generated scans are coloured from the images.
namespace Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings
{
    public class ColorizationOptions
    {
        public bool Colorize { get; set; }
    }
}
