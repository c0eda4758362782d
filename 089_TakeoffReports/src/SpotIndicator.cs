namespace Takeoff.Reports
{
    public enum SpotIndicator
    {
        /// <summary>
        /// PartOfText is -1, outside the zero-based range, so it cannot clash with the drawn kinds.
        /// </summary>
        PartOfText = -1,
        LineworkLeader = 0,
        LineworkCross = 1,
        TextPlusSign = 2,
        TextX = 3,
        CADPoint = 4,
        ClosedLinework = 5,
        Origin = 6,
        // The north arrow marker the point elevator names.
        eNorthArrow = 7,
        // The spot elevation panel's (027) names for the kinds, by what each picks: texts with an 'x' or a '*', CAD points, a
        // line's first point where it crosses nothing, and lines crossing.
        Cross = TextX,
        Arrow = TextPlusSign,
        Text = CADPoint,
        FirstPoint = LineworkLeader,
        Intersect = LineworkCross
    }
}
