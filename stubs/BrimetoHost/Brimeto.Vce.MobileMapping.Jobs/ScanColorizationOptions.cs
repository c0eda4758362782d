// Stand-in for the host SDK's colouring options of scan processing (ScanProcessorOptions.ColorizationOptions): whether scans are coloured from the panoramic images, and how.
using Brimeto.Vce.MobileMapping.Helpers;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanColorizationOptions
    {
        public bool Colorize { get; set; }

        public LBColorProcessing LadybugColorProcessing { get; set; }
    }
}
