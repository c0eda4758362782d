// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation of the host application's SDK: a scanner station of the project's point cloud database (the scans taken from one setup), with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudStation : ISnapIn
    {
        string Name { get; }

        /// <summary>The registration set the station belongs to; stations of one set are registered together.</summary>
        Guid ScanRegistrationSet { get; }

        bool IsEnable { get; }

        bool IsLeveled { get; }

        bool LinkedToZENTEVEL { get; }

        bool CanApplyRegistration { get; }

        IEnumerable<ISnapIn> Scans { get; }

        /// <summary>Whether applying the station's registration needs the advanced registration licence.</summary>
        bool CanApplyRegistrationWithAdvancedLicenseOnly { get; }
    }
}
