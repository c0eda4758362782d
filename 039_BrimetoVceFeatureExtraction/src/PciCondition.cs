/*
 * Defines two concrete conditions. TemporaryPciCondition carries measured area, length, cut/fill
 * volume and height difference for potholes, depressions, rutting, bumps and corrugation. It
 * derives its severity by comparing these measurements with low, medium and high thresholds looked
 * up by key, and picks its colour and filter flag from its classification type.
 * TemporaryPciAgCrackCondition covers alligator cracking and takes its severity directly from a
 * numeric value in the threshold dictionary. Both add themselves to a FeatureExtractionContainer
 * with a shifted sample unit ID.
 */
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.FeatureExtraction.PCI;
using Color = System.Drawing.Color;

namespace Brimeto.Vce.FeatureExtraction;

public class TemporaryPciCondition : BaseTemporaryPciCondition
{
    public TemporaryPciCondition(int sampleUnitID
                               , int blockID
                               , double area
                               , double length
                               , double cutFillVolume
                               , double zDiff
                               , List<Point3D> shapePointList
                               , PciClassificationType classificationType)
                               : base(sampleUnitID, blockID, shapePointList)
    {
        Area = area;
        Length = length;
        CutFillVolume = cutFillVolume;
        ZDiff = zDiff;
        ClassificationType = classificationType;
    }

    public double Area { get; private set; }

    public double Length { get; private set; }

    public double CutFillVolume { get; private set; }

    public double ZDiff { get; private set; }

    public PciClassificationType ClassificationType { get; protected set; }

    public override PciSeverityLevel SeverityLevel { get; protected set; }

    public override Color Color
    {
        get
        {
            // The colour follows the classification type, converted to the combined classification
            // enum that the colour helper takes.
            return PciConditionHelper.PciConditionTypeToColor(ClassificationType.ToAllClassificationType());
        }
    }

    public override void UpdateSeverityLevel(Dictionary<string, double> thresholdValues)
    {
        // Each type except pothole rates its ZDiff against its own key, and a type with no case
        // here keeps its previous SeverityLevel.
        switch (ClassificationType)
        {
            case PciClassificationType.Pothole:
                {
                    SeverityLevel = PotholeSeverity(thresholdValues);
                    break;
                }

            case PciClassificationType.Depression:
                {
                    SeverityLevel = GetSeverity(ZDiff, PciSeverities.DepressionDepthKey, thresholdValues);
                    break;
                }

            case PciClassificationType.Rutting:
                {
                    SeverityLevel = GetSeverity(ZDiff, PciSeverities.RuttingDepthKey, thresholdValues);
                    break;
                }

            case PciClassificationType.Bump:
                {
                    SeverityLevel = GetSeverity(ZDiff, PciSeverities.BumpHeightKey, thresholdValues);
                    break;
                }

            case PciClassificationType.Corrugation:
                {
                    SeverityLevel = GetSeverity(ZDiff, PciSeverities.CorrugationDepthKey, thresholdValues);
                    break;
                }
        }
    }

    /// <summary>
    /// Combines two ratings, depth from ZDiff and diameter from Length. A pothole wider than
    /// MaxPotholeDiameter skips the diameter rating: it is Medium at or below the medium depth
    /// threshold and High otherwise.
    /// </summary>
    private PciSeverityLevel PotholeSeverity(Dictionary<string, double> potholeThresholdValues)
    {
        if (Length > PciSeverities.MaxPotholeDiameter)
        {
            if (ZDiff <= potholeThresholdValues[PciSeverities.GetSeverityMediumKey(PciSeverities.PotholeDepthKey)])
            {
                return PciSeverityLevel.Medium;
            }

            return PciSeverityLevel.High;
        }

        var severityDepth = GetSeverity(ZDiff, PciSeverities.PotholeDepthKey, potholeThresholdValues);
        var severityDiameter = GetSeverity(Length, PciSeverities.PotholeDiameterKey, potholeThresholdValues);

        // If either measurement falls below its low threshold the pothole gets no severity, and
        // PassesSeverityFilter will then hide it.
        if (severityDepth == PciSeverityLevel.None || severityDiameter == PciSeverityLevel.None)
        {
            return PciSeverityLevel.None;
        }

        // The diameter rating sets the base and the depth shifts it by at most one step. For
        // example, diameter Low with depth High gives Medium, diameter Medium with depth Low gives
        // Low, and diameter High with depth Low gives Medium.
        if (severityDiameter == PciSeverityLevel.Low)
        {
            if (severityDepth == PciSeverityLevel.High)
            {
                return PciSeverityLevel.Medium;
            }

            return PciSeverityLevel.Low;
        }

        if (severityDiameter == PciSeverityLevel.Medium)
        {
            if (severityDepth == PciSeverityLevel.Low)
            {
                return PciSeverityLevel.Low;
            }

            return PciSeverityLevel.Medium;
        }

        if (severityDiameter == PciSeverityLevel.High)
        {
            if (severityDepth == PciSeverityLevel.Low)
            {
                return PciSeverityLevel.Medium;
            }

            return PciSeverityLevel.High;
        }

        return PciSeverityLevel.None;
    }

