// Added: one severity level of a condition model (written from UpdateSeverityValues): the pieces measured at that level.
using System.Collections.Generic;
using Brimeto.Vce.FeatureExtraction.PCI;

namespace Brimeto.Vce.FeatureExtraction;

public class PciSeverityLevelModel
{
    public PciSeverityLevelModel(PciSeverityLevel severityLevel)
    {
        SeverityLevel = severityLevel;
    }

    public PciSeverityLevel SeverityLevel { get; }

    public List<PciSeverityGlob> ChildSeverityLevels { get; } = new List<PciSeverityGlob>();
}
