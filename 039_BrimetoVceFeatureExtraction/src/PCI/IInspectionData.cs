/*
 * Declares inspection settings as read-write properties: reference objects and sub-objects, a scan
 * region serial, a distance limit with an absolute flag, and a color map.
 */
using System;
using Brimeto.Vce.Interfaces.PointCloud;
using System.Collections.Generic;

namespace Brimeto.Vce.FeatureExtraction.PCI
{
    public interface IInspectionData
    {
        uint[] ReferenceObject { get; set; }

        /// <summary>
        /// This is a two-level lookup: a uint key, then a Guid key, gives a read-only list of ints.
        /// </summary>
        IDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> ReferenceSubObject { get; set; }

        uint ScanRegionSerial { get; set; }

        double MaxDistance { get; set; }

        bool AbsoluteDistance { get; set; }

        /// <summary>
        /// Null for the natural color map
        /// </summary>
        IColorMap ColorMap { get; set; }
    }
}
