/*
 * Point kinds: -1 is cancelled, 0 is none, a contiguous run goes from FreePoint at 1 to
 * HiddenPoint at 23, and node markers sit at 998 to 1000.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PointType
    {
        CancelledPoint = -1,
        NoPoint = 0,
        FreePoint,
        BilaterationPoint,
        TrilaterationPoint,
        ChainAndOffsetPoint,
        ExtendPoint,
        IntersectionPoint,
        NormalPoint,
        ParallelPoint,
        WalkPoint,
        TotStnPoint,
        ResectionPoint,
        BearingPoint,
        TraversePoint,
        GPSPoint,
        RoadwheelPoint,
        RoadwheelParent,
        VerifyPoint,
        VerifyGPSPoint,
        OBSOLETE_SuperPolePoint,
        sparepoint2,
        constructpoint,
        eccentricpoint,
        HiddenPoint,
        /// <summary>
        /// Aliases HiddenPoint, so it equals 23 and ends the run; it does not move if members are
        /// added after HiddenPoint.
        /// </summary>
        maxpointvalue = HiddenPoint,
        dudnode = 998,
        backgroundnode = 999,
        verifiedanynode = 1000,
    }
}
