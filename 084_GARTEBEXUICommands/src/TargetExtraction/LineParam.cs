using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    /// <summary>
    /// Line parameter description.
    /// </summary>
    public class LineParam
    {
        /// <summary>
        /// Start point of the line
        /// </summary>
        public Point3D StartPoint { get; private set; }

        /// <summary>
        /// End point of the line
        /// </summary>
        public Point3D EndPoint { get; private set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LineParam()
        {
            // Undefined endpoints mark a line that has not been set; Vector is meaningful only
            // once both points are defined.
            StartPoint = Point3D.Undefined;
            EndPoint = Point3D.Undefined;
        }

        /// <summary>
        /// Constructor with initialize point values.
        /// </summary>
        /// <param name="sp">Start point</param>
        /// <param name="ep">End point</param>
        public LineParam(Point3D sp, Point3D ep)
        {
            StartPoint = sp;
            EndPoint = ep;
        }

        /// <summary>
        /// Vector3D of the line.
        /// </summary>
        public Vector3D Vector => EndPoint - StartPoint;
    }
}
