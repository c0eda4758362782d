// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the id of a scan stored in a scan database.
namespace Brimeto.Sde
{
    public class ScanId : DbObject
    {
        public ScanId(DbObject obj)
            : base(obj)
        {
        }
    }
}
