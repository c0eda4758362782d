/*
 * Names the kinds of graph item; Unknown comes first, so an unset value defaults to Unknown.
 */
namespace Takeoff.Reports
{
    public enum GraphItemType
    {
        Unknown,
        Line,
        StationText,
        Grid,
        GridText,
        // The kinds its callers also name.
        Text,
        MText,
        PolySeg,
        NoValueText,
        HorzGrid,
        VertGrid,
        gtGridText,
        gtSheetText
    }
}
