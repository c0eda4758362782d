// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): comparing the records of two coordinate systems slot by slot.
namespace Brimeto.Core.CSD
{
    public interface ICompare
    {
        /// <summary>True when each record given matches this record's own record of that kind (a null slot is not compared).</summary>
        bool IsIdentical(IRecord Datum, IRecord Geoid, IRecord CoordinateSystem, IRecord Zone, IRecord Site);
    }
}
