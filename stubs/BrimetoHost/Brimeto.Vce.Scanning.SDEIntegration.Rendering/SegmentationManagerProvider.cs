// Stand-in for Brimeto.Vce.Scanning.SDEIntegration.Rendering.SegmentationManagerProvider of the host application's SDK: the segmentation service of each project, made on first use.
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering
{
    public static class SegmentationManagerProvider
    {
        private static readonly ConditionalWeakTable<IProject, ISegmentationManager> managers = new ConditionalWeakTable<IProject, ISegmentationManager>();

        public static ISegmentationManager Provide(IProject project) => managers.GetValue(project, p => new SegmentationManager());
    }
}
