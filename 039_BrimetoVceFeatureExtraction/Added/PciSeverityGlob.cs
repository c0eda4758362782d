// Added: one piece ("glob") of a condition at a severity level (written from UpdateSeverityValues): its measured value and size.
namespace Brimeto.Vce.FeatureExtraction;

public class PciSeverityGlob
{
    public PciSeverityGlob(double value, double size)
    {
        Value = value;
        Size = size;
    }

    /// <summary>The measure the level's threshold applies to (a depth, a width, ...).</summary>
    public double Value { get; }

    /// <summary>The piece's size (the number of cells it covers).</summary>
    public double Size { get; }

    /// <summary>Whether the piece reaches its level's threshold.</summary>
    public bool Counts { get; private set; }

    /// <summary>Checks the piece against the threshold: its size where it reaches it, else 0.</summary>
    public double UpdateSeverity(double threshold)
    {
        Counts = Value >= threshold;
        return Counts ? Size : 0;
    }
}
