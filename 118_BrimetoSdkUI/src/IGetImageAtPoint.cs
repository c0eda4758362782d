using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface used to determin, from the client, info about Point Cloud Imaging.
    /// </summary>
    public interface IGetImageAtPoint
    {
        /// <summary>
        /// Gets the image at the specified pixel.
        /// </summary>
        /// <returns>True if cursor sample position valid.</returns>
        bool GetImageAtPoint(System.Drawing.Point point, out uint serialNumber, out System.Drawing.Point pixelInImage, out Point3D pointInWorld, out Point3D cameraPosition);


        /// <summary>
        /// Gets the crosshair at the location of the specified pixel.
        ///   Used typically for point cloud depth plans.
        /// </summary>
        /// <returns>True if cursor sample position valid.</returns>
        bool GetCrossHairOnDepthPlan(System.Drawing.Point pixelIn, out System.Drawing.Point firstLine1, out System.Drawing.Point firstLine2, out System.Drawing.Point secondLine1, out System.Drawing.Point secondLine2);
    }
}
