// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the id of a scan stored in a scan database.
namespace Brimeto.Sde
{
    public class ScanId : DbObject
    {
        public ScanId(DbObject obj)
            : base(obj)
        {
        }

        /// <summary>Whether the scan is the one of this engine id.</summary>
        public static bool operator ==(ScanId scanId, System.Guid id) => scanId is object && scanId.Id == id;

        public static bool operator !=(ScanId scanId, System.Guid id) => !(scanId == id);

        public override bool Equals(object obj) => base.Equals(obj);

        public override int GetHashCode() => base.GetHashCode();
    }
}
