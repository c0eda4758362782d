/*
 * Sorts each profile sample once, at construction, into one of four codes, then hands out a
 * point-selection strategy per sample from that code. The constructor asks the base for three
 * points per index and checks their Y values against a fixed tolerance. Create only looks the code
 * up again, so its index must lie within the sample count.
 */
using System;
using Brimeto.Rw.Core.ClearanceProfiles.Dynamic.PointSelection;
using Brimeto.Rw.Core.VectorMath;

/// <summary>
/// Creates an <see cref="IPointSelectionStrategy"/> for each profile sample, depending on which
/// neighbouring points lie within the height tolerance.
/// </summary>
internal class ClearanceSelectionFactory : DefaultPointSelectionStrategyFactory
{
    const char Undetermined = ' ';
    const char Left = 'L';
    const char Right = 'R';
    const char Both = 'K';

    /// <summary>
    /// Compared with &lt;=, so a Y of exactly 0.5 counts as within the tolerance.
    /// </summary>
    const double Tolerance = 0.5;

    /// <summary>
    /// Holds one code per sample, with the same index as profileSampleData.
    /// </summary>
    readonly char[] chars;

    public ClearanceSelectionFactory(double[][] profileSampleData)
        : base(profileSampleData)
    {
        int count = profileSampleData.Length;

        this.chars = new char[count];

        for (int index = 0; index < count; index++)
        {
            this.GetPoints(index, out Point2D first, out Point2D middle, out Point2D last);

            bool firstMidBelow = first.Y <= Tolerance &&
                middle.Y <= Tolerance;
            bool midLastBelow = middle.Y <= Tolerance &&
                last.Y <= Tolerance;

            // Example: Y values 0.2, 0.4 and 0.9 make only firstMidBelow true, so the side comes
            // from middle.X.
            if (firstMidBelow && midLastBelow)
            {
                this.chars[index] = Both;
            }
            else if (firstMidBelow || midLastBelow)
            {
                // A middle.X of exactly 0 falls to Right.
                this.chars[index] = middle.X < 0 ? Left : Right;
            }
            else
            {
                this.chars[index] = Undetermined;
            }
        }
    }

    /// <inheritdoc/>
    public override IPointSelectionStrategy Create(int index)
    {
        switch (this.chars[index])
        {
            // Samples with no qualifying pair fall back to the base factory's choice.
            case Undetermined: return base.Create(index);
            case Left: return new LeftPointStrategy();
            case Right: return new RightPointStrategy();
            case Both: return new BothPointStrategy();
            default:
                // The constructor stores only the four codes. The message is read from the string
                // table and filled with the index and the code.
                throw new InvalidOperationException(string.Format(LocalizedStrings.GetString(55812), index, this.chars[index]));
        }
    }
}
