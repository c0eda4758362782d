using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using GARTEBEX.Imaging.Model.Utilities;
using OpenCvSharp;
using System.Drawing.Imaging;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    /// <summary>
    /// An enum represents the connection between two crack lines.
    /// </summary>
    public enum Connection
    {
        /// <summary>
        /// The start point of a crack line connects to the start point of another crack.
        /// </summary>
        StartToStart,

        /// <summary>
        /// The start point of a crack line connects to the end point of another crack.
        /// </summary>
        StartToEnd,

        /// <summary>
        /// The end point of a crack line connects to the start point of another crack.
        /// </summary>
        EndToStart,

        /// <summary>
        /// The end point of a crack line connects to the end point of another crack.
        /// </summary>
        EndToEnd,
    }
}
