using System.Linq;

namespace Brimeto.MGISSDK.Data.Common
{
    /// <summary>
    /// AveragePoint and Track share their values with the range markers, so that a plain range
    /// check sorts a type as GNSS (1 to 9) or compounded (10 and up). Values 3 to 9 are unused and
    /// left free for GNSS methods. Because the markers alias real members, Enum.GetName and
    /// ToString may return the marker name for 1 or 10.
    /// </summary>
    public enum ConstructionType
    {
        /// <summary>
        /// Zero, so a default-initialised construction type reads as Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Shares the value 1 with AveragePoint and marks the start of the GNSS range.
        /// </summary>
        FirstGNSSConstructionType = 1,

        /// <summary>
        /// Method: Average point.
        /// User specified average data collection interval; AveragePoint;
        /// </summary>
        AveragePoint = 1,

        /// <summary>
        /// Method: Spaced point.
        /// Raw data collection interval; Track;
        /// </summary>
        Track = 2,

        /// <summary>
        /// Upper bound of the GNSS range; GNSS methods must stay at or below 9.
        /// </summary>
        LastGNSSConstructionType = 9,







        /// <summary>
        /// Shares the value 10 with ManualPoint and marks the start of the compounded range.
        /// </summary>
        FirstCompoundedConstructionType = 10,
        /// <summary>
        /// Method: Manual.
        /// Manually Collected Position from single user specified position source;  ManualPoint;
        /// </summary>
        ManualPoint = 10,

        /// <summary>
        /// Multiple manually positions, collection at user specified interval (spaced or distance);  ManualTrack;
        /// </summary>
        ManualTrack = 11,

        /// <summary>
        /// Method: Bearing.
        /// User specified Distance and Horizontal Bearing; BearingDistance;
        /// </summary>
        BearingDistance = 12,

        /// <summary>
        /// A user specified series of distances and horizontal angles to create a geometry between points; Path;
        /// </summary>
        Path = 13,

        /// <summary>
        /// Method: Direction and intersection.
        /// User specified horizontal bearings (Directions; A and B) using 2 locations and nonparallel horizontal bearings from these locations; BearingBearing;
        /// </summary>
        BearingBearing = 14,

        /// <summary>
        /// Method: Distance and intersection.
        /// User specified distances from 2 locations; DistanceDistance;
        /// </summary>
        DistanceDistance = 15,  // 1st point defined by Dist only

        /// <summary>
        /// Creation of new Path-like Reverse Bearing-Distance template using vertices of the selected node (polygon, path, or line) in reverse order is done to have the answer that the user expects.
        /// 
        /// Also, ReverseOrder will support the ages of the GPS and the overnight base. The reverse order ensures that data integrity is maintained after a compromised control point has been identified. This work adds a check to insure that the most recent measurements are based on the more reliably measured antecedent.
        /// 
        /// Method: Reverse Offset
        /// User selects a node vertex to collect a reverse bearing to a selected position; ReverseOrder";
        /// </summary>
        ReverseOrder = 16,

        /// <summary>
        ///  Using boundary editing function.
        ///  User selects a node vertex to define a new vertex position;  VertexEdit  
        /// </summary>
        VertexEdit = 17,

        /// <summary>
        /// Base constructionType for user defined geometry;
        /// </summary>
        UserDefinedBase = 100
    }
}
