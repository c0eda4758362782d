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
        eNorthArrow = 7
    }
}
