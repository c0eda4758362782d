// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.GeoreferencingRegistration of the host application's registration
// engine, which is not here: plain, it georeferences nothing (Do answers false and there is no transformation).
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class GeoreferencingRegistration
    {
        /// <summary>The text the progress shows; whether the result is written to the scan database; whether levelling is kept.</summary>
        public string ProgressMessage { get; set; }
        public bool ApplyInDatabase { get; set; }
        public bool KeepLevelling { get; set; }

        /// <summary>The transformation found (none: nothing is georeferenced).</summary>
        public SevenParameterTransform Transformation { get; private set; }

        /// <summary>Georeferences the stations from the pairs of scan and control points: the engine is not here.</summary>
        public bool Do(List<Point3D> referencePoints, List<IPointCloudStation> stations, List<Point3D> movingPoints) => false;
    }
}
