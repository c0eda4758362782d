using System;
using System.Collections.Generic;
using Brimeto.Sdk.MobileMapping.PointClouds.Interfaces;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    /// <inheritdoc />
    public class ScanInspectionData : IInspectionData
    {
        private uint[] referenceObject;

        /// <summary>
        /// List of the scan regions, e.g., for the definition of inspection data for multi objects.
        /// </summary>
        public uint[] ReferenceObject
        {
            get => referenceObject;
            set => referenceObject = value;
        }

        /// <summary>
        /// Scan Region on which the analyis is performed.
        /// </summary>
        public uint ScanRegionSerial { get; set; }

        /// <summary>
        /// The maximum distance for the distance evaluation.
        /// </summary>
        public double MaxDistance { get; set; }

        /// <summary>
        /// If true, the absolute deviation is used to generate the Inspection..
        /// </summary>
        public bool AbsoluteDistance { get; set; }

        /// <summary>
        /// The color map for the analysis.
        /// Is defined by the user in an upper layer.
        /// </summary>
        public IColorMap ColorMap { get; set; }
        
        /// <summary>
        /// A dictionary to store reference subobjects keyed by its scan region serial.
        /// Although each reference might originally comes from a mesh, they are subtle different in the scan model, e.g., mesh inspections.
        /// Same thing applies for sub objects such as the block features, which appear with different shapes on a scan region.
        /// To avoid a full scan data query for the first time run of each view, these data will be stored inside a Inspection data instance,
        /// so that the inspection visualization can directly access them without a scan data read request.
        /// </summary>
        public IDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> ReferenceSubObject { get; set; }
        
        /// <inheritdoc />
        public ScanInspectionData(uint[] referenceObject, IDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> referenceSubObject, uint scanRegionSerial, double maxDist, bool absDist, IColorMap colorMap)
        {
            ReferenceObject = referenceObject;
            ScanRegionSerial = scanRegionSerial;
            MaxDistance = maxDist;
            ReferenceSubObject = referenceSubObject;
            ColorMap = colorMap;
            AbsoluteDistance = absDist;
        }
    }
}
