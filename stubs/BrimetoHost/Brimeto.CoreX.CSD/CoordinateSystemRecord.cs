// Stand-in for Brimeto.CoreX.CSD.CoordinateSystemRecord of the host application's SDK: the coordinate system record of a definition.
namespace Brimeto.CoreX.CSD
{
    public class CoordinateSystemRecord : IRecord
    {
        public int EpsgCode { get; set; }
    }
}
