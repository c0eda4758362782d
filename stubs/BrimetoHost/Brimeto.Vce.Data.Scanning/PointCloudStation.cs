// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudStation of the host application's SDK: a scanner station held in memory: its name, registration set, state flags and scans.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Scanning
{
    [System.Runtime.InteropServices.Guid("D454E41C-E201-474D-A20B-7E5660064FEE")]
    public class PointCloudStation : EntityBase, IPointCloudStation
    {
        private readonly List<ISnapIn> scans = new List<ISnapIn>();

        public PointCloudStation(uint serialNumber)
            : base(serialNumber)
        {
        }

        public string Name { get; set; }
        public Guid ScanRegistrationSet { get; set; }
        public bool IsEnable { get; set; } = true;
        public bool IsLeveled { get; set; }
        public bool LinkedToZENTEVEL { get; set; }

        /// <summary>A station's registration can be applied while it is enabled and not tied to a survey network.</summary>
        public bool CanApplyRegistration => IsEnable && !LinkedToZENTEVEL;

        public IEnumerable<ISnapIn> Scans => scans;

        public void AddScan(ISnapIn scan)
        {
            scans.Add(scan);
        }

        /// <summary>The raw data station the scanner stood on.</summary>
        public Brimeto.Vce.Data.RawData.RDImageStation ParentStation { get; set; }

        /// <summary>Whether applying the station's registration needs the advanced registration licence: a station tied to a
        /// survey network does.</summary>
        public bool CanApplyRegistrationWithAdvancedLicenseOnly => LinkedToZENTEVEL;
    }
}
