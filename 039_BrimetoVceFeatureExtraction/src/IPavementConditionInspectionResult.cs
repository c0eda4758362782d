using Brimeto.Vce.Geometry.PolySeg;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.FeatureExtraction
{
    /// <summary>
    /// Contains all the resutls from the inspection process
    /// </summary>
    public interface IPavementConditionInspectionResult
    {
        /// <summary>
        /// True if Blocks is the Primary classifier.  Sample units are stored in the conditions list.
        /// </summary>
        bool UseBlocks { get; set; }

        /// <summary>
        /// Block data contains all the block segmentation information
        /// </summary>
        List<Block> Blocks { get; set; }

        /// <summary>
        /// Contains sample unit set
        /// </summary>
        List<SampleUnit> SampleUnits { get; set; }

        /// <summary>
        /// Temporary PCI Conditon list
        /// </summary>
        List<BaseTemporaryPciCondition> Conditions { get; set; }

        /// <summary>
        /// A total number of sample units used with Blocks == true
        /// </summary>
        int TotalSampleUnitCount { get; set; }
    }
}
