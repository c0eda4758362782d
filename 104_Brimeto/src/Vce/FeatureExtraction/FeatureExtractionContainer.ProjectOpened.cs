using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.FeatureExtraction
{
    // The rest of FeatureExtractionContainer that its other file uses.
    public partial class FeatureExtractionContainer
    {
        private const byte DEFAULT_FILL_TRANSPARENCY = 128;

        static void MonitorModelLoading_ProjectOpened(object sender, ProjectEventArgs e)
        {
            var container = GetUniqueInstanceOrNull(e.Project)
                ?? e.Project.GetMemberContainer(MandatoryContainers.Root).Add(typeof(FeatureExtractionContainer)) as FeatureExtractionContainer;
            s_uniqueSerialNumber = container.SerialNumber;
        }
    }
}
