/*
 * Holds the shared state of a detected pavement condition before it is written out. The sample
 * unit, block and outline points are set once in the constructor, and subclasses compute the
 * severity from thresholds in UpdateSeverityLevel. A visibility check combines the severity filter
 * with a subclass classification filter, and AddToFxContainer hands the condition to a
 * FeatureExtractionContainer.
 */
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.FeatureExtraction.PCI;
using Color = System.Drawing.Color;

namespace Brimeto.Vce.FeatureExtraction;

public abstract partial class BaseTemporaryPciCondition
{
    protected BaseTemporaryPciCondition(int sampleUnitID, int blockID, List<Point3D> shapePointList)
    {
        SampleUnitID = sampleUnitID;
        BlockID = blockID;
        ShapePointList = shapePointList;
    }

    public int SampleUnitID { get; private set; }

    public int BlockID { get; private set; }

    public List<Point3D> ShapePointList { get; private set; }

    public virtual PciSeverityLevel SeverityLevel { get; protected set; }

    public virtual Color Color { get; }

    public abstract void UpdateSeverityLevel(Dictionary<string, double> thresholdValues);

    /// <summary>
    /// Severity is checked first, and the classification filter runs only when the condition's
    /// severity level is enabled.
    /// </summary>
    public virtual bool ConditionPassesVisibilityFilter(PciFilterValues filterValues)
    {
        if (PassesSeverityFilter(filterValues))
        {
            return PassesClassificationFilter(filterValues);
        }

        return false;
    }

    protected virtual bool PassesSeverityFilter(PciFilterValues filterValues)
    {
        if (SeverityLevel == PciSeverityLevel.Low)
        {
            return filterValues.SeverityLow ? true : false;
        }

        if (SeverityLevel == PciSeverityLevel.Medium)
        {
            return filterValues.SeverityMedium ? true : false;
        }

        if (SeverityLevel == PciSeverityLevel.High)
        {
            return filterValues.SeverityHigh ? true : false;
        }

        // Reached for None or any level other than Low, Medium or High, so such a condition is
        // never visible whatever the filter flags.
        return false;
    }

    public abstract void AddToFxContainer(FeatureExtractionContainer fxContainer, int sampleUnitIdShift, bool useBlocks, uint layerSerial);

    protected abstract bool PassesClassificationFilter(PciFilterValues filterValues);
}
