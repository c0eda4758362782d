// Stand-in for Brimeto.Vce.Scanning.SDEIntegration.Rendering.SegmentationManager of the host application's SDK: a project's segmentation service: whether its caches are paused and whether a preview is shown.
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering
{
    public class SegmentationManager : ISegmentationManager
    {
        /// <summary>How many callers have paused the service.</summary>
        public int PauseCount { get; private set; }

        /// <summary>Whether a segmentation preview is shown.</summary>
        public bool HasPreview { get; set; }

        public void PauseOn() => PauseCount++;

        public void PauseOff()
        {
            if (PauseCount > 0)
                PauseCount--;
        }

        public void RemovePreview()
        {
            HasPreview = false;
            PreviewedRegions.Clear();
        }

        /// <summary>The regions the preview shows (set by the host's segmentation).</summary>
        public System.Collections.Generic.List<uint> PreviewedRegions { get; } = new System.Collections.Generic.List<uint>();

        public System.Collections.Generic.IEnumerable<uint> GetPreviewedRegions() => PreviewedRegions.ToArray();

        /// <summary>Whether the preview is inside out.</summary>
        public bool PreviewInverted { get; private set; }

        private readonly System.Collections.Generic.HashSet<uint> segmented = new System.Collections.Generic.HashSet<uint>();

        public void InvertAllPreview() => PreviewInverted = !PreviewInverted;

        public void StartSegmentation()
        {
            segmented.UnionWith(PreviewedRegions);
            RemovePreview();
            PreviewInverted = false;
        }

        public void RemoveSegmentation(uint regionSerialNumber) => segmented.Remove(regionSerialNumber);

        public void RemoveAllSegmentations() => segmented.Clear();

        public void AddSegmentation(uint regionSerialNumber) => segmented.Add(regionSerialNumber);

        public bool IsSegmented(uint regionSerialNumber) => segmented.Contains(regionSerialNumber);

        public void RemovePreview(uint regionSerialNumber)
        {
            PreviewedRegions.Remove(regionSerialNumber);
            HasPreview = PreviewedRegions.Count > 0;
        }
    }
}
