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
        LetterX = 3,
        // The spot elevation panel's (027) names for the parts, by what each places the point at: the text's insertion, the
        // start of its letters (the decimal point's side), the centre of its 'x' and of its '*'.
        Text = Insertion,
        LeftTick = DecimalPoint,
        Cross = LetterX,
        Arrow = PlusSign
    }
}
