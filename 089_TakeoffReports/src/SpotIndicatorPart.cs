namespace Takeoff.Reports
{
    /// <summary>
    /// Explicit values keep each part matched to the SpotIndicator member with the same number.
    /// </summary>
    public enum SpotIndicatorPart
    {
        Insertion = 0,
        DecimalPoint = 1,
        PlusSign = 2,
        LetterX = 3
    }
}