    /// <summary>
    /// A classification type without a branch here is never visible, whatever the filter flags.
    /// </summary>
    protected override bool PassesClassificationFilter(PciFilterValues filterValues)
    {
        if (ClassificationType == PciClassificationType.Depression)
        {
            return filterValues.Depression ? true : false;
        }

        if (ClassificationType == PciClassificationType.Rutting)
        {
            return filterValues.Rutting ? true : false;
        }

        if (ClassificationType == PciClassificationType.Pothole)
        {
            return filterValues.Pothole ? true : false;
        }

        if (ClassificationType == PciClassificationType.Bump)
        {
            return filterValues.Bump ? true : false;
        }

        if (ClassificationType == PciClassificationType.Corrugation)
        {
            return filterValues.Corrugation ? true : false;
        }

        return false;
    }

    /// <summary>
    /// Maps a value onto a band using three thresholds keyed by parameter name, and the lower bound
    /// of each band is inclusive. With low 1, medium 2 and high 3, a value of 0.5 gives None, 1.5
    /// gives Low, 2 gives Medium and 3.2 gives High. A missing key makes the dictionary indexer
    /// throw KeyNotFoundException.
    /// </summary>
    private PciSeverityLevel GetSeverity(double value, string parameterName, Dictionary<string, double> thresholds)
    {
        var severity = PciSeverityLevel.None;

        if (value < thresholds[PciSeverities.GetSeverityMediumKey(parameterName)] &&
            value >= thresholds[PciSeverities.GetSeverityLowKey(parameterName)])
        {
            severity = PciSeverityLevel.Low;
            return severity;
        }

        // Reached when the value is below the low threshold or at or above medium, and a value
        // below low matches neither branch and stays None.
        if (value >= thresholds[PciSeverities.GetSeverityMediumKey(parameterName)] &&
            value < thresholds[PciSeverities.GetSeverityHighKey(parameterName)])
        {
            severity = PciSeverityLevel.Medium;
        }
        else if (value >= thresholds[PciSeverities.GetSeverityHighKey(parameterName)])
        {
            severity = PciSeverityLevel.High;
        }

        return severity;
    }

    public override void AddToFxContainer(FeatureExtractionContainer fxContainer, int sampleUnitIdShift, bool useBlocks, uint layerSerial)
    {
        // The shift is added to the stored ID, so ID 3 with shift 10 is written as 13. The block
        // ID is passed only when useBlocks is set and is null otherwise.
        var sampleUnitId = SampleUnitID + sampleUnitIdShift;
        fxContainer
            .AddPciCondition(sampleUnitId, useBlocks ? BlockID : (int?)null, ShapePointList,
                Area, Length, ZDiff, CutFillVolume, ClassificationType, SeverityLevel, layerSerial);
    }
}

public class TemporaryPciAgCrackCondition : BaseTemporaryPciCondition
{
    public TemporaryPciAgCrackCondition(int sampleUnitID, int blockID, double area, List<Point3D> shapePointList) : base(sampleUnitID, blockID, shapePointList)
    {
        Area = area;
    }

    public double Area { get; private set; }

    public override PciSeverityLevel SeverityLevel { get; protected set; }

    public override Color Color
    {
        get
        {
            return PciConditionHelper.PciConditionTypeToColor(PciAllClassificationType.AlligatorCracking);
        }
    }

    protected override bool PassesClassificationFilter(PciFilterValues filterValues)
    {
        // Alligator cracking visibility depends only on this one flag.
        return filterValues.AlligatorCracking;
    }

    public override void UpdateSeverityLevel(Dictionary<string, double> thresholdValues)
    {
        // The threshold entry holds the severity as a number and is cast straight to the enum, so
        // its value must match a PciSeverityLevel member, and the cast truncates a fractional
        // value.
        SeverityLevel = (PciSeverityLevel)thresholdValues[PciCrackSeverities.AlligatorCrackingKey];
    }

    public override void AddToFxContainer(FeatureExtractionContainer fxContainer, int sampleUnitIdShift, bool useBlocks, uint layerSerial)
    {
        // Uses the same ID shift and optional block as TemporaryPciCondition, but writes only the
        // area and severity.
        var sampleUnitId = SampleUnitID + sampleUnitIdShift;
        fxContainer
            .AddPciAgCrackCondition(sampleUnitId, useBlocks ? BlockID : (int?)null, ShapePointList,
                Area, SeverityLevel, layerSerial);
    }
}
