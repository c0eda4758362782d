// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): the library's object factory for scripting callers; it gives new point pairs.
namespace Brimeto.Core.CSD
{
    public class CSDVBLicenseClass
    {
        public PointPair GetPointPair() { return new PointPair(); }
    }
}
