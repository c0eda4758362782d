/*
 * Holds one linear crack found during extraction, with its length, point list and crack
 * classification, until it is written into a feature extraction container. The classification
 * drives three things: the display colour, whether the crack survives the filter flags, and which
 * threshold key sets its severity. The container receives whatever severity is current when
 * AddToFxContainer runs. That is the value UpdateSeverityLevel last set, or the enum's default
 * value if it was never called.
 */
using Brimeto.Vce.FeatureExtraction.PCI;
using Brimeto.Vce.Geometry;
using System.Collections.Generic;
using System.Drawing;

namespace Brimeto.Vce.FeatureExtraction
{
    public class TemporaryPciLinearCrackCondition : BaseTemporaryPciCondition
    {
        public TemporaryPciLinearCrackCondition(int sampleUnitID,
            int blockID,
            double length,
            List<Point3D> shapePointList,
            PciLinearCrackClassificationType classificationType)
            : base(sampleUnitID, blockID, shapePointList)
        {
            Length = length;
            ClassificationType = classificationType;
        }

        public double Length { get; private set; }

        public override PciSeverityLevel SeverityLevel { get; protected set; }

        public PciLinearCrackClassificationType ClassificationType { get; protected set; }

        public override Color Color
        {
            // The colour is looked up after converting the linear crack classification into the
            // shared all-classifications type.
            get { return PciConditionHelper.PciConditionTypeToColor(ClassificationType.ToAllClassificationType()); }
        }

        /// <summary>
        /// Only the two known classifications can be filtered out, each by its own flag; any other
        /// classification value passes.
        /// </summary>
        protected override bool PassesClassificationFilter(PciFilterValues filterValues)
        {
            if ((ClassificationType == PciLinearCrackClassificationType.TransverseLongitudinal) && !filterValues.TransverseLongitudinalCracking)
            {
                return false;
            }

            if ((ClassificationType == PciLinearCrackClassificationType.Other) && !filterValues.OtherCracking)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The threshold value is truncated, not rounded, before the cast to the enum, so 2.7
        /// becomes level 2. A missing key throws KeyNotFoundException. A classification other than
        /// the two handled leaves SeverityLevel unchanged.
        /// </summary>
        public override void UpdateSeverityLevel(Dictionary<string, double> thresholdValues)
        {
            // Set the condition's severity based on its PciClassificationType and the specified thresholdValues
            if (ClassificationType == PciLinearCrackClassificationType.TransverseLongitudinal)
            {
                // If transvever and longitudinal cracks...
                SeverityLevel = (PciSeverityLevel)(int)thresholdValues[PciCrackSeverities.TransvLongCrackingKey];
            }
            else if (ClassificationType == PciLinearCrackClassificationType.Other)
            {
                // If other cracks ...
                SeverityLevel = (PciSeverityLevel)(int)thresholdValues[PciCrackSeverities.OtherCrackingKey];
            }
        }

        public override void AddToFxContainer(FeatureExtractionContainer fxContainer, int sampleUnitIdShift,
            bool useBlocks, uint layerSerial)
        {
            // The shift offsets the stored unit ID, so unit 3 with a shift of 10 is stored as 13.
            // The block ID is sent only when useBlocks is true; otherwise null is passed.
            var sampleUnitId = SampleUnitID + sampleUnitIdShift;
            fxContainer.AddPciLinearCrackCondition(sampleUnitId, useBlocks ? BlockID : (int?)null, ShapePointList,
                Length, ClassificationType, SeverityLevel, layerSerial);
        }
    }
}
