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
        // The states its callers also name: of a section being made, and where a picked chart element lies.
        Created,
        Valid,
        InText,
        InGrid,
        CreatingLines,
        Complete,
        PresentationNotFound,
        PresentationNotAdequate,
        ChartNotFound,
        csUnknown,
        csGraph,
        csText,
        csSheetGrid,
        csSheetLines,
        csSheetText
    }
}
