using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    /// <summary>
    /// Corners parameter
    /// </summary>
    public class CornersParam
    {
        /// <summary>
        /// Corner points
        /// </summary>
        public Point3D[] CornerPoints { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CornersParam()
        {
            CornerPoints = null;
        }

        /// <summary>
        /// Constructor with initialize parameters
        /// </summary>
        /// <param name="cp">Corner points</param>
        public CornersParam(Point3D[] cp)
        {
            // Copies the elements so that later changes to the caller's array leave the corners
            // unchanged; a null array throws.
            CornerPoints = new Point3D[cp.Length];
            for (int i = 0; i < cp.Length; ++i)
            {
                CornerPoints[i] = cp[i];
            }
        }
    }
}
