namespace EVNETO.PageObject
{
    /// <summary>
    /// Order in which the elements of a page are numbered. The first two are the page settings
    /// (StyleType.NumberOrder 0 and 1); the four directions follow a line the user draws.
    /// </summary>
    public enum OrderInPage
    {
        /// <summary>Rows from the top, each row from the left.</summary>
        Horizontal = 0,
        /// <summary>Columns from the left, each column from the top.</summary>
        Vertical = 1,
        LeftToRight = 2,
        RightToLeft = 3,
        TopToBottom = 4,
        BottomToTop = 5,
    }
}
