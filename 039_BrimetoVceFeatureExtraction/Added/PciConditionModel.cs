// Added: one model of a pavement condition (written from UpdateSeverityValues): its severity levels and the scores it hands on.
using System.Collections.Generic;

namespace Brimeto.Vce.FeatureExtraction;

public class PciConditionModel
{
    public List<PciSeverityLevelModel> SeverityLevels { get; } = new List<PciSeverityLevelModel>();

    /// <summary>The scores of the condition as it is published.</summary>
    public PciConditionScores PublicPciCondition { get; } = new PciConditionScores();
}
