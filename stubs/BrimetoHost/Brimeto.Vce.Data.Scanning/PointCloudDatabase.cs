// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudDatabase of the host application's SDK: a project's point cloud database.
using Brimeto.Sde;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudDatabase : IPointCloudDatabase, IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>, Brimeto.Vce.Interfaces.SnapIn.IMemberManagement
    {
        public PointCloudDatabase(string path)
        {
            Integration = new PointCloudDatabaseIntegration(new Database(path));
        }

        public IPointCloudDatabaseIntegration Integration { get; }

        /// <summary>The scanner stations of the database.</summary>
        public System.Collections.Generic.List<IPointCloudStation> Stations { get; } = new System.Collections.Generic.List<IPointCloudStation>();

        public System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> Scans => System.Linq.Enumerable.SelectMany(Stations, s => s.Scans);

        /// <summary>The station of that serial number, or null.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn this[uint serialNumber] => System.Linq.Enumerable.FirstOrDefault(Stations, s => s.SerialNumber == serialNumber);

        /// <summary>Makes a member of the type with the GUID in the project's raw data (a station joins the database's stations).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn Add(System.Guid typeGuid)
        {
            var project = ((PointCloudDatabaseIntegration)Integration).Project;
            var member = Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(project).Add(typeGuid);
            if (member is IPointCloudStation station)
                Stations.Add(station);
            return member;
        }

        public bool Contains(uint serialNumber) => this[serialNumber] != null;

        public System.Collections.Generic.IEnumerator<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> GetEnumerator() => System.Linq.Enumerable.Cast<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>(Stations).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
