// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.ISegmentationManager): the project's segmentation service; its geometry caches pause while an analysis runs.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface ISegmentationManager
    {
        void PauseOn();
        void PauseOff();

        /// <summary>Removes the preview of a segmentation (the points it would pick) from the views.</summary>
        void RemovePreview();

        /// <summary>The serial numbers of the regions a segmentation preview shows.</summary>
        System.Collections.Generic.IEnumerable<uint> GetPreviewedRegions();

        /// <summary>Turns the preview inside out (the points outside it are previewed).</summary>
        void InvertAllPreview();

        /// <summary>Clips the previewed regions to the preview.</summary>
        void StartSegmentation();

        void RemoveSegmentation(uint regionSerialNumber);

        void RemoveAllSegmentations();

        /// <summary>Marks the region as clipped.</summary>
        void AddSegmentation(uint regionSerialNumber);

        /// <summary>Whether the region is clipped.</summary>
        bool IsSegmented(uint regionSerialNumber);

        /// <summary>Takes one region out of the preview.</summary>
        void RemovePreview(uint regionSerialNumber);
    }
}
