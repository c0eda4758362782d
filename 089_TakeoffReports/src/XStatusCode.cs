namespace Takeoff.Reports
{
    /// <summary>
    /// Result of a cross-section check; only OK means the section can be used.
    /// </summary>
    public enum XStatusCode
    {
        OK,
        AlreadyExists,
        NoStationValue,
        NotEnoughGridLine,
        NotEnoughGridText,
        NoValidXSectionLines,
        StationNotValid,
    }
}
