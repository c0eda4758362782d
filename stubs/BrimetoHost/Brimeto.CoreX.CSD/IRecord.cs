// Stand-in for Brimeto.CoreX.CSD.IRecord of the host application's SDK: a record of a coordinate system definition.
namespace Brimeto.CoreX.CSD
{
    public interface IRecord
    {
        /// <summary>The EPSG code of what the record defines; 0 when it has none.</summary>
        int EpsgCode { get; }
    }
}
