// Stand-in for the engine side of Brimeto.Vce.Data.Scanning.PointCloudScan of the host application's SDK: the scan's file.
namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudScanIntegration : Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudScanIntegration
    {
        /// <summary>The scan file the scan was read from.</summary>
        public string ScanFilePath { get; set; }

        /// <summary>Where the scan is placed: instrument coordinates to the project's.</summary>
        public Brimeto.Vce.Geometry.Matrix4D Placement { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

        /// <summary>The frame the scan's points are placed in (a copy of its placement).</summary>
        public Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame Frame => new ScanFrame(Placement.Clone());

        private Brimeto.Sde.ScanId scanId;

        /// <summary>The scan's object in the scan data engine of that type: its scan id (the stand-in keeps no scan
        /// database: an id made once for the scan); null for other types.</summary>
        public T Provide<T>() where T : class
        {
            if (!typeof(T).IsAssignableFrom(typeof(Brimeto.Sde.ScanId)))
                return null;
            if (scanId == null)
                scanId = new Brimeto.Sde.ScanId(new Brimeto.Sde.DbObject(null, System.Guid.NewGuid()));
            return scanId as T;
        }
    }
}
