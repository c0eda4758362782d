using System.Linq;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// A plain value pair. Both times default to 0 when the struct is default-constructed.
    /// </summary>
    public struct ScanTimeRange
    {
        /// <summary>Specifies start time of the range.</summary>
        public double ScanStartTime;

        /// <summary>Specifies end time of the range.</summary>
        public double ScanStopTime;
    }

    /// <summary>
    /// Backed by long. FilterRangeOut takes the implicit value 1.
    /// </summary>
    public enum FilterRangeType : long
    {
        /// <summary>Filters point when it is in specified range</summary>
        FilterRangeIn = 0,

        /// <summary>Filters point when it is out of specified range</summary>
        FilterRangeOut
    }

    /// <summary>Points solved from the TMX data stored in the Base/Mobile folders will have a latitude, longitude, and altitude value. 
    ///         These values describe the points’ position using the Earth Centered Reference Frame.</summary>
    public struct PointLLA
    {
        /// <summary>
        /// Field order fixes the sequential layout of this struct, so keep it unchanged if the
        /// struct crosses to native code.
        /// </summary>
        public double Latitude;
        public double Longitude;
        public double Altitude;
    }

    /// <summary>
    /// Pairs local X/Y/Z with geographic coordinates and per-axis scales. As with PointLLA, field
    /// order fixes the layout.
    /// </summary>
    public struct PointXYZLLA
    {
        /// <summary>Coordinate in the local coordinate system (along the x-axis) </summary>
        public double X;

        /// <summary>Coordinate in the local coordinate system (along the y-axis) </summary>
        public double Y;

        /// <summary>Coordinate in the local coordinate system (along the z-axis) </summary>
        public double Z;

        public double Latitude;
        public double Longitude;
        public double Altitude;

        /// <summary>the scaling from local coordinate system for X-axis </summary>
        public double ScaleX;

        /// <summary>the scaling from local coordinate system for Y-axis </summary>

        public double ScaleY;

        /// <summary>the scaling from local coordinate system for Z-axis</summary>
        public double ScaleZ;

        public double ConvergenceAngleZ;
    }

    /// <summary>Specifies the color to be applied to a point when it is over exposed or under exposed in Ladybug images.</summary>
    public enum MaskColorOption : long
    {
        /// <summary>Will use the value assigned in the configuration file for MASKCOLOR in the SECTION LADYBUG_TASK.</summary>
        Default = 0,

        /// <summary>
        /// Backward takes the implicit value 1 and Forward takes 2. Reordering these members
        /// changes the numbers.
        /// </summary>
        Backward,

        Forward,
    }


    /// <summary>
    /// Int-backed with implicit values from DISABLE = 0 to WEIGHTED_DIRECTIONAL_FILTER = 11.
    /// Inserting or reordering members shifts every later value.
    /// </summary>
    public enum LadybugDebayeringMethod
    {
        DISABLE,
        EDGE_SENSING,
        NEAREST_NEIGHBOR_FAST,
        RIGOROUS,
        DOWNSAMPLE4,
        DOWNSAMPLE16,
        DOWNSAMPLE64,
        MONO,
        HQLINEAR,
        HQLINEAR_GPU,
        DIRECTIONAL_FILTER,
        WEIGHTED_DIRECTIONAL_FILTER
    }
}
