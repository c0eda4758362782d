// Added: the scores of a published pavement condition (written from UpdateSeverityValues): the size its counting pieces cover.
namespace Brimeto.Vce.FeatureExtraction;

public class PciConditionScores
{
    public long Score { get; private set; }

    public void UpdateConditionScores(long size)
    {
        Score += size;
    }
}
