// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): coordinate-system blocks: a record written to bytes and read back.
namespace Brimeto.Core.CSD
{
    public interface ICSIB2
    {
        double Version { get; set; }
        csdEndianType ByteOrder { get; set; }
        /// <summary>The record in the block (a byte array), or null when the bytes hold none.</summary>
        IRecord Read(object Block);
        /// <summary>The block (a byte array) of the record, with the datum and geoid given (null: the record's own).</summary>
        object Write(IRecord Record, IDatumRecord Datum, IGeoidRecord Geoid);
    }
}
