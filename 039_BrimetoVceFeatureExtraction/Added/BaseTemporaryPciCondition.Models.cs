// Added: the condition model the pavement condition inspection's UpdateSeverityValues walks (written from that caller): a condition's
// kind, its models, each model's severity levels with their pieces ("globs"), and the condition's severity taken back from them.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.FeatureExtraction.PCI;

namespace Brimeto.Vce.FeatureExtraction;

public abstract partial class BaseTemporaryPciCondition
{
    /// <summary>The condition's kind among all classification types (the first part of a threshold key).</summary>
    public PciAllClassificationType ConditionModel
    {
        get
        {
            switch (this)
            {
                case TemporaryPciCondition condition:
                    return condition.ClassificationType.ToAllClassificationType();
                case TemporaryPciLinearCrackCondition crack:
                    return crack.ClassificationType.ToAllClassificationType();
                case TemporaryPciAgCrackCondition _:
                    return PciAllClassificationType.AlligatorCracking;
                default:
                    return PciAllClassificationType.Undefined;
            }
        }
    }

    /// <summary>The condition's models, each with its severity levels and their pieces.</summary>
    public List<PciConditionModel> ConditionModels { get; } = new List<PciConditionModel>();

    /// <summary>Takes the condition's severity back from its models: the highest level any of whose pieces still counts (none where none
    /// does). A condition without models keeps its severity.</summary>
    public void UpdateBlockDeductions()
    {
        if (ConditionModels.Count == 0)
            return;
        SeverityLevel = ConditionModels.SelectMany(model => model.SeverityLevels)
            .Where(level => level.ChildSeverityLevels.Any(glob => glob.Counts))
            .Select(level => level.SeverityLevel)
            .DefaultIfEmpty(PciSeverityLevel.None)
            .Max();
    }
}
